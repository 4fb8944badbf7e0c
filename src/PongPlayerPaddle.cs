/*
 * Moves the player paddle toward the pointer's x while the mouse button is held.
 */
using UnityEngine;

public class PongPlayerPaddle : MonoBehaviour {

	private readonly float SPEED = 0.75f;

	void Update () {
		if(Input.GetMouseButton(0)){
			float targetX = Camera.main.ScreenToWorldPoint(Input.mousePosition).x;
			Vector3 temp = transform.position;
			// Covers 75% of the remaining gap each frame, so from 0 toward 4 it moves to 3.
			temp.x = Mathf.Lerp(transform.position.x, targetX, SPEED);
			transform.position = temp;
		}
	}
}
