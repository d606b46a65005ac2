/// <summary>
/// Main-menu handlers: each mode button sends ShowAds to the object named "Ads", stores its mode in
/// the static throwball.GameStatus, and loads scene index 1. The sound buttons set the global
/// listener volume and save it in PlayerPrefs.
/// </summary>
[System.Serializable]
public class Menu : UnityEngine.MonoBehaviour {
    /// <summary>
    /// Static, so it stays set across the scene load these handlers start; they only ever set it to
    /// true.
    /// </summary>
    [System.NonSerialized]
    public static bool is_child_window_show;
    public void target_fun() {
        UnityEngine.GameObject.Find("Ads").SendMessage("ShowAds");
        // This must come before LoadLevel, since throwball.Start in a loaded scene reads
        // GameStatus through score_bar_set to set up the mode.
        throwball.GameStatus = game_status.Target;
        is_child_window_show = true;
        UnityEngine.Debug.Log("target");
        UnityEngine.Application.LoadLevel(1);
    }
    public void chancefun() {
        UnityEngine.GameObject.Find("Ads").SendMessage("ShowAds");
        throwball.GameStatus = game_status.Chance;
        is_child_window_show = true;
        UnityEngine.Application.LoadLevel(1);
    }
    public void Timed_fun() {
        UnityEngine.GameObject.Find("Ads").SendMessage("ShowAds");
        throwball.GameStatus = game_status.TimeBase;
        is_child_window_show = true;
        UnityEngine.Application.LoadLevel(1);
    }
    public void players_fun() {
        UnityEngine.GameObject.Find("Ads").SendMessage("ShowAds");
        throwball.GameStatus = game_status.Player2;
        is_child_window_show = true;
        UnityEngine.Application.LoadLevel(1);
    }
    public void practise_fun() {
        UnityEngine.GameObject.Find("Ads").SendMessage("ShowAds");
        throwball.GameStatus = game_status.Practic;
        is_child_window_show = true;
        UnityEngine.Application.LoadLevel(1);
    }
    /// <summary>
    /// Volume 0 is also saved under the "sound" key that the music and click sounds read.
    /// </summary>
    public void SoundON() {
        UnityEngine.AudioListener.volume = 0f;
        UnityEngine.PlayerPrefs.SetInt("sound", 0);
    }
    /// <summary>
    /// Saves 1 under the same "sound" key.
    /// </summary>
    public void SoundOFF() {
        UnityEngine.AudioListener.volume = 1f;
        UnityEngine.PlayerPrefs.SetInt("sound", 1);
    }
}
