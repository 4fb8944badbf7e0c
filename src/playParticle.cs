/*
 * Calls Play on this object's particle system every frame while the object is active.
 */
using UnityEngine;

public class playParticle : MonoBehaviour {

	void Update () {
		this.gameObject.GetComponent<ParticleSystem>().Play();
	}
}
