/*
 * Generates platforms upward for a vertical jumper. Each fixed step it spawns one platform while
 * the last spawn height is below the top of the view. Each platform gets a random type and
 * position, and every coinFreq-th one gets a coin.
 */
using UnityEngine;

public class PlatformSpawner : MonoBehaviour {
	public GameObject simplePlatform;
	public GameObject movingPlatform;
	public GameObject disappearingPlatform;
	public Transform container;
	public float frequency;
	public GameObject coin;
	public int coinFreq = 5;
	float halfScreenWidth,halfSpriteWidth,lastPos = -4f;
	int count;
	
	void Start () {
		// -1 is Unity's never-sleep value, keeping the screen on during play.
		Screen.sleepTimeout = -1;
		halfScreenWidth = Mathf.Abs(Camera.main.ViewportToWorldPoint(Vector3.zero).x);
		halfSpriteWidth = simplePlatform.renderer.bounds.extents.x;
	}

	void FixedUpdate () {
		float topY = Camera.main.ViewportToWorldPoint(Vector2.one).y;
		if(lastPos < topY){
			Spawn();
		}	
	}

	void Spawn(){
		GameObject go =  Instantiate(RandomType(),RandomPosition(), Quaternion.identity) as GameObject;
		go.transform.parent = container;
		count++;
		if(count % coinFreq == 0 ) SpawnCoin(go.transform);
	}

	void SpawnCoin(Transform platform){
		GameObject go =  Instantiate(coin, new Vector3(platform.position.x,platform.position.y+0.5f,-2f), Quaternion.identity) as GameObject;
		go.transform.parent = platform;

	}

	Vector3 RandomPosition(){
		Vector3 vec = new Vector3();
		// Each step up is 0.15 to 1 times frequency; with frequency 2, gaps run 0.3 to 2 units.
		vec.y = lastPos + Random.Range(0.15f,1f) * frequency;
		lastPos = vec.y;
		vec.x = Random.Range(0, halfScreenWidth - halfSpriteWidth);
		if (vec.y < 1f && vec.x < 2f) vec.x+=1;//for plat in the beginning if score == 0
		// Mirroring half the time lets x reach both sides of the screen.
		if(Random.Range(0f,1f) > 0.5f) vec.x *= -1;
		vec.z = 1;
		return vec;
		
	}
	
	GameObject RandomType(){
		// Range(0,100) yields 0 to 99: 86-99 moving (14%), 71-85 disappearing (15%), the rest
		// simple (71%).
		int i = Random.Range(0,100);
		if(i > 85){
			return movingPlatform;
		}
		if(i> 70){
			return disappearingPlatform;
		}
		return simplePlatform;
	}
}
