/*
 * Toggles a slide-out menu when its own collider is clicked. OnMouseDown flips isOpened and queues
 * six rotation steps, and Update spins the button 15 degrees per frame until those steps run out.
 * Each frame, Update also moves the shop, room-shop, extra and sleep buttons toward their open or
 * closed positions at 5 units per second. Their colliders are enabled only where they may be used.
 * The layout depends on the saved "background" value and on MonsterControl.wakeNow, both read
 * every frame.
 */
using UnityEngine;

public class openMenu : MonoBehaviour {
	public AudioClip hit;
	public GameObject generalShop;
	public GameObject[] roomShop;
	public GameObject[] etc;
	public GameObject sleep;
	[HideInInspector]
	public bool isOpened = false;
	public MonsterControl ms;
	/// <summary>
	/// Signed count of rotation frames left; the sign picks the direction. For example, opening
	/// sets -6, so six frames each add 15 degrees to z, 90 degrees in all, and closing sets 6 to
	/// take the same 90 degrees back.
	/// </summary>
	float rotAmount = 0;
	// Update is called once per frame
	void Update () {
		float speedDo = 5f * Time.deltaTime;
		if (rotAmount > 0) {
			rotAmount-=1;
			float finalrot = 15f;
			// Lerp clamps its factor to 1, so the factor of 3 makes this an immediate 15-degree
			// step rather than an ease.
			transform.rotation =  Quaternion.Lerp(transform.rotation,Quaternion.Euler(new Vector3(0,0,transform.rotation.eulerAngles.z - finalrot)),3);
		}
		if (rotAmount < 0) {
			rotAmount+=1;
			float finalrot = -15f;
			transform.rotation =  Quaternion.Lerp(transform.rotation,Quaternion.Euler(new Vector3(0,0,transform.rotation.eulerAngles.z - finalrot)),3);
		}
		if (isOpened) {
			// Background 2 uses a different layout: room shops stop at (1.1, 2.9) and the sleep
			// button also slides out to (1.8, 2.7). In the other layout room shops stop at (1.8,
			// 2.7) and the sleep button is not moved.
			if(PlayerPrefs.GetInt("background",0)==2){
				generalShop.transform.position = Vector2.MoveTowards (generalShop.transform.position,  new Vector2(0.9f,3.6f), speedDo);
				generalShop.GetComponent<Collider2D>().enabled=true;
				// When wakeNow is false, room-shop and extra colliders are on. When it is true,
				// those buttons still slide out but cannot be clicked, while the sleep button
				// stays usable.
				if(!ms.wakeNow){
					for (int i = 0; i<roomShop.Length; i++){
						roomShop[i].transform.position = Vector2.MoveTowards (roomShop[i].transform.position,  new Vector2(1.1f,2.9f), speedDo);
						roomShop[i].GetComponent<Collider2D>().enabled=true;
					}
					for (int i = 0; i<etc.Length; i++){
						etc[i].GetComponent<Collider2D>().enabled=true;
					}
					sleep.GetComponent<Collider2D>().enabled=true;
					sleep.transform.position = Vector2.MoveTowards(sleep.transform.position,  new Vector2(1.8f,2.7f), speedDo);
				}else{
					for (int i = 0; i<roomShop.Length; i++){
						roomShop[i].transform.position = Vector2.MoveTowards (roomShop[i].transform.position,  new Vector2(1.1f,2.9f), speedDo);
						roomShop[i].GetComponent<Collider2D>().enabled=false;
					}
					for (int i = 0; i<etc.Length; i++){
						etc[i].GetComponent<Collider2D>().enabled=false;
					}
					sleep.GetComponent<Collider2D>().enabled=true;
					sleep.transform.position = Vector2.MoveTowards(sleep.transform.position,  new Vector2(1.8f,2.7f), speedDo);
				}

			}else{
				generalShop.transform.position = Vector2.MoveTowards (generalShop.transform.position,  new Vector2(0.9f,3.6f), speedDo);
				generalShop.GetComponent<Collider2D>().enabled=true;
				if(!ms.wakeNow){
					for (int i = 0; i<roomShop.Length; i++){
						roomShop[i].transform.position = Vector2.MoveTowards (roomShop[i].transform.position,  new Vector2(1.8f,2.7f), speedDo);
						roomShop[i].GetComponent<Collider2D>().enabled=true;
					}
					for (int i = 0; i<etc.Length; i++){
						etc[i].GetComponent<Collider2D>().enabled=true;
					}
				}else{
					for (int i = 0; i<roomShop.Length; i++){
						roomShop[i].transform.position = Vector2.MoveTowards (roomShop[i].transform.position,  new Vector2(1.8f,2.7f), speedDo);
						roomShop[i].GetComponent<Collider2D>().enabled=false;
					}
					for (int i = 0; i<etc.Length; i++){
						etc[i].GetComponent<Collider2D>().enabled=false;
					}
				}
			}
		}
		// Closed state: every button slides back to the stacked point (1.8, 3.6) and every
		// collider is turned off, so hidden buttons ignore clicks. At 5 units per second, the
		// general shop's 0.9-unit trip takes about 0.18 seconds.
		if (!isOpened) {
			generalShop.transform.position = Vector2.MoveTowards (generalShop.transform.position,  new Vector2(1.8f,3.6f), speedDo);
			generalShop.GetComponent<Collider2D>().enabled=false;
			for (int i = 0; i<roomShop.Length; i++){
				roomShop[i].transform.position = Vector2.MoveTowards (roomShop[i].transform.position,  new Vector2(1.8f,3.6f), speedDo);
				roomShop[i].GetComponent<Collider2D>().enabled=false;
			}
			for (int i = 0; i<etc.Length; i++){
				etc[i].GetComponent<Collider2D>().enabled=false;
			}
			sleep.transform.position = Vector2.MoveTowards(sleep.transform.position,  new Vector2(1.8f,3.6f), speedDo);
			sleep.GetComponent<Collider2D>().enabled=false;
		}
	
	}



	void OnMouseDown() {
		// The click sound plays through this object's own audio source before the state flips.
		audio.PlayOneShot (hit, 1f);
				if (isOpened) {
					isOpened = false;
			rotAmount = 6;
				} else {
					isOpened = true;
			rotAmount = -6;
				}
	}
}
