/*
 * Shows two plus the camera's height as the distance; the static setter writes straight to the
 * TextMesh.
 */
using UnityEngine;

public class Distance : MonoBehaviour {

	static int _distance;
	public static int distance {
		get {return _distance;}
		set {
			_distance = value;
			text.text = value.ToString();
		}
	}

	static TextMesh text;

	void Awake () {
		text = GetComponent<TextMesh>();
	}
	
	// Update is called once per frame
	void Update () {
		distance = 2 + (int)Camera.main.transform.position.y;
	}
}
