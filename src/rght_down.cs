/*
 * Starts the keeper's rght_down save when a football-tagged ball enters this trigger against the
 * keeper's facing, faster than 5, with the keeper idle.
 */
using UnityEngine;

public class rght_down : MonoBehaviour {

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
			
			// Transform.forward is unit length and kball is normalized, so this dot is the cosine
			// of the angle between them.
			float dotProd = Vector3.Dot(kf, kball);
			
			float angle = Mathf.Acos(dotProd) * 57;
				
	 		if(angle>90 && angle<270)
			{		
		        if(other.gameObject.rigidbody.velocity.magnitude>5 && goal_keeper.goalkeeperstate==goalkeeper.idle)
				{
	                Debug.Log("gk_low_catch");
				
					goal_keeper.goalkeeperstate=goalkeeper.rght_down;
					GoalKeeper.animation.Play("rght_down");
				}
			}
		}
	}
}
