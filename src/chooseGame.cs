/*
 * Shows one minigame object at a time. Clicking left or right plays a sound and steps index i,
 * wrapping at both ends, and every frame activates only minigames[i].
 */
using UnityEngine;

public class chooseGame : MonoBehaviour {

	public GameObject[] minigames;
	public GameObject left;
	public GameObject right;
	public AudioClip hit;

	private GameObject clickedObj;
	private int i = 0;

	GameObject clickedObject() {
		if(Input.GetMouseButtonDown(0)) {
			Vector3 mouseWorldPos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			RaycastHit2D hit = 
				Physics2D.Raycast((Vector2)mouseWorldPos, Vector2.zero);
			
			if(hit) {
				GameObject obj = Physics2D
					.OverlapPoint((Vector2)mouseWorldPos).gameObject;
				return obj;
			} else
				return null;
		} else
			return null;
	}
	void Update () {
		if (clickedObj = clickedObject ()) {
			if (clickedObj == left) {
				audio.PlayOneShot(hit, 1f);
				// Below zero wraps to the last entry; with four games, 0 goes to 3.
				i--;
				if(i < 0){
					i = minigames.Length-1;
				}
				
			}
	
			else if (clickedObj == right) {
				audio.PlayOneShot(hit, 1f);
				i++;
				// Past the end wraps back to 0.
				if(i == minigames.Length){
					i = 0;
				}
			}
		}
			
		for (int r = 0; r < minigames.Length; r++) {
			if (r == i) {
				minigames [r].SetActive (true);
			} else {
				minigames [r].SetActive (false);
			}
		}
	}
}
