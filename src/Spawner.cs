using UnityEngine;

/// <summary>
/// Fills the top of "Balls" with coloured balls and shoots the waiting ball toward each tap; a ball
/// that stops below the line ends the game.
/// </summary>
public class Spawner : MonoBehaviour {

	public GameObject ball;
	public Color[] colors;
	public int rows = 5;
	// World height under which a ball that stops ends the game.
	public float line;
	public GameObject resetMenu;
	public GameObject info;

	[HideInInspector]
	public bool gameOver;

	Ball next, shot;

	void Start () {
		gameOver = false;
		Transform balls = GameObject.Find("Balls").transform;
		// Balls touch each other in rows hanging from the top edge, so Ball's neighbour search
		// finds them.
		float size = ball.renderer.bounds.extents.x * 2;
		float left = Camera.main.ViewportToWorldPoint(Vector3.zero).x;
		float top = GameObject.Find("Top Edge").transform.position.y;
		int cols = (int)(-2 * left / size);
		for (int row = 0; row < rows; row++) {
			for (int col = 0; col < cols; col++) {
				Ball b = newBall(new Vector2(left + size / 2 + col * size, top - size / 2 - row * size));
				b.transform.parent = balls;
			}
		}
		next = newBall(transform.position);
	}

	void Update () {
		if (!info.activeSelf) {
			Time.timeScale = 1;
		}
		// A shot is in flight until Ball.Stop renames it, or until it pops.
		if (shot != null && shot.name == "Moving Ball") {
			return;
		}
		// The game ends once the shot's pops are scored, so the result pays them too.
		if (gameOver && !resetMenu.activeSelf) {
			Coins.increaseFromGame(BubbleScore.score);
			resetMenu.SetActive(true);
		}
		if (next == null && !gameOver) {
			next = newBall(transform.position);
		}
		// Only a tap above the launcher shoots, since nothing stops a ball below it.
		Vector2 target = Camera.main.ScreenToWorldPoint(Input.mousePosition);
		if (Input.GetMouseButtonDown(0) && !gameOver && Time.timeScale > 0 && target.y > transform.position.y) {
			shot = next;
			next = null;
			shot.LaunchInDir(target);
			// The shot passes through for a tenth of a second, so it clears the launcher.
			StartCoroutine(shot.DisableCollider(0.1f));
		}
	}

	Ball newBall (Vector2 pos) {
		GameObject go = Instantiate(ball, pos, Quaternion.identity) as GameObject;
		go.tag = "Ball";
		go.name = "Ball";
		go.GetComponent<SpriteRenderer>().color = colors[Random.Range(0, colors.Length)];
		return go.GetComponent<Ball>();
	}

	/// <summary>
	/// A ball that stops below the line ends the game; the next Update pays the score and shows the result.
	/// </summary>
	public void CheckBounds (Vector2 pos) {
		if (pos.y >= line) {
			return;
		}
		gameOver = true;
	}
}
