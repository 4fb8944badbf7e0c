/*
 * Keeps a stock count for each of eighteen foods in PlayerPrefs and runs the food menu that spends
 * them. Awake stores this instance in the static oR and builds one Food per kind from its
 * PlayerPrefs key and hunger value, so the static menu calls and every Food method rely on Awake
 * having run first. Every frame the counter texts are reread from PlayerPrefs. Opening the menu
 * hides other buttons and turns off the colliders in toDisable, and exiting turns them back on.
 * spawnFood spends one unit and closes the menu, and EatFood adds a food's restore value to bar 0.
 */
using UnityEngine;
using System.Collections;

public class FoodControl : MonoBehaviour {

	public GameObject foodMenu;
	public GameObject overlay;
	public eat eatMe;

	public static Food Carrot, Broccoli, Tomato, Paprika, Apple, Pear, Strawberry, Banana, Cherry, Bread, Tea, Icecream, Juice, Egg, Omlete, Rice, Cheese, Burger;
	/// <summary>
	/// Restore values rise by 5 from carrot (5) to rice (80), then cheese gives 90 and burger 100.
	/// </summary>
	private static readonly int CARROT_RESTORE = 5, BROCCOLI_RESTORE = 10, TOMATO_RESTORE = 15, PAPRIKA_RESTORE = 20, APPLE_RESTORE = 25, PEAR_RESTORE = 30, STRAWBERRY_RESTORE = 35, BANANA_RESTORE = 40, CHERRY_RESTORE = 45, BREAD_RESTORE = 50, TEA_RESTORE = 55, ICECREAM_RESTORE = 60, JUICE_RESTORE = 65, EGG_RESTORE = 70, OMLETE_RESTORE = 75, RICE_RESTORE = 80, CHEESE_RESTORE = 90, BURGER_RESTORE = 100;

	public TextMesh carrotCounter, broccoliCounter, tomatoCounter, paprikaCounter, appleCounter, pearCounter, strawberryCounter, bananaCounter, cherryCounter, breadCounter, teaCounter, icecreamCounter, juiceCounter, eggCounter, omleteCounter, riceCounter, cheeseCounter, burgerCounter;
	[HideInInspector]
	public backgroundManager bg;

	/// <summary>
	/// Handle for one food kind: prefs is the PlayerPrefs key holding its stock, and the
	/// constructor fixes the cost of one use at 1.
	/// </summary>
	public class Food{
		private int price, restore;
		private string prefs;

		public Food(string prefs, int hungerRestored){
			this.prefs = prefs;
			price = 1;
			restore = hungerRestored;
		}
		public string getName(){
			return prefs;
		}

		/// <summary>
		/// Hides the overlay before checking stock, so it goes away even when the spend fails. With
		/// stock 0 the check 0 &lt; 1 logs and returns, which leaves the menu open and the count
		/// unchanged. With stock 3 the menu closes, the monster and buttons come back, and 2 is
		/// saved.
		/// </summary>
		public void spawnFood(){
			oR.overlay.SetActive(false);
			int amound = PlayerPrefs.GetInt(prefs, 0);
			if(amound < price){
				Debug.Log("Not enough food!" + prefs);
				return;
			}
			// Because Food is nested, it may call the private UpdateText through the static
			// instance.
			oR.UpdateText();
			oR.foodMenu.SetActive(false);
			MonsterControl.showMonster();
			ButtonControl.showAll();
			amound -= price;
			PlayerPrefs.SetInt(prefs, amound);
		}
		public int getRestore(){
			return restore;
		}
	}

	public static FoodControl oR;

	public GameObject coins;

	public GameObject[] toDisable;

	public openMenu om;
	public openSettings os;

	/// <summary>
	/// Runs after Awake, so oR already holds this instance here.
	/// </summary>
	void Start(){
		foodMenu.SetActive(false);
		UpdateText();
		oR.overlay.SetActive(false);
	}

	/// <summary>
	/// Sets playNow on eatMe and adds the restore amount to bar 0, so a carrot adds 5. It then
	/// starts WaitAndHide with no delay, which shows the monster and buttons again.
	/// </summary>
	public void EatFood(int restore){
		oR.eatMe.playNow = true;
		CountControl.Bars[0].amount += restore;
		oR.StartCoroutine(WaitAndHide(0f));
	}

	/// <summary>
	/// Each key here must match the string given to the matching Food in Awake, or the counter and
	/// the stock spent by spawnFood drift apart. A missing key shows 0.
	/// </summary>
	private void UpdateText(){
		carrotCounter.text = PlayerPrefs.GetInt("carrotCount", 0).ToString();
		broccoliCounter.text = PlayerPrefs.GetInt("broccoliCount", 0).ToString();
		tomatoCounter.text = PlayerPrefs.GetInt("tomatoCount", 0).ToString();
		paprikaCounter.text = PlayerPrefs.GetInt("paprikaCount", 0).ToString();
		appleCounter.text = PlayerPrefs.GetInt("appleCount", 0).ToString();
		pearCounter.text = PlayerPrefs.GetInt("pearCount", 0).ToString();
		strawberryCounter.text = PlayerPrefs.GetInt("strawberryCount", 0).ToString();
		bananaCounter.text = PlayerPrefs.GetInt("bananaCount", 0).ToString();
		cherryCounter.text = PlayerPrefs.GetInt("cherryCount", 0).ToString();
		breadCounter.text = PlayerPrefs.GetInt("breadCount", 0).ToString();
		teaCounter.text = PlayerPrefs.GetInt("teaCount", 0).ToString();
		icecreamCounter.text = PlayerPrefs.GetInt("icecreamCount", 0).ToString();
		juiceCounter.text = PlayerPrefs.GetInt("juiceCount", 0).ToString();
		eggCounter.text = PlayerPrefs.GetInt("eggCount", 0).ToString();
		omleteCounter.text = PlayerPrefs.GetInt("omleteCount", 0).ToString();
		riceCounter.text = PlayerPrefs.GetInt("riceCount", 0).ToString();
		cheeseCounter.text = PlayerPrefs.GetInt("cheeseCount", 0).ToString();
		burgerCounter.text = PlayerPrefs.GetInt("burgerCount", 0).ToString();
	}

	/// <summary>
	/// Rereading every frame keeps the texts current, whichever code changed the stock.
	/// </summary>
	void Update(){
		UpdateText();
	}

	void Awake(){
		oR = this;
		Carrot		= new Food("carrotCount", 		CARROT_RESTORE);
		Broccoli	= new Food("broccoliCount", 	BROCCOLI_RESTORE);
		Tomato		= new Food("tomatoCount", 		TOMATO_RESTORE);
		Paprika		= new Food("paprikaCount", 		PAPRIKA_RESTORE);
		Apple		= new Food("appleCount", 		APPLE_RESTORE);
		Pear		= new Food("pearCount", 		PEAR_RESTORE);
		Strawberry	= new Food("strawberryCount", 	STRAWBERRY_RESTORE);
		Banana		= new Food("bananaCount", 		BANANA_RESTORE);
		Cherry		= new Food("cherryCount", 		CHERRY_RESTORE);
		Bread		= new Food("breadCount", 		BREAD_RESTORE);
		Tea			= new Food("teaCount", 			TEA_RESTORE);
		Icecream	= new Food("icecreamCount", 	ICECREAM_RESTORE);
		Juice		= new Food("juiceCount", 		JUICE_RESTORE);
		Egg			= new Food("eggCount", 			EGG_RESTORE);
		Omlete		= new Food("omleteCount", 		OMLETE_RESTORE);
		Rice		= new Food("riceCount", 		RICE_RESTORE);
		Cheese		= new Food("cheeseCount", 		CHEESE_RESTORE);
		Burger		= new Food("burgerCount", 		BURGER_RESTORE);
	}

	/// <summary>
	/// Each toDisable entry must carry a Collider2D, because the GetComponent result is used
	/// without a null check. The method also clears isOpened on os and om and shows the overlay.
	/// </summary>
	public static void showMenu(){
		oR.coins.SetActive(false);
		ButtonControl.hideAllButCoins();
		oR.foodMenu.SetActive(true);
		oR.bg.i = 0;
		foreach(GameObject g in oR.toDisable) g.GetComponent<Collider2D>().enabled = false;
		oR.os.isOpened = false;
		oR.om.isOpened = false;
		oR.overlay.SetActive(true);
	}

	/// <summary>
	/// Also hides the games menu through GamesMenu.oR, so the same call closes either menu. The
	/// coins stay hidden, and the colliders in toDisable are turned on again.
	/// </summary>
	public static void exitMenu(){
		oR.coins.SetActive(false);
		oR.foodMenu.SetActive(false);
		GamesMenu.oR.menuObj.SetActive(false);
		foreach(GameObject g in oR.toDisable) g.GetComponent<Collider2D>().enabled = true;
		ButtonControl.showAll();
		ButtonControl.enableButtons();
		MonsterControl.showMonster();
		foreach(GameObject g in oR.toDisable) g.GetComponent<Collider2D>().enabled = true;
		oR.overlay.SetActive(false);
	}

	/// <summary>
	/// Runs WaitAndMainBG on this instance, since a static method has no object of its own to start
	/// coroutines on. It then shows all buttons after the same delay.
	/// </summary>
	public static IEnumerator WaitAndHide(float seconds){
		MonsterControl.showMonster();
		oR.StartCoroutine(MonsterControl.WaitAndMainBG(seconds));
		yield return new WaitForSeconds(seconds);
		ButtonControl.showAll();
	}

}
