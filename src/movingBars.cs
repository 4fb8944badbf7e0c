/*
 * Moves this bar toward the object named "rightEdge" at 2 units per second; touching it sends the
 * bar back to (-2, -1), so it loops.
 */
using UnityEngine;

public class movingBars : MonoBehaviour 
{
	private GameObject rightEdge;

	void Start()
	{
		rightEdge = GameObject.Find("rightEdge");
	}

	void Update () 
	{
		// Sets game time running every frame, because the movement below scales by Time.deltaTime.
		Time.timeScale = 1.0f;
		float speed = 2 * Time.deltaTime;
		gameObject.transform.position = (Vector2.MoveTowards(transform.position, rightEdge.transform.position, speed));
	}

	void OnCollisionEnter2D(Collision2D other)
	{
		if (other.gameObject == rightEdge)
		{
			gameObject.transform.position = new Vector2 (-2,-1) ;
		}
	}
}
