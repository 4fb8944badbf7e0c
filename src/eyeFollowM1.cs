/*
 * Each frame, places eyes at most 0.13 units from limits. The offset points toward direction's
 * world position, or toward anchor's while direction is inactive. For example, direction at (1,
 * 0.5) gives (1.5, 1.0), clamped to about (0.108, 0.072).
 */
using UnityEngine;
using UnityEngine.UI;

public class eyeFollowM1 : MonoBehaviour
{
	public Transform direction;
	public GameObject limits, eyes, Eyes;
	public Sprite[] eyesColor;
	public GameObject anchor;

	void Start()
	{
		Eyes.SetActive (true);
	}

	void Update()
	{
		if (direction.gameObject.activeSelf) 
		{
			eyes.gameObject.transform.position = limits.transform.position + Vector3.ClampMagnitude((Vector2)(new Vector3(direction.position.x + 0.5f, direction.position.y + 0.5f)), 0.13f);
		}
		
		else
		{
			eyes.gameObject.transform.position = limits.transform.position + Vector3.ClampMagnitude((Vector2)(new Vector3(anchor.transform.position.x, anchor.transform.position.y + 0.5f)), 0.13f);
		}
	}
}
