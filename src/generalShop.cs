using UnityEngine;
using System.Collections;

/// <summary>
/// Sliding shop panel: opened it moves to the origin and blocks tile input, closed it parks at x
/// 10.
/// </summary>
public class generalShop : MonoBehaviour 
{
	public AudioClip hit;
	public GameObject coinsText, back, shop;
	public openSettings os;
	public openMenu om;
	[HideInInspector]
	public bool isOpened; //if shop is opened
	public GameObject[] toDisable;

	void Update ()
	{	
		//allow animation showcase
		float speed = 15 * Time.deltaTime;
		//this is a very basic example of how to open the shop
		if(isOpened)
		{
			//this will achieve basic animation using only one line of code
			//instruct the transform to move towards a vector2(0,0) at a given speed
			shop.transform.position = (Vector2.MoveTowards(shop.transform.position, Vector2.zero, speed));
			
			//disablde input from tiles
			Disable();

			//move coins text behind the shop
			coinsText.renderer.sortingLayerName = "background";

			//force the "opened" state to the others faster
			os.isOpened = false;
			// Closes the other two panels so only one is open at a time.
			om.isOpened = false;

			//start the delay courotine
			StartCoroutine(waitAndShow());
		}

		//for closing
		if (!isOpened)
		{
			//bring coins text to the front
			coinsText.renderer.sortingLayerName = "foreground";

			//animate the closing state
			shop.transform.position = (Vector2.MoveTowards(shop.transform.position, new Vector2 (10,0), speed));

			//stop courotine
			StopAllCoroutines();

			//close the back button
			back.SetActive(false);
		}
	}

	/// <summary>
	/// The back button appears 0.75 s after opening; a new coroutine is started every open frame,
	/// and closing stops them all.
	/// </summary>
	IEnumerator waitAndShow()
	{
		yield return new WaitForSeconds(0.75f);
		back.SetActive(true);
	}
	
	void OnMouseDown() //toggles the shop
	{
		audio.PlayOneShot(hit, 1);
		
		if (isOpened)
		{
			isOpened = false;
			// Tile colliders are only re-enabled through this tap; clearing isOpened elsewhere
			// leaves them disabled.
			enable();
		}
		
		else
		{
			isOpened = true;
		}
	}

	void Disable()
	{
		foreach(GameObject other in toDisable)
		{
			other.GetComponent<Collider2D>().enabled = false;
		}
	}

	public void enable()
	{
		foreach(GameObject other in toDisable)
		{
			other.GetComponent<Collider2D>().enabled = true;
		}
	}
}
