using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Sits on "Balls" and drops every ball that no longer hangs from the top edge through its
/// neighbours.
/// </summary>
public class AnchorChecker : MonoBehaviour {

	public void Check () {
		StartCoroutine(WaitAndCheck());
	}

	IEnumerator WaitAndCheck () {
		// Popped balls are destroyed at the end of the frame, so the check waits for them to go.
		yield return null;
		List<Ball> balls = new List<Ball>();
		foreach (Transform child in transform) {
			Ball b = child.GetComponent<Ball>();
			b.isAnchored = false;
			balls.Add(b);
		}
		// Anchoring spreads one ball at a time from the top edge, so it repeats until nothing changes.
		bool changed = true;
		while (changed) {
			changed = false;
			foreach (Ball b in balls) {
				if (!b.isAnchored && b.neighboursAreAnchored()) {
					b.isAnchored = true;
					changed = true;
				}
			}
		}
		foreach (Ball b in balls) {
			if (!b.isAnchored) b.Disappear();
		}
	}
}
