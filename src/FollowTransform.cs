/*
 * Each frame, moves this object onto targetTransform's position, and also copies its forward
 * direction when faceForward is set.
 */
using UnityEngine;

public class FollowTransform : MonoBehaviour 
{
	public Transform targetTransform;
	public bool faceForward = false;
	
	private Transform thisTransform;
	
	void Start()
	{
		thisTransform = transform;
	}
	
	void Update ()
	{
		thisTransform.position = targetTransform.position;
		
		if(faceForward)
			thisTransform.forward = targetTransform.forward;
	}
}
