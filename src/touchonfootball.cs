/// <summary>
/// Sets the static islaunch_ball that throwball checks on release, true when Fire1 goes down over a
/// collider tagged football.
/// </summary>
[System.Serializable]
public class touchonfootball : UnityEngine.MonoBehaviour {
    [System.NonSerialized]
    public static bool islaunch_ball;
    public void Start() => islaunch_ball = false;
    public void Update() {
        UnityEngine.Ray mouseRay = UnityEngine.Camera.main.ScreenPointToRay(UnityEngine.Input.mousePosition);
        UnityEngine.RaycastHit hitInfo;
        if (UnityEngine.Physics.Raycast(mouseRay.origin, mouseRay.direction, out hitInfo)) {
            if (UnityEngine.Input.GetButtonDown("Fire1") && hitInfo.collider.tag == "football") islaunch_ball = true;
            // Whether throwball still sees the flag on a release over the ball depends on which
            // Update runs first that frame.
            if (UnityEngine.Input.GetButtonUp("Fire1") && hitInfo.collider.tag == "football") islaunch_ball = false;
        }
    }
}
