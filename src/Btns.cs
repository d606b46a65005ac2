/*
 * Names three button kinds with fixed integer values zero to two.
 */
using UnityEngine;
[System.Serializable]
public enum Btns {
	
	Play = 0,
	Back = 1,
	Adsfree = 2,
}
