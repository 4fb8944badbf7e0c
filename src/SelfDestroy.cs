/*
 * Destroys its object once it is more than 3 units below the view's bottom edge.
 */
using UnityEngine;

public class SelfDestroy : MonoBehaviour {
	
	void FixedUpdate () {
		if(transform.position.y + 3 < Camera.main.ViewportToWorldPoint(Vector3.zero).y){
			Destroy(gameObject);
		}
	}
}
