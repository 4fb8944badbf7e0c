/*
 * Runs a wardrobe screen where a click on an item sprite equips that item or, if it is already
 * worn, takes it off, keeping all state in PlayerPrefs. Start builds four item lists (glasses,
 * hats, clothes, moustaches); each item pairs a PlayerPrefs key with a position used in both a
 * sprite array and a worn-object array. Each frame, Update first shows every item whose key is
 * non-zero. It then turns a left click into a GameObject through clickedObject, matches it against
 * the four sprite arrays and rewrites the item states and the four current-item keys. Last, it
 * reads those keys back and fades the worn sprite in each category. An item's state is 0 while its
 * key has never been set, 1 after it is taken off or replaced, and 2 while it is worn.
 */
using UnityEngine;
// ReSharper disable TooManyChainedReferences

public class wardrobeManager : MonoBehaviour {
    /// <summary>
    /// Clickable glasses sprites. Position k belongs to the Glasses whose index is k, so this array
    /// needs at least nine entries. Update reads glasses[0] through glasses[8] on every click, even
    /// when the click hit an item of another category.
    /// </summary>
    public GameObject[] glasses;

    /// <summary>
    /// Clickable hat sprites, matched by index like glasses. Sixteen entries are needed, because
    /// Update compares hats[15] on every click and checkHat activates positions up to 15.
    /// </summary>
    public GameObject[] hats;

    /// <summary>
    /// Clickable clothes sprites. Eight entries are needed, with position k matching the Clothes
    /// whose index is k.
    /// </summary>
    public GameObject[] clothes;

    /// <summary>
    /// Clickable moustache sprites. Nine entries are needed, because the santa moustache uses index
    /// 8.
    /// </summary>
    public GameObject[] moustaches;

    /// <summary>
    /// Glasses objects shown on the character, at the same positions as the glasses sprites. This
    /// script only deactivates them, when a pair is replaced or taken off, so it needs nine
    /// entries.
    /// </summary>
    public GameObject[] equipedGlasses;

    /// <summary>
    /// Worn hat objects, indexed like hats. The hat equip loops deactivate entries 0 to 15, so
    /// sixteen are needed.
    /// </summary>
    public GameObject[] equipedHats;

    /// <summary>
    /// Worn clothes objects, indexed like clothes. The loops reach index 7, so eight entries are
    /// needed.
    /// </summary>
    public GameObject[] equipedClothes;

    /// <summary>
    /// Worn moustache objects, indexed like moustaches. The loops reach index 8, so nine entries
    /// are needed.
    /// </summary>
    public GameObject[] equipedMoustaches;

    /// <summary>
    /// Copy of the "currentGlasses" key, reread at the end of every Update. -1 means no glasses are
    /// worn; any other value is used directly as a position in glasses.
    /// </summary>
    private int glass;
    /// <summary>
    /// Copy of "currentHat", reread each frame; -1 means no hat, otherwise it is a position in
    /// hats.
    /// </summary>
    private int hat;
    /// <summary>
    /// Copy of "currentClothes", reread each frame; -1 means none, otherwise it is a position in
    /// clothes.
    /// </summary>
    private int cloth;
    /// <summary>
    /// Copy of "currentMoustache", reread each frame; -1 means none, otherwise it is a position in
    /// moustaches.
    /// </summary>
    private int moustache;
    /// <summary>
    /// Result of clickedObject for the current frame, overwritten at the start of each Update's
    /// matching. It is null in every frame without a fresh left-button press on a collider.
    /// </summary>
    GameObject clickedObj = null;

    // Glasses - Name - index
    private Glasses Simplii;
    private Glasses MinionGray;
    private Glasses Tourcoise;
    private Glasses PinkMini;
    private Glasses BlueFlower;
    private Glasses Monoclu;
    private Glasses PinkFlower;
    private Glasses BlueLant;
    private Glasses Flash;
    /// <summary>
    /// All nine glasses in index order. The equip branches walk it to take off every other owned
    /// pair, and checkGlasses walks it to show owned sprites.
    /// </summary>
    private Glasses[] glassesShopItems;

    /// <summary>
    /// Hat items. Their indices are set in Start and do not follow this declaration order, so the
    /// index values decide which hats and equipedHats slots each hat uses.
    /// </summary>
    private Hats Normal;
    private Hats Witch;
    private Hats Angel;
    private Hats Party;
    private Hats Man1;
    private Hats Man2;
    private Hats Police;
    private Hats Cowboy;
    private Hats Santa;
    private Hats Farmer;
    private Hats Pharaoh;
    private Hats Devil;
    private Hats Blonde1;
    private Hats Blonde2;
    private Hats Brown;
    private Hats Afro;
    /// <summary>
    /// All sixteen hats listed in index order, walked by the hat equip loops and by checkHat.
    /// </summary>
    private Hats[] hatShopItems;

    /// <summary>
    /// M3 is declared after M5, and santa before M7, but Start fixes the indices so that santa
    /// takes 8, the last position.
    /// </summary>
    private Moustaches M1;
    private Moustaches M2;
    private Moustaches M4;
    private Moustaches M5;
    private Moustaches M3;
    private Moustaches M6;
    private Moustaches santa;
    private Moustaches M7;
    private Moustaches M8;
    /// <summary>
    /// All nine moustaches in index order, walked by the moustache equip loops and by
    /// checkMoustache.
    /// </summary>
    private Moustaches[] moustacheShopItems;

    /// <summary>
    /// Clothes items. Start gives them indices 0 to 7, unrelated to the order declared here.
    /// </summary>
    private Clothes Print;
    private Clothes RocAlb;
    private Clothes RocRoz;
    private Clothes Pijama;
    private Clothes police;
    private Clothes Doctor;
    private Clothes ALbastru;
    private Clothes Negru;
    /// <summary>
    /// All eight clothes in index order, walked by the clothes equip loops and by checkClothes.
    /// </summary>
    private Clothes[] clothesShopItems;

    // Use this for initialization
    private void Start()
    {

        // Each name string is the PlayerPrefs key that holds that item's 0/1/2 state, so changing
        // one strands whatever state was saved under the old key. Each index must be unique within
        // its category and below the length of both arrays for that category.
        Simplii = new Glasses("simpliiGlasses",0);
        MinionGray = new Glasses("minionsGrayGlasses",1);
        Tourcoise = new Glasses("tourcoiseGlasses",2);
        PinkMini = new Glasses("pinkMinionGlasses",3);
        BlueFlower = new Glasses("blueFlowerGlasses",4);
        Monoclu = new Glasses("monocluGlasses",5);
        PinkFlower = new Glasses("pinkFlowerGlasses",6);
        BlueLant = new Glasses("blueLantGlasses",7);
        Flash = new Glasses("flashGlasses",8);


        // Hat indices are assigned out of declaration order. For example, Normal takes 9, so a
        // click on hats[9] is handled as Normal, and Blonde1 takes 0.
        Normal = new Hats("normalHat",9);
        Witch = new Hats("witchHat",7);
        Angel = new Hats("angelHat",10);
        Party = new Hats("partyHat",4);
        Man1 = new Hats("man1Hat",14);
        Man2 = new Hats("man2Hat",15);
        Police = new Hats("policeHat",5);
        Cowboy = new Hats("cowboyHat",6);
        Santa = new Hats("santaHat",8);
        Farmer = new Hats("farmerHat",1);
        Pharaoh = new Hats("pharaonHat",12);
        Devil = new Hats("devilHat",13);
        Blonde1 = new Hats("blonde1Hat",0);
        Blonde2 = new Hats("blonde2Hat",2);
        Brown = new Hats("brownHat",3);
        Afro = new Hats("afroHat",11);

        // Created in a different order from their indices, but 0 to 7 each appear once. For
        // example, Negru takes 7 and is handled by the clothes[7] branch in Update.
        Negru = new Clothes("negruClothes",7);
        ALbastru = new Clothes("albastruClothes",6);
        Pijama = new Clothes("pijamaClothes",3);
        Print = new Clothes("printClothes",0);
        RocRoz = new Clothes("rozClothes",2);
        police = new Clothes("policeClothes",4);
        Doctor = new Clothes("doctorClothes",5);
        RocAlb = new Clothes("albClothes",1);

        // M1 to M6 take 0 to 5, M7 and M8 take 6 and 7, and santa takes 8, so the santa moustache
        // is the ninth sprite, moustaches[8].
        M1 = new Moustaches("m1Moustache",0);
        M2 = new Moustaches("m2Moustache",1);
        M4 = new Moustaches("m4Moustache",3);
        M5 = new Moustaches("m5Moustache",4);
        M3 = new Moustaches("m3Moustache",2);
        M6 = new Moustaches("m6Moustache",5);
        santa = new Moustaches("santaMoustache",8);
        M7 = new Moustaches("m7Moustache",6);
        M8 = new Moustaches("m8Moustache",7);
        
        // Each shop array is listed by index, so an item's position equals its getIndex. Every
        // lookup still goes through getIndex, so this order only affects the order of iteration,
        // not which sprite or worn object is touched.
        moustacheShopItems = new Moustaches [9] {M1,M2,M3,M4,M5,M6,M7,M8,santa};

        // Print (0) through Negru (7), in index order.
        clothesShopItems = new Clothes[8] { Print, RocAlb, RocRoz, Pijama, police, Doctor, ALbastru, Negru };

        // Sixteen hats in index order: Blonde1 0, Farmer 1, Blonde2 2, Brown 3, Party 4, Police 5,
        // Cowboy 6, Witch 7, Santa 8, Normal 9, Angel 10, Afro 11, Pharaoh 12, Devil 13, Man1 14,
        // Man2 15.
        hatShopItems = new Hats[16] { Blonde1, Farmer, Blonde2, Brown, Party, Police, Cowboy, Witch, Santa, Normal, Angel, Afro, Pharaoh, Devil, Man1, Man2 };

        // Nine glasses, Simplii (0) through Flash (8), in index order.
        glassesShopItems = new Glasses[9] { Simplii, MinionGray, Tourcoise, PinkMini, BlueFlower, Monoclu, PinkFlower, BlueLant, Flash };
    }
    /// <summary>
    /// Returns the GameObject under the mouse in the frame the left button goes down, and null
    /// otherwise. The screen position is converted through Camera.main, so a camera tagged
    /// MainCamera must exist. A 2D raycast with a zero direction only tests the point itself; when
    /// it hits, OverlapPoint supplies the object returned. A click on empty space, or any frame
    /// without a fresh press, yields null, and Update then skips all item matching.
    /// </summary>
    private GameObject clickedObject()
    {
        // GetMouseButtonDown is true only in the frame the press starts, so holding the button
        // toggles an item once, not once per frame.
        if (Input.GetMouseButtonDown(0))
        {
            Vector3 v = Input.mousePosition;
            // Raycast and OverlapPoint take a Vector2, so only x and y of the converted point are
            // used and its z is dropped.
            v = Camera.main.ScreenToWorldPoint(v);

            // With Vector2.zero as the direction, the cast covers only the start point. The hit
            // result converts to true only when a collider was found there.
            RaycastHit2D hit2D = Physics2D.Raycast(v, Vector2.zero);

            if (hit2D)
            {
                // Where colliders overlap under the click, the one with the lowest z is returned.
                return Physics2D.OverlapPoint(v).gameObject;
            }
        }
        // Reached with no press this frame or no collider under the cursor.
        return null;
    }



    // Update is called once per frame
    private void Update () {
        // Owned items are activated before the click is matched, so a sprite whose key became
        // non-zero in an earlier frame is active by the time this frame's click is tested.
        checkGlasses();
        checkHat();
        checkClothes();
        checkMoustache();

        clickedObj = clickedObject();
        // Unity's object test is false for null. Every branch below is a separate if, not else-if,
        // so all 42 comparisons run on each click and each one indexes its array; that is why
        // every sprite array must be fully sized.
        if (clickedObj)
        {
            //verifica ochelarii
            if (clickedObj == glasses[0])
            {
                // Any state other than 2, that is 0 or 1, takes the equip path: Simplii becomes 2
                // and its index 0 becomes currentGlasses. A state of 2 means it is already worn,
                // so the else branch takes it off.
                if (PlayerPrefs.GetInt(Simplii.getName(), 0) != 2)
                {
                    PlayerPrefs.SetInt(Simplii.getName(), 2);
                    PlayerPrefs.SetInt("currentGlasses", Simplii.getIndex());
                    // Every other pair with a non-zero state is set back to 1, its worn object is
                    // hidden and its sprite is restored to full alpha. Pairs still at 0 stay
                    // unowned, and after this branch only the clicked pair holds 2.
                    foreach (Glasses g in glassesShopItems)
                    {
                        // The index test skips Simplii itself. For example, with MinionGray at 2
                        // and Flash at 1, both are rewritten to 1 and equipedGlasses[1] and [8]
                        // are deactivated.
                        if (g.getIndex() != Simplii.getIndex() && PlayerPrefs.GetInt(g.getName(), 0) != 0)
                        {
                            PlayerPrefs.SetInt(g.getName(), 1);
                            equipedGlasses[g.getIndex()].SetActive(false);
                            // Alpha 1 undoes the 0.3 fade that the end of Update puts on the
                            // previously worn sprite.
                            glasses[g.getIndex()].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, 1f);
                        }
                    }
                }
                else
                {
                    // Taking off keeps ownership: the state drops to 1, not 0, so checkGlasses
                    // still shows the sprite next frame.
                    PlayerPrefs.SetInt(Simplii.getName(), 1);
                    // With -1 stored, the fade step at the end of Update skips glasses, and the
                    // alpha reset two lines down keeps this sprite from staying faded.
                    PlayerPrefs.SetInt("currentGlasses", -1);
                    equipedGlasses[Simplii.getIndex()].SetActive(false);
                    glasses[Simplii.getIndex()].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, 1f);
                }

            }
            // MinionGray has index 1, matching glasses[1]. From state 1, a click makes it 2 and
            // sets currentGlasses to 1; a second click returns it to 1 and currentGlasses to -1.
            if (clickedObj == glasses[1])
            {
                if (PlayerPrefs.GetInt(MinionGray.getName(), 0) != 2)
                {
                    PlayerPrefs.SetInt(MinionGray.getName(), 2);
                    PlayerPrefs.SetInt("currentGlasses", MinionGray.getIndex());
                    foreach (Glasses g in glassesShopItems)
                    {
                        // Skips index 1. With Simplii worn, it drops to 1 here and
                        // equipedGlasses[0] is hidden, so switching pairs needs a single click.
                        if (g.getIndex() != MinionGray.getIndex() && PlayerPrefs.GetInt(g.getName(), 0) != 0)
                        {
                            PlayerPrefs.SetInt(g.getName(), 1);
                            equipedGlasses[g.getIndex()].SetActive(false);
                            glasses[g.getIndex()].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, 1f);
                        }
                    }
                }
                else
                {
                    PlayerPrefs.SetInt(MinionGray.getName(), 1);
                    PlayerPrefs.SetInt("currentGlasses", -1);
                    equipedGlasses[MinionGray.getIndex()].SetActive(false);
                    glasses[MinionGray.getIndex()].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, 1f);
                }

            }
            // Tourcoise is index 2. Its key is the string passed to its constructor in Start, so
            // save data lives under that string, not the field name.
            if (clickedObj == glasses[2])
            {
                if (PlayerPrefs.GetInt(Tourcoise.getName(), 0) != 2)
                {
                    PlayerPrefs.SetInt(Tourcoise.getName(), 2);
                    PlayerPrefs.SetInt("currentGlasses", Tourcoise.getIndex());
                    foreach (Glasses g in glassesShopItems)
                    {
                        // Only pairs with a non-zero key are touched, so an unowned pair is not
                        // raised to 1 by equipping Tourcoise.
                        if (g.getIndex() != Tourcoise.getIndex() && PlayerPrefs.GetInt(g.getName(), 0) != 0)
                        {
                            PlayerPrefs.SetInt(g.getName(), 1);
                            equipedGlasses[g.getIndex()].SetActive(false);
                            glasses[g.getIndex()].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, 1f);
                        }
                    }
                }
                else
                {
                    PlayerPrefs.SetInt(Tourcoise.getName(), 1);
                    PlayerPrefs.SetInt("currentGlasses", -1);
                    equipedGlasses[Tourcoise.getIndex()].SetActive(false);
                    glasses[Tourcoise.getIndex()].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, 1f);
                }
            }
            // PinkMini is index 3. The equip path does not test for ownership, so a key still at 0
            // (read from an empty save) also becomes 2 on click.
            if (clickedObj == glasses[3])
            {
                if (PlayerPrefs.GetInt(PinkMini.getName(), 0) != 2)
                {
                    PlayerPrefs.SetInt(PinkMini.getName(), 2);
                    // currentGlasses becomes 3. The end of Update fades glasses[3] to alpha 0.3 in
                    // this same frame.
                    PlayerPrefs.SetInt("currentGlasses", PinkMini.getIndex());
                    foreach (Glasses g in glassesShopItems)
                    {
                        if (g.getIndex() != PinkMini.getIndex() && PlayerPrefs.GetInt(g.getName(), 0) != 0)
                        {
                            PlayerPrefs.SetInt(g.getName(), 1);
                            equipedGlasses[g.getIndex()].SetActive(false);
                            glasses[g.getIndex()].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, 1f);
                        }
                    }
                }
                else
                {
                    PlayerPrefs.SetInt(PinkMini.getName(), 1);
                    PlayerPrefs.SetInt("currentGlasses", -1);
                    equipedGlasses[PinkMini.getIndex()].SetActive(false);
                    glasses[PinkMini.getIndex()].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, 1f);
                }
            }
            // BlueFlower is index 4. The same toggle applies: a state other than 2 equips it, and
            // 2 takes it off.
            if (clickedObj == glasses[4])
            {
                if (PlayerPrefs.GetInt(BlueFlower.getName(), 0) != 2)
                {
                    PlayerPrefs.SetInt(BlueFlower.getName(), 2);
                    // Writing 4 replaces whatever index was stored. The previous pair's sprite was
                    // reset to alpha 1 by the loop below, so only glasses[4] ends up faded.
                    PlayerPrefs.SetInt("currentGlasses", BlueFlower.getIndex());
                    foreach (Glasses g in glassesShopItems)
                    {
                        if (g.getIndex() != BlueFlower.getIndex() && PlayerPrefs.GetInt(g.getName(), 0) != 0)
                        {
                            PlayerPrefs.SetInt(g.getName(), 1);
                            equipedGlasses[g.getIndex()].SetActive(false);
                            glasses[g.getIndex()].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, 1f);
                        }
                    }
                }
                else
                {
                    PlayerPrefs.SetInt(BlueFlower.getName(), 1); // jucator comprat
                    PlayerPrefs.SetInt("currentGlasses", -1);  // jucataor ca si jucator face clic pe obiect si se da-l jos
                    equipedGlasses[BlueFlower.getIndex()].SetActive(false); //dezactivez ochelarii
                    glasses[BlueFlower.getIndex()].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, 1f);
                }
            }
            // Monoclu is index 5. Clicking it while it is worn runs the else branch, which clears
            // currentGlasses to -1.
            if (clickedObj == glasses[5])
            {
                if (PlayerPrefs.GetInt(Monoclu.getName(), 0) != 2)
                {
                    PlayerPrefs.SetInt(Monoclu.getName(), 2);
                    // Stores 5. Any earlier value in currentGlasses is simply overwritten, with no
                    // check of what it held.
                    PlayerPrefs.SetInt("currentGlasses", Monoclu.getIndex());
                    foreach (Glasses g in glassesShopItems)
                    {
                        if (g.getIndex() != Monoclu.getIndex() && PlayerPrefs.GetInt(g.getName(), 0) != 0)
                        {
                            PlayerPrefs.SetInt(g.getName(), 1);
                            equipedGlasses[g.getIndex()].SetActive(false);
                            glasses[g.getIndex()].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, 1f);
                        }
                    }
                }
                else
                {
                    PlayerPrefs.SetInt(Monoclu.getName(), 1);
                    PlayerPrefs.SetInt("currentGlasses", -1);
                    equipedGlasses[Monoclu.getIndex()].SetActive(false);
                    glasses[Monoclu.getIndex()].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, 1f);
                }
            }
            // PinkFlower is index 6, so glasses[6] and equipedGlasses[6] belong to it.
            if (clickedObj == glasses[6])
            {
                if (PlayerPrefs.GetInt(PinkFlower.getName(), 0) != 2)
                {
                    PlayerPrefs.SetInt(PinkFlower.getName(), 2);
                    PlayerPrefs.SetInt("currentGlasses", PinkFlower.getIndex());
                    foreach (Glasses g in glassesShopItems)
                    {
                        // For example, equipping PinkFlower while Monoclu is worn sets Monoclu to
                        // 1, hides equipedGlasses[5] and restores glasses[5] to alpha 1.
                        if (g.getIndex() != PinkFlower.getIndex() && PlayerPrefs.GetInt(g.getName(), 0) != 0)
                        {
                            PlayerPrefs.SetInt(g.getName(), 1);
                            equipedGlasses[g.getIndex()].SetActive(false);
                            glasses[g.getIndex()].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, 1f);
                        }
                    }
                }
                else
                {
                    PlayerPrefs.SetInt(PinkFlower.getName(), 1);
                    PlayerPrefs.SetInt("currentGlasses", -1);
                    equipedGlasses[PinkFlower.getIndex()].SetActive(false);
                    glasses[PinkFlower.getIndex()].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, 1f);
                }
            }
            // BlueLant is index 7, the second-to-last glasses position.
            if (clickedObj == glasses[7])
            {
                if (PlayerPrefs.GetInt(BlueLant.getName(), 0) != 2)
                {
                    PlayerPrefs.SetInt(BlueLant.getName(), 2);
                    // currentGlasses becomes 7, which the fade step reads back at the end of this
                    // same Update.
                    PlayerPrefs.SetInt("currentGlasses", BlueLant.getIndex());
                    foreach (Glasses g in glassesShopItems)
                    {
                        if (g.getIndex() != BlueLant.getIndex() && PlayerPrefs.GetInt(g.getName(), 0) != 0)
                        {
                            PlayerPrefs.SetInt(g.getName(), 1);
                            equipedGlasses[g.getIndex()].SetActive(false);
                            glasses[g.getIndex()].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, 1f);
                        }
                    }
                }
                else
                {
                    PlayerPrefs.SetInt(BlueLant.getName(), 1);
                    PlayerPrefs.SetInt("currentGlasses", -1);
                    equipedGlasses[BlueLant.getIndex()].SetActive(false);
                    glasses[BlueLant.getIndex()].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, 1f);
                }
            }
            // Flash is index 8, the last glasses position, so glasses and equipedGlasses need nine
            // entries for this branch and for the loops above.
            if (clickedObj == glasses[8])
            {
                if (PlayerPrefs.GetInt(Flash.getName(), 0) != 2)
                {
                    PlayerPrefs.SetInt(Flash.getName(), 2);
                    PlayerPrefs.SetInt("currentGlasses", Flash.getIndex());
                    foreach (Glasses g in glassesShopItems)
                    {
                        if (g.getIndex() != Flash.getIndex() && PlayerPrefs.GetInt(g.getName(), 0) != 0)
                        {
                            PlayerPrefs.SetInt(g.getName(), 1);
                            equipedGlasses[g.getIndex()].SetActive(false);
                            glasses[g.getIndex()].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, 1f);
                        }
                    }
                }
                else
                {
                    // Drops Flash to owned but not worn. Its sprite stays active because its key
                    // is still non-zero.
                    PlayerPrefs.SetInt(Flash.getName(), 1);
                    PlayerPrefs.SetInt("currentGlasses", -1);
                    equipedGlasses[Flash.getIndex()].SetActive(false);
                    glasses[Flash.getIndex()].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, 1f);
                }
            }


            //verifica palaria
            if (clickedObj == hats[0])
            {
                // Hats follow the same 0/1/2 states under their own keys, with "currentHat"
                // recording the worn hat. Blonde1 is index 0.
                if (PlayerPrefs.GetInt(Blonde1.getName(), 0) != 2)
                {
                    PlayerPrefs.SetInt(Blonde1.getName(), 2);
                    PlayerPrefs.SetInt("currentHat", Blonde1.getIndex());
                    // The loop covers all sixteen hats. For example, equipping Blonde1 while
                    // Farmer (index 1) is worn sets Farmer to 1, hides equipedHats[1] and restores
                    // hats[1] to alpha 1.
                    foreach (Hats h in hatShopItems)
                    {
                        if (h.getIndex() != Blonde1.getIndex() && PlayerPrefs.GetInt(h.getName(), 0) != 0)
                        {
                            PlayerPrefs.SetInt(h.getName(), 1);
                            equipedHats[h.getIndex()].SetActive(false);
                            hats[h.getIndex()].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, 1f);
                        }
                    }
                }
                else
                {
                    PlayerPrefs.SetInt(Blonde1.getName(), 1);
                    // -1 tells the end of Update not to fade any hat.
                    PlayerPrefs.SetInt("currentHat", -1);
                    equipedHats[Blonde1.getIndex()].SetActive(false);
                    hats[Blonde1.getIndex()].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, 1f);
                }

            }
            // Farmer is index 1, matching hats[1].
            if (clickedObj == hats[1])
            {
                if (PlayerPrefs.GetInt(Farmer.getName(), 0) != 2)
                {
                    PlayerPrefs.SetInt(Farmer.getName(), 2);
                    // currentHat becomes 1, and hats[1] is faded at the end of this Update.
                    PlayerPrefs.SetInt("currentHat", Farmer.getIndex());
                    foreach (Hats h in hatShopItems)
                    {
                        if (h.getIndex() != Farmer.getIndex() && PlayerPrefs.GetInt(h.getName(), 0) != 0)
                        {
                            PlayerPrefs.SetInt(h.getName(), 1);
                            equipedHats[h.getIndex()].SetActive(false);
                            hats[h.getIndex()].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, 1f);
                        }
                    }
                }
                else
                {
                    PlayerPrefs.SetInt(Farmer.getName(), 1);
                    PlayerPrefs.SetInt("currentHat", -1);
                    equipedHats[Farmer.getIndex()].SetActive(false);
                    hats[Farmer.getIndex()].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, 1f);
                }

            }
            // Blonde2 is index 2.
            if (clickedObj == hats[2])
            {
                if (PlayerPrefs.GetInt(Blonde2.getName(), 0) != 2)
                {
                    PlayerPrefs.SetInt(Blonde2.getName(), 2);
                    PlayerPrefs.SetInt("currentHat", Blonde2.getIndex());
                    foreach (Hats h in hatShopItems)
                    {
                        // Skips index 2 only; hats at 0 keep their unowned state.
                        if (h.getIndex() != Blonde2.getIndex() && PlayerPrefs.GetInt(h.getName(), 0) != 0)
                        {
                            PlayerPrefs.SetInt(h.getName(), 1);
                            equipedHats[h.getIndex()].SetActive(false);
                            hats[h.getIndex()].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, 1f);
                        }
                    }
                }
                else
                {
                    PlayerPrefs.SetInt(Blonde2.getName(), 1);
                    PlayerPrefs.SetInt("currentHat", -1);
                    equipedHats[Blonde2.getIndex()].SetActive(false);
                    hats[Blonde2.getIndex()].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, 1f);
                }

            }
            // Brown is index 3.
            if (clickedObj == hats[3])
            {
                if (PlayerPrefs.GetInt(Brown.getName(), 0) != 2)
                {
                    PlayerPrefs.SetInt(Brown.getName(), 2);
                    // Stores 3, replacing the previously worn hat's index.
                    PlayerPrefs.SetInt("currentHat", Brown.getIndex());
                    foreach (Hats h in hatShopItems)
                    {
                        if (h.getIndex() != Brown.getIndex() && PlayerPrefs.GetInt(h.getName(), 0) != 0)
                        {
                            PlayerPrefs.SetInt(h.getName(), 1);
                            equipedHats[h.getIndex()].SetActive(false);
                            hats[h.getIndex()].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, 1f);
                        }
                    }
                }
                else
                {
                    PlayerPrefs.SetInt(Brown.getName(), 1);
                    PlayerPrefs.SetInt("currentHat", -1);
                    equipedHats[Brown.getIndex()].SetActive(false);
                    hats[Brown.getIndex()].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, 1f);
                }

            }
            if (clickedObj == hats[4]) //Party
            {
                // Party is index 4. A second click while it is worn runs the else branch.
                if (PlayerPrefs.GetInt(Party.getName(), 0) != 2)
                {
                    PlayerPrefs.SetInt(Party.getName(), 2);
                    PlayerPrefs.SetInt("currentHat", Party.getIndex());
                    foreach (Hats h in hatShopItems)
                    {
                        if (h.getIndex() != Party.getIndex() && PlayerPrefs.GetInt(h.getName(), 0) != 0)
                        {
                            PlayerPrefs.SetInt(h.getName(), 1);
                            equipedHats[h.getIndex()].SetActive(false);
                            hats[h.getIndex()].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, 1f);
                        }
                    }
                }
                else
                {
                    PlayerPrefs.SetInt(Party.getName(), 1);
                    PlayerPrefs.SetInt("currentHat", -1);
                    equipedHats[Party.getIndex()].SetActive(false);
                    hats[Party.getIndex()].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, 1f);
                }
            }
            // Police is index 5. This is the hat field, distinct from the police clothes field,
            // and each has its own key.
            if (clickedObj == hats[5])
            {
                if (PlayerPrefs.GetInt(Police.getName(), 0) != 2)
                {
                    PlayerPrefs.SetInt(Police.getName(), 2);
                    // currentHat becomes 5.
                    PlayerPrefs.SetInt("currentHat", Police.getIndex());
                    foreach (Hats h in hatShopItems)
                    {
                        if (h.getIndex() != Police.getIndex() && PlayerPrefs.GetInt(h.getName(), 0) != 0)
                        {
                            PlayerPrefs.SetInt(h.getName(), 1);
                            equipedHats[h.getIndex()].SetActive(false);
                            hats[h.getIndex()].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, 1f);
                        }
                    }
                }
                else
                {
                    PlayerPrefs.SetInt(Police.getName(), 1);
                    PlayerPrefs.SetInt("currentHat", -1);
                    equipedHats[Police.getIndex()].SetActive(false);
                    hats[Police.getIndex()].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, 1f);
                }
            }
            // Cowboy is index 6.
            if (clickedObj == hats[6])
            {
                if (PlayerPrefs.GetInt(Cowboy.getName(), 0) != 2)
                {
                    PlayerPrefs.SetInt(Cowboy.getName(), 2);
                    PlayerPrefs.SetInt("currentHat", Cowboy.getIndex());
                    foreach (Hats h in hatShopItems)
                    {
                        // Rewrites every other owned hat to 1, including ones already at 1, which
                        // changes nothing for them.
                        if (h.getIndex() != Cowboy.getIndex() && PlayerPrefs.GetInt(h.getName(), 0) != 0)
                        {
                            PlayerPrefs.SetInt(h.getName(), 1);
                            equipedHats[h.getIndex()].SetActive(false);
                            hats[h.getIndex()].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, 1f);
                        }
                    }
                }
                else
                {
                    PlayerPrefs.SetInt(Cowboy.getName(), 1);
                    PlayerPrefs.SetInt("currentHat", -1);
                    equipedHats[Cowboy.getIndex()].SetActive(false);
                    hats[Cowboy.getIndex()].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, 1f);
                }
            }
            // Witch is declared second among the hats but has index 7, so it is hats[7] here and
            // sits at position 7 of hatShopItems.
            if (clickedObj == hats[7])
            {
                if (PlayerPrefs.GetInt(Witch.getName(), 0) != 2)
                {
                    PlayerPrefs.SetInt(Witch.getName(), 2);
                    // Stores 7, which the fade step then uses as hats[7].
                    PlayerPrefs.SetInt("currentHat", Witch.getIndex());
                    foreach (Hats h in hatShopItems)
                    {
                        if (h.getIndex() != Witch.getIndex() && PlayerPrefs.GetInt(h.getName(), 0) != 0)
                        {
                            PlayerPrefs.SetInt(h.getName(), 1);
                            equipedHats[h.getIndex()].SetActive(false);
                            hats[h.getIndex()].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, 1f);
                        }
                    }
                }
                else
                {
                    PlayerPrefs.SetInt(Witch.getName(), 1);
                    PlayerPrefs.SetInt("currentHat", -1);
                    equipedHats[Witch.getIndex()].SetActive(false);
                    hats[Witch.getIndex()].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, 1f);
                }
            }
            // Santa is index 8. This hat is distinct from the santa moustache and keeps its own
            // key.
            if (clickedObj == hats[8])
            {
                if (PlayerPrefs.GetInt(Santa.getName(), 0) != 2)
                {
                    PlayerPrefs.SetInt(Santa.getName(), 2);
                    // currentHat becomes 8.
                    PlayerPrefs.SetInt("currentHat", Santa.getIndex());
                    foreach (Hats h in hatShopItems)
                    {
                        if (h.getIndex() != Santa.getIndex() && PlayerPrefs.GetInt(h.getName(), 0) != 0)
                        {
                            PlayerPrefs.SetInt(h.getName(), 1);
                            equipedHats[h.getIndex()].SetActive(false);
                            hats[h.getIndex()].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, 1f);
                        }
                    }
                }
                else
                {
                    PlayerPrefs.SetInt(Santa.getName(), 1);
                    PlayerPrefs.SetInt("currentHat", -1);
                    equipedHats[Santa.getIndex()].SetActive(false);
                    hats[Santa.getIndex()].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, 1f);
                }
            }
            // Normal was the first hat constructed in Start but carries index 9, so it answers to
            // hats[9].
            if (clickedObj == hats[9])
            {
                if (PlayerPrefs.GetInt(Normal.getName(), 0) != 2)
                {
                    PlayerPrefs.SetInt(Normal.getName(), 2);
                    // Stores 9.
                    PlayerPrefs.SetInt("currentHat", Normal.getIndex());
                    foreach (Hats h in hatShopItems)
                    {
                        if (h.getIndex() != Normal.getIndex() && PlayerPrefs.GetInt(h.getName(), 0) != 0)
                        {
                            PlayerPrefs.SetInt(h.getName(), 1);
                            equipedHats[h.getIndex()].SetActive(false);
                            hats[h.getIndex()].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, 1f);
                        }
                    }
                }
                else
                {
                    PlayerPrefs.SetInt(Normal.getName(), 1);
                    PlayerPrefs.SetInt("currentHat", -1);
                    equipedHats[Normal.getIndex()].SetActive(false);
                    hats[Normal.getIndex()].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, 1f);
                }
            }
            // Angel is index 10.
            if (clickedObj == hats[10])
            {
                if (PlayerPrefs.GetInt(Angel.getName(), 0) != 2)
                {
                    PlayerPrefs.SetInt(Angel.getName(), 2);
                    PlayerPrefs.SetInt("currentHat", Angel.getIndex());
                    foreach (Hats h in hatShopItems)
                    {
                        // For example, with Normal worn, equipping Angel drops Normal to 1 and
                        // hides equipedHats[9].
                        if (h.getIndex() != Angel.getIndex() && PlayerPrefs.GetInt(h.getName(), 0) != 0)
                        {
                            PlayerPrefs.SetInt(h.getName(), 1);
                            equipedHats[h.getIndex()].SetActive(false);
                            hats[h.getIndex()].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, 1f);
                        }
                    }
                }
                else
                {
                    PlayerPrefs.SetInt(Angel.getName(), 1);
                    PlayerPrefs.SetInt("currentHat", -1);
                    equipedHats[Angel.getIndex()].SetActive(false);
                    hats[Angel.getIndex()].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, 1f);
                }
            }
            // Afro is index 11.
            if (clickedObj == hats[11])
            {
                if (PlayerPrefs.GetInt(Afro.getName(), 0) != 2)
                {
                    PlayerPrefs.SetInt(Afro.getName(), 2);
                    // currentHat becomes 11.
                    PlayerPrefs.SetInt("currentHat", Afro.getIndex());
                    foreach (Hats h in hatShopItems)
                    {
                        if (h.getIndex() != Afro.getIndex() && PlayerPrefs.GetInt(h.getName(), 0) != 0)
                        {
                            PlayerPrefs.SetInt(h.getName(), 1);
                            equipedHats[h.getIndex()].SetActive(false);
                            hats[h.getIndex()].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, 1f);
                        }
                    }
                }
                else
                {
                    PlayerPrefs.SetInt(Afro.getName(), 1);
                    PlayerPrefs.SetInt("currentHat", -1);
                    equipedHats[Afro.getIndex()].SetActive(false);
                    hats[Afro.getIndex()].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, 1f);
                }
            }
            // Pharaoh is index 12. Its key is pharaonHat, the string given in Start, not the field
            // name.
            if (clickedObj == hats[12])
            {
                if (PlayerPrefs.GetInt(Pharaoh.getName(), 0) != 2)
                {
                    PlayerPrefs.SetInt(Pharaoh.getName(), 2);
                    // Stores 12.
                    PlayerPrefs.SetInt("currentHat", Pharaoh.getIndex());
                    foreach (Hats h in hatShopItems)
                    {
                        if (h.getIndex() != Pharaoh.getIndex() && PlayerPrefs.GetInt(h.getName(), 0) != 0)
                        {
                            PlayerPrefs.SetInt(h.getName(), 1);
                            equipedHats[h.getIndex()].SetActive(false);
                            hats[h.getIndex()].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, 1f);
                        }
                    }
                }
                else
                {
                    PlayerPrefs.SetInt(Pharaoh.getName(), 1);
                    PlayerPrefs.SetInt("currentHat", -1);
                    equipedHats[Pharaoh.getIndex()].SetActive(false);
                    hats[Pharaoh.getIndex()].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, 1f);
                }
            }
            // Devil is index 13.
            if (clickedObj == hats[13])
            {
                if (PlayerPrefs.GetInt(Devil.getName(), 0) != 2)
                {
                    PlayerPrefs.SetInt(Devil.getName(), 2);
                    // currentHat becomes 13.
                    PlayerPrefs.SetInt("currentHat", Devil.getIndex());
                    foreach (Hats h in hatShopItems)
                    {
                        if (h.getIndex() != Devil.getIndex() && PlayerPrefs.GetInt(h.getName(), 0) != 0)
                        {
                            PlayerPrefs.SetInt(h.getName(), 1);
                            equipedHats[h.getIndex()].SetActive(false);
                            hats[h.getIndex()].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, 1f);
                        }
                    }
                }
                else
                {
                    PlayerPrefs.SetInt(Devil.getName(), 1);
                    PlayerPrefs.SetInt("currentHat", -1);
                    equipedHats[Devil.getIndex()].SetActive(false);
                    hats[Devil.getIndex()].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, 1f);
                }
            }
            // Man1 is index 14.
            if (clickedObj == hats[14])
            {
                if (PlayerPrefs.GetInt(Man1.getName(), 0) != 2)
                {
                    PlayerPrefs.SetInt(Man1.getName(), 2);
                    // Stores 14.
                    PlayerPrefs.SetInt("currentHat", Man1.getIndex());
                    foreach (Hats h in hatShopItems)
                    {
                        if (h.getIndex() != Man1.getIndex() && PlayerPrefs.GetInt(h.getName(), 0) != 0)
                        {
                            PlayerPrefs.SetInt(h.getName(), 1);
                            equipedHats[h.getIndex()].SetActive(false);
                            hats[h.getIndex()].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, 1f);
                        }
                    }
                }
                else
                {
                    PlayerPrefs.SetInt(Man1.getName(), 1);
                    PlayerPrefs.SetInt("currentHat", -1);
                    equipedHats[Man1.getIndex()].SetActive(false);
                    hats[Man1.getIndex()].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, 1f);
                }
            }
            // Man2 is index 15, the last hat, so hats and equipedHats need sixteen entries.
            if (clickedObj == hats[15])
            {
                if (PlayerPrefs.GetInt(Man2.getName(), 0) != 2)
                {
                    PlayerPrefs.SetInt(Man2.getName(), 2);
                    PlayerPrefs.SetInt("currentHat", Man2.getIndex());
                    foreach (Hats h in hatShopItems)
                    {
                        if (h.getIndex() != Man2.getIndex() && PlayerPrefs.GetInt(h.getName(), 0) != 0)
                        {
                            PlayerPrefs.SetInt(h.getName(), 1);
                            equipedHats[h.getIndex()].SetActive(false);
                            hats[h.getIndex()].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, 1f);
                        }
                    }
                }
                else
                {
                    PlayerPrefs.SetInt(Man2.getName(), 1);
                    // Clears the worn hat. The sprite stays active, because the key is now 1.
                    PlayerPrefs.SetInt("currentHat", -1);
                    equipedHats[Man2.getIndex()].SetActive(false);
                    hats[Man2.getIndex()].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, 1f);
                }
            }


            // verifica hainele
            if (clickedObj == clothes[0])
            {
                // Clothes use the same states, with "currentClothes" recording the worn outfit.
                // Print is index 0.
                if (PlayerPrefs.GetInt(Print.getName(), 0) != 2)
                {
                    PlayerPrefs.SetInt(Print.getName(), 2);
                    PlayerPrefs.SetInt("currentClothes", Print.getIndex());
                    // Walks all eight clothes, taking off every other owned item.
                    foreach (Clothes c in clothesShopItems)
                    {
                        if (c.getIndex() != Print.getIndex() && PlayerPrefs.GetInt(c.getName(), 0) != 0)
                        {
                            PlayerPrefs.SetInt(c.getName(), 1);
                            equipedClothes[c.getIndex()].SetActive(false);
                            clothes[c.getIndex()].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, 1f);
                        }
                    }
                }
                else
                {
                    PlayerPrefs.SetInt(Print.getName(), 1);
                    // -1 stops the end-of-frame fade for clothes.
                    PlayerPrefs.SetInt("currentClothes", -1);
                    equipedClothes[Print.getIndex()].SetActive(false);
                    clothes[Print.getIndex()].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, 1f);
                }

            }
            // RocAlb is index 1. Its key is albClothes as set in Start.
            if (clickedObj == clothes[1])
            {
                if (PlayerPrefs.GetInt(RocAlb.getName(), 0) != 2)
                {
                    PlayerPrefs.SetInt(RocAlb.getName(), 2);
                    // currentClothes becomes 1.
                    PlayerPrefs.SetInt("currentClothes", RocAlb.getIndex());
                    foreach (Clothes c in clothesShopItems)
                    {
                        if (c.getIndex() != RocAlb.getIndex() && PlayerPrefs.GetInt(c.getName(), 0) != 0)
                        {
                            PlayerPrefs.SetInt(c.getName(), 1);
                            equipedClothes[c.getIndex()].SetActive(false);
                            clothes[c.getIndex()].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, 1f);
                        }
                    }
                }
                else
                {
                    PlayerPrefs.SetInt(RocAlb.getName(), 1);
                    PlayerPrefs.SetInt("currentClothes", -1);
                    equipedClothes[RocAlb.getIndex()].SetActive(false);
                    clothes[RocAlb.getIndex()].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, 1f);
                }

            }
            // RocRoz is index 2. Its key is rozClothes.
            if (clickedObj == clothes[2])
            {
                if (PlayerPrefs.GetInt(RocRoz.getName(), 0) != 2)
                {
                    PlayerPrefs.SetInt(RocRoz.getName(), 2);
                    // Stores 2.
                    PlayerPrefs.SetInt("currentClothes", RocRoz.getIndex());
                    foreach (Clothes c in clothesShopItems)
                    {
                        if (c.getIndex() != RocRoz.getIndex() && PlayerPrefs.GetInt(c.getName(), 0) != 0)
                        {
                            PlayerPrefs.SetInt(c.getName(), 1);
                            equipedClothes[c.getIndex()].SetActive(false);
                            clothes[c.getIndex()].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, 1f);
                        }
                    }
                }
                else
                {
                    PlayerPrefs.SetInt(RocRoz.getName(), 1);
                    PlayerPrefs.SetInt("currentClothes", -1);
                    equipedClothes[RocRoz.getIndex()].SetActive(false);
                    clothes[RocRoz.getIndex()].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, 1f);
                }

            }
            // Pijama is index 3.
            if (clickedObj == clothes[3])
            {
                if (PlayerPrefs.GetInt(Pijama.getName(), 0) != 2)
                {
                    PlayerPrefs.SetInt(Pijama.getName(), 2);
                    // currentClothes becomes 3.
                    PlayerPrefs.SetInt("currentClothes", Pijama.getIndex());
                    foreach (Clothes c in clothesShopItems)
                    {
                        if (c.getIndex() != Pijama.getIndex() && PlayerPrefs.GetInt(c.getName(), 0) != 0)
                        {
                            PlayerPrefs.SetInt(c.getName(), 1);
                            equipedClothes[c.getIndex()].SetActive(false);
                            clothes[c.getIndex()].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, 1f);
                        }
                    }
                }
                else
                {
                    PlayerPrefs.SetInt(Pijama.getName(), 1);
                    PlayerPrefs.SetInt("currentClothes", -1);
                    equipedClothes[Pijama.getIndex()].SetActive(false);
                    clothes[Pijama.getIndex()].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, 1f);
                }

            }
            if (clickedObj == clothes[4])
            {
                // police here is the Clothes field, separate from the Police hat. Its key is
                // policeClothes and its index is 4.
                if (PlayerPrefs.GetInt(police.getName(), 0) != 2)
                {
                    PlayerPrefs.SetInt(police.getName(), 2);
                    // Stores 4.
                    PlayerPrefs.SetInt("currentClothes", police.getIndex());
                    foreach (Clothes c in clothesShopItems)
                    {
                        if (c.getIndex() != police.getIndex() && PlayerPrefs.GetInt(c.getName(), 0) != 0)
                        {
                            PlayerPrefs.SetInt(c.getName(), 1);
                            equipedClothes[c.getIndex()].SetActive(false);
                            clothes[c.getIndex()].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, 1f);
                        }
                    }
                }
                else
                {
                    PlayerPrefs.SetInt(police.getName(), 1);
                    PlayerPrefs.SetInt("currentClothes", -1);
                    equipedClothes[police.getIndex()].SetActive(false);
                    clothes[police.getIndex()].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, 1f);
                }

            }
            // Doctor is index 5.
            if (clickedObj == clothes[5])
            {
                if (PlayerPrefs.GetInt(Doctor.getName(), 0) != 2)
                {
                    PlayerPrefs.SetInt(Doctor.getName(), 2);
                    PlayerPrefs.SetInt("currentClothes", Doctor.getIndex());
                    foreach (Clothes c in clothesShopItems)
                    {
                        // For example, equipping Doctor while police is worn sets police to 1,
                        // hides equipedClothes[4] and restores clothes[4] to alpha 1.
                        if (c.getIndex() != Doctor.getIndex() && PlayerPrefs.GetInt(c.getName(), 0) != 0)
                        {
                            PlayerPrefs.SetInt(c.getName(), 1);
                            equipedClothes[c.getIndex()].SetActive(false);
                            clothes[c.getIndex()].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, 1f);
                        }
                    }
                }
                else
                {
                    PlayerPrefs.SetInt(Doctor.getName(), 1);
                    PlayerPrefs.SetInt("currentClothes", -1);
                    equipedClothes[Doctor.getIndex()].SetActive(false);
                    clothes[Doctor.getIndex()].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, 1f);
                }

            }
            // ALbastru is index 6.
            if (clickedObj == clothes[6])
            {
                if (PlayerPrefs.GetInt(ALbastru.getName(), 0) != 2)
                {
                    PlayerPrefs.SetInt(ALbastru.getName(), 2);
                    // currentClothes becomes 6.
                    PlayerPrefs.SetInt("currentClothes", ALbastru.getIndex());
                    foreach (Clothes c in clothesShopItems)
                    {
                        if (c.getIndex() != ALbastru.getIndex() && PlayerPrefs.GetInt(c.getName(), 0) != 0)
                        {
                            PlayerPrefs.SetInt(c.getName(), 1);
                            equipedClothes[c.getIndex()].SetActive(false);
                            clothes[c.getIndex()].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, 1f);
                        }
                    }
                }
                else
                {
                    PlayerPrefs.SetInt(ALbastru.getName(), 1);
                    PlayerPrefs.SetInt("currentClothes", -1);
                    equipedClothes[ALbastru.getIndex()].SetActive(false);
                    clothes[ALbastru.getIndex()].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, 1f);
                }

            }
            // Negru is index 7, the last clothes position, so both clothes arrays need eight
            // entries.
            if (clickedObj == clothes[7])
            {
                if (PlayerPrefs.GetInt(Negru.getName(), 0) != 2)
                {
                    PlayerPrefs.SetInt(Negru.getName(), 2);
                    PlayerPrefs.SetInt("currentClothes", Negru.getIndex());
                    foreach (Clothes c in clothesShopItems)
                    {
                        if (c.getIndex() != Negru.getIndex() && PlayerPrefs.GetInt(c.getName(), 0) != 0)
                        {
                            PlayerPrefs.SetInt(c.getName(), 1);
                            equipedClothes[c.getIndex()].SetActive(false);
                            clothes[c.getIndex()].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, 1f);
                        }
                    }
                }
                else
                {
                    PlayerPrefs.SetInt(Negru.getName(), 1);
                    // Clears the worn clothes. Negru remains owned at state 1.
                    PlayerPrefs.SetInt("currentClothes", -1);
                    equipedClothes[Negru.getIndex()].SetActive(false);
                    clothes[Negru.getIndex()].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, 1f);
                }
            }
            //verifica mustata
            if (clickedObj == moustaches[0])
            {
                // Moustaches use the same states, with "currentMoustache" recording the worn one.
                // M1 is index 0.
                if (PlayerPrefs.GetInt(M1.getName(), 0) != 2)
                {
                    PlayerPrefs.SetInt(M1.getName(), 2);
                    PlayerPrefs.SetInt("currentMoustache", M1.getIndex());
                    // The loop variable is named c, but it walks moustacheShopItems, all nine
                    // moustaches.
                    foreach (Moustaches c in moustacheShopItems)
                    {
                        if (c.getIndex() != M1.getIndex() && PlayerPrefs.GetInt(c.getName(), 0) != 0)
                        {
                            PlayerPrefs.SetInt(c.getName(), 1);
                            equipedMoustaches[c.getIndex()].SetActive(false);
                            moustaches[c.getIndex()].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, 1f);
                        }
                    }
                }
                else
                {
                    PlayerPrefs.SetInt(M1.getName(), 1);
                    // -1 stops the end-of-frame fade for moustaches.
                    PlayerPrefs.SetInt("currentMoustache", -1);
                    equipedMoustaches[M1.getIndex()].SetActive(false);
                    moustaches[M1.getIndex()].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, 1f);
                }

            }
            // M2 is index 1.
            if (clickedObj == moustaches[1])
            {
                if (PlayerPrefs.GetInt(M2.getName(), 0) != 2)
                {
                    PlayerPrefs.SetInt(M2.getName(), 2);
                    // currentMoustache becomes 1.
                    PlayerPrefs.SetInt("currentMoustache", M2.getIndex());
                    foreach (Moustaches c in moustacheShopItems)
                    {
                        if (c.getIndex() != M2.getIndex() && PlayerPrefs.GetInt(c.getName(), 0) != 0)
                        {
                            PlayerPrefs.SetInt(c.getName(), 1);
                            equipedMoustaches[c.getIndex()].SetActive(false);
                            moustaches[c.getIndex()].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, 1f);
                        }
                    }
                }
                else
                {
                    PlayerPrefs.SetInt(M2.getName(), 1);
                    PlayerPrefs.SetInt("currentMoustache", -1);
                    equipedMoustaches[M2.getIndex()].SetActive(false);
                    moustaches[M2.getIndex()].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, 1f);
                }

            }
            // M3 is index 2, even though it was declared after M5.
            if (clickedObj == moustaches[2])
            {
                if (PlayerPrefs.GetInt(M3.getName(), 0) != 2)
                {
                    PlayerPrefs.SetInt(M3.getName(), 2);
                    // Stores 2.
                    PlayerPrefs.SetInt("currentMoustache", M3.getIndex());
                    foreach (Moustaches c in moustacheShopItems)
                    {
                        if (c.getIndex() != M3.getIndex() && PlayerPrefs.GetInt(c.getName(), 0) != 0)
                        {
                            PlayerPrefs.SetInt(c.getName(), 1);
                            equipedMoustaches[c.getIndex()].SetActive(false);
                            moustaches[c.getIndex()].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, 1f);
                        }
                    }
                }
                else
                {
                    PlayerPrefs.SetInt(M3.getName(), 1);
                    PlayerPrefs.SetInt("currentMoustache", -1);
                    equipedMoustaches[M3.getIndex()].SetActive(false);
                    moustaches[M3.getIndex()].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, 1f);
                }

            }
            // M4 is index 3.
            if (clickedObj == moustaches[3])
            {
                if (PlayerPrefs.GetInt(M4.getName(), 0) != 2)
                {
                    PlayerPrefs.SetInt(M4.getName(), 2);
                    // currentMoustache becomes 3.
                    PlayerPrefs.SetInt("currentMoustache", M4.getIndex());
                    foreach (Moustaches c in moustacheShopItems)
                    {
                        if (c.getIndex() != M4.getIndex() && PlayerPrefs.GetInt(c.getName(), 0) != 0)
                        {
                            PlayerPrefs.SetInt(c.getName(), 1);
                            equipedMoustaches[c.getIndex()].SetActive(false);
                            moustaches[c.getIndex()].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, 1f);
                        }
                    }
                }
                else
                {
                    PlayerPrefs.SetInt(M4.getName(), 1);
                    PlayerPrefs.SetInt("currentMoustache", -1);
                    equipedMoustaches[M4.getIndex()].SetActive(false);
                    moustaches[M4.getIndex()].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, 1f);
                }

            }
            // M5 is index 4.
            if (clickedObj == moustaches[4])
            {
                if (PlayerPrefs.GetInt(M5.getName(), 0) != 2)
                {
                    PlayerPrefs.SetInt(M5.getName(), 2);
                    // Stores 4.
                    PlayerPrefs.SetInt("currentMoustache", M5.getIndex());
                    foreach (Moustaches c in moustacheShopItems)
                    {
                        if (c.getIndex() != M5.getIndex() && PlayerPrefs.GetInt(c.getName(), 0) != 0)
                        {
                            PlayerPrefs.SetInt(c.getName(), 1);
                            equipedMoustaches[c.getIndex()].SetActive(false);
                            moustaches[c.getIndex()].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, 1f);
                        }
                    }
                }
                else
                {
                    PlayerPrefs.SetInt(M5.getName(), 1);
                    PlayerPrefs.SetInt("currentMoustache", -1);
                    equipedMoustaches[M5.getIndex()].SetActive(false);
                    moustaches[M5.getIndex()].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, 1f);
                }

            }
            // M6 is index 5.
            if (clickedObj == moustaches[5])
            {
                if (PlayerPrefs.GetInt(M6.getName(), 0) != 2)
                {
                    PlayerPrefs.SetInt(M6.getName(), 2);
                    // currentMoustache becomes 5.
                    PlayerPrefs.SetInt("currentMoustache", M6.getIndex());
                    foreach (Moustaches c in moustacheShopItems)
                    {
                        if (c.getIndex() != M6.getIndex() && PlayerPrefs.GetInt(c.getName(), 0) != 0)
                        {
                            PlayerPrefs.SetInt(c.getName(), 1);
                            equipedMoustaches[c.getIndex()].SetActive(false);
                            moustaches[c.getIndex()].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, 1f);
                        }
                    }
                }
                else
                {
                    PlayerPrefs.SetInt(M6.getName(), 1);
                    PlayerPrefs.SetInt("currentMoustache", -1);
                    equipedMoustaches[M6.getIndex()].SetActive(false);
                    moustaches[M6.getIndex()].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, 1f);
                }

            }
            // M7 is index 6.
            if (clickedObj == moustaches[6])
            {
                if (PlayerPrefs.GetInt(M7.getName(), 0) != 2)
                {
                    PlayerPrefs.SetInt(M7.getName(), 2);
                    // Stores 6.
                    PlayerPrefs.SetInt("currentMoustache", M7.getIndex());
                    foreach (Moustaches c in moustacheShopItems)
                    {
                        if (c.getIndex() != M7.getIndex() && PlayerPrefs.GetInt(c.getName(), 0) != 0)
                        {
                            PlayerPrefs.SetInt(c.getName(), 1);
                            equipedMoustaches[c.getIndex()].SetActive(false);
                            moustaches[c.getIndex()].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, 1f);
                        }
                    }
                }
                else
                {
                    PlayerPrefs.SetInt(M7.getName(), 1);
                    PlayerPrefs.SetInt("currentMoustache", -1);
                    equipedMoustaches[M7.getIndex()].SetActive(false);
                    moustaches[M7.getIndex()].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, 1f);
                }

            }
            // M8 is index 7.
            if (clickedObj == moustaches[7])
            {
                if (PlayerPrefs.GetInt(M8.getName(), 0) != 2)
                {
                    PlayerPrefs.SetInt(M8.getName(), 2);
                    PlayerPrefs.SetInt("currentMoustache", M8.getIndex());
                    foreach (Moustaches c in moustacheShopItems)
                    {
                        // For example, equipping M8 while M7 is worn drops M7 to 1 and hides
                        // equipedMoustaches[6].
                        if (c.getIndex() != M8.getIndex() && PlayerPrefs.GetInt(c.getName(), 0) != 0)
                        {
                            PlayerPrefs.SetInt(c.getName(), 1);
                            equipedMoustaches[c.getIndex()].SetActive(false);
                            moustaches[c.getIndex()].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, 1f);
                        }
                    }
                }
                else
                {
                    PlayerPrefs.SetInt(M8.getName(), 1);
                    PlayerPrefs.SetInt("currentMoustache", -1);
                    equipedMoustaches[M8.getIndex()].SetActive(false);
                    moustaches[M8.getIndex()].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, 1f);
                }

            }
            // santa is the moustache field, not the Santa hat. Index 8 makes it moustaches[8], the
            // last position.
            if (clickedObj == moustaches[8])
            {
                if (PlayerPrefs.GetInt(santa.getName(), 0) != 2)
                {
                    PlayerPrefs.SetInt(santa.getName(), 2);
                    // currentMoustache becomes 8.
                    PlayerPrefs.SetInt("currentMoustache", santa.getIndex());
                    foreach (Moustaches c in moustacheShopItems)
                    {
                        if (c.getIndex() != santa.getIndex() && PlayerPrefs.GetInt(c.getName(), 0) != 0)
                        {
                            PlayerPrefs.SetInt(c.getName(), 1);
                            equipedMoustaches[c.getIndex()].SetActive(false);
                            moustaches[c.getIndex()].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, 1f);
                        }
                    }
                }
                else
                {
                    PlayerPrefs.SetInt(santa.getName(), 1);
                    PlayerPrefs.SetInt("currentMoustache", -1);
                    equipedMoustaches[santa.getIndex()].SetActive(false);
                    moustaches[santa.getIndex()].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, 1f);
                }

            }
        }

        // A key never written reads -1, so on a fresh save nothing is faded as worn.
        glass = PlayerPrefs.GetInt("currentGlasses", -1);
        hat = PlayerPrefs.GetInt("currentHat", -1);
        cloth = PlayerPrefs.GetInt("currentClothes", -1);
        moustache = PlayerPrefs.GetInt("currentMoustache", -1);

        // The stored value is used directly as an array position. The only values written here are
        // getIndex results or -1, so it stays between 0 and 8 for glasses.
        if (glass!=-1)
        {
            // Only alpha changes and RGB stays white. This runs every frame, so the worn sprite
            // stays at 0.3 until a click handler resets it to 1.
            glasses[glass].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, 0.3f);
        }
        // Hat indices written here run from 0 to 15.
        if (hat != -1)
        {
            hats[hat].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, 0.3f);
        }
        // Clothes indices written here run from 0 to 7.
        if (cloth != -1)
        {
            clothes[cloth].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, 0.3f);
        }
        // Moustache indices written here run from 0 to 8.
        if (moustache != -1)
        {
            moustaches[moustache].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, 0.3f);
        }
        
	}

    /// <summary>
    /// Activates the sprite of every pair whose key is 1 or 2 and leaves pairs at 0 as they are. It
    /// never deactivates anything, so a sprite once shown stays active for as long as this
    /// component runs.
    /// </summary>
    private void checkGlasses()
    {
        foreach (Glasses g in glassesShopItems)
        {
            // A key never written reads 0 here, so an item counts as owned only after something
            // stores 1 or 2 under its name.
            if (PlayerPrefs.GetInt(g.getName(), 0) != 0)
            {
                glasses[g.getIndex()].SetActive(true);
            }
        }
    }
    /// <summary>
    /// Activates every hat sprite whose key is non-zero, walking all sixteen hats by index. It
    /// never hides a sprite.
    /// </summary>
    private void checkHat()
    {
        foreach (Hats h in hatShopItems)
        {
            // States 1 and 2 both show the sprite, so a worn hat is visible as well as an owned
            // one.
            if (PlayerPrefs.GetInt(h.getName(), 0) != 0)
            {
                hats[h.getIndex()].SetActive(true);
            }
        }
    }
    /// <summary>
    /// Activates every owned moustache sprite by index, including santa at moustaches[8].
    /// </summary>
    private void checkMoustache()
    {
        foreach (Moustaches m in moustacheShopItems)
        {
            // A key left at 0 is skipped, leaving that sprite's active state unchanged.
            if (PlayerPrefs.GetInt(m.getName(), 0) != 0)
            {
                moustaches[m.getIndex()].SetActive(true);
            }
        }
    }
    /// <summary>
    /// Activates every owned clothes sprite by index, 0 to 7.
    /// </summary>
    private void checkClothes()
    {
        foreach (Clothes c in clothesShopItems)
        {
            // Owned and worn clothes are both shown; only state 0 is skipped.
            if (PlayerPrefs.GetInt(c.getName(), 0) != 0)
            {
                clothes[c.getIndex()].SetActive(true);
            }
        }
    }
    /// <summary>
    /// Pairs a PlayerPrefs key with a position shared by a category's sprite array and its
    /// worn-object array. Both fields are public and set only in the subclass constructors.
    /// getIndex and getName return them unchanged, and Update compares getIndex values to tell the
    /// clicked item apart from the others in its category.
    /// </summary>
    private class Objects
    {
        /// <summary>
        /// Position in both arrays of the item's category. It must be unique within the category,
        /// because the equip loops skip the clicked item by index equality alone.
        /// </summary>
        public int index;
        /// <summary>
        /// The PlayerPrefs key for the item's 0/1/2 state. PlayerPrefs has one key space, so two
        /// items given the same name string would share one state.
        /// </summary>
        public string name;
        public int getIndex()
        {
            return index;
        }
        public string getName()
        {
            return name;
        }

    }
    /// <summary>
    /// Adds only a constructor. The separate type keeps glasses items out of the other categories'
    /// arrays at compile time.
    /// </summary>
    private class Glasses : Objects
    {
        /// <summary>
        /// Stores the key and position as given, with no range or null check.
        /// </summary>
        public Glasses(string name, int index)
        {
            this.name = name;
            this.index = index;
        }
    }
    /// <summary>
    /// Clothes item type. Like Glasses, it differs only by type.
    /// </summary>
    private class Clothes : Objects
    {
        /// <summary>
        /// Stores the key and the position used in clothes and equipedClothes.
        /// </summary>
        public Clothes(string name, int index)
        {
            this.name = name;
            this.index = index;
        }

    }
    /// <summary>
    /// Moustache item type. Like Glasses, it differs only by type.
    /// </summary>
    private class Moustaches : Objects
    {
        /// <summary>
        /// Stores the key and the position used in moustaches and equipedMoustaches.
        /// </summary>
        public Moustaches(string name, int index)
        {
            this.name = name;
            this.index = index;
        }

    }
    /// <summary>
    /// Hat item type. Like Glasses, it differs only by type.
    /// </summary>
    private class Hats : Objects
    {
        /// <summary>
        /// Stores the key and the position used in hats and equipedHats.
        /// </summary>
        public Hats(string name, int index)
        {
            this.name = name;
            this.index = index;
        }

    }
}
