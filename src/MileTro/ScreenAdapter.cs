using UnityEngine;

namespace MileTro
{
    /// <summary>
    /// Fits the UI, laid out for a 9:16 portrait screen, to the device's screen: on a screen
    /// taller than that, the canvas has more height, by HeightScale, which ScreenAdapterPos and
    /// ScreenAdapterSize spread their views over.
    /// </summary>
    public class ScreenAdapter
    {
        const float DesignAspect = 9f / 16f;

        /// <summary>
        /// The canvas height over the designed height: 1 on 9:16 and wider screens, more on
        /// taller ones (about 1.22 on 9:19.5).
        /// </summary>
        public static float HeightScale = 1f;

        /// <summary>
        /// Reads the screen size; called once at start, before any view is made.
        /// </summary>
        public static void Init()
        {
            if (Screen.width <= 0 || Screen.height <= 0)
            {
                HeightScale = 1f;
                return;
            }
            float aspect = (float)Screen.width / Screen.height;
            HeightScale = aspect < DesignAspect ? DesignAspect / aspect : 1f;
        }
    }
}
