/*
 * Min and max 2D corners, serializable so Unity can edit them inline.
 */
using UnityEngine;
using System;

[Serializable]
public class Boundary 
{
	public Vector2 min = Vector2.zero; 
	public Vector2 max = Vector2.zero;
}
