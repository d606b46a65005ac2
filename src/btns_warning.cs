/*
 * Names four dialog button kinds with integer values zero to three.
 */
using UnityEngine;
[System.Serializable]
public enum btns_warning {
	
	mainmenu = 0,
	resume = 1,
	retry = 2,
	pause = 3,
}
