using UnityEngine;

/// <summary>
/// Pause button: clicking freezes or restores timeScale, swaps the icon and shows or hides the
/// overlay and info panel.
/// </summary>
public class DoodlePause : MonoBehaviour {

	public Sprite play;
	public Sprite pause;
	public GameObject overlay;

	[HideInInspector]
	public bool playing = true;

	public GameObject info;

	void OnMouseDown () {
		if (playing) {
			Time.timeScale = 0;
			GetComponent<SpriteRenderer>().sprite = play;
		} else {
			Time.timeScale = 1;
			GetComponent<SpriteRenderer>().sprite = pause;
		}
		playing = !playing;
		overlay.SetActive(!playing);
		info.SetActive(!playing);
	}

	/// <summary>
	/// Each frame the button state follows the info panel, so hiding the panel elsewhere restores
	/// the icon and overlay without touching timeScale.
	/// </summary>
	void Update () {
		if (info.activeSelf) {
			playing = false;
			overlay.SetActive(true);
			GetComponent<SpriteRenderer>().sprite = play;
		} else {
			playing = true;
			overlay.SetActive(false);
			GetComponent<SpriteRenderer>().sprite = pause;
		}
	}
}
