/*
 * Raises this object to the player's height but never lowers it, so it follows upward movement
 * only.
 */
using UnityEngine;

public class FollowPlayer : MonoBehaviour {

	Transform player;

	void Awake () {
		player = GameObject.FindGameObjectWithTag("Player").transform;
	}
	
	// Update is called once per frame
	void Update () {
		if (player.position.y > transform.position.y) {
			transform.position = new Vector3(transform.position.x, player.position.y, transform.position.z);
		}
	}
}
