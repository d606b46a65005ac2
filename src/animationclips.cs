/// <summary>
/// Loops the legacy "idle" clip from Start. playanimation turns the character to a fixed heading
/// and cross-fades to "run". detect_ball_direction triggers it by SendMessage to the object named
/// SoccerPlayer, which reaches any component there with this method.
/// </summary>
[System.Serializable]
public class animationclips : UnityEngine.MonoBehaviour {
    private UnityEngine.AnimationState leanLeft;
    private bool condition;
    private int layerno;
    public animationclips() => condition = true;
    public void Start() {
        animation.CrossFade("idle");
        animation["idle"].wrapMode = UnityEngine.WrapMode.Loop;
    }
    public void Update() {
    }
    /// <summary>
    /// 1 faces yaw 90, 2 faces 270, 3 and 4 both face 180; any other number changes nothing.
    /// </summary>
    public void playanimation(int no) {
        if (no == 1) {
            transform.eulerAngles = new UnityEngine.Vector3(0f, 90f, 0f);
            animation.CrossFade("run");
        } else if (no == 2) {
            transform.eulerAngles = new UnityEngine.Vector3(0f, 270f, 0f);
            animation.CrossFade("run");
        } else if (no == 3) {
            transform.eulerAngles = new UnityEngine.Vector3(0f, 180f, 0f);
            animation.CrossFade("run");
        } else if (no == 4) {
            transform.eulerAngles = new UnityEngine.Vector3(0f, 180f, 0f);
            animation.CrossFade("run");
        }
    }
}
