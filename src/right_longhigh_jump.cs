/*
 * Starts the keeper's long right catch when a football-tagged ball enters against the keeper's
 * facing, faster than 5, with the keeper idle.
 */
using UnityEngine;

public class right_longhigh_jump : MonoBehaviour {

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
			
			// A ball crossing the keeper's facing at right angles gives dot 0 and about 89.5,
			// failing the test below.
			float angle = Mathf.Acos(dotProd) * 57;
				
	 		if(angle>90 && angle<270)
			{		
		        if(other.gameObject.rigidbody.velocity.magnitude>5 && goal_keeper.goalkeeperstate==goalkeeper.idle)
				{
		
				goal_keeper.goalkeeperstate=goalkeeper.rght_longup;				
				GoalKeeper.animation.Play("gk_long_right_catch");
				
				}
			}
		}
	}
}
