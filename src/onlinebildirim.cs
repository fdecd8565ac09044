/*
 * Sets up OneSignal push notifications on Start, registering an open handler before EndInit
 * finishes the setup.
 */
using UnityEngine;

public class onlinebildirim : MonoBehaviour {

    static OneSignal.NotificationOpened em;
    // Use this for initialization
    void Start () {

       OneSignal.StartInit("YOUR_ONESIGNAL_APP_ID")
      .HandleNotificationOpened(HandleNotificationOpened)
      .EndInit();

        // Shows incoming notifications even while the app is in the foreground.
        OneSignal.inFocusDisplayType = OneSignal.OSInFocusDisplayOption.Notification;

    }

    private static void HandleNotificationOpened(OSNotificationOpenedResult result)
    {
    }
}
