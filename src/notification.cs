/*
 * Watches three CountControl bars every frame and raises a local notification when one of them is
 * below 33. Each bar has its own countdown. The countdown is held at 0 while the bar is at 33 or
 * more, so the first frame below 33 drives it negative and the notification fires at once. After
 * firing, the hunger countdown waits 1200 seconds before repeating, and the sleep and happiness
 * countdowns wait 10 seconds.
 */
using UnityEngine;
using UnityEngine.UI;

public class notification : MonoBehaviour {
    NotificationService notifServ;
    float hungryTimer,sleepyTimer,happyTimer;
    int timer = 1;
    void Awake ()
    {
        // The service is created and initialised in Awake so it exists before the first Update can
        // reach showTestNotif.
        notifServ = new NotificationService ();
        notifServ.InitAndroid ();
    }

 

    void Update ()
    {
        if (CountControl.Bars [0].amount < 33) {
            hungryTimer -= Time.deltaTime;
        } else {
            hungryTimer = 0;
        }
        if (hungryTimer < 0) {
            showTestNotif ("Ticker", "I'am Hungry", "Feed me");
            hungryTimer = 1200;
        }

        if (CountControl.Bars [1].amount < 33) {
            sleepyTimer -= Time.deltaTime;
        } else {
            sleepyTimer = 0;
        }
        if (sleepyTimer < 0) {
            showTestNotif ("Ticker", "I'm Sleepy", "Yawn, Yawn, Yawn");
            sleepyTimer = 10;
        }

        if (CountControl.Bars [2].amount < 33) {
            happyTimer -= Time.deltaTime;
        } else {
            happyTimer = 0;
        }
        if (happyTimer < 0) {
            showTestNotif ("Ticker", "I'm sad", "Come Play with me");
            happyTimer = 10;
        }
    }

    void showTestNotif (string tickerText, string contentTitle, string contentText)
    {
        Debug.Log (contentText);
        // Every call builds new parameters with the fixed timer value of 1, registers the event
        // and then starts the service.
        var testNotificationParams = new NotificationParams (timer, tickerText, contentTitle, contentText, true);
        notifServ.CreateNotificationEvent (testNotificationParams);
        notifServ.StartNotificationService ();
    }

}
