/*
 * On release, stops the intro camera animation, then destroys this object.
 */
using UnityEngine;

[System.Serializable]
public class touchtoplay : MonoBehaviour
{
	void  OnMouseUp ()
	{
		GameObject.Find("Main Camera").SendMessage("stopanimation");
		Destroy(gameObject);
	}
}
