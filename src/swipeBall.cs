/*
 * Lets the player drag a ball and fling it on release. OnMouseDown records the start point and
 * sets clicked, and while clicked is set, Update pins the ball to the pointer. OnMouseUp then
 * applies a force proportional to the drag. The ball is also kept inside fixed bounds and cannot
 * be grabbed while any info panel is shown.
 */
using UnityEngine;

public class swipeBall : MonoBehaviour {
	private Vector3 currentPos;
	private Vector3 endPos;
	private Vector3 force;
	public GameObject[] infos;
	bool clicked;
	bool isOn;


	void OnMouseDown (){
		
		
		currentPos = Input.mousePosition;
		currentPos = Camera.main.ScreenToWorldPoint (currentPos);
		clicked = true;
	}
	void OnMouseUp(){
		endPos = Input.mousePosition;
		endPos = Camera.main.ScreenToWorldPoint (endPos);
		clicked = false;
		// For example, pressing at (0, 0) and releasing at (1, 0.5) in world space gives a force
		// of (250, 125).
		force = endPos - currentPos;
		this.gameObject.rigidbody2D.AddForce (force * 250f);
	}

	void Update () {
		// isOn becomes true at the first active panel. With an empty array it keeps its previous
		// value, which starts as false.
		for (int i=0; i<infos.Length; i++) {
			
			if (infos[i].activeSelf == true){
				isOn = true;
				break;
			}else{
				isOn = false;
			}

			
		}
		if(isOn){
			gameObject.GetComponent<Collider2D> ().enabled = false;
		}else{
			gameObject.GetComponent<Collider2D> ().enabled = true;
		}

		// These act as hard walls: the ball cannot go below y = -2.5 or outside x = -2.1 to 2.1,
		// whatever the physics does.
		if (this.transform.position.y < -2.5f) {
			this.transform.position = new Vector2 (this.transform.position.x, -2.5f);
		}
		if (this.transform.position.x < -2.1f) {
			this.transform.position = new Vector2 (-2.1f, this.transform.position.y);
		}
		if (this.transform.position.x > 2.1f) {
			this.transform.position = new Vector2 (2.1f, this.transform.position.y);
		}
		if (clicked) {
			this.transform.position = Input.mousePosition;
			this.transform.position = Camera.main.ScreenToWorldPoint (this.transform.position);
			// While dragging, the range is tighter, x from -2 to 2 and y from -2.5 to 3, and z is
			// fixed at 10.
			this.transform.position = new Vector3 (Mathf.Clamp (this.transform.position.x, -2f, 2f), Mathf.Clamp (this.transform.position.y, -2.5f, 3f), 10);
		}
	}
}
