/*
 * Runs a glasses shop in which each of nine pairs is bought once and then equipped or unequipped.
 * Each pair's state lives in PlayerPrefs under its own key: 0 means not owned, 1 owned and 2 worn,
 * while "currentGlasses" holds the worn index or -1. Start creates Glasses records with indexes 0
 * to 8, which tie each pair to slots in the icon, skin, coin, price and button arrays. Update
 * first syncs visibility from the saved state through CheckGlasses, then handles clicks to buy,
 * equip or unequip. A purchase spawns a floating icon copy that is destroyed after 0.3 seconds.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class buyGlasses : MonoBehaviour {

	public AudioClip bought;
	/// <summary>
	/// These parallel arrays are indexed by a pair's glassesIndex, so each needs at least nine
	/// entries in the same order as glassesShopItems.
	/// </summary>
	public GameObject[] glassesIcon;
	public GameObject[] glassesSkins;
	public TextMesh[] prices;
	public GameObject[] coins;
	public GameObject[] wardrobe;
	public TextMesh coinsText;
	public GameObject[] equipButton;
	public GameObject[] unequipButton;


	/// <summary>
	/// Static handle that Glasses.buy uses for the audio; it is set in Start.
	/// </summary>
	private static buyGlasses oR;
	private GameObject tempObj;
	/// <summary>
	/// Ties a price and a PlayerPrefs key to an index into the scene arrays.
	/// </summary>
	private class Glasses{
		private int price;
		private int glassesIndex;
		private string name;
		string coinCount = "coinCount";
		public Glasses(int price, string name, int glassesIndex){
			this.price = price;
			this.name = name;
			this.glassesIndex = glassesIndex;
		}
		public int getIndex(){
			return glassesIndex;
		}
		public string getName(){
			return name;
		}
		/// <summary>
		/// Returns the saved state as 1 or 2; any other value, including a missing key, gives 0.
		/// </summary>
		public int check(){
			if (PlayerPrefs.GetInt (name, 0) == 1) {
				return 1;
			} else {
				if (PlayerPrefs.GetInt (name, 0) == 2) {
					return 2;
				} else {
					return 0;
				}
			}
		}
		/// <summary>
		/// Charges the price only when the saved state is 0, then marks the pair as owned with 1.
		/// For example, 1000 coins saved and the 450 pair leave 550. The sound plays even when
		/// nothing is bought, so Update checks ownership before calling.
		/// </summary>
		public void buy(){
			oR.audio.PlayOneShot (oR.bought, 1);
			int count;
			count = PlayerPrefs.GetInt (coinCount, 0);
			
			count = count - price;
			int giftCount;
			giftCount = PlayerPrefs.GetInt (name, 0);
			if (giftCount == 0) {
				PlayerPrefs.SetInt (name, 1);
				PlayerPrefs.SetInt (coinCount, count);
			}
		}
	}
	Glasses Simplii;
	Glasses MinionGray;
	Glasses BlueMinion;
	Glasses PinkMinion;
	Glasses BlueFlower;
	Glasses Monoclu;
	Glasses PinkFlower;
	Glasses BlueLant;
	Glasses Flash;

	/// <summary>
	/// The array order matches each pair's index, so glassesShopItems[i] has index i; the equip and
	/// unequip loops rely on this.
	/// </summary>
	Glasses[] glassesShopItems;
	GameObject clickedObj;
	readonly int SIMPLI_PRICE = 450;
	readonly int MINIONG_PRICE = 550;
	readonly int TOURCOISE_PRICE = 550;
	readonly int PINKMINI_PRICE = 650;
	readonly int BLUEFLOWER_PRICE = 700;
	readonly int MONOCLU_PRICE = 800;
	readonly int PINKFLOWER_PRICE = 900;
	readonly int BLUELANT_PRICE = 900;
	readonly int FLASH_PRICE = 1500;
	void Start () {
		// Use this for initialization
		oR = this;
		Simplii = new Glasses (SIMPLI_PRICE, "simpliiGlasses", 0);
		MinionGray = new Glasses (MINIONG_PRICE, "minionsGrayGlasses", 1);
		BlueMinion = new Glasses (TOURCOISE_PRICE, "tourcoiseGlasses", 2);
		PinkMinion = new Glasses (PINKMINI_PRICE, "pinkMinionGlasses", 3);
		BlueFlower = new Glasses (BLUEFLOWER_PRICE, "blueFlowerGlasses", 4);
		Monoclu = new Glasses (MONOCLU_PRICE, "monocluGlasses", 5);
		PinkFlower = new Glasses (PINKFLOWER_PRICE, "pinkFlowerGlasses", 6);
		BlueLant = new Glasses (BLUELANT_PRICE, "blueLantGlasses", 7);
		Flash = new Glasses (FLASH_PRICE, "flashGlasses", 8);
		glassesShopItems = new Glasses[] {Simplii, MinionGray, BlueMinion, PinkMinion,
			BlueFlower, Monoclu, PinkFlower, BlueLant, Flash};

		prices [0].text = SIMPLI_PRICE.ToString ();
		prices [1].text = MINIONG_PRICE.ToString ();
		prices [2].text = TOURCOISE_PRICE.ToString ();
		prices [3].text = PINKMINI_PRICE.ToString ();
		prices [4].text = BLUEFLOWER_PRICE.ToString ();
		prices [5].text = MONOCLU_PRICE.ToString ();
		prices [6].text = PINKFLOWER_PRICE.ToString ();
		prices [7].text = BLUELANT_PRICE.ToString ();
		prices [8].text = FLASH_PRICE.ToString ();
	}
	
	GameObject clickedObject(){
		
		if(Input.GetMouseButtonDown(0)){
			Vector3 touchPosWorld = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			RaycastHit2D hitInfo = Physics2D.Raycast(touchPosWorld, Vector2.zero);		
			if(hitInfo){
				GameObject Obj = Physics2D.OverlapPoint(touchPosWorld).gameObject;
				return Obj;
			}
			
			return null;
		}
		return null;
	}
	

	void Update () {

		// Done before click handling, so a purchase shows its new state on the next frame.
		CheckGlasses ();

		if(clickedObj = clickedObject() ){
			if(clickedObj == glassesIcon[0] ){
				// A purchase needs Coins.coinCount to be at least the price and the pair not yet
				// owned; otherwise the click is silently ignored.
				if(Coins.coinCount < SIMPLI_PRICE || PlayerPrefs.GetInt(Simplii.getName(), 0) != 0){
				}
				else{
					Simplii.buy ();
					tempObj = (GameObject)Instantiate (glassesIcon[0], glassesIcon[0].transform.position, Quaternion.identity);
				}	
			}
			else if(clickedObj == glassesIcon[1] ){
				if(Coins.coinCount < MINIONG_PRICE || PlayerPrefs.GetInt(MinionGray.getName(), 0) != 0){
				}
				else{
					MinionGray.buy ();
					tempObj = (GameObject)Instantiate (glassesIcon[1], glassesIcon[1].transform.position, Quaternion.identity);
				}
			}
			else if(clickedObj == glassesIcon[2] ){
				if(Coins.coinCount <TOURCOISE_PRICE || PlayerPrefs.GetInt(BlueMinion.getName(), 0) != 0){
				}
				else{
					BlueMinion.buy ();
					tempObj = (GameObject)Instantiate (glassesIcon[2], glassesIcon[2].transform.position, Quaternion.identity);
				}
			}
			else if(clickedObj == glassesIcon[3] ){
				if(Coins.coinCount < PINKMINI_PRICE || PlayerPrefs.GetInt(PinkMinion.getName(), 0) != 0){
				}
				else{
					PinkMinion.buy ();
					tempObj = (GameObject)Instantiate (glassesIcon[3], glassesIcon[3].transform.position, Quaternion.identity);
				}
			}
			else if (clickedObj == glassesIcon[4] ){
				if(Coins.coinCount < BLUEFLOWER_PRICE || PlayerPrefs.GetInt(BlueFlower.getName(), 0) != 0){
				}
				else{
					BlueFlower.buy ();
					tempObj = (GameObject)Instantiate (glassesIcon[4], glassesIcon[4].transform.position, Quaternion.identity);
				}
			}
			else if(clickedObj == glassesIcon[5] ){
				if(Coins.coinCount < MONOCLU_PRICE || PlayerPrefs.GetInt(Monoclu.getName(), 0) != 0){
				}
				else{
					Monoclu.buy ();
					tempObj = (GameObject)Instantiate (glassesIcon[5], glassesIcon[5].transform.position, Quaternion.identity);
				}
			}
			else if(clickedObj == glassesIcon[6] ){
				if(Coins.coinCount < PINKFLOWER_PRICE || PlayerPrefs.GetInt(PinkFlower.getName(), 0) != 0){
				}
				else{
					PinkFlower.buy ();
					tempObj = (GameObject)Instantiate (glassesIcon[6], glassesIcon[6].transform.position, Quaternion.identity);
				}
			}
			else if(clickedObj == glassesIcon[7] ){
				if(Coins.coinCount < BLUELANT_PRICE || PlayerPrefs.GetInt(BlueLant.getName(), 0) != 0){
				}
				else{
					BlueLant.buy ();
					tempObj = (GameObject)Instantiate (glassesIcon[7], glassesIcon[7].transform.position, Quaternion.identity);
				}
			}
			else if(clickedObj == glassesIcon[8] ){
				if(Coins.coinCount < FLASH_PRICE || PlayerPrefs.GetInt(Flash.getName(), 0) != 0){
				}
				else{
					Flash.buy ();
					tempObj = (GameObject)Instantiate (glassesIcon[8], glassesIcon[8].transform.position, Quaternion.identity);
				}
			}
			else{
				// Equip button i sets pair i to 2 and records it as current, then demotes every
				// other owned pair to 1 so at most one is worn. Unowned pairs stay at 0.
				for(int i = 0; i < equipButton.Length; i++){
					if (clickedObj == equipButton[i]){
						PlayerPrefs.SetInt(glassesShopItems[i].getName(), 2);
						PlayerPrefs.SetInt ("currentGlasses", i);
						foreach(Glasses obj in glassesShopItems){
							if(obj.getIndex() != i){
								if(PlayerPrefs.GetInt(obj.getName(), 0) != 0){
									PlayerPrefs.SetInt(obj.getName(), 1);
								}
							}
						}
					}
				}
				// Unequip returns the pair to owned, clears the current index and hides all skins,
				// so CheckGlasses shows its equip button again on the next frame.
				for(int i = 0; i < unequipButton.Length; i++){
					if(clickedObj == unequipButton[i]){
						PlayerPrefs.SetInt(glassesShopItems[i].getName(), 1);
						PlayerPrefs.SetInt("currentGlasses", -1);
						foreach(GameObject g in glassesSkins){
							g.SetActive(false);
						}
					}
				}
			}
			
			
			// The coin label is refreshed only on frames with a click.
			coinsText.text = PlayerPrefs.GetInt ("coinCount", 0).ToString ();
			
			
		}
		// Same floating behaviour as the food shop: upward drift at 3 units per second, with a
		// destroy coroutine started each frame until the copy is gone.
		if (tempObj != null) {
			tempObj.transform.position = Vector2.MoveTowards(tempObj.transform.position, new Vector2(
				tempObj.transform.position.x, tempObj.transform.position.y + 10), 3 * Time.deltaTime);
			StartCoroutine (waitAndDestroy (tempObj));
		}
		
		
	}
	/// <summary>
	/// Hides the coin marker of every owned pair, shows the skin of the current pair, and swaps the
	/// equip and unequip buttons according to each saved state. A pair at 0 keeps whatever buttons
	/// the scene starts with.
	/// </summary>
	void CheckGlasses(){
		
		foreach(Glasses obj in glassesShopItems){
			if(PlayerPrefs.GetInt(obj.getName(), 0) != 0){
				coins[obj.getIndex()].SetActive(false);
			}
			// With no saved "currentGlasses" this reads -1, so no pair counts as worn.
			if(PlayerPrefs.GetInt("currentGlasses", -1) == obj.getIndex()){
				glassesSkins[obj.getIndex()].SetActive(true);
				// Forces the worn pair to 2 every frame, which overrides a stale 1.
				PlayerPrefs.SetInt(obj.getName(), 2);
			}
			// State 1 hides the skin and offers equip. The worn pair was just set to 2 above, so
			// it skips this branch.
			if(PlayerPrefs.GetInt(obj.getName(), 0) == 1){
				glassesSkins[obj.getIndex()].SetActive(false);
				equipButton[obj.getIndex()].SetActive(true);
				unequipButton[obj.getIndex()].SetActive(false);
			}else{
				if(PlayerPrefs.GetInt(obj.getName(), 0) == 2){
					equipButton[obj.getIndex()].SetActive(false);
					unequipButton[obj.getIndex()].SetActive(true);
				}
			}
			
			
			
		}
	}
	/// <summary>
	/// Destroys the given object after 0.3 seconds of scaled game time.
	/// </summary>
	IEnumerator waitAndDestroy(GameObject newObj){
		yield return new WaitForSeconds (0.3f);
		Destroy (newObj);
		
	}
}
