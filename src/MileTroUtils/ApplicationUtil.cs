/*
 * Sets Application.targetFrameRate to 60 in fast mode or to 30 in normal mode.
 */
using UnityEngine;

namespace MileTroUtils
{
    /// <summary>
    /// Application和项目有关
    /// </summary>
    public static class ApplicationUtil
    {
        public static void SetFastFrame()
        {
            Application.targetFrameRate = 60;
        }

        public static void SetNormalFrame()
        {
            Application.targetFrameRate = 30;
        }
    }
}
