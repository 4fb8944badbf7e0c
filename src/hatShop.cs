/*
 * Runs a two-page shop of sixteen hats. Each hat's state lives in PlayerPrefs under its name: 0 is
 * unbought, 1 is bought and 2 is equipped. "coinCount" holds the balance, "currentHat" holds the
 * equipped slot or -1, and "hatPage" holds the visible page. Each frame, CheckHat rebuilds the
 * icons and buttons from those keys and slides the active page in. The frame's click then buys a
 * hat, turns the page, or equips or unequips one. A purchase spawns a copy of the icon that floats
 * up and is destroyed shortly after.
 */
using UnityEngine;
using System.Collections;

public class hatShop : MonoBehaviour
{
	public AudioClip bought;
	/// <summary>
	/// Each of these arrays, like prices, is indexed by shop slot 0–15, which equals a hat's index
	/// and its position in hatShopItems, so each needs at least 16 entries.
	/// </summary>
	public GameObject[] hatIcon, hatSkins, coins, equipButton, unequipButton;
	public TextMesh[] prices;
	/// <summary>
	/// shop1 and shop2 are the two pages, switched by "hatPage"; each arrow is shown only on the
	/// page it leaves.
	/// </summary>
	public GameObject leftarrow, rightarrow, shop1, shop2;
	public GameObject[] wardrobe;
	public TextMesh coinsText;

	#region hat CLASS
	/// <summary>
	/// Holds one hat's price, its PlayerPrefs key and its shop slot; the bought or equipped state
	/// is never cached here, only read from PlayerPrefs.
	/// </summary>
	private class Hat
	{
		#region variables

		private int price, hatIndex; 
		private string name;
		/// <summary>
		/// The PlayerPrefs key of the saved balance that buy deducts from.
		/// </summary>
		private string coinCount = "coinCount";

		#endregion

		//Constructor of class Hat
		public Hat(int price, string name, int hatIndex)
		{
			this.price = price;
			this.name = name;
			this.hatIndex = hatIndex;
		}

		public int getIndex()
		{
			return hatIndex;
		}

		public string getName()
		{
			return name;
		}

		/// <summary>
		/// Any stored value other than 1 or 2 counts as 0 (not bought).
		/// </summary>
		public int check() //if bought = 1, if equipped = 2, if none = 0
		{
			if (PlayerPrefs.GetInt(name, 0) == 1)
			{
				return 1;
			}

			else if  (PlayerPrefs.GetInt(name, 0) == 2)
			{
				return 2;
			}

			else
			{
				return 0;
			}
		}

		/// <summary>
		/// Plays the purchase sound through the static oR, so Start must have run first.
		/// </summary>
		public void buy()
		{
			hatShop.oR.audio.PlayOneShot(hatShop.oR.bought, 1);
			int coins = PlayerPrefs.GetInt(coinCount, 0);
			coins -= price;
			int temp = PlayerPrefs.GetInt(name, 0);

			// Writes only for an unbought hat. For example, with 1000 coins, buying the 700 party
			// hat saves 300 and sets "partyHat" to 1.
			if (temp == 0) //if not bought yet
			{
				PlayerPrefs.SetInt(name, 1);
				PlayerPrefs.SetInt(coinCount, coins);
			}
		}
	}
	#endregion

	/// <summary>
	/// Static so the nested Hat class can reach this component's audio source and sound; the last
	/// instance to run Start owns it.
	/// </summary>
	private static hatShop oR;
	/// <summary>
	/// Holds the floating icon copy made by the latest purchase; null when nothing is floating.
	/// </summary>
	private GameObject tempObj;

	/// <summary>
	/// 0 - blond1
	/// 1 - farmer
	/// 2 - blond2
	/// 3 - brown
	/// 4 - party
	/// 5 - police
	/// 6 - cowboy
	/// 7 - witch
	/// 8 - santa
	/// 9 - normal
	/// 10 - angel
	/// 11 - afro
	/// 12 - pharaoh
	/// 13 - devil
	/// 14 - man1
	/// 15 - man2
	/// </summary>
	
	//(Red)
	private readonly int NORMAL_PRICE = 1100;

	//(Purple)
	private readonly int WITCH_PRICE = 900;

	//(White)
	private readonly int ANGEL_PRICE = 1400;

	//(Colors)
	private readonly int PARTY_PRICE = 700;

	//(Black)
	private readonly int MAN1_PRICE = 3600;
	private readonly int MAN2_PRICE = 4200;

	//(Blue)
	private readonly int POLICE_PRICE = 800;
	private readonly int COWBOY_PRICE = 900;
	private readonly int SANTA_PRICE = 1000;

	//(Brown)
	private readonly int FARM_PRICE = 500;
	private readonly int PHARAON_PRICE = 2200;

	//(Red)
	private readonly int DEVIL_PRICE = 2900;

	//(Blond)
	private readonly int BLONDE_PRICE = 450;
	private readonly int BLONDE2_PRICE = 550;
	private readonly int BROWN_PRICE = 600;

	//(Grey)
	private readonly int AFRO_PRICE = 1800;

	//define all hats and their prices
	Hat Normal, Witch, Angel, Party, Man1, Man2, Police, Cowboy, Santa, Farmer, Pharaoh, Devil, Blonde1, Blonde2, Brown, Afro;

	//sold hat items
	private static Hat[] hatShopItems;

	//clicked object on the screen
	private GameObject clickedObj;

	void Start()
	{
		oR = this; // helps to enable coins noise

		//initiate new items
		Normal = new Hat(NORMAL_PRICE, "normalHat", 9);
		// The third argument must match the hat's position in hatShopItems below, because the
		// equip loop and CheckHat index the slot arrays by it.
		Witch = new Hat(WITCH_PRICE, "witchHat", 7);
		Angel = new Hat(ANGEL_PRICE, "angelHat", 10);
		Party = new Hat(PARTY_PRICE, "partyHat", 4);
		Man1 = new Hat(MAN1_PRICE, "man1Hat", 14);
		Man2 = new Hat(MAN2_PRICE, "man2Hat", 15);
		Police = new Hat(POLICE_PRICE, "policeHat", 5);
		Cowboy = new Hat(COWBOY_PRICE, "cowboyHat", 6);
		Santa = new Hat(SANTA_PRICE, "santaHat", 8);
		Farmer = new Hat(FARM_PRICE, "farmerHat", 1);
		Pharaoh = new Hat(PHARAON_PRICE, "pharaonHat", 12);
		Devil = new Hat(DEVIL_PRICE, "devilHat", 13);
		Blonde1 = new Hat(BLONDE_PRICE, "blonde1Hat", 0);
		Blonde2 = new Hat(BLONDE2_PRICE, "blonde2Hat", 2);
		Brown = new Hat(BROWN_PRICE, "brownHat", 3);
		Afro = new Hat(AFRO_PRICE, "afroHat", 11);

		//list the items in shop order, then show their prices
		hatShopItems = new Hat[] {Blonde1, Farmer, Blonde2, Brown, Party, Police, Cowboy, 
			Witch, Santa, Normal, Angel, Afro, Pharaoh, Devil, Man1, Man2};

		// The prices entries follow the same slot order as hatShopItems.
		prices[0].text = BLONDE_PRICE.ToString();        
		prices[1].text = FARM_PRICE.ToString();
		prices[2].text = BLONDE2_PRICE.ToString();
		prices[3].text = BROWN_PRICE.ToString();
		prices[4].text = PARTY_PRICE.ToString();
		prices[5].text = POLICE_PRICE.ToString();
		prices[6].text = COWBOY_PRICE.ToString(); 
		prices[7].text = WITCH_PRICE.ToString();
		prices[8].text = SANTA_PRICE.ToString();
		prices[9].text = NORMAL_PRICE.ToString();
		prices[10].text = ANGEL_PRICE.ToString();
		prices[11].text = AFRO_PRICE.ToString();
		prices[12].text = PHARAON_PRICE.ToString();
		prices[13].text = DEVIL_PRICE.ToString();
		prices[14].text = MAN1_PRICE.ToString();
		prices[15].text = MAN2_PRICE.ToString();
	}

	#region CLICKED OBJECT

	// A function to determine the clicked object
	private GameObject clickedObject()
	{
		// Returns an object only on the frame of a left press over a collider; otherwise null,
		// which skips all click handling in Update.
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
	#endregion

	void Update()
	{
		//show animation
		float speed = 10 * Time.deltaTime;

		//check if hat is bought and act accordingly
		CheckHat();

		//if on first page
		if (PlayerPrefs.GetInt("hatPage", 0) == 0)
		{
			// On page 0, shop1 slides to the origin at 10 units per second; shop2 is hidden at
			// once while it is parked toward x = 5.
			shop1.SetActive(true);
			shop1.transform.position = (Vector2.MoveTowards(shop1.transform.position, Vector2.zero, speed));
			shop2.SetActive(false);
			shop2.transform.position = (Vector2.MoveTowards(shop2.transform.position, new Vector2(5, 0), speed));
			leftarrow.SetActive(false);
			rightarrow.SetActive(true);
		}

		//second page
		else 
		{
			// Mirror of page 0: shop2 slides in and shop1 is hidden and moved toward x = -5.
			shop2.SetActive(true);
			shop2.transform.position = (Vector2.MoveTowards(shop2.transform.position, Vector2.zero, speed));
			shop1.SetActive(false);
			shop1.transform.position = (Vector2.MoveTowards(shop1.transform.position, new Vector2(-5, 0), speed));
			leftarrow.SetActive(true);
			rightarrow.SetActive(false);
		}

		if (clickedObj = clickedObject()) 
		{
			#region CHECK PURCHASE ON CLICK
			// This test stands outside the else-if chain below, so a click on slot 0 also reaches
			// the final else, where it matches no equip or unequip button.
			if (clickedObj == hatIcon[0] && Coins.coinCount >= BLONDE_PRICE && PlayerPrefs.GetInt(Blonde1.getName(), 0)==0)
			{
				Blonde1.buy();
				tempObj = (GameObject)Instantiate(hatIcon[0], hatIcon[0].transform.position, Quaternion.identity); //animation
			}
			
			if (clickedObj == hatIcon[1])
			{
				// A hat is bought only while it is unbought and Coins.coinCount covers the price;
				// for example, 500 coins are enough for the 500 farmer hat but not the 550 blond2
				// hat.
				if (Coins.coinCount >= FARM_PRICE && PlayerPrefs.GetInt(Farmer.getName(), 0)==0)
				{
					Farmer.buy();
					tempObj = (GameObject)Instantiate(hatIcon[1], hatIcon[1].transform.position, Quaternion.identity); //animation
				}
			}
			
			else if (clickedObj == hatIcon[2])
			{
				if (Coins.coinCount >= BLONDE2_PRICE && PlayerPrefs.GetInt(Blonde2.getName(), 0)==0)
				{
					Blonde2.buy();
					tempObj = (GameObject)Instantiate(hatIcon[2], hatIcon[2].transform.position, Quaternion.identity); //animation
				}
			}
			
			else if (clickedObj == hatIcon[3])
			{
				if (Coins.coinCount >= BROWN_PRICE && PlayerPrefs.GetInt(Brown.getName(), 0)==0)
				{
					Brown.buy();
					tempObj = (GameObject)Instantiate(hatIcon[3], hatIcon[3].transform.position, Quaternion.identity); //animation
				}
			}
			
			else if (clickedObj == hatIcon[4])
			{		
				if (Coins.coinCount >= PARTY_PRICE && PlayerPrefs.GetInt(Party.getName(), 0)==0)
				{
					Party.buy();
					tempObj = (GameObject)Instantiate(hatIcon[4], hatIcon[4].transform.position, Quaternion.identity); //animation
				}
			}
			
			else if (clickedObj == hatIcon[5])
			{
				if (Coins.coinCount >= POLICE_PRICE && PlayerPrefs.GetInt(Police.getName(), 0)==0)
				{
					Police.buy();
					tempObj = (GameObject)Instantiate(hatIcon[5], hatIcon[5].transform.position, Quaternion.identity); //animation
				}
			}
			
			else if (clickedObj == hatIcon[6])
			{
				if (Coins.coinCount >= COWBOY_PRICE && PlayerPrefs.GetInt(Cowboy.getName(), 0)==0)
				{
					Cowboy.buy();
					tempObj = (GameObject)Instantiate(hatIcon[6], hatIcon[6].transform.position, Quaternion.identity); //animation
				}
			}
			
			else if (clickedObj == hatIcon[7])
			{
				if (Coins.coinCount >= WITCH_PRICE && PlayerPrefs.GetInt(Witch.getName(), 0)==0)
				{
					Witch.buy();
					tempObj = (GameObject)Instantiate(hatIcon[7], hatIcon[7].transform.position, Quaternion.identity); //animation
				}
			}
			
			else if (clickedObj == hatIcon[8])
			{
				if (Coins.coinCount >= SANTA_PRICE && PlayerPrefs.GetInt(Santa.getName(), 0)==0)
				{
					Santa.buy();
					tempObj = (GameObject)Instantiate(hatIcon[8], hatIcon[8].transform.position, Quaternion.identity); //animation
				}
			}
			
			else if (clickedObj == hatIcon[9])
			{
				if (Coins.coinCount >= NORMAL_PRICE && PlayerPrefs.GetInt(Normal.getName(), 0)==0)
				{
					Normal.buy();
					tempObj = (GameObject)Instantiate(hatIcon[9], hatIcon[9].transform.position, Quaternion.identity); //animation
				}
			}

			else if (clickedObj == hatIcon[10])
			{
				if (Coins.coinCount >= ANGEL_PRICE && PlayerPrefs.GetInt(Angel.getName(), 0)==0)
				{
					Angel.buy();
					tempObj = (GameObject)Instantiate(hatIcon[10], hatIcon[10].transform.position, Quaternion.identity); //animation
				}
			}

			else if (clickedObj == hatIcon[11])
			{
				if (Coins.coinCount >= AFRO_PRICE && PlayerPrefs.GetInt(Afro.getName(), 0)==0)
				{
					Afro.buy();
					tempObj = (GameObject)Instantiate(hatIcon[11], hatIcon[11].transform.position, Quaternion.identity); //animation
				}
			}
			
			else if (clickedObj == hatIcon[12])
			{
				if(Coins.coinCount >= PHARAON_PRICE && PlayerPrefs.GetInt(Pharaoh.getName(), 0)==0)
				{
					Pharaoh.buy();
					tempObj = (GameObject)Instantiate(hatIcon[12], hatIcon[12].transform.position, Quaternion.identity); //animation
				}
			}

			else if (clickedObj == hatIcon[13])
			{
				if (Coins.coinCount >= DEVIL_PRICE && PlayerPrefs.GetInt(Devil.getName(), 0)==0)
				{
					Devil.buy();
					tempObj = (GameObject)Instantiate(hatIcon[13], hatIcon[13].transform.position, Quaternion.identity); //animation
				}
			}
			
			else if (clickedObj == hatIcon[14])
			{
				if (Coins.coinCount >= MAN1_PRICE && PlayerPrefs.GetInt(Man1.getName(), 0)==0)
				{
					Man1.buy();
					tempObj = (GameObject)Instantiate(hatIcon[14], hatIcon[14].transform.position, Quaternion.identity); //animation
				}
			}
			
			else if (clickedObj == hatIcon[15])
			{
				if (Coins.coinCount >= MAN2_PRICE && PlayerPrefs.GetInt(Man2.getName(), 0)==0)
				{
					Man2.buy();
					tempObj = (GameObject)Instantiate(hatIcon[15], hatIcon[15].transform.position, Quaternion.identity); //animation
				}
			}

			else if (clickedObj == leftarrow)
			{
				if(PlayerPrefs.GetInt("hatPage", 0) == 1)
				{
					PlayerPrefs.SetInt("hatPage", 0);
					// Clearing the reference stops the floating copy's movement; a waitAndDestroy
					// already started still removes it.
					tempObj = null;
				}
			}

			else if (clickedObj == rightarrow)
			{
				if(PlayerPrefs.GetInt("hatPage", 0) == 0)
				{
					PlayerPrefs.SetInt("hatPage", 1);
					tempObj=null;
				}
			}
			#endregion

			#region EQUIP BUTTONS
			else
			{
				//equip if equip button is visible (click)
				for (int i=0; i<equipButton.Length; i++)
				{
					if (clickedObj == equipButton[i])
					{
						// Equips slot i and records it as currentHat. For example, with the farmer
						// hat equipped, equipping slot 4 sets "partyHat" to 2, "farmerHat" to 1
						// and currentHat to 4.
						PlayerPrefs.SetInt(hatShopItems[i].getName(), 2); //if bought and equipped
						PlayerPrefs.SetInt("currentHat", i);
						foreach (Hat haT in hatShopItems)
						{
							// Comparing getIndex to i works because hatShopItems[i].getIndex()
							// equals i; unbought hats (state 0) are left unchanged.
							if(haT.getIndex() != i && PlayerPrefs.GetInt(haT.getName(), 0) != 0)
							{
								PlayerPrefs.SetInt(haT.getName(), 1); //only if it's bought but not equipped
							}
						}
					}
				}

				//unequip (click)
				for (int i=0; i<unequipButton.Length; i++)
				{
					if(clickedObj == unequipButton[i])
					{
						// With currentHat at -1, CheckHat no longer forces any hat to state 2, so
						// this hat stays bought but unequipped.
						PlayerPrefs.SetInt(hatShopItems[i].getName(), 1);
						PlayerPrefs.SetInt("currentHat", -1);
					}
				}
			}
			#endregion

			//update coin counter
			coinsText.text = PlayerPrefs.GetInt("coinCount", 0).ToString();
		}
		//coins animation upon purchase
		if (tempObj != null)
		{
			// The target is recomputed each frame 10 units above the copy, so it drifts up
			// steadily at 3 units per second.
			tempObj.transform.position = (Vector2.MoveTowards(tempObj.transform.position, new Vector2(tempObj.transform.position.x,
		              tempObj.transform.position.y+10), 3*Time.deltaTime));
			
			// A new timer starts every frame; the one from the purchase frame destroys the copy
			// after about 0.3 s, rising about 0.9 units. Unity's null check on tempObj then fails
			// and the drift stops.
			StartCoroutine(waitAndDestroy(tempObj));
		}
	}

	/// <summary>
	/// A stored "currentHat" forces that hat to state 2 each frame; with no key saved, default -1
	/// equips none.
	/// </summary>
	void CheckHat()
	{
		foreach(Hat haT in hatShopItems)
		{
			// A bought or equipped hat (state 1 or 2) hides its coin icon.
			if(PlayerPrefs.GetInt(haT.getName(),0)!=0)
			{
				coins[haT.getIndex()].SetActive(false);
			}

			if(PlayerPrefs.GetInt("currentHat",-1)==haT.getIndex())
			{
				hatSkins[haT.getIndex()].SetActive(true);
				PlayerPrefs.SetInt(haT.getName(), 2);
			}

			// Unbought hats (state 0) leave their buttons as they are; the skin of a state-2 hat
			// is shown only through the currentHat match above.
			if(PlayerPrefs.GetInt(haT.getName(),0) == 1)
			{
				hatSkins[haT.getIndex()].SetActive(false);

				equipButton[haT.getIndex()].SetActive(true);
				unequipButton[haT.getIndex()].SetActive(false);
			}

			else if(PlayerPrefs.GetInt(haT.getName(),0) == 2)
			{
				equipButton[haT.getIndex()].SetActive(false);
				unequipButton[haT.getIndex()].SetActive(true);
			}
		}
	}

	/// <summary>
	/// WaitForSeconds counts scaled game time, so the copy lingers while Time.timeScale is 0.
	/// </summary>
	IEnumerator waitAndDestroy(GameObject newObj)
	{
		yield return new WaitForSeconds(0.3f);
		Destroy(newObj);
	}
}
