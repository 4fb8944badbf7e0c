/*
 * Waits one second, then loads the scene named "Level" asynchronously.
 */
using UnityEngine;
using System.Collections;

public class Loading : MonoBehaviour {

	IEnumerator Start(){
		yield return new WaitForSeconds(1);
		AsyncOperation async = Application.LoadLevelAsync("Level");
		yield return async;
	}

}
