using UnityEngine;
using System.Collections;

/// <summary>
/// Level star: its scale shows progress from 1 to 100, saved in "levelStar", and level is saved in
/// "currentTamaLevel".
/// </summary>
public class levelScript : MonoBehaviour 
{
	public ParticleSystem ps;
	private static levelScript oR;
	private float myLevel;
	private static float xp;

	void Start () 
	{
		oR = this;
		// Setting both properties rewrites the saved values and resizes the star to the stored
		// fill.
		currentLevel = PlayerPrefs.GetInt("currentTamaLevel", 0);
		amount = PlayerPrefs.GetFloat("levelStar", 0);
		xp = amount;

	}

	/// <summary>
	/// Get and set the fill amount of the level star.
	/// </summary>
	public static float amount 
	{
		set
		{
			//amount between 1 and 100
			float temp = Mathf.Clamp(value, 1, 100);
			//save variable
			PlayerPrefs.SetFloat("levelStar", temp);
			//resize the star graphically
			oR.transform.localScale = new Vector3(temp/100, temp/100, oR.transform.localScale.z);
		}
		get{return PlayerPrefs.GetFloat("levelStar", 0);}
	}

	/// <summary>
	/// Get and set the current level.
	/// </summary>
	private static int currentLevel
	{
		set { PlayerPrefs.SetInt("currentTamaLevel", value); }
		get { return PlayerPrefs.GetInt("currentTamaLevel", 0); }
	}

	void Update()
	{
		// Each frame the fill shows xp, which Start seeds with the saved fill.
		amount = xp;
		myLevel = currentLevel + 1;
		//check if the amount reached 100, then level up 
		if (amount >= 100)
		{
			StartCoroutine(playOneSec());
			//subtract hundred so it starts from scratch again, saved at once in case the scene changes this frame
			xp -= 100;
			amount = xp;
			//level up
			currentLevel++;
		}
	}

	/// <summary>
	/// Increases the level from games.
	/// </summary>
	public static void IncreaseFromGames(int increase)
	{
		// Gain shrinks as level rises: increase 5 at level 1 gives 50, at level 2 gives 25.
		// Integer increase*10 is divided as float.
		xp += increase*10/oR.myLevel;
	}

	IEnumerator playOneSec()
	{
		ps.Play();
		yield return new WaitForSeconds(1);
		ps.Stop();
	}
}
