using UnityEngine;

namespace MileTro
{
    /// <summary>
    /// Blurs the combat background for a moment (a big skill going off): the blur of
    /// blurMaterial jumps to maxBlur and eases back to none over blurTime seconds.
    /// </summary>
    public class BlurBhr : MonoBehaviour
    {
        public Material blurMaterial;
        public float maxBlur = 3f;
        public float blurTime = 0.5f;

        public void Play()
        {
            sTweenUtil.Stop(gameObject);
            sTweenUtil.Value1To0(gameObject, blurTime, v =>
            {
                if (null != blurMaterial)
                {
                    blurMaterial.SetFloat("_BlurSize", v * maxBlur);
                }
            }, null);
        }
    }
}
