using UnityEngine;

public class Scroll : MonoBehaviour {

	// Set by AutoRowPos: 1 for the top row, counting down the board.
	public int number;

	// Shared by every row, so the board speeds up once per milestone.
	private static int speedUps;

	private bool laidOut;

	void Start () {
		speedUps = 0;
	}

	void Update () {
		if(!laidOut){
			// The line below which Tile.FixedUpdate ends the game on an untapped good tile.
			float missLine = Utils.lastPos.y + 1.5f * Utils.tileHeight;
			// The first Update comes after AutoRowPos.Start and every Tile.Start, which clears the
			// tiles, so the board is laid out by now.
			laidOut = true;
			if(transform.position.y >= missLine){
				Tile good = makeGood();
				// Rows are one tile height apart, so this is the lowest row above the line when the
				// next row down falls below it.
				if(Utils.firstPos.y - number * Utils.tileHeight < missLine){
					good.makeStart();
				}
			}
		}
		// The rows all move in FixedUpdate, so here they have moved alike and the spacing holds.
		if(transform.position.y < Utils.lastPos.y){
			transform.position = new Vector2(0, AutoRowPos.Topmost() + Utils.tileHeight);
			foreach (Transform child in transform) {
				child.GetComponent<Tile>().isGood = false;
			}
			makeGood();
		}
		if(PianoScore.score / Utils.speedUpFreq > speedUps){
			speedUps++;
			Utils.oR.scrollSpeed += 1;
		}
	}

	void FixedUpdate () {
		if(!Tile.atStart && !Tile.gameOver){
			transform.position = new Vector2(0, transform.position.y - Utils.oR.scrollSpeed * Time.deltaTime);
		}
	}

	Tile makeGood(){
		int pick = Random.Range(0, Utils.COLS);
		int i = 0;
		Tile good = null;
		foreach (Transform child in transform) {
			if(i == pick){
				good = child.GetComponent<Tile>();
			}
			i++;
		}
		good.isGood = true;
		return good;
	}
}
