/*
 * Builds the two scenes the host loads by name. Register hands Engine one builder per scene name.
 * BuildLoading places a single object carrying the Loading script. BuildLevel creates every object
 * of the main screen, adds the scripts, and fills their public fields with the objects, renderers,
 * text meshes, sprites and clips they read, so the scripts reach each other through these
 * references. Small helpers make named objects at world positions (Make), give them sprites named
 * after them and square tap colliders (Sprite, Button), parent them (Child), and lay repeated
 * slots out in grids (ShopSlots, Worn, Hangers). Objects that must start hidden are deactivated
 * here, and sprites and clips are created from a name alone.
 */
using System.Linq;
using UnityEngine;

namespace Example
{
	/// <summary>
	/// The host's part that Unity's scene files play: builders for "Loading" and "Level" that create the
	/// objects the main screen's scripts use, wired as the scenes wire them, with blank sprites.
	/// </summary>
	public static class Scenes
	{
		/// <summary>
		/// Program calls this before its first Engine.LoadScene, so both scene names already have
		/// builders when loading begins.
		/// </summary>
		public static void Register()
		{
			Engine.RegisterScene("Loading", BuildLoading);
			Engine.RegisterScene("Level", BuildLevel);
		}

		/// <summary>
		/// Only one object, at the origin; anything that happens after this scene comes from the
		/// Loading component's own code.
		/// </summary>
		static void BuildLoading()
		{
			Make("Loading", 0, 0).AddComponent<Loading>();
		}

		/// <summary>
		/// Blocks are built in dependency order: each field is wired from a local made earlier in
		/// this method, so moving a block means moving what it reads along with it.
		/// </summary>
		static void BuildLevel()
		{
			// At z -10 the camera sits in front of the sprites, which use z 0 and above; the
			// MainCamera tag is how Unity-style code finds the main camera.
			GameObject cameraObject = Make("Main Camera", 0, 0, -10);
			cameraObject.tag = "MainCamera";
			cameraObject.AddComponent<Camera>();
			// The pointer's transform becomes the eyes' follow direction further down, so it has
			// to exist before the eye setup.
			GameObject pointer = Make("Pointer", 0, 0);
			pointer.AddComponent<followClicks>();

			GameObject music = Make("Music", 0, 0);
			// The music source gets its own clip; this same object is later given to the sound
			// toggle as its soundController.
			music.AddComponent<AudioSource>().clip = new AudioClip("music");
			music.AddComponent<backgroundSound>();

			// The scripts receive the whole Coins object, not just its TextMesh: generalShop and
			// openWardrobe get it as coinsText, and FoodControl and ButtonControl get it as coins.
			GameObject coinsObject = Make("Coins", 1.8f, 4.4f);
			Coins coins = coinsObject.AddComponent<Coins>();
			coins.coinText = coinsObject.AddComponent<TextMesh>();
			coinsObject.AddComponent<Renderer>();
			// Each price text is its own object made at the origin and left unparented.
			coins.broccoliPrice = Text("Broccoli Price");
			coins.cheesePrice = Text("Cheese Price");
			coins.tomatoPrice = Text("Tomato Price");
			coins.paprikaPrice = Text("Paprika Price");
			coins.icecreamPrice = Text("Icecream Price");
			coins.breadPrice = Text("Bread Price");
			coins.eggPrice = Text("Egg Price");
			coins.juicePrice = Text("Juice Price");
			coins.cherryPrice = Text("Cherry Price");

			// The three bars are 0.6 apart around the holder's x of -0.3, at x -0.9, -0.3 and 0.3.
			// The three info buttons below use the same x values at y 4.1, so each one sits under
			// its bar.
			CountControl bars = Make("Bars", -0.3f, 4.6f).AddComponent<CountControl>();
			bars.hungerBarObj = Sprite("Hunger Bar", -0.9f, 4.6f);
			bars.sleepBarObj = Sprite("Sleep Bar", -0.3f, 4.6f);
			bars.happinessBarObj = Sprite("Happiness Bar", 0.3f, 4.6f);

			// The pet: the body with its collider, eyes, mouth, eyelids and the eating frame move together.
			GameObject holder = Make("Monster With Eyes", 0, -1.15f);
			// Each part is given world coordinates that match the spot it belongs at, so
			// everything starts stacked on the holder at (0, -1.15). The monster's tap square is 2
			// units wide.
			GameObject monster = Child(holder, Button("Monster", 0, -1.15f, 2));
			GameObject eyes = Child(holder, Make("Eyes", 0, -0.6f));
			GameObject pupil = Child(eyes, Sprite("Pupil", 0, -0.6f));
			// limits and anchor both point at the eyes object itself. eyes gets the pupil and
			// Eyes, which differs only in case, gets the eye whites.
			eyeFollowM1 follow = eyes.AddComponent<eyeFollowM1>();
			follow.direction = pointer.transform;
			follow.limits = follow.anchor = eyes;
			follow.eyes = pupil;
			follow.Eyes = Child(eyes, Sprite("Eye Whites", 0, -0.6f));
			GameObject eyelids = Child(holder, Sprite("Eyelids", 0, -0.6f));
			eyelids.AddComponent<Animator>();
			GameObject mouth = Child(holder, Sprite("Mouth", 0, -1.6f));
			mouth.AddComponent<Animator>();
			mouth.AddComponent<AudioSource>();
			// The mouth's box is 0.6 by 0.3. As a trigger it reports overlaps without pushing
			// anything, and the destroyOthers component added to this mouth later relies on that.
			BoxCollider2D mouthArea = mouth.AddComponent<BoxCollider2D>();
			mouthArea.size = new Vector2(0.6f, 0.3f);
			mouthArea.isTrigger = true;
			GameObject body = Child(holder, Sprite("Body", 0, -1.15f));
			body.AddComponent<Animator>();
			// eat receives the body's sprite as it is right now, and keeps it as idle.
			eat eating = body.AddComponent<eat>();
			eating.mouth = mouth.GetComponent<Animator>();
			eating.idle = body.GetComponent<SpriteRenderer>().sprite;
			// The poop is a 1-unit button at the bottom right. Its renderer goes to
			// MonsterControl, and the object itself goes to ButtonControl and disableAll.
			GameObject poop = Button("Poop", 1.8f, -2.5f, 1);
			// Sleep Animation is made without a renderer. One is added after the item shops,
			// before startSettings reads it with GetComponent.
			GameObject sleepAnim = Make("Sleep Animation", 0, 0.5f);
			GameObject zzz = Sprite("Zzz Letter", 0, 0);
			zzz.AddComponent<zzzAnimation>();
			// The zzz object stays in the scene after this call and is also handed to Animations
			// as its zzz.
			Engine.MakePrefab(zzz);

			// The main screen's buttons, hidden while the pet is an egg or a menu is open.
			GameObject gui = Make("GUI", 0, 0);
			// Menu, Shop, Room Shop and Sleep share one spot and size, so which of them can be
			// tapped depends on which ones the scripts leave active.
			GameObject menuButton = Child(gui, Button("Menu", 1.8f, 3.6f, 0.6f));
			GameObject shopButton = Child(gui, Button("Shop Button", 1.8f, 3.6f, 0.6f));
			GameObject roomShopButton = Child(gui, Button("Room Shop Button", 1.8f, 3.6f, 0.6f));
			GameObject sleepButton = Child(gui, Button("Sleep Button", 1.8f, 3.6f, 0.6f));
			// Settings, Sound, Rate and Facebook likewise share the top-left spot.
			GameObject settingsButton = Child(gui, Button("Settings", -1.8f, 3.6f, 0.6f));
			GameObject soundButton = Child(gui, Button("Sound", -1.8f, 3.6f, 0.5f));
			GameObject rateButton = Child(gui, Button("Rate", -1.8f, 3.6f, 0.5f));
			GameObject facebookButton = Child(gui, Button("Facebook", -1.8f, 3.6f, 0.5f));
			GameObject leftArrow = Child(gui, Button("Left Arrow", -2.4f, 0, 0.6f));
			GameObject rightArrow = Child(gui, Button("Right Arrow", 2.4f, 0, 0.6f));
			GameObject hungerInfoButton = Child(gui, Button("Hunger Info Button", -0.9f, 4.1f, 0.4f));
			GameObject sleepInfoButton = Child(gui, Button("Sleep Info Button", -0.3f, 4.1f, 0.4f));
			GameObject happinessInfoButton = Child(gui, Button("Happiness Info Button", 0.3f, 4.1f, 0.4f));
			// The back button is not under GUI, so it stays when GUI is hidden. It goes to
			// ButtonControl and fromGameEnter.
			GameObject backButton = Button("Back Button", -2.2f, 4.4f, 0.5f);
			// One hit clip is shared by every clicking button below.
			AudioClip hit = new AudioClip("hit");

			// openMenu gets a one-element room shop array and an empty etc array, rather than
			// leaving either unset.
			openMenu menu = Sounding(menuButton).AddComponent<openMenu>();
			menu.hit = hit;
			menu.generalShop = shopButton;
			menu.roomShop = new[] { roomShopButton };
			menu.etc = new GameObject[0];
			menu.sleep = sleepButton;
			openSettings settings = Sounding(settingsButton).AddComponent<openSettings>();
			settings.hit = hit;
			settings.soundOn = soundButton;
			settings.rate = rateButton;
			settings.facebook = facebookButton;
			// The toggle controls the music object made earlier, not a clip.
			soundOn sound = Sounding(soundButton).AddComponent<soundOn>();
			sound.soundController = music;
			sound.hit = hit;
			Sounding(rateButton).AddComponent<goToGoogle>().hit = hit;
			Sounding(facebookButton).AddComponent<goToFacebook>().hit = hit;

			// The shop slides in from the right: a menu of nine shops in two rows clear of the shops' slots, the food
			// shop's two pages, back and exit.
			GameObject shop = Make("Shop", 10, 0);
			shopMenu categories = Child(shop, Make("Shop Menu", 10, 0)).AddComponent<shopMenu>();
			// The loop makes eleven shops from nine names. Indices 9 and 10 are Lamps and Sofas,
			// which get no category button and are reached through the Objects shop.
			string[] shopNames = { "Food", "Eyes", "Monster", "Hat", "Glasses", "Moustache", "Clothes", "Objects", "TV" };
			var shops = new GameObject[11];
			var categoryButtons = new GameObject[9];
			for (int i = 0; i < 11; i++)
			{
				// Category buttons form two rows. For i of 0 to 4, x = 8 + i gives 8 to 12 at y 3.
				// For i of 5 to 8, x = 3.5 + i gives 8.5, 9.5, 10.5 and 11.5 at y 2.3, so the
				// lower row sits half a step in. z of -3 puts them in front.
				if (i < 9) categoryButtons[i] = Child(categories.gameObject, Button(shopNames[i] + " Category", i < 5 ? 8 + i : 3.5f + i, i < 5 ? 3 : 2.3f, 0.7f, -3));
				shops[i] = Child(shop, Make(i < 9 ? shopNames[i] + " Shop" : i == 9 ? "Lamps Shop" : "Sofas Shop", 10, 0));
				// Every shop starts hidden, so only the category menu shows when the shop opens.
				shops[i].SetActive(false);
			}
			GameObject shopExit = Child(shop, Button("Shop Exit", 10, -4.2f, 0.6f, -3));
			GameObject shopBack = Child(shop, Button("Shop Back", 9.5f, -4.2f, 0.6f, -3));
			// The back button starts hidden and shares the exit's row, half a unit to the left.
			shopBack.SetActive(false);
			categories.foodButton = categoryButtons[0];
			categories.eyesButton = categoryButtons[1];
			categories.monsterButton = categoryButtons[2];
			categories.hatButton = categoryButtons[3];
			categories.glassesButton = categoryButtons[4];
			categories.moustacheButton = categoryButtons[5];
			categories.clothesButton = categoryButtons[6];
			categories.objectsButton = categoryButtons[7];
			categories.tvButton = categoryButtons[8];
			categories.foodShop = shops[0];
			categories.eyesShop = shops[1];
			categories.monsterShop = shops[2];
			categories.hatShop = shops[3];
			categories.glassesShop = shops[4];
			categories.moustacheShop = shops[5];
			categories.clothesShop = shops[6];
			categories.objectsShop = shops[7];
			categories.tvShop = shops[8];
			categories.backbutton = shopBack;
			categories.exitbutton = shopExit;
			// reopenShop gets all eleven shops, including Lamps and Sofas, plus the category menu
			// and the exit.
			reopenShop reopen = shopBack.AddComponent<reopenShop>();
			reopen.topClose = shops;
			reopen.shop = categories.gameObject;
			reopen.exitButton = shopExit;

			// This order is shared by the shop icons, shop prices, fridge buttons and counters.
			// Index i means the same food in each array, and the field assignments below follow
			// it.
			string[] foods = { "Carrot", "Broccoli", "Tomato", "Paprika", "Apple", "Pear", "Strawberry", "Banana", "Cherry",
				"Bread", "Tea", "Icecream", "Juice", "Egg", "Omlete", "Rice", "Cheese", "Burger" };
			// The food pages sit at different x: page one at 10.54 and page two at 15.
			GameObject[] pages = { Child(shops[0], Make("Food Page 1", 10.54f, -0.075f)), Child(shops[0], Make("Food Page 2", 15, 0)) };
			var icons = new GameObject[18];
			var prices = new TextMesh[18];
			for (int i = 0; i < 18; i++)
			{
				// i / 9 picks the page, so foods 0 to 8 go on page one and 9 to 17 on page two.
				// For Egg, i = 13: page two at (15, 0), column 13 % 3 = 1 and row 13 % 9 / 3 = 1,
				// giving x = 15 − 1.2 + 1.2 = 15 and y = 0 + 1.2 − 1.2 = 0.
				Vector3 page = pages[i / 9].transform.position;
				icons[i] = Child(pages[i / 9], Button(foods[i] + " Icon", page.x - 1.2f + 1.2f * (i % 3), page.y + 1.2f - 1.2f * (i % 9 / 3), 0.8f, -3));
				// The price text is made at the origin and parented to its icon. Its TextMesh is
				// fetched back after Child returns the object.
				prices[i] = Child(icons[i], Text(foods[i] + " Shop Price").gameObject).GetComponent<TextMesh>();
			}
			// The icon fields take the food order above by index; their names are used as the
			// script declares them.
			buyFood foodShop = Sounding(shops[0]).AddComponent<buyFood>();
			foodShop.bought = new AudioClip("bought");
			foodShop.carrotIcon = icons[0];
			foodShop.broccoliIcon = icons[1];
			foodShop.tomatoIcon = icons[2];
			foodShop.paprikaIcon = icons[3];
			foodShop.appleIcon = icons[4];
			foodShop.pearIcon = icons[5];
			foodShop.strawberryIcon = icons[6];
			foodShop.bananaIcon = icons[7];
			foodShop.cherryIcon = icons[8];
			foodShop.breadicon = icons[9];
			foodShop.teaIcon = icons[10];
			foodShop.icecreaicon = icons[11];
			foodShop.juiceIcon = icons[12];
			foodShop.eggicon = icons[13];
			foodShop.omletIcon = icons[14];
			foodShop.riceIcon = icons[15];
			foodShop.cheeseicon = icons[16];
			foodShop.burgerIcon = icons[17];
			foodShop.shop1 = pages[0];
			foodShop.shop2 = pages[1];
			foodShop.prices = prices;
			foodShop.leftarrow = Child(shops[0], Button("Food Left", 7.7f, -3.3f, 0.6f, -3));
			foodShop.rightarrow = Child(shops[0], Button("Food Right", 12.3f, -3.3f, 0.6f, -3));
			// The food shop's coin text is a separate TextMesh at the origin, parented to the food
			// shop.
			foodShop.coinsText = Child(shops[0], Text("Shop Coins").gameObject).GetComponent<TextMesh>();

			// generalShop is linked to the settings and menu scripts, and hides the room arrows
			// and the monster through toDisable.
			generalShop shopToggle = Sounding(shopButton).AddComponent<generalShop>();
			shopToggle.hit = hit;
			shopToggle.coinsText = coinsObject;
			shopToggle.back = shopExit;
			shopToggle.shop = shop;
			shopToggle.os = settings;
			shopToggle.om = menu;
			shopToggle.toDisable = new[] { leftArrow, rightArrow, monster };
			// The category menu and closeShop both hold this same generalShop.
			categories.gs = shopToggle;
			// closeShop receives the shop's back button twice, as guiButtons and as backButton.
			// For food it gets the first food page, not the food shop object.
			closeShop close = shopExit.AddComponent<closeShop>();
			close.fs = shopToggle;
			close.shopsToHide = shops;
			close.shop = categories.gameObject;
			close.guiButtons = shopBack;
			close.hatshop = shops[3];
			close.foodshop = pages[0];
			close.exitButton = shopExit;
			close.backButton = shopBack;

			// The rooms and their things.
			GameObject fridge = Button("Fridge", -1.9f, 1.4f, 0.8f);
			GameObject playButton = Button("Play Button", 1.9f, 1.4f, 0.8f);
			GameObject wardrobeButton = Button("Wardrobe Button", -1.8f, 0.8f, 0.6f);
			GameObject ball = Sprite("Ball", 0, -2);
			ball.AddComponent<CircleCollider2D>().radius = 0.25f;
			// A gravity scale of 0 means the ball does not fall on its own under physics.
			ball.AddComponent<Rigidbody2D>().gravityScale = 0;
			// A ceiling just above the view sends a ball thrown upward back into the room.
			Make("Ceiling", 0, 5.5f).AddComponent<BoxCollider2D>().size = new Vector2(6, 1);
			// At z 5 the background is farther from the camera at z -10 than the sprites at z 0.
			GameObject background = Sprite("Background", 0, 0, 5);
			GameObject[] roomBars = new GameObject[3];
			for (int i = 0; i < 3; i++)
			{
				// Three bars 0.4 apart, at x −0.4, 0 and 0.4, along the bottom.
				roomBars[i] = Sprite("Room Bar " + i, -0.4f + 0.4f * i, -4.5f);
				roomBars[i].AddComponent<animateBars>();
			}
			backgroundManager rooms = Make("Background Manager", 0, 0).AddComponent<backgroundManager>();
			rooms.gameObject.AddComponent<AudioSource>();
			rooms.hit = hit;
			rooms.guraM = mouth;
			rooms.leftArrow = leftArrow;
			rooms.rightArrow = rightArrow;
			rooms.monster = monster;
			rooms.monsterWithEyes = holder;
			rooms.bars = roomBars;
			rooms.background = background;
			// The three backgrounds are kitchen, play room and living room, in that order.
			rooms.backgrounds = new[] { new Sprite("kitchen"), new Sprite("play room"), new Sprite("living room") };
			rooms.fridge = fridge;
			rooms.play = playButton;
			rooms.ball = ball;
			rooms.wardrobe = wardrobeButton;
			rooms.sleep = sleepButton;
			// The sofa has no renderer of its own; its visible look is the Sofa Look child added
			// with the item shops.
			rooms.sofa = Make("Sofa", 1.3f, -0.35f);
			rooms.lamp = Sprite("Lamp", -0.15f, -1.35f);
			rooms.tv = Sprite("TV", -1, 1.7f);
			rooms.frigider = Sprite("Frigider", -1.6f, 0.65f);

			// The item shops. What the pet wears hangs on it, hidden until worn; the lamp's styles hang on the lamp.
			AudioClip bought = new AudioClip("bought");
			// The colour layer sits on the holder at the body's spot. The colour shop and
			// startSettings both write through it.
			GameObject colour = Child(holder, Sprite("Colour", 0, -1.15f));
			// The counts here, 16 hats, 9 glasses, 9 moustaches, 8 clothes and 9 lamp styles,
			// match the shop slot counts and the wardrobe hanger counts below.
			GameObject[] hats = Worn(holder, "Hat", 16, 0, -0.2f), glasses = Worn(holder, "Glasses", 9, 0, -0.6f),
				moustaches = Worn(holder, "Moustache", 9, 0, -1.3f), clothes = Worn(holder, "Clothes", 8, 0, -1.8f),
				lamps = Worn(rooms.lamp, "Lamp Style", 9, -0.15f, -1.35f);
			// The worn sofa's look hangs on the room's sofa, so it hides with it.
			GameObject sofaLook = Child(rooms.sofa, Sprite("Sofa Look", 1.3f, -0.35f));
			// This renderer must exist before startSettings takes it with GetComponent further
			// down.
			sleepAnim.AddComponent<SpriteRenderer>();

			buyEyes eyesShop = Sounding(shops[1]).AddComponent<buyEyes>();
			// With a single page, ShopSlots puts every slot on that page in rows of three.
			Slots slots = ShopSlots("Eyes", new[] { shops[1] }, 9);
			eyesShop.bought = bought;
			eyesShop.eyesIcon = slots.icons;
			eyesShop.eyeSkins = Sprites("eyes", 9);
			eyesShop.prices = slots.prices;
			eyesShop.coins = slots.coins;
			eyesShop.currentEyes = pupil.GetComponent<SpriteRenderer>();
			eyesShop.coinsText = slots.coinsText;
			eyesShop.equipButton = slots.equip;
			eyesShop.unequipButton = slots.unequip;

			buyColor colourShop = Sounding(shops[2]).AddComponent<buyColor>();
			slots = ShopSlots("Colour", new[] { shops[2] }, 9);
			colourShop.bought = bought;
			colourShop.monsterIcon = slots.icons;
			colourShop.monsterSkins = Sprites("colour", 9);
			colourShop.prices = slots.prices;
			colourShop.coins = slots.coins;
			colourShop.currentMonster = colour.GetComponent<SpriteRenderer>();
			colourShop.coinsText = slots.coinsText;
			colourShop.equipButton = slots.equip;
			colourShop.unequipButton = slots.unequip;

			// The hat shop's two pages sit at x 10 and x 15, like the food shop's.
			hatShop hatsShop = Sounding(shops[3]).AddComponent<hatShop>();
			GameObject[] hatPages = { Child(shops[3], Make("Hat Page 1", 10, 0)), Child(shops[3], Make("Hat Page 2", 15, 0)) };
			// Sixteen slots over two pages gives eight per page. For example, slot 10 lands on
			// page two, column 2, row 0, at x = 15 − 1.2 + 2.4 = 16.2 and y = 1.6.
			slots = ShopSlots("Hat", hatPages, 16);
			hatsShop.bought = bought;
			hatsShop.hatIcon = slots.icons;
			hatsShop.hatSkins = hats;
			hatsShop.coins = slots.coins;
			hatsShop.equipButton = slots.equip;
			hatsShop.unequipButton = slots.unequip;
			hatsShop.prices = slots.prices;
			hatsShop.leftarrow = Child(shops[3], Button("Hat Left", 7.7f, -3.3f, 0.6f, -3));
			hatsShop.rightarrow = Child(shops[3], Button("Hat Right", 12.3f, -3.3f, 0.6f, -3));
			hatsShop.shop1 = hatPages[0];
			hatsShop.shop2 = hatPages[1];
			// The wardrobe fields of the clothing shops are given empty arrays.
			hatsShop.wardrobe = new GameObject[0];
			hatsShop.coinsText = slots.coinsText;

			buyGlasses glassesShop = Sounding(shops[4]).AddComponent<buyGlasses>();
			slots = ShopSlots("Glasses", new[] { shops[4] }, 9);
			glassesShop.bought = bought;
			glassesShop.glassesIcon = slots.icons;
			glassesShop.glassesSkins = glasses;
			glassesShop.prices = slots.prices;
			glassesShop.coins = slots.coins;
			glassesShop.wardrobe = new GameObject[0];
			glassesShop.coinsText = slots.coinsText;
			glassesShop.equipButton = slots.equip;
			glassesShop.unequipButton = slots.unequip;

			buyMoustache moustacheShop = Sounding(shops[5]).AddComponent<buyMoustache>();
			slots = ShopSlots("Moustache", new[] { shops[5] }, 9);
			moustacheShop.bought = bought;
			moustacheShop.moustacheIcon = slots.icons;
			moustacheShop.moustacheSkins = moustaches;
			moustacheShop.prices = slots.prices;
			moustacheShop.coins = slots.coins;
			moustacheShop.wardrobe = new GameObject[0];
			moustacheShop.coinsText = slots.coinsText;
			moustacheShop.equipButton = slots.equip;
			moustacheShop.unequipButton = slots.unequip;

			buyClothes clothesShop = Sounding(shops[6]).AddComponent<buyClothes>();
			slots = ShopSlots("Clothes", new[] { shops[6] }, 8);
			clothesShop.bought = bought;
			clothesShop.clothesIcon = slots.icons;
			clothesShop.clothesSkins = clothes;
			clothesShop.prices = slots.prices;
			clothesShop.coins = slots.coins;
			clothesShop.wardrobe = new GameObject[0];
			clothesShop.coinsText = slots.coinsText;
			clothesShop.equipButton = slots.equip;
			clothesShop.unequipButton = slots.unequip;

			buyTV tvShop = Sounding(shops[8]).AddComponent<buyTV>();
			// The TV shop has seven slots, matching the seven TV sprites.
			slots = ShopSlots("TV", new[] { shops[8] }, 7);
			tvShop.bought = bought;
			tvShop.TVIcon = slots.icons;
			tvShop.TVSkins = Sprites("tv", 7);
			tvShop.prices = slots.prices;
			tvShop.coins = slots.coins;
			tvShop.currentTV = rooms.tv.GetComponent<SpriteRenderer>();
			tvShop.coinsText = slots.coinsText;
			tvShop.equipButton = slots.equip;
			tvShop.unequipButton = slots.unequip;

			buyLamps lampsShop = Sounding(shops[9]).AddComponent<buyLamps>();
			slots = ShopSlots("Lamps", new[] { shops[9] }, 9);
			lampsShop.bought = bought;
			lampsShop.lampIcon = slots.icons;
			// The lamp's styles hang on rooms.lamp, so hiding the lamp also hides whichever style
			// is shown.
			lampsShop.lampa = rooms.lamp;
			lampsShop.lampSkins = lamps;
			lampsShop.prices = slots.prices;
			lampsShop.coins = slots.coins;
			lampsShop.coinsText = slots.coinsText;
			lampsShop.equipButton = slots.equip;
			lampsShop.unequipButton = slots.unequip;

			buyMobila sofasShop = Sounding(shops[10]).AddComponent<buyMobila>();
			slots = ShopSlots("Sofas", new[] { shops[10] }, 9);
			sofasShop.bought = bought;
			sofasShop.mobilaIcon = slots.icons;
			sofasShop.mobilaSkins = Sprites("sofa", 9);
			sofasShop.prices = slots.prices;
			sofasShop.coins = slots.coins;
			sofasShop.currentmobila = sofaLook.GetComponent<SpriteRenderer>();
			sofasShop.coinsText = slots.coinsText;
			sofasShop.equipButton = slots.equip;
			sofasShop.unequipButton = slots.unequip;

			// The objects shop gets no AudioSource. Its two buttons lead to shops 9 and 10.
			objClick objectsPicker = shops[7].AddComponent<objClick>();
			objectsPicker.lampi = Child(shops[7], Button("Lamps Category", 9.5f, -3, 0.7f, -3));
			objectsPicker.fotolii = Child(shops[7], Button("Sofas Category", 10.5f, -3, 0.7f, -3));
			objectsPicker.lampaShop = shops[9];
			objectsPicker.fotoliiShop = shops[10];

			// These fields receive the same array instances the shops hold, so this block has to
			// come after the shops fill them.
			startSettings look = Make("Look", 0, 0).AddComponent<startSettings>();
			look.eyes = eyesShop.eyeSkins;
			look.monsterSkin = colourShop.monsterSkins;
			look.TVSkin = tvShop.TVSkins;
			look.mobilaSkin = sofasShop.mobilaSkins;
			look.pleoapa = eyelids.GetComponent<SpriteRenderer>();
			look.somn = sleepAnim.GetComponent<SpriteRenderer>();
			// Nine tints that lower only the green channel: i = 0 gives white (1, 1, 1, 1), and i
			// = 8 gives green 1 − 8/9 ≈ 0.11.
			look.pleoapeColors = Enumerable.Range(0, 9).Select(i => new Color(1, 1 - i / 9f, 1, 1)).ToArray();
			look.hats = hats;
			look.glasses = glasses;
			look.clothes = clothes;
			look.moustaches = moustaches;
			look.lamp = lamps;
			look.eyesColor = pupil;
			look.monsterColor = colour;
			look.TVColor = rooms.tv;
			look.mobilaColor = sofaLook;

			GameObject wardrobe = Make("Wardrobe", 0, 0);
			GameObject wardrobeBack = Button("Wardrobe Back", 2.2f, 4.4f, 0.5f);
			// The wardrobe's back button sits at the top right (2.2, 4.4), mirroring the main back
			// button at (−2.2, 4.4).
			wardrobeBack.transform.parent = wardrobe.transform;
			// The wardrobe's two pages hold a button for each thing the pet can wear, shown once it is bought.
			wardrobePages closets = wardrobe.AddComponent<wardrobePages>();
			// Both closets sit at the origin, one over the other.
			closets.dulap1 = Child(wardrobe, Make("Closet 1", 0, 0));
			closets.dulap2 = Child(wardrobe, Make("Closet 2", 0, 0));
			closets.leftarrow = Child(wardrobe, Button("Closet Left", -2.3f, -3.3f, 0.6f, -3));
			closets.rightarrow = Child(wardrobe, Button("Closet Right", 2.3f, -3.3f, 0.6f, -3));
			wardrobeManager dresser = wardrobe.AddComponent<wardrobeManager>();
			// Each closet is one grid, and a second item continues at the place after the first
			// ends. Closet one holds glasses at places 0–8 and hats at 9–24. Hat 3 is place 12:
			// column 2, row 2, at (0, 0.6).
			dresser.glasses = Hangers(closets.dulap1, "Glasses", 9, 0);
			dresser.hats = Hangers(closets.dulap1, "Hat", 16, 9);
			dresser.clothes = Hangers(closets.dulap2, "Clothes", 8, 0);
			dresser.moustaches = Hangers(closets.dulap2, "Moustache", 9, 8);
			// These are the same worn arrays the shops and startSettings hold.
			dresser.equipedGlasses = glasses;
			dresser.equipedHats = hats;
			dresser.equipedClothes = clothes;
			dresser.equipedMoustaches = moustaches;
			openWardrobe wardrobeToggle = Sounding(wardrobeButton).AddComponent<openWardrobe>();
			wardrobeToggle.hit = hit;
			wardrobeToggle.coinsText = coinsObject;
			wardrobeToggle.wardrobe = wardrobe;
			wardrobeToggle.backArrow = wardrobeBack;
			wardrobeToggle.toDisable = new[] { wardrobeButton };
			wardrobeToggle.op = menu;
			wardrobeToggle.os = settings;
			// closeWardrobe reaches the wardrobe only through this openWardrobe.
			wardrobeBack.AddComponent<closeWardrobe>().ow = wardrobeToggle;

			// initName is the "Name" text that Program finds by name to print.
			MonsterControl control = Make("Monster Control", 0, 0).AddComponent<MonsterControl>();
			control.GUI = gui;
			control.monsterSkins = new[] { new Sprite("monster 0"), new Sprite("monster 1"), new Sprite("monster 2") };
			control.eggSprites = new[] { new Sprite("egg 0"), new Sprite("egg 1"), new Sprite("egg 2") };
			control.eyesColor = new Sprite("eyes");
			control.pupila = pupil;
			control.monster = monster;
			control.initName = Text("Name").gameObject;
			control.bg = rooms;
			control.cacatel = poop.GetComponent<SpriteRenderer>();
			control.eyes = eyes;
			control.shadow = Make("Shadow", 0, -2.2f);
			control.sleepAnim = sleepAnim;
			control.zzzAnim = Make("Zzz", 0.5f, 0.5f);
			// Hidden until the sleep button shows them.
			foreach (GameObject sleeping in new[] { sleepAnim, control.shadow, control.zzzAnim }) sleeping.SetActive(false);
			// During sleep the room arrows are the objects this control disables.
			control.sleepDis = new[] { leftArrow, rightArrow };
			control.sleepButton = sleepButton;
			// The two shell particle systems are made at the origin.
			control.pieces = new[] { Particles("Shell Left"), Particles("Shell Right") };
			// The menu was built before this control existed, so its link back is set only now.
			menu.ms = control;

			// The mouth carries four scripts: Animator, AudioSource, Animations and destroyOthers.
			Animations face = mouth.AddComponent<Animations>();
			face.guraM = new[] { new Sprite("mouth"), new Sprite("sad mouth") };
			face.pleoape = eyelids;
			face.pleoapeSomn = new Sprite("closed eyelids");
			face.bg = rooms;
			face.idle = new AudioClip("idle");
			face.sad = new AudioClip("sad");
			face.sleep = sleepAnim;
			face.zzz = zzz;

			// The food menu: a button and a counter for each food, and the anchor that the chosen food hangs from.
			GameObject foodMenu = Make("Food Menu", 0, 0);
			var foodButtons = new GameObject[18];
			var counters = new TextMesh[18];
			for (int i = 0; i < 18; i++)
			{
				// Six food buttons per row, 0.8 apart: x = −2 + 0.8·(i % 6), y = 3 − 0.8·(i / 6).
				// Egg (i = 13) goes to column 1, row 2, at (−1.2, 1.4).
				foodButtons[i] = Child(foodMenu, Button(foods[i], -2 + 0.8f * (i % 6), 3 - 0.8f * (i / 6), 0.5f, -1));
				counters[i] = Text(foods[i] + " Counter");
				// Counters are parented directly and keep the origin position that Text gave them.
				counters[i].transform.parent = foodMenu.transform;
			}
			GameObject anchor = Button("food", -0.75f, -2.4f, 0.6f);
			// A kinematic body is not moved by physics forces, so the anchor moves only when code
			// sets its position.
			anchor.AddComponent<Rigidbody2D>().isKinematic = true;
			anchor.AddComponent<dragAndDrop>().fridge = fridge;

			FoodControl food = Make("Food Control", 0, 0).AddComponent<FoodControl>();
			food.foodMenu = foodMenu;
			food.overlay = Make("Overlay", 0, 0);
			food.eatMe = eating;
			// Counter fields follow the shared food order by index.
			food.carrotCounter = counters[0];
			food.broccoliCounter = counters[1];
			food.tomatoCounter = counters[2];
			food.paprikaCounter = counters[3];
			food.appleCounter = counters[4];
			food.pearCounter = counters[5];
			food.strawberryCounter = counters[6];
			food.bananaCounter = counters[7];
			food.cherryCounter = counters[8];
			food.breadCounter = counters[9];
			food.teaCounter = counters[10];
			food.icecreamCounter = counters[11];
			food.juiceCounter = counters[12];
			food.eggCounter = counters[13];
			food.omleteCounter = counters[14];
			food.riceCounter = counters[15];
			food.cheeseCounter = counters[16];
			food.burgerCounter = counters[17];
			food.bg = rooms;
			food.coins = coinsObject;
			food.toDisable = new[] { menuButton, settingsButton };
			food.om = menu;
			food.os = settings;

			destroyOthers swallow = mouth.AddComponent<destroyOthers>();
			// bt is filled in only after ButtonControl exists, further down.
			swallow.fc = food;
			swallow.yummy = new AudioClip("yummy");

			// The games menu: one game shown at a time between two arrows.
			GameObject gamesMenu = Make("Games Menu", 0, 0);
			string[] games = { "Pong", "Follow", "Bubble", "Piano", "Circle", "Jump" };
			var gameButtons = new GameObject[6];
			// Six game buttons, all at the origin.
			for (int i = 0; i < 6; i++) gameButtons[i] = Child(gamesMenu, Button(games[i] + " Button", 0, 0, 1.5f, -1));
			chooseGame chooser = Sounding(gamesMenu).AddComponent<chooseGame>();
			chooser.minigames = gameButtons;
			chooser.left = Child(gamesMenu, Button("Games Left", -1.6f, 0, 0.6f, -1));
			chooser.right = Child(gamesMenu, Button("Games Right", 1.6f, 0, 0.6f, -1));
			chooser.hit = hit;
			GamesMenu gamesControl = Make("Games Control", 0, 0).AddComponent<GamesMenu>();
			gamesControl.menuObj = gamesMenu;
			gamesControl.eyes = eyes;
			// The games control gets an empty toD array.
			gamesControl.toD = new GameObject[0];
			gamesControl.om = menu;
			gamesControl.os = settings;

			// Each bar's info panel covers the screen until it is tapped.
			GameObject[] actionButtons = { hungerInfoButton, sleepInfoButton, happinessInfoButton, leftArrow, rightArrow, monster };
			// The three panels are 4-unit squares at z -2, over the main screen. closeInfoTama
			// receives the info buttons, the arrows and the monster.
			GameObject[] infos = new GameObject[3];
			string[] infoNames = { "Hunger Info", "Sleep Info", "Happiness Info" };
			for (int i = 0; i < 3; i++)
			{
				infos[i] = Button(infoNames[i], 0, 0, 4, -2);
				infos[i].AddComponent<closeInfoTama>().toE = actionButtons;
				infos[i].SetActive(false);
			}
			// swipeBall and disableAll share this one infos array.
			ball.AddComponent<swipeBall>().infos = infos;
			disableAll blocker = Make("Disable All", 0, 0).AddComponent<disableAll>();
			blocker.toDisable = new[] { poop, fridge, playButton };
			blocker.whenDisable = infos;

			GameObject buttonsObject = Make("Buttons", 0, 0);
			buttonsObject.AddComponent<AudioSource>();
			// ButtonControl hides only GUI, and its food and game fields follow the same index
			// orders as above. doodleButton gets the Jump game button at index 5.
			ButtonControl buttons = buttonsObject.AddComponent<ButtonControl>();
			buttons.toHide = new[] { gui };
			buttons.hit = hit;
			buttons.feedInfoButton = hungerInfoButton;
			buttons.sleepInfoButton = sleepInfoButton;
			buttons.happinessInfoButton = happinessInfoButton;
			buttons.feedInfo = infos[0];
			buttons.sleepInfo = infos[1];
			buttons.happinessInfo = infos[2];
			buttons.goToSleep = sleepButton;
			buttons.feedButton = fridge;
			buttons.playButton = playButton;
			buttons.pongButton = gameButtons[0];
			buttons.followButton = gameButtons[1];
			buttons.bubbleButton = gameButtons[2];
			buttons.pianoButton = gameButtons[3];
			buttons.circleButton = gameButtons[4];
			buttons.doodleButton = gameButtons[5];
			buttons.carrotButton = foodButtons[0];
			buttons.broccoliButton = foodButtons[1];
			buttons.tomatoButton = foodButtons[2];
			buttons.paprikaButton = foodButtons[3];
			buttons.appleButton = foodButtons[4];
			buttons.pearButton = foodButtons[5];
			buttons.strawberryButton = foodButtons[6];
			buttons.bananaButton = foodButtons[7];
			buttons.cherryButton = foodButtons[8];
			buttons.breadButton = foodButtons[9];
			buttons.teaButton = foodButtons[10];
			buttons.icecreamButton = foodButtons[11];
			buttons.juiceButton = foodButtons[12];
			buttons.eggButton = foodButtons[13];
			buttons.omleteButton = foodButtons[14];
			buttons.riceButton = foodButtons[15];
			buttons.cheeseButton = foodButtons[16];
			buttons.burgerButton = foodButtons[17];
			buttons.backButton = backButton;
			buttons.leftArrow = leftArrow;
			buttons.rightArrow = rightArrow;
			buttons.coins = coinsObject;
			buttons.eyes = eyes;
			buttons.cacatel = poop;
			buttons.monster = monster;
			// Both menuButtons and buttonSprites are given empty arrays.
			buttons.menuButtons = new GameObject[0];
			buttons.buttonSprites = new SpriteRenderer[0];
			buttons.wardrobe = wardrobeToggle;
			buttons.toE = new[] { menuButton, settingsButton };
			buttons.foodAnchor = anchor.transform;
			swallow.bt = buttons;
			// After the buttons, whose Start hides the back button that a return from a game shows.
			fromGameEnter fromGame = Make("From Game", 0, 0).AddComponent<fromGameEnter>();
			// fromGameEnter gets the games menu object, not its chooser.
			fromGame.bg = rooms;
			fromGame.backButton = backButton;
			fromGame.GamesMenu = gamesMenu;

			// The level star's particle system is made at the origin.
			Make("Level Star", 2.3f, 4.6f).AddComponent<levelScript>().ps = Particles("Level Up");
			Make("Notifications", 0, 0).AddComponent<notification>();
			Make("Debug Tools", 0, 0).AddComponent<DebugTools>();
			Make("Ads", 0, 0).AddComponent<Ads>();
			// The video button is a plain button at the bottom right with rewardVideo and no
			// fields set.
			Button("Video Button", 2.3f, -4.3f, 0.6f).AddComponent<rewardVideo>();
		}

		/// <summary>
		/// The position is set in world coordinates as the object is created, and z defaults to 0.
		/// The other helpers build on this one.
		/// </summary>
		public static GameObject Make(string name, float x, float y, float z = 0)
		{
			var g = new GameObject(name);
			g.transform.position = new Vector3(x, y, z);
			return g;
		}

		/// <summary>
		/// The sprite gets the object's name, so two objects with the same name get sprites with
		/// the same name.
		/// </summary>
		static GameObject Sprite(string name, float x, float y, float z = 0)
		{
			GameObject g = Make(name, x, y, z);
			g.AddComponent<SpriteRenderer>().sprite = new Sprite(name);
			return g;
		}

		/// <summary>A sprite that takes taps over a square of the given side.</summary>
		public static GameObject Button(string name, float x, float y, float size = 1, float z = 0)
		{
			// The tap square is size by size, and z places the button in front or behind.
			GameObject g = Sprite(name, x, y, z);
			g.AddComponent<BoxCollider2D>().size = new Vector2(size, size);
			return g;
		}

		/// <summary>A shop's slots: an icon with its price and coin mark, and equip and unequip buttons shown once it is bought.</summary>
		class Slots
		{
			/// <summary>
			/// Each array holds one entry per slot, so index i refers to the same item in all of
			/// them.
			/// </summary>
			public GameObject[] icons, coins, equip, unequip;
			public TextMesh[] prices;
			public TextMesh coinsText;
		}

		/// <summary>Slots in rows of three, spread evenly over the shop's pages.</summary>
		static Slots ShopSlots(string item, GameObject[] pages, int count)
		{
			var slots = new Slots { icons = new GameObject[count], coins = new GameObject[count], equip = new GameObject[count],
				unequip = new GameObject[count], prices = new TextMesh[count] };
			// Ceiling division. Sixteen slots over two pages gives (16 + 1) / 2 = 8; nine over one
			// page gives 9. When the count does not divide evenly, the last page gets fewer.
			int perPage = (count + pages.Length - 1) / pages.Length;
			for (int i = 0; i < count; i++)
			{
				// Because perPage is rounded up, i / perPage stays below pages.Length.
				GameObject page = pages[i / perPage];
				// Columns are −1.2, 0 and +1.2 from the page's x. Rows start at a fixed y of 1.6
				// and step down 1.4, whatever the page's own y. With nine slots per page, slot 4
				// is column 1, row 1, at (page x, 0.2).
				float x = page.transform.position.x - 1.2f + 1.2f * (i % perPage % 3), y = 1.6f - 1.4f * (i % perPage / 3);
				slots.icons[i] = Child(page, Button(item + " " + i, x, y, 0.8f, -3));
				// The price sits 0.3 above the icon, and the coin mark 0.3 to its left. The coin
				// mark is an empty object.
				slots.prices[i] = Child(slots.icons[i], Make(item + " Price " + i, x, y + 0.3f)).AddComponent<TextMesh>();
				slots.coins[i] = Child(slots.icons[i], Make(item + " Coin " + i, x - 0.3f, y + 0.3f));
				// Equip and unequip share the spot 0.55 below the icon, and both start hidden.
				slots.equip[i] = Child(page, Button(item + " Equip " + i, x, y - 0.55f, 0.4f, -3));
				slots.unequip[i] = Child(page, Button(item + " Unequip " + i, x, y - 0.55f, 0.4f, -3));
				slots.equip[i].SetActive(false);
				slots.unequip[i].SetActive(false);
			}
			// The shop's coin text always goes on the first page, at (10, 4.4), whatever that
			// page's x.
			slots.coinsText = Child(pages[0], Make(item + " Shop Coins", 10, 4.4f)).AddComponent<TextMesh>();
			return slots;
		}

		/// <summary>What the pet or the lamp can wear, hidden.</summary>
		static GameObject[] Worn(GameObject wearer, string item, int count, float x, float y)
		{
			var worn = new GameObject[count];
			for (int i = 0; i < count; i++)
			{
				// All items of a kind are made at the same spot on their wearer and start hidden.
				worn[i] = Child(wearer, Sprite("Worn " + item + " " + i, x, y));
				worn[i].SetActive(false);
			}
			return worn;
		}

		/// <summary>Hidden wardrobe buttons on a closet page, in rows of five after the first places.</summary>
		static GameObject[] Hangers(GameObject closet, string item, int count, int firstPlace)
		{
			var hangers = new GameObject[count];
			for (int i = 0; i < count; i++)
			{
				int place = firstPlace + i;
				// Rows of five, 0.9 apart from (−1.8, 2.4): the column is place % 5 and the row is
				// place / 5.
				hangers[i] = Child(closet, Button("Wardrobe " + item + " " + i, -1.8f + 0.9f * (place % 5), 2.4f - 0.9f * (place / 5), 0.7f, -3));
				hangers[i].SetActive(false);
			}
			return hangers;
		}

		static Sprite[] Sprites(string name, int count)
		{
			// Sprites are named with a space and the index, from 0 to count − 1.
			return Enumerable.Range(0, count).Select(i => new Sprite(name + " " + i)).ToArray();
		}

		static GameObject Child(GameObject parent, GameObject child)
		{
			// Child returns the child so the call can wrap a builder call. Positions are set
			// before parenting.
			child.transform.parent = parent.transform;
			return child;
		}

		static GameObject Sounding(GameObject g)
		{
			// Returns the object so a script can be added to it in the same expression.
			g.AddComponent<AudioSource>();
			return g;
		}

		static TextMesh Text(string name)
		{
			// Every text made here starts at the origin; none of the callers in this file move
			// them afterwards.
			return Make(name, 0, 0).AddComponent<TextMesh>();
		}

		static ParticleSystem Particles(string name)
		{
			GameObject g = Make(name, 0, 0);
			// The returned particle system is made at the origin with a Renderer beside it.
			g.AddComponent<Renderer>();
			return g.AddComponent<ParticleSystem>();
		}
	}
}
