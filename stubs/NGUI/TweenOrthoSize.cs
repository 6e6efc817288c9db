// Stand-in for the NGUI-style TweenOrthoSize: changes the orthographic size of the object's Camera.
using UnityEngine;

public class TweenOrthoSize : UITweener {
    public float from = 1f;
    public float to = 1f;

    private Camera mCam;

    /// <summary>
    /// Without a Camera, reads give 0 and writes drop; NGUI's version throws.
    /// </summary>
    public float value {
        get {
            if (mCam == null) {
                mCam = GetComponent<Camera>();
            }
            return mCam != null ? mCam.orthographicSize : 0f;
        }
        set {
            if (mCam == null) {
                mCam = GetComponent<Camera>();
            }
            if (mCam != null) {
                mCam.orthographicSize = value;
            }
        }
    }

    protected override void OnUpdate(float factor, bool isFinished) {
        value = Blend(from, to, factor);
    }
}
