/*
 * Holds the coin score statically; the setter refreshes the TextMesh, and the reward text shows
 * ten times the score while it is visible.
 */
using UnityEngine;

public class DoodleScore : MonoBehaviour {

	static int _score;
	public static int score {
		get {return _score;}
		set {
			_score = value;
			text.text = value.ToString();
		}
	}
	
	static TextMesh text;

	public TextMesh reward;

	void Awake () {
		text = GetComponent<TextMesh>();
	}

	void Start () {
		score = 0;
	}

	void Update () {
		if (reward.gameObject.activeSelf) reward.text = (score * 10) + " ";
	}
}
