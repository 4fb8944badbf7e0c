/*
 * Each frame puts this object's renderer on the "foreground" sorting layer at order 5, which draws
 * it above order-0 items on that layer.
 */
using UnityEngine;

public class particlesInFront : MonoBehaviour {
	public GameObject[] particles;


	void Update () {
		this.renderer.sortingLayerName = "foreground";
		this.renderer.sortingOrder = 5;
	}
}
