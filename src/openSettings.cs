/*
 * Uses the same slide-out pattern as the menu button, mirrored to the left. A click flips isOpened
 * and queues six 15-degree rotation steps. Update then moves the sound, rate and social buttons
 * between the stacked point (-1.8, 3.6) and their open spots at 15 units per second, with
 * colliders on only while open.
 */
using UnityEngine;

public class openSettings : MonoBehaviour {
	public GameObject soundOn;
	public GameObject rate;
	public GameObject facebook;
	float rotAmount = 0;
	public AudioClip hit;
	[HideInInspector]
	public bool isOpened = false;

	void Update () {
		float speedDo = 15f * Time.deltaTime;
		// Here opening sets 6, so six frames each subtract 15 degrees, turning the button 90
		// degrees the opposite way from the menu button.
		if (rotAmount > 0) {
			rotAmount-=1;
			float finalrot = 15f;
			transform.rotation =  Quaternion.Lerp(transform.rotation,Quaternion.Euler(new Vector3(0,0,transform.rotation.eulerAngles.z - finalrot)),3);
		}
		if (rotAmount < 0) {
			rotAmount+=1;
			float finalrot = -15f;
			transform.rotation =  Quaternion.Lerp(transform.rotation,Quaternion.Euler(new Vector3(0,0,transform.rotation.eulerAngles.z - finalrot)),3);
		}
		if (isOpened) {
			soundOn.transform.position = Vector2.MoveTowards (soundOn.transform.position,  new Vector2(-1.8f,2.7f), speedDo);
			rate.transform.position = Vector2.MoveTowards(rate.transform.position,  new Vector2(-0.9f,3.6f), speedDo);
			facebook.transform.position = Vector2.MoveTowards (facebook.transform.position,  new Vector2(-1.15f,2.95f), speedDo);
			var facebookcoll = facebook.GetComponent<Collider2D> ();
			var tr = true;
			rate.GetComponent<Collider2D>().enabled=tr;
			soundOn.GetComponent<Collider2D>().enabled=tr;
			facebookcoll.enabled = tr;
		}
		// Closing returns all three buttons to the same point and disables their colliders, so the
		// stacked buttons ignore clicks.
		if (!isOpened) {
			soundOn.transform.position = Vector2.MoveTowards (soundOn.transform.position,  new Vector2(-1.8f,3.6f), speedDo);
			rate.transform.position = Vector2.MoveTowards(rate.transform.position,  new Vector2(-1.8f,3.6f), speedDo);
			facebook.transform.position = Vector2.MoveTowards (facebook.transform.position,  new Vector2(-1.8f,3.6f), speedDo);
			var facebookcoll = facebook.GetComponent<Collider2D> ();
			var tr = false;
			rate.GetComponent<Collider2D>().enabled=tr;
			soundOn.GetComponent<Collider2D>().enabled=tr;
			facebookcoll.enabled = tr;
		}
	}
	void OnMouseDown() {
		audio.PlayOneShot (hit, 1f);
				if (isOpened) {
					isOpened = false;
			rotAmount = -6;
				} else {
					isOpened = true;
			rotAmount = 6;
				}
	}
}
