/*
 * Draws one game entry in a one-row scroll view, using the first heading, detail text and icon.
 * The Download button only logs a message. The row is icon_size*1.25 tall and the content is 400
 * wide, so the view scrolls horizontally only when the screen is narrower than that.
 */
using UnityEngine;

[System.Serializable]
public class moregames1 : MonoBehaviour
{
	private Vector2 scrollViewVector = Vector2.zero;

	public Texture2D[] IconGame;
	
	/// <summary>
	/// This is an int, so icon_size/4 is integer division: 100 gives 25, but 90 gives 22. The
	/// divisions by float literals stay fractional.
	/// </summary>
	public int icon_size = 100;

	public Font fontHeading;

	public Font fontdetail;

	public Color fontcolorHeading;

	public Color fontcolorDetail;

	public string[] textHeading;

	/// <summary>
	/// Only index 0 of each array is read, so each needs at least one entry.
	/// </summary>
	public string[] textDetail;
	
	void  Start ()
	{
	}
	
	void  Update ()
	{
	}
	
	void  OnGUI ()
	{
		scrollViewVector = GUI.BeginScrollView (new Rect (0, 0, Screen.width, icon_size+icon_size/4), scrollViewVector, new Rect (0, 0, 400, icon_size+icon_size/4));
      
		GUI.BeginGroup(new Rect(0,0,Screen.width,icon_size+icon_size/4));
		GUI.skin.label.font = fontHeading;
		GUI.contentColor = fontcolorHeading;
		GUI.skin.label.fontSize = icon_size/4;
         GUI.Label (new Rect (icon_size+icon_size/4, icon_size/8, Screen.width-icon_size-icon_size/2 , 50), textHeading[0]);
         GUI.skin.label.font = fontdetail;
         GUI.contentColor = fontcolorDetail;
         GUI.skin.label.fontSize = (int)(icon_size/6.5f);
	     GUI.Label (new Rect (icon_size+icon_size/3, icon_size/2.5f, Screen.width-Screen.width/2.4f, icon_size-icon_size/3), textDetail[0]);
          
         if (GUI.Button (new Rect (Screen.width*0.8f, icon_size/1.9f, Screen.width/7, icon_size-icon_size/1.75f), "Download"))
            Debug.Log("Clicked the button with text");
          
          GUI.DrawTexture (new Rect (icon_size/8, icon_size/8, icon_size, icon_size), IconGame[0], ScaleMode.ScaleToFit);
          
           GUI.EndGroup();
      GUI.EndScrollView ();
	}
}
