// Stand-in for SimpleAndroidNotifications (Assets.SimpleAndroidNotifications): schedules nothing, keeps a list of the notifications asked for.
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

        // Records the notification and returns its id.
        public static int SendCustom(NotificationParams notificationParams) {
            s_Requested.Add(notificationParams);
            return notificationParams.Id;
        }

        public static void CancelAll() {
            s_Requested.Clear();
        }
    }
}
