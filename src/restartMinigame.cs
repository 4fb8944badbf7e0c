/*
 * Clicking reloads the currently loaded scene by its index, which returns the minigame to its
 * starting state.
 */
using UnityEngine;

public class restartMinigame : MonoBehaviour {

	void OnMouseDown () {
		Application.LoadLevel (Application.loadedLevel);
	}
}
