/*
 * On mouse release, resets the ball and requests an interstitial; setnextbtn hides this object.
 */
using UnityEngine;

[System.Serializable]
public class next : MonoBehaviour
{
	
	void  OnMouseUp ()
	{
		GameObject.Find("soccer_ball").SendMessage("resetball");
		GameObject.Find("Ads").SendMessage("ShowInterstitial");
	}
	
	void  setnextbtn ()
	{
		gameObject.active = false;
	}
}
