/*
 * Scrolls this object upward by a fixed step per physics tick until it reaches the height of the
 * "End" marker.
 */
using UnityEngine;
using UnityEngine.UI;

public class ScrollUp : MonoBehaviour {

	public static float START_POS, END_POS;

	private float SPEED = 0.075f;

	// Use this for initialization
	void Start () {
		START_POS = GameObject.Find("Start").transform.position.y;
		END_POS = GameObject.Find("End").transform.position.y;
	}
	
	void FixedUpdate() {
		// Moves only while Cursor.follow is true and at least 0.01 remains. x stays 0 and z stays
		// -10.
		if(END_POS - transform.position.y >= 0.01f && Cursor.follow) transform.position = new Vector3(0, transform.position.y + SPEED, -10);
	}

	void Update(){
		// Holding U scrolls ten times faster.
		if(Input.GetKeyDown(KeyCode.U)) SPEED = 0.75f;
		if(Input.GetKeyUp(KeyCode.U)) SPEED = 0.075f;
	}
}
