using UnityEngine;

public class DoodleHighScore : MonoBehaviour {

	static int _highScore;
	public static int highScore {
		get {return _highScore;}
		set {
			// Only values above the stored record are saved, so the record never decreases.
			if (value > PlayerPrefs.GetInt("doodleHighScore")) {
				_highScore = value;
				PlayerPrefs.SetInt("doodleHighScore", _highScore);
				changed = true;
			}
		}
	}
	
	public static bool changed = false;

	static TextMesh highScoreText;
	
	void Start () {
		highScoreText = GetComponent<TextMesh>();
		highScoreText.text = string.Empty;
		_highScore = PlayerPrefs.GetInt("doodleHighScore");
		changed = false;
	}

	void Update () {
		// The high score tracks distance, not coins.
		highScore = Distance.distance;
	}
}
