/*
 * Draws a bar texture on every GUI pass, scaled by remaining over total width.
 */
using UnityEngine;

[System.Serializable]
public class HealthBar : MonoBehaviour
{
	public Texture2D Bar;
	
	public float total_width = 100;
	
	public float remaining_width = 100;
	
	void  Start ()
	{
	}
	
	void  Update ()
	{
	}
	
	void  OnGUI ()
	{
		// For example, a remaining width of 50 out of 100 spans half the screen; the height is one
		// fortieth of the screen height.
		GUI.DrawTexture(new Rect(0, 100, Screen.width * remaining_width / total_width, Screen.height / 40), Bar);
	}
}
