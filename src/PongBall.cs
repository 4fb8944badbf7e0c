/*
 * Moves the pong ball, scores it when it leaves the screen and changes its path off paddles. reset
 * parks it at the centre and, after START_DELAY, launches it toward the given paddle. Update hands
 * points to PongScore, which then resets the ball.
 */
using UnityEngine;
using System.Collections;

public class PongBall : MonoBehaviour {

	public AudioClip hit;
	public GameObject playerPaddle, enemyPaddle, scoreObj;
	private PongScore score;

	public enum Paddle{
		player,
		enemy
	}

	private float top, bottom;
	private readonly float SPEED = 2f;
	private readonly float ACCELERATION = 0.025f;
	private readonly float START_DELAY = 1f;

	// Use this for initialization
	void Awake () {
		score = scoreObj.GetComponent<PongScore>();
	}
	
	void Start () {
		reset(Paddle.player);
		top = Camera.main.ViewportToWorldPoint(new Vector3(1f, 1f)).y;
		bottom = Camera.main.ViewportToWorldPoint(new Vector3(0f, 0f)).y;
	}

	void Update(){
		// Past the top edge the player scores, and past the bottom the enemy scores.
		if(transform.position.y > top) score.increasePlayer();
		else if(transform.position.y < bottom) score.increaseEnemy();
	}

	public void reset(Paddle paddle){
		transform.position = Vector2.zero;
		rigidbody2D.velocity = Vector2.zero;
		StartCoroutine(WaitAndMove(paddle));
	}

	IEnumerator WaitAndMove(Paddle paddle){
		yield return new WaitForSeconds(START_DELAY);
		if(paddle == Paddle.player){
			// Velocity is the paddle's position scaled by SPEED, so a paddle at (0, -4) launches
			// the ball at (0, -8).
			rigidbody2D.velocity = playerPaddle.transform.position * SPEED;
		}else if(paddle == Paddle.enemy){
			rigidbody2D.velocity = enemyPaddle.transform.position * SPEED;
		}else{
			Debug.Log("Error!");
		}
	}

	void OnCollisionEnter2D(Collision2D other){
		if(other.gameObject.tag == "Paddle"){
			audio.PlayOneShot(hit);
			// Horizontal speed comes from where the ball hit: 0.5 right of the paddle centre on a
			// collider with size.y 0.5 gives an x speed of 1. Vertical speed grows by 2.5% per hit
			// and is raised to at least 8, so -6 becomes -8.
			float targetX = (transform.position.x - other.transform.position.x) / ((BoxCollider2D)other.collider).size.y;
			Vector2 tempVel = rigidbody2D.velocity;
			tempVel.x = targetX;
			tempVel.y = tempVel.y * (1 + ACCELERATION);

			if(Mathf.Abs(tempVel.y) < 8f) tempVel.y = 8f * Mathf.Sign(tempVel.y);

			rigidbody2D.velocity = tempVel;
		}
	}
}
