/*
 * Makes an edge collider act as a one-way platform, solid only after the player has risen half a
 * unit above it.
 */
using UnityEngine;

public class ActiveFromBelow : MonoBehaviour {

	Collider2D coll;

	static Transform player = null;

	void Awake () {
		if (player == null) {
			player = GameObject.FindGameObjectWithTag("Player").transform;
		}
		coll = GetComponent<EdgeCollider2D>();
		coll.enabled = false;
	}
	
	// Update is called once per frame
	void Update () {

		// Between those two heights neither branch runs, so the collider keeps its last state.
		if (player.position.y-0.5f > transform.position.y) {
			coll.enabled = true;
		} else if (player.position.y < transform.position.y) {
			coll.enabled = false;
		}
	
	}
}
