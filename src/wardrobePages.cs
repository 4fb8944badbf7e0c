/*
 * Shows either dulap1 or dulap2. Awake starts on dulap1. Each frame, Update reads a left click,
 * activates the object chosen by the clicked arrow, and then shows only the arrow that switches to
 * the hidden one.
 */
using UnityEngine;

public class wardrobePages : MonoBehaviour {
	
	public GameObject leftarrow,rightarrow;
	public GameObject dulap1,dulap2;
	GameObject clickedObj;

	void Awake ()
	{
		dulap1.SetActive(true);
		dulap2.SetActive(false);
	}

	GameObject clickedObject()
	{
		if (Input.GetMouseButtonDown(0)){
			
			Vector3 worldPoint = Camera.main.ScreenToWorldPoint (Input.mousePosition);
			
			// A ray with zero direction only tests the click point itself. The hit object is then
			// fetched with OverlapPoint.
			RaycastHit2D hit2d = Physics2D.Raycast(worldPoint,Vector2.zero);
			
			if (hit2d)
			{
				return Physics2D.OverlapPoint(worldPoint).gameObject;
			}
			return null;
		}
		return null;
	}

	void Update () {
		// Assigns and tests in one step; this is null when there is no click or no collider under
		// the cursor.
		if (clickedObj = clickedObject())
		{		
			if (clickedObj == leftarrow)
			{
				dulap1.SetActive(true);
				dulap2.SetActive(false);
			}
			else if (clickedObj == rightarrow)
			{
				dulap1.SetActive(false);
				dulap2.SetActive(true);
			}
		}
		if (dulap1.activeSelf)
		{
			leftarrow.SetActive(false);
			rightarrow.SetActive(true);
		}
		else
		{
			leftarrow.SetActive(true);
			rightarrow.SetActive(false);
		}
	}
}
