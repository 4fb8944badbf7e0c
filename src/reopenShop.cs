/*
 * On click, hides each listed sub-menu, shows the shop, hides this button and moves the exit
 * button to x = 0, keeping its height.
 */
using UnityEngine;

public class reopenShop : MonoBehaviour {
	public GameObject[] topClose;
	public GameObject shop;
	public GameObject exitButton;
	void OnMouseDown(){
		foreach (GameObject exmenu in topClose){
			exmenu.SetActive(false);
		}
		shop.SetActive(true);
		this.gameObject.SetActive (false);
				exitButton.transform.position = new Vector2(0,exitButton.transform.position.y);
	}
}
