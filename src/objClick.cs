/*
 * Turns a click on the lamp or armchair object into opening its shop. The matching shop object is
 * activated and this object is deactivated, which also stops this Update until something
 * reactivates it.
 */
using UnityEngine;

public class objClick : MonoBehaviour {
	public GameObject lampi;
	public GameObject fotolii;
	public GameObject lampaShop;
	public GameObject fotoliiShop;

	GameObject clickedObject(){
		// A hit counts only on the frame the left button goes down. The zero-direction raycast
		// tests just the click point, and OverlapPoint then fetches the collider there.
		if (Input.GetMouseButtonDown (0)) {
			Vector3 worldPoint = Camera.main.ScreenToWorldPoint (Input.mousePosition);
			RaycastHit2D hit = Physics2D.Raycast (worldPoint, Vector2.zero);
			if(hit)
			{
				Collider2D touchedCollider = Physics2D.OverlapPoint(worldPoint);
				return touchedCollider.gameObject;
			}
			else
			{
				return null;
			}
		} else {
			return null;
		}
		
	}
	
	void Update(){
		GameObject touched;
		if ((touched = clickedObject ())) {
			if (touched==lampi){
				lampaShop.SetActive(true);
				this.gameObject.SetActive(false);
			}
			if (touched==fotolii){
				fotoliiShop.SetActive(true);
				this.gameObject.SetActive(false);
			}
		}
	}
}
