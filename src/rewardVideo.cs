/*
 * Shows a Chartboost rewarded video on click and adds 150 coins when one is completed. A timer
 * gates the button. The timer starts at its maximum, so the button works at once. A click resets
 * it to 0, and the collider stays off until 1800 seconds have passed again. While the button is
 * available, it pulses in size.
 */
using UnityEngine;
using ChartboostSDK;
public class rewardVideo : MonoBehaviour {
	float timer;
	readonly float maxTimer=1800; 
	bool scaleNow=false;
	bool startScale = false;
	int i;
	void Start () {
		Chartboost.cacheRewardedVideo (CBLocation.Default);
		timer = maxTimer;
	}
	
	
	void OnMouseDown(){
		// Shows the video, then caches the next one so it is ready for a later click. The
		// completion handler is attached here and detaches itself after one completion.
		timer = 0;
		Chartboost.showRewardedVideo (CBLocation.Default);
		Chartboost.cacheRewardedVideo (CBLocation.Default);
		Chartboost.didCompleteRewardedVideo	+= didCompleteRewardedVideo;

	}
	// Update is called once per frame
	void Update () {
		timer += Time.deltaTime;
		if (timer >= maxTimer) {
			scaleNow = true;
			GetComponent<Collider2D> ().enabled = true;
		} else {
			scaleNow = false;
			GetComponent<Collider2D> ().enabled = false;
		}
		if (scaleNow) {
			// Counts frames to flip the pulse direction every 141 frames. At 0.001 per frame, the
			// button grows by about 0.141 and then shrinks by the same amount.
			i++;
			if(i>140){
				i=0;
				startScale=!startScale;
			}
			if(startScale){
				transform.localScale+=new Vector3(0.001f,0.001f,0);
			}else{
				transform.localScale-=new Vector3(0.001f,0.001f,0);
			}
		}
	}

	void didCompleteRewardedVideo (CBLocation location, int reward) {
		Debug.Log ("+10");
		Coins.coinCount+=150;
		Chartboost.didCompleteRewardedVideo	-= didCompleteRewardedVideo;
	}
}
