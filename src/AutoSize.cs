using UnityEngine;

public class AutoSize : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		// This fills exactly one tile only if the sprite is one world unit at scale 1.
		transform.localScale = new Vector2(Utils.tileWidth,Utils.tileHeight);
	}

}
