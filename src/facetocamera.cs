/// <summary>
/// Each frame, faces the "Main Camera" found at Start, using its own y so it only turns about the
/// vertical axis.
/// </summary>
[System.Serializable]
public class facetocamera : UnityEngine.MonoBehaviour {
    private UnityEngine.GameObject pcamera;
    public void Start() => pcamera = UnityEngine.GameObject.Find("Main Camera");
    public void Update() => transform.LookAt(new UnityEngine.Vector3(pcamera.gameObject.transform.position.x, transform.position.y, pcamera.gameObject.transform.position.z));
}
