using System;
using UnityEngine;

namespace MileTro
{
    /// <summary>
    /// Keeps the application's pause and quit state for the scripts that must behave differently
    /// in the background or while the game shuts down, and passes the pause message on.
    /// </summary>
    public class Game : MonoBehaviour
    {
        /// <summary>
        /// Set once the application starts quitting; OnDestroy handlers skip their cleanup then.
        /// </summary>
        public static bool IsQuiting = false;

        /// <summary>
        /// True while the application is paused in the background.
        /// </summary>
        public static bool IsInBackGround = false;

        /// <summary>
        /// Raised with true when the application goes to the background and false when it comes
        /// back.
        /// </summary>
        public static event Action<bool> onApplicationPause;

        void OnApplicationPause(bool pause)
        {
            IsInBackGround = pause;
            if (null != onApplicationPause)
            {
                onApplicationPause(pause);
            }
        }

        void OnApplicationQuit()
        {
            IsQuiting = true;
        }
    }
}
