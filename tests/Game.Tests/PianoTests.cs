using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	public class PianoTests : EngineTest
	{
		readonly List<Tile> tiles = new List<Tile>();
		readonly List<Transform> rows = new List<Transform>();
		GameObject result;

		/// <summary>The board as the Piano scene wires it: six rows of four tiles under AutoRowPos.</summary>
		void BuildBoard()
		{
			MainCamera();
			GameObject info = Make("Info");
			info.SetActive(false);
			result = ResultPopup("Piano", out TextMesh reward);

			Utils utils = Make("Utils").AddComponent<Utils>();
			utils.info = info;
			utils.startText = Make("Start Text").transform;
			utils.goodColor = Color.green;
			utils.badColor = Color.white;
			utils.touchedGoodColor = Color.grey;
			utils.mistakeColor = Color.red;

			GameObject board = Make("Rows");
			board.AddComponent<AutoRowPos>();
			for (int r = 0; r < 6; r++)
			{
				GameObject row = Make("Row " + r);
				row.transform.parent = board.transform;
				row.AddComponent<AutoTilePos>();
				row.AddComponent<Scroll>();
				rows.Add(row.transform);
				for (int c = 0; c < 4; c++)
				{
					GameObject tile = Make("Tile");
					tile.transform.parent = row.transform;
					tile.AddComponent<SpriteRenderer>();
					tile.AddComponent<BoxCollider2D>();
					Tile t = tile.AddComponent<Tile>();
					t.goodTile = new Sprite("good");
					t.badTile = new Sprite("bad");
					t.resetMenu = result;
					tile.AddComponent<AutoSize>();
					tiles.Add(t);
				}
			}
			utils.Tiles = tiles.Select(t => t.gameObject).ToArray();

			Make("Coins").AddComponent<TextMesh>();
			GameObject score = Make("Score");
			score.AddComponent<TextMesh>();
			score.AddComponent<PianoScore>().reward = reward;
			GameObject high = Make("High Score");
			high.AddComponent<TextMesh>();
			high.AddComponent<pianoHighScore>();

			result.GetComponent<closeEnd>().tiles = utils.Tiles;
			Engine.Frame();
		}

		Tile LowestGood() { return tiles.Where(t => t.isGood).OrderBy(t => t.transform.position.y).FirstOrDefault(); }

		void TapStartTile()
		{
			Tile start = tiles.Single(t => t.isStart);
			Assert.Same(start, LowestGood());
			Engine.Tap(start.transform.position);
			Assert.False(Tile.atStart);
		}

		[Fact]
		public void J21_Rows_scroll_and_recycle_as_good_tiles_score_and_a_wrong_tap_ends_the_game_once()
		{
			BuildBoard();
			// Each row above the miss line holds one good tile; the sixth row is below it.
			Assert.Equal(5, tiles.Count(t => t.isGood));
			var start = rows.ToDictionary(r => r, r => r.position.y);
			float speed = Utils.oR.scrollSpeed;

			// Before the start tile, other taps do nothing.
			Engine.Tap(tiles.First(t => !t.isGood && System.Math.Abs(t.transform.position.y) < 4).transform.position);
			Assert.True(Tile.atStart);
			Assert.False(Tile.gameOver);
			TapStartTile();
			while (PianoScore.score < 12)
			{
				// Between the first good tiles and the recycled rows' ones there is a gap to wait out.
				if (LowestGood() == null) Engine.Frame();
				else Engine.Tap(LowestGood().transform.position);
			}

			// Only five tiles were good at first: the other taps hit the good tiles of rows that passed the
			// bottom and came back on top, still a tile apart.
			Assert.Contains(rows, r => r.position.y > start[r]);
			var heights = rows.Select(r => r.position.y).OrderBy(y => y).ToList();
			for (int i = 1; i < heights.Count; i++) Assert.Equal(Utils.tileHeight, heights[i] - heights[i - 1], 3);
			Assert.All(rows, r => Assert.True(r.Cast<Transform>().Count(t => t.GetComponent<Tile>().isGood) <= 1));
			Assert.Equal(speed + 1, Utils.oR.scrollSpeed);

			Tile wrong = tiles.First(t => !t.isGood && System.Math.Abs(t.transform.position.y) < 4);
			Engine.Tap(wrong.transform.position);
			Assert.True(Tile.gameOver);
			Engine.Run(1.1f);
			Assert.True(result.activeSelf);
			// 12 points pay 12 / 2 coins on top of the 100 a new player has.
			Assert.Equal(106, PlayerPrefs.GetInt("coinCount"));
			Assert.Equal(12, PlayerPrefs.GetInt("pianoHighScore"));

			Engine.Tap(tiles.First(t => !t.isGood).transform.position);
			Engine.Run(2);
			Assert.Equal(106, PlayerPrefs.GetInt("coinCount"));
		}

		[Fact]
		public void J21_A_missed_good_tile_ends_the_game_and_pays_once_and_a_lower_score_keeps_the_best()
		{
			PlayerPrefs.SetInt("pianoHighScore", 50);
			BuildBoard();
			TapStartTile();
			Engine.Tap(LowestGood().transform.position);
			Assert.Equal(2, PianoScore.score);

			Engine.Run(3);
			Assert.True(Tile.gameOver);
			Assert.True(result.activeSelf);
			Assert.Equal(101, PlayerPrefs.GetInt("coinCount"));
			Assert.Equal(50, PlayerPrefs.GetInt("pianoHighScore"));
		}
	}
}
