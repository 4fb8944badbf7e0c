using System.Linq;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	public class BubbleTests : EngineTest
	{
		static readonly Color Red = Color.red, Blue = new Color(0, 0, 1, 1);
		Spawner spawner;
		Transform balls;
		GameObject result;

		/// <summary>The Bubble scene: walls at the screen's edges, "Balls", the launcher under column 5, and a ball prefab.</summary>
		void BuildBoard(int rows = 3)
		{
			MainCamera();
			float x = Camera.main.ViewportToWorldPoint(Vector2.one).x, y = Camera.main.ViewportToWorldPoint(Vector2.one).y;
			Make("Top Edge", 0, y).AddComponent<EdgeCollider2D>().points = new[] { new Vector2(-x, 0), new Vector2(x, 0) };
			Make("Left Edge", -x, 0).AddComponent<EdgeCollider2D>().points = new[] { new Vector2(0, -y), new Vector2(0, y) };
			Make("Right Edge", x, 0).AddComponent<EdgeCollider2D>().points = new[] { new Vector2(0, -y), new Vector2(0, y) };
			balls = Make("Balls").transform;
			balls.gameObject.AddComponent<AnchorChecker>();

			GameObject prefab = Make("Ball");
			prefab.transform.localScale = new Vector3(0.5f, 0.5f, 1);
			prefab.AddComponent<SpriteRenderer>().sprite = new Sprite("ball");
			prefab.AddComponent<CircleCollider2D>();
			prefab.AddComponent<Rigidbody2D>().gravityScale = 0;
			prefab.AddComponent<Ball>();
			Engine.MakePrefab(prefab);

			result = ResultPopup("Bubble", out TextMesh reward);
			GameObject score = Make("Score");
			score.AddComponent<TextMesh>();
			score.AddComponent<BubbleScore>().reward = reward;
			GameObject info = Make("Info");
			info.SetActive(false);

			spawner = Make("Spawner", -x + 0.25f + 5 * 0.5f, -4).AddComponent<Spawner>();
			spawner.ball = prefab;
			spawner.colors = new[] { Red, Blue };
			spawner.rows = rows;
			spawner.line = 3;
			spawner.resetMenu = result;
			spawner.info = info;
			Engine.Frame();
		}

		(int, int) Grid(Transform t)
		{
			return ((int)System.Math.Round((4.75f - t.position.y) / 0.5f), (int)System.Math.Round((t.position.x - spawner.transform.position.x) / 0.5f) + 5);
		}

		Ball[,] Grid()
		{
			var grid = new Ball[3, 11];
			foreach (Transform t in balls)
			{
				var (row, col) = Grid(t);
				grid[row, col] = t.GetComponent<Ball>();
			}
			return grid;
		}

		static void Paint(Ball b, Color c) { b.GetComponent<SpriteRenderer>().color = c; }

		/// <summary>Paints the waiting ball, taps the target (straight above the launcher unless given) and waits for the shot to settle.</summary>
		void Shoot(Color c, Vector2? target = null)
		{
			Paint(Physics2D.OverlapPoint(spawner.transform.position).GetComponent<Ball>(), c);
			Engine.Tap(target ?? (Vector2)spawner.transform.position + new Vector2(0, 5));
			Engine.Run(1.2f);
		}

		[Fact]
		public void J24_A_shot_sticks_pops_its_colour_drops_loose_balls_and_a_low_ball_ends_the_game()
		{
			BuildBoard();
			Ball[,] grid = Grid();
			Assert.Equal(33, balls.Cast<Transform>().Count());
			Assert.All(grid.Cast<Ball>(), b => Assert.Equal("Ball", b.tag));

			// Row 1 is red but for column 9, and holds up row 2, blue but for a red ball over the launcher.
			foreach (Ball b in grid) Paint(b, Blue);
			for (int col = 0; col < 11; col++) Paint(grid[1, col], col == 9 ? Blue : Red);
			Paint(grid[2, 5], Red);

			// A second tap while the shot flies launches nothing.
			Paint(Physics2D.OverlapPoint(spawner.transform.position).GetComponent<Ball>(), Red);
			Engine.Tap(spawner.transform.position + new Vector3(0, 5, 0));
			Engine.Tap(spawner.transform.position + new Vector3(0, 5, 0));
			Engine.Run(1.2f);

			// The shot, the ball it hit and the red run of row 1 up to column 8 pop: 11 balls, 2 points each.
			// Row 2 left of the launcher hangs from nothing and drops; right of it, it hangs from column 9.
			Assert.Equal(22, BubbleScore.score);
			Assert.Equal(18, balls.Cast<Transform>().Count());
			Assert.Equal(new[] { 6, 7, 8, 9, 10 }, balls.Cast<Transform>().Where(t => t.position.y < 4).Select(t => Grid(t).Item2).OrderBy(c => c));

			// A tap below the launcher shoots nothing.
			Engine.Tap(spawner.transform.position - new Vector3(0, 1, 0));
			Engine.Run(1.2f);
			Assert.Equal("Ball", Physics2D.OverlapPoint(spawner.transform.position).name);

			// Two green balls, then yellow ones, hang in a column under row 0 until one stops below the line.
			// That last shot pops three yellows, and the result pays them too.
			for (int shots = 0; !spawner.gameOver && shots < 6; shots++)
			{
				Assert.Equal(22, BubbleScore.score);
				Shoot(shots < 2 ? Color.green : Color.yellow);
			}
			Assert.True(spawner.gameOver);
			Assert.True(result.activeSelf);
			Assert.Equal("28 ", GameObject.Find("Reward").GetComponent<TextMesh>().text);
			Assert.Equal(128, PlayerPrefs.GetInt("coinCount"));

			Engine.Tap(spawner.transform.position + new Vector3(0, 5, 0));
			Engine.Run(1);
			Assert.Equal(128, PlayerPrefs.GetInt("coinCount"));
		}

		[Fact]
		public void J24_A_shot_stopped_by_the_top_edge_holds_up_the_balls_under_it()
		{
			// One red row with a gap over the launcher: a blue shot goes through to the top edge, a green one sticks under it.
			BuildBoard(1);
			Ball[,] grid = Grid();
			foreach (Ball b in grid) if (b != null) Paint(b, Red);
			Object.Destroy(grid[0, 5].gameObject);
			Shoot(Blue);
			Shoot(Color.green);

			// A red shot to the left pops columns 0 to 4; the blue and green balls stay.
			Shoot(Red, new Vector2(grid[0, 2].transform.position.x, 4.25f));
			Assert.Equal(12, BubbleScore.score);
			Assert.Equal(new[] { 5, 5, 6, 7, 8, 9, 10 }, balls.Cast<Transform>().Select(t => Grid(t).Item2).OrderBy(c => c));
		}
	}
}
