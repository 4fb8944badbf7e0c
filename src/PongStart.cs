/*
 * Start button for pong: it keeps the ball and score hidden until it is tapped, then shows them
 * and hides itself.
 */
using UnityEngine;

public class PongStart : MonoBehaviour {

	public GameObject ball, score, leftEdge, rightEdge, resetMenu;
	
	/// <summary>
	/// Returns the object whose collider lies under a new left click. It returns null when nothing
	/// is hit or no click began this frame.
	/// </summary>
	GameObject clickedObject(){
		if (Input.GetMouseButtonDown(0)){
			Vector3 mousePosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			RaycastHit2D targetObject = Physics2D.Raycast(mousePosition, Vector2.zero);
			if (targetObject){
				return Physics2D.OverlapPoint (mousePosition).gameObject;
			} return null;
		}return null;
	}


	void Start () {
		ball.SetActive(false);
		score.SetActive(false);
		// Pins the side edges to the screen's left and right borders while keeping their y.
		leftEdge.transform.position	= new Vector2(Camera.main.ViewportToWorldPoint(new Vector3(0f, 0f)).x, leftEdge.transform.position.y);
		rightEdge.transform.position	= new Vector2(Camera.main.ViewportToWorldPoint(new Vector3(1f, 1f)).x, rightEdge.transform.position.y);
	}

	void Update () {
		if(clickedObject() == gameObject){
			// Sets the time scale back to 1 before play starts.
			Time.timeScale = 1;
			ball.SetActive(true);
			score.SetActive(true);
			gameObject.SetActive(false);
		}
	}
}
