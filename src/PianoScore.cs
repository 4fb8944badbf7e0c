/*
 * Keeps the piano score in a static property whose setter refreshes the score and coin texts, and
 * mirrors the coin text into the reward label while it is shown.
 */
using UnityEngine;

public class PianoScore : MonoBehaviour {

	private static readonly int BONUS_MILESTONE = 50;
	private static readonly int BONUS_AMOUNT = 10;
	
	private static int _score;
	public static int coinAmount;

	private static TextMesh text;
	private static TextMesh coins;
	public TextMesh reward;

	public static int score
	{
		set
		{
			_score = value;
			text.text = value.ToString();
			// One coin per two points plus 10 per full 50: a score of 120 gives 60 + 2 * 10 = 80.
			coinAmount = (value / 2) + ( value / BONUS_MILESTONE) * BONUS_AMOUNT;
			coins.text = coinAmount + " ";
		}
		
		get
		{
			return _score;
		}
	}

	
	// Use this for initialization
	void Awake () {
		// The static text fields must be set here, before Start assigns score, because the setter
		// writes to them.
		text = GetComponent<TextMesh>();
		coins = GameObject.Find("Coins").GetComponent<TextMesh>();

	}

	void Start(){
		score = 0;
	}
	// Update is called once per frame
	void Update () {
		if(reward.gameObject.activeSelf)
			reward.text = coins.text;
	}
}
