/*
 * Keyboard shortcuts for testing. Q, W and R take 25 from bars 0, 1 and 2, which CountControl
 * builds in hunger, sleep, happiness order. T speeds up decay, A and S reset or hatch the monster,
 * Z and X change the coins, and C wipes every saved value.
 */
using UnityEngine;

public class DebugTools : MonoBehaviour {

	
	// Update is called once per frame
	void Update () {
		if (Input.GetKeyDown(KeyCode.Q)){
			CountControl.Bars[0].amount -= 25;
		}
		if (Input.GetKeyDown(KeyCode.W)){
			CountControl.Bars[1].amount -= 25;
		}
		if (Input.GetKeyDown(KeyCode.R)){
			CountControl.Bars[2].amount -= 25;
		}
		if (Input.GetKeyDown(KeyCode.T)){
			float f = 25;
			// Each press divides all three periods by 25, so happiness goes from 60 to 2.4 seconds
			// per point; because the fields are static, the change lasts for the rest of the run.
			CountControl.HAPPINESS_FREQUENCY /= f;
			CountControl.HUNGER_FREQUENCY /= f;
			CountControl.SLEEP_FREQUENCY /= f;
		}
		if (Input.GetKeyDown(KeyCode.A)){
			MonsterControl.resetToEgg();
		}
		if (Input.GetKeyDown(KeyCode.S)){
			MonsterControl.hatchMonster();
		}
		if (Input.GetKeyDown(KeyCode.Z)){
			Coins.coinCount += 100;
		}
		if (Input.GetKeyDown(KeyCode.X)){
			// The coinCount setter ignores results below zero, so with fewer than 10 coins this
			// key does nothing.
			Coins.coinCount -= 10;
		}
		if (Input.GetKeyDown(KeyCode.C)){
			// Afterwards the getters fall back to their defaults: 100 coins and full bars.
			PlayerPrefs.DeleteAll();
		}
	}
}
