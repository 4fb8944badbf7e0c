/*
 * Every frame, moves this object to the pointer's world position.
 */
using UnityEngine;

public class followClicks : MonoBehaviour
{
	void Update()
	{
		transform.position = Camera.main.ScreenToWorldPoint(Input.mousePosition);
	}
}
