using UnityEngine;

namespace MileTro
{
    /// <summary>
    /// Stretches a view over the extra height of a taller screen: its height is scaled by
    /// ScreenAdapter.HeightScale.
    /// </summary>
    public class ScreenAdapterSize : MonoBehaviour
    {
        void Awake()
        {
            RectTransform rt = transform as RectTransform;
            if (null == rt)
            {
                return;
            }
            Vector2 size = rt.sizeDelta;
            rt.sizeDelta = new Vector2(size.x, size.y * ScreenAdapter.HeightScale);
        }
    }
}
