/*
 * Starts the central low catch when a football-tagged ball enters against the keeper's facing,
 * faster than 5, with the keeper idle.
 */
using UnityEngine;

public class centerlow : MonoBehaviour {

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
			// Vector3 is a struct, so normalizing kball leaves the ball's velocity untouched for
			// the speed test below.
			kball.Normalize();
			
			float dotProd = Vector3.Dot(kf, kball);
			
			float angle = Mathf.Acos(dotProd) * 57;
				
	 		if(angle>90 && angle<270)
			{		
		        if(other.gameObject.rigidbody.velocity.magnitude>5 && goal_keeper.goalkeeperstate==goalkeeper.idle)
				{
		
				goal_keeper.goalkeeperstate=goalkeeper.central_lowcatch;				
				GoalKeeper.animation.Play("gk_low_catch");
				
				}
			}
		}
	}
}
