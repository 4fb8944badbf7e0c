/*
 * When the object named "food" enters the trigger, each child is destroyed, and each one calls
 * fc.EatFood with bt.restoreAmount and plays the clip.
 */
using UnityEngine;

public class destroyOthers : MonoBehaviour {
	public ButtonControl bt;
	public FoodControl fc;
	public AudioClip yummy;

	void OnTriggerEnter2D (Collider2D other)
	{
		if (other.transform == GameObject.Find ("food").transform) {
			foreach (Transform child in other.gameObject.transform) {
				Destroy (child.gameObject);
				fc.EatFood (bt.restoreAmount);
				audio.PlayOneShot(yummy, 1f);
			}
		}
	}
}
