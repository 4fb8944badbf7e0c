using UnityEngine;

/// <summary>
/// Pause popup that freezes time each frame it is active: x returns to the menu scene, g reloads
/// the current scene.
/// </summary>
public class closeEnd : MonoBehaviour
{
	public GameObject x, g;
	public GameObject[] tiles;
	public AudioClip hit;
	public string levelName;

	private string currentPrefs;
	private GameObject clickedObj;
	private float timer;
	private bool scale=true;

	void Start()
	{
		// The key is shared with closeInfo; 1 tells the reloaded scene to skip its intro popup, 0
		// makes it show again.
		currentPrefs = levelName + "Restart";
		foreach (GameObject tile in tiles)
		{
			// Tiles stop taking taps while this popup is up, so clicks reach only its buttons.
			tile.GetComponent<Collider2D>().enabled = false;
		}
	}

	/// <summary>
	/// Returns the collider under the pointer; null when there is no press this frame or nothing
	/// was hit.
	/// </summary>
	private GameObject clickedObject()
	{
		if (Input.GetMouseButtonDown(0)) 
		{
			Vector3 mousePosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			RaycastHit2D hitInfo = Physics2D.Raycast((Vector2)mousePosition, Vector2.zero);
			
			if (hitInfo)
			{
				return Physics2D.OverlapPoint((Vector2)mousePosition).gameObject;
			}
			
			return null;
		}

		return null;
	}

	void Update()
	{
		// Counts frames, not time: 100 frames per swing, so the pulse speed follows the frame rate
		// and keeps running while timeScale is 0.
		timer += 0.1f;
		
		if (timer > 10) 
		{
			timer = 0;
			scale = !scale;
		}
		
		if (scale) 
		{
			transform.localScale += new Vector3(0.001f, 0.001f, 0);
		}
		
		else 
		{
			transform.localScale -= new Vector3(0.001f, 0.001f, 0);
		}

		if (gameObject.activeSelf)
		{
			// Runs every frame while shown, overriding any other script that restores timeScale.
			Time.timeScale = 0.0f;
		}

		if (clickedObj = clickedObject()) 
		{
			foreach (GameObject tile in tiles)
			{
				// Any hit, even one outside both buttons, turns tile input back on.
				tile.GetComponent<Collider2D>().enabled = true;
			}

			if (clickedObj == x)
			{
				audio.PlayOneShot(hit, 1);
				PlayerPrefs.SetInt("fromGame", 1);
				PlayerPrefs.SetInt(currentPrefs, 0);
				Application.LoadLevel("Level");
			}

			else if (clickedObj == g)
			{
				// Time is resumed here, since the reloaded scene skips its intro, which would resume it.
				Time.timeScale = 1.0f;
				audio.PlayOneShot(hit, 1);
				PlayerPrefs.SetInt(currentPrefs, 1);
				Application.LoadLevel(Application.loadedLevel);
			}
		}
	}
}
