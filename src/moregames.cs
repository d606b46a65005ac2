/*
 * Draws a scrolling list of game entries with Unity's immediate-mode GUI, one row per icon. Each
 * row holds a heading, detail text, the icon and a Download button that opens that entry's link.
 * Rows are icon_size*1.25 tall and start below a title band that is 10% of the screen width tall.
 * On Android, Escape loads scene 0.
 */
using UnityEngine;

[System.Serializable]
public class moregames : MonoBehaviour
{
	private Vector2 scrollViewVector = Vector2.zero;

	public Texture2D[] IconGame;
	
	public float icon_size = 100;
	
	public Texture2D title;

	public Font fontHeading;

	public Font fontdetail;

	public Color fontcolorHeading;

	public Color fontcolorDetail;

	/// <summary>
	/// textHeading, textDetail and marketLink are read by icon index, so each needs at least
	/// IconGame.Length entries.
	/// </summary>
	public string[] textHeading;

	public string[] textDetail;

	public string[] marketLink;
	
	public int i;
	
	public float scrollPos = 0.5f;

	void  Start ()
	{
	}
	
	void  Update ()
	{
	}
	
	void  OnGUI ()
	{
		// The content height fits one extra row plus the title band; with icon_size 100, 3 icons
		// and a 1000 px wide screen, it is 125*4+100 = 600.
		scrollViewVector = GUI.BeginScrollView (new Rect (0, 0, Screen.width, Screen.height), scrollViewVector, new Rect (0, 0, 100, (icon_size+icon_size/4)*(IconGame.Length+1)+Screen.width*0.1f));
      
	GUI.DrawTexture (new Rect (Screen.width/6.5f, Screen.height/50, Screen.width*0.65f, Screen.width*0.08f), title, ScaleMode.ScaleToFit);
		Debug.Log("IconGame.length  " + IconGame.Length);
      for (i=0; i<IconGame.Length; i++) {
		// With icon_size 100, row i starts at i*125 plus the title band; the group makes the rects
		// inside it relative to the row.
		GUI.BeginGroup(new Rect(0,i*(icon_size+icon_size/4)+Screen.width*0.1f,Screen.width,icon_size+icon_size/4));
		GUI.skin.label.font = fontHeading;
		GUI.contentColor = fontcolorHeading;
		// The heading font is a quarter of the icon size and the detail font is icon_size/6.5, so
		// 25 and 15 at icon_size 100.
		GUI.skin.label.fontSize = (int)(icon_size/4);
         GUI.Label (new Rect (icon_size+icon_size/4, icon_size/8, Screen.width-icon_size-icon_size/2, icon_size/2.5f), textHeading[i]);
         GUI.skin.label.font = fontdetail;
         GUI.contentColor = fontcolorDetail;
         GUI.skin.label.fontSize = (int)(icon_size/6.5f);
	     GUI.Label (new Rect (icon_size+icon_size/3, icon_size/2.5f, Screen.width-Screen.width/2.4f, icon_size-icon_size/3), textDetail[i]);
          
         if (GUI.Button (new Rect (Screen.width*0.8f, icon_size/1.9f, Screen.width/7, icon_size-icon_size/1.75f), "Download"))
            Application.OpenURL(marketLink[i]);
          
          GUI.DrawTexture (new Rect (icon_size/8, icon_size/8, icon_size, icon_size), IconGame[i], ScaleMode.ScaleToFit);
          
           GUI.EndGroup();
      }
      GUI.EndScrollView ();
      
      // Make the back arrow button return to the mainmenu
		if (Application.platform == RuntimePlatform.Android) {
			if (Input.GetKeyUp(KeyCode.Escape)) {
				Application.LoadLevel(0);
			}
		}
	}
}
