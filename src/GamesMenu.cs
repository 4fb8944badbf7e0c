/*
 * Shows the mini-game menu over the home screen and starts a chosen game. Awake stores the
 * instance in oR for the static calls. showMenu hides the monster, buttons and coins and turns off
 * the os and om colliders, and choose grants rewards before loading the game scene by name.
 */
using UnityEngine;

public class GamesMenu : MonoBehaviour {

	public GameObject menuObj;

	public static GamesMenu oR;

	public GameObject eyes;

	public GameObject[] toD;

	public openMenu om;
	public openSettings os;

	void Awake(){
		oR = this;
	}

	void Start(){
		menuObj.SetActive(false);
	}

	public static void showMenu(){
		MonsterControl.hideMonster();
		oR.menuObj.SetActive(true);
		ButtonControl.hideAllButCoins();
		GameObject.Find("Coins").SetActive(false);
		oR.eyes.SetActive(false);
		oR.os.GetComponent<Collider2D>().enabled = false;
		oR.om.GetComponent<Collider2D>().enabled = false;
		oR.os.isOpened = oR.om.isOpened = false;
		FoodControl.oR.overlay.SetActive(true);
	}

	/// <summary>
	/// The stat changes come first because the scene is replaced right after. The name passed in
	/// must be a scene that LoadLevel can find.
	/// </summary>
	public static void choose(string game){
		// Adds 25 to bar 2 and grows the level star before the scene is replaced.
		CountControl.Bars[2].amount += 25;
		levelScript.IncreaseFromGames(5);
		UnityEngine.Application.LoadLevel(game);
	}
}
