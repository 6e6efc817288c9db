/*
 * Schedules Android local notifications for when a free card is next available and when hearts are
 * full again, and keeps an on/off switch in PlayerPrefs. Init loads the switch and subscribes to
 * the game's pause event. Pausing schedules notifications from the player profile and server time,
 * and resuming cancels all of them. Scheduling needs a loaded player, and while the switch is off
 * it cancels instead.
 */
using System;
using UnityEngine;
using Assets.SimpleAndroidNotifications;
using Ixvera.Common;

namespace MileTro
{
    public class LocalNotificationMgr
    {
        public static LocalNotificationMgr Instance = new LocalNotificationMgr();

        bool isNotificationOn = true;
        public bool IsNotificationOn
        {
            get { return isNotificationOn; }
            // Each assignment is written to PlayerPrefs at once, so the choice survives a restart.
            set
            {
                isNotificationOn = value;
                WriteCfgToLocal();
            }
        }

        public void Init()
        {
            LoadCfgFromLocal();
            Game.onApplicationPause += OnApplicationPauseEvt;
        }

        void OnApplicationPauseEvt(bool pause)
        {
            if (pause)
            {
                Schedule_HeartAndFreeCard_Notification();
            }
            else
            {
                ClearAllLocalNotification();
            }
        }

        void LoadCfgFromLocal()
        {
            // A missing key reads as 1, so notifications start switched on for a new install.
            isNotificationOn = PlayerPrefs.GetInt("localNotify", 1) == 1 ? true : false;
        }

        void WriteCfgToLocal()
        {
            PlayerPrefs.SetInt("localNotify", isNotificationOn ? 1 : 0);
            PlayerPrefs.Save();
        }

        public void ClearAllLocalNotification()
        {
            // With no player loaded, nothing is cancelled.
            if (PlayerMgr.Instance.Player == null)
            {
                return;
            }

            NotificationManager.CancelAll();
        }

        public void Schedule_HeartAndFreeCard_Notification()
        {
            if (!IsNotificationOn)
            {
                ClearAllLocalNotification();
                return;
            }

            if (PlayerMgr.Instance.Player == null)
            {
                return;
            }

            // Profile times and server time are in milliseconds and are converted to seconds
            // below.
            int remain = GlobalConst.Free_Get_Card_Remain_Times - PlayerMgr.Instance.Player.Profile.FreeCardRemain;
            if (remain > 0)
            {
                string desc = LanguageMgr.Instance.GetValue("CanGetFreeCard");
                // Steps through successive intervals after LastFreeCardTime and schedules only the
                // first one still in the future. With a 3600 s interval and the last card taken
                // 5000 s ago, i=1 gives -1400 s and is skipped, and i=2 gives 2200 s.
                for (int i = 1; i <= remain; i++)
                {
                    long t = PlayerMgr.Instance.Player.Profile.LastFreeCardTime + GlobalConst.Free_Get_Card_Interval_Time * i;
                    int timeSecs = (int)((t - CommonLayer.GetServerTime()) / 1000);
                    if (timeSecs > 0)
                    {
                        SetNotify(timeSecs, desc);
                        break;
                    }
                }
            }

            var maxHeart = GlobalConst.GetMaxHeart(PlayerMgr.Instance.Player.Profile.Level);
            int residual = maxHeart - PlayerMgr.Instance.Player.Profile.Heart;
            if (residual > 0)
            {
                // One heart interval per missing heart, counted from LastGetHeartTime. With 3
                // missing, a 600 s interval and 200 s passed, the delay is 1800 - 200 = 1600 s.
                int total = (int)(GlobalConst.Get_Heart_Interval_Time / 1000) * residual;
                int passed = (int)((CommonLayer.GetServerTime() - PlayerMgr.Instance.Player.Profile.LastGetHeartTime) / 1000);
                int timeSecs = total - passed;
                string desc = LanguageMgr.Instance.GetValue("HeartIsFull");
                SetNotify(timeSecs, desc);
            }
        }

        public void TestNotify(int delaySecs, string content)
        {
            SetNotify(delaySecs, content);
        }

        private void SetNotify(int delaySecs, string desc)
        {
            // The random Id is not stored, so these notifications can only be removed through
            // CancelAll.
            var notificationParams = new NotificationParams
            {
                Id = UnityEngine.Random.Range(0, Int32.MaxValue),
                Delay = TimeSpan.FromSeconds(delaySecs),
                Title = Application.productName,
                Message = desc,
                Ticker = "Ticker",
                Sound = true,
                Vibrate = false,
                Light = true,
                SmallIcon = NotificationIcon.Heart,
                SmallIconColor = new Color(0, 0.5f, 0),
                LargeIcon = "app_icon"
            };

            NotificationManager.SendCustom(notificationParams);
        }
    }
}
