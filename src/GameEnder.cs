/*
 * Shows the restart menu, hides the score and distance, and disables the pause button once this
 * object falls below the bottom of the screen.
 */
using UnityEngine;

public class GameEnder : MonoBehaviour {

	public GameObject restartMenu;
	public GameObject Score;
	public GameObject Distance;
	public GameObject Pause;

	bool gameOver = false;

	void FixedUpdate () {

		if (transform.position.y < Camera.main.ViewportToWorldPoint(Vector2.zero).y) {
			restartMenu.SetActive(true);
			Score.SetActive(false);
			Distance.SetActive(false);
			Pause.GetComponent<Collider2D>().enabled = false;

			// The menu code reruns every step, but this flag lets the coin payout happen only
			// once.
			if (!gameOver) {
				Coins.increaseFromGame(DoodleScore.score*10);
				gameOver = true;
			}
		}
	}
}
