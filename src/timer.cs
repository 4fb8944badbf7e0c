using UnityEngine;
using UnityEngine.UI;

public class timer : MonoBehaviour {

	Text time;

	public GameObject info;

	float begin = 30f;

	// Use this for initialization
	void Start () {
		time = GetComponent<Text>();
	}
	
	// Update is called once per frame
	void Update () {

		if (!info.activeSelf) {
			// Resumes time whenever the info panel is closed.
			Time.timeScale = 1;
		}
		
		// Counts down regardless of pause; the label shows whole seconds and is clamped at zero.
		begin -= Time.deltaTime;

		if (begin > 0) {
			time.text = ((int)begin).ToString();
		} else {
			time.text = "0";
		}
	}
}
