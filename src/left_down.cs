/*
 * Starts the keeper's left_down dive when a football-tagged ball enters against the keeper's
 * facing, faster than 5, with the keeper idle.
 */
using UnityEngine;

public class left_down : MonoBehaviour {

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
			
			// A ball at rest normalizes to zero, giving dot 0 and about 89.5, so it fails the
			// test.
			float angle = Mathf.Acos(dotProd) * 57;
				
	 		if(angle>90 && angle<270)
			{		
		        if(other.gameObject.rigidbody.velocity.magnitude>5 && goal_keeper.goalkeeperstate==goalkeeper.idle)
				{
				GoalKeeper.animation.Play("left_down");
				goal_keeper.goalkeeperstate=goalkeeper.lft_down;
				}
			}
		}
	}
}
