using UnityEngine;

public class coinRotation : MonoBehaviour {

	public GameObject coin;
	// Update is called once per frame
	void Update () {
		
		
		// Spins about the y axis at 100 degrees per second, and only while the coin is active.
		if (coin.activeSelf) {
			coin.transform.Rotate(Vector3.up * 100f * Time.deltaTime);
		}
	}
}
