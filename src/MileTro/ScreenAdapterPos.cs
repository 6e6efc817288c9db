using UnityEngine;

namespace MileTro
{
    /// <summary>
    /// Keeps a view at the same place relative to the screen's height on a taller screen: its
    /// vertical position is scaled by ScreenAdapter.HeightScale.
    /// </summary>
    public class ScreenAdapterPos : MonoBehaviour
    {
        void Awake()
        {
            RectTransform rt = transform as RectTransform;
            if (null == rt)
            {
                return;
            }
            Vector2 pos = rt.anchoredPosition;
            rt.anchoredPosition = new Vector2(pos.x, pos.y * ScreenAdapter.HeightScale);
        }
    }
}
