/*
 * Starts the goalkeeper's rght_up save when a football-tagged ball enters this trigger moving
 * against the keeper's facing, faster than 5, while the shared keeper state is idle.
 */
using UnityEngine;

public class RightUp : MonoBehaviour {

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
				
	 		// A head-on ball gives a dot of -1, about 179 after scaling, and passes.
	 		if(angle>90 && angle<270)
			{		
		        if(other.gameObject.rigidbody.velocity.magnitude>5 && goal_keeper.goalkeeperstate==goalkeeper.idle)
				{
			    goal_keeper.goalkeeperstate=goalkeeper.rght_up;
				GoalKeeper.animation.Play("rght_up");
				}
			}
		}
	}
}
