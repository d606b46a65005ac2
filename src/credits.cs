using UnityEngine;

[System.Serializable]
public class credits : MonoBehaviour
{
	/// <summary>
	/// Closes the credits window; the music object's resetbtn reopens the menu 0.5 s later.
	/// </summary>
	void  OnMouseUp ()
	{
		gameObject.active = false;
		GameObject.Find("music").SendMessage("resetbtn");
	}
}
