/*
 * Runs a two-page food shop. Start creates one Food record per item, pairing its price with a
 * PlayerPrefs counter key, and writes the prices into the price labels. Update runs each frame: it
 * slides the page chosen by the saved "foodPage" value into view, handles a click, and refreshes
 * the coin label. Clicking an affordable item icon plays the purchase sound, moves coins from the
 * saved "coinCount" into that item's counter, and spawns a copy of the icon that drifts upward and
 * is destroyed after 0.3 seconds. The arrow icons flip "foodPage" between 0 and 1, and Food
 * reaches the audio through the static oR set in Start.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class buyFood : MonoBehaviour {

	/// <summary>
	/// Played once for each successful purchase, through the static instance.
	/// </summary>
	public AudioClip bought;
	//FOOD
	public GameObject broccoliIcon;
	public GameObject cheeseicon;
	public GameObject tomatoIcon;
	public GameObject paprikaIcon;
	public GameObject icecreaicon;
	public GameObject breadicon;
	public GameObject eggicon;
	public GameObject juiceIcon;
	public GameObject cherryIcon;
	public GameObject teaIcon;
	public GameObject riceIcon;
	public GameObject pearIcon;
	public GameObject omletIcon;
	public GameObject appleIcon;
	public GameObject burgerIcon;
	public GameObject carrotIcon;
	public GameObject strawberryIcon;
	public GameObject bananaIcon;
	//OTHERS
	public GameObject shop1;
	public GameObject shop2;

	//TEXT
	public TextMesh[] prices;
	public GameObject leftarrow;
	public GameObject rightarrow;

	public TextMesh coinsText;
	/// <summary>
	/// Static handle to the most recently started instance. Food.increase uses it for the audio
	/// source and clip, so it is only valid once Start has run.
	/// </summary>
	private static buyFood oR;
	/// <summary>
	/// The most recent purchase copy that floats upward. It is null when no copy is moving, and an
	/// arrow click clears it.
	/// </summary>
	private GameObject tempObj;
	/// <summary>
	/// Binds a price to the PlayerPrefs key that holds how many of that food are owned.
	/// </summary>
	private class Food{
		private int price;
		private string name;
		
		string coinCount = "coinCount";
		public Food(int price, string name){
			this.price = price;
			this.name = name;
		}
		/// <summary>
		/// Deducts the price from the saved coin total and adds one to this food's count. For
		/// example, broccoli at 15 with 100 coins saved leaves 85 coins and raises "broccoliCount"
		/// from 0 to 1. It does not check the balance itself; Update does that first against
		/// Coins.coinCount.
		/// </summary>
		public void increase(){
			oR.audio.PlayOneShot (oR.bought, 1);
			int count;
			count = PlayerPrefs.GetInt (coinCount, 0);
			count = count - price;
			int giftCount;
			giftCount = PlayerPrefs.GetInt (name, 0);
			giftCount += 1;
			PlayerPrefs.SetInt (coinCount, count);
			PlayerPrefs.SetInt (name, giftCount);
			
			
		}
	}
	Food Broccoli;
	Food Cheese;
	Food Tomato;
	Food Paprika;
	Food Icecream;
	Food Bread;
	Food Egg;
	Food Juice;
	Food Cherry;
	Food Tea;
	Food Rice;
	Food Pear;
	Food Omlet;
	Food Apple;
	Food Burger;
	Food Carrot;
	Food Strawberry;
	Food Banana;
	/// <summary>
	/// Prices in coins. Each one is shown in a label by Start and compared before the matching
	/// purchase.
	/// </summary>
	readonly int ICECREAM_PRICE = 65;
	readonly int JUICE_PRICE = 70;
	readonly int BREAD_PRICE = 55;
	readonly int EGG_PRICE = 75;
	readonly int TOMATO_PRICE = 20;
	readonly int PAPRIKA_PRICE = 25;
	readonly int BROCCOLI_PRICE = 15;
	readonly int CHERRY_PRICE = 50;
	readonly int CHEESE_PRICE = 90;
	readonly int TEA_PRICE = 60;
	readonly int RICE_PRICE = 85;
	readonly int PEAR_PRICE = 35;
	readonly int OMLET_PRICE = 80;
	readonly int APPLE_PRICE = 30;
	readonly int BURGER_PRICE = 100;
	readonly int CARROT_PRICE = 10;
	readonly int STRAWBERRY_PRICE = 40;
	readonly int BANAN_PRICE = 45;
	
	/// <summary>
	/// Assigns oR before creating any Food, since purchases depend on it. Saved counts live under
	/// the exact key strings given here.
	/// </summary>
	void Start () {	

		oR = this;
		Broccoli = new Food (BROCCOLI_PRICE, "broccoliCount");
		Cheese = new Food (CHEESE_PRICE, "cheeseCount");
		Tomato = new Food (TOMATO_PRICE, "tomatoCount");
		Paprika = new Food (PAPRIKA_PRICE, "paprikaCount");
		Icecream = new Food (ICECREAM_PRICE, "icecreamCount");
		Bread = new Food (BREAD_PRICE, "breadCount");
		Egg = new Food (EGG_PRICE, "eggCount");
		Juice = new Food (JUICE_PRICE, "juiceCount");
		Cherry = new Food (CHERRY_PRICE, "cherryCount");
		Tea = new Food (TEA_PRICE, "teaCount");
		Rice = new Food (RICE_PRICE, "riceCount");
		Pear = new Food (PEAR_PRICE, "pearCount");
		// Counts are stored under exactly this key, so renaming it would stop reading values
		// already saved under it.
		Omlet = new Food (OMLET_PRICE, "omleteCount");
		Apple = new Food (APPLE_PRICE, "appleCount");
		Burger = new Food (BURGER_PRICE, "burgerCount");
		Carrot = new Food (CARROT_PRICE, "carrotCount");
		Strawberry = new Food (STRAWBERRY_PRICE, "strawberryCount");
		Banana = new Food (BANAN_PRICE, "bananaCount");
	
		prices [0].text = CARROT_PRICE.ToString ();
		prices [1].text = BROCCOLI_PRICE.ToString ();
		prices [2].text = TOMATO_PRICE.ToString ();
		prices [3].text = PAPRIKA_PRICE.ToString ();
		prices [4].text = APPLE_PRICE.ToString ();
		prices [5].text = PEAR_PRICE.ToString ();
		prices [6].text = STRAWBERRY_PRICE.ToString ();
		prices [7].text = BANAN_PRICE.ToString ();
		prices [8].text = CHERRY_PRICE.ToString ();
		prices [9].text = BREAD_PRICE.ToString ();
		prices [10].text = TEA_PRICE.ToString ();
		prices [11].text = ICECREAM_PRICE.ToString ();
		prices [12].text = JUICE_PRICE.ToString ();
		prices [13].text = EGG_PRICE.ToString ();
		prices [14].text = OMLET_PRICE.ToString ();
		prices [15].text = RICE_PRICE.ToString ();
		prices [16].text = CHEESE_PRICE.ToString ();
		prices [17].text = BURGER_PRICE.ToString ();
	}
	
	/// <summary>
	/// Returns the object under the cursor only on the frame the left button goes down, otherwise
	/// null. A zero-direction 2D raycast just tests whether any collider covers the point, and
	/// OverlapPoint then picks the object.
	/// </summary>
	GameObject clickedObject(){
		
		if(Input.GetMouseButtonDown(0)){
			
			Vector3 touchPosWorld = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			RaycastHit2D hitInfo = Physics2D.Raycast(touchPosWorld, Vector2.zero);

			if(hitInfo){
				// Where colliders overlap under the click, the one with the lowest z is returned.
				GameObject Obj = Physics2D.OverlapPoint(touchPosWorld).gameObject;

				return Obj;
			}
			return null;
		}
		return null;
	}
	
	// Update is called once per frame
	void Update () {
		// Step size in world units for this frame. At 60 frames per second this is about 0.17
		// units, so pages move at 10 units per second whatever the frame rate.
		float shopMoveSpeed;
		shopMoveSpeed = 10f * Time.deltaTime;

		// Page 0 brings shop1 to the display point and parks shop2 to the right at x 5; page 1
		// does the reverse and parks shop1 at x -5. The hidden page keeps moving while inactive,
		// so it slides back in from its side when its page is chosen again.
		if (PlayerPrefs.GetInt ("foodPage", 0) == 0) {
			shop1.SetActive (true);
			shop1.transform.position = Vector2.MoveTowards(
				shop1.transform.position
				, new Vector2(0.54f ,-0.075f)   , shopMoveSpeed);
			shop2.SetActive (false);
			shop2.transform.position = Vector2.MoveTowards(
				shop2.transform.position
				, new Vector2 (5,0), shopMoveSpeed);
			// Only the arrow that leads to the other page is shown.
			leftarrow.SetActive (false);
			rightarrow.SetActive (true);
		} else {
			shop2.SetActive (true);
			shop2.transform.position = Vector2.MoveTowards(
				shop2.transform.position
				, new Vector2(0.54f ,-0.075f)  , shopMoveSpeed);
			shop1.SetActive (false);
			shop1.transform.position = Vector2.MoveTowards (
				shop1.transform.position, new Vector2(-5,0), shopMoveSpeed);
			leftarrow.SetActive (true);
			rightarrow.SetActive (false);
		}
		GameObject clickedObj;

		// The assignment sits inside the condition, and Unity's GameObject converts to bool, so
		// the chain below runs only when a click hit something.
		if(clickedObj = clickedObject() ){
			if(clickedObj == broccoliIcon ){
				// Affordability is judged from Coins.coinCount, while increase reads and writes
				// the saved "coinCount". A purchase happens only when Coins.coinCount is at least
				// the price, for example 15 or more for broccoli.
				if(Coins.coinCount < BROCCOLI_PRICE){
					Debug.Log("Not Enough Money!");}
				else{
					Broccoli.increase ();
					// The copy is spawned at the icon's own position and becomes the floating
					// feedback object moved at the end of Update.
					tempObj = (GameObject)Instantiate (broccoliIcon, broccoliIcon.transform.position, Quaternion.identity);
				}
			}
			else if(clickedObj == cheeseicon){
				if(Coins.coinCount < CHEESE_PRICE){
					Debug.Log("Not Enough MoneY!");}
				else{
					Cheese.increase();
					tempObj = (GameObject)Instantiate (cheeseicon, cheeseicon.transform.position, Quaternion.identity);}
			}
			else if(clickedObj == tomatoIcon){
				if(Coins.coinCount < TOMATO_PRICE){
					Debug.Log("Not Enough Money!");}
				else{
					Tomato.increase();
					tempObj = (GameObject)Instantiate (tomatoIcon, tomatoIcon.transform.position, Quaternion.identity);}
			}
			else if(clickedObj == paprikaIcon){
				if(Coins.coinCount < PAPRIKA_PRICE){
					Debug.Log("Not Enough Money!");}
				else{Paprika.increase();
					tempObj = (GameObject)Instantiate (paprikaIcon, paprikaIcon.transform.position, Quaternion.identity);}
			}
			else if(clickedObj == icecreaicon){
				if(Coins.coinCount < ICECREAM_PRICE){
					Debug.Log("Not Enough Money!");}
				else{Icecream.increase ();
					tempObj = (GameObject)Instantiate (icecreaicon, icecreaicon.transform.position, Quaternion.identity);}	
			}
			else if(clickedObj == breadicon ){
				if(Coins.coinCount < BREAD_PRICE){
					Debug.Log("Not Enough Money!");}
				else{Bread.increase ();	
					tempObj = (GameObject)Instantiate (breadicon, breadicon.transform.position, Quaternion.identity);
				}
			}
			else if(clickedObj == eggicon ){
				if(Coins.coinCount < EGG_PRICE){
					Debug.Log("Not Enough Money!");}
				else{Egg.increase();
					tempObj = (GameObject)Instantiate (eggicon, eggicon.transform.position, Quaternion.identity);
				}
			}
			else if(clickedObj == juiceIcon){
				if(Coins.coinCount < JUICE_PRICE){
					Debug.Log("Not Enough Money!");}
				else{Juice.increase();
					tempObj = (GameObject)Instantiate (juiceIcon, juiceIcon.transform.position, Quaternion.identity);}
			}
			else if(clickedObj == cherryIcon ){
				if(Coins.coinCount < CHERRY_PRICE){
					Debug.Log("Not Enough Money!");}
				else{Cherry.increase();
					tempObj = (GameObject)Instantiate (cherryIcon, cherryIcon.transform.position, Quaternion.identity);
				}
			}
			else if(clickedObj == teaIcon ){
				if(Coins.coinCount < TEA_PRICE){
					Debug.Log("Not Enough Money!");}
				else{Tea.increase();
					tempObj = (GameObject)Instantiate (teaIcon, teaIcon.transform.position, Quaternion.identity);
				}
			}
			else if(clickedObj == riceIcon) {
				if(Coins.coinCount < RICE_PRICE){
					Debug.Log("Not Enough Money!");}
				else{Rice.increase();
					tempObj = (GameObject)Instantiate (riceIcon, riceIcon.transform.position, Quaternion.identity);
				}
			}
			else if (clickedObj == pearIcon ){
				if(Coins.coinCount < PEAR_PRICE){
					Debug.Log("Not Enough Money!");}
				else{Pear.increase();
					tempObj = (GameObject)Instantiate (pearIcon, pearIcon.transform.position, Quaternion.identity);
				}
			}
			else if(clickedObj == omletIcon) {
				if(Coins.coinCount < OMLET_PRICE){
					Debug.Log("Not Enough Money!");}
				else{Omlet.increase();
					tempObj = (GameObject)Instantiate (omletIcon, omletIcon.transform.position, Quaternion.identity);
				}
			}
			else if (clickedObj == appleIcon ){
				if(Coins.coinCount < APPLE_PRICE){
					Debug.Log("Not Enough Money!");}
				else{Apple.increase();
					tempObj = (GameObject)Instantiate (appleIcon, appleIcon.transform.position, Quaternion.identity);
				}
			}
			else if(clickedObj == burgerIcon ){
				if(Coins.coinCount < BURGER_PRICE){
					Debug.Log("Not Enough Money!");}
				else{Burger.increase();
					tempObj = (GameObject)Instantiate (burgerIcon, burgerIcon.transform.position, Quaternion.identity);
				}
			}
			else if (clickedObj == carrotIcon ){
				if(Coins.coinCount < CARROT_PRICE){
					Debug.Log("Not Enough Money!");}
				else{Carrot.increase();
					tempObj = (GameObject)Instantiate (carrotIcon, carrotIcon.transform.position, Quaternion.identity);
				}
			}
			else if (clickedObj == strawberryIcon ){
				if(Coins.coinCount < STRAWBERRY_PRICE){
					Debug.Log("Not Enough Money!");}
				else{Strawberry.increase();
					tempObj = (GameObject)Instantiate (strawberryIcon, strawberryIcon.transform.position, Quaternion.identity);
				}
			}
			else if (clickedObj == bananaIcon ){
				if(Coins.coinCount < BANAN_PRICE){
					Debug.Log("Not Enough Money!");}
				else{Banana.increase();
					tempObj = (GameObject)Instantiate (bananaIcon, bananaIcon.transform.position, Quaternion.identity);
				}
			}
			else if (clickedObj == leftarrow ){
				if(PlayerPrefs.GetInt("foodPage",0) == 1){
					PlayerPrefs.SetInt("foodPage", 0);
					tempObj = null;
				}
			}
			else if (clickedObj == rightarrow ){
				if(PlayerPrefs.GetInt("foodPage",0) == 0){
					PlayerPrefs.SetInt("foodPage", 1);
					tempObj = null;
				}
			}
		}

		// Each frame the copy moves toward a point 10 units above itself at 3 units per second, so
		// it is destroyed long before it arrives. A waitAndDestroy coroutine is started on every
		// frame the copy is non-null. Once the first one destroys it, Unity's null comparison
		// reports it as null and the block stops.
		if (tempObj != null) {
			tempObj.transform.position = Vector2.MoveTowards(tempObj.transform.position, new Vector2(
				tempObj.transform.position.x, tempObj.transform.position.y + 10), 3 * Time.deltaTime);
			StartCoroutine (waitAndDestroy (tempObj));
		}

		// The label shows the saved total, not Coins.coinCount.
		coinsText.text = PlayerPrefs.GetInt ("coinCount", 0).ToString ();

	}
	/// <summary>
	/// Destroys the given object 0.3 seconds after starting, measured in scaled game time.
	/// </summary>
	IEnumerator waitAndDestroy(GameObject newObj){
		yield return new WaitForSeconds (0.3f);
		Destroy (newObj);

	}
	
}
