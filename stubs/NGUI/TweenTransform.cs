// Stand-in for the NGUI-style TweenTransform: moves the transform between the position, rotation and scale of two other transforms.
using System;
using UnityEngine;

public class TweenTransform : UITweener {
    public Transform from;
    public Transform to;

    // Where the object stood when the tween first ran; used when no start transform is set.
    private bool mHasStart;
    private Vector3 mStartPos;
    private Quaternion mStartRot;
    private Vector3 mStartScale;

    protected override void OnUpdate(float factor, bool isFinished) {
        if (to == null) {
            return;
        }
        Transform t = transform;
        if (!mHasStart) {
            mHasStart = true;
            mStartPos = t.position;
            mStartRot = t.rotation;
            mStartScale = t.localScale;
        }
        Vector3 pos = from != null ? from.position : mStartPos;
        Quaternion rot = from != null ? from.rotation : mStartRot;
        Vector3 scale = from != null ? from.localScale : mStartScale;
        t.position = pos * (1f - factor) + to.position * factor;
        t.rotation = Nlerp(rot, to.rotation, factor);
        t.localScale = scale * (1f - factor) + to.localScale * factor;
    }

    // Normalized blend of two rotations along the shorter way.
    static Quaternion Nlerp(Quaternion a, Quaternion b, float f) {
        float dot = a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w;
        float s = dot < 0f ? -1f : 1f;
        float x = a.x * (1f - f) + b.x * s * f;
        float y = a.y * (1f - f) + b.y * s * f;
        float z = a.z * (1f - f) + b.z * s * f;
        float w = a.w * (1f - f) + b.w * s * f;
        float len = (float)Math.Sqrt(x * x + y * y + z * z + w * w);
        if (len <= 0f) {
            return b;
        }
        return new Quaternion(x / len, y / len, z / len, w / len);
    }
}
