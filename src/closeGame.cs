using UnityEngine;

/// <summary>
/// Holds a PlayerPrefs key name set in the inspector and does no work itself.
/// </summary>
public class closeGame : MonoBehaviour {
	public string currentPrefs;
	// Update is called once per frame
	void Update () {
	
	}

}
