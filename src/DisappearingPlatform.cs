using UnityEngine;

/// <summary>
/// Once fadeOut is set, alpha drops 0.1 every frame and the object is destroyed at zero, about ten
/// frames from full opacity.
/// </summary>
public class DisappearingPlatform : MonoBehaviour {

	SpriteRenderer sprRen;

	[HideInInspector]
	public bool fadeOut = false;

	void Start () {
		sprRen = GetComponent<SpriteRenderer>();
	}
	
	// Update is called once per frame
	void Update () {
		
		if (fadeOut) {
			var color = sprRen.color;
			color.a-=0.1f;
			sprRen.color = color;
			if (sprRen.color.a<=0) {
				Destroy(gameObject);
			}
		}
	}
}
