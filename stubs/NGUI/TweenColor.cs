// Stand-in for the NGUI-style TweenColor: tints the object's UI graphic or sprite.
using UnityEngine;
using UnityEngine.UI;

public class TweenColor : UITweener {
    public Color from = Color.white;
    public Color to = Color.white;

    private bool mCached;
    private Graphic mGraphic;
    private SpriteRenderer mSprite;

    private void Cache() {
        mCached = true;
        mGraphic = GetComponent<Graphic>();
        if (mGraphic == null) {
            mSprite = GetComponent<SpriteRenderer>();
        }
    }

    public Color value {
        get {
            if (!mCached) {
                Cache();
            }
            if (mGraphic != null) {
                return mGraphic.color;
            }
            if (mSprite != null) {
                return mSprite.color;
            }
            return Color.black;
        }
        set {
            if (!mCached) {
                Cache();
            }
            if (mGraphic != null) {
                mGraphic.color = value;
            }
            else if (mSprite != null) {
                mSprite.color = value;
            }
        }
    }

    protected override void OnUpdate(float factor, bool isFinished) {
        value = new Color(Blend(from.r, to.r, factor), Blend(from.g, to.g, factor), Blend(from.b, to.b, factor), Blend(from.a, to.a, factor));
    }
}
