/*
 * Names nine button kinds with fixed integer values from zero to eight.
 */
using UnityEngine;
[System.Serializable]
public enum Btn {
	
	Play = 0,
	Tournament = 1,
	Setting = 2,
	Credit = 3,
	MoreApps = 4,
	Helps = 5,
	MoreGames = 6,
	AdsFree = 7,
	rateus = 8,
}
