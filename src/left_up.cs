/*
 * Starts the keeper's left_up save when a football-tagged ball enters against the keeper's facing,
 * faster than 5, with the keeper idle.
 */
using UnityEngine;

public class left_up : MonoBehaviour {

		public GameObject GoalKeeper;
	// Use this for initialization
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
		        // The first zone to fire moves the shared state off idle, so later zones' checks
		        // fail while it stays there.
		        if(other.gameObject.rigidbody.velocity.magnitude>5 &&goal_keeper.goalkeeperstate==goalkeeper.idle)
				{
				goal_keeper.goalkeeperstate=goalkeeper.lft_up;
				GoalKeeper.animation.Play("left_up");
				}
			}
		}
	}
}
