using UnityEngine;

public class Timer : MonoBehaviour {
	public TextMesh timer;
	public float begin;

	// Use this for initialization
	void Start () {
		begin = Time.realtimeSinceStartup;
	}
	
	// Update is called once per frame
	void Update () {
		// Truncating the time passed to whole seconds shows 3, 2, 1. Time stays frozen until 4 real seconds have
		// passed.
		if(Time.realtimeSinceStartup < begin+ 3){
			timer.text = (3 - (int)(Time.realtimeSinceStartup - begin))+ " ";
		}
		else{
			timer.text = "Start!";
		}
		if(Time.realtimeSinceStartup < begin+ 4){
			Time.timeScale = 0;
		}
		else{
			Time.timeScale = 1;
			timer.gameObject.SetActive(false);
		}
		
	}
}
