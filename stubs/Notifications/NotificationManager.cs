// Stand-in for SimpleAndroidNotifications (Assets.SimpleAndroidNotifications): schedules nothing, keeps a list of the notifications asked for and logs each one scheduled or cancelled.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Assets.SimpleAndroidNotifications {
    public enum NotificationIcon {
        Heart
    }

    public class NotificationParams {
        public int Id;
        public TimeSpan Delay;
        public string Title;
        public string Message;
        public string Ticker;
        public bool Sound;
        public bool Vibrate;
        public bool Light;
        public NotificationIcon SmallIcon;
        public Color SmallIconColor;
        public string LargeIcon;
    }

    public static class NotificationManager {
        static readonly List<NotificationParams> s_Requested = new List<NotificationParams>();

        // The notifications asked for since the last CancelAll, oldest first (stand-in only).
        public static IList<NotificationParams> Requested {
            get { return s_Requested.AsReadOnly(); }
        }

        // Records the notification, logs it and returns its id.
        public static int SendCustom(NotificationParams notificationParams) {
            s_Requested.Add(notificationParams);
            Debug.Log("Notification scheduled in " + (long)notificationParams.Delay.TotalSeconds + " s: " + notificationParams.Title + ": " + notificationParams.Message);
            return notificationParams.Id;
        }

        public static void CancelAll() {
            foreach (NotificationParams n in s_Requested) Debug.Log("Notification cancelled: " + n.Title + ": " + n.Message);
            s_Requested.Clear();
        }
    }
}
