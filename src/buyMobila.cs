/*
 * Runs a furniture shop that sells nine colour variants and applies the chosen one by swapping the
 * sprite on currentmobila. Ownership is kept in PlayerPrefs under each item's name (0 not owned, 1
 * owned, 2 equipped), and "currentMobila" holds the equipped index. Start creates the Mobila
 * records and price labels, and it must run before Update, which each frame refreshes the buttons
 * from stored state through CheckMobila and then handles a purchase, equip or unequip click. The
 * nested Mobila class deducts coins in PlayerPrefs and plays its sound through the static
 * reference.
 */
using UnityEngine;
using System.Collections;

public class buyMobila : MonoBehaviour
{
	public AudioClip bought;
	//locatia obiectelor din scena buy
	public GameObject[] mobilaIcon;
	public Sprite[] mobilaSkins;
	public TextMesh[] prices;
	public GameObject[] coins;
	//mobila curenta
	public SpriteRenderer currentmobila;
	public TextMesh coinsText;
	//niste butoane
	public GameObject[] equipButton;
	public GameObject[] unequipButton;
	/// <summary>
	/// Set in Start so that the nested Mobila class can reach the shop's audio and clip.
	/// </summary>
	private static buyMobila reference;
	//tot ce e de dat buy
	GameObject tempObj;
	Mobila YellowMobila;
	Mobila PinkMobila;
	Mobila BlueMobila;
	Mobila BlackMobila;
	Mobila BrownMobila;
	Mobila PurpleMobila;
	Mobila OrangeMobila;
	Mobila RedMobila;
	Mobila GreenMobila;
	//mobila shop contine toate obiectele scriptabile de cumparat
	static Mobila[] mobilaShop;

	readonly int ORANGE_PRICE=200;
	readonly int RED_PRICE=300;
	readonly int YELLOW_PRICE=300;
	readonly int BLACK_PRICE=450;
	readonly int PINK_PRICE=500;
	readonly int BROWN_PRICE=700;
	readonly int GREEN_PRICE=900;
	readonly int BLUE_PRICE=1400;
	readonly int PURPLE_PRICE=2100;
	GameObject clickedObj;
	// Use this for initialization
	void Start()
	{
		//locatie 0 portocalie 1rosie 2galbena 3neagra 4roz 5maro 6verde 7albastra 8violet
		reference = this;
		// The third argument indexes this item's icon, price label, coins object, sprite and
		// buttons.
		YellowMobila=new Mobila (YELLOW_PRICE, "yellowMobila",2);
		PinkMobila=new Mobila (PINK_PRICE, "pinkMobila",4);
		BlueMobila=new Mobila (BLUE_PRICE, "blueMobila",7);
		BlackMobila=new Mobila (BLACK_PRICE, "blackMobila",3);
		BrownMobila=new Mobila (BROWN_PRICE, "brownMobila",5);
		PurpleMobila=new Mobila (PURPLE_PRICE, "purpleMobila",8);
		OrangeMobila=new Mobila (ORANGE_PRICE, "orangeMobila",0);
		RedMobila=new Mobila (RED_PRICE, "redMobila",1);
		GreenMobila=new Mobila (GREEN_PRICE, "greenMobila",6);

		// Ordered by index, from Orange 0 through Purple 8, so mobilaShop[i] is the item behind
		// equipButton[i] and unequipButton[i].
		mobilaShop=new Mobila[9]{OrangeMobila, RedMobila, YellowMobila,BlackMobila,PinkMobila,BrownMobila,GreenMobila,BlueMobila,PurpleMobila};


		// The labels follow the same slots, so Orange's 200 goes to prices[0] and Purple's 2100 to
		// prices[8].
		prices[0].text=ORANGE_PRICE.ToString();
		prices[1].text=RED_PRICE.ToString();
		prices[2].text=YELLOW_PRICE.ToString();
		prices[3].text=BLACK_PRICE.ToString();
		prices[4].text=PINK_PRICE.ToString();
		prices[5].text=BROWN_PRICE.ToString();
		prices[6].text=GREEN_PRICE.ToString();
		prices[7].text=BLUE_PRICE.ToString();
		prices[8].text=PURPLE_PRICE.ToString();
	}


	GameObject clickedObject(){
		//returneaza obiectul apasat
		if (Input.GetMouseButtonDown (0)) {
			Vector3 wp=Camera.main.ScreenToWorldPoint(Input.mousePosition);
			Vector2 touchPos=new Vector2 (wp.x, wp.y);
			RaycastHit2D hitInformation = Physics2D.Raycast(touchPos, Vector2.zero);
			if(hitInformation){
				// A ray with zero direction acts as a point test, and OverlapPoint then returns
				// the object whose collider covers that point.
				return Physics2D.OverlapPoint(touchPos).gameObject;		
			}
			else{
				return null;	
			}
		} else{
			return null;	
		}
	}
	void Update()
	{
		// Refreshes sprites and buttons before this frame's click is processed, so changes made by
		// the click appear on the next frame.
		CheckMobila ();
		if((clickedObj=clickedObject())){
			//cumparat obiecte
			if (clickedObj == mobilaIcon [0] && Coins.coinCount>=ORANGE_PRICE 
			    && PlayerPrefs.GetInt(OrangeMobila.getName(),0)==0) {				
				// Reached only with enough coins and Orange still unowned; 150 coins against 200,
				// for example, leaves the click without effect.
				OrangeMobila.buy();
				// The duplicated icon is the rising purchase animation moved at the end of Update.
				tempObj=Instantiate(mobilaIcon[0],mobilaIcon[0].transform.position, Quaternion.identity) as GameObject;
				
			}
			if (clickedObj == mobilaIcon [1]){
				if (Coins.coinCount>=RED_PRICE && PlayerPrefs.GetInt(RedMobila.getName(),0)==0) {				
					RedMobila.buy();
					tempObj=Instantiate(mobilaIcon[1],mobilaIcon[1].transform.position, Quaternion.identity) as GameObject;
					
				}
			}
			else if (clickedObj == mobilaIcon [2]) {
				if (Coins.coinCount>=YELLOW_PRICE && PlayerPrefs.GetInt(YellowMobila.getName(),0)==0) {				
					YellowMobila.buy();
					tempObj=Instantiate(mobilaIcon[2],mobilaIcon[2].transform.position, Quaternion.identity) as GameObject;				
				}
			} 
			else if (clickedObj == mobilaIcon [3]) {
				if (Coins.coinCount>=BLACK_PRICE && PlayerPrefs.GetInt(BlackMobila.getName(),0)==0) {				
					BlackMobila.buy();
					tempObj=Instantiate(mobilaIcon[3],mobilaIcon[3].transform.position, Quaternion.identity) as GameObject;				
				}
			}else if (clickedObj == mobilaIcon [4]) {
				if (Coins.coinCount>=PINK_PRICE && PlayerPrefs.GetInt(PinkMobila.getName(),0)==0) {				
					PinkMobila.buy();
					tempObj=Instantiate(mobilaIcon[4],mobilaIcon[4].transform.position, Quaternion.identity) as GameObject;				
				}
			}else if (clickedObj == mobilaIcon [5]) {
				if (Coins.coinCount>=BROWN_PRICE && PlayerPrefs.GetInt(BrownMobila.getName(),0)==0) {				
					BrownMobila.buy();
					tempObj=Instantiate(mobilaIcon[5],mobilaIcon[5].transform.position, Quaternion.identity) as GameObject;				
				}
			}else if (clickedObj == mobilaIcon [6]) {
				if (Coins.coinCount>=GREEN_PRICE && PlayerPrefs.GetInt(GreenMobila.getName(),0)==0) {				
					GreenMobila.buy();
					tempObj=Instantiate(mobilaIcon[6],mobilaIcon[6].transform.position, Quaternion.identity) as GameObject;				
				}
			}else if (clickedObj == mobilaIcon [7]) {
				if (Coins.coinCount>=BLUE_PRICE && PlayerPrefs.GetInt(BlueMobila.getName(),0)==0) {				
					BlueMobila.buy();
					tempObj=Instantiate(mobilaIcon[7],mobilaIcon[7].transform.position, Quaternion.identity) as GameObject;				
				}
			}else if (clickedObj == mobilaIcon [8]) {
				if (Coins.coinCount>=PURPLE_PRICE && PlayerPrefs.GetInt(PurpleMobila.getName(),0)==0) {				
					PurpleMobila.buy();
					tempObj=Instantiate(mobilaIcon[8],mobilaIcon[8].transform.position, Quaternion.identity) as GameObject;				
				}
			}else {
				for(int i=0;i<equipButton.Length; i++){
					if(clickedObj==equipButton[i]){
						// Pressing equipButton[7] stores blueMobila=2 and currentMobila=7, and
						// other owned items fall back to 1 so that only one stays equipped. On the
						// next frame, CheckMobila puts mobilaSkins[7] on currentmobila.
						PlayerPrefs.SetInt(mobilaShop[i].getName(),2);
						PlayerPrefs.SetInt("currentMobila",i);
						foreach(Mobila mobila in mobilaShop){
							if(mobila.getIndex()!=i){
								if(PlayerPrefs.GetInt(mobila.getName(),0)!=0){
									PlayerPrefs.SetInt(mobila.getName(),1);
								}
							}
						}
					}
				}
				for(int i=0;i<unequipButton.Length; i++){
					if(clickedObj==unequipButton[i]){
						// Sets the item back to owned and currentMobila to -1; CheckMobila then
						// assigns no sprite, so the sprite on currentmobila is left as it is.
						PlayerPrefs.SetInt(mobilaShop[i].getName(),1);
						PlayerPrefs.SetInt("currentMobila",-1);
					}
				}
			}
			
			// The coin label is refreshed from the stored count after any click, including one
			// that bought nothing.
			coinsText.text=PlayerPrefs.GetInt ("coinCount",0).ToString();
		}
		if(tempObj!=null)
		{
			// Steps the copy upward by at most 3 units per second; the 0.3 s delay in
			// waitAndDestroy ends it after roughly 0.9 units.
			tempObj.transform.position =Vector2.MoveTowards(tempObj.transform.position, new Vector2(tempObj.transform.position.x,tempObj.transform.position.y+10), 3*Time.deltaTime);					
			StartCoroutine(waitAndDestroy(tempObj));
		}
	}
	
	void CheckMobila(){
		// When "currentMobila" was never saved it counts as -1, so nothing is applied.
		foreach(Mobila mobila in mobilaShop) {

			//verificari prefs
			if(PlayerPrefs.GetInt(mobila.getName(),0)!=0){
				// Any item with a nonzero state is owned, so its entry in coins is hidden.
				coins[mobila.getIndex()].SetActive(false);

			}if(PlayerPrefs.GetInt("currentMobila",-1)==mobila.getIndex()){ 
				// Puts the equipped item's sprite on currentmobila and forces its state to 2, so
				// the branch below shows its unequip button in the same pass.
				currentmobila.sprite=mobilaSkins[mobila.getIndex()];
				PlayerPrefs.SetInt(mobila.getName(),2);
			}if(PlayerPrefs.GetInt(mobila.getName(),0)==1){
				// For state 1, owned but not equipped, only the equip button is visible.
				equipButton[mobila.getIndex()].SetActive(true);				
				unequipButton[mobila.getIndex()].SetActive(false);			
			}else if(PlayerPrefs.GetInt(mobila.getName(),0)==2){
				equipButton[mobila.getIndex()].SetActive(false);
				unequipButton[mobila.getIndex()].SetActive(true);	
			}
		}
	}
	
	
	
	/// <summary>
	/// Removes the animation copy 0.3 seconds after the coroutine starts; once it is destroyed,
	/// tempObj tests as null and Update stops moving it.
	/// </summary>
	IEnumerator waitAndDestroy(GameObject newObj)
	{
		yield return new WaitForSeconds(0.3f);
		Destroy(newObj);
	}
	//un mobila are: un price, un index si un name
	//1 cand se cumpara
	//2cea echipata
	private class Mobila
	{
		/// <summary>
		/// Read only by buy, which subtracts it from the stored coin balance.
		/// </summary>
		private int price;
		private int mobilaIndex ;
		
		private string name;
		/// <summary>
		/// Key of the coin balance in PlayerPrefs, which Update also reads for coinsText.
		/// </summary>
		string coinCount = "coinCount";
		
		public Mobila(int price, string name, int mobilaIndex)
		{
			this.price=price;
			
			this.name = name;
			this.mobilaIndex=mobilaIndex;

		}
		public int getIndex(){
			return mobilaIndex;
		}
		public string getName(){
			return name;
		}
		/// <summary>
		/// Returns 1 or 2 for those stored states, and 0 for anything else, a missing key included.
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
			// Uses the static reference set in Start to play the purchase clip, so the shop must
			// have started first.
			reference.audio.PlayOneShot(reference.bought,1f);
			int tempCoin=PlayerPrefs.GetInt(coinCount,0);
			tempCoin -=price;
			int temp = PlayerPrefs.GetInt(name,0);
			// Writes only while the item is unowned. With 2500 stored coins, Purple at 2100 leaves
			// 400 and sets purpleMobila to 1, while an already owned item leaves both keys
			// untouched.
			if(temp==0){
				PlayerPrefs.SetInt(name, 1);
				PlayerPrefs.SetInt(coinCount,tempCoin);
			}
		}	
		
	}
	
	
}
