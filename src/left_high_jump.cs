using UnityEngine;

public class left_high_jump : MonoBehaviour {

		public GameObject GoalKeeper;
	void Start () {
	    
	}
	
	// Update is called once per frame
	void Update () {
		
	}
		void OnTriggerEnter(Collider other) 
	{ 
	    if(other.gameObject.tag=="football")
		{
			Vector3 kf=GoalKeeper.transform.forward;
			Vector3 kball=other.gameObject.rigidbody.velocity;
			kball.Normalize();
			
			float dotProd = Vector3.Dot(kf, kball);
			
			float angle = Mathf.Acos(dotProd) * 57;
				
	 		if(angle>90 && angle<270)
			{		
		        if(other.gameObject.rigidbody.velocity.magnitude>5 && goal_keeper.goalkeeperstate==goalkeeper.idle)
				{
				// Leaving idle keeps the keeper's Update from fading back to idle during the dive.
				goal_keeper.goalkeeperstate=goalkeeper.lft_longup;
				GoalKeeper.animation.Play("long_left_catch");
				}
			}
		}
	}
}
