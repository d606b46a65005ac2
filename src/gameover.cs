using UnityEngine;

/// <summary>
/// The pause and game-over panel on the "gameover" object, and each of its buttons by its role.
/// </summary>
[System.Serializable]
public class gameover : MonoBehaviour
{
	public btns_warning btnsType = btns_warning.pause;
	
	public GameObject panel;
	
	public GameObject resume_btn;
	
	public GUIText result_text;
	
	void  pause ()
	{
		show("Paused", true);
	}
	
	/// <summary>
	/// 1 Target (power used up), 2 Chance (no balls left), 3 Timed (time up).
	/// </summary>
	void  gameoverf (int mode)
	{
		string[] ends = { "", "Power used up", "No balls left", "Time up" };
		show(ends[mode] + " - Score " + string.Format("{0:000}", throwball.total_score), false);
	}
	
	/// <summary>
	/// 0 player 1 wins, 1 player 2 wins, 2 a tie.
	/// </summary>
	void  gameover_for_2playerf (int result)
	{
		string[] ends = { "Player 1 wins", "Player 2 wins", "Tie" };
		show(ends[result], false);
	}
	
	void  show (string line, bool can_resume)
	{
		panel.active = true;
		resume_btn.active = can_resume;
		result_text.text = line;
	}
	
	void  OnMouseUp ()
	{
		Time.timeScale = 1;
		if (btnsType == btns_warning.resume)
		transform.parent.gameObject.active = false;
		// The mode stays in throwball.GameStatus, so retry plays it again.
		if (btnsType == btns_warning.retry)
		Application.LoadLevel(1);
		if (btnsType == btns_warning.mainmenu)
		Application.LoadLevel(0);
	}
}
