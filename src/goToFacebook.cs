/*
 * Clicking plays the click sound, then opens a fixed social page in the browser.
 */
using UnityEngine;

public class goToFacebook : MonoBehaviour
{
	public AudioClip hit;

	void OnMouseDown()
	{
		audio.PlayOneShot(hit, 1);
		Application.OpenURL("https://www.facebook.com/samplestudio");
	}
}
