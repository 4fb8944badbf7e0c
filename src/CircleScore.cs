/*
 * Holds the basket game score statically; the setter also writes it to the UI Text that Awake
 * stores.
 */
using UnityEngine;
using UnityEngine.UI;

public class CircleScore : MonoBehaviour {

	static int _score;
	public static int score {
		get {return _score;}
		set {
			_score = value;
			text.text = value.ToString();
		}
	}

	static Text text;

	public TextMesh reward;

	void Awake () {
		text = GetComponent<Text>();
	}

	void Start () {
		score = 0;
	}

	void Update () {
		reward.text = (score * 10) + " ";
	}
}
