/*
 * Runs three need bars, for hunger, sleep and happiness, whose amounts are kept in PlayerPrefs and
 * clamped to 1..100. Each Bar starts a self-repeating coroutine that subtracts 1 every frequency
 * seconds. On Start, the minutes since the saved "realTime" are turned into a one-off catch-up
 * loss. Update saves the current minute every frame and recolours the bars. Every 10 seconds,
 * checkIfDead resets the monster to an egg once all three bars sit at 1. The Bar constructor
 * starts coroutines through oR, so Awake has to set oR before Start builds the bars.
 */
using UnityEngine;
using System.Collections;

public class CountControl : MonoBehaviour {
	public GameObject hungerBarObj, sleepBarObj, happinessBarObj;
	public static Bar[] Bars;
	/// <summary>
	/// These are static and writable, so DebugTools can change them while the game runs; the
	/// coroutines read the new value on their next wait.
	/// </summary>
	public static float HUNGER_FREQUENCY = 120;
	public static float SLEEP_FREQUENCY = 90;
	public static float HAPPINESS_FREQUENCY = 60;
	public static CountControl oR;

	/// <summary>
	/// Minutes are counted from a fixed epoch; t is taken anew on each read, so the saved time is
	/// the last frame's.
	/// </summary>
	System.TimeSpan t { get { return System.DateTime.UtcNow - new System.DateTime(2014, 10, 1); } }

	void Start () {
		// Whole minutes since the fixed epoch in t, truncated toward zero.
		int currentTime = (int)t.TotalMinutes;
		int lastTime = PlayerPrefs.GetInt("realTime", currentTime);
		// Minutes elapsed since the last saved session; none on a first run.
		int decrNr = currentTime - lastTime;
		Bars = new Bar[] {
			new Bar(hungerBarObj, "hungerCount", HUNGER_FREQUENCY),
			new Bar(sleepBarObj, "sleepcount", SLEEP_FREQUENCY),
			new Bar(happinessBarObj, "hygeneCount", HAPPINESS_FREQUENCY)
		};

		// Applies the time spent away. For example, 240 minutes away costs hunger 240/120 = 2
		// points, sleep 240/90 = 2 (integer division) and happiness 240/60 = 4.
		timeDecrease(decrNr);
		// Starts after 10 seconds and repeats every 10 seconds for as long as this component is
		// enabled.
		InvokeRepeating("checkIfDead", 10, 10);
	}
	
	void Update () {
		int curentTime = (int)t.TotalMinutes;
		PlayerPrefs.SetInt("realTime", curentTime);
		foreach (Bar bar in Bars) {
			bar.updateBarColor();
		}
	}


	void timeDecrease(int decreaseNr){
		foreach (Bar bar in Bars) {
            // The cast truncates a fractional frequency; for example, 2.4 becomes 2.
            int aux = (int)bar.frequency;
			bar.amount -= decreaseNr / aux;
		}
	}

    void Awake()
    {
        oR = this;
    }

	/// <summary>
	/// Subtracts a point as soon as it starts, so each Bar loses 1 the moment it is built. It then
	/// waits and chains a fresh copy of itself through oR.
	/// </summary>
	static IEnumerator decrease (Bar bar) {
		bar.amount --;
		yield return new WaitForSeconds(bar.frequency);
		oR.StartCoroutine(decrease(bar));
	}

	void checkIfDead () {
		// A bar at 1 counts as empty, since the setter never stores less than 1; a single bar
		// above 1 keeps the monster alive.
		bool transform = true;
		foreach (Bar bar in Bars) {
			if (bar.amount > 1) {
				transform = false;
			}
		}
		if (transform) {
			// checkIfDead keeps repeating, so another restart is queued each time all three bars
			// are still at 1.
			StartCoroutine(restart());
		}
	}

	public static void resetBars () {
		foreach (Bar bar in Bars) {
			bar.reset();
		}
	}

	IEnumerator restart () {
		yield return new WaitForSeconds(2);
		MonsterControl.resetToEgg();
	}

	/// <summary>
	/// Wraps one bar sprite: its y-scale shows the amount, and its colour shows the range the
	/// amount falls in.
	/// </summary>
	public class Bar {
		GameObject barObj;
		SpriteRenderer barRenderer;
		Transform barSize;

		public float frequency;
		string PPKey;

		public Bar (GameObject barReference, string playerPrefsKey, float decrementFrequency) {

			barObj = barReference;
			barRenderer = barObj.GetComponent<SpriteRenderer>();
			barSize = barObj.transform;

			PPKey = playerPrefsKey;
			frequency = decrementFrequency;
			oR.StartCoroutine(decrease(this));

			// Assigning the saved value back to itself runs the setter, so the scale and colour
			// match the stored amount right away.
			amount = amount;
		}

		public float amount {
			// Read from PlayerPrefs on every access, defaulting to 100 when the key is missing.
			get { return PlayerPrefs.GetFloat(PPKey, 100); }
			set {
				// For example, -24 is stored as 1 and 150 as 100; an amount of 50 sets the y-scale
				// to 0.5.
				float nr = Mathf.Clamp(value, 1, 100);
				PlayerPrefs.SetFloat(PPKey, nr);
				barSize.localScale = new Vector3(barSize.localScale.x, nr / 100, barSize.localScale.z);
				updateBarColor();
			}
		}  

		/// <summary>
		/// Write-only: true paints the bar grey; false hands the colour back to updateBarColor,
		/// which does nothing while MonsterControl.isBusy is set.
		/// </summary>
		public bool greyedOut { set {
				if (value) {
					barRenderer.color = Color.grey;
				} else {
					updateBarColor();
				}
		}}

		public void reset () {
			amount = 100;
		}

		public void updateBarColor() {
			if (MonsterControl.isBusy) { return; }
			// Below 33 the bar narrows to 0.8 width; only a green value restores full width.
			if (amount < 33) {
				barRenderer.color = Color.red;
				barSize.localScale = new Vector3(0.8f, barSize.localScale.y, 1);
			} else if (amount < 66){
				barRenderer.color = Color.yellow;
			} else {
				barRenderer.color = Color.green;
				barSize.localScale = new Vector3(1, barSize.localScale.y, 1);
			}
		}
	}

}
