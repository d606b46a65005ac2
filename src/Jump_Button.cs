using UnityEngine;



public class Jump_Button : MonoBehaviour {

      public GameObject  player;
	
	// Update is called once per frame
	void Update () {
	
	// count the touches.
	for (var i = 0; i < Input.touchCount; ++i) {
		
		var touch = Input.touches[i];
		
		// HandleTouch
		if (touch.phase == TouchPhase.Began) {
			 if(guiTexture.HitTest(touch.position)) {
                  
              }
					
		} // END HandleTouch
	} // END loop through touches
	
	}
}
