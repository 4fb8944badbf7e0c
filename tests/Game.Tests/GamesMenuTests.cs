using UnityEngine;
using Xunit;

namespace Game.Tests
{
	public class GamesMenuTests : EngineTest
	{
		/// <summary>Goes to the play room, if not there, and opens the games menu with its play button.</summary>
		static void OpenGamesMenu()
		{
			if (GameObject.Find("Play Button") == null)
			{
				Tap("Left Arrow");
				Engine.Run(1);
			}
			Tap("Play Button");
		}

		/// <summary>Comes back from a minigame as its popups do.</summary>
		static void BackFromGame()
		{
			PlayerPrefs.SetInt("fromGame", 1);
			Application.LoadLevel("Level");
			Engine.Frame();
			Engine.Frame();
		}

		[Fact]
		public void J15_The_play_button_opens_the_games_menu_whose_arrows_cycle_and_a_game_loads_with_a_mood_boost()
		{
			StartHatched(mood: 50);
			OpenGamesMenu();
			Assert.NotNull(GameObject.Find("Games Menu"));
			Assert.Null(GameObject.Find("GUI"));
			Assert.Null(GameObject.Find("Eyes"));
			Assert.False(GameObject.Find("Monster").GetComponent<SpriteRenderer>().enabled);
			Assert.NotNull(GameObject.Find("Back Button"));

			Assert.NotNull(GameObject.Find("Pong Button"));
			Tap("Games Right");
			Assert.NotNull(GameObject.Find("Follow Button"));
			Assert.Null(GameObject.Find("Pong Button"));
			Tap("Games Left");
			Tap("Games Left");
			Assert.NotNull(GameObject.Find("Jump Button"));
			Tap("Games Right");
			Assert.NotNull(GameObject.Find("Pong Button"));

			// Starting takes a point of mood; the game adds 25.
			Tap("Pong Button");
			Assert.Equal("Pong", Application.loadedLevelName);
			Assert.Equal(49 + 25, PlayerPrefs.GetFloat("hygeneCount", 0));

			BackFromGame();
			Assert.NotNull(GameObject.Find("Games Menu"));
			Assert.NotNull(GameObject.Find("Back Button"));
			Assert.Equal(1, PlayerPrefs.GetInt("background"));
			Assert.Equal(-1, PlayerPrefs.GetInt("fromGame", -1));
		}

		[Fact]
		public void J9_Games_fill_the_star_by_a_share_that_shrinks_with_the_level_which_rises_once_at_100_and_both_are_kept()
		{
			StartHatched();
			Transform star = GameObject.Find("Level Star").transform;
			Assert.Equal(0.01f, star.localScale.x);
			ParticleSystem levelUp = null;
			// The star starts at its least, 1; a game at level 1 adds 50, and the second tops 100.
			foreach (float fill in new[] { 51f, 1f })
			{
				OpenGamesMenu();
				levelUp = GameObject.Find("Level Up").GetComponent<ParticleSystem>();
				Tap("Pong Button");
				BackFromGame();
				star = GameObject.Find("Level Star").transform;
				Assert.Equal(fill, PlayerPrefs.GetFloat("levelStar", 0));
				Assert.Equal(fill / 100, star.localScale.x);
				Tap("Back Button");
			}
			Assert.Equal(1, PlayerPrefs.GetInt("currentTamaLevel"));
			// The second game's star played the particles before its scene loaded.
			Assert.True(levelUp.isPlaying);

			// At level 2 a game adds 25, on top of the star's 1.
			OpenGamesMenu();
			Tap("Pong Button");
			BackFromGame();
			Assert.Equal(26f, PlayerPrefs.GetFloat("levelStar", 0));
			Assert.Equal(1, PlayerPrefs.GetInt("currentTamaLevel"));
			Assert.Equal(0.26f, GameObject.Find("Level Star").transform.localScale.x, 3);
		}
	}
}
