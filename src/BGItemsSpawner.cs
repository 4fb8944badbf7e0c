/*
 * Spawns background sprites ahead of the view. Whenever the last spawn height is below the top of
 * the screen, one random sprite is placed ten units higher, at a random x on either side of
 * centre, under the container.
 */
using UnityEngine;

public class BGItemsSpawner : MonoBehaviour {

	public Sprite[] items;
	public GameObject BGItem;
	public Transform container;

	float lastPos = 2f;

	float frequency = 10f;

	void FixedUpdate () {

		if (lastPos < Camera.main.ViewportToWorldPoint(Vector2.one).y) {
			Spawn();
		}
	
	}

	void Spawn () {
		var spawn = Instantiate(BGItem, RandPos(), Quaternion.identity) as GameObject;
		
		spawn.GetComponent<SpriteRenderer>().sprite = RandomItem();

		spawn.transform.parent = container;
	}

	Vector3 RandPos () {
		Vector3 pos = new Vector3();
		pos.y = lastPos + frequency;
		// Storing the new height spaces the spawns out: 2, then 12, then 22.
		lastPos = pos.y;

		pos.x = Random.Range(0, Mathf.Abs(Camera.main.ViewportToWorldPoint(Vector3.zero).x));

		if (Random.Range(0f, 1f) > 0.5f) pos.x *= -1;

		pos.z = 10f;

		return pos;
	}

	Sprite RandomItem () {
		return items[Random.Range(0, items.Length)];
	}
}
