using UnityEngine;

public class centermedium : MonoBehaviour {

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
				
	 		// This passes only when the ball heads against the keeper's facing, with a dot below
	 		// zero.
	 		if(angle>90 && angle<270)
			{		
		        // The keeper must be idle, as in the other zones, and the ball not kinematic.
		        if(other.gameObject.rigidbody.velocity.magnitude>5 && other.gameObject.rigidbody.isKinematic==false && goal_keeper.goalkeeperstate==goalkeeper.idle)
				{
		        goal_keeper.goalkeeperstate=goalkeeper.central_lowcatch;
				GoalKeeper.animation.Play("gk_central_catch");
				
				}
			}
		}
	}
}
