/*
 * While the mouse is held on this object, it follows the cursor in front of the main camera; on
 * release it snaps back to (-0.75, -2.4). Child colliders are turned off every frame, and the
 * children's sorting layer depends on whether fridge is active.
 */
using UnityEngine;

public class dragAndDrop : MonoBehaviour {
	

	
	private Vector3 currentPos;
	private Vector3 endPos;
	private Vector3 force;
	private bool clicked = false;

	public GameObject fridge;

	void OnMouseDown(){
		currentPos = Input.mousePosition;
		currentPos = Camera.main.ScreenToWorldPoint(currentPos);
		clicked = true;
	}
	
	void OnMouseUp(){
		clicked = false;
	}

	// Update is called once per frame
	void Update () {
		foreach(Transform child in gameObject.transform){
			child.GetComponent<Collider2D>().enabled = false;
		}
		if (clicked) {
			transform.position = Input.mousePosition;
			// The z of 10 is the distance from the camera that ScreenToWorldPoint uses.
			transform.position = Camera.main.ScreenToWorldPoint(new Vector3(transform.position.x, transform.position.y, 10)); 
		}

		foreach (Transform child in gameObject.transform) {
			if(!fridge.activeSelf){
				// With the fridge hidden the children use the monsterPrefs layer; otherwise they
				// use Default.
				child.renderer.sortingLayerName = "monsterPrefs";
				child.renderer.sortingLayerID = 2;
			}
			else{
				child.renderer.sortingLayerName = "Default";
				child.renderer.sortingLayerID = 0;
			}
		}
	
		if(!clicked){
			transform.position = new Vector2(-.75f, -2.4f);
		}
	}
}
