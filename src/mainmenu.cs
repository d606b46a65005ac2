/*
 * Runs one main menu button, whose behaviour is chosen by btnsType. On press and release it swaps
 * its GUITexture between a normal and a pressed texture. A release on the button, by touch on
 * iPhone or Android or by mouse on other platforms, starts action_up. For the five play modes,
 * action_up slides the mode buttons out, sets throwball's game mode, waits 1.66 s, shows the
 * loading object and loads scene 1. The static is_child_window_show blocks further input while a
 * mode is loading or the credits are open. Start also writes default PlayerPrefs for teams and
 * sound on first run.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public enum btns {
	
	Target = 0,
	Chance = 1,
	Timed = 2,
	Player2 = 3,
	Practis = 4,
	MoreApps = 5,
	Rateus = 6,
	Credit = 7,
	Exit = 8,
}
 
[System.Serializable]
public class mainmenu : MonoBehaviour
{
	
	/// <summary>
	/// Selects the case taken in action_up; the Target instance also plays the swipe sound at start
	/// and handles Android Escape.
	/// </summary>
	public btns btnsType = btns.Target;

	public GUITexture level_guitexture;
	
	/// <summary>
	/// Index 0 is the normal texture and index 1 the pressed one, so at least two entries are
	/// needed.
	/// </summary>
	public Texture2D[] level_tex2d;
	
	public AudioClip click_btnsSound;
	
	public AudioClip swipeSound;
	
	/// <summary>
	/// Shared by every menu button; while it is true, clicks and touches start nothing. Start sets
	/// it to false, and musiconoff.resetbtn clears it after 0.5 s.
	/// </summary>
	[System.NonSerialized]
	public static bool is_child_window_show;
	
	public GameObject loading;
	
	public GameObject creditgobj;
	
	public AnimationClip animation_in;
	
	void  Start ()
	{
		// Defaults are written only when the key is missing: teams 4 and 1, with sound and music
		// both on.
		if (!PlayerPrefs.HasKey("playerteam"))
		{
			PlayerPrefs.SetInt("playerteam", 4);
			PlayerPrefs.SetInt("oppentsteam", 1);
		}
		if (!PlayerPrefs.HasKey("sound"))
		{
			PlayerPrefs.SetInt("sound", 1);
			PlayerPrefs.SetInt("Music", 1);
		}
		is_child_window_show = false;
		if (btnsType == btns.Target)
		swipe_sound();
		// Draws two distinct ints from 0 to 4; the int overload of Random.Range excludes 5, and
		// the loop redraws lvl2 while it equals lvl, so 3 and 3 redraws.
		int lvl = 0;
		int lvl2 = 0;
		lvl = Random.Range(0, 5);
		lvl2 = Random.Range(0, 5);
		while (lvl2 == lvl)
		{
			lvl2 = Random.Range(0, 5);
		}
	}
	
	void  btn_sound ()
	{
		// Sounds play only when the sound preference is exactly 1.
		if (PlayerPrefs.GetInt("sound") == 1)
		audio.PlayOneShot(click_btnsSound);
	}
	
	void  swipe_sound ()
	{
		if (PlayerPrefs.GetInt("sound") == 1)
		audio.PlayOneShot(swipeSound);
	}
	
	void  Update ()
	{
		if (Input.touchCount > 0)
		{
			// Every touch is checked: a touch beginning on the button shows the pressed texture,
			// and any touch that ends resets the normal texture, even one that ends off the
			// button.
			foreach (Touch t in Input.touches)
			{
				if (t.phase == TouchPhase.Began)
				{
					if (level_guitexture.HitTest(t.position))
					level_guitexture.texture = level_tex2d[1];
				}
				if (t.phase == TouchPhase.Ended)
				{
					if (level_guitexture.HitTest(t.position))
					{
						// The action starts only on iPhone or Android, and only while no child
						// window or load is in progress.
						if (!is_child_window_show)
						if (IsMobile())
						if (!is_child_window_show)
						StartCoroutine(action_up());
					}
					level_guitexture.texture = level_tex2d[0];
				}
			}
		}
		// Only the Target instance handles Escape, and it quits only on Android and only while no
		// child window is open.
		if (btnsType == btns.Target)
		{
			if (Application.platform == RuntimePlatform.Android)
			{
				if (Input.GetKeyUp(KeyCode.Escape))
				{
					if (!is_child_window_show)
					Application.Quit();
				}
			}
		}
	}
	
	void  OnMouseEnter ()
	{
		// The hover sound plays on every platform, but the pressed texture is shown only on
		// platforms that are not mobile.
		btn_sound();
		if (!IsMobile())
		if (!is_child_window_show)
		level_guitexture.texture = level_tex2d[1];
	}
	
	void  OnMouseExit ()
	{
		if (!IsMobile())
		if (!is_child_window_show)
		level_guitexture.texture = level_tex2d[0];
	}
	
	/// <summary>
	/// On platforms that are not mobile, a mouse release starts the action; mobile takes the touch
	/// path in Update instead.
	/// </summary>
	void  OnMouseUp ()
	{
		if (!IsMobile())
		if (!is_child_window_show)
		StartCoroutine(action_up());
	}
	
	void  btns_in ()
	{
		// Only mode buttons slide all six buttons out; Credit, MoreApps, Rateus and Exit leave
		// them in place.
		if (btnsType == btns.Target || btnsType == btns.Chance || btnsType == btns.Timed || btnsType == btns.Player2 || btnsType == btns.Practis)
		{
			GameObject.Find("mainmenu/btn_target").animation.Play("out_target");
			GameObject.Find("mainmenu/btn_chance").animation.Play("out_chance");
			GameObject.Find("mainmenu/btn_timed").animation.Play("out_timed");
			GameObject.Find("mainmenu/btn_2player").animation.Play("out_2player");
			GameObject.Find("mainmenu/btn_practes").animation.Play("out_practic");
			GameObject.Find("mainmenu/btn2_speaker").animation.Play("btn2_out_exit");
		}
	}
	
	IEnumerator action_up ()
	{
		btns_in();
		switch (btnsType)
		{
		case btns.Target:
			{
				swipe_sound();
				throwball.GameStatus = game_status.Target;
				// The flag is set before the wait, so further taps during the 1.66 s delay start
				// nothing.
				is_child_window_show = true;
				yield return new WaitForSeconds(1.66f);
				Debug.Log("target");
				loading.active = true;
				Application.LoadLevel(1);
				// Target, Chance and Practis send ShowInterstitial to the Ads object after
				// LoadLevel; Timed and Player2 do not.
				GameObject.Find("Ads").SendMessage("ShowInterstitial");
				break;
			}
		case btns.Chance:
			{
				swipe_sound();
				throwball.GameStatus = game_status.Chance;
				is_child_window_show = true;
				yield return new WaitForSeconds(1.66f);
				Debug.Log("Chance");
				loading.active = true;
				Application.LoadLevel(1);
				GameObject.Find("Ads").SendMessage("ShowInterstitial");
				break;
			}
		case btns.Timed:
			{
				swipe_sound();
				throwball.GameStatus = game_status.TimeBase;
				is_child_window_show = true;
				yield return new WaitForSeconds(1.66f);
				Debug.Log("TimeBase");
				loading.active = true;
				Application.LoadLevel(1);
				break;
			}
		case btns.Player2:
			{
				swipe_sound();
				throwball.GameStatus = game_status.Player2;
				is_child_window_show = true;
				yield return new WaitForSeconds(1.66f);
				Debug.Log("Player2");
				loading.active = true;
				Application.LoadLevel(1);
				break;
			}
		case btns.Practis:
			{
				swipe_sound();
				throwball.GameStatus = game_status.Practic;
				is_child_window_show = true;
				yield return new WaitForSeconds(1.66f);
				Debug.Log("Practic");
				loading.active = true;
				Application.LoadLevel(1);
				GameObject.Find("Ads").SendMessage("ShowInterstitial");
				break;
			}
		case btns.MoreApps:
			{
				Debug.Log("more");
				break;
			}
		case btns.Rateus:
			{
				Debug.Log("rate");
				break;
			}
		case btns.Credit:
			{
				Debug.Log("credit");
				// The credits object is shown and the menu stays blocked until
				// is_child_window_show is cleared, as musiconoff.resetbtn does.
				is_child_window_show = true;
				creditgobj.active = true;
				break;
			}
		case btns.Exit:
			{
				Debug.Log("exit");
				break;
			}
		}
	}
	
	bool  IsMobile ()
	{
		// True only on iPhone and Android players; the editor and desktop players count as not
		// mobile.
		var isMobile = Application.platform == RuntimePlatform.IPhonePlayer;
		if (!isMobile)
		{
			isMobile = Application.platform == RuntimePlatform.Android;
		}
		return isMobile;
	}
}
