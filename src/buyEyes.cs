/*
 * Runs a shop for eye skins. Nine Eyes entries pair a price and a PlayerPrefs key with a slot
 * index into the icon, price, coin, skin and button arrays. Each frame, CheckEye applies every
 * key's saved state (0 unbought, 1 owned, 2 equipped) to the badges, the buttons and the
 * currentEyes sprite. Update turns left clicks into purchases, equips or unequips, keeping the
 * equipped slot under "currentEyes". Start must run before buy or CheckEye, because it sets the
 * static oR and eyesShop.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class buyEyes : MonoBehaviour {

	public AudioClip bought;

	public GameObject[] eyesIcon;

	public Sprite[] eyeSkins;

	public TextMesh[] prices;

	public GameObject[] coins;

	public SpriteRenderer currentEyes;

	public TextMesh coinsText;

	public GameObject[] equipButton;

	public GameObject[] unequipButton;

	/// <summary>
	/// Prices rise with slot index except the last two. Start puts PURPLE_PRICE 800 at prices[7]
	/// and PINK_PRICE 900 at prices[8].
	/// </summary>
	readonly int ORANGE_PRICE = 200;
	readonly int YELLOW_PRICE = 300;
	readonly int PURPLE_PRICE = 800;
	readonly int RED_PRICE = 100;
	readonly int PINK_PRICE = 900;
	readonly int CYAN_PRICE = 600;
	readonly int BLUE_PRICE = 700;
	readonly int GREEN_PRICE = 400;
	readonly int DGREEN_PRICE = 500;
	
	
	/// <summary>
	/// Lets the nested Eyes.buy reach this component's audio source and bought clip; it is assigned
	/// in Start.
	/// </summary>
	private static buyEyes oR;

	private GameObject tempObj;

	/// <summary>
	/// Holds no ownership itself; the state is always read from and written to PlayerPrefs under
	/// name.
	/// </summary>
	private class Eyes{
		private int price;
		private int eyeIndex;
		private string name;
		private string coinCount = "coinCount";

		public Eyes(int price, string name, int eyeIndex){
			this.price = price;
			this.name = name;
			this.eyeIndex = eyeIndex; 
		}

		public int getIndex(){
			return this.eyeIndex;
		}

		public string getName(){
			return this.name;
		}

		public int check(){
			if(PlayerPrefs.GetInt(name, 0) == 1){
				return 1;
			} else if(PlayerPrefs.GetInt(name, 0) == 2){
				return 2;
			}
			return 0;
		}

		/// <summary>
		/// Deducts the price from the saved coinCount only while the state is 0. For example, 500
		/// saved coins and ORANGE_PRICE 200 leave 300, with orangeEyes set to 1. The sound plays
		/// regardless.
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

	private Eyes Orange;
	private Eyes Yellow;
	private Eyes Purple;
	private Eyes Red; 
	private Eyes Pink;
	private Eyes Cyan;
	private Eyes Blue;
	private Eyes Green;
	private Eyes DGreen;

	/// <summary>
	/// Ordered so that eyesShop[i].getIndex() equals i, matching equipButton[i] and
	/// unequipButton[i].
	/// </summary>
	private static Eyes[] eyesShop;

	// Use this for initialization
	void Start () {
		oR = this;
		
		Orange = new Eyes(ORANGE_PRICE, "orangeEyes", 1);
		Yellow = new Eyes(YELLOW_PRICE, "yellowEyes", 2);
		Purple = new Eyes(PURPLE_PRICE, "purpleEyes", 7);
		Red = new Eyes(RED_PRICE, "redEyes", 0);
		Pink = new Eyes(PINK_PRICE, "pinkEyes", 8);
		Cyan = new Eyes(CYAN_PRICE, "cyanEyes", 5);
		Blue = new Eyes(BLUE_PRICE, "blueEyes", 6);
		Green = new Eyes(GREEN_PRICE, "greenEyes", 3);
		DGreen = new Eyes(DGREEN_PRICE, "dgreenEyes", 4);

		eyesShop = new Eyes[] {Red, Orange, Yellow, Green, DGreen, Cyan, Blue, Purple, Pink};

		prices[1].text = ORANGE_PRICE.ToString();
		prices[2].text = YELLOW_PRICE.ToString();
		prices[7].text = PURPLE_PRICE.ToString();
		prices[0].text = RED_PRICE.ToString();
		prices[8].text = PINK_PRICE.ToString();
		prices[5].text = CYAN_PRICE.ToString();
		prices[6].text = BLUE_PRICE.ToString();
		prices[3].text = GREEN_PRICE.ToString();
		prices[4].text = DGREEN_PRICE.ToString();
	}

	private GameObject clickedObj;
	
	/// <summary>
	/// Gives a GameObject only on the press frame of the left button, when a collider lies under
	/// the cursor in world space.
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
		CheckEye();
		// The assignment doubles as the test; Unity treats a missing object as false.
		if(clickedObj = clickedObject()){
			if(clickedObj == eyesIcon[1]){
				// The price check uses Coins.coinCount, while buy spends the saved coinCount. The
				// state test blocks buying an owned skin twice.
				if(Coins.coinCount >= ORANGE_PRICE){
					if(PlayerPrefs.GetInt(Orange.getName(), 0) == 0){
						Orange.buy();
						tempObj = (GameObject)Instantiate(eyesIcon[1], eyesIcon[1].transform.position, Quaternion.identity);
					}
				}
			} else if(clickedObj == eyesIcon[2]){
				if(Coins.coinCount >= YELLOW_PRICE){
					if(PlayerPrefs.GetInt(Yellow.getName(), 0) == 0){
						Yellow.buy();
						tempObj = (GameObject)Instantiate(eyesIcon[2], eyesIcon[2].transform.position, Quaternion.identity);
					}
				}
			} else if(clickedObj == eyesIcon[3]){
				if(Coins.coinCount >= GREEN_PRICE){
					if(PlayerPrefs.GetInt(Green.getName(), 0) == 0){
						Green.buy();
						tempObj = (GameObject)Instantiate(eyesIcon[3], eyesIcon[3].transform.position, Quaternion.identity);
					}
				}
			} else if(clickedObj == eyesIcon[4]){
				if(Coins.coinCount >= DGREEN_PRICE){
					if(PlayerPrefs.GetInt(DGreen.getName(), 0) == 0){
						DGreen.buy();
						tempObj = (GameObject)Instantiate(eyesIcon[4], eyesIcon[4].transform.position, Quaternion.identity);
					}
				}
			} else if(clickedObj == eyesIcon[5]){
				if(Coins.coinCount >= CYAN_PRICE){
					if(PlayerPrefs.GetInt(Cyan.getName(), 0) == 0){
						Cyan.buy();
						tempObj = (GameObject)Instantiate(eyesIcon[5], eyesIcon[5].transform.position, Quaternion.identity);
					}
				}
			} else if(clickedObj == eyesIcon[6]){
				if(Coins.coinCount >= BLUE_PRICE){
					if(PlayerPrefs.GetInt(Blue.getName(), 0) == 0){
						Blue.buy();
						tempObj = (GameObject)Instantiate(eyesIcon[6], eyesIcon[6].transform.position, Quaternion.identity);
					}
				}
			} else if(clickedObj == eyesIcon[7]){
				if(Coins.coinCount >= PURPLE_PRICE){
					if(PlayerPrefs.GetInt(Purple.getName(), 0) == 0){
						Purple.buy();
						tempObj = (GameObject)Instantiate(eyesIcon[7], eyesIcon[7].transform.position, Quaternion.identity);
					}
				}
			} else if(clickedObj == eyesIcon[8]){
				if(Coins.coinCount >= PINK_PRICE){
					if(PlayerPrefs.GetInt(Pink.getName(), 0) == 0){
						Pink.buy();
						tempObj = (GameObject)Instantiate(eyesIcon[8], eyesIcon[8].transform.position, Quaternion.identity);
					}
				}
			} else {
				// Equipping slot i stores 2 for it and i in "currentEyes", then demotes every
				// other owned entry to 1. Entries still at 0 stay unbought.
				for(int i = 0; i < equipButton.Length; i++){
					if(clickedObj == equipButton[i]){
						PlayerPrefs.SetInt(eyesShop[i].getName(), 2);
						PlayerPrefs.SetInt("currentEyes", i);
						foreach (Eyes mm in eyesShop){
							if(mm.getIndex() != i){
								if(PlayerPrefs.GetInt(mm.getName(), 0) != 0){
									PlayerPrefs.SetInt(mm.getName(), 1);
								}
							}
						}
					}
				}
				// Unequipping writes 1 and sets "currentEyes" to 0. The following CheckEye then
				// marks redEyes as 2 and shows eyeSkins[0].
				for(int i = 0; i < unequipButton.Length; i++){
					if(clickedObj == unequipButton[i]){
						PlayerPrefs.SetInt(eyesShop[i].getName(), 1);
						PlayerPrefs.SetInt("currentEyes", 0);
					}
				}
			}

			// Writes each key and its stored state to the log after every click.
			foreach (Eyes ss in eyesShop){
				Debug.Log(ss.getName() + PlayerPrefs.GetInt(ss.getName()));
			}
			
			coinsText.text = PlayerPrefs.GetInt("coinCount", 0).ToString();
		}
		//move the new gameObject up and destroy it
		if(tempObj != null)
		{
			// Moves the clone 3 units per second toward a point 10 units higher.
			tempObj.transform.position = Vector2.MoveTowards(tempObj.transform.position, new Vector2(tempObj.transform.position.x, tempObj.transform.position.y + 10), 3 * Time.deltaTime);
			// Starts another coroutine each frame while the clone exists. The earliest one
			// destroys it after 0.3 s, ending the movement.
			StartCoroutine(waitAndDestroy(tempObj));
		}
	}

	/// <summary>
	/// The currentEyes step runs before the button step, so a slot promoted to 2 shows its unequip
	/// button in the same pass. With "currentEyes" unset, slot 0 becomes 2.
	/// </summary>
	private void CheckEye(){
		foreach (Eyes mm in eyesShop){
			if(PlayerPrefs.GetInt(mm.getName(), 0) != 0){
				coins[mm.getIndex()].SetActive(false);
			}
			if(PlayerPrefs.GetInt("currentEyes", 0) == mm.getIndex()){
				currentEyes.sprite = eyeSkins[mm.getIndex()];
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
