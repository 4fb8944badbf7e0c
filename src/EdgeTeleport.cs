/*
 * Wraps the player to the opposite side once it goes 0.2 past either screen edge.
 */
using UnityEngine;

public class EdgeTeleport : MonoBehaviour {

	float halfScreen;
	Transform player;

	void Awake () {
		player = GameObject.FindGameObjectWithTag("Player").transform;
	}

	void Start () {
		halfScreen = -Camera.main.ViewportToWorldPoint(Vector2.zero).x;
	}

	void FixedUpdate () {
		if (Mathf.Abs(player.position.x) > halfScreen + 0.2f) {
			// Mirroring x sends the player across: with halfScreen 3, x 3.3 becomes -3.3.
			player.position = new Vector3(-1 * player.position.x, player.position.y, player.position.z);
		}
	}
}
