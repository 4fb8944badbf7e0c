/*
 * Ends the follow minigame and shows its result. over runs only once per game because of the
 * isOver guard, so the calls from Cursor collisions and from Percentage reaching 100 can both
 * happen safely. It stops the drag, starts the Percentage pop animation and colours the
 * background, then pays out and shows resetMenu three seconds later. Update keeps the cursor
 * hidden while the info panel is up.
 */
using UnityEngine;
using System.Collections;

public class FollowGame : MonoBehaviour {
    
    /// <summary>
    /// Set in Start; over uses it to start the coroutine, so over needs this Start to have run.
    /// </summary>
    private static FollowGame oR;

    public static bool isOver;

    public GameObject resetMenu;
    public GameObject curs;

    public GameObject info;
    void Start () {
        oR = this;
        isOver = false;
    }

    void Update()
    {
        if (!info.activeSelf){
            curs.SetActive(true);
            // Time.timeScale is set back to 1 on every frame that the info panel is hidden.
            Time.timeScale = 1;
        }
        else{
            curs.SetActive(false);
        }
    }

    public static void over ()
    {
        if (isOver)
        {
            return;
        }
        isOver = true;
        Cursor.follow = false;
        Percentage.pop = true;
        // 98% or more counts as a win (green background); anything lower turns it red.
        if (Percentage.percentage >= 98)
        {
            Camera.main.backgroundColor = Color.green;
        }
        else
        {
            Camera.main.backgroundColor = Color.red;
        }
        // The percentage is paid out one coin per percent, so 73% adds 73 coins without updating
        // the coin text.
        Coins.increaseFromGame(Percentage.percentage);
        oR.StartCoroutine(WaitAndLoad());
    }

    static IEnumerator WaitAndLoad()
    {
        yield return new WaitForSeconds(3);
        oR.resetMenu.SetActive(true);
    }
}
