/// <summary>
/// Holds two static flags and private float and bool fields; its Update does nothing.
/// </summary>
[System.Serializable]
public class find_curve_on_device : UnityEngine.MonoBehaviour {
    /// <summary>
    /// Static, so it is shared by all instances and separate from throwball's flag of the same
    /// name.
    /// </summary>
    [System.NonSerialized]
    public static bool is_move_in_curve;
    private float xMx;
    private float xdown;
    private float xup;
    private float x;
    private float temp;
    private float temp2;
    private bool is_get_maximum;
    private bool is_get_right_Maximum;
    private bool is_get_left_Maximum;
    private bool is_move_right;
    [System.NonSerialized]
    public static bool is_play_on_device;
    public void Update() {
    }
}
