/*
 * Build each minigame scene by hand from the EngineTest helpers and play it with simulated input
 * and time: the shared intro and result popups, the countdowns, Pong, Follow, Circle and Jump. A
 * builder passed to Engine.RegisterScene runs again on every load of that scene, so a reload
 * brings a fresh copy and the builds counter can count loads. Each game ends in a popup from
 * ResultPopup whose reward label and coinCount are checked; coinCount starts at 100 in these
 * scenes, so a reward of N leaves 100 + N.
 */
using System.Linq;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	public class MinigameTests : EngineTest
	{
		/// <summary>
		/// Counts runs of BuildPopups, one per load of the Pong scene in J18.
		/// </summary>
		int builds;

		/// <summary>A minigame's popups: its intro over a tile, its result (shown or not) and a restart button.</summary>
		void BuildPopups(bool showResult)
		{
			builds++;
			MainCamera();
			// The tile stands for the game's own controls: closeInfo and closeEnd are given it,
			// and the test reads whether it takes taps while a popup is up.
			GameObject tile = Example.Scenes.Button("Tile", 0, -4);
			GameObject intro = Make("Intro");
			intro.AddComponent<AudioSource>();
			closeInfo info = intro.AddComponent<closeInfo>();
			info.x = Example.Scenes.Button("Intro x", -1, 1);
			info.g = Example.Scenes.Button("Intro g", 1, 1);
			info.levelName = "Pong";
			info.tiles = new[] { tile };
			// The result popup is built every time but left active only when showResult is set, so
			// a load opens either on the intro or on a finished game.
			GameObject result = ResultPopup("Pong", out TextMesh reward);
			result.GetComponent<closeEnd>().tiles = new[] { tile };
			result.SetActive(showResult);
			// Its restartMinigame reloads the current scene, which runs this builder again.
			Example.Scenes.Button("Restart", 2, 4).AddComponent<restartMinigame>();
		}

		[Fact]
		public void J18_The_intro_and_result_popups_go_back_to_Level_or_play_and_restart_reloads()
		{
			Example.Scenes.Register();
			bool showResult = false;
			// The lambda reads showResult when the scene is built, not when it is registered, so
			// changing the local before a tap decides what the reload shows.
			Engine.RegisterScene("Pong", () => BuildPopups(showResult));
			PlayerPrefs.SetInt("currentMonster", 0);
			Engine.LoadScene("Pong");
			Engine.Frame();
			// The intro freezes time and keeps the tile's collider off until g is tapped.
			Assert.Equal(0, Time.timeScale);
			Assert.False(Tappable("Tile"));

			// x goes back to the games menu.
			Tap("Intro x");
			Assert.Equal("Level", Application.loadedLevelName);
			Assert.NotNull(GameObject.Find("Games Menu"));

			// g starts the game, and the intro is skipped on the next load.
			Engine.LoadScene("Pong");
			Engine.Frame();
			Tap("Intro g");
			Assert.Equal(1, Time.timeScale);
			Assert.Null(GameObject.Find("Intro"));
			Assert.True(Tappable("Tile"));
			Tap("Restart");
			// Three builds: the first load, the load after x, and the restart.
			Assert.Equal(3, builds);
			Assert.Null(GameObject.Find("Intro"));
			Assert.True(Tappable("Tile"));

			// The result freezes play; g plays again without the intro and with time running, x goes back and brings
			// the intro back.
			showResult = true;
			Tap("Restart");
			// The fourth build opens on the result, which stops time.
			Assert.Equal(0, Time.timeScale);
			showResult = false;
			Tap("g");
			// g on the result reloads a fifth time, sets PongRestart to 1 and runs at full time
			// with no intro.
			Assert.Equal(5, builds);
			Assert.Equal(1, Time.timeScale);
			Assert.Equal("Pong", Application.loadedLevelName);
			Assert.Equal(1, PlayerPrefs.GetInt("PongRestart"));
			showResult = true;
			Tap("Restart");
			Tap("x");
			Assert.Equal("Level", Application.loadedLevelName);
			// x on the result clears PongRestart and returns to the games menu.
			Assert.Equal(0, PlayerPrefs.GetInt("PongRestart"));
			Assert.NotNull(GameObject.Find("Games Menu"));
		}

		[Fact]
		public void J18_WaitAndStart_and_Timer_count_down_on_real_time_while_time_is_frozen()
		{
			MainCamera();
			// Running 0.6 s first puts the real clock part-way through a second when the counters
			// start.
			Engine.Run(0.6f);
			GameObject first = Make("Countdown");
			first.AddComponent<TextMesh>();
			Make("Counter").AddComponent<WaitAndStart>().timer = first.GetComponent<TextMesh>();
			GameObject second = Make("Countdown 2");
			second.AddComponent<TextMesh>();
			Make("Counter 2").AddComponent<Timer>().timer = second.GetComponent<TextMesh>();
			// One frame lets both counters start before the timing below begins.
			Engine.Frame();

			// They start part-way through a second, and each count shows for a whole second.
			Engine.Run(0.25f);
			// Sampled every half second from 0.25 s after start, each of 3, 2, 1 and Start! is
			// seen twice, so each lasts a full second; time stays frozen until the labels are gone
			// and time runs at 1.
			foreach (string shown in new[] { "3 ", "3 ", "2 ", "2 ", "1 ", "1 ", "Start!", "Start!" })
			{
				Assert.Equal(shown, Text("Countdown"));
				Assert.Equal(shown, Text("Countdown 2"));
				Assert.Equal(0, Time.timeScale);
				Engine.Run(0.5f);
			}
			Assert.Equal(1, Time.timeScale);
			Assert.Null(GameObject.Find("Countdown"));
			Assert.Null(GameObject.Find("Countdown 2"));
		}

		/// <summary>The Pong scene: the start button, the walls, both paddles, the ball, the score and the result.</summary>
		static void BuildPong()
		{
			MainCamera();
			GameObject start = Example.Scenes.Button("Start Button", 0, -1);
			GameObject left = Make("Left Edge", -3, 0), right = Make("Right Edge", 3, 0);
			// Side walls at x -3 and 3, 0.2 wide and 12 tall; the paddles below sit at y -4 and 4.
			left.AddComponent<BoxCollider2D>().size = right.AddComponent<BoxCollider2D>().size = new Vector2(0.2f, 12);
			GameObject player = Make("Player Paddle", 0, -4), enemy = Make("Enemy Paddle", 0, 4);
			foreach (GameObject paddle in new[] { player, enemy })
			{
				paddle.tag = "Paddle";
				paddle.AddComponent<BoxCollider2D>().size = new Vector2(1.2f, 0.3f);
			}
			player.AddComponent<PongPlayerPaddle>();
			GameObject ball = Make("Ball");
			ball.AddComponent<CircleCollider2D>().radius = 0.25f;
			// The ball has no gravity, so its path comes only from its velocity.
			ball.AddComponent<Rigidbody2D>().gravityScale = 0;
			ball.AddComponent<AudioSource>();
			enemy.AddComponent<PongEnemyPaddle>().ball = ball;
			GameObject result = ResultPopup("Pong", out TextMesh reward);
			GameObject score = Make("Score");
			score.AddComponent<TextMesh>();
			PongScore scoring = score.AddComponent<PongScore>();
			scoring.ballObj = ball;
			scoring.resetMenu = result;
			scoring.reward = reward;
			PongBall pong = ball.AddComponent<PongBall>();
			pong.playerPaddle = player;
			pong.enemyPaddle = enemy;
			pong.scoreObj = score;
			// PongStart is given the ball, score, edges and result; no active Ball is found until
			// the start button is tapped.
			PongStart starter = start.AddComponent<PongStart>();
			starter.ball = ball;
			starter.score = score;
			starter.leftEdge = left;
			starter.rightEdge = right;
			starter.resetMenu = result;
		}

		/// <summary>
		/// Plays Pong until the result shows. While the ball comes down, the player's paddle meets it a little to its
		/// right and sends it up to the left, or keeps away from it until the enemy has the given points.
		/// </summary>
		static void PlayPong(int enemyPoints)
		{
			Rigidbody2D ball = GameObject.Find("Ball").GetComponent<Rigidbody2D>();
			Engine.Press();
			// Gives up after 60 × 300 frames, five minutes at 60 frames a second, if no result
			// shows.
			for (int frame = 0; frame < 60 * 300 && GameObject.Find("Result") == null; frame++)
			{
				// The score reads "player - enemy"; int.Parse accepts the part after the dash with
				// its leading space.
				int enemy = int.Parse(Text("Score").Split('-')[1]);
				float x = ball.transform.position.x;
				// Only while the ball comes down: short of the enemy's target the paddle waits 2
				// units to the ball's centre side so it misses, otherwise it sits 0.5 to the right
				// so the ball meets its left part. Example: ball at x 1 gives a paddle at -1 to
				// miss, or at 1.5 to return it.
				if (ball.velocity.y < 0) Engine.PointAtWorld(new Vector2(enemy < enemyPoints ? (x > 0 ? x - 2 : x + 2) : x + 0.5f, -4));
				Engine.Frame();
			}
			Engine.Release();
			Assert.NotNull(GameObject.Find("Result"));
		}

		[Fact]
		public void J19_Pong_serves_after_a_second_scores_past_the_edges_and_pays_a_win_once_and_a_loss_nothing()
		{
			Engine.RegisterScene("Pong", BuildPong);
			Engine.LoadScene("Pong");
			Engine.Frame();
			Assert.Null(GameObject.Find("Ball"));
			Tap("Start Button");
			Transform ball = GameObject.Find("Ball").transform;
			// Served after a second: at 0.9 s the ball is still at the centre, by 1.1 s it is
			// heading down toward the player.
			Engine.Run(0.9f);
			Assert.Equal(Vector3.zero, ball.position);
			Engine.Run(0.2f);
			Assert.True(ball.position.y < 0);

			PlayPong(1);
			// A 5 - 1 win pays 160, raising coinCount from 100 to 260; three more seconds pay
			// nothing more.
			Assert.Equal("5 - 1", Text("Score"));
			Assert.Equal("160", Text("Reward"));
			Assert.Equal(260, PlayerPrefs.GetInt("coinCount"));
			Engine.Run(3);
			Assert.Equal(260, PlayerPrefs.GetInt("coinCount"));

			Tap("g");
			Tap("Start Button");
			PlayPong(5);
			// Letting the enemy reach 5 is a loss and pays 0.
			Assert.Equal("0", Text("Reward"));
			Assert.Equal(260, PlayerPrefs.GetInt("coinCount"));
		}

		/// <summary>The Follow scene: a path between two walls from "Start" up to "End", the climbing camera and the cursor.</summary>
		static void BuildFollow()
		{
			MainCamera().AddComponent<ScrollUp>();
			Make("Start", 0, -3);
			// Start at y -3 and End at y 20 are 23 units apart, so each percent is 0.23 units of
			// climb.
			Make("End", 0, 20);
			// The walls span y -7 to 23; their inner faces are at x -1.3 and 1.3, half their 0.4
			// width in from their centres.
			Make("Left Wall", -1.5f, 8).AddComponent<BoxCollider2D>().size = new Vector2(0.4f, 30);
			Make("Right Wall", 1.5f, 8).AddComponent<BoxCollider2D>().size = new Vector2(0.4f, 30);
			GameObject cursor = Make("Cursor");
			CircleCollider2D grip = cursor.AddComponent<CircleCollider2D>();
			grip.radius = 0.2f;
			grip.isTrigger = true;
			cursor.AddComponent<Rigidbody2D>().isKinematic = true;
			cursor.AddComponent<Cursor>();
			GameObject info = Make("Info");
			info.SetActive(false);
			FollowGame game = Make("Follow Game").AddComponent<FollowGame>();
			game.resetMenu = ResultPopup("Follow", out TextMesh reward);
			game.curs = cursor;
			game.info = info;
			GameObject label = Make("Percentage");
			label.AddComponent<TextMesh>();
			Percentage percentage = label.AddComponent<Percentage>();
			percentage.cursor = cursor.transform;
			percentage.reward = reward;
		}

		/// <summary>Grabs the cursor and holds it three units under the middle of the climbing view for that long.</summary>
		static void Climb(float seconds)
		{
			// Points at the cursor before pressing so that the press grabs it.
			Engine.PointAtWorld(GameObject.Find("Cursor").transform.position);
			Engine.Press();
			for (int frame = 0; frame < seconds * 60; frame++)
			{
				Engine.Frame();
				// The target moves with the camera, so the cursor climbs at the camera's pace.
				Engine.PointAtWorld(Camera.main.transform.position + new Vector3(0, -3, 0));
			}
		}

		[Fact]
		public void J20_Follow_pays_the_percentage_climbed_when_a_wall_is_hit_and_100_at_the_end()
		{
			Engine.RegisterScene("Follow", BuildFollow);
			Engine.LoadScene("Follow");
			Engine.Frame();
			Climb(2);
			Assert.InRange(Camera.main.transform.position.y, 7, 8);
			int climbed = Percentage.percentage;
			// The cursor is 3 under the camera and Start is at -3, so the climb is camera y - 3 +
			// 3 units; at camera y 7.5 that is 7.5 / 0.23, or 32%, within one point.
			Assert.Equal((int)((Camera.main.transform.position.y - 3 + 3) / 0.23f), climbed, 1f);
			Assert.Equal(climbed + "%", Text("Percentage"));

			// Into the right wall: red, and the percentage is paid; the result follows 3 s later.
			Engine.PointAtWorld(Camera.main.transform.position + new Vector3(1.4f, -3, 0));
			Engine.Frame();
			Engine.Frame();
			Engine.Release();
			Assert.Equal(Color.red, Camera.main.backgroundColor);
			// The wall pays the percentage at once, 100 + climbed; the result shows only about 3 s
			// later.
			Assert.Equal(100 + climbed, PlayerPrefs.GetInt("coinCount"));
			Engine.Run(2.9f);
			Assert.Null(GameObject.Find("Result"));
			Engine.Run(0.2f);
			Assert.Equal(climbed.ToString(), Text("Reward"));

			// Played again to the top of the view, then straight to the end: green, and 100 is paid.
			Tap("g");
			Engine.Frame();
			Climb(6);
			Assert.InRange(Percentage.percentage, 80, 90);
			// Moving straight to End at y 20 finishes the climb: 100%, a green background and a
			// flat 100 more.
			Engine.PointAtWorld(new Vector2(0, 20));
			Engine.Frame();
			Engine.Release();
			Engine.Frame();
			Assert.Equal("100%", Text("Percentage"));
			Assert.Equal(Color.green, Camera.main.backgroundColor);
			Assert.Equal(100 + climbed + 100, PlayerPrefs.GetInt("coinCount"));
		}

		/// <summary>The Circle scene: the ball between two emitters, and the net above it.</summary>
		static void BuildCircle()
		{
			MainCamera();
			foreach (string edge in new[] { "Top Edge", "Bottom Edge", "Left Edge", "Right Edge" }) Make(edge);
			Make("Edges").AddComponent<CircleScreenEdges>();
			foreach (string particles in new[] { "Left Emitter", "Right Emitter", "Confetti" }) Make(particles).AddComponent<ParticleSystem>();
			GameObject.Find("Left Emitter").transform.position = new Vector3(-2, -4, 0);
			GameObject.Find("Right Emitter").transform.position = new Vector3(2, -4, 0);
			Make("Initial Net", 0, 1);
			GameObject nets = Make("Nets");
			// The scoring net sits inside Nets at y 1, level with Initial Net; its trigger is 1
			// wide and 0.3 high.
			GameObject net = Make("Net", 0, 1);
			net.transform.parent = nets.transform;
			BoxCollider2D hoop = net.AddComponent<BoxCollider2D>();
			hoop.size = new Vector2(1, 0.3f);
			hoop.isTrigger = true;
			Scored scored = net.AddComponent<Scored>();
			scored.resetMenu = ResultPopup("Circle", out TextMesh reward);
			scored.nets = nets;
			GameObject ball = Make("Ball", 0, -2);
			ball.AddComponent<CircleCollider2D>().radius = 0.25f;
			// The ball keeps the default gravity, so each push rises and falls back.
			ball.AddComponent<Rigidbody2D>();
			CircleMovement movement = ball.AddComponent<CircleMovement>();
			movement.verticalForce = 250;
			movement.horizontalForce = 100;
			GameObject score = Make("Score");
			score.AddComponent<UnityEngine.UI.Text>();
			score.AddComponent<CircleScore>().reward = reward;
			GameObject info = Make("Info");
			info.SetActive(false);
			GameObject clock = Make("Clock");
			clock.AddComponent<UnityEngine.UI.Text>();
			clock.AddComponent<timer>().info = info;
		}

		[Fact]
		public void J22_Circle_pushes_the_ball_scores_it_into_the_net_from_above_only_and_pays_10_a_goal_after_30_s()
		{
			// Built directly rather than through a registered scene, so it starts with the next
			// frame.
			BuildCircle();
			Engine.Frame();
			GameObject ball = GameObject.Find("Ball");
			Rigidbody2D body = ball.GetComponent<Rigidbody2D>();

			// The left arrow pushes up and to the right, once even in a frame of several physics steps; GoRight, as
			// its button calls it, up and to the left.
			Engine.HoldKey(KeyCode.LeftArrow);
			Engine.Frame(0.05f);
			Engine.ReleaseKey(KeyCode.LeftArrow);
			// One push, not one per physics step: the 250 upward force leaves an upward speed
			// between 4 and 6.
			Assert.True(body.velocity.x > 0 && body.velocity.y > 4 && body.velocity.y < 6);
			Assert.True(GameObject.Find("Left Emitter").GetComponent<ParticleSystem>().isPlaying);
			ball.GetComponent<CircleMovement>().GoRight();
			// GoRight's sideways push cancels the left arrow's, leaving x near 0.
			Assert.Equal(0, body.velocity.x, 1);
			Assert.True(GameObject.Find("Right Emitter").GetComponent<ParticleSystem>().isPlaying);

			// Up through the net, which does not count, then down into it, which does.
			while (body.velocity.y > 0) Engine.Frame();
			// The ball passes up through the net at y 1 to above 1.5 without scoring.
			Assert.True(ball.transform.position.y > 1.5f);
			Assert.Equal(0, CircleScore.score);
			while (ball.transform.position.y > 0) Engine.Frame();
			Assert.Equal(1, CircleScore.score);
			Assert.True(GameObject.Find("Confetti").GetComponent<ParticleSystem>().isPlaying);
			Assert.Equal(new Vector3(0, 1, 0), GameObject.Find("Net").transform.position);
			Engine.Run(0.5f);
			// The net stays put at the goal and has moved within half a second.
			Assert.NotEqual(new Vector3(0, 1, 0), GameObject.Find("Net").transform.position);

			// Runs to 30.1 s of real time since start, just past the 30 s round.
			Engine.Run(30 - Time.realtimeSinceStartup + 0.1f);
			Assert.NotNull(GameObject.Find("Result"));
			Assert.Null(GameObject.Find("Net"));
			Assert.Equal("10 ", Text("Reward"));
			// One goal at 10 each: a reward of 10 and coins of 110.
			Assert.Equal(110, PlayerPrefs.GetInt("coinCount"));
		}

		static GameObject Platform(string name, float x, float y)
		{
			GameObject platform = Make(name, x, y);
			// Sprite and collider share the 1.2 by 0.2 size.
			platform.AddComponent<SpriteRenderer>().sprite = new Sprite("platform", 1.2f, 0.2f);
			platform.AddComponent<BoxCollider2D>().size = new Vector2(1.2f, 0.2f);
			platform.AddComponent<AudioSource>();
			Bounce bounce = platform.AddComponent<Bounce>();
			// The test finds this clip by its name among the platform's played sounds.
			bounce.jump = new AudioClip("jump");
			bounce.jumpHeight = 400;
			return platform;
		}

		/// <summary>The Jump scene: the player over a first platform, the spawner with its prefabs, the labels and pause.</summary>
		static void BuildJump()
		{
			GameObject camera = MainCamera();
			camera.AddComponent<FollowPlayer>();
			GameObject player = Make("Player", 0, -2);
			player.tag = "Player";
			player.AddComponent<BoxCollider2D>().size = new Vector2(0.5f, 0.5f);
			player.AddComponent<Rigidbody2D>();
			player.AddComponent<Movement>().speed = 5;
			Platform("First Platform", 0, -4);

			PlatformSpawner spawner = Make("Spawner").AddComponent<PlatformSpawner>();
			// The three platform kinds and the coin are built in the scene at the origin, then
			// turned into prefabs for the spawner.
			spawner.simplePlatform = Platform("Platform", 0, 0);
			spawner.movingPlatform = Platform("Moving Platform", 0, 0);
			spawner.movingPlatform.AddComponent<MovingPlatform>().speed = 0.02f;
			spawner.disappearingPlatform = Platform("Disappearing Platform", 0, 0);
			spawner.disappearingPlatform.AddComponent<DisappearingPlatform>();
			spawner.coin = Make("Coin");
			CircleCollider2D coin = spawner.coin.AddComponent<CircleCollider2D>();
			coin.radius = 0.25f;
			coin.isTrigger = true;
			spawner.coin.AddComponent<DoodleCoin>();
			foreach (GameObject prefab in new[] { spawner.simplePlatform, spawner.movingPlatform, spawner.disappearingPlatform, spawner.coin })
				Engine.MakePrefab(prefab);
			spawner.container = Make("Platforms").transform;
			spawner.frequency = 2;
			spawner.coinFreq = 2;

			GameObject result = ResultPopup("Jump", out TextMesh reward);
			GameObject score = Make("Score"), distance = Make("Distance"), high = Make("High Score");
			foreach (GameObject label in new[] { score, distance, high }) label.AddComponent<TextMesh>();
			score.AddComponent<DoodleScore>().reward = reward;
			distance.AddComponent<Distance>();
			high.AddComponent<DoodleHighScore>();
			GameObject pause = Make("Pause", 2.3f, 4.5f);
			// The pause button is a child of the camera, so it stays on screen as the view climbs.
			pause.transform.parent = camera.transform;
			pause.AddComponent<SpriteRenderer>();
			pause.AddComponent<BoxCollider2D>();
			DoodlePause pausing = pause.AddComponent<DoodlePause>();
			pausing.play = new Sprite("play");
			pausing.pause = new Sprite("pause");
			pausing.overlay = Make("Overlay");
			pausing.info = Make("Info");
			pausing.info.SetActive(false);
			// GameEnder on the player is given the result, the score and distance labels and the
			// pause button.
			GameEnder ender = player.AddComponent<GameEnder>();
			ender.restartMenu = result;
			ender.Score = score;
			ender.Distance = distance;
			ender.Pause = pause;
		}

		/// <summary>
		/// Steers the player for that many frames: falling, over the highest platform under it; rising, under the
		/// lowest one over it; or, to leave, off to the right.
		/// </summary>
		static void Steer(int frames, bool leave = false)
		{
			Transform player = GameObject.Find("Player").transform;
			for (int frame = 0; frame < frames; frame++)
			{
				// A vertical speed of 0 counts as falling.
				bool falling = player.GetComponent<Rigidbody2D>().velocity.y <= 0;
				Transform target = null;
				// Falling, the target is the highest platform more than 0.3 under the player;
				// rising, the lowest one above it; the candidates are the first platform and the
				// children of Platforms.
				foreach (Transform p in new[] { GameObject.Find("First Platform").transform }.Concat(GameObject.Find("Platforms").transform.Cast<Transform>()))
					if (falling ? p.position.y < player.position.y - 0.3f && (target == null || p.position.y > target.position.y)
						: p.position.y > player.position.y && (target == null || p.position.y < target.position.y)) target = p;
				// Steers three times the horizontal gap, capped at full: a gap of 0.2 gives 0.6, a
				// gap of 0.5 gives 1; with no target there is no steering.
				float toward = target == null ? 0 : Mathf.Clamp((target.position.x - player.position.x) * 3, -1, 1);
				Engine.SetAxis("Horizontal", leave ? 1 : toward);
				Engine.Frame();
			}
		}

		[Fact]
		public void J23_Jump_bounces_up_platforms_picks_coins_counts_distance_pauses_and_pays_a_fall_once()
		{
			// A saved high score of 3 for the climb to beat.
			PlayerPrefs.SetInt("doodleHighScore", 3);
			BuildJump();
			Engine.Frame();
			Steer(60);
			// The first bounce plays the jump clip from the first platform.
			Assert.Contains(GameObject.Find("First Platform").audio.played, c => c.name == "jump");

			Steer(60 * 20);
			Assert.True(DoodleScore.score >= 1);
			float top = Camera.main.transform.position.y;
			Assert.True(top > 10);
			// Distance and the new high score are 2 plus the camera's whole height: at camera y
			// 12.7 both read 14.
			Assert.Equal((2 + (int)top).ToString(), Text("Distance"));
			Assert.Equal(2 + (int)top, PlayerPrefs.GetInt("doodleHighScore"));

			Tap("Pause");
			Vector3 paused = GameObject.Find("Player").transform.position;
			// While paused, steering moves nothing and the time scale stays 0.
			Steer(30);
			Assert.Equal(0, Time.timeScale);
			Assert.Equal(paused, GameObject.Find("Player").transform.position);
			Tap("Pause");
			Assert.Equal(1, Time.timeScale);

			int coins = DoodleScore.score;
			// Pushing right until the player falls out ends the game.
			Steer(60 * 10, leave: true);
			Assert.NotNull(GameObject.Find("Result"));
			Assert.Null(GameObject.Find("Score"));
			// The fall pays 10 per coin picked: 3 coins give "30 " and a coinCount of 130.
			Assert.Equal(coins * 10 + " ", Text("Reward"));
			Assert.Equal(100 + coins * 10, PlayerPrefs.GetInt("coinCount"));
			// The kept high score matches the distance read from the camera's height at the end.
			Assert.Equal(2 + (int)Camera.main.transform.position.y, PlayerPrefs.GetInt("doodleHighScore"));
		}
	}
}
