/*
 * Shows a paused intro panel for a level. While shown, it keeps the tile colliders off, holds
 * Time.timeScale at 0 and pulses its own scale. A click on x loads "Level". A click on g resumes
 * time, hides the panel and saves 1 under levelName + "Restart". When that key is 1, Awake hides
 * the panel at once. closeEnd also saves 1 there when restarting and 0 when leaving.
 */
using UnityEngine;

public class closeInfo : MonoBehaviour 
{
	public AudioClip hit;
	public GameObject x, g;
	public string levelName;
	public GameObject[] tiles;

	private string currentPrefs;
	private GameObject clickedObj;
	private float timer;
	private bool scale = true;

	void Awake()
	{
		currentPrefs = levelName + "Restart";
		if(PlayerPrefs.GetInt(currentPrefs,0) == 0) 
		{
			foreach(GameObject tile in tiles)
			{
				tile.GetComponent<Collider2D>().enabled = false;
			}
		}
		
		else
		{
			foreach(GameObject tile in tiles)
			{
				tile.GetComponent<Collider2D>().enabled = true;
			}
			gameObject.SetActive(false);
		}
	}
	
	private GameObject clickedObject()
	{
		if (Input.GetMouseButtonDown(0)) 
		{
			Vector3 mousePosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			RaycastHit2D hitInfo = Physics2D.Raycast((Vector2)mousePosition, Vector2.zero);
			
			if (hitInfo)
			{
				// Returns the collider under the pointer; null when no press or no hit.
				return Physics2D.OverlapPoint((Vector2)mousePosition).gameObject;
			}
			
			return null;
		}

		return null;
	}

	void Update()
	{
		// Counts frames, not Time.deltaTime, so the pulse keeps running while time is paused; the
		// direction flips about every 100 frames.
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
			Time.timeScale = 0.0f;
		}

		if (clickedObj = clickedObject()) 
		{
			foreach (GameObject tile in tiles)
			{
				tile.GetComponent<Collider2D>().enabled = true;
			}

			if (clickedObj == x)
			{
				audio.PlayOneShot(hit, 1);
				// fromGameEnter reads this flag to reopen the games menu.
				PlayerPrefs.SetInt("fromGame", 1);
				Application.LoadLevel("Level");
			}

			else if (clickedObj == g)
			{
				Time.timeScale = 1.0f;
				audio.PlayOneShot(hit, 1);
				gameObject.SetActive(false);
				PlayerPrefs.SetInt(currentPrefs, 1);
			}
		}
	}
}
