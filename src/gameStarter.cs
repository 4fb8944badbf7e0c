/*
 * Shows the start button only while both info and ball are inactive.
 */
using UnityEngine;

public class gameStarter : MonoBehaviour {

	public GameObject startButton, info, ball;

	void Update () {
		if(!info.activeSelf && !ball.activeSelf) startButton.SetActive(true);
		else startButton.SetActive(false);
	}
}
