/*
 * Plays the intro camera animation at start. When stopanimation is sent, it stops that animation,
 * clears throwball's game-over flag and sends position_change with 1 to the soccer_ball object.
 */
using UnityEngine;

[System.Serializable]
public class CameraIntro : MonoBehaviour
{
	public Texture2D touchtoplay;
	
	public bool is_game_play;
	
	void  Start ()
	{
		GameObject.Find("soccer_ball").SendMessage("position_change", 1);
		animation.Play("camera movement");
	}
	
	void  stopanimation ()
	{
		is_game_play = true;
		animation.Stop("camera movement");
		throwball.is_game_over = false;
		GameObject.Find("soccer_ball").SendMessage("position_change", 1);
	}
}
