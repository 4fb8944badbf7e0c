/*
 * Routes each left-click in the main scene to the game's other controllers. clickedObject finds
 * the collider under the pointer, and Update compares it with the button references set in the
 * inspector. Depending on the match, it calls MonsterControl, FoodControl or GamesMenu, pays a
 * coin reward, opens an info panel or spawns a food copy. The static oR, set in Start, is what
 * enableButtons, hideAllButCoins and showAll read through, so those calls only work after this
 * Start has run. Across clicks it keeps restoreAmount from the last food spawned, and it toggles
 * menu colliders and sprite tints as a group.
 */
using UnityEngine;

public class ButtonControl : MonoBehaviour {
	/// <summary>
	/// Deactivated by hideAllButCoins and reactivated by showAll.
	/// </summary>
	public GameObject[] toHide;
	public AudioClip hit;
	public GameObject feedInfoButton, sleepInfoButton, happinessInfoButton;
	public GameObject feedInfo, sleepInfo, happinessInfo;
	public GameObject goToSleep;
	public GameObject feedButton;
	public GameObject playButton;
	public GameObject pongButton;
	public GameObject followButton;
	public GameObject bubbleButton;
	public GameObject pianoButton;
	public GameObject circleButton;
	public GameObject doodleButton;
	public GameObject juiceButton;
	public GameObject eggButton;
	public GameObject paprikaButton;
	public GameObject icecreamButton;
	public GameObject tomatoButton;
	public GameObject pearButton;
	public GameObject appleButton;
	public GameObject strawberryButton;
	public GameObject bananaButton;
	public GameObject broccoliButton;
	public GameObject carrotButton;
	public GameObject cherryButton;
	public GameObject cheeseButton;
    public GameObject burgerButton;
    public GameObject breadButton;
    public GameObject riceButton;
    public GameObject omleteButton;
    public GameObject teaButton;
    public GameObject shopRight;
    public GameObject shopLeft;
    public GameObject hatRight;
    public GameObject hatLeft;
    public GameObject shopX;
    public GameObject shopB;
    public GameObject wardrobeL;
    public GameObject wardrobeR;
    public GameObject wardrobeX;
	public GameObject backButton, leftArrow, rightArrow;
	public GameObject coins;
    public GameObject eyes;
    public GameObject cacatel;
    public GameObject monster;
    /// <summary>
    /// Each entry must carry a CircleCollider2D, because disableButtons and enableButtons fetch
    /// exactly that collider type.
    /// </summary>
    public GameObject[] menuButtons;
	/// <summary>
	/// Tinted grey while buttons are disabled and back to white by enableButtons.
	/// </summary>
	public SpriteRenderer[] buttonSprites;

	/// <summary>
	/// Static handle on the running instance, assigned in Start; the static methods below reach all
	/// instance fields through it.
	/// </summary>
	public static ButtonControl oR;
    public openWardrobe wardrobe;
    /// <summary>
    /// Their colliders are switched back on when the back button is clicked.
    /// </summary>
    public GameObject[] toE;
	[HideInInspector]
	public ButtonControl oR2;

	/// <summary>
	/// Spawned food copies are placed at this position and parented under it.
	/// </summary>
	public Transform foodAnchor;
	/// <summary>
	/// Built in Start; their colliders are switched off while an info panel is open, so the monster
	/// and arrows ignore clicks behind it.
	/// </summary>
	GameObject[] actionButtons;
    /// <summary>
    /// Clicking any object in this list plays the hit clip, in addition to its normal action.
    /// </summary>
    GameObject[] soundPlay;
	/// <summary>
	/// Holds the most recently spawned food copy.
	/// </summary>
	GameObject temp;

	[HideInInspector]
	public int restoreAmount;

	/// <summary>
	/// oR must be assigned before showAll runs, because showAll reads toHide, backButton and coins
	/// through oR rather than this.
	/// </summary>
	void Start () {
        actionButtons = new GameObject[] { feedInfoButton, sleepInfoButton, happinessInfoButton, leftArrow, rightArrow, monster};
        oR2 = this;
		oR = this;
        showAll();
        soundPlay = new GameObject[] {goToSleep , feedButton , playButton , pongButton ,followButton ,bubbleButton , pianoButton,
            circleButton,  doodleButton, backButton,leftArrow,rightArrow, shopRight, shopLeft,hatRight,hatLeft,
            shopX, shopB, wardrobeX,wardrobeL, wardrobeR};
	}

	/// <summary>
	/// Returns an object only on the frame the left button goes down, and null on every other frame
	/// or when nothing is hit.
	/// </summary>
	GameObject clickedObject () {
		if (Input.GetMouseButtonDown(0))
		{
			var v3 = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			// A zero direction makes the raycast test only the clicked point, so it works as a hit
			// check for whatever lies under the pointer.
			RaycastHit2D ray = Physics2D.Raycast(v3, Vector2.zero);
			if (ray){
				// Where colliders overlap under the click, the one with the lowest z is returned.
				return Physics2D.OverlapPoint(v3).gameObject;
			}

			return null;
		}

		return null;
	}

	/// <summary>
	/// The separate if-chains are each checked against the same click, so one object can trigger
	/// several blocks; for example, the back button runs its own block and also plays the sound
	/// from soundPlay.
	/// </summary>
	void Update () {
		GameObject objClik;

		// The assignment sits inside the condition and relies on UnityEngine.Object's bool
		// conversion, which is false for null or destroyed objects, so nothing runs without a
		// click.
		if (objClik = clickedObject()){
			if(objClik == monster){
				MonsterControl.tapMonster();
			}else if(objClik == cacatel){
				// The cacatel is hidden first, so it cannot be clicked again while inactive; the
				// Coins setter saves the new balance and refreshes the coin text.
				cacatel.SetActive(false);
				Coins.coinCount += Coins.CACATEL_REWARD;
			}

			if(objClik == feedButton){
				FoodControl.showMenu();
            } else if (objClik == feedInfoButton) {
                feedInfo.SetActive(true);
            } else if (objClik == sleepInfoButton) {
                sleepInfo.SetActive(true);
            } else if (objClik == happinessInfoButton) {
                happinessInfo.SetActive(true);
            }

            // Opening any of the three info panels switches off the colliders of every entry in
            // actionButtons, including the monster.
            if (objClik == feedInfoButton || objClik == sleepInfoButton || objClik == happinessInfoButton)
            {
                foreach (GameObject btn in actionButtons)
                {
                    btn.GetComponent<Collider2D>().enabled = false;
                }
            }

            if (objClik == goToSleep) {
				MonsterControl.sleep();
			}

            #region FoodMenu
            // Every food button follows the same pattern: it checks the stored count under the
            // food's name, which defaults to 0 so an unowned food does nothing. If the count is
            // positive, it clones the clicked button at foodAnchor, calls spawnFood and records
            // the restore value.
            if (objClik == juiceButton)
            {
                if (PlayerPrefs.GetInt(FoodControl.Juice.getName(), 0) > 0)
				{
                    temp = (GameObject)Instantiate(juiceButton, foodAnchor.transform.position, Quaternion.identity);
					temp.transform.parent = foodAnchor;
                    FoodControl.Juice.spawnFood();

                    // Later code reads restoreAmount, so it must be set in the same click as the
                    // spawn.
                    restoreAmount = FoodControl.Juice.getRestore();
				}
                
            }
            else if (objClik == eggButton)
            {
                if (PlayerPrefs.GetInt(FoodControl.Egg.getName(), 0) > 0)
				{
                    temp = (GameObject)Instantiate(eggButton, foodAnchor.transform.position, Quaternion.identity);
					temp.transform.parent = foodAnchor;
                    FoodControl.Egg.spawnFood();

                    restoreAmount = FoodControl.Egg.getRestore();
				}
            }
            else if (objClik == paprikaButton)
            {
                if (PlayerPrefs.GetInt(FoodControl.Paprika.getName(), 0) > 0)
				{
                    temp = (GameObject)Instantiate(paprikaButton, foodAnchor.transform.position, Quaternion.identity);
					temp.transform.parent = foodAnchor;
                    FoodControl.Paprika.spawnFood();

                    restoreAmount = FoodControl.Paprika.getRestore();
				}
            }
            else if (objClik == icecreamButton)
            {
                if (PlayerPrefs.GetInt(FoodControl.Icecream.getName(), 0) > 0)
                {
                    temp = (GameObject)Instantiate(icecreamButton, foodAnchor.position, Quaternion.identity);
                    temp.transform.parent = foodAnchor;
                    FoodControl.Icecream.spawnFood();

                    restoreAmount = FoodControl.Icecream.getRestore();
                }
            }
            else if (objClik == tomatoButton)
            {
                if (PlayerPrefs.GetInt(FoodControl.Tomato.getName(), 0) > 0)
                {
                    temp = (GameObject)Instantiate(tomatoButton, foodAnchor.position, Quaternion.identity);
                    temp.transform.parent = foodAnchor;
                    FoodControl.Tomato.spawnFood();

                    restoreAmount = FoodControl.Tomato.getRestore();
                }
            }
            else if (objClik == pearButton)
            {
                if (PlayerPrefs.GetInt(FoodControl.Pear.getName(), 0) > 0)
                {
                    temp = (GameObject)Instantiate(pearButton, foodAnchor.position, Quaternion.identity);
                    temp.transform.parent = foodAnchor;
                    FoodControl.Pear.spawnFood();

                    restoreAmount = FoodControl.Pear.getRestore();
                }
            }
            else if (objClik == appleButton)
            {
                if (PlayerPrefs.GetInt(FoodControl.Apple.getName(), 0) > 0)
                {
                    temp = (GameObject)Instantiate(appleButton, foodAnchor.position, Quaternion.identity);
                    temp.transform.parent = foodAnchor;
                    FoodControl.Apple.spawnFood();

                    restoreAmount = FoodControl.Apple.getRestore();
                }
            }
            else if (objClik == strawberryButton)
            {
                if (PlayerPrefs.GetInt(FoodControl.Strawberry.getName(), 0) > 0)
                {
                    temp = (GameObject)Instantiate(strawberryButton, foodAnchor.position, Quaternion.identity);
                    temp.transform.parent = foodAnchor;
                    FoodControl.Strawberry.spawnFood();

                    restoreAmount = FoodControl.Strawberry.getRestore();
                }
            }
            else if (objClik == bananaButton)
            {
                if (PlayerPrefs.GetInt(FoodControl.Banana.getName(), 0) > 0)
                {
                    temp = (GameObject)Instantiate(bananaButton, foodAnchor.position, Quaternion.identity);
                    temp.transform.parent = foodAnchor;
                    FoodControl.Banana.spawnFood();

                    restoreAmount = FoodControl.Banana.getRestore();
                }
            }
            else if (objClik == broccoliButton)
            {
                if (PlayerPrefs.GetInt(FoodControl.Broccoli.getName(), 0) > 0)
                {
                    temp = (GameObject)Instantiate(broccoliButton, foodAnchor.position, Quaternion.identity);
                    temp.transform.parent = foodAnchor;
                    FoodControl.Broccoli.spawnFood();
                    restoreAmount = FoodControl.Broccoli.getRestore();
                }
            }
            else if (objClik == carrotButton)
            {
                if (PlayerPrefs.GetInt(FoodControl.Carrot.getName(), 0) > 0)
                {
                    temp = (GameObject)Instantiate(carrotButton, foodAnchor.position, Quaternion.identity);
                    temp.transform.parent = foodAnchor;
                    FoodControl.Carrot.spawnFood();
                    restoreAmount = FoodControl.Carrot.getRestore();
                }
            }
            else if (objClik == cherryButton)
            {
                if (PlayerPrefs.GetInt(FoodControl.Cherry.getName(), 0) > 0)
                {
                    temp = (GameObject)Instantiate(cherryButton, foodAnchor.position, Quaternion.identity);
                    temp.transform.parent = foodAnchor;
                    FoodControl.Cherry.spawnFood();
                    restoreAmount = FoodControl.Cherry.getRestore();
                }
            }
            else if (objClik == cheeseButton)
            {
                if (PlayerPrefs.GetInt(FoodControl.Cheese.getName(), 0) > 0)
                {
                    temp = (GameObject)Instantiate(cheeseButton, foodAnchor.position, Quaternion.identity);
                    temp.transform.parent = foodAnchor;
                    FoodControl.Cheese.spawnFood();
                    restoreAmount = FoodControl.Cheese.getRestore();
                }
            }
            else if (objClik == burgerButton)
            {
                if (PlayerPrefs.GetInt(FoodControl.Burger.getName(), 0) > 0)
                {
                    temp = (GameObject)Instantiate(burgerButton, foodAnchor.position, Quaternion.identity);
                    temp.transform.parent = foodAnchor;
                    FoodControl.Burger.spawnFood();
                    restoreAmount = FoodControl.Burger.getRestore();
                }
            }
            else if (objClik == breadButton)
            {
                if (PlayerPrefs.GetInt(FoodControl.Bread.getName(), 0) > 0)
                {
                    temp = (GameObject)Instantiate(breadButton, foodAnchor.position, Quaternion.identity);
                    temp.transform.parent = foodAnchor;
                    FoodControl.Bread.spawnFood();
                    restoreAmount = FoodControl.Bread.getRestore();
                }
            }
            else if (objClik == riceButton)
            {
                if (PlayerPrefs.GetInt(FoodControl.Rice.getName(), 0) > 0)
                {
                    temp = (GameObject)Instantiate(riceButton, foodAnchor.position, Quaternion.identity);
                    temp.transform.parent = foodAnchor;
                    FoodControl.Rice.spawnFood();
                    restoreAmount = FoodControl.Rice.getRestore();
                }
            }
            else if (objClik == omleteButton)
            {
                if (PlayerPrefs.GetInt(FoodControl.Omlete.getName(), 0) > 0)
                {
                    temp = (GameObject)Instantiate(omleteButton, foodAnchor.position, Quaternion.identity);
                    temp.transform.parent = foodAnchor;
                    FoodControl.Omlete.spawnFood();
                    restoreAmount = FoodControl.Omlete.getRestore();
                }
            }
            else if (objClik == teaButton)
            {
                if (PlayerPrefs.GetInt(FoodControl.Tea.getName(), 0) > 0)
                {
                    temp = (GameObject)Instantiate(teaButton, foodAnchor.position, Quaternion.identity);
                    temp.transform.parent = foodAnchor;
                    FoodControl.Tea.spawnFood();
                    restoreAmount = FoodControl.Tea.getRestore();
                }
            }
#endregion
			// Each game button passes a fixed name to GamesMenu.choose; note that doodleButton
			// maps to "Jump".
			if(objClik == playButton){
			    GamesMenu.showMenu();
            }
            else if (objClik == pongButton) {
				GamesMenu.choose("Pong");
			} else if (objClik == followButton) {
				GamesMenu.choose("Follow");
			} else if (objClik == bubbleButton) {
				GamesMenu.choose("Bubble");
            } else if (objClik == pianoButton) {
                GamesMenu.choose("Piano");
            } else if (objClik == circleButton) {
                GamesMenu.choose("Circle");
            } else if (objClik == doodleButton)
            {
                GamesMenu.choose("Jump");
            }

			// The back button closes the food menu, shows the coin counter, marks the wardrobe as
			// closed, shows the eyes again and re-enables every collider in toE.
			if(objClik == backButton){
				FoodControl.exitMenu();
				coins.SetActive(true);
                wardrobe.isOpened = false;

                oR.eyes.SetActive(true);
                foreach (GameObject o in oR.toE){
                    o.GetComponent<Collider2D>().enabled = true;
                }
            }
            // Plays the hit clip at full volume through this object's AudioSource.
            foreach (GameObject o in soundPlay){
                if (objClik == o){
                    audio.PlayOneShot(hit, 1);
                }
            }
		}
	}

	/// <summary>
	/// isBusy is set first so that updateBarColor returns early from then on; otherwise
	/// CountControl.Update would repaint the greyed bars on the next frame.
	/// </summary>
	void disableButtons () {
		MonsterControl.isBusy = true;
		foreach (GameObject button in menuButtons) {
			// Only CircleCollider2D is switched off, so a menu button with a different collider
			// type would throw here.
			button.GetComponent<CircleCollider2D>().enabled = false;
		}

		foreach (CountControl.Bar bar in CountControl.Bars) {
			bar.greyedOut = true;
		}

		foreach (SpriteRenderer btnSprite in oR.buttonSprites) {
			btnSprite.color = Color.grey;
		}
	}

	/// <summary>
	/// isBusy is cleared before the greyedOut loop because greyedOut = false calls updateBarColor,
	/// which does nothing while busy. In that case the bars would stay grey.
	/// </summary>
	public static void enableButtons () {
		MonsterControl.isBusy = false;
		// The arrows are re-enabled here as well, although disableButtons does not touch them.
		oR.leftArrow.GetComponent<Collider2D>().enabled = true;
		oR.rightArrow.GetComponent<Collider2D>().enabled = true;
		foreach (GameObject button in oR.menuButtons) {
			button.GetComponent<CircleCollider2D>().enabled = true;
		}
		foreach (CountControl.Bar bar in CountControl.Bars) {
			bar.greyedOut = false;
		}
		
		foreach (SpriteRenderer btnSprite in oR.buttonSprites) {
			btnSprite.color = Color.white;
		}
	}

	/// <summary>
	/// backButton is activated after the loop, so it ends up visible even if it is also listed in
	/// toHide.
	/// </summary>
	public static void hideAllButCoins () {
		foreach (GameObject gO in oR.toHide) {
			gO.SetActive(false);
		}
		oR.backButton.SetActive(true);
	}

	/// <summary>
	/// backButton is hidden after the loop and coins are shown last, so these two end in a fixed
	/// state whatever toHide contains.
	/// </summary>
	public static void showAll () {
		foreach (GameObject gO in oR.toHide) {
            gO.SetActive(true);
		}
		oR.backButton.SetActive(false);
		oR.coins.SetActive(true);
	}


}
