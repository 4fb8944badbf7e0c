/*
 * Toggles a wardrobe view on click. While it is open, Update forces the menu and settings panels
 * closed every frame, shows the wardrobe and back arrow, hides the coin text and disables each
 * listed collider. While it is closed, Update reverses these steps, re-enabling the colliders
 * every frame.
 */
using UnityEngine;

public class openWardrobe : MonoBehaviour {
	public AudioClip hit;
	public GameObject coinsText, wardrobe, backArrow;
	public GameObject[] toDisable;
	public openMenu op;
	public openSettings os;
	[HideInInspector]
	public bool isOpened = false;
	void OnMouseDown() {
		audio.PlayOneShot (hit, 1f);
		if (!isOpened) {
			isOpened = true;
		} else {
			isOpened = false;
		}
	}




	// Update is called once per frame
	void Update () {
		if (isOpened) {
			wardrobe.SetActive(true);
			backArrow.SetActive(true);
			// These flags are written every frame, so neither panel can stay open while the
			// wardrobe is open.
			op.isOpened = false;
			os.isOpened = false;
			coinsText.SetActive(false);
			Disable();
		}
		if (!isOpened) {
			enable ();
			wardrobe.SetActive(false);
			backArrow.SetActive(false);
			coinsText.SetActive(true);
		}
	}

	void Disable(){
		for (int i = 0; i<toDisable.Length;i++) {
			toDisable[i].GetComponent<Collider2D>().enabled=false;
		}
	}

	public void enable(){
		for (int i = 0; i<toDisable.Length;i++) {
			toDisable[i].GetComponent<Collider2D>().enabled=true;
		}
	}
}
