/// <summary>
/// Stores the object's starting Euler angles and position once, in Start; speed starts at 2.5.
/// </summary>
[System.Serializable]
public class CameraMemory : UnityEngine.MonoBehaviour {
    public float speed;
    public UnityEngine.Vector3 cameraAngles;
    public UnityEngine.Vector3 cameraPos;
    public CameraMemory() => speed = 2.5f;
    public void Start() {
        cameraAngles = transform.eulerAngles;
        cameraPos = transform.position;
    }
    public void Update() {
    }
}
