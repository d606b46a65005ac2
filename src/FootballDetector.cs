/// <summary>
/// Both its Start and trigger-enter handlers are empty, so it has no effect.
/// </summary>
[System.Serializable]
public class FootballDetector : UnityEngine.MonoBehaviour {
    public void Start() {
    }
    public void OnTriggerEnter(UnityEngine.Collider col) {
    }
}
