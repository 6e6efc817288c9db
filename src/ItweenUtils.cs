using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// Short forms of the iTween calls the views use. Each call prepares one tween on a GameObject and
/// returns it; OnComplete, Delay, EaseType and IsWorld adjust it, and nothing moves until Start
/// hands it to iTween, which runs it on that object over the frames (scaled time). Moves work on
/// the local position unless IsWorld is set; the ease is linear unless one is given.
/// </summary>
public class ItweenUtils
{
    /// <summary>
    /// One prepared tween: its object, its iTween arguments and the iTween call that runs them.
    /// </summary>
    public class TweenBuilder
    {
        private GameObject target;
        private Hashtable args;
        private Action<GameObject, Hashtable> launch;

        internal TweenBuilder(GameObject target, Hashtable args, Action<GameObject, Hashtable> launch)
        {
            this.target = target;
            this.args = args;
            this.launch = launch;
        }

        /// <summary>
        /// Called once the tween has reached its end; not called when it is stopped.
        /// </summary>
        public TweenBuilder OnComplete(Action onComplete)
        {
            if (null != onComplete)
            {
                args["oncomplete"] = onComplete;
            }
            return this;
        }

        /// <summary>
        /// Seconds to wait after Start before the tween begins; a move or scale takes its start
        /// value only then.
        /// </summary>
        public TweenBuilder Delay(float delay)
        {
            args["delay"] = delay;
            return this;
        }

        public TweenBuilder EaseType(iTween.EaseType easeType)
        {
            args["easetype"] = easeType;
            return this;
        }

        /// <summary>
        /// Moves the world position instead of the local one.
        /// </summary>
        public TweenBuilder IsWorld()
        {
            args["islocal"] = false;
            return this;
        }

        public void Start()
        {
            launch(target, args);
        }
    }

    public static TweenBuilder MoveTo(GameObject go, Vector3 position, iTween.EaseType easeType, float time)
    {
        var args = iTween.Hash("position", position, "easetype", easeType, "time", time, "islocal", true);
        return new TweenBuilder(go, args, iTween.MoveTo);
    }

    /// <summary>
    /// Moves through the points of path on a curve, in time seconds. The path is taken as it is:
    /// its first point is where the flight starts.
    /// </summary>
    public static TweenBuilder MoveToPath(GameObject go, Vector3[] path, iTween.EaseType easeType, float time)
    {
        var args = iTween.Hash("path", path, "movetopath", false, "easetype", easeType, "time", time, "islocal", true);
        return new TweenBuilder(go, args, iTween.MoveTo);
    }

    public static TweenBuilder ScaleTo(GameObject go, Vector3 scale, iTween.EaseType easeType, float time)
    {
        var args = iTween.Hash("scale", scale, "easetype", easeType, "time", time);
        return new TweenBuilder(go, args, iTween.ScaleTo);
    }

    /// <summary>
    /// Runs a value from 0 to 1 in time seconds and hands it to onUpdate each frame.
    /// </summary>
    public static TweenBuilder Value0To1(GameObject go, float time, Action<float> onUpdate)
    {
        return ValueTo(go, 0f, 1f, time, onUpdate);
    }

    /// <summary>
    /// Runs a value from 1 to 0 in time seconds and hands it to onUpdate each frame.
    /// </summary>
    public static TweenBuilder Value1To0(GameObject go, float time, Action<float> onUpdate)
    {
        return ValueTo(go, 1f, 0f, time, onUpdate);
    }

    /// <summary>
    /// Runs a value from "from" to "to" in time seconds and hands it to onUpdate each frame; the
    /// last call gets "to" itself.
    /// </summary>
    public static TweenBuilder ValueTo(GameObject go, float from, float to, float time, Action<float> onUpdate)
    {
        var args = iTween.Hash("from", from, "to", to, "time", time, "easetype", iTween.EaseType.linear, "onupdate", onUpdate);
        return new TweenBuilder(go, args, iTween.ValueTo);
    }

    /// <summary>
    /// Like ValueTo, at speed units a second: the time is the distance over the speed.
    /// </summary>
    public static TweenBuilder ValueToSpeed(GameObject go, float from, float to, float speed, Action<float> onUpdate)
    {
        var args = iTween.Hash("from", from, "to", to, "speed", speed, "easetype", iTween.EaseType.linear, "onupdate", onUpdate);
        return new TweenBuilder(go, args, iTween.ValueTo);
    }

    /// <summary>
    /// Ends every tween on go where it stands, without its completion callback.
    /// </summary>
    public static void StopTween(GameObject go)
    {
        iTween.Stop(go);
    }
}
