/*
 * Runs a shop for monster colours. Nine MyMonster entries each hold a price, a PlayerPrefs key and
 * a slot index, and that slot index picks the matching element of the icon, price, coin, skin and
 * button arrays. Each frame, CheckMonster reads every key's saved state (0 unbought, 1 owned, 2
 * equipped) and updates the coin badges, the buttons and the displayed skin. Update then turns a
 * left click into a purchase, an equip or an unequip. Start must run first, because it fills the
 * static oR and monsterShop that buy and CheckMonster depend on.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class buyColor : MonoBehaviour {

	public AudioClip bought;

	public GameObject[] monsterIcon;

	public Sprite[] monsterSkins;

	public TextMesh[] prices;

	public GameObject[] coins;

	public SpriteRenderer currentMonster;

	public TextMesh coinsText;

	public GameObject[] equipButton;

	public GameObject[] unequipButton;

	/// <summary>
	/// Start writes each price into prices[] at the slot of the matching entry, for example
	/// ORANGE_PRICE 400 into prices[2].
	/// </summary>
	readonly int ORANGE_PRICE = 400;
	readonly int YELLOW_PRICE = 300;
	readonly int PURPLE_PRICE = 1000;
	readonly int RED_PRICE = 200;
	readonly int PINK_PRICE = 900;
	readonly int CYAN_PRICE = 700;
	readonly int BLUE_PRICE = 800;
	readonly int GREEN_PRICE = 500;
	readonly int DGREEN_PRICE = 600;
	
	
	/// <summary>
	/// Static handle to the running shop, set in Start, so the nested MyMonster.buy can reach the
	/// audio source and the bought clip.
	/// </summary>
	private static buyColor oR;

	/// <summary>
	/// Clone of the most recently bought icon, which Update floats upward until it is destroyed.
	/// </summary>
	private GameObject tempObj;

	/// <summary>
	/// One shop entry whose ownership lives only in PlayerPrefs under name: 0 unbought, 1 owned, 2
	/// equipped.
	/// </summary>
	private class MyMonster{
		private int price;
		private int monsterIndex;
		private string name;
		private string coinCount = "coinCount";

		public MyMonster(int price, string name, int monsterIndex){
			this.price = price;
			this.name = name;
			this.monsterIndex = monsterIndex; 
		}

		public int getIndex(){
			return this.monsterIndex;
		}

		public string getName(){
			return this.name;
		}

		/// <summary>
		/// Any stored value other than 1 or 2 is reported as 0.
		/// </summary>
		public int check(){
			if(PlayerPrefs.GetInt(name, 0) == 1){
				return 1;
			} else if(PlayerPrefs.GetInt(name, 0) == 2){
				return 2;
			}
			return 0;
		}

		/// <summary>
		/// Subtracts from the saved coinCount. For example, 1000 saved minus YELLOW_PRICE 300
		/// stores 700 and sets yellowMonster to 1. The sound plays on every call, but coins and
		/// state change only while the state is still 0.
		/// </summary>
		public void buy(){
			oR.audio.PlayOneShot(oR.bought, 1.0F);
			int count = PlayerPrefs.GetInt(coinCount, 0);
			count -= this.price;
			int get = PlayerPrefs.GetInt(name, 0);
			if(get == 0){
				PlayerPrefs.SetInt(name, 1);
				PlayerPrefs.SetInt(coinCount, count);			
			}
		}
	}

	private MyMonster Orange;
	private MyMonster Yellow;
	private MyMonster Purple;
	private MyMonster Red; 
	private MyMonster Pink;
	private MyMonster Cyan;
	private MyMonster Blue;
	private MyMonster Green;
	private MyMonster DGreen;

	/// <summary>
	/// Listed in slot order, so monsterShop[i].getIndex() equals i and the button loops can index
	/// it directly.
	/// </summary>
	private static MyMonster[] monsterShop;

	// Use this for initialization
	void Start () {
		oR = this;
		
		Orange = new MyMonster(ORANGE_PRICE, "orangeMonster", 2);
		Yellow = new MyMonster(YELLOW_PRICE, "yellowMonster", 1);
		Purple = new MyMonster(PURPLE_PRICE, "purpleMonster", 8);
		Red = new MyMonster(RED_PRICE, "redMonster", 0);
		Pink = new MyMonster(PINK_PRICE, "pinkMonster", 7);
		Cyan = new MyMonster(CYAN_PRICE, "cyanMonster", 5);
		Blue = new MyMonster(BLUE_PRICE, "blueMonster", 6);
		Green = new MyMonster(GREEN_PRICE, "greenMonster", 3);
		DGreen = new MyMonster(DGREEN_PRICE, "dgreenMonster", 4);

		monsterShop = new MyMonster[] {Red, Yellow, Orange, Green, DGreen, Cyan, Blue, Pink, Purple};

		prices[2].text = ORANGE_PRICE.ToString();
		prices[1].text = YELLOW_PRICE.ToString();
		prices[8].text = PURPLE_PRICE.ToString();
		prices[0].text = RED_PRICE.ToString();
		prices[7].text = PINK_PRICE.ToString();
		prices[5].text = CYAN_PRICE.ToString();
		prices[6].text = BLUE_PRICE.ToString();
		prices[3].text = GREEN_PRICE.ToString();
		prices[4].text = DGREEN_PRICE.ToString();
	}

	private GameObject clickedObj;
	
	/// <summary>
	/// Returns an object only on the frame the left button goes down. A zero-direction raycast
	/// tests whether any collider contains the click point, and OverlapPoint then supplies that
	/// collider's GameObject.
	/// </summary>
	private GameObject clickedObject(){
		if(Input.GetMouseButtonDown(0)){
			Vector3 clickPos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			RaycastHit2D cameraRay = Physics2D.Raycast(clickPos, Vector2.zero);
			if(cameraRay){
				return Physics2D.OverlapPoint(clickPos).gameObject;
			}
			return null;
		}
		return null;
	}

	// Update is called once per frame
	void Update () {
		CheckMonster();
		// Unity's object-to-bool conversion makes this branch run only when an existing object was
		// clicked.
		if(clickedObj = clickedObject()){
			if(clickedObj == monsterIcon[1]){
				// Affordability is read from Coins.coinCount, while buy deducts from the saved
				// coinCount. The PlayerPrefs test stops an owned colour from being bought again.
				if(Coins.coinCount >= YELLOW_PRICE){
					if(PlayerPrefs.GetInt(Yellow.getName(), 0) == 0){
						Yellow.buy();
						tempObj = (GameObject)Instantiate(monsterIcon[1], monsterIcon[1].transform.position, Quaternion.identity);
					}
				}
			} else if(clickedObj == monsterIcon[2]){
				if(Coins.coinCount >= ORANGE_PRICE){
					if(PlayerPrefs.GetInt(Orange.getName(), 0) == 0){
						Orange.buy();
						tempObj = (GameObject)Instantiate(monsterIcon[2], monsterIcon[2].transform.position, Quaternion.identity);
					}
				}
			} else if(clickedObj == monsterIcon[3]){
				if(Coins.coinCount >= GREEN_PRICE){
					if(PlayerPrefs.GetInt(Green.getName(), 0) == 0){
						Green.buy();
						tempObj = (GameObject)Instantiate(monsterIcon[3], monsterIcon[3].transform.position, Quaternion.identity);
					}
				}
			} else if(clickedObj == monsterIcon[4]){
				if(Coins.coinCount >= DGREEN_PRICE){
					if(PlayerPrefs.GetInt(DGreen.getName(), 0) == 0){
						DGreen.buy();
						tempObj = (GameObject)Instantiate(monsterIcon[4], monsterIcon[4].transform.position, Quaternion.identity);
					}
				}
			} else if(clickedObj == monsterIcon[5]){
				if(Coins.coinCount >= CYAN_PRICE){
					if(PlayerPrefs.GetInt(Cyan.getName(), 0) == 0){
						Cyan.buy();
						tempObj = (GameObject)Instantiate(monsterIcon[5], monsterIcon[5].transform.position, Quaternion.identity);
					}
				}
			} else if(clickedObj == monsterIcon[6]){
				if(Coins.coinCount >= BLUE_PRICE){
					if(PlayerPrefs.GetInt(Blue.getName(), 0) == 0){
						Blue.buy();
						tempObj = (GameObject)Instantiate(monsterIcon[6], monsterIcon[6].transform.position, Quaternion.identity);
					}
				}
			} else if(clickedObj == monsterIcon[7]){
				if(Coins.coinCount >= PINK_PRICE){
					if(PlayerPrefs.GetInt(Pink.getName(), 0) == 0){
						Pink.buy();
						tempObj = (GameObject)Instantiate(monsterIcon[7], monsterIcon[7].transform.position, Quaternion.identity);
					}
				}
			} else if(clickedObj == monsterIcon[8]){
				if(Coins.coinCount >= PURPLE_PRICE){
					if(PlayerPrefs.GetInt(Purple.getName(), 0) == 0){
						Purple.buy();
						tempObj = (GameObject)Instantiate(monsterIcon[8], monsterIcon[8].transform.position, Quaternion.identity);
					}
				}
			} else {
				// Equipping slot i writes 2 for it, stores i as currentMColor and sets every other
				// owned entry back to 1, so only one stays equipped. Unowned entries keep 0.
				for(int i = 0; i < equipButton.Length; i++){
					if(clickedObj == equipButton[i]){
						PlayerPrefs.SetInt(monsterShop[i].getName(), 2);
						PlayerPrefs.SetInt("currentMColor", i);
						foreach (MyMonster mm in monsterShop){
							if(mm.getIndex() != i){
								if(PlayerPrefs.GetInt(mm.getName(), 0) != 0){
									PlayerPrefs.SetInt(mm.getName(), 1);
								}
							}
						}
					}
				}
				// Unequipping writes 1 and resets currentMColor to 0. The next CheckMonster then
				// marks redMonster as 2 and shows skin 0, so unequipping Blue leaves red equipped.
				for(int i = 0; i < unequipButton.Length; i++){
					if(clickedObj == unequipButton[i]){
						PlayerPrefs.SetInt(monsterShop[i].getName(), 1);
						PlayerPrefs.SetInt("currentMColor", 0);
					}
				}
			}
				
			// Read back from PlayerPrefs after any click, so a purchase shows its new balance on
			// the same frame.
			coinsText.text = PlayerPrefs.GetInt("coinCount", 0).ToString();
		}
		//move the new gameObject up and destroy it
		if(tempObj != null)
		{
			// Moves the clone toward a point 10 units above it, at 3 units per second.
			tempObj.transform.position = Vector2.MoveTowards(tempObj.transform.position, new Vector2(tempObj.transform.position.x, tempObj.transform.position.y + 10), 3 * Time.deltaTime);
			// A new coroutine starts on every frame the clone exists. The first to finish, about
			// 0.3 s after the purchase, destroys the clone; the null check then fails and movement
			// stops.
			StartCoroutine(waitAndDestroy(tempObj));
		}
	}

	/// <summary>
	/// The currentMColor step can raise a state to 2 before the button step reads it, so the
	/// current entry shows its unequip button in the same pass. Since currentMColor defaults to 0,
	/// redMonster is written as 2 on first run.
	/// </summary>
	private void CheckMonster(){
		foreach (MyMonster mm in monsterShop){
			if(PlayerPrefs.GetInt(mm.getName(), 0) != 0){
				coins[mm.getIndex()].SetActive(false);
			}
			if(PlayerPrefs.GetInt("currentMColor", 0) == mm.getIndex()){
				currentMonster.sprite = monsterSkins[mm.getIndex()];
				PlayerPrefs.SetInt(mm.getName(), 2);
			}

			if(PlayerPrefs.GetInt(mm.getName(), 0) == 1){
				equipButton[mm.getIndex()].SetActive(true);
				unequipButton[mm.getIndex()].SetActive(false);
			} else if(PlayerPrefs.GetInt(mm.getName(), 0) == 2){
				equipButton[mm.getIndex()].SetActive(false);
				unequipButton[mm.getIndex()].SetActive(true);
			}
		}
	}
	

	IEnumerator waitAndDestroy(GameObject newObj){
		yield return new WaitForSeconds(0.3f);
		Destroy(newObj);
	}
}
