/*
 * A click only clears the linked openWardrobe's isOpened flag.
 */
using UnityEngine;

public class closeWardrobe : MonoBehaviour {

	public openWardrobe ow;

	void OnMouseDown(){
		ow.isOpened = false;
	}

}
