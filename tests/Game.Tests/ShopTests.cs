/*
 * Drives the shop and wardrobe screens by tapping named objects, then checks the saved PlayerPrefs
 * values, the price and coin texts and which objects are active. Each test starts a hatched game
 * with a given coin balance and opens a shop by tapping the menu, the shop button and the category
 * objects, waiting between taps. It then buys, equips and unequips items. The table-driven tests
 * reset the engine before each row, so every shop starts from the same coins and saved choices.
 */
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	public class ShopTests : EngineTest
	{
		/// <summary>
		/// The waits between taps give each screen time to open before the next name is tapped;
		/// categories are tapped in the order given, so a subcategory follows its parent.
		/// </summary>
		static void OpenShop(params string[] categories)
		{
			Tap("Menu");
			Engine.Run(0.5f);
			Tap("Shop Button");
			Engine.Run(1);
			foreach (string category in categories)
			{
				Tap(category);
				Engine.Run(0.5f);
			}
		}

		/// <summary>
		/// GameObject.Find returns only active objects, so this tells whether the named object is
		/// active now, not whether it exists.
		/// </summary>
		static bool Shown(string name) { return GameObject.Find(name) != null; }

		/// <summary>
		/// Reads a slot's price from its text object, named like "Eyes Price 1"; int.Parse throws
		/// on text that is not a number, which fails the test.
		/// </summary>
		static int Price(string item, int slot) { return int.Parse(Text(item + " Price " + slot)); }

		[Fact]
		public void J11_The_food_shop_charges_its_price_adds_stock_turns_its_pages_and_closes()
		{
			StartHatched(coins: 30);
			OpenShop("Food Category");
			Assert.False(Shown("Shop Menu"));
			Assert.True(Shown("Food Shop") && Shown("Shop Back"));
			Assert.Equal("10", Text("Carrot Shop Price"));

			// From 30 coins, the carrot at 10 and then the broccoli leave 5, so the broccoli costs
			// 15; the second broccoli tap cannot be paid and leaves every count as it was.
			Tap("Carrot Icon");
			Tap("Broccoli Icon");
			Assert.Equal(5, PlayerPrefs.GetInt("coinCount"));
			Assert.Equal("5", Text("Shop Coins"));
			Tap("Broccoli Icon");
			Assert.Equal(5, PlayerPrefs.GetInt("coinCount"));
			Assert.Equal(1, PlayerPrefs.GetInt("carrotCount"));
			Assert.Equal(1, PlayerPrefs.GetInt("broccoliCount"));

			// Turning right saves page 1 in foodPage, and during the one-second run page 2 settles
			// at its resting position.
			Tap("Food Right");
			Engine.Run(1);
			Assert.Equal(1, PlayerPrefs.GetInt("foodPage"));
			Assert.False(Shown("Food Page 1") || Shown("Food Right"));
			Assert.Equal(new Vector2(0.54f, -0.075f), (Vector2)GameObject.Find("Food Page 2").transform.position);
			Tap("Food Left");
			Engine.Run(1);
			Assert.True(Shown("Food Page 1") && Shown("Food Right"));
			Assert.False(Shown("Food Page 2") || Shown("Food Left"));

			// The page is turned and the shop closed without a wait; the exit still resets
			// foodPage to 0 and moves the shop out to x = 10.
			Tap("Food Right");
			Tap("Shop Exit");
			Engine.Run(1);
			Assert.Equal(0, PlayerPrefs.GetInt("foodPage"));
			Assert.Equal(new Vector3(10, 0, 0), GameObject.Find("Shop").transform.position);
			Assert.True(Shown("Shop Menu"));
			Assert.False(Shown("Food Shop"));
		}

		[Fact]
		public void J12_The_eyes_shop_buys_equips_and_unequips_and_the_look_is_shown_on_the_next_start()
		{
			StartHatched(coins: 350);
			OpenShop("Eyes Category");
			SpriteRenderer pupil = Look("Pupil");
			// Slot 0 is worn by default; orange (slot 1) costs 200 and yellow (slot 2) 300.
			Assert.True(Shown("Eyes Unequip 0"));
			// A bought icon's copy floats up for 0.3 s.
			Tap("Eyes 1");
			Engine.Run(0.4f);
			Assert.Equal(350 - Price("Eyes", 1), PlayerPrefs.GetInt("coinCount"));
			// Once bought, the slot's coin is hidden and an equip button appears in its place.
			Assert.False(Shown("Eyes Coin 1"));
			Assert.True(Shown("Eyes Equip 1"));
			// After 350 - 200 = 150 coins, yellow at 300 cannot be paid, so its coin stays and no
			// equip button appears.
			Tap("Eyes 2");
			Engine.Run(0.4f);
			Assert.Equal(150, PlayerPrefs.GetInt("coinCount"));
			Assert.True(Shown("Eyes Coin 2"));
			Assert.False(Shown("Eyes Equip 2"));

			// Equipping swaps the buttons: slot 1 gets an unequip button and slot 0 gets an equip
			// button back. Unequipping falls back to slot 0, the default eyes.
			Tap("Eyes Equip 1");
			Assert.Equal(1, PlayerPrefs.GetInt("currentEyes"));
			Assert.Equal("eyes 1", pupil.sprite.name);
			Assert.True(Shown("Eyes Unequip 1") && Shown("Eyes Equip 0"));
			Tap("Eyes Unequip 1");
			Assert.Equal(0, PlayerPrefs.GetInt("currentEyes"));
			Assert.Equal("eyes 0", pupil.sprite.name);
			Assert.True(Shown("Eyes Equip 1"));

			// Back to the shop menu, and out; the worn eyes are shown again when the game starts.
			Tap("Eyes Equip 1");
			Tap("Shop Back");
			Assert.True(Shown("Shop Menu"));
			Assert.False(Shown("Eyes Shop"));
			// After the Level scene is loaded again and one frame runs, the pupil sprite must
			// match the saved eyes.
			Engine.LoadScene("Level");
			Engine.Frame();
			Assert.Equal("eyes 1", Look("Pupil").sprite.name);
		}

		[Fact]
		public void J12_The_colour_TV_and_sofa_shops_dress_their_renderer_and_unequip_to_their_default()
		{
			// Declared outside the loop because the TV row's lambda captures this variable, so it
			// reads the manager found after that row's reset.
			backgroundManager rooms = null;
			// Each row holds the category taps, the item name prefix, the PlayerPrefs key, a
			// getter for the object that shows the choice, the sprite name prefix and the key's
			// value after unequipping (0 for colour and TV, -1 for sofas).
			var shops = new[]
			{
				(new[] { "Monster Category" }, "Colour", "currentMColor", (System.Func<GameObject>)(() => GameObject.Find("Colour")), "colour", 0),
				(new[] { "TV Category" }, "TV", "currentTV", () => rooms.tv, "tv", 0),
				(new[] { "Objects Category", "Sofas Category" }, "Sofas", "currentMobila", () => GameObject.Find("Sofa Look"), "sofa", -1),
			};
			foreach ((string[] path, string item, string key, System.Func<GameObject> dressed, string skin, int cleared) in shops)
			{
				// Each row starts from a reset engine and a hatched game with 2000 coins, so the
				// earlier rows' purchases do not carry over.
				Engine.Reset();
				StartHatched(coins: 2000);
				rooms = GameObject.Find("Background Manager").GetComponent<backgroundManager>();
				OpenShop(path);
				Tap(item + " 1");
				Assert.Equal(2000 - Price(item, 1), PlayerPrefs.GetInt("coinCount"));
				Tap(item + " Equip 1");
				Assert.Equal(1, PlayerPrefs.GetInt(key));
				Assert.Equal(skin + " 1", dressed().GetComponent<SpriteRenderer>().sprite.name);
				Tap(item + " Unequip 1");
				Assert.Equal(cleared, PlayerPrefs.GetInt(key));
			}
			// With no sofa chosen, none is bought, and the living room shows none.
			PlayerPrefs.DeleteKey("currentMobila");
			// The sofa shop from the last row is still open here; with the key deleted, slot 0
			// must show its coin as not bought, and after the exit no sofa is shown in the room.
			Engine.Run(0.1f);
			Assert.True(Shown("Sofas Coin 0"));
			Tap("Shop Exit");
			Engine.Run(1);
			Assert.False(Shown("Sofa Look"));
		}

		[Fact]
		public void J12_Hat_glasses_moustache_clothes_and_lamp_shops_put_the_worn_item_on_and_take_it_off()
		{
			var shops = new[]
			{
				(new[] { "Hat Category", "Hat Right" }, "Hat", "currentHat", "Worn Hat 9"),
				(new[] { "Glasses Category" }, "Glasses", "currentGlasses", "Worn Glasses 9"),
				(new[] { "Moustache Category" }, "Moustache", "currentMoustache", "Worn Moustache 9"),
				(new[] { "Clothes Category" }, "Clothes", "currentClothes", "Worn Clothes 9"),
				(new[] { "Objects Category", "Lamps Category" }, "Lamps", "currentLamp", "Worn Lamp Style 9"),
			};
			const float fastFrame = 1 / 240f;
			foreach ((string[] path, string item, string key, string wornName) in shops)
			{
				Engine.Reset();
				StartHatched(coins: 5000);
				// With no choice saved, nothing is worn.
				PlayerPrefs.DeleteKey(key);
				OpenShop(path);
				// Replacing the 9 with 0 checks that slot 0's worn object is not shown either.
				Assert.False(Shown(wornName.Replace("9", "0")));
				// Clothes are tested at slot 7 and every other kind at slot 8; the worn object's
				// name takes that number in place of the 9.
				int slot = item == "Clothes" ? 7 : 8;
				string worn = wornName.Replace("9", slot.ToString());
				// Taps on a fast device's frames, most of which run no physics step.
				Tap(item + " " + slot, fastFrame);
				Assert.Equal(5000 - Price(item, slot), PlayerPrefs.GetInt("coinCount"));
				Tap(item + " Equip " + slot, fastFrame);
				Assert.Equal(slot, PlayerPrefs.GetInt(key));
				Assert.True(Shown(worn));
				Tap(item + " Unequip " + slot, fastFrame);
				// Unequipping saves -1, meaning nothing is worn, and hides the worn object.
				Assert.Equal(-1, PlayerPrefs.GetInt(key));
				Assert.False(Shown(worn));
			}
			// Taking the lamp off hides the room's lamp.
			Assert.False(Shown("Lamp"));
		}

		[Fact]
		public void J13_The_wardrobe_shows_owned_things_wears_one_of_a_kind_and_takes_it_off()
		{
			// These three items are marked owned before the game starts; the wardrobe must list
			// glasses slots 2 and 3 and must not list glasses slot 0 or any hat.
			PlayerPrefs.SetInt("tourcoiseGlasses", 1);
			PlayerPrefs.SetInt("pinkMinionGlasses", 1);
			PlayerPrefs.SetInt("printClothes", 1);
			StartHatched();
			Tap("Wardrobe Button");
			Assert.True(Shown("Wardrobe Glasses 2") && Shown("Wardrobe Glasses 3"));
			Assert.False(Shown("Wardrobe Glasses 0") || Shown("Wardrobe Hat 0"));
			// While the wardrobe is open its button cannot be tapped; closing the wardrobe at the
			// end makes it tappable again.
			Assert.False(Tappable("Wardrobe Button"));

			// Wearing glasses dims their wardrobe icon to alpha 0.3. Wearing another pair takes
			// the first off and restores its icon but keeps it owned, and tapping the worn pair
			// again saves -1.
			Tap("Wardrobe Glasses 2");
			Assert.Equal(2, PlayerPrefs.GetInt("currentGlasses"));
			Assert.True(Shown("Worn Glasses 2"));
			Assert.Equal(0.3f, Look("Wardrobe Glasses 2").material.color.a);
			Tap("Wardrobe Glasses 3");
			Assert.Equal(3, PlayerPrefs.GetInt("currentGlasses"));
			Assert.Equal(1, PlayerPrefs.GetInt("tourcoiseGlasses"));
			Assert.False(Shown("Worn Glasses 2"));
			Assert.True(Shown("Worn Glasses 3"));
			Assert.Equal(1f, Look("Wardrobe Glasses 2").material.color.a);
			Tap("Wardrobe Glasses 3");
			Assert.Equal(-1, PlayerPrefs.GetInt("currentGlasses"));
			Assert.False(Shown("Worn Glasses 3"));

			// The right arrow hides the first closet page and shows the page with clothes slot 0
			// and a left arrow; the left arrow brings page 1 back.
			Tap("Closet Right");
			Assert.False(Shown("Closet 1"));
			Assert.True(Shown("Wardrobe Clothes 0") && Shown("Closet Left"));
			Tap("Closet Left");
			Assert.True(Shown("Closet 1") && Shown("Closet Right"));

			Tap("Wardrobe Back");
			Assert.False(Shown("Wardrobe"));
			Assert.True(Tappable("Wardrobe Button"));
		}

	}
}
