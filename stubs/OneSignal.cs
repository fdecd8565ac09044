// Stand-in for the OneSignal push service (a server that can't be had): registering logs the app id.
using UnityEngine;

public class OSNotificationOpenedResult { }

public static class OneSignal
{
    public delegate void NotificationOpened(OSNotificationOpenedResult result);
    public enum OSInFocusDisplayOption { None, InAppAlert, Notification }
    public static OSInFocusDisplayOption inFocusDisplayType;

    public static Builder StartInit(string appId) => new Builder { appId = appId };

    public class Builder
    {
        internal string appId;
        internal NotificationOpened opened;

        public Builder HandleNotificationOpened(NotificationOpened handler) { opened = handler; return this; }
        public void EndInit() => Debug.Log("OneSignal registered " + appId);
    }
}
