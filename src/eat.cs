using UnityEngine;
using System.Collections;

public class eat : MonoBehaviour {
	public Sprite idle;
	[HideInInspector]
	public bool playNow = false;

	public Animator mouth;

	// Use this for initialization
	void Start () {
	
	}

	// Update is called once per frame
	void Update () {
		// Each frame while playNow is set starts another one-second timer, and the first to end
		// clears the flag.
		if (playNow) {
			GetComponent<Animator>().enabled = true;
			mouth.enabled = true;
			StartCoroutine(waitAndStop());
		}
		else{
			mouth.enabled = false;
			GetComponent<Animator>().enabled = false;
			// Back to the idle body frame once the animation stops.
			GetComponent<SpriteRenderer>().sprite = idle;
		}
	
	}
	
	IEnumerator waitAndStop(){
		yield return new WaitForSeconds(1);
		playNow = false;
	}
}
