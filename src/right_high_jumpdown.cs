/*
 * Starts the keeper's rght_up save when a football-tagged ball enters against the keeper's facing,
 * faster than 5, with the keeper idle.
 */
using UnityEngine;

public class right_high_jumpdown : MonoBehaviour {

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
		        // A ball at speed 4 stops here even when it heads straight at the keeper.
		        if(other.gameObject.rigidbody.velocity.magnitude>5 && goal_keeper.goalkeeperstate==goalkeeper.idle)
				{
				goal_keeper.goalkeeperstate=goalkeeper.rght_up;
				GoalKeeper.animation.Play("rght_up");
				}
			}
		}
	}
}
