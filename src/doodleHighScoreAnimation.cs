/*
 * On the end screen shows the doodle high score; once DoodleHighScore reports a new best, it
 * relabels the text and slides it from the lower bound toward the higher one.
 */
using UnityEngine;

public class doodleHighScoreAnimation : MonoBehaviour {

	bool animate;

	GameObject highText;
	public GameObject endGame;

	public Transform loweBound;
	public Transform higherBound;
	void Start () {
		highText = GameObject.Find("highScore");
		animate = false;
	
	}
	
	// Update is called once per frame
	void Update () {

		// A fixed step per frame, not scaled by deltaTime, so the slide rate follows the frame
		// rate.
		float speed = 0.03f;

		// animate latches, so the jump to the lower bound happens only once.
		if(DoodleHighScore.changed == true && animate == false) {
			animate = true;
			highText.transform.position = loweBound.position;
		}

		if (animate == true && endGame.activeSelf) {
			highText.GetComponent<TextMesh>().text = "New HighScore: " +"\n" + DoodleHighScore.highScore.ToString();
			highText.transform.position = Vector2.MoveTowards(highText.transform.position, higherBound.position, speed);
		}

		else if(animate == false && endGame.activeSelf) {
			highText.GetComponent<TextMesh>().text = "HighScore: " +"\n" + DoodleHighScore.highScore.ToString();
		}
	
	}
}
