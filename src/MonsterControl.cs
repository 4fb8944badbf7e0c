/*
 * Drives the pet through its egg stage, hatching, skin, sleep state and visibility. The chosen
 * skin index lives in PlayerPrefs under currentMonsterKey, and -1 means the egg has not hatched,
 * so Start restores either the saved skin or the egg. Taps on the egg step through eggSprites
 * until hatchMonster picks a random skin and resets coins and bars. sleep toggles a sleeping state
 * held in wakeNow, and while it lasts Update keeps colliders off and fills bar 1. Other scripts
 * reach everything through the static oR set in Awake.
 */
using UnityEngine;
using System.Collections;

public class MonsterControl : MonoBehaviour {

	public GameObject GUI;
	public Sprite[] monsterSkins;
	public Sprite[] eggSprites;
	public Sprite eyesColor;
	public GameObject pupila;
	public GameObject monster;
	public GameObject initName;

	public backgroundManager bg;

	public SpriteRenderer cacatel;

	public GameObject eyes;

	public GameObject shadow;

	public static SpriteRenderer monsterRenderer;
	public ParticleSystem[] pieces;

	private static readonly string currentMonsterKey = "currentMonster";
	private static readonly int EGG_MODE = -1;
	private static int eggPhase;
	/// <summary>
	/// Reads and writes PlayerPrefs on each access, so the value survives restarts, and an unset
	/// key reads as EGG_MODE.
	/// </summary>
	public static int currentMonster {
		get{ return PlayerPrefs.GetInt(currentMonsterKey, EGG_MODE); }
		set{ PlayerPrefs.SetInt(currentMonsterKey, value); }
	}

	public static MonsterControl oR;
	public GameObject sleepAnim, zzzAnim;
	public static bool isBusy;
	public GameObject[] sleepDis;
	public GameObject sleepButton;
	[HideInInspector]
	public bool wakeNow;

	void Awake(){
		oR = this;
		monsterRenderer = monster.GetComponent<SpriteRenderer>();
		// Puts every particle system in pieces on the "foreground" sorting layer.
		foreach(ParticleSystem ps in pieces){
			ps.renderer.sortingLayerName = "foreground";
		}
	}

	void Start(){
		Time.timeScale = 1;
		if(currentMonster != EGG_MODE)
			setMonster(currentMonster);
		else 
			resetToEgg();
		initName.SetActive(false);
	}

	public static void resetToEgg(){
		oR.eyes.SetActive(false);
		monsterRenderer.sprite = oR.eggSprites[0];
		Debug.Log(monsterRenderer.sprite.name);
		oR.GUI.SetActive(false);
		isBusy = false;
		currentMonster = EGG_MODE;
		eggPhase = 0;
		oR.cacatel.enabled = false;
	}

	/// <summary>
	/// Acts only in egg mode. With three egg sprites, taps one and two show sprites 1 and 2 and
	/// play the particles, and tap three hatches the egg. After hatching, currentMonster is no
	/// longer -1, so further taps are ignored.
	/// </summary>
	public static void tapMonster(){
		if(currentMonster == EGG_MODE){
			eggPhase++;
			if(eggPhase < oR.eggSprites.Length)
			foreach(ParticleSystem p in oR.pieces) p.Play();
			
			if(eggPhase == oR.eggSprites.Length) hatchMonster();
			else monsterRenderer.sprite = oR.eggSprites[eggPhase];
		}
	}

	public static void hatchMonster(){
		//EGG JUST HATCHED!!!
		PlayerPrefs.SetInt("currentMobila", -1);
		PlayerPrefs.SetInt("currentHat", -1);
		PlayerPrefs.SetInt("currentClothes", -1);
		PlayerPrefs.SetInt("currentGlasses", -1);
		PlayerPrefs.SetInt("currentMoustache", -1);
		PlayerPrefs.SetInt("currentLamp", -1);
		oR.eyes.SetActive(true);
		oR.pupila.GetComponent<SpriteRenderer>().sprite = oR.eyesColor;

		// Random.Range with ints excludes the upper bound, so the index always points at an
		// existing skin.
		int rand = Random.Range(0, oR.monsterSkins.Length);
		Coins.coinCount = Coins.STARTING_COINS;
		CountControl.resetBars();
		setMonster(rand);
		oR.StartCoroutine(showName());
	}

	static IEnumerator showName(){
		string monName;
		switch(currentMonster){
			case 0:
				monName = "Octo";
				break;
			case 1:
				monName = "Octo";
				break;
			case 2:
				monName = "Octo";
				break;
			default:
				monName = "error";
				break;
		}
		// Shows the greeting for five seconds, then hides it.
		oR.initName.GetComponent<TextMesh>().text = "   hi \nmy name is\n   " + monName;
		oR.initName.SetActive(true);
		yield return new WaitForSeconds(5);
		oR.initName.SetActive(false);
	}

	/// <summary>
	/// Saves the index as well as showing it, so Start restores the same skin on the next launch.
	/// The index must lie within monsterSkins.
	/// </summary>
	public static void setMonster(int monsterIndex){
		monsterRenderer.sprite = oR.monsterSkins[monsterIndex];
		currentMonster = monsterIndex;
		oR.GUI.SetActive(true);
	}

	/// <summary>
	/// Toggles sleep. The sleep button's collider is turned on first so it stays clickable while
	/// the sleepDis colliders are off. The first call shows the shadow and sleep animations and
	/// sets wakeNow, and the next call wakes the monster and turns the sleepDis colliders back on.
	/// </summary>
	public static void sleep(){
		oR.sleepButton.GetComponent<Collider2D>().enabled = true;
		if(!oR.wakeNow){
			oR.bg.i = 2;
			oR.shadow.SetActive(true);
			oR.sleepAnim.SetActive(true);
			oR.zzzAnim.SetActive(true);
			foreach(GameObject g in oR.sleepDis) g.GetComponent<Collider2D>().enabled = false;
			oR.wakeNow = true;
		}else{
			oR.wakeUP();
			foreach(GameObject g in oR.sleepDis) g.GetComponent<Collider2D>().enabled = true;
		}
	}

	/// <summary>
	/// While sleeping, colliders are forced off each frame and bar 1 gains 0.1 per frame, about 6
	/// per second at 60 frames per second.
	/// </summary>
	void Update(){
		if(wakeNow){
			foreach(GameObject g in sleepDis) g.GetComponent<Collider2D>().enabled = false;
			CountControl.Bars[1].amount += 0.1f;
		}
	}

	/// <summary>
	/// Does nothing unless the monster is sleeping. Clearing wakeNow stops the per-frame bar
	/// increase in Update.
	/// </summary>
	public void wakeUP(){
		if(wakeNow){
			oR.sleepAnim.SetActive(false);
			oR.shadow.SetActive(false);
			oR.zzzAnim.SetActive(false);
			ButtonControl.enableButtons();
			oR.eyes.SetActive(true);
			wakeNow = false;
		}
	}

	/// <summary>
	/// Does the same cleanup as wakeUP after a delay, but leaves wakeNow as it is.
	/// </summary>
	public static IEnumerator WaitAndMainBG(float seconds){
		yield return new WaitForSeconds(seconds);
		oR.sleepAnim.SetActive(false);
		oR.shadow.SetActive(false);
		oR.zzzAnim.SetActive(false);
		ButtonControl.enableButtons();
		oR.eyes.SetActive(true);
	}

	/// <summary>
	/// Also hides cacatel, which showMonster does not show again.
	/// </summary>
	public static void hideMonster(){
		oR.monster.GetComponent<SpriteRenderer>().enabled = false;
		oR.cacatel.enabled = false;
	}

	public static void showMonster(){
		oR.monster.GetComponent<SpriteRenderer>().enabled = true;
	}

}
