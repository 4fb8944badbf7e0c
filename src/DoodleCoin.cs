using UnityEngine;

/// <summary>
/// Adds one to the coin score when the player touches the coin, then destroys the coin.
/// </summary>
public class DoodleCoin : MonoBehaviour {
	void OnTriggerEnter2D (Collider2D other) {
		if (other.tag == "Player") {
			DoodleScore.score++;
			Destroy(gameObject);
		}
	}
}
