/*
 * Runs a lamp shop. The state of each lamp lives in PlayerPrefs under the lamp's name: 0 means not
 * owned, 1 owned and 2 equipped. The key "currentLamp" holds the index of the lamp being shown.
 * Start builds the nine Lamp records and fills in the price labels, and it must run before Update
 * because Update and Checklamp both walk the static lampShopItems array. Each frame, Update first
 * redraws buttons and skins from the stored state, then turns a click on an icon into a purchase
 * or a click on a button into equip or unequip.
 */
using UnityEngine;
using System.Collections;

public class buyLamps : MonoBehaviour
{
	public AudioClip bought;
	//locatii obiecte
	public GameObject[] lampIcon;
	public GameObject lampa;
	public GameObject[] lampSkins;
	public TextMesh[] prices;
	public GameObject[] coins;
	public TextMesh coinsText;
	public GameObject[] equipButton;
	public GameObject[] unequipButton;
	
	//referinta la asta insasi
	private static buyLamps reference;
	/// <summary>
	/// Copy of the last bought icon, which floats upward at the end of Update until waitAndDestroy
	/// removes it; once destroyed it compares equal to null and the animation stops.
	/// </summary>
	private GameObject tempObj;
	
	readonly int BLUE_PRICE=700;
	readonly int PINK_PRICE=900;
	readonly int CANDELABRU_PRICE=4900;
	readonly int ORANGE_PRICE=1300;
	readonly int LAVA_PRICE=2000;
	readonly int YELLOW_PRICE=300;
	readonly int RED_PRICE=200;
	readonly int GREEN_PRICE=500;
	readonly int SCUMPA_PRICE=3500;
	//locatiile lampilor de pus in shop
	//la fel ca si la mobila
	Lamp Blue;
	Lamp Pink;
	Lamp Candelabru;
	Lamp Orange;
	Lamp Lava;
	Lamp Yellow;
	Lamp Red;
	Lamp Green;
	Lamp Scump;
	/// <summary>
	/// Static, and ordered so that each lamp sits at the slot equal to its own index; the equip and
	/// unequip loops rely on this when they use a button's position i as both array slot and lamp
	/// index.
	/// </summary>
	static Lamp[] lampShopItems;
	
	
	GameObject clickedObj;
	

	// Use this for initialization
	void Start()
	{
		//instantiere obj
		reference = this;
		// The third argument is this lamp's slot in lampIcon, prices, coins, lampSkins,
		// equipButton and unequipButton.
		Blue=new Lamp (BLUE_PRICE, "blueLamp",3);
		Pink=new Lamp (PINK_PRICE, "pinkLamp",4);
		Candelabru=new Lamp (CANDELABRU_PRICE, "candelabruLamp",8);
		Orange=new Lamp (ORANGE_PRICE, "orangeLamp",5);
		Lava=new Lamp (LAVA_PRICE, "lavaLamp",6);
		Yellow=new Lamp (YELLOW_PRICE, "yellowLamp",1);
		Red=new Lamp (RED_PRICE, "redLamp",0);
		Green=new Lamp (GREEN_PRICE, "greenLamp",2);
		Scump=new Lamp (SCUMPA_PRICE, "scumpLamp",7);
		// Ordered by index, from Red 0 through Candelabru 8, so that lampShopItems[i].getIndex()
		// equals i.
		lampShopItems=new Lamp[9]{Red,Yellow,Green,Blue,Pink,Orange,Lava,Scump,Candelabru};
		//preturi
		prices[3].text=BLUE_PRICE.ToString();
		// Each price goes into the label at its lamp's index, so Pink's 900 lands in prices[4].
		prices[4].text=PINK_PRICE.ToString();
		prices[8].text=CANDELABRU_PRICE.ToString();
		prices[5].text=ORANGE_PRICE.ToString();
		prices[6].text=LAVA_PRICE.ToString();
		prices[1].text=YELLOW_PRICE.ToString();
		prices[0].text=RED_PRICE.ToString();
		prices[2].text=GREEN_PRICE.ToString();
		prices[7].text=SCUMPA_PRICE.ToString();
	}
	
	GameObject clickedObject(){
		//returneaza obiectul apasat
		if (Input.GetMouseButtonDown (0)) {
			Vector3 wp=Camera.main.ScreenToWorldPoint(Input.mousePosition);
			Vector2 touchPos=new Vector2 (wp.x, wp.y);
			// A ray with zero direction only tests the point itself; on a hit, OverlapPoint
			// fetches the collider under that same point, and its object is returned.
			RaycastHit2D hitInformation = Physics2D.Raycast(touchPos, Vector2.zero);
			if(hitInformation){
				return Physics2D.OverlapPoint(touchPos).gameObject;		
			}
			else{
				return null;	
			}
		} else{
			return null;	
		}
	}
	// Update is called once per frame
	void Update()
	{
		// Runs before the click is handled, so a purchase or equip made this frame shows on the
		// buttons from the next frame.
		Checklamp ();
		if((clickedObj=clickedObject())){
			//cumpara lampile in functie de
			//obiectul apasat
			if (clickedObj == lampIcon [0]) {
				// A purchase needs enough coins and a stored state of 0; otherwise the click does
				// nothing. With 250 coins, Red at 200 can be bought but Yellow at 300 cannot.
				if (Coins.coinCount>=RED_PRICE && PlayerPrefs.GetInt(Red.getName(),0)==0) {				
					Red.buy();
					// The copy of the icon becomes the flying purchase animation driven at the end
					// of Update.
					tempObj=Instantiate(lampIcon[0],lampIcon[0].transform.position, Quaternion.identity) as GameObject;
				}
			} else if (clickedObj == lampIcon [1]) {
				if (Coins.coinCount>=YELLOW_PRICE && PlayerPrefs.GetInt(Yellow.getName(),0)==0) {				
					Yellow.buy();
					tempObj=Instantiate(lampIcon[1],lampIcon[1].transform.position, Quaternion.identity) as GameObject;
				}
			} else if (clickedObj == lampIcon [2]) {
				if (Coins.coinCount>=GREEN_PRICE && PlayerPrefs.GetInt(Green.getName(),0)==0) {				
					Green.buy();
					tempObj=Instantiate(lampIcon[2],lampIcon[2].transform.position, Quaternion.identity) as GameObject;
				}
			} else if (clickedObj == lampIcon [3]) {
				if (Coins.coinCount>=BLUE_PRICE && PlayerPrefs.GetInt(Blue.getName(),0)==0) {				
					Blue.buy();
					tempObj=Instantiate(lampIcon[3],lampIcon[3].transform.position, Quaternion.identity) as GameObject;
				}
			}else if (clickedObj == lampIcon [4]) {
				if (Coins.coinCount>=PINK_PRICE && PlayerPrefs.GetInt(Pink.getName(),0)==0) {				
					Pink.buy();
					tempObj=Instantiate(lampIcon[4],lampIcon[4].transform.position, Quaternion.identity) as GameObject;
				}
			}else if (clickedObj == lampIcon [5]) {
				if (Coins.coinCount>=ORANGE_PRICE && PlayerPrefs.GetInt(Orange.getName(),0)==0) {				
					Orange.buy();
					tempObj=Instantiate(lampIcon[5],lampIcon[5].transform.position, Quaternion.identity) as GameObject;
				}
			}else if (clickedObj == lampIcon [6]) {
				if (Coins.coinCount>=LAVA_PRICE && PlayerPrefs.GetInt(Lava.getName(),0)==0) {				
					Lava.buy();
					tempObj=Instantiate(lampIcon[6],lampIcon[6].transform.position, Quaternion.identity) as GameObject;
				}
			}else if (clickedObj == lampIcon [7]) {
				if (Coins.coinCount>=SCUMPA_PRICE && PlayerPrefs.GetInt(Scump.getName(),0)==0) {				
					Scump.buy();
					tempObj=Instantiate(lampIcon[7],lampIcon[7].transform.position, Quaternion.identity) as GameObject;
				}
			}else if (clickedObj == lampIcon [8]) {
				if (Coins.coinCount>=CANDELABRU_PRICE && PlayerPrefs.GetInt(Candelabru.getName(),0)==0) {				
					Candelabru.buy();
					tempObj=Instantiate(lampIcon[8],lampIcon[8].transform.position, Quaternion.identity) as GameObject;
				}
			}else {		
			//verifica butoanele
			//echipeaza lampa la apasare
				for(int i=0;i<equipButton.Length; i++){
					if(clickedObj==equipButton[i]){
						// Pressing equipButton[3] stores blueLamp=2 and currentLamp=3, and every
						// other lamp with a nonzero state drops to 1. A previously equipped lamp
						// is demoted this way, while unowned lamps stay at 0.
						PlayerPrefs.SetInt(lampShopItems[i].getName(),2);
						PlayerPrefs.SetInt("currentLamp",i);
						foreach(Lamp lamp in lampShopItems){
							if(lamp.getIndex()!=i){
								if(PlayerPrefs.GetInt(lamp.getName(),0)!=0){
									PlayerPrefs.SetInt(lamp.getName(),1);
								}
							}
						}
					}
				}
				for(int i=0;i<unequipButton.Length; i++){
					if(clickedObj==unequipButton[i]){
						// Marks the lamp owned but not equipped, hides the lamp object and every
						// skin, and sets currentLamp to -1 so that Checklamp shows nothing.
						PlayerPrefs.SetInt(lampShopItems[i].getName(),1);
						lampa.SetActive(false);			
						PlayerPrefs.SetInt("currentLamp",-1);
						foreach(GameObject lamp in lampSkins){
							lamp.SetActive(false);
						}
					}
				}
		}
			//update banut pe ecran
			coinsText.text=PlayerPrefs.GetInt ("coinCount",0).ToString();
		}
		//animatie banut cumparat
		if(tempObj!=null)
		{
			// Moves the copy up at 3 units per second toward a point 10 units above it; with the
			// 0.3 s delay it rises about 0.9 units before it is removed.
			tempObj.transform.position =Vector2.MoveTowards(tempObj.transform.position, new Vector2(tempObj.transform.position.x,tempObj.transform.position.y+10), 3*Time.deltaTime);					
			StartCoroutine(waitAndDestroy(tempObj));
		}
		
	}
	//echivalent la Checkmobila doar shopitems sunt lampile
	void Checklamp(){
		// With no saved "currentLamp" the default is -1, so no lamp is shown.
		foreach(Lamp lamp in lampShopItems) {
			//verificari prefs
			if(PlayerPrefs.GetInt(lamp.getName(),0)!=0){
				// An owned lamp, in state 1 or 2, hides its entry in coins.
				coins[lamp.getIndex()].SetActive(false);
			}if(PlayerPrefs.GetInt("currentLamp",-1)==lamp.getIndex()){
				lampa.SetActive(true);
				lampSkins[lamp.getIndex()].SetActive(true);
				// Forcing state 2 here makes the equipped lamp also take the state-2 branch below
				// in the same pass, which shows its unequip button.
				PlayerPrefs.SetInt(lamp.getName(),2);
			}if(PlayerPrefs.GetInt(lamp.getName(),0)==1){
				// For an owned lamp that is not equipped, the skin is hidden and only the equip
				// button is shown.
				lampSkins[lamp.getIndex()].SetActive(false);
				equipButton[lamp.getIndex()].SetActive(true);
				unequipButton[lamp.getIndex()].SetActive(false);			
			}else if(PlayerPrefs.GetInt(lamp.getName(),0)==2){
				equipButton[lamp.getIndex()].SetActive(false);
				unequipButton[lamp.getIndex()].SetActive(true);	
			}
		}
	}

	
	
	/// <summary>
	/// Destroys the given object after 0.3 seconds. Update starts one of these every frame while
	/// tempObj exists, and the earliest one to finish removes it.
	/// </summary>
	IEnumerator waitAndDestroy(GameObject newObj)
	{
		yield return new WaitForSeconds(0.3f);
		Destroy(newObj);
	}
	/// <summary>
	/// Holds one lamp's price, PlayerPrefs key and shop slot, while the lamp's ownership state
	/// itself stays in PlayerPrefs.
	/// </summary>
	private class Lamp
	{
		private int price;
		private int lampIndex ;
		private string name;
		/// <summary>
		/// PlayerPrefs key of the coin balance, the same key Update reads for the coin label.
		/// </summary>
		string coinCount = "coinCount";

		public Lamp(int price, string name, int lampIndex)
		{
			this.price=price;
			this.name = name;
			this.lampIndex=lampIndex;
		}
		public int getIndex(){
			return lampIndex;
		}
		public string getName(){
			return name;
		}
		/// <summary>
		/// Returns 1 or 2 for those stored states, and 0 for any other stored value, including a
		/// missing key.
		/// </summary>
		public int check()
		{
			if (PlayerPrefs.GetInt(name,0) == 1) {
				return 1;
			}else if (PlayerPrefs.GetInt(name,0) == 2) {
				return 2;
			} else {
				return 0;
			}
		}
		public void buy()
		{
			// Plays the purchase sound through the shop instance that Start stores in the static
			// reference, so buy depends on Start having run.
			reference.audio.PlayOneShot(reference.bought,1f);
			int tempCoin=PlayerPrefs.GetInt(coinCount,0);
			tempCoin -=price;
			int temp = PlayerPrefs.GetInt(name,0);
			// Coins are deducted only while the lamp is unowned. With 1000 stored coins, Pink at
			// 900 leaves 100 and sets pinkLamp to 1. On a repeat call nothing is written, though
			// the sound still plays.
			if(temp==0){
				PlayerPrefs.SetInt(name, 1);
				PlayerPrefs.SetInt(coinCount,tempCoin);
			}
		}	
		
	}
}
