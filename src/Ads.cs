/*
 * Shows a Chartboost interstitial on start and on any static Fullscreen call, caching the next ad
 * after each show.
 */
using UnityEngine;
using ChartboostSDK;

public class Ads : MonoBehaviour {
	void Start() {
		Chartboost.cacheInterstitial(CBLocation.Default);
		Fullscreen();
	}
	
	
	public static void Fullscreen() {
		Debug.Log("SHOW FULL SCREEN AD!");
		Chartboost.showInterstitial(CBLocation.Default);
		Chartboost.cacheInterstitial(CBLocation.Default);
	}
}
