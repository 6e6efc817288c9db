/*
 * Runs a repeating countdown toward a target time and forwards player profile syncs to a caller.
 * SetData or RefreshNextTime store the target and arm the timer. Update then ticks every interval
 * seconds, reporting the remaining time through onTimeLeft until the server time reaches the
 * target. At that point it stops and calls onTimeArrival once. OnEnable and OnDisable register or
 * unregister the sync routine and re-arm or stop the timer, and Clean zeroes the target so later
 * enables leave the timer off.
 */
using Ixvera.Gs;
using Swift;
using Swift.Lib;
using System;
using UnityEngine;

namespace MileTro
{
    public class CountDownCtrl : MonoBehaviour
    {
        // 倒计时的更新间隔时间范围

        [Comment("间隔：ms")]
        public int intervalMsTime = 1000;

        /// <summary>
        /// Seconds between ticks in Update; intervalMsTime above is only checked to be positive in
        /// CreateTimer and does not set the pace.
        /// </summary>
        [Comment("间隔：秒")]
        public float interval = 1.0f;

        private Action<Dbase> onPlayerDataChange;
        private Action<long> onTimeLeft;
        private Action onTimeArrival;

        private long _nextTime;
        private bool isInTimer = false;
        private float timer = 0.0f;

        public void SetData(long nextTime, 
            Action<Dbase> onPlayerDataChange, 
            Action<long> onTimeLeft, 
            Action onTimeArrival = null)
        {
            _nextTime = nextTime;
            this.onPlayerDataChange = onPlayerDataChange;
            this.onTimeLeft = onTimeLeft;
            this.onTimeArrival = onTimeArrival;

            CreateTimer();
        }

        public void Clean()
        {
            _nextTime = 0;

            DisableTimer();
        }

        public void RefreshNextTime(long nextTime)
        {
            _nextTime = nextTime;

            CreateTimer();
        }

        private void OnEnable()
        {
            // The instance ID string is the key, so OnDisable must unregister with the same one.
            IDirtyObject.RegisterSyncRoutine(0, this.GetInstanceID().ToString(), OnSyncPlayerData);

            CreateTimer();
        }

        private void OnDisable()
        {
            IDirtyObject.UnregisterSyncRoutine(0, this.GetInstanceID().ToString());

            DisableTimer();
        }

        private void OnSyncPlayerData(IDirtyObject d, Dbase db, Dbase dirtyFields)
        {
            if (d is PlayerProfile)
            {
                if (null != onPlayerDataChange)
                {
                    onPlayerDataChange(db);
                }
            }
        }

        private void CreateTimer()
        {
            // Without a positive target and intervals nothing changes, so an already running timer
            // keeps its state.
            if (_nextTime <= 0 ||
                intervalMsTime <= 0 ||
                interval <= 0)
            {
                return;
            }

            DisableTimer();

            // Starting at a full interval makes the first tick fire on the next frame: with
            // interval 1.0 and deltaTime 0.016, timer becomes 1.016 > 1.0, a tick fires and 0.016
            // carries over.
            timer = interval;
            isInTimer = true;
        }

        private void DisableTimer()
        {
            if (isInTimer)
            {
                timer = 0.0f;
                isInTimer = false;
            }
        }

        private void Update()
        {
            // 检查计时器
            if (isInTimer)
            {
                timer += Time.deltaTime;
                if (timer > interval)
                {
                    timer -= interval;

                    // 时间倒计时
                    long left = _nextTime - CommonLayer.GetServerTime();
                    if (left > 0)
                    {
                        if (null != onTimeLeft)
                        {
                            // The difference is divided by 1000 with integer truncation, so 2500
                            // left reports 2.
                            onTimeLeft(left / 1000);
                        }
                    }
                    else
                    {
                        // Stopping before the callback makes arrival fire only once; the callback
                        // may call RefreshNextTime to start again.
                        DisableTimer();

                        if (null != onTimeArrival)
                        {
                            onTimeArrival();
                        }
                    }
                }
            }
        }
    }
}
