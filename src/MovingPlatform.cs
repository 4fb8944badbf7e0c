/*
 * Slides the platform by speed every frame and reverses it past either screen edge; z is forced to
 * 1.
 */
using UnityEngine;

public class MovingPlatform : MonoBehaviour {

	public float speed;

	float screenEdge;

	void Start () {
		screenEdge = -Camera.main.ViewportToWorldPoint(Vector2.zero).x;
	}

	void Update () {
		transform.position = new Vector3(transform.position.x + speed, transform.position.y, 1);
		if (Mathf.Abs(transform.position.x) > screenEdge) {
			speed*=-1;
		}
	}
}
