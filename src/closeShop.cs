/*
 * On click, shows shop and hides the listed shops and the GUI buttons. It then clears fs.isOpened,
 * calls fs.enable, resets both page keys to 0, and moves the exit button and both shop panels back
 * to their start positions.
 */
using UnityEngine;

public class closeShop : MonoBehaviour {

	public generalShop fs;
	public GameObject[] shopsToHide;
	public GameObject shop;
	public GameObject guiButtons;
	public GameObject hatshop;
	public GameObject foodshop;
	public GameObject exitButton;
	public GameObject backButton;

	void OnMouseDown () {
		shop.SetActive (true);
		foreach(GameObject red in shopsToHide){
			red.SetActive(false);
		}
		guiButtons.SetActive(false);
		fs.isOpened = false;
		fs.enable ();

		PlayerPrefs.SetInt ("foodPage", 0);
		PlayerPrefs.SetInt ("hatPage", 0);
		exitButton.transform.position = new Vector2 (0,exitButton.transform.position.y);
		backButton.SetActive (false);
		hatshop.transform.position = Vector2.zero;
		foodshop.transform.position = new Vector2 (.54f, -.075f); 
	}
}
