// Stand-in for the NGUI-style TweenAnchoredPosition: moves a RectTransform's anchored position.
using UnityEngine;

public class TweenAnchoredPosition : UITweener {
    public Vector2 from;
    public Vector2 to;

    private RectTransform mRect;

    public Vector2 value {
        get {
            if (mRect == null) {
                mRect = GetComponent<RectTransform>();
            }
            return mRect.anchoredPosition;
        }
        set {
            if (mRect == null) {
                mRect = GetComponent<RectTransform>();
            }
            mRect.anchoredPosition = value;
        }
    }

    protected override void OnUpdate(float factor, bool isFinished) {
        value = new Vector2(Blend(from.x, to.x, factor), Blend(from.y, to.y, factor));
    }
}
