/*
 * Counts points for both sides, shows them as "player - enemy" and ends the match at WIN_SCORE by
 * showing resetMenu.
 */
using UnityEngine;

public class PongScore : MonoBehaviour {

	public GameObject ballObj, resetMenu;
	public TextMesh reward;
	private PongBall ball;
	private TextMesh score;

	private int player, enemy;

	public static PongScore oR;

	private readonly int WIN_SCORE = 5;
	private readonly int REWARD_MAX = 10;
	private readonly int REWARD_DECR = 2;

	void Start () {
		oR = this;
		ball = ballObj.GetComponent<PongBall>();
		score = GetComponent<TextMesh>();
		reset();
	}

	void reset(){
		player = enemy = 0;
		updateText();
	}

	void updateText(){
		score.text = player + " - " + enemy;
	}

	public void increasePlayer(){
		player++;
		updateText();
		if(player == WIN_SCORE){
			// The reward is 10 minus 2 per enemy point, clamped to 0..10, times 20. Winning 5-2
			// pays 120 coins, and 5-0 pays 200.
			Coins.increaseFromGame(Mathf.Clamp(REWARD_MAX - (enemy * REWARD_DECR), 0, 10) * 20);
			reward.text = (Mathf.Clamp(REWARD_MAX - (enemy * REWARD_DECR), 0, 10) * 20).ToString();
			resetMenu.SetActive(true);
		}
		ball.reset(PongBall.Paddle.enemy);
	}

	public void increaseEnemy(){
		enemy++;
		updateText();
		if(enemy == WIN_SCORE){
			// The enemy's win shows the same formula, which at 5 enemy points gives 0, and grants
			// no coins.
			reward.text = (Mathf.Clamp(REWARD_MAX - (enemy * REWARD_DECR), 0, 10) * 20).ToString();
			resetMenu.SetActive(true);
		}
		ball.reset(PongBall.Paddle.player);
	}

}
