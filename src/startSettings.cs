/*
 * Reapplies saved appearance choices from PlayerPrefs every frame. These cover the monster colour
 * (which also tints the eyelid and sleep sprites), eyes, TV skin and furniture, plus an optional
 * hat, glasses, clothes, moustache and lamp. Each saved value indexes the matching inspector
 * array, so every array must be long enough for any index that can be stored.
 */
using UnityEngine;

public class startSettings : MonoBehaviour {
	public Sprite[] eyes, monsterSkin, TVSkin, mobilaSkin;
	public SpriteRenderer pleoapa, somn;
	public Color[] pleoapeColors;
	public GameObject[] hats,glasses,clothes,moustaches, lamp;
	public GameObject eyesColor, monsterColor, TVColor, mobilaColor;
	int currentColor, currentEyes, currentHat, currentGlasses, currentClothes, currentMoustache, currentTV, currentMobila, currentLamp;

	// Update is called once per frame
	void Update () {
		currentColor = PlayerPrefs.GetInt("currentMColor",0);
		pleoapa.color = pleoapeColors[PlayerPrefs.GetInt("currentMColor",0)];
		somn.color = pleoapeColors[PlayerPrefs.GetInt("currentMColor",0)];
		currentEyes = PlayerPrefs.GetInt("currentEyes",0);
		// Optional items default to -1, meaning none is chosen; any other value indexes the item
		// array.
		currentHat = PlayerPrefs.GetInt("currentHat",-1);
		currentGlasses = PlayerPrefs.GetInt("currentGlasses",-1);
		currentClothes = PlayerPrefs.GetInt("currentClothes",-1);
		currentMoustache = PlayerPrefs.GetInt("currentMoustache",-1);
		currentTV = PlayerPrefs.GetInt("currentTV",0);
		currentMobila = PlayerPrefs.GetInt("currentMobila",-1);
		currentLamp = PlayerPrefs.GetInt ("currentLamp",-1);
		
		eyesColor.GetComponent<SpriteRenderer> ().sprite = eyes [currentEyes];
		TVColor.GetComponent<SpriteRenderer> ().sprite = TVSkin [currentTV];
		// A saved currentMonster of -1 skips the skin, furniture and accessories, while eyes and
		// TV skin are still applied above.
		if (PlayerPrefs.GetInt ("currentMonster",0) != -1) {
			if(currentMobila!=-1){
				mobilaColor.SetActive(true);
				mobilaColor.GetComponent<SpriteRenderer> ().sprite = mobilaSkin [currentMobila];
			}else{
				mobilaColor.SetActive(false);
			}
			monsterColor.GetComponent<SpriteRenderer> ().sprite = monsterSkin [currentColor];
			// This branch only activates the chosen item; nothing is deactivated here.
			if (currentHat != -1) {
				hats[currentHat].SetActive(true);
			}
			if (currentGlasses != -1) {
				glasses[currentGlasses].SetActive(true);
			}
			if (currentClothes != -1) {
				clothes[currentClothes].SetActive(true);
			}
			if (currentMoustache != -1) {
				moustaches[currentMoustache].SetActive(true);
			}
			if (currentLamp != -1) {
				lamp[currentLamp].SetActive(true);
			}
		}
	}
}
