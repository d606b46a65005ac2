/*
 * Starts or stops this object's audio at start, depending on the sound preference; resetbtn clears
 * mainmenu's child-window flag after 0.5 s.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class musiconoff : MonoBehaviour
{
	void  Start ()
	{
		music();
	}
	
	void  Update ()
	{
	}
	
	void  music ()
	{
		if (PlayerPrefs.GetInt("sound") == 1)
		{
			audio.Play();
		}
		else
		{
			audio.Stop();
		}
	}
	
	IEnumerator resetbtn ()
	{
		yield return new WaitForSeconds(0.5f);
		mainmenu.is_child_window_show = false;
	}
}
