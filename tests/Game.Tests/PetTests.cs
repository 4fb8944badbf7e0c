/*
 * Check the pet on the Level screen: its three bars, read through CountControl.Bars as hunger,
 * sleep and mood, and how time, time away, food, sleep and debug keys move them within 1 to 100;
 * the face, sounds and notices that follow low bars; the poop, the coin floor and hatching the egg
 * by taps. Most facts start from StartHatched with chosen bar values, each of which loses a point
 * as the game starts; TapSleepButton reaches the sleep button through the slide menu.
 */
using System.Linq;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	public class PetTests : EngineTest
	{
		/// <summary>Opens the slide menu and taps the sleep button that slid out of it.</summary>
		static void TapSleepButton()
		{
			// A tap on the open menu would slide its buttons back and turn their colliders off, so
			// it is tapped only when the menu is closed.
			if (!GameObject.Find("Menu").GetComponent<openMenu>().isOpened)
			{
				Tap("Menu");
				Engine.Run(0.5f);
			}
			Tap("Sleep Button");
		}

		[Fact]
		public void J2_Bars_drain_by_their_frequency_and_time_away_take_their_colours_and_three_empty_bars_make_an_egg()
		{
			// 250 minutes away take 2 hunger, 2 sleep and 4 mood points; starting takes one of each.
			StartHatched(hunger: 50, sleep: 80, mood: 20, minutesAway: 250);
			CountControl.Bar[] bars = CountControl.Bars;
			// Hunger 50 − 2 − 1 = 47, sleep 80 − 2 − 1 = 77, mood 20 − 4 − 1 = 15.
			Assert.Equal(new[] { 47f, 77f, 15f }, bars.Select(b => b.amount));
			// The colours follow the amounts: 47 yellow, 77 green, 15 red.
			Assert.Equal(Color.yellow, Look("Hunger Bar").color);
			Assert.Equal(Color.green, Look("Sleep Bar").color);
			Assert.Equal(Color.red, Look("Happiness Bar").color);
			Assert.Equal(new Vector3(0.8f, 0.15f, 1), GameObject.Find("Happiness Bar").transform.localScale);

			Engine.Run(121, 0.25f);
			// 121 s is one drain of hunger and sleep and two of mood: 47 to 46, 77 to 76, 15 to
			// 13.
			Assert.Equal(new[] { 46f, 76f, 13f }, bars.Select(b => b.amount));

			foreach (CountControl.Bar bar in bars) bar.amount = 1;
			Engine.Run(12, 0.25f);
			// Twelve seconds with all three bars at their floor of 1 turn the pet back into an egg
			// and set currentMonster to -1.
			Assert.Equal(-1, MonsterControl.currentMonster);
			Assert.Equal("egg 0", Look("Monster").sprite.name);
		}

		[Fact]
		public void J3_The_feed_menu_serves_food_in_stock_and_the_mouth_eats_it()
		{
			PlayerPrefs.SetInt("juiceCount", 2);
			StartHatched(hunger: 20);
			// From the living room, Right wraps round to the kitchen, where the fridge is.
			Tap("Right Arrow");
			Engine.Run(0.6f);
			Tap("Fridge");
			GameObject menu = GameObject.Find("Food Menu");
			Assert.NotNull(menu);
			Assert.Equal("2", Text("Juice Counter"));
			Assert.Equal("0", Text("Carrot Counter"));

			// A food with no stock does nothing; one in stock hangs from the anchor and closes the menu.
			GameObject anchor = GameObject.Find("food");
			Tap("Carrot");
			Assert.True(menu.activeSelf);
			// No clone hangs from the food anchor.
			Assert.Empty(anchor.transform.Cast<Transform>());
			Tap("Juice");
			Assert.False(menu.activeSelf);
			Assert.Equal(1, PlayerPrefs.GetInt("juiceCount"));
			Assert.Equal("Juice(Clone)", anchor.transform.Cast<Transform>().Single().name);

			// Dragged into the mouth, it restores 65 hunger and the eating animation plays.
			Engine.PointAtWorld(anchor.transform.position);
			Engine.Press();
			Engine.Frame();
			Engine.PointAtWorld(GameObject.Find("Mouth").transform.position);
			Engine.Run(0.1f);
			Engine.Release();
			Engine.Frame();
			// Hunger 20 became 19 on start; eating adds 65, giving 84.
			Assert.Equal(19 + 65, CountControl.Bars[0].amount);
			Assert.True(GameObject.Find("Body").GetComponent<Animator>().enabled);
			Assert.Contains(GameObject.Find("Mouth").audio.played, c => c.name == "yummy");
			Assert.Empty(anchor.transform.Cast<Transform>());
			// The anchor is empty and back at its resting spot, ready for the next serving.
			Assert.Equal(new Vector2(-0.75f, -2.4f), (Vector2)anchor.transform.position);
			Engine.Run(1.1f);
			// The eating animation ends within about a second and the body gets its still sprite
			// back.
			Assert.False(GameObject.Find("Body").GetComponent<Animator>().enabled);
			Assert.Equal("Body", Look("Body").sprite.name);

			// The back button closes the menu.
			Tap("Fridge");
			Assert.True(menu.activeSelf);
			Tap("Back Button");
			Assert.False(menu.activeSelf);
			Assert.NotNull(GameObject.Find("GUI"));
		}

		[Fact]
		public void J3_Cherries_and_omelettes_bought_in_the_food_shop_are_served()
		{
			StartHatched(coins: 200);
			Tap("Menu");
			Engine.Run(0.5f);
			Tap("Shop Button");
			Engine.Run(1);
			Tap("Food Category");
			Engine.Run(0.5f);
			Tap("Cherry Icon");
			Tap("Food Right");
			Engine.Run(1);
			Tap("Omlete Icon");
			// Cherry costs 50 and omelette 80: 200 − 50 − 80 = 70.
			Assert.Equal(200 - 50 - 80, PlayerPrefs.GetInt("coinCount"));
			Tap("Shop Exit");
			Engine.Run(1);

			Tap("Right Arrow");
			Engine.Run(0.6f);
			Tap("Fridge");
			Assert.Equal("1", Text("Cherry Counter"));
			Assert.Equal("1", Text("Omlete Counter"));
			Tap("Cherry");
			Assert.Equal(0, PlayerPrefs.GetInt("cherryCount"));
			// Serving sets how much the next feed restores: 45 for a cherry, 75 for an omelette,
			// against 65 for juice.
			Assert.Equal(45, GameObject.Find("Buttons").GetComponent<ButtonControl>().restoreAmount);
			Tap("Fridge");
			Tap("Omlete");
			Assert.Equal(0, PlayerPrefs.GetInt("omleteCount"));
			Assert.Equal(75, GameObject.Find("Buttons").GetComponent<ButtonControl>().restoreAmount);
		}

		[Fact]
		public void J4_The_sleep_button_puts_the_pet_to_sleep_in_the_living_room_and_wakes_it()
		{
			StartHatched(sleep: 50);
			Assert.All(new[] { "Sleep Animation", "Zzz", "Shadow" }, name => Assert.Null(GameObject.Find(name)));
			TapSleepButton();
			Assert.NotNull(GameObject.Find("Sleep Animation"));
			Assert.NotNull(GameObject.Find("Zzz"));
			Assert.NotNull(GameObject.Find("Shadow"));
			// While the pet sleeps the room arrows take no taps.
			Assert.False(Tappable("Left Arrow"));
			Assert.False(Tappable("Right Arrow"));

			float before = CountControl.Bars[1].amount;
			Engine.Run(1);
			// Sleep restores about 6 points a second.
			Assert.Equal(before + 6, CountControl.Bars[1].amount, 1);

			TapSleepButton();
			Assert.Null(GameObject.Find("Sleep Animation"));
			Assert.Null(GameObject.Find("Zzz"));
			Assert.True(Tappable("Left Arrow"));
			// Waking leaves the pet in the living room, background 2.
			Assert.Equal(2, PlayerPrefs.GetInt("background"));
		}

		[Fact]
		public void J6_A_low_bar_saddens_the_face_low_sleep_closes_the_eyes_sleep_rises_zzz_and_the_pupils_follow()
		{
			StartHatched(sleep: 20);
			// Sleep 20 starts at 19, low enough for the sad mouth and closed, still eyelids.
			Assert.Equal("sad mouth", Look("Mouth").sprite.name);
			Assert.False(GameObject.Find("Eyelids").GetComponent<Animator>().enabled);
			Assert.Equal("closed eyelids", Look("Eyelids").sprite.name);
			Engine.Run(61, 0.25f);
			// Within a minute the mouth plays its sad sound; with sleep full it switches to idle,
			// the normal mouth and blinking.
			Assert.Equal("sad", GameObject.Find("Mouth").audio.played.Last().name);

			CountControl.Bars[1].amount = 100;
			Engine.Run(61, 0.25f);
			Assert.Equal("mouth", Look("Mouth").sprite.name);
			Assert.True(GameObject.Find("Eyelids").GetComponent<Animator>().enabled);
			Assert.Equal("idle", GameObject.Find("Mouth").audio.played.Last().name);

			// No zzz while awake. One rises from the sleeping pet and is gone above 2.3; the next one is a second behind it.
			Assert.Null(GameObject.Find("Zzz Letter(Clone)"));
			TapSleepButton();
			Engine.Run(2.5f);
			float first = GameObject.Find("Zzz Letter(Clone)").transform.position.y;
			Engine.Run(1);
			// One second later a letter stands at the same height: the first has passed 2.3 and
			// the next has risen into its place.
			Assert.Equal(first, GameObject.Find("Zzz Letter(Clone)").transform.position.y, 1);

			Vector3 eyes = GameObject.Find("Eyes").transform.position;
			Engine.PointAtWorld(new Vector2(2, 2));
			Engine.Frame();
			// Pointing up-right moves the pupil right of the eyes and pointing down-left moves it
			// down, by the same 0.0919.
			Assert.Equal(eyes.x + 0.0919f, GameObject.Find("Pupil").transform.position.x, 3);
			Engine.PointAtWorld(new Vector2(-2, -2));
			Engine.Frame();
			Assert.Equal(eyes.y - 0.0919f, GameObject.Find("Pupil").transform.position.y, 3);
		}

		[Fact]
		public void J7_Tapping_the_poop_hides_it_and_pays_two_coins()
		{
			StartHatched(coins: 10);
			// A tap on its collider counts even where the collider lies off the sprite's pivot.
			GameObject poop = GameObject.Find("Poop");
			// The collider is moved 0.8 above the pivot and the tap lands 1 above it, off the
			// sprite's centre but on the collider.
			poop.GetComponent<BoxCollider2D>().offset = new Vector2(0, 0.8f);
			Engine.Tap((Vector2)poop.transform.position + new Vector2(0, 1));
			Assert.Null(GameObject.Find("Poop"));
			// 10 + 2 = 12, both saved and shown.
			Assert.Equal(12, PlayerPrefs.GetInt("coinCount"));
			Assert.Equal("12", Text("Coins"));
		}

		[Fact]
		public void J8_Each_low_bar_notifies_and_notifies_again_after_its_wait()
		{
			StartHatched(hunger: 20, sleep: 20, mood: 20);
			Engine.Frame();
			string[] Titles() { return NotificationService.device.Select(d => d.notification._contentTitle).ToArray(); }
			// Each bar at 19 sends its notice within the first frames.
			Assert.Equal(new[] { "I'am Hungry", "I'm Sleepy", "I'm sad" }, Titles());

			Engine.Run(10.1f);
			// Sleep and mood notify again after about ten seconds; hunger waits longer.
			Assert.Equal(new[] { "I'am Hungry", "I'm Sleepy", "I'm sad", "I'm Sleepy", "I'm sad" }, Titles());
			Engine.Run(1190, 0.5f);
			// Over the next 1190 s hunger notifies exactly once more.
			Assert.Equal(1, Titles().Skip(1).Count(t => t == "I'am Hungry"));
		}

		[Fact]
		public void J10_Debug_keys_drain_bars_speed_draining_make_and_hatch_eggs_change_coins_and_wipe_the_save()
		{
			// The drain frequencies are statics that outlast the test and T changes them, so they
			// are saved here and put back in finally, even when an assert fails.
			float[] frequencies = { CountControl.HUNGER_FREQUENCY, CountControl.SLEEP_FREQUENCY, CountControl.HAPPINESS_FREQUENCY };
			try
			{
				StartHatched();
				PressKey(KeyCode.Q);
				PressKey(KeyCode.W);
				PressKey(KeyCode.W);
				PressKey(KeyCode.R);
				// From 99: Q takes 25 hunger (74), W twice takes 50 sleep (49), R takes 25 mood
				// (74).
				Assert.Equal(new[] { 74f, 49f, 74f }, CountControl.Bars.Select(b => b.amount));

				PressKey(KeyCode.T);
				// T divides each drain frequency by 25.
				Assert.Equal(120 / 25f, CountControl.HUNGER_FREQUENCY);
				Assert.Equal(90 / 25f, CountControl.SLEEP_FREQUENCY);
				Assert.Equal(60 / 25f, CountControl.HAPPINESS_FREQUENCY);

				PressKey(KeyCode.A);
				Assert.Equal("egg 0", Look("Monster").sprite.name);
				PressKey(KeyCode.S);
				Assert.StartsWith("monster ", Look("Monster").sprite.name);
				// S hatches the egg that A made, with hunger full.
				Assert.Equal(100f, CountControl.Bars[0].amount);

				PressKey(KeyCode.Z);
				// Z raises the coins to 200; X takes 10.
				Assert.Equal(200, Coins.coinCount);
				PressKey(KeyCode.X);
				Assert.Equal(190, Coins.coinCount);

				PressKey(KeyCode.C);
				// C wipes the save: coinCount is gone, so the default -5 comes back.
				Assert.Equal(-5, PlayerPrefs.GetInt("coinCount", -5));
				Assert.Equal(-1, MonsterControl.currentMonster);
			}
			finally
			{
				CountControl.HUNGER_FREQUENCY = frequencies[0];
				CountControl.SLEEP_FREQUENCY = frequencies[1];
				CountControl.HAPPINESS_FREQUENCY = frequencies[2];
			}
		}

		[Fact]
		public void Bars_clamp_between_1_and_100()
		{
			StartHatched(sleep: 99);
			// Five Q presses would take 125 from 99, but hunger stops at 1.
			for (int i = 0; i < 5; i++) PressKey(KeyCode.Q);
			Assert.Equal(1f, CountControl.Bars[0].amount);
			TapSleepButton();
			Engine.Run(1);
			// 98 + 6 would pass 100, so sleep stops at 100.
			Assert.Equal(100f, CountControl.Bars[1].amount);
		}

		[Fact]
		public void Coins_ignore_a_result_below_zero()
		{
			StartHatched(coins: 5);
			PressKey(KeyCode.X);
			// 5 − 10 would be −5, so the coins stay at 5 and the label is unchanged.
			Assert.Equal(5, Coins.coinCount);
			Assert.Equal("5", Text("Coins"));
		}

		[Fact]
		public void The_egg_hatches_on_the_tap_that_reaches_its_number_of_sprites()
		{
			Example.Scenes.Register();
			Engine.LoadScene("Level");
			// Five egg sprites are set before the first frame, so MonsterControl starts with them.
			GameObject.Find("Monster Control").GetComponent<MonsterControl>().eggSprites = Enumerable.Range(0, 5).Select(i => new Sprite("egg " + i)).ToArray();
			Engine.Frame();
			GameObject monster = GameObject.Find("Monster");
			for (int tap = 1; tap < 5; tap++)
			{
				Engine.Tap(monster.transform.position);
				Assert.Equal("egg " + tap, Look("Monster").sprite.name);
			}
			// The fifth tap reaches the sprite count and hatches; a further tap keeps the same
			// skin.
			Engine.Tap(monster.transform.position);
			Assert.StartsWith("monster ", Look("Monster").sprite.name);
			int skin = MonsterControl.currentMonster;
			Engine.Tap(monster.transform.position);
			Assert.Equal(skin, MonsterControl.currentMonster);
		}

		[Fact]
		public void J1_Tapping_the_egg_hatches_it_with_a_skin_coins_full_bars_and_its_name()
		{
			GameObject monster = StartLevel();
			SpriteRenderer look = monster.GetComponent<SpriteRenderer>();
			Assert.Equal("egg 0", look.sprite.name);
			// A first run has no time away: the bars lose only the point that starting takes.
			foreach (CountControl.Bar bar in CountControl.Bars) Assert.Equal(99f, bar.amount);
			// Assert.False on a GameObject uses Unity's bool conversion: no eyes exist before
			// hatching.
			Assert.False(GameObject.Find("Eyes"));

			Engine.Tap(monster.transform.position);
			Assert.Equal("egg 1", look.sprite.name);
			Engine.Tap(monster.transform.position);
			Assert.Equal("egg 2", look.sprite.name);
			// The third tap hatches this egg.
			Engine.Tap(monster.transform.position);

			Assert.StartsWith("monster ", look.sprite.name);
			// The sprite name carries the saved skin number.
			Assert.Equal(look.sprite.name, "monster " + PlayerPrefs.GetInt("currentMonster", -1));
			Assert.Equal(100, Coins.coinCount);
			Assert.Equal("100", Text("Coins"));
			foreach (CountControl.Bar bar in CountControl.Bars) Assert.Equal(100f, bar.amount);
			// No hat yet: currentHat is saved as -1.
			Assert.Equal(-1, PlayerPrefs.GetInt("currentHat", 0));
			Assert.True(GameObject.Find("Eyes"));
			Assert.True(GameObject.Find("GUI"));
			Assert.Contains("my name is\n   Octo", Text("Name"));

			Engine.Run(5.1f);
			// The name label is gone after 5 s.
			Assert.Null(GameObject.Find("Name"));
		}
	}
}
