/*
 * Clicking plays the click sound, then opens a fixed app-store page in the browser.
 */
using UnityEngine;

public class goToGoogle : MonoBehaviour
{
	public AudioClip hit;

	void OnMouseDown()
	{
		audio.PlayOneShot(hit, 1);
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.samplestudio.app");
	}
}
