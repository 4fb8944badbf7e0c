/*
 * Moves a ball with the arrow keys by pushing it up and sideways. The sideways push is scaled by
 * where the ball sits between the left and right bubble emitters, and the emitter on the pressed
 * side plays.
 */
using UnityEngine;

public class CircleMovement : MonoBehaviour {

	public float verticalForce;
	public float horizontalForce;

	Rigidbody2D body;
	ParticleSystem leftBubbles;
	ParticleSystem rightBubbles;
	
	void Awake() {

		body = rigidbody2D;
		leftBubbles = GameObject.Find("Left Emitter").GetComponent<ParticleSystem>();
		rightBubbles = GameObject.Find("Right Emitter").GetComponent<ParticleSystem>();
		Proximity("a");
	
	}

	public void GoLeft () {


		body.AddForce(new Vector2( Proximity("left")*horizontalForce, verticalForce));
		body.AddTorque(-5f);
				leftBubbles.Play();
	}

	public void GoRight () {
		body.AddForce(new Vector2( Proximity("right")*-horizontalForce, verticalForce));
		body.AddTorque(5f);
				rightBubbles.Play();
	}

	float Proximity (string source) {

		float distance = rightBubbles.transform.position.x - leftBubbles.transform.position.x;
		
		float distToL = rightBubbles.transform.position.x - transform.position.x;

		// Gives the fraction of the emitter span between the ball and the right emitter. With
		// emitters at -4 and 4 and the ball at 2, distance is 8 and distToL is 2, so "left" gives
		// 0.25 and any other source gives 0.75.
		return source == "left" ? distToL / distance : 1f - distToL / distance;
	}

	void Update () {
		if (Input.GetKeyDown(KeyCode.LeftArrow)) {
			GoLeft();
		} else if (Input.GetKeyDown(KeyCode.RightArrow)) {
			GoRight();
		}
	}
}
