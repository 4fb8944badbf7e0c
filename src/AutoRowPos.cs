/*
 * Lays child rows downward from Utils.firstPos one tile height apart, numbering them from 1, and
 * finds the highest row's y.
 */
using UnityEngine;

public class AutoRowPos : MonoBehaviour {
	static AutoRowPos oR;
	// Use this for initialization
	void Start () {
		int i = 0;
		foreach (Transform child in transform) {
			child.transform.position = new Vector2 (0, Utils.firstPos.y  - i * Utils.tileHeight);
			i++;
			child.GetComponent<Scroll>().number = i;
		}
	
	}

	void Awake() {
		oR = this;
	}

	public static float Topmost() {
		// Starts at -1, so -1 comes back if every row lies lower.
		float topmost = -1;
		foreach (Transform child in oR.gameObject.transform) {
			if(child.transform.position.y > topmost)
				topmost = child.transform.position.y;
		}
		return topmost;
	}
}
