/*
 * Routes a click on one of nine category buttons to its shop page. The page is activated, this
 * menu object is deactivated, and the back button is shown. After any click that lands on a
 * collider, the exit button's horizontal position is set from the back button's state, keeping its
 * height.
 */
using UnityEngine;

public class shopMenu : MonoBehaviour {
	public GameObject foodButton, eyesButton, monsterButton, hatButton, glassesButton,
	moustacheButton, clothesButton, objectsButton, tvButton, foodShop, eyesShop, 
	monsterShop, hatShop, glassesShop, moustacheShop, clothesShop, objectsShop, 
	tvShop, backbutton, exitbutton;

	public generalShop gs;

		/// <summary>
		/// Same click lookup as objClick: the object under the click, or null.
		/// </summary>
		GameObject clickedObject(){
		// Only the frame the left button goes down counts. The zero-direction raycast tests the
		// click point itself, and OverlapPoint returns the collider there.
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
			if (touched==foodButton){
				foodShop.SetActive(true);
				// Deactivating this object stops its Update, so no further clicks are routed here
				// until the menu is reactivated.
				this.gameObject.SetActive(false);
				backbutton.SetActive(true);
						}
			if (touched==eyesButton){
				eyesShop.SetActive(true);
				this.gameObject.SetActive(false);
				backbutton.SetActive(true);
						}
			if (touched==monsterButton){
				monsterShop.SetActive(true);
				this.gameObject.SetActive(false);
				backbutton.SetActive(true);
						}
			if (touched==hatButton){
				hatShop.SetActive(true);
				this.gameObject.SetActive(false);
				backbutton.SetActive(true);
						}
			if (touched==glassesButton){
				glassesShop.SetActive(true);
				this.gameObject.SetActive(false);
				backbutton.SetActive(true);
						}
			if (touched==moustacheButton){
				moustacheShop.SetActive(true);
				this.gameObject.SetActive(false);
				backbutton.SetActive(true);
						}
			if (touched==clothesButton){
				clothesShop.SetActive(true);
				this.gameObject.SetActive(false);
				backbutton.SetActive(true);
						}
			if (touched==objectsButton){
				objectsShop.SetActive(true);
				this.gameObject.SetActive(false);
				backbutton.SetActive(true);
						}
			if (touched==tvButton){
				tvShop.SetActive(true);
				this.gameObject.SetActive(false);
				backbutton.SetActive(true);
						}
			// Compares the back button's active state with this component's enabled flag. When
			// they match, the exit button moves to x = 0.5; otherwise it moves to x = 0.
			if (backbutton.activeSelf == enabled) {
				exitbutton.transform.position= new Vector2(0.5f,exitbutton.transform.position.y);
			}else{
				exitbutton.transform.position=new Vector2(0f,exitbutton.transform.position.y);}

			}



		
	}
}
