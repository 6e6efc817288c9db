// Stand-in for the NGUI-style TweenVolume: fades the volume of the object's AudioSource.
using UnityEngine;

public class TweenVolume : UITweener {
    public float from = 1f;
    public float to = 1f;

    private AudioSource mSource;

    public float value {
        get {
            if (mSource == null) {
                mSource = GetComponent<AudioSource>();
            }
            return mSource != null ? mSource.volume : 0f;
        }
        set {
            if (mSource == null) {
                mSource = GetComponent<AudioSource>();
            }
            if (mSource != null) {
                mSource.volume = value;
            }
        }
    }

    protected override void OnUpdate(float factor, bool isFinished) {
        value = Blend(from, to, factor);
    }
}
