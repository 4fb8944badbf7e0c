/*
 * Clicking plays the click sound, then disables the controller's audio source, silencing whatever
 * it plays.
 */
using UnityEngine;

public class soundOff : MonoBehaviour {
	public GameObject audioController;
	public AudioClip hit;
	void OnMouseDown(){
		audio.PlayOneShot (hit, 1f);
		audioController.GetComponent<AudioSource>().audio.enabled=false;
	}
}
