using UnityEngine;

[AddComponentMenu("Camera-Control/Smooth Follow")]
public class SmoothFollow : MonoBehaviour {

	// The target we are following
	public Transform target;
	// The distance in the x-z plane to the target
	public float distance = 10.0f;
	// the height we want the camera to be above the target
	public float height = 5.0f;
	// How much we damp the height and the rotation
	public float heightDamping = 2.0f;
	public float rotationDamping = 3.0f;
	public int angle = 10;
	private float currentHeight;
	private float wantedHeight;
	private float currentx;
	private float wantedx;
	private float currentz;
	private float wantedz;
	public int anglex;
	public int anglez;
	private float wantedRotationAngle;
	private float currentRotationAngle;
	private float wantedRotationAnglex;
	private float currentRotationAnglex;
	private float wantedRotationAnglez;
	private float currentRotationAnglez;

	void Start () {
		// Set the current and wanted positions
		currentHeight = transform.position.y;
		wantedHeight = target.position.y + height;
		currentx = transform.position.x;
		wantedx = target.position.x;
		currentz = transform.position.z;
		wantedz =  target.position.z;
	}

	/// <summary>
	/// LateUpdate runs after every Update, so the camera sees where the target ended up this frame.
	/// </summary>
	void LateUpdate () {
		// Early out if we don't have a target
		if (!target)
			return;
		wantedRotationAngle = target.eulerAngles.y;
		currentRotationAngle = transform.eulerAngles.y;
		wantedRotationAnglex = target.eulerAngles.x;
		currentRotationAnglex = transform.eulerAngles.x;
		wantedRotationAnglez = target.eulerAngles.z;
		currentRotationAnglez = transform.eulerAngles.z;

		// The current values are reread from the transform each frame, so Start only seeds them.
		currentHeight = transform.position.y;
		
		wantedHeight = target.position.y + height;
		currentx = transform.position.x;
		wantedx = target.position.x;
		currentz = transform.position.z;
		wantedz =  target.position.z;

		// Damp the rotation around each axis
		currentRotationAngle = Mathf.Lerp (currentRotationAngle, wantedRotationAngle, rotationDamping * Time.deltaTime);
		currentRotationAnglex = Mathf.Lerp (currentRotationAnglex, wantedRotationAnglex, rotationDamping * Time.deltaTime);
		currentRotationAnglez = Mathf.Lerp (currentRotationAnglez, wantedRotationAnglez, rotationDamping * Time.deltaTime);

		// Damp the height
		currentHeight = Mathf.Lerp (currentHeight, wantedHeight, heightDamping * Time.deltaTime);
		// x and z share heightDamping: with 2 and a deltaTime of 0.02, each closes 4% of the
		// remaining gap per frame, and Lerp clamps t at 1.
		currentx = Mathf.Lerp (currentx, wantedx, heightDamping * Time.deltaTime);
		currentz = Mathf.Lerp (currentz, wantedz, heightDamping * Time.deltaTime);

		// Convert the angle into a rotation
		Quaternion currentRotation = Quaternion.Euler (0f, currentRotationAngle, 0f);

		// The camera starts at the target and steps back distance along the damped yaw only, so a
		// yaw of 0 and a distance of 10 put it at z minus 10.
		transform.position = target.position;
		// Set the position of the camera on the x-z plane to:
		// distance meters behind the target
		transform.position -= currentRotation * Vector3.forward * distance;

		// Set the height of the camera
		transform.position = new Vector3(transform.position.x, currentHeight , transform.position.z);
		// x is replaced last, so any x offset from the yaw step is dropped in favour of the damped
		// x.
		transform.position = new Vector3(currentx, transform.position.y , transform.position.z);

		// Always look at the target
		transform.LookAt (target);
	}
}
