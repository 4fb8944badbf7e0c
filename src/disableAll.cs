/*
 * Each frame turns the colliders of toDisable off while any whenDisable object is active, and back
 * on otherwise.
 */
using UnityEngine;

public class disableAll : MonoBehaviour {
	public GameObject[] toDisable;
	public GameObject[] whenDisable;
	private bool disableNow = false;

	// Update is called once per frame
	void Update () {
		// Reset every frame so the colliders come back once every watched object is inactive.
		disableNow = false;
		foreach (GameObject ga in whenDisable) {
			if(ga.activeSelf){
				Debug.Log(ga.ToString () + "is active");
				disableNow = true;
				break;
			}
		}

		if (disableNow) {
			foreach(GameObject go in toDisable){
				go.GetComponent<Collider2D>().enabled = false;
			}
		}
		else{
			foreach(GameObject go in toDisable){
				go.GetComponent<Collider2D>().enabled = true;
			}
		}
	}
}
