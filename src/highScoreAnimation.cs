/*
 * On the end screen shows the piano high score; once pianoHighScore reports a new best, it
 * relabels the text and moves it from (0, 2) up to (0, 3.5).
 */
using UnityEngine;

public class highScoreAnimation : MonoBehaviour {

	bool animate;

	GameObject highText;
	public GameObject endGame;
	void Start () {
		highText = GameObject.Find("highScore");
		animate = false;
	
	}
	
	// Update is called once per frame
	void Update () {
		// Scaled by deltaTime: 5 units per second whatever the frame rate.
		float speed = 5 * Time.deltaTime;
		if(pianoHighScore.changed == true && animate == false) {
			animate = true;
			// Runs once, when changed first turns true, since animate then stays set.
			highText.transform.position = new Vector2 (0,2);
		}

		if(animate == true && endGame.activeSelf) {
			highText.GetComponent<TextMesh>().text = "New HighScore: " +"\n" + pianoHighScore.highScore.ToString();
			highText.transform.position = Vector2.MoveTowards(highText.transform.position, new Vector2(0, 3.5f), speed);
		}
		else if(animate == false && endGame.activeSelf) {
			highText.GetComponent<TextMesh>().text = "HighScore: " +"\n" + pianoHighScore.highScore.ToString();
		}
	
	}
}
