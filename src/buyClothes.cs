using UnityEngine;
using System.Collections;

/// <summary>
/// Wardrobe shop. Each outfit's save key holds 0 for not owned, 1 for owned and 2 for equipped;
/// "currentClothes" holds the index of the equipped outfit, or -1 for none.
/// </summary>
public class buyClothes : MonoBehaviour {

    /// <summary>
    /// Static handle to the live instance, so the nested Clothes class can reach the audio source
    /// and the purchase sound.
    /// </summary>
    private static buyClothes oR;

    readonly int NEGRU_PRICE = 2000;
    readonly int ALBASTRU_PRICE = 1000;
    readonly int PIJAMA_PRICE = 550;
    readonly int PRINT_PRICE = 150;
    readonly int ROZ_PRICE = 400;
    readonly int POLICE_PRICE = 700;
    readonly int DOCTOR_PRICE = 850;
    readonly int ROC_ALB = 300;

    public AudioClip bought;

    /// <summary>
    /// Every per-outfit array shares this order, and it matches the indices given to the Clothes
    /// objects in Start.
    /// </summary>
    public GameObject[] clothesIcon; //print, alb, roz, pijama, police, doctor, albastru, negru

    public GameObject[] clothesSkins; //0 print, 1 alb, 2 roz, 3 pijama, 4 police, 5 doctor, 6 albastru, 7 negru

    public TextMesh[] prices; //print, alb, roz, pijama, police, doctor, albastru, negru
    public GameObject[] coins; //print, alb, roz, pijama, police, doctor, albastru, negru
    public GameObject[] wardrobe;

    public TextMesh coinsText;

    public GameObject[] equipButton; //0 print, 1 alb, 2 roz, 3 pijama, 4 police, 5 doctor, 6 albastru, 7 negru
    public GameObject[] unequipButton; //0 print, 1 alb, 2 roz, 3 pijama, 4 police, 5 doctor, 6 albastru, 7 negru

    GameObject tempObj;

    Clothes Negru, ALbastru, Pijama, Print, RocRoz, Police, Doctor, RocAlb;

    class Clothes
    {
        private int price, clothesIndex;
        private string name;
        private string coinCount = "coinCount";
        public Clothes(int price, string name, int clothesIndex)
        {
            this.price = price;
            this.name = name;
            this.clothesIndex = clothesIndex;
        }

        public int getIndex() {
            return clothesIndex;
        }

        public string getName() {
            return name;
        }

        /// <summary>
        /// Plays the sound before checking ownership, and takes the coins only if the item was
        /// unowned, so a repeat buy costs nothing. Enough-coins checks are done by the caller.
        /// </summary>
        public void buy()
        {
            oR.audio.PlayOneShot(oR.bought, 1);

            int i = PlayerPrefs.GetInt(coinCount, 0);
            // Example: 1000 coins minus the print price of 150 leaves 850 saved.
            i -= price;

            int g = PlayerPrefs.GetInt(name, 0);
            if (g == 0)
            {
                PlayerPrefs.SetInt(name, 1);
                PlayerPrefs.SetInt(coinCount, i);
            }
        }
    }

    static Clothes[] clothesShopItems;

	void Start () {
        oR = this;

        Negru = new Clothes(NEGRU_PRICE, "negruClothes", 7);
        ALbastru = new Clothes(ALBASTRU_PRICE, "albastruClothes", 6);
        Pijama = new Clothes(PIJAMA_PRICE, "pijamaClothes", 3);
        Print = new Clothes(PRINT_PRICE, "printClothes", 0);
        RocRoz = new Clothes(ROZ_PRICE, "rozClothes", 2);
        Police = new Clothes(POLICE_PRICE, "policeClothes", 4);
        Doctor = new Clothes(DOCTOR_PRICE, "doctorClothes", 5);
        RocAlb = new Clothes(ROC_ALB, "albClothes", 1);

        // The order must match the button arrays, because equip and unequip look up
        // clothesShopItems[i] by button index.
        clothesShopItems = new Clothes[] {Print, RocAlb, RocRoz, Pijama, Police, Doctor, ALbastru, Negru};

        prices[7].text = NEGRU_PRICE.ToString();
        prices[6].text = ALBASTRU_PRICE.ToString();
        prices[3].text = PIJAMA_PRICE.ToString();
        prices[0].text = PRINT_PRICE.ToString();
        prices[2].text = ROZ_PRICE.ToString();
        prices[4].text = POLICE_PRICE.ToString();
        prices[5].text = DOCTOR_PRICE.ToString();
        prices[1].text = ROC_ALB.ToString();
	}

    GameObject clickedObject()
    {
        if (Input.GetMouseButtonDown(0))
        {
            Vector3 mousePosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            RaycastHit2D hit = Physics2D.Raycast(mousePosition, Vector2.zero);

            if (hit)
                return Physics2D.OverlapPoint(mousePosition).gameObject;
        }

        return null;
    }

    GameObject clickedObj;
	void Update () {
        // Runs every frame, so the saved equip state keeps driving skins and buttons even without
        // a click.
        CheckClothes();
        if ((clickedObj = clickedObject()) != null)
        {
            if (clickedObj == clothesIcon[0]) //the t-shirt that says print
            {
                // Affordability is read from Coins.coinCount, while buy() takes the coins from the
                // saved "coinCount" key.
                if (Coins.coinCount >= PRINT_PRICE && PlayerPrefs.GetInt(Print.getName(), 0) == 0) //if there are enough coins and the cloth wasn't bought early
                {
                    Print.buy();
                    tempObj = (GameObject)Instantiate(clothesIcon[0], clothesIcon[0].transform.position, Quaternion.identity); //animation for buying
                }
            }else
            if (clickedObj == clothesIcon[1]) //white t-shirt -> ROC alb
            {
                if (Coins.coinCount >= ROC_ALB && PlayerPrefs.GetInt(RocAlb.getName(), 0) == 0) //if there are enough coins and the cloth wasn't bought early
                {
                    RocAlb.buy();
                    tempObj = (GameObject)Instantiate(clothesIcon[1], clothesIcon[1].transform.position, Quaternion.identity); //animation for buying
                }
            }else
            if (clickedObj == clothesIcon[2]) //roz t-shirt -> ROC roz
            {
                if (Coins.coinCount >= ROZ_PRICE && PlayerPrefs.GetInt(RocRoz.getName(), 0) == 0) //if there are enough coins and the cloth wasn't bought early
                {
                    RocRoz.buy();
                    tempObj = (GameObject)Instantiate(clothesIcon[2], clothesIcon[2].transform.position, Quaternion.identity); //animation for buying
                }
            }else
            if (clickedObj == clothesIcon[3]) //pijama clothes
            {
                if (Coins.coinCount >= PIJAMA_PRICE && PlayerPrefs.GetInt(Pijama.getName(), 0) == 0) //if there are enough coins and the cloth wasn't bought early
                {
                    Pijama.buy();
                    tempObj = (GameObject)Instantiate(clothesIcon[3], clothesIcon[3].transform.position, Quaternion.identity); //animation for buying
                }
            }
            else
            if (clickedObj == clothesIcon[4]) //police clothes
            {
                if (Coins.coinCount >= POLICE_PRICE && PlayerPrefs.GetInt(Police.getName(), 0) == 0) //if there are enough coins and the cloth wasn't bought early
                {
                    Police.buy();
                    tempObj = (GameObject)Instantiate(clothesIcon[4], clothesIcon[4].transform.position, Quaternion.identity); //animation for buying
                }
            }else
            if (clickedObj == clothesIcon[5]) //doctor clothes
            {
                if (Coins.coinCount >= DOCTOR_PRICE && PlayerPrefs.GetInt(Doctor.getName(), 0) == 0) //if there are enough coins and the cloth wasn't bought early
                {
                    Doctor.buy();
                    tempObj = (GameObject)Instantiate(clothesIcon[5], clothesIcon[5].transform.position, Quaternion.identity); //animation for buying
                }
            }else
            if (clickedObj == clothesIcon[6]) //blue clothes
            {
                if (Coins.coinCount >= ALBASTRU_PRICE && PlayerPrefs.GetInt(ALbastru.getName(), 0) == 0) //if there are enough coins and the cloth wasn't bought early
                {
                    ALbastru.buy();
                    tempObj = (GameObject)Instantiate(clothesIcon[6], clothesIcon[6].transform.position, Quaternion.identity); //animation for buying
                }
            }else
            if (clickedObj == clothesIcon[7]) //black clothes
            {
                if (Coins.coinCount >= NEGRU_PRICE && PlayerPrefs.GetInt(Negru.getName(), 0) == 0) //if there are enough coins and the cloth wasn't bought early
                {
                    Negru.buy();
                    tempObj = (GameObject)Instantiate(clothesIcon[7], clothesIcon[7].transform.position, Quaternion.identity); //animation for buying
                }
            }else
             //equip and unequip buttons
            {
                for(int i = 0; i < equipButton.Length; i++)
                {
                    if (clickedObj == equipButton[i])
                    {
                        // Marks the chosen outfit as equipped (2), then drops every other owned
                        // outfit back to 1, so only one stays equipped.
                        PlayerPrefs.SetInt(clothesShopItems[i].getName(), 2); //used 2 so that there can't be mutliple equiupped
                        PlayerPrefs.SetInt("currentClothes", i);

                        foreach (Clothes item in clothesShopItems)
                        {
                            if (item.getIndex() != i && PlayerPrefs.GetInt(item.getName(), 0) != 0)
                                PlayerPrefs.SetInt(item.getName(), 1);
                        }
                    }
                }
                
                for(int i = 0; i < unequipButton.Length; i++)
                {
                    if (clickedObj == unequipButton[i])
                    {
                        
                        PlayerPrefs.SetInt(clothesShopItems[i].getName(), 1);
                        // -1 matches no outfit index, so CheckClothes stops re-equipping any of
                        // them.
                        PlayerPrefs.SetInt("currentClothes", -1);
                        foreach (GameObject item in clothesSkins)
                        {
                            item.SetActive(false);
                        }
                    }
                }
            }


            coinsText.text = PlayerPrefs.GetInt("coinCount", 0).ToString();
            
        }
        if (tempObj != null)
        {
            tempObj.transform.position = Vector2.MoveTowards(tempObj.transform.position, new Vector2(tempObj.transform.position.x,tempObj.transform.position.y + 10), 3.0f * Time.deltaTime);
            StartCoroutine(waitAndDestroy(tempObj));
        }


    }

    void CheckClothes() //used to get the saved equip of the clothes
    {
        foreach (Clothes item in clothesShopItems)
        {
            if (PlayerPrefs.GetInt(item.getName(), 0) != 0)
                coins[item.getIndex()].SetActive(false);


            // With no saved choice nothing is equipped.
            if (PlayerPrefs.GetInt("currentClothes", -1) == item.getIndex())
            {
                clothesSkins[item.getIndex()].SetActive(true); //activate the skin, object equpped
                PlayerPrefs.SetInt(item.getName(), 2); //object equipped
            }

            // Owned but not equipped: hide the skin and offer Equip.
            if (PlayerPrefs.GetInt(item.getName(), 0) == 1)
            {
                clothesSkins[item.getIndex()].SetActive(false);
                equipButton[item.getIndex()].SetActive(true);
                unequipButton[item.getIndex()].SetActive(false);
            }else if (PlayerPrefs.GetInt(item.getName(), 0) == 2)
            {
                equipButton[item.getIndex()].SetActive(false);
                unequipButton[item.getIndex()].SetActive(true);
            }
        }
    }

    IEnumerator waitAndDestroy(GameObject newObj)
    {
        yield return new WaitForSeconds(0.3f);
        Destroy(newObj);
    }

   


}
