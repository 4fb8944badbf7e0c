/*
 * Toggles the controller's audio source on click: a disabled source becomes enabled and an enabled
 * one becomes disabled. The click sound first plays from this object's own source.
 */
using UnityEngine;

public class soundOn : MonoBehaviour {
	public GameObject soundController;
	public AudioClip hit;
	void OnMouseDown(){
		audio.PlayOneShot (hit, 1f);
		if (soundController.GetComponent<AudioSource>().audio.enabled == false) {
			soundController.GetComponent<AudioSource>().audio.enabled=true;
		}else{
			soundController.GetComponent<AudioSource>().audio.enabled=false;
		}
	}
}
