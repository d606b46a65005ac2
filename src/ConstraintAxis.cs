/*
 * Names the three axes X, Y and Z as integer values zero to two.
 */
using UnityEngine;
[System.Serializable]
public enum ConstraintAxis {
	
	X = 0,
	Y = 1,
	Z = 2,
}
