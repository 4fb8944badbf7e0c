/*
 * A bubble-shooter ball is launched toward a point and, on hitting a ball tagged "Ball" or the top
 * edge, stops and joins the "Balls" container. On hitting a ball it collects the touching
 * same-color cluster through recursive neighbour overlap searches; a cluster of three or more is
 * scored and destroyed, then the anchor checker runs. The name "Moving Ball" marks the in-flight
 * state, and alreadyCounted marks balls already visited in a search.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class Ball : MonoBehaviour 
{
	public float speed = 10f;
	Transform container;
	Collider2D coll;
	bool alreadyCounted = false;

	[HideInInspector]
	public bool isAnchored = false;
	AnchorChecker anchorChecker;

	Spawner spawner;

	void Awake()
	{
		coll = GetComponent<CircleCollider2D> ();
		anchorChecker = GameObject.Find ("Balls").GetComponent<AnchorChecker> ();
		spawner = GameObject.Find ("Spawner").GetComponent<Spawner> ();
		container = GameObject.Find ("Balls").GetComponent<Transform> ();
	}

	public void LaunchInDir (Vector2 dir) 
	{
		// The target is a world point, so subtracting the ball's position gives the direction,
		// which is normalized so that speed alone sets the velocity.
		dir -= (Vector2)transform.position;
		rigidbody2D.velocity = speed * dir.normalized;
		name = "Moving Ball";
	}

	public IEnumerator DisableCollider (float seconds)
	{
		coll.enabled = false;
		yield return new WaitForSeconds (seconds);
		coll.enabled = true;
	}

	void OnCollisionEnter2D (Collision2D other)
	{
		if (name == "Moving Ball" && other.gameObject.tag == "Ball") // Este indica que el disparo ha colisionado con una bola ya anclada
		{
			Stop ();
			transform.parent = container;
			if (!spawner.gameOver)
				spawner.CheckBounds ((Vector2)transform.position);

			List<Ball> group = new List<Ball> ();
			SearchForSameColor (ref group);
			if (group.Count >= 3)
			{
				// Each ball is worth two points, so a cluster of 4 adds 8.
				BubbleScore.score += 2 * group.Count;
				foreach (Ball b in group)
					b.Disappear ();
				anchorChecker.Check ();
			}
			else 
				foreach (Ball b in group)
					b.alreadyCounted = false;
			
		}
		else if (other.gameObject.name == "Top Edge") // Este es para cuando ha colisionado con el techo
		{
			Stop ();
			transform.parent = container;
		}
	}

	void Stop ()
	{
		if (!spawner.gameOver)
			spawner.CheckBounds ((Vector2)transform.position);
		rigidbody2D.velocity = Vector2.zero;
		// The huge mass keeps later impacts from pushing a stopped ball.
		rigidbody2D.mass = float.MaxValue;
		name = "Ball";
	}

	public void SearchForSameColor (ref List<Ball> soFar)
	{
		soFar.Add (this);
		alreadyCounted = true;
		// A radius of 1.2 times the sprite's half-width reaches balls that touch this one.
		Collider2D[] neighbours = Physics2D.OverlapCircleAll (transform.position, renderer.bounds.extents.x * 1.2f);
		Color myColor = GetComponent<SpriteRenderer> ().color;
		foreach (Collider2D n in neighbours)
		{
			GameObject gm = n.gameObject;
			Ball nBall = gm.GetComponent<Ball> ();
			if (gm.tag == "Ball" && gm.GetComponent<SpriteRenderer> ().color == myColor && !nBall.alreadyCounted)
				nBall.SearchForSameColor (ref soFar);
		}
	}

	public bool neighboursAreAnchored ()
	{
		Collider2D[] neighbours = Physics2D.OverlapCircleAll (transform.position, renderer.bounds.extents.x * 1.2f);
		foreach (Collider2D n in neighbours)
		{
			// The side walls do not count as support; only the top edge or an anchored ball does.
			if (n.name == "Left Edge" || n.name == "Right Edge")
				continue;

			if (n != null)
				if (n.name == "Top Edge" || n.GetComponent<Ball>().isAnchored == true)
					return true;
		}
		return false;
	}

	public void Disappear ()
	{
		Destroy (gameObject);
	}
}
