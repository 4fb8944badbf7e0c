/*
 * Drive the main Level screen through the EngineTest helpers: each fact starts a hatched pet, taps
 * objects by name, advances simulated time with Engine.Run and Engine.Frame, and asserts on world
 * positions, on whether a collider takes taps (Tappable), on PlayerPrefs and on static counters.
 * The facts cover the room arrows, the menu and settings fans, the sound and page buttons, the
 * info panels, the ads and the play room's ball.
 */
using System.Linq;
using ChartboostSDK;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	public class MainScreenTests : EngineTest
	{
		/// <summary>
		/// Reads a named object's world position as a Vector2, dropping z, so positions compare
		/// without depth; a name not in the scene makes Find return null and this throw.
		/// </summary>
		static Vector2 At(string name) { return GameObject.Find(name).transform.position; }

		[Fact]
		public void J5_The_arrows_go_round_the_three_rooms_both_ways_and_ignore_a_tap_within_the_lockout()
		{
			StartHatched();
			PlayerPrefs.SetInt("currentMobila", 2);
			backgroundManager rooms = GameObject.Find("Background Manager").GetComponent<backgroundManager>();
			// Indexed by the saved background value: 0 kitchen, 1 play room, 2 living room.
			string[] names = { "kitchen", "play room", "living room" };
			// The pet starts in room 2, so Right visits 0, 1, 2 and Left visits 1, 0, 2; both
			// passes wrap round and end in room 2, where the next pass begins.
			foreach ((string arrow, int[] order) in new[] { ("Right Arrow", new[] { 0, 1, 2 }), ("Left Arrow", new[] { 1, 0, 2 }) })
				foreach (int room in order)
				{
					// The object to watch is named after the background shown before the tap, with
					// Unity's (Clone) suffix.
					string slidingIn = rooms.background.name + "(Clone)";
					Tap(arrow);
					float x = GameObject.Find(slidingIn).transform.position.x;
					// Mid-slide the clone is off centre but not yet off screen; the second tap
					// lands inside the lockout, and if it were taken the room would move two steps
					// and the order check below would fail.
					Assert.InRange(System.Math.Abs(x), 0.1f, 4.7f);
					Tap(arrow);
					Engine.Run(1);

					Assert.Equal(room, PlayerPrefs.GetInt("background"));
					Assert.Equal(names[room], rooms.background.GetComponent<SpriteRenderer>().sprite.name);
					// A second is enough for the slide to end with the new room at x 0.
					Assert.Equal(0, rooms.background.transform.position.x);
					Assert.Equal(room == 0, rooms.fridge.activeSelf && rooms.frigider.activeSelf);
					Assert.Equal(room == 1, rooms.play.activeSelf && rooms.ball.activeSelf && rooms.tv.activeSelf);
					Assert.Equal(room == 2, rooms.wardrobe.activeSelf && rooms.sleep.activeSelf);
					// The && above only shows that not all play-room props are on; this checks
					// play and tv one by one outside the play room.
					Assert.False(room != 1 && (rooms.play.activeSelf || rooms.tv.activeSelf));
					Assert.Equal(room == 2, rooms.sofa.activeSelf);
				}
		}

		[Fact]
		public void J14_Menu_and_settings_slide_their_buttons_out_and_back_and_turn_their_colliders_on_and_off()
		{
			StartHatched();
			Tap("Menu");
			Engine.Run(0.5f);
			// Open, the three buttons fan out from the menu's spot at (1.8, 3.6); closed, all
			// return to that one point with their colliders off.
			Assert.Equal(new Vector2(0.9f, 3.6f), At("Shop Button"));
			Assert.Equal(new Vector2(1.1f, 2.9f), At("Room Shop Button"));
			Assert.Equal(new Vector2(1.8f, 2.7f), At("Sleep Button"));
			Assert.True(Tappable("Shop Button") && Tappable("Room Shop Button") && Tappable("Sleep Button"));
			Tap("Menu");
			Engine.Run(0.5f);
			Assert.All(new[] { "Shop Button", "Room Shop Button", "Sleep Button" }, b => Assert.Equal(new Vector2(1.8f, 3.6f), At(b)));
			Assert.False(Tappable("Shop Button") || Tappable("Room Shop Button") || Tappable("Sleep Button"));

			Tap("Settings");
			Engine.Run(0.5f);
			// Settings mirrors the menu on the left, fanning out from (-1.8, 3.6).
			Assert.Equal(new Vector2(-1.8f, 2.7f), At("Sound"));
			Assert.Equal(new Vector2(-0.9f, 3.6f), At("Rate"));
			Assert.Equal(new Vector2(-1.15f, 2.95f), At("Facebook"));
			Assert.True(Tappable("Sound") && Tappable("Rate") && Tappable("Facebook"));
			Tap("Settings");
			Engine.Run(0.5f);
			Assert.All(new[] { "Sound", "Rate", "Facebook" }, b => Assert.Equal(new Vector2(-1.8f, 3.6f), At(b)));
			Assert.False(Tappable("Sound") || Tappable("Rate") || Tappable("Facebook"));
		}

		[Fact]
		public void J14_The_sound_buttons_switch_the_music_and_the_rate_and_facebook_buttons_open_their_pages()
		{
			StartHatched();
			AudioSource music = GameObject.Find("Music").GetComponent<AudioSource>();
			// Built with a collider so Tap can hit it, and a soundOff whose audioController is the
			// music object; tapping it only switches the music off.
			GameObject mute = Make("Sound Off", 2, -4);
			mute.AddComponent<BoxCollider2D>();
			mute.AddComponent<AudioSource>();
			mute.AddComponent<soundOff>().audioController = music.gameObject;
			Assert.True(music.isPlaying && music.enabled);

			Tap("Settings");
			Engine.Run(0.5f);
			Tap("Sound");
			Assert.False(music.enabled);
			Tap("Sound");
			Assert.True(music.enabled);
			Tap("Sound Off");
			Assert.False(music.enabled);

			Tap("Rate");
			Tap("Facebook");
			// Rate and Facebook each open one page, recorded by Engine.OpenedUrls in tap order.
			Assert.Equal(new[] { "https://play.google.com/store/apps/details?id=com.samplestudio.app", "https://www.facebook.com/samplestudio" },
				Engine.OpenedUrls);
		}

		[Fact]
		public void J14_An_info_panel_turns_the_action_buttons_off_until_it_is_closed()
		{
			StartHatched();
			string[] actions = { "Hunger Info Button", "Sleep Info Button", "Happiness Info Button", "Left Arrow", "Right Arrow", "Monster" };
			foreach (string info in new[] { "Hunger Info", "Sleep Info", "Happiness Info" })
			{
				Tap(info + " Button");
				Assert.NotNull(GameObject.Find(info));
				Assert.All(actions, a => Assert.False(Tappable(a)));
				// disableAll keeps the poop off while a panel is open.
				Assert.False(Tappable("Poop"));

				Tap(info);
				Assert.Null(GameObject.Find(info));
				Assert.All(actions, a => Assert.True(Tappable(a)));
				Assert.True(Tappable("Poop"));
			}
		}

		[Fact]
		public void J16_Ads_show_an_interstitial_and_a_watched_video_pays_150_coins_once_every_30_minutes()
		{
			StartHatched(coins: 10);
			// Starting shows one interstitial at the Default location.
			Assert.Equal(new[] { "interstitial Default" }, Chartboost.shown);

			Tap("Video Button");
			// 10 coins plus the 150 a watched video pays.
			Assert.Equal(160, Coins.coinCount);
			Assert.Equal("rewarded video Default", Chartboost.shown.Last());
			Tap("Video Button");
			Engine.Run(1);
			// A second tap inside the wait shows no video and pays nothing.
			Assert.Equal(2, Chartboost.shown.Count);
			Assert.Equal(160, Coins.coinCount);

			// With the earlier second this makes 1798 s, still under 30 minutes; two more reach
			// 1800 s, the button takes taps again and pays 160 + 150 = 310.
			Engine.Run(1797, 1);
			Assert.False(Tappable("Video Button"));
			Engine.Run(2, 1);
			Tap("Video Button");
			Engine.Frame();
			Assert.Equal(310, Coins.coinCount);
		}

		[Fact]
		public void J17_The_ball_flies_along_the_drag_and_stays_inside_the_room()
		{
			StartHatched();
			Tap("Left Arrow");
			Engine.Run(1);
			GameObject ball = GameObject.Find("Ball");

			Engine.PointAtWorld(ball.transform.position);
			Engine.Press();
			Engine.Frame();
			Engine.PointAtWorld(new Vector2(0.1f, -1.5f));
			Engine.Frame();
			Assert.Equal(0.1f, ball.transform.position.x, 3);
			Engine.PointAtWorld(new Vector2(0.2f, -1f));
			Engine.Frame();
			Engine.Release();
			Engine.Frame();
			Vector2 velocity = ball.GetComponent<Rigidbody2D>().velocity;
			// The drag from the press to the release went 0.2 right and 1 up.
			Assert.True(velocity.x > 0);
			// The velocity keeps the drag's direction: 1 up per 0.2 right gives y = 5x.
			Assert.Equal(5 * velocity.x, velocity.y, 3);

			for (int i = 0; i < 600; i++)
			{
				Engine.Frame();
				Assert.InRange(ball.transform.position.x, -2.1f, 2.1f);
				Assert.InRange(ball.transform.position.y, -2.5f, 5);
			}
			// The ball drifts right and ends held at the room's right bound, 2.1.
			Assert.Equal(2.1f, ball.transform.position.x);
		}
	}
}
