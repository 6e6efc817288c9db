// Stand-in for the NGUI-style tween base (UITweener): a MonoBehaviour that moves a factor from 0 to 1 (or back) over frames and applies it.
using System;
using System.Collections.Generic;
using UnityEngine;

public abstract class UITweener : MonoBehaviour {
    public enum Method {
        Linear,
        EaseIn,
        EaseOut,
        EaseInOut,
        BounceIn,
        BounceOut,
    }

    public enum Style {
        Once,
        Loop,
        PingPong,
    }

    // Serialized settings, as a view sets them.
    public Method method = Method.Linear;
    public Style style = Style.Once;
    public AnimationCurve animationCurve = new AnimationCurve(new Keyframe(0f, 0f, 0f, 1f), new Keyframe(1f, 1f, 1f, 0f));
    public bool ignoreTimeScale = true;
    public float delay = 0f;
    public float duration = 1f;

    private List<EventDelegate> mOnFinished = new List<EventDelegate>();
    private bool mStarted;
    private float mDelayLeft;
    private float mAmountPerDelta = 1000f;
    private float mFactor;

    // Factor change per second; its sign is the play direction.
    private float amountPerDelta {
        get {
            if (duration <= 0f) {
                return mAmountPerDelta < 0f ? -1000f : 1000f;
            }
            float amount = 1f / duration;
            return mAmountPerDelta < 0f ? -amount : amount;
        }
    }

    protected virtual void Start() {
        // Applies the first value at once unless a Play call already did.
        if (!mStarted) {
            Update();
        }
    }

    protected virtual void Update() {
        float delta = ignoreTimeScale ? Time.unscaledDeltaTime : Time.deltaTime;
        if (!mStarted) {
            // The frame that starts the tween only arms the delay.
            mStarted = true;
            mDelayLeft = delay;
            delta = 0f;
        }
        if (mDelayLeft > 0f) {
            mDelayLeft -= delta;
            if (mDelayLeft > 0f) {
                return;
            }
            // The part of this frame after the delay ran out moves the tween.
            delta = -mDelayLeft;
            mDelayLeft = 0f;
        }

        float step = amountPerDelta;
        mFactor += duration <= 0f ? (step > 0f ? 1f : -1f) : step * delta;

        if (style == Style.Loop) {
            if (mFactor > 1f) {
                mFactor -= (float)Math.Floor(mFactor);
            }
            else if (mFactor < 0f) {
                mFactor -= (float)Math.Floor(mFactor);
            }
        }
        else if (style == Style.PingPong) {
            if (mFactor > 1f) {
                mFactor = 1f - (mFactor - (float)Math.Floor(mFactor));
                mAmountPerDelta = -mAmountPerDelta;
            }
            else if (mFactor < 0f) {
                mFactor = -mFactor;
                mFactor -= (float)Math.Floor(mFactor);
                mAmountPerDelta = -mAmountPerDelta;
            }
        }

        if (style == Style.Once && (duration <= 0f || mFactor > 1f || mFactor < 0f)) {
            mFactor = Mathf.Clamp01(mFactor);
            Sample(mFactor, true);
            enabled = false;
            // Callbacks may clear or add callbacks, so they run from a copy of the list.
            List<EventDelegate> finished = new List<EventDelegate>(mOnFinished);
            for (int i = 0; i < finished.Count; i++) {
                finished[i].Execute();
            }
        }
        else {
            Sample(mFactor, false);
        }
    }

    protected virtual void OnDisable() {
        mStarted = false;
    }

    public void AddOnFinished(EventDelegate.Callback del) {
        mOnFinished.Add(new EventDelegate(del));
    }

    public void ClearOnFinished() {
        mOnFinished.Clear();
    }

    public void Sample(float factor, bool isFinished) {
        float val = Mathf.Clamp01(factor);
        switch (method) {
            case Method.EaseIn:
                val = 1f - (float)Math.Sin(0.5 * Math.PI * (1f - val));
                break;
            case Method.EaseOut:
                val = (float)Math.Sin(0.5 * Math.PI * val);
                break;
            case Method.EaseInOut:
                val = val - (float)(Math.Sin(val * 2.0 * Math.PI) / (2.0 * Math.PI));
                break;
            case Method.BounceIn:
                val = Bounce(val);
                break;
            case Method.BounceOut:
                val = 1f - Bounce(1f - val);
                break;
        }
        OnUpdate(animationCurve != null ? animationCurve.Evaluate(val) : val, isFinished);
    }

    // Bounce easing: the value hits 1 and rebounds with shrinking hops.
    static float Bounce(float val) {
        if (val < 0.363636f) {
            return 7.5685f * val * val;
        }
        if (val < 0.727272f) {
            val -= 0.545454f;
            return 7.5625f * val * val + 0.75f;
        }
        if (val < 0.90909f) {
            val -= 0.818181f;
            return 7.5625f * val * val + 0.9375f;
        }
        val -= 0.9545454f;
        return 7.5625f * val * val + 0.984375f;
    }

    public void PlayForward() {
        Play(true);
    }

    public void PlayReverse() {
        Play(false);
    }

    public void Play(bool forward) {
        mAmountPerDelta = Math.Abs(mAmountPerDelta);
        if (!forward) {
            mAmountPerDelta = -mAmountPerDelta;
        }
        if (!enabled) {
            enabled = true;
            mStarted = false;
        }
        Update();
    }

    /// <summary>Starts over from the beginning of the given direction.</summary>
    public void RePlay(bool forward = true) {
        mAmountPerDelta = Math.Abs(mAmountPerDelta);
        if (!forward) {
            mAmountPerDelta = -mAmountPerDelta;
        }
        ResetToBeginning();
        enabled = true;
        Update();
    }

    /// <summary>Puts the value back where the current direction starts; the delay waits again.</summary>
    public void ResetToBeginning() {
        mStarted = false;
        mFactor = mAmountPerDelta < 0f ? 1f : 0f;
        Sample(mFactor, false);
    }

    protected abstract void OnUpdate(float factor, bool isFinished);

    // Unclamped linear blend, so curves that overshoot carry through.
    protected static float Blend(float from, float to, float factor) {
        return from * (1f - factor) + to * factor;
    }
}
