/*
 * Keeps a particle system animating while the game is paused and stops it otherwise.
 */
using UnityEngine;

public class particleTime : MonoBehaviour {
	ParticleSystem ps;

	void Awake()
	{
		ps  = GetComponent<ParticleSystem>();
		ps.gameObject.renderer.sortingLayerName = "foreground";
		ps.gameObject.renderer.sortingOrder = 0;
	}
	void Update()
	{
		if (Time.timeScale == 0) {
			// With timeScale at 0, normal particle updates freeze. The system is therefore
			// advanced by real frame time, including child systems, without restarting.
			ps.Simulate (Time.unscaledDeltaTime, true, false);
			ps.Play ();
		} else {
			ps.Stop();
		}
	}

}
