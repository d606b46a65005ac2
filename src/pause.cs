/*
 * Freezes game time on release and, unless the game is over, tells gameover to pause.
 */
using UnityEngine;

[System.Serializable]
public class pause : MonoBehaviour
{
	
	void  OnMouseUp ()
	{
		Time.timeScale = 0.0f;
		if (!throwball.is_gameover)
		GameObject.Find("gameover").SendMessage("pause");
	}
}
