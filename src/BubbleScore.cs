using UnityEngine;

public class BubbleScore : MonoBehaviour {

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
		// The payout is one coin per point, shown only while its label is visible.
		if (reward.gameObject.activeSelf) reward.text = score + " ";
	}
}
