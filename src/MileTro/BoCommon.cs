using System;
using DG.Tweening;

namespace MileTro
{
    /// <summary>
    /// Delayed calls through DOTween.
    /// </summary>
    public static class BoCommon
    {
        /// <summary>
        /// Calls callBack once, delay seconds from now (real time, as DOTween's delayed calls
        /// run by default). Returns the waiting tween so the caller can set it up further.
        /// </summary>
        public static Tween Call(Action callBack, float delay)
        {
            return DOVirtual.DelayedCall(delay, new TweenCallback(callBack));
        }
    }
}
