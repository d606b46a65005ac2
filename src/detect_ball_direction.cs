/// <summary>
/// A trigger zone that sends its number to SoccerPlayer's playanimation the first time the football
/// enters it.
/// </summary>
[System.Serializable]
public class detect_ball_direction : UnityEngine.MonoBehaviour {
    public UnityEngine.GameObject football;
    public string area;
    public int no;
    private bool is_playanimation;
    public void Start() => is_playanimation = false;
    public void Update() {
    }
    public void OnTriggerEnter(UnityEngine.Collider col) {
        // The flag is only cleared in Start, so each zone fires at most once per component
        // lifetime.
        if (col.collider.tag == "football" && !is_playanimation) {
            UnityEngine.GameObject.Find("SoccerPlayer").SendMessage("playanimation", no);
            is_playanimation = true;
        }
    }
}
