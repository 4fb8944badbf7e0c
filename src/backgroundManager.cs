using UnityEngine;
using System.Collections;

/// <summary>
/// Drives room switching: slides the old and new room sprites, moves room furniture into place,
/// bounces the creature and saves the current room every frame.
/// </summary>
public class backgroundManager : MonoBehaviour {

    [HideInInspector]
    public int i = 2; //array index
    [HideInInspector]
    public bool jump = false; //used for jump animation only
    bool up = true;
    /// <summary>
    /// -1 or 1 right after an arrow click, then reset to 0 the same frame by the room block, so the
    /// furniture jump below runs just once per switch.
    /// </summary>
    int direction;
    /// <summary>
    /// Any value other than 0 or 1 stops the sliding; waitAndAllow sets it back to 3.
    /// </summary>
    int changeBackground = 3; //0 left, 1 right, 3 not

    public AudioClip hit;
    public GameObject guraM;
    public Sprite yell; //the character's yelling sprite
    public Sprite normal; //his normal sprite

    public GameObject leftArrow, rightArrow;
    public GameObject monster, monsterWithEyes;

    public GameObject[] bars;
    public GameObject background; //the moving background that was taken from prefab
    GameObject tempObj;
    public Sprite[] backgrounds; //0 - bucatarie, 1 - camera, 2 - living

    public GameObject fridge, play, ball, wardrobe, sleep, sofa, lamp, tv, frigider;

    void Start()
    {
        // The living room (index 2) is the starting room; this must agree with the i = 2 set next.
        background.GetComponent<SpriteRenderer>().sprite = backgrounds[2]; //set living background as default
        i = 2;
    }

    GameObject clickedObject()  //detect clicked object
    {
        if (Input.GetMouseButtonDown(0))
        {
            Vector3 mousePosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            RaycastHit2D hit = Physics2D.Raycast(mousePosition, Vector2.zero);

            if (hit)
                return Physics2D.OverlapPoint(mousePosition).gameObject;
            else
                return null;
        }
        else
            return null;
    }

    void Update()
    {

        // Base speed in world units per second, scaled by later multipliers; at 60 fps it is about
        // 0.058 units per frame.
        float step = 3.5f * Time.deltaTime;


        GameObject dtUnchay;
        if ((dtUnchay = clickedObject()) != null)  //if any object is clicked, do stuff
        {
            if (dtUnchay == rightArrow && !jump) //if the right arrow is clicked, do stuff
            {
                // Wraps forward 0 -> 1 -> 2 -> 0.
                i++;
                direction = 1;
                jump = true;

                if (i == 3) //in case it's the last background --> i=0
                {
                    i = 0;
                }

                // The new room is spawned 4.8 units to the right and slides to the centre while
                // the old one moves to -8.5.
                tempObj = (GameObject)Instantiate(background, new Vector2(4.8f, 0), Quaternion.identity);
                tempObj.GetComponent<SpriteRenderer>().sprite = backgrounds[i]; //add one background on the right --> we want to display it

                changeBackground = 1;
                StartCoroutine(waitAndAllow()); //wait some time before being able to change the background again
            }

            if (dtUnchay == leftArrow && !jump) //if the left arrow is clicked, do stuff
            {
                // Wraps backward 0 -> 2 -> 1 -> 0.
                i--;
                direction = -1;
                jump = true;

                if (i == -1) //in case it's the first background --> i = max
                {
                    i = 2;
                }
                tempObj = (GameObject)Instantiate(background, new Vector2(-4.8f, 0), Quaternion.identity);
                tempObj.GetComponent<SpriteRenderer>().sprite = backgrounds[i]; //add a new background on the left --> we want to display it


                changeBackground = 0;
                StartCoroutine(waitAndAllow());
            }

        }
        // jump and up both start true, so the creature only rises after a click and before it has
        // reached y = 1.
        if (jump == up) //if the character is on the screen, then it will jump 
        {
            monsterWithEyes.transform.position = Vector2.MoveTowards(monsterWithEyes.transform.position, new Vector2(0, 1f), step * 2f);
        }

        // Exact float equality works here because MoveTowards lands exactly on its target.
        if (monsterWithEyes.transform.position.y == 1f) //when the character reaches the top point
        {
            up = false;
        }
        if (!up) //if the character is not up, then he should go down
        {
            // Falls faster than it rises (3.5 against 2 times step) back to its resting height of
            // -1.15.
            monsterWithEyes.transform.position = Vector2.MoveTowards(monsterWithEyes.transform.position, new Vector2(0, -1.15f), step * 3.5f);
        }

        if (changeBackground == 0) //if the background is changed to left, backgrounds should be moved on the right
        {
            background.transform.position = Vector2.MoveTowards(background.transform.position, new Vector2(8.5f, 0), step * 5);
            tempObj.transform.position = Vector2.MoveTowards(tempObj.transform.position, Vector2.zero, step * 5);
        }

        if (changeBackground == 1) //if the background is changed to right, backgrounds should be moved on the left
        {
            background.transform.position = Vector2.MoveTowards(background.transform.position, new Vector2(-8.5f, 0), step * 5);
            tempObj.transform.position = Vector2.MoveTowards(tempObj.transform.position, Vector2.zero, step * 5);
        }

        // Once the old room reaches an edge it is destroyed and the new one becomes background, so
        // the next click clones the room now on screen.
        if (background.transform.position.x == -8.5f || background.transform.position.x == 8.5f) //when one of the backgrounds reach screen's end
        {
            Destroy(background); //destroy useless background
            background = tempObj; //set the new as an old one
        }


        // Places the furniture off screen on the side the player came from, ready for the room
        // block below to slide it in.
        if (direction == -1) //odd direction - left
        {
            frigider.transform.position = new Vector2(-10, 0.65f);
            sofa.transform.position = new Vector2(-3.5f, -0.35f);
            lamp.transform.position = new Vector2(-4.95f, -1.35f);
            tv.transform.position = new Vector2(-6.5f, 1.7f);
        }

        if (direction == 1) //even direction - right
        {
            frigider.transform.position = new Vector2(5.5f, 0.65f);
            sofa.transform.position = new Vector2(6.1f, -0.35f);
            lamp.transform.position = new Vector2(4.65f, -1.35f);
            tv.transform.position = new Vector2(3.1f, 1.7f);
        }

        if (i == 0) //kitchen animation
        {
            // Zeroed so the off-screen placement above only happens on the frame of the click and
            // not every frame.
            direction = 0;
            ball.transform.position = new Vector2(0f, -2f);
            fridge.SetActive(true); //activate fridge object
            frigider.SetActive(true); //activate frigider object for animation
            frigider.transform.position = Vector2.MoveTowards(frigider.transform.position, new Vector2(-1.6f, 0.65f), step * 8.7f);

            //deactivate clothes and objects that don't belong to this background
            lamp.SetActive(false);
            sofa.SetActive(false);
            tv.SetActive(false);
            play.SetActive(false);
            ball.SetActive(false);
            wardrobe.SetActive(false);
            sleep.SetActive(false);

            // The room blocks run every frame, so the saved room is rewritten every frame.
            PlayerPrefs.SetInt("background", 0); //save the current background

            bars[i].GetComponent<animateBars>().enabled = true; //animate display bar for this background
            // Keeps exactly one bar animating, the one at index i; bars is expected to hold at
            // least three entries.
            for (int j = 0; j < bars.Length; j++) //deactivate the rest of the bars
            {
                if (j != i)
                    bars[j].GetComponent<animateBars>().enabled = false;
            }
        }

        if (i == 1)  //so on... 
        {
            direction = 0;
            fridge.SetActive(false);
            frigider.SetActive(false);
            play.SetActive(true);
            ball.SetActive(true);
            tv.SetActive(true);
            tv.transform.position = Vector2.MoveTowards(tv.transform.position, new Vector2(-1f, 1.7f), step * 5f);

            lamp.SetActive(false);
            sofa.SetActive(false);
            wardrobe.SetActive(false);
            sleep.SetActive(false);
            // The monster collider is switched off here and is not switched back on by any other
            // room block.
            monster.GetComponent<Collider2D>().enabled = false;

            PlayerPrefs.SetInt("background", 1);

            bars[i].GetComponent<animateBars>().enabled = true;
            for (int j = 0; j < bars.Length; j++)
            {
                if (j != i)
                    bars[j].GetComponent<animateBars>().enabled = false;
            }
        }

        if (i == 2)
        {
            direction = 0;
            ball.transform.position = new Vector2(0f, -2f); //desactivate the ball object -> take it far away
            fridge.SetActive(false);
            // Puts the fridge back off centre so it slides in again next time the kitchen is
            // entered.
            frigider.transform.position = new Vector2(-3.1f, 0.65f);
            frigider.SetActive(false);
            play.SetActive(false);
            ball.SetActive(false);

            // A saved value of -1 hides the sofa, as does a missing key.
            if (PlayerPrefs.GetInt("currentMobila", -1) != -1)
            {
                sofa.SetActive(true);
                sofa.transform.position = Vector2.MoveTowards(sofa.transform.position, new Vector2(1.3f, -0.35f), step * 5f);
            }

            tv.SetActive(false);
            if (PlayerPrefs.GetInt("currentLamp", -1) != -1)
            {
                lamp.SetActive(true);
                lamp.transform.position = Vector2.MoveTowards(lamp.transform.position, new Vector2(-0.15f, -1.35f), step * 5f);
            }

            wardrobe.SetActive(true);
            sleep.SetActive(true);

            PlayerPrefs.SetInt("background", 2);

            bars[i].GetComponent<animateBars>().enabled = true;
            for (int j = 0; j < bars.Length; j++)
            {
                if (j != i)
                    bars[j].GetComponent<animateBars>().enabled = false;
            }
        }
    }



    IEnumerator waitAndAllow() //here you can change some things
    {
        // Squashes the object for the 0.5 second lockout and restores scale 1 afterwards.
        guraM.transform.localScale += new Vector3(0.3f, 0.5f, 0);
        audio.PlayOneShot(hit, 3);  //play click sound
        yield return new WaitForSeconds(0.5f);
        // The order matters: the lockout, the jump and the slide state are all reset together once
        // the lockout ends.
        jump = false;
        up = true;
        changeBackground = 3; //don't change the background anymore, we found the new index
        guraM.transform.localScale = new Vector3(1f, 1f, 1f); //set the monster scale to normal
    }

}
