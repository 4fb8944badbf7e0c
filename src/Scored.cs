/*
 * Runs the basket round. A thirty-second coroutine started in Awake pays ten coins per point and
 * shows the reset menu, and a ball entering from above scores, plays confetti and moves the net.
 */
using UnityEngine;
using System.Collections;

public class Scored : MonoBehaviour {

	ParticleSystem confetti;
	Transform net;
	Transform initial;

	public GameObject resetMenu;
	public GameObject nets;

	void Awake() {

		StartCoroutine(WaitAndEndGame());

		confetti = GameObject.Find("Confetti").GetComponent<ParticleSystem>();
		initial = GameObject.Find("Initial Net").transform;
		net = GameObject.Find("Net").transform;
	}

	IEnumerator WaitAndEndGame () {
		yield return new WaitForSeconds(30f);
		Coins.increaseFromGame(CircleScore.score*10);
		nets.SetActive(false);
		resetMenu.SetActive(true);
	}

	void OnTriggerEnter2D (Collider2D other) {
		if (other.name == "Ball") {
			// Only entries from above count, so balls pushed up through the hoop score nothing.
			if (other.transform.position.y > transform.position.y) {
				confetti.Play();
				StartCoroutine(WaitAndMove());
				CircleScore.score++;
			}
		}
	}

	IEnumerator WaitAndMove () {
		yield return new WaitForSeconds(0.5f);
		net.position = PosAround();
	}

	Vector3 PosAround () {
		float randX = Random.Range(0, 2f);
		float randY = Random.Range(0, 2f);

		// The integer Range returns 0 to 99, so the sign is positive for 49 of 100 values.
		randX *= Random.Range(0, 100)>50? 1 : -1;
		randY *= Random.Range(0, 100)>50? 1 : -1;

		var reset = initial.position;

		reset.x += randX;
		reset.y += randY;

		return reset;
	}
}
