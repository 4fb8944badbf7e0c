/*
 * Makes the object pulse. timer gains 0.1 per frame and flips direction after about 101 frames, so
 * the scale swings by about 0.1 each way.
 */
using UnityEngine;

public class animateBars : MonoBehaviour {

	private float timer;
	private bool scale = true;

	void Update () {
		timer += 0.1f;
		if(timer > 10f){
			timer = 0;
			scale = !scale;
		}
		if(scale) transform.localScale += new Vector3(0.001f, 0.001f);
		else transform.localScale -= new Vector3(0.001f, 0.001f);
	}
}
