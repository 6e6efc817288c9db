// Stand-in for DOTween's virtual tweens (DG.Tweening.DOVirtual, TweenCallback): a call made after a delay, run by the tween loop.
namespace DG.Tweening {
    public delegate void TweenCallback();

    public static class DOVirtual {
        /// <summary>Calls back once after the delay; by default the delay runs in real time, unaffected by Time.timeScale.</summary>
        public static Tween DelayedCall(float delay, TweenCallback callback, bool ignoreTimeScale = true) {
            // An empty sequence as long as the delay, whose completion is the call.
            Sequence s = DOTween.Sequence();
            s.duration = delay < 0f ? 0f : delay;
            s.ignoreTimeScale = ignoreTimeScale;
            s.onComplete = callback;
            return s;
        }
    }
}
