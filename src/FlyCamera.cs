/*
 * Steers the attached object like a free-flying camera: each Update turns mouse movement into
 * pitch and yaw, then moves it along the WASD direction from GetBaseInput. The speed is either
 * fixed or ramped up while Shift is held, and is scaled by frame time.
 */
using System;
using UnityEngine;

[Serializable]
public class FlyCamera : MonoBehaviour
{
	public float flySpeed;

	public GameObject defaultCam;

	public GameObject playerObject;

	public bool isEnabled;

	public bool shift;

	public float mainSpeed;

	public float shiftAdd;

	public float maxShift;

	public float camSens;

	private Vector3 lastMouse;

	private float totalRun;

	public FlyCamera() {
		flySpeed = 0.5f;
		mainSpeed = 100f;
		shiftAdd = 250f;
		maxShift = 1000f;
		camSens = 0.25f;
		lastMouse = new Vector3(255f, 255f, 255f);
		totalRun = 1f;
	}

	public virtual void Update() {
		lastMouse = Input.mousePosition - lastMouse;
		// Vertical mouse motion becomes pitch, negated, and horizontal motion becomes yaw; roll is
		// set to zero every frame.
		lastMouse = new Vector3(-lastMouse.y * camSens, lastMouse.x * camSens, 0f);
		lastMouse = new Vector3(transform.eulerAngles.x + lastMouse.x, transform.eulerAngles.y + lastMouse.y, 0f);
		transform.eulerAngles = lastMouse;
		lastMouse = Input.mousePosition;
		Vector3 vector = GetBaseInput();
		if (Input.GetKey(KeyCode.LeftShift)) {
			totalRun += Time.deltaTime;
			// Holding Shift ramps the speed: after about one second totalRun is 2, so W gives z =
			// 2 × 250 = 500 before the maxShift clamp.
			vector = vector * totalRun * shiftAdd;
			vector.x = Mathf.Clamp(vector.x, -maxShift, maxShift);
			vector.y = Mathf.Clamp(vector.y, -maxShift, maxShift);
			vector.z = Mathf.Clamp(vector.z, -maxShift, maxShift);
		}
		else {
			// Without Shift, totalRun halves each frame but never drops below 1.
			totalRun = Mathf.Clamp(totalRun * 0.5f, 1f, 1000f);
			vector *= mainSpeed;
		}
		vector *= Time.deltaTime;
		// Space keeps the height unchanged, so movement stays level.
		if (Input.GetKey(KeyCode.Space)) {
			float height = transform.position.y;
			transform.Translate(vector);
			Vector3 position = transform.position;
			position.y = height;
			transform.position = position;
		}
		else {
			transform.Translate(vector);
		}
	}

	private Vector3 GetBaseInput() {
		Vector3 direction = Vector3.zero;
		if (Input.GetKey(KeyCode.W)) {
			direction += new Vector3(0f, 0f, 1f);
		}
		if (Input.GetKey(KeyCode.S)) {
			direction += new Vector3(0f, 0f, -1f);
		}
		if (Input.GetKey(KeyCode.A)) {
			direction += new Vector3(-1f, 0f, 0f);
		}
		if (Input.GetKey(KeyCode.D)) {
			direction += new Vector3(1f, 0f, 0f);
		}
		return direction;
	}
}
