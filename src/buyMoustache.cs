/*
 * Runs a moustache shop. Each item's state is saved in PlayerPrefs under its name as 0 (not
 * owned), 1 (owned) or 2 (equipped), and "currentMoustache" holds the equipped index or -1. Start
 * builds the nine Moustache items and writes their prices into the labels. Every frame, Update
 * first redraws icons and buttons from the saved state through CheckMoustache, then handles a
 * click on an icon (buy), an equip button or an unequip button. A bought icon is cloned and drifts
 * upward until a coroutine destroys it. The inspector arrays are all indexed by item index 0 to 8.
 */
using UnityEngine;
using System.Collections;

public class buyMoustache : MonoBehaviour {

	public AudioClip bought;
	public GameObject[] moustacheIcon;
	public GameObject[] moustacheSkins;
	public TextMesh[] prices;
	public GameObject[] coins;
	public GameObject[] wardrobe;
	public TextMesh coinsText;
	public GameObject[] equipButton;
	public GameObject[] unequipButton;

	/// <summary>
	/// Set in Start so the nested Moustache class can reach this component's audio source and clip
	/// when buying.
	/// </summary>
	private static buyMoustache oR;
	private GameObject tempObj;

	private Moustache M1;
	private Moustache M2;
	private Moustache M4;
	private Moustache M5;
	private Moustache M3;
	private Moustache M6;
	private Moustache Santa;
	private Moustache M7;
	private Moustache M8;

	private readonly int M1_PRICE = 250;
	private readonly int M2_PRICE = 400;
	private readonly int M3_PRICE = 500;
	private readonly int M4_PRICE = 600;
	private readonly int M5_PRICE = 700;
	private readonly int M6_PRICE = 800;
	private readonly int M7_PRICE = 900;
	private readonly int M8_PRICE = 1200;
	private readonly int SANTA_PRICE = 1800;

	static Moustache[] moustacheShopItems;
	private GameObject clickedObj;

	void Start() {
		oR = this;

		M1 = new Moustache (M1_PRICE, "m1Moustache", 0);
		M2 = new Moustache (M2_PRICE, "m2Moustache", 1);
		M4 = new Moustache (M4_PRICE, "m4Moustache", 3);
		M5 = new Moustache (M5_PRICE, "m5Moustache", 4);
		M3 = new Moustache (M3_PRICE, "m3Moustache", 2);
		M6 = new Moustache (M6_PRICE, "m6Moustache", 5);
		Santa = new Moustache (SANTA_PRICE, "santaMoustache", 8);
		M7 = new Moustache (M7_PRICE, "m7Moustache", 6);
		M8 = new Moustache (M8_PRICE, "m8Moustache", 7);

		// Array position matches each item's index (M1 at 0 up to Santa at 8), so equipButton[i]
		// and unequipButton[i] map straight to moustacheShopItems[i].
		moustacheShopItems = new Moustache[]{ M1, M2, M3, M4, M5, M6, M7, M8, Santa };

		// Label slots follow the same index order as the array above.
		prices [0].text = M1_PRICE.ToString ();
		prices [1].text = M2_PRICE.ToString ();
		prices [2].text = M3_PRICE.ToString ();
		prices [3].text = M4_PRICE.ToString ();
		prices [4].text = M5_PRICE.ToString ();
		prices [5].text = M6_PRICE.ToString ();
		prices [6].text = M7_PRICE.ToString ();
		prices [7].text = M8_PRICE.ToString ();
		prices [8].text = SANTA_PRICE.ToString ();
	}
	
	/// <summary>
	/// Returns an object only on the frame the left button goes down. The zero-length raycast tests
	/// for any 2D collider at the cursor, and OverlapPoint then picks the object to return;
	/// otherwise it returns null.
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
		CheckMoustache ();

		// This is an assignment inside the test; Unity objects convert to bool, so the block runs
		// only when a click hit something.
		if (clickedObj = clickedObject ()) {
			if (clickedObj == moustacheIcon [0]) {
				// A purchase needs enough coins and a saved state of 0, so clicks on the icon of
				// an owned or equipped moustache are ignored.
				if (Coins.coinCount >= M1_PRICE && 
					PlayerPrefs.GetInt (M1.getName (), 0) == 0) {
					M1.buy ();
					// The clone starts on the icon and is moved upward below, showing that the
					// purchase went through.
					tempObj = 
						(GameObject)Instantiate (moustacheIcon [0], moustacheIcon [0].transform.position, Quaternion.identity);
				}
			}
			else if (clickedObj == moustacheIcon [1]) {
				if (Coins.coinCount >= M2_PRICE && 
					PlayerPrefs.GetInt (M2.getName (), 0) == 0) {
					M2.buy ();
					tempObj = 
						(GameObject)Instantiate (moustacheIcon [1], moustacheIcon [1].transform.position, Quaternion.identity);
					}

			}
			else if (clickedObj == moustacheIcon [2]) {
				if (Coins.coinCount >= M3_PRICE && 
					PlayerPrefs.GetInt (M3.getName (), 0) == 0) {
					M3.buy ();
					tempObj = 
						(GameObject)Instantiate (moustacheIcon [2], moustacheIcon [2].transform.position, Quaternion.identity);
					}

			}
			else if (clickedObj == moustacheIcon [3]) {
				if (Coins.coinCount >= M4_PRICE && 
					PlayerPrefs.GetInt (M4.getName (), 0) == 0) {
					M4.buy ();
					tempObj = 
						(GameObject)Instantiate (moustacheIcon [3], moustacheIcon [3].transform.position, Quaternion.identity);
					}

			}
			else if (clickedObj == moustacheIcon [4]) {
				if (Coins.coinCount >= M5_PRICE && 
					PlayerPrefs.GetInt (M5.getName (), 0) == 0) {
					M5.buy ();
					tempObj = 
						(GameObject)Instantiate (moustacheIcon [4], moustacheIcon [4].transform.position, Quaternion.identity);
					}

			}
			else if (clickedObj == moustacheIcon [5]) {
				if (Coins.coinCount >= M6_PRICE && 
					PlayerPrefs.GetInt (M6.getName (), 0) == 0) {
					M6.buy ();
					tempObj = 
						(GameObject)Instantiate (moustacheIcon [5], moustacheIcon [5].transform.position, Quaternion.identity);
					}

			}
			else if (clickedObj == moustacheIcon [6]) {
				if (Coins.coinCount >= M7_PRICE && 
					PlayerPrefs.GetInt (M7.getName (), 0) == 0) {
					M7.buy ();
					tempObj = 
						(GameObject)Instantiate (moustacheIcon [6], moustacheIcon [6].transform.position, Quaternion.identity);
					}

			}
			else if (clickedObj == moustacheIcon [7]) {
				if (Coins.coinCount >= M8_PRICE && 
					PlayerPrefs.GetInt (M8.getName (), 0) == 0) {
					M8.buy ();
					tempObj = 
						(GameObject)Instantiate (moustacheIcon [7], moustacheIcon [7].transform.position, Quaternion.identity);
					}

			}
			else if (clickedObj == moustacheIcon [8]) {
				if (Coins.coinCount >= SANTA_PRICE && 
					PlayerPrefs.GetInt (Santa.getName (), 0) == 0) {
					Santa.buy ();
					tempObj = 
						(GameObject)Instantiate (moustacheIcon [8], moustacheIcon [8].transform.position, Quaternion.identity);
					}

			}
			else {
				// Equipping index i saves it as 2 and as currentMoustache, then drops every other
				// owned item back to 1. For example, equipping 3 turns an equipped m1Moustache
				// from 2 to 1, while unowned keys stay 0.
				for (int i = 0; i < equipButton.Length; i++) {
					if (clickedObj == equipButton [i]) {
						PlayerPrefs.SetInt (moustacheShopItems [i].getName (), 2);
						PlayerPrefs.SetInt ("currentMoustache", i);
						foreach (Moustache temp in moustacheShopItems) {
							if(temp.getIndex() != i){
								if(PlayerPrefs.GetInt(temp.getName(), 0) != 0){
									PlayerPrefs.SetInt(temp.getName(), 1);
								}
							}
						}
						
					}
				}

				// Unequipping stores 1 and sets currentMoustache to -1. All skins are hidden here
				// because CheckMoustache only switches a skin off when its state is 1.
				for (int i = 0; i < unequipButton.Length; i++) {
					if (clickedObj == unequipButton [i]) {
						PlayerPrefs.SetInt (moustacheShopItems [i].getName (), 1);
						PlayerPrefs.SetInt ("currentMoustache", -1);
						foreach(GameObject m2Hat in moustacheSkins){
							m2Hat.SetActive(false);
						}
					}
				}
			}

			// Refreshed after any hit so a purchase shows the new balance.
			coinsText.text = PlayerPrefs.GetInt("coinCount", 0).ToString();
		}
		// Moves the latest clone up at 3 units per second toward a point 10 units above it; a
		// destroy coroutine is started on each frame the clone still exists.
		if(tempObj != null){
			tempObj.transform.position = 
				Vector2.MoveTowards (tempObj.transform.position, new Vector2 (tempObj.transform.position.x, tempObj.transform.position.y + 10f), 3f * Time.deltaTime);
			
			StartCoroutine(waitAndDestroy(tempObj));
		}
	}

	/// <summary>
	/// Makes the scene match each item's saved state. It runs before click handling, so a change
	/// made this frame appears on the next one.
	/// </summary>
	void CheckMoustache(){
		foreach (Moustache h in moustacheShopItems) {
			if (PlayerPrefs.GetInt (h.getName (), 0) != 0) {
				// Owned or equipped items hide their price coin.
				coins [h.getIndex ()].SetActive (false);
			}

			// With no saved choice nothing is equipped.
			if (PlayerPrefs.GetInt("currentMoustache" , -1) == h.getIndex ()) {
				// The item saved as current is shown and forced to state 2, so the equipped state
				// is restored from currentMoustache even if its own key disagrees.
				moustacheSkins [h.getIndex ()].SetActive (true);
				PlayerPrefs.SetInt (h.getName (), 2);
			} 

			// State 1 hides the skin and offers Equip, state 2 offers Unequip, and state 0 touches
			// neither button.
			if (PlayerPrefs.GetInt (h.getName (), 0) == 1) {	
				moustacheSkins [h.getIndex ()].SetActive (false);
				equipButton [h.getIndex ()].SetActive (true);
				unequipButton [h.getIndex ()].SetActive (false);
			}
			else if(PlayerPrefs.GetInt (h.getName (), 0) == 2){
				equipButton [h.getIndex ()].SetActive (false);
				unequipButton [h.getIndex ()].SetActive (true);
			}
		}
	}

	/// <summary>
	/// Destroys the given object after 0.3 seconds.
	/// </summary>
	IEnumerator waitAndDestroy(GameObject newObj){
		yield return new WaitForSeconds (.3f);
		Destroy (newObj);
	}
	
	/// <summary>
	/// One shop item: its price, its PlayerPrefs key and its index into the scene arrays.
	/// </summary>
	class Moustache{
		private int price;
		private int moustacheIndex;
		private string name;
		private readonly string coinCount = "coinCount";
		
		public Moustache(int price, string name, int moustacheIndex){
			this.price = price;
			this.name = name;
			this.moustacheIndex = moustacheIndex;
		}
		
		public int getIndex(){
			return moustacheIndex;
		}
		
		public string getName(){
			return name;
		}

		/// <summary>
		/// Returns the saved state, reading any value other than 1 or 2 as 0.
		/// </summary>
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
		/// Plays the purchase sound, then, only if the item is still unowned, marks it 1 and stores
		/// the saved coin total minus the price. For example, 1000 coins buying M2 at 400 leaves
		/// 600.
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
