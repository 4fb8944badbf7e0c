/*
 * Lets the player drag a cursor in the follow minigame. It starts at the object named "Start". A
 * drag begins only when a press lands on this object while the game is not over, tracks the
 * pointer while the button is held, and stops on release. Touching any trigger ends the game
 * through FollowGame.over, which also clears the static follow flag.
 */
using UnityEngine;

public class Cursor : MonoBehaviour {

	public static bool follow;
	
	// Use this for initialization
	void Start () {
		transform.position = GameObject.Find("Start").transform.position;
		follow = false;
	}

	GameObject clickedObject () {
		if (Input.GetMouseButtonDown(0))
		{
			var v3 = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			RaycastHit2D ray = Physics2D.Raycast(v3, Vector2.zero);
			if (ray){
				return Physics2D.OverlapPoint(v3).gameObject;
			}
			
			return null;
		}
		return null;
	}
	// Update is called once per frame
	void Update () {
		// Clicking elsewhere does not start a drag, so the cursor cannot jump to the pointer.
		if (clickedObject() == gameObject && !FollowGame.isOver){
			follow = true;
		}
		if (Input.GetMouseButton(0) && follow){
			Vector2 cursorPos =
                Camera.main.ScreenToWorldPoint(Input.mousePosition);

			// Assigning a Vector2 sets z to 0.
			transform.position = cursorPos;
		}

        if (Input.GetMouseButtonUp(0)){
            follow = false;
        }
	}

	/// <summary>
	/// Any trigger contact ends the game, whatever the other collider is.
	/// </summary>
	void OnTriggerEnter2D(Collider2D other) {
		FollowGame.over();
	}
}
