// Stand-in for the NGUI-style TweenRotation: turns the transform's local rotation between two sets of Euler angles.
using UnityEngine;

public class TweenRotation : UITweener {
    public Vector3 from;
    public Vector3 to;

    public Quaternion value {
        get { return transform.localRotation; }
        set { transform.localRotation = value; }
    }

    protected override void OnUpdate(float factor, bool isFinished) {
        value = Quaternion.Euler(Blend(from.x, to.x, factor), Blend(from.y, to.y, factor), Blend(from.z, to.z, factor));
    }
}
