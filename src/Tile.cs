/*
 * A piano tile shows good or bad by colour and sprite and scores a point when a good tile is
 * tapped. A bad tap, or a good tile falling too low, ends the game and shows the reset menu after
 * a second with the coins paid out. The static gameOver and atStart flags are shared by all tiles.
 */
using UnityEngine;
using System.Collections;

public class Tile: MonoBehaviour {

	public Sprite goodTile;
	public Sprite badTile;

	private bool _good;
	SpriteRenderer sprRen;

	public static bool gameOver;

	public static bool atStart;

	[HideInInspector]
	public bool isStart;

	public GameObject resetMenu;

	public bool isGood
	{
		
		set
		{
			_good = value;
			sprRen.color = _good ? Utils.oR.goodColor : Utils.oR.badColor;
			// The sprite follows the colour, so if goodColor equals badColor every tile gets
			// goodTile.
			if(sprRen.color == Utils.oR.goodColor){
				sprRen.sprite = goodTile;
			}
			else{
				sprRen.sprite = badTile;
			}

			
		}
		
		get
		{
			return _good;
		}
	}
	
	void Awake(){
		sprRen = GetComponent<SpriteRenderer>();
		
	}
 
	void Start() {
		gameOver = false;
		atStart = true;
		isGood = false;
		isStart = false;
	}
	void OnMouseDown() {
		if(gameOver){
			return;
		}
		// Before the first tap, only the tile marked by makeStart responds.
		if(atStart && !isStart){
			return;
		}
		if(atStart){
				atStart = false;
				Utils.oR.startText.position = new Vector3(100,100,1);
		}
		if(isGood){
			isGood = false;
			sprRen.color = Utils.oR.touchedGoodColor;
			PianoScore.score ++;
		}
		else{
			StartCoroutine(WaitAndLoadLevel());
		}
	
	}

	IEnumerator WaitAndLoadLevel(){
		sprRen.color = Utils.oR.mistakeColor;
		gameOver = true;
		// WaitForSeconds uses scaled time, so this stalls while timeScale is 0.
		yield return new WaitForSeconds(1.0f);//let the user see the touched( tile)
		Coins.increaseFromGame(PianoScore.coinAmount);
		resetMenu.SetActive(true);

		
	}

	void FixedUpdate(){
		// An untapped good tile that falls to 1.5 tile heights above lastPos ends the game, once.
		if(isGood && !gameOver){
			if(transform.position.y < Utils.lastPos.y + 1.5f* Utils.tileHeight){
				
				StartCoroutine(WaitAndLoadLevel());
			}
		}
	}

	public void makeStart(){
		isStart = true;
		Utils.oR.startText.position = new Vector3(transform.position.x,transform.position.y,-1);
	}

}
