/*
 * Drives a pet's face each frame from the shared CountControl bars. It picks a mouth sprite and
 * voice clip by mood and closes the eyelids when the second bar is low. It also pulses the face's
 * scale, replays the current clip every minute and spawns a zzz object each second while the sleep
 * object is active.
 */
using UnityEngine;

public class Animations : MonoBehaviour {
	public Sprite[] guraM;
	public GameObject pleoape;
	public Sprite pleoapeSomn;
	float i;
	bool isSad;
	float time;

	public backgroundManager bg;
	public AudioClip idle;
	public AudioClip sad;
	private readonly float IDLETIME = 60f;

	bool idleScale = true;
	bool sadScale = true;

	private AudioClip currentAudio;

	public GameObject sleep;
	public GameObject zzz;
	private float zzzTimer;
	
	
	void Update () {
		time += Time.deltaTime;
		if (sleep.activeSelf) {
			zzzTimer -= Time.deltaTime;
			if(zzzTimer < 0) {
				Instantiate(zzz, sleep.transform.position, Quaternion.identity);
				zzzTimer = 1;
			}
		}

		if (time > IDLETIME) {
			audio.PlayOneShot(currentAudio, 1f);
			time = 0;
		}
		

		// isSad ends true if any bar is under 33; with no bars it keeps last frame's value.
		foreach (var bar in CountControl.Bars) {
			isSad = false;
			if (bar.amount < 33)
			{
				isSad = true;
				break;
			}
		}

		if (CountControl.Bars[1].amount < 33) { // pleoape
			pleoape.GetComponent<Animator>().enabled = false;
			pleoape.GetComponent<SpriteRenderer>().sprite = pleoapeSomn;
		}
		else {
			pleoape.GetComponent<Animator>().enabled = true;
		}
		

		if (isSad) {

			GetComponent<SpriteRenderer>().sprite = guraM[1];
			currentAudio = sad;
		}
		else {

			GetComponent<SpriteRenderer>().sprite = guraM[0];
			currentAudio = idle;
		}
		
		// i counts frames and is shared by both moods, flipping direction every 141 frames; idle
		// stretches x while squashing y, sad grows both.
		if(gameObject.GetComponent<SpriteRenderer>().sprite == guraM[0]){
			i++;
			if(i > 140){
				i = 0;
				idleScale = !idleScale;
			}
			if(idleScale){
				transform.localScale += new Vector3(0.003f, -0.003f,0);
			}
			else{
				transform.localScale -= new Vector3(0.003f,-0.003f,0);
			}
			
			
		}
		
		if(gameObject.GetComponent<SpriteRenderer>().sprite == guraM[1]){
			i++;
			if(i > 140){
				i = 0;
				sadScale = !sadScale;
			}
			if(sadScale){
				transform.localScale += new Vector3(0.003f, 0.003f, 0);
			}
			else{
				transform.localScale -= new Vector3(0.003f,0.003f,0);
			}
			
			
		}
		
	}
}
