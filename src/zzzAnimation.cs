/*
 * Moves the object up in a zigzag, flipping its horizontal drift and its tilt (5 or -10 degrees)
 * every 101 frames. It half-fades above y 2 and is destroyed above y 2.3.
 */
using UnityEngine;

public class zzzAnimation : MonoBehaviour {

	
	int f,i;
	// true => dreapta, false => stanga
	bool direction=true;
	bool rotation=true;
	void Update () {
		i++;
		f++;
		if (f>100) 
		{
			f=0;
			rotation=!rotation;
		}
		if (i>100)
		{
			i=0;
			direction=!direction;
		}
		if (direction) 
		{
			// The target is only 0.01 away on each axis, below the 0.2 step limit, so the object
			// moves exactly that much per frame.
			transform.position = Vector2.MoveTowards(transform.position, new Vector2(transform.position.x+0.01f, transform.position.y+0.01f),0.2f);
		}
		else
		{
			transform.position = Vector2.MoveTowards(transform.position, new Vector2(transform.position.x-0.01f, transform.position.y+0.01f),0.2f);
		}
		// Fadeout
		if (transform.position.y>2f) 
			{
			transform.renderer.material.color=new Color(1f,1f,1f,0.5f);
			}
		if(transform.position.y>2.3f) 
			{
			Destroy(this.gameObject);
			}
		// Rotatie
		if (rotation)
		{
			transform.rotation=Quaternion.Euler(0f, 0f, 5f);
		}
		else
		{
			transform.rotation=Quaternion.Euler(0f, 0f, -10f);
		}

	}
}
