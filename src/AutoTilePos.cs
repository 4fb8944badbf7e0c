/*
 * Spreads child tiles rightward from Utils.firstPos.x one tile width apart, keeping this row's own
 * y.
 */
using UnityEngine;

public class AutoTilePos : MonoBehaviour {

	// Use this for initialization
	void Start () {
		int i = 0;
		foreach (Transform child in transform) {
			child.transform.position = new Vector2 ( Utils.firstPos.x + i  * Utils.tileWidth, transform.position.y);
			
			i ++;
		}
	}
}
