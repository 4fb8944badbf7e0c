/*
 * Launches the player upward on collision, plays a jump sound, and starts the fade when the
 * platform's name contains "Disappearing".
 */
using UnityEngine;

public class Bounce : MonoBehaviour {

	public AudioClip jump;
	public float jumpHeight;

	void OnCollisionEnter2D (Collision2D other) {
		 
		if (other.gameObject.tag == "Player") {

			Jump(other.gameObject);

		}
	}

	void Jump (GameObject player) {

		audio.PlayOneShot(jump, 0.7f);
	
		if (name.IndexOf("Disappearing") != -1) {
			GetComponent<DisappearingPlatform>().fadeOut = true;
		}
		
		
		// Vertical velocity is zeroed first, so each bounce gets the same push whatever the fall
		// speed was.
		player.rigidbody2D.velocity = new Vector2(player.rigidbody2D.velocity.x, 0);
		
		player.rigidbody2D.AddForce(new Vector2(0, jumpHeight));
	}
}
