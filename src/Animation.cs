/// <summary>
/// Unless the vertical axis is positive, each frame blends "idle" in and "run" toward zero weight.
/// </summary>
[System.Serializable]
public class Animation : UnityEngine.MonoBehaviour {
    public void Start() {
    }
    public void Update() {
        if (UnityEngine.Input.GetAxis("Vertical") > 0) return;
        animation.Blend("idle");
        animation.Blend("run", 0f);
    }
    public void playanimation(int no) {
    }
}
