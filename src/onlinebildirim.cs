using UnityEngine;

public class onlinebildirim : MonoBehaviour {

    static OneSignal.NotificationOpened em;
    // Use this for initialization
    void Start () {

        var notificationOpenedDelegate = (OneSignal.NotificationOpened)(HandleNotificationOpened);

       OneSignal.StartInit("YOUR_ONESIGNAL_APP_ID")
      .HandleNotificationOpened(notificationOpenedDelegate)
      .EndInit();

        // Show incoming notifications as regular system notifications even while the game is open
        // and in focus.
        OneSignal.inFocusDisplayType = OneSignal.OSInFocusDisplayOption.Notification;

    }

    private static void HandleNotificationOpened(OSNotificationOpenedResult result)
    {
    }
}
