/*
 * On click, re-enables the colliders of the listed objects and hides this one.
 */
using UnityEngine;

public class closeInfoTama : MonoBehaviour {

	public GameObject[] toE;
	void OnMouseDown(){
		foreach(GameObject colToE in toE){
			colToE.GetComponent<Collider2D>().enabled = true;
		}
		gameObject.SetActive(false);
	}
}
