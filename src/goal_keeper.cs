/*
 * Drives the goalkeeper's animations from a static state shared by all instances. In idle, the
 * keeper cross-fades the idle clip and turns toward the ball while the ball is more than 7 units
 * away. Each dive or catch state watches its own clip. When that clip stops playing, the state
 * waits a short delay, returns the shared state to idle and resets the timer. The short dives also
 * snap the keeper's x to the ball's x early in their clip. The states win, lose, strike_win,
 * strike_lose and central_catch have no case, so Update does nothing in them.
 */
using UnityEngine;

[System.Serializable]
public enum goalkeeper {
	
	idle = 0,
	win = 1,
	lose = 2,
	strike_win = 3,
	strike_lose = 4,
	central_lowcatch = 5,
	central_highcatch = 6,
	central_catch = 7,
	rght_up = 8,
	rght_down = 9,
	lft_up = 10,
	lft_down = 11,
	rght_longup = 12,
	lft_longup = 13,
}
 
[System.Serializable]
public class goal_keeper : MonoBehaviour
{
	
	/// <summary>
	/// Static, so every goal_keeper reads and writes one state; the dive states set it back to idle
	/// themselves once their clip has ended.
	/// </summary>
	[System.NonSerialized]
	public static goalkeeper goalkeeperstate = goalkeeper.idle;
	
	GameObject football;
	
	/// <summary>
	/// Normalized time of the current short-dive clip, written each frame while that clip plays.
	/// </summary>
	public float times;
	
	public GameObject mainwall;
	
	/// <summary>
	/// Seconds counted since the current dive clip stopped playing; it is reset to zero on
	/// returning to idle, and also while a short dive is still in its early part.
	/// </summary>
	private float wait_time;
	
	void  Start ()
	{
		// Only the long right catch and the low catch clips play at double speed.
		animation["gk_long_right_catch"].speed = 2;
		animation["gk_low_catch"].speed = 2;
		// Looked up by name once; Update reads this object's position in idle and in the short
		// dives.
		football = GameObject.Find("soccer_ball");
	}
	
	void  Update ()
	{
		switch (goalkeeperstate)
		{
		case goalkeeper.idle:
			{
				animation.CrossFade("idle");
				// The keeper turns only in the horizontal plane because the target uses its own y;
				// within 7 units it keeps its current facing.
				float dis = (transform.position - football.gameObject.transform.position).magnitude;
				if (dis > 7)
				transform.LookAt(new Vector3(football.gameObject.transform.position.x, transform.position.y, football.gameObject.transform.position.z));
				break;
			}
		case goalkeeper.rght_up:
			{
				// While the clip is not playing, the delay accumulates each frame; after 0.5 s the
				// state becomes idle.
				if (!animation.IsPlaying("rght_up"))
				{
					wait_time += Time.deltaTime;
					if (wait_time > 0.5f)
					{
						goalkeeperstate = goalkeeper.idle;
						wait_time = 0;
					}
				}
				else
				{
					times = animation["rght_up"].normalizedTime;
					// During the first 5% of the clip, x is matched to the ball's x while y and z
					// stay; for example, a normalizedTime of 0.03 snaps, and 0.06 no longer does.
					if (times < 0.05f)
					{
						transform.position = new Vector3(football.gameObject.transform.position.x, transform.position.y, transform.position.z);
						wait_time = 0;
					}
				}
				break;
			}
		case goalkeeper.rght_down:
			{
				if (!animation.IsPlaying("rght_down"))
				{
					wait_time += Time.deltaTime;
					if (wait_time > 0.5f)
					{
						goalkeeperstate = goalkeeper.idle;
						wait_time = 0;
					}
				}
				else
				{
					times = animation["rght_down"].normalizedTime;
					// The down dives track the ball for longer, until 15% of the clip has played.
					if (times < 0.15f)
					{
						transform.position = new Vector3(football.gameObject.transform.position.x, transform.position.y, transform.position.z);
						wait_time = 0;
					}
				}
				break;
			}
		case goalkeeper.lft_up:
			{
				if (!animation.IsPlaying("left_up"))
				{
					wait_time += Time.deltaTime;
					if (wait_time > 0.5f)
					{
						goalkeeperstate = goalkeeper.idle;
						wait_time = 0;
					}
				}
				else
				{
					times = animation["left_up"].normalizedTime;
					if (times < 0.05f)
					{
						transform.position = new Vector3(football.gameObject.transform.position.x, transform.position.y, transform.position.z);
						wait_time = 0;
					}
				}
				break;
			}
		case goalkeeper.lft_down:
			{
				if (!animation.IsPlaying("left_down"))
				{
					wait_time += Time.deltaTime;
					if (wait_time > 0.5f)
					{
						goalkeeperstate = goalkeeper.idle;
						wait_time = 0;
					}
				}
				else
				{
					times = animation["left_down"].normalizedTime;
					if (times < 0.15f)
					{
						transform.position = new Vector3(football.gameObject.transform.position.x, transform.position.y, transform.position.z);
						wait_time = 0;
					}
				}
				break;
			}
		case goalkeeper.rght_longup:
			{
				// Like the other dives, back to idle 0.5 s after the clip has ended.
				if (!animation.IsPlaying("gk_long_right_catch"))
				{
					wait_time += Time.deltaTime;
					if (wait_time > 0.5f)
					{
						goalkeeperstate = goalkeeper.idle;
						wait_time = 0;
					}
				}
				break;
			}
		case goalkeeper.lft_longup:
			{
				if (!animation.IsPlaying("long_left_catch"))
				{
					wait_time += Time.deltaTime;
					if (wait_time > 0.5f)
					{
						goalkeeperstate = goalkeeper.idle;
						wait_time = 0;
					}
				}
				break;
			}
		// The central catches, like the long dives, never move the keeper; they only wait for
		// their clip to end.
		case goalkeeper.central_lowcatch:
			{
				if (!animation.IsPlaying("gk_low_catch"))
				{
					wait_time += Time.deltaTime;
					if (wait_time > 0.5f)
					{
						goalkeeperstate = goalkeeper.idle;
						wait_time = 0;
					}
				}
				break;
			}
		case goalkeeper.central_highcatch:
			{
				if (!animation.IsPlaying("gk_highcatch"))
				{
					wait_time += Time.deltaTime;
					// The high catch returns to idle after only 0.1 s rather than 0.5 s.
					if (wait_time > 0.1f)
					{
						goalkeeperstate = goalkeeper.idle;
						wait_time = 0;
					}
				}
				break;
			}
		}
	}
}
