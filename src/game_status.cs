/*
 * Names five game modes with integer values zero to four.
 */
using UnityEngine;
[System.Serializable]
public enum game_status {
	
	Target = 0,
	Chance = 1,
	TimeBase = 2,
	Player2 = 3,
	Practic = 4,
}
