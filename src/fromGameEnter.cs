/*
 * On start, a saved "fromGame" flag of 1 reopens the games menu and back button.
 */
using UnityEngine;

public class fromGameEnter : MonoBehaviour
{
	private int fromGame;

	public backgroundManager bg;
	public GameObject backButton, GamesMenu;

	void Start () 
	{
		fromGame = PlayerPrefs.GetInt("fromGame", 0);

		if (fromGame == 1)
		{
			bg.i = 1;
			GamesMenu.SetActive(true);
			Debug.Log(PlayerPrefs.GetInt("background", 0));
			backButton.SetActive(true);
			// Deleting the key makes the menu open only once per return.
			PlayerPrefs.DeleteKey("fromGame");
		}
	}
}
