/*
 * Sets horizontal velocity from the keyboard axis on desktop or from device tilt otherwise,
 * keeping the vertical velocity.
 */
using UnityEngine;

public class Movement : MonoBehaviour {

	public float speed;

	void FixedUpdate () {
		if (SystemInfo.deviceType == DeviceType.Desktop) {
			rigidbody2D.velocity = new Vector2(speed * Input.GetAxis("Horizontal"), rigidbody2D.velocity.y);
		} else {
			rigidbody2D.velocity = new Vector2(speed * Input.acceleration.normalized.x, rigidbody2D.velocity.y);
		}
	}
}
