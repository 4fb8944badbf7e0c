/*
 * Moves the computer paddle sideways toward the ball.
 */
using UnityEngine;

public class PongEnemyPaddle : MonoBehaviour {

	public GameObject ball;
	private float treshold;
	private readonly float SPEED = 0.05f;
	private int screenPercent = 20;

	void Start () {
		// treshold is 20% of the screen height in world units, so a screen 10 units tall gives 2.
		treshold = (Camera.main.ViewportToWorldPoint(new Vector3(1f, 1f)).y - Camera.main.ViewportToWorldPoint(new Vector3(0f, 0f)).y) * (screenPercent / 100f);
	}
	
	void Update () {
		if(ball.activeSelf){
			// Follows only once the ball is within treshold below the paddle, or above it. It
			// steps 0.05 per frame and stops moving while within 0.2 horizontally.
			if(transform.position.y - ball.transform.position.y <= treshold){
				if(Mathf.Abs(ball.transform.position.x - transform.position.x) > 0.2f){
					Vector3 temp = transform.position;
					temp.x += Mathf.Sign(ball.transform.position.x - transform.position.x) * SPEED;
					transform.position = temp;
				}
			}
		}
	}
}
