/// <summary>
/// A GUITexture button for touch or mouse. It shows SelecterBtnImage while pressed and restores
/// normalBtnImage on release. A release over the button runs the action chosen by btn_type.
/// </summary>
[System.Serializable]
public class menubtns : UnityEngine.MonoBehaviour {
    public string btn_type;
    public UnityEngine.GUITexture BtnGuiTexture;
    public UnityEngine.Texture2D normalBtnImage;
    public UnityEngine.Texture2D SelecterBtnImage;
    public UnityEngine.GUIText gui_postion;
    public void Update() {
        if (UnityEngine.Input.touchCount > 0) {
            UnityEngine.Touch[] touches = UnityEngine.Input.touches;
            for (int index = 0; index < touches.Length; index++) {
                // Only a touch that begins on the button highlights it.
                if (touches[index].phase == UnityEngine.TouchPhase.Began && BtnGuiTexture.HitTest(touches[index].position)) {
                    BtnGuiTexture.texture = SelecterBtnImage;
                    UnityEngine.Debug.Log("touch  = ");
                }
                // Any ending touch resets the image, but only one ending over the button runs the
                // action.
                if (touches[index].phase == UnityEngine.TouchPhase.Ended) {
                    if (BtnGuiTexture.HitTest(touches[index].position)) action_perform_on_btns();
                    BtnGuiTexture.texture = normalBtnImage;
                }
                // Written for each touch in turn, so the last touch in the array is the one left
                // shown.
                gui_postion.text = string.Empty + touches[index].position;
            }
        }
    }
    public void OnMouseEnter() {
        UnityEngine.Debug.Log("touch  = ");
        BtnGuiTexture.texture = SelecterBtnImage;
    }
    public void OnMouseExit() => BtnGuiTexture.texture = normalBtnImage;
    /// <summary>
    /// Runs the action with no hit test of its own.
    /// </summary>
    public void OnMouseUp() => action_perform_on_btns();
    public void action_perform_on_btns() {
        // "replay" loads scene 0, "quit" exits, "credit" and "more" only log; any other btn_type
        // does nothing.
        if (btn_type == "replay") UnityEngine.Application.LoadLevel(0); else if (btn_type == "credit") UnityEngine.Debug.Log("credit"); else if (btn_type == "more") UnityEngine.Debug.Log("more"); else if (btn_type == "quit") UnityEngine.Application.Quit();
    }
}
