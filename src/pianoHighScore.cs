using UnityEngine;

public class pianoHighScore : MonoBehaviour {

	private static int _highScore;
	public static bool changed;
	private static TextMesh highScoreText;
	
	
	public static int highScore
	{
		set
		{
			// GetInt returns 0 for a missing key; only a score above the stored best sets changed.
			if(value > PlayerPrefs.GetInt("pianoHighScore")) {
				_highScore = value;
				PlayerPrefs.SetInt("pianoHighScore", _highScore);
				changed = true;
			}
		}
		
		get
		{
			return _highScore;
		}
	}
	
	void Start () {
		highScoreText = GetComponent<TextMesh>();
		highScoreText.text = string.Empty;
		_highScore = PlayerPrefs.GetInt("pianoHighScore");
		changed = false;
	}
	
	void Update () {
		// Polled every frame, so the best is saved as soon as the score reaches it.
		highScore = PianoScore.score;
	}
}
