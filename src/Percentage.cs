/*
 * Turns the cursor's vertical distance from ScrollUp.START_POS into a share of the span to
 * END_POS, and shows it as "N%". The value only ever rises, and reaching 100 ends the game. Once
 * pop is set, the text drifts toward the camera centre and grows to twice its size.
 */
using UnityEngine;

public class Percentage : MonoBehaviour {

	public Transform cursor;
	private static TextMesh displayed;
	private static int _percentage;
	private static float onePer;
	private static float currDist;
    public static bool pop;

	public TextMesh reward;

	public static int percentage
	{
		get { return _percentage; }
		set
		{
			// Lower values are ignored, so moving back from 40% to 30% still shows 40%.
			if (value < _percentage) { return; }
            _percentage = value;
			displayed.text = value + "%";
            // Reaching 100 ends the game from here, even without a collision.
            if (value >= 100) { FollowGame.over(); }

		}
	}

	void Start () {
		displayed = GetComponent<TextMesh>();
		// The static value can survive a scene reload, in which case the setter ignores 0; the
		// direct assignment after it resets the backing field anyway.
		percentage = 0;
		_percentage = 0;

		// Distance per percent. For example, a span from 0 to 10 gives 0.1, so a cursor at y 4.55
		// reads as 45.5 and is truncated to 45.
		onePer = Mathf.Abs(ScrollUp.END_POS - ScrollUp.START_POS) / 100;
        pop = false;
	}

	void Update () {
		currDist = Mathf.Abs(cursor.position.y - ScrollUp.START_POS);
		percentage = (int)(currDist / onePer);
		
		// While the reward text is visible, it mirrors the current percentage.
		if (reward.gameObject.activeSelf) {
			reward.text = percentage.ToString();
		}

        if (pop)
        {
            // A Lerp factor of 0.01 per frame makes the drift frame-rate dependent, and z = -9
            // keeps the text in front.
            transform.position =
                        Vector3.Lerp(transform.position, new Vector3(Camera.main.transform.position.x, Camera.main.transform.position.y,
                                                      -9), .01f);
            transform.localScale = Vector3.Lerp(transform.localScale, new Vector3(2, 2, 1), .01f);
        }

	}
}
