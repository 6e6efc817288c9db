// Stand-in for the NGUI-style TweenAlpha: fades the alpha of the object's CanvasGroup, UI graphic or sprite.
using UnityEngine;
using UnityEngine.UI;

public class TweenAlpha : UITweener {
    public float from = 1f;
    public float to = 1f;
    // Scales every alpha the tween writes (0 keeps the target hidden, 1 plays it as set).
    public float alphaFactor = 1f;

    private bool mCached;
    private CanvasGroup mGroup;
    private Graphic mGraphic;
    private SpriteRenderer mSprite;

    private void Cache() {
        mCached = true;
        mGroup = GetComponent<CanvasGroup>();
        if (mGroup != null) {
            return;
        }
        mGraphic = GetComponent<Graphic>();
        if (mGraphic != null) {
            return;
        }
        mSprite = GetComponent<SpriteRenderer>();
    }

    public float value {
        get {
            if (!mCached) {
                Cache();
            }
            if (mGroup != null) {
                return mGroup.alpha;
            }
            if (mGraphic != null) {
                return mGraphic.color.a;
            }
            if (mSprite != null) {
                return mSprite.color.a;
            }
            return 1f;
        }
        set {
            if (!mCached) {
                Cache();
            }
            if (mGroup != null) {
                mGroup.alpha = value;
            }
            else if (mGraphic != null) {
                Color c = mGraphic.color;
                c.a = value;
                mGraphic.color = c;
            }
            else if (mSprite != null) {
                Color c = mSprite.color;
                c.a = value;
                mSprite.color = c;
            }
        }
    }

    protected override void OnUpdate(float factor, bool isFinished) {
        value = Blend(from, to, factor) * alphaFactor;
    }
}
