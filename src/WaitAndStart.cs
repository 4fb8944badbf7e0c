/*
 * Counts down 3, 2, 1 in real time with the game clock frozen, shows Start! for one more second,
 * then resumes time and hides the text.
 */
using UnityEngine;

public class WaitAndStart : MonoBehaviour {
	public TextMesh timer;
	float begin;

	
	void Start () {
		begin = Time.realtimeSinceStartup;
	}
	
	
	void Update () {
		if(Time.realtimeSinceStartup < begin+ 3){
			timer.text = (3 - (int)(Time.realtimeSinceStartup - begin))+ " ";
		}
		else{
			timer.text = "Start!";
		}
		if(Time.realtimeSinceStartup < begin + 4){
			Time.timeScale = 0;
		}
		else{
			Time.timeScale = 1;
			timer.gameObject.SetActive(false);
		}
		
	}
}
