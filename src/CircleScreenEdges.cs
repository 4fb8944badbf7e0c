/*
 * Moves four edge objects onto the screen borders at start and stretches them to the view size.
 */
using UnityEngine;

public class CircleScreenEdges : MonoBehaviour {

	Transform top;
	Transform bottom;
	Transform left;
	Transform right;

	void Awake () {
		top = GameObject.Find("Top Edge").transform;
		bottom = GameObject.Find("Bottom Edge").transform;
		left = GameObject.Find("Left Edge").transform;
		right = GameObject.Find("Right Edge").transform;
	}
	
	void Start () {
		
		float x, y;

		x = Camera.main.ViewportToWorldPoint(Vector2.one).x;
		y = Camera.main.ViewportToWorldPoint(Vector2.one).y;

		// Bottom and left use the negated top-right corner, which puts them on the screen borders
		// only while the view is centred on the origin.
		top.position = new Vector2(0, y);
		bottom.position = new Vector2(0, -y);

		// Length is 2.1 times the half-width, slightly wider than the screen: a half-width of 3
		// gives 6.3.
		top.localScale = bottom.localScale = new Vector3(2.1f*x, 1, 1);

		left.position = new Vector2(-x, 0);
		right.position = new Vector2(x, 0);

		right.localScale = left.localScale =  new Vector3(2.1f*y, 1, 1);
	}
}
