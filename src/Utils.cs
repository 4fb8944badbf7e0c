/*
 * Computes shared board geometry in Awake from the camera view: tile sizes for a 4 by 4 grid, a
 * first position just above the top-left, and a lower bound, exposing itself through oR. Each
 * frame it pauses time while info is shown and otherwise resumes and enables every tile collider.
 */
using UnityEngine;

public class Utils : MonoBehaviour {

	public static readonly int ROWS = 4;
	public static readonly int COLS = 4;

	public float scrollSpeed = 10f ;

	public static int speedUpFreq = 10;
	
	public GameObject info;

	public GameObject[] Tiles;


	public static float tileHeight,tileWidth;
	public static Vector2 firstPos,lastPos;

	public Color goodColor, badColor,touchedGoodColor,mistakeColor;

	public Transform startText;

	public static Utils oR;

	void Awake(){
		Time.timeScale =1;
		// Doubling the top-right corner gives the full width and height only for a camera centred
		// on the origin.
		float scrWidth = Camera.main.ViewportToWorldPoint(Vector2.one).x *2 ;
		float scrHeight = Camera.main.ViewportToWorldPoint(Vector2.one).y*2;
		tileWidth = scrWidth/COLS;
		tileHeight = scrHeight/ROWS;

		
		
		firstPos = new Vector2( Camera.main.ViewportToWorldPoint(Vector3.zero).x + tileWidth/2,
								Camera.main.ViewportToWorldPoint(Vector2.one).y + tileHeight/2);
		
		lastPos = new Vector2( Camera.main.ViewportToWorldPoint(Vector2.one).x - tileWidth/2,
								Camera.main.ViewportToWorldPoint(Vector3.zero).y - 2.4f * tileWidth);

		oR = this;

	}
	void Update(){
		if(info.activeSelf){
			Time.timeScale = 0;
		}
		else{
			Time.timeScale = 1;
			
			foreach (GameObject twoStar in Tiles) {
				twoStar.GetComponent<Collider2D>().enabled = true;
			}
		}

	}

}
