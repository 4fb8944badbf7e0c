/*
 * Runs a TV shop with the same per-key states: 0 not owned, 1 owned, 2 equipped, plus "currentTV"
 * holding the equipped index. Start builds seven TV items and fills the price labels. Each frame,
 * Update first applies the saved state through CheckEye, which sets the displayed TV sprite, then
 * handles clicks on icons 1 to 6 (buy) and on the equip and unequip buttons, and logs every item's
 * state after a hit. With no saved currentTV the value reads as 0, so the item at index 0 is shown
 * and marked equipped.
 */
using UnityEngine;
using System.Collections;

public class buyTV : MonoBehaviour {

	public AudioClip bought;
	public GameObject[] TVIcon;
	public Sprite[] TVSkins;
	public TextMesh[] prices;
	public GameObject[] coins;
	public SpriteRenderer currentTV;
	public TextMesh coinsText;
	public GameObject[] equipButton;
	public GameObject[] unequipButton;

	/// <summary>
	/// Lets the nested TV class reach this component's audio source and clip.
	/// </summary>
	private static buyTV oR;
	private GameObject tempObj;

	private TV Fire;
	private TV Red;
	private TV Blue;
	private TV Yellow;
	private TV Teal;
	private TV Black;
	private TV Purple;

	/// <summary>
	/// Prices are declared out of index order; Start places each one in the label slot of its
	/// index.
	/// </summary>
	private readonly int FIRE_PRICE = 5000;
	private readonly int RED_PRICE = 2500;
	private readonly int BLUE_PRICE = 1000;
	private readonly int YELLOW_PRICE = 4000;
	private readonly int TEAL_PRICE = 2000;
	private readonly int BLACK_PRICE = 3000;
	private readonly int PURPLE_PRICE = 1500;

	static TV[] TVShop;

	private GameObject clickedObj;

	void Start() {
		oR = this;

		Fire = new TV (FIRE_PRICE, "fireTV", 6);
		Red = new TV (RED_PRICE, "redTV", 3);
		Blue = new TV (BLUE_PRICE, "blueTV", 0);
		Yellow = new TV (YELLOW_PRICE, "yellowTV", 5);
		Teal = new TV (TEAL_PRICE, "tealTV", 2);
		Black = new TV (BLACK_PRICE, "blackTV", 4);
		Purple = new TV (PURPLE_PRICE, "purpleTV", 1);

		// Ordered by index (Blue 0 to Fire 6) so button position i addresses TVShop[i].
		TVShop = new TV[]{ Blue, Purple, Teal, Red, Black, Yellow, Fire };

		prices [6].text = FIRE_PRICE.ToString ();
		prices [3].text = RED_PRICE.ToString ();
		prices [0].text = BLUE_PRICE.ToString ();
		prices [5].text = YELLOW_PRICE.ToString ();
		prices [2].text = TEAL_PRICE.ToString ();
		prices [4].text = BLACK_PRICE.ToString ();
		prices [1].text = PURPLE_PRICE.ToString ();
	}
	
	/// <summary>
	/// Same click test as the moustache shop: returns the collider object under the cursor on the
	/// left-button-down frame, otherwise null.
	/// </summary>
	GameObject clickedObject() {
		if(Input.GetMouseButtonDown(0)) {
			Vector3 mouseWorldPos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			RaycastHit2D hit = 
				Physics2D.Raycast((Vector2)mouseWorldPos, Vector2.zero);
			
			if(hit) {
				GameObject obj = Physics2D
					.OverlapPoint((Vector2)mouseWorldPos).gameObject;
				return obj;
			} else
				return null;
		} else
			return null;
	}

	void Update () {
		CheckEye ();

		if (clickedObj = clickedObject ()) {
			// Only icons 1 to 6 have a buy branch, so a click on icon 0 falls through to the
			// button loops below. A purchase requires enough coins and an unowned state.
			if (clickedObj == TVIcon [1]) {
				if (Coins.coinCount >= PURPLE_PRICE && 
					PlayerPrefs.GetInt (Purple.getName (), 0) == 0) {
					Purple.buy ();
					tempObj = 
						(GameObject)Instantiate (TVIcon [1], TVIcon [1].transform.position, Quaternion.identity);
				}
			}
			else if (clickedObj == TVIcon [2]) {
				if (Coins.coinCount >= TEAL_PRICE && 
					PlayerPrefs.GetInt (Teal.getName (), 0) == 0) {
					Teal.buy ();
					tempObj = 
						(GameObject)Instantiate (TVIcon [2], TVIcon [2].transform.position, Quaternion.identity);
				}
			}
			else if (clickedObj == TVIcon [3]) {
				if (Coins.coinCount >= RED_PRICE && 
					PlayerPrefs.GetInt (Red.getName (), 0) == 0) {
					Red.buy ();
					tempObj = 
						(GameObject)Instantiate (TVIcon [3], TVIcon [3].transform.position, Quaternion.identity);
				}
			}
			else if (clickedObj == TVIcon [4]) {
				if (Coins.coinCount >= BLACK_PRICE && 
					PlayerPrefs.GetInt (Black.getName (), 0) == 0) {
					Black.buy ();
					tempObj = 
						(GameObject)Instantiate (TVIcon [4], TVIcon [4].transform.position, Quaternion.identity);
				}
			}
			else if (clickedObj == TVIcon [5]) {
				if (Coins.coinCount >= YELLOW_PRICE && 
					PlayerPrefs.GetInt (Yellow.getName (), 0) == 0) {
					Yellow.buy ();
					tempObj = 
						(GameObject)Instantiate (TVIcon [5], TVIcon [5].transform.position, Quaternion.identity);
				}
			}
			else if (clickedObj == TVIcon [6]) {
				if (Coins.coinCount >= FIRE_PRICE && 
					PlayerPrefs.GetInt (Fire.getName (), 0) == 0) {
					Fire.buy ();
					tempObj = 
						(GameObject)Instantiate (TVIcon [6], TVIcon [6].transform.position, Quaternion.identity);
				}
			}
			else {
				// Equipping stores 2 and currentTV for index i, then resets every other owned TV
				// to 1.
				for (int i = 0; i < equipButton.Length; i++) {
					if (clickedObj == equipButton [i]) {
						PlayerPrefs.SetInt (TVShop [i].getName (), 2);
						PlayerPrefs.SetInt ("currentTV", i);
						foreach (TV temp in TVShop) {
							if(temp.getIndex() != i){
								if(PlayerPrefs.GetInt(temp.getName(), 0) != 0){
									PlayerPrefs.SetInt(temp.getName(), 1);
								}
							}
						}
												
					}
				}

				// Unequipping stores 1 and sets currentTV to 0, so the next CheckEye shows the
				// index 0 TV and marks it 2.
				for (int i = 0; i < unequipButton.Length; i++) {
					if (clickedObj == unequipButton [i]) {
						PlayerPrefs.SetInt (TVShop [i].getName (), 1);
						PlayerPrefs.SetInt ("currentTV", 0);
					}
				}
			}
			
			// Prints each key followed by its state, for example "redTV1".
			foreach(TV g in TVShop){
				Debug.Log(g.getName() + PlayerPrefs.GetInt(g.getName(), 0));
			}
			
			coinsText.text = PlayerPrefs.GetInt("coinCount", 0).ToString();
		}
		// The clone floats up at 3 units per second and is destroyed by the coroutine 0.3 seconds
		// later.
		if(tempObj != null){
			tempObj.transform.position = 
				Vector2.MoveTowards (tempObj.transform.position, new Vector2 (tempObj.transform.position.x, tempObj.transform.position.y + 10f), 3f * Time.deltaTime);

			StartCoroutine(waitAndDestroy(tempObj));
		}
	}

	/// <summary>
	/// A single SpriteRenderer shows the equipped TV by swapping its sprite, so no per-item objects
	/// are switched on or off.
	/// </summary>
	void CheckEye(){
		foreach (TV h in TVShop) {
			if (PlayerPrefs.GetInt (h.getName (), 0) != 0) {
				coins [h.getIndex ()].SetActive (false);
			}
			
			// Matches the item whose index equals currentTV and forces it to state 2.
			if (PlayerPrefs.GetInt("currentTV" , 0) == h.getIndex ()) {
				currentTV.sprite = TVSkins [h.getIndex ()];
				PlayerPrefs.SetInt (h.getName (), 2);
			} 
			
			if (PlayerPrefs.GetInt (h.getName (), 0) == 1) {
				equipButton [h.getIndex ()].SetActive (true);
				unequipButton [h.getIndex ()].SetActive (false);
			}
			else if(PlayerPrefs.GetInt (h.getName (), 0) == 2){
				equipButton [h.getIndex ()].SetActive (false);
				unequipButton [h.getIndex ()].SetActive (true);
			}
		}
	}

	IEnumerator waitAndDestroy(GameObject newObj){
		yield return new WaitForSeconds (.3f);
		Destroy (newObj);
	}
	
	class TV{
		private int price;
		private int TVIndex;
		private string name;
		private readonly string coinCount = "coinCount";
		
		public TV(int price, string name, int TVIndex){
			this.price = price;
			this.name = name;
			this.TVIndex = TVIndex;
		}
		
		public int getIndex(){
			return TVIndex;
		}
		
		public string getName(){
			return name;
		}

		public int check(){
			if (PlayerPrefs.GetInt (name, 0) == 1) {
				return 1;
			}
			else if (PlayerPrefs.GetInt (name, 0) == 2) {
				return 2;
			}

			return 0;
		}
		
		/// <summary>
		/// Plays the sound, then, only for an unowned TV, sets state 1 and subtracts the price from
		/// the saved coin total. For example, 3000 coins buying Blue at 1000 leaves 2000.
		/// </summary>
		public void buy(){
			oR.audio.PlayOneShot(oR.bought, 1f);
			
			int newValue = PlayerPrefs.GetInt(coinCount, 0);
			newValue -= price;
			int bought = PlayerPrefs.GetInt(name, 0);
			
			if (bought == 0){
				PlayerPrefs.SetInt(name, 1);
				PlayerPrefs.SetInt(coinCount, newValue);
			}
		}
	}
}
