using UnityEngine;

namespace MileTro
{
    /// <summary>
    /// The shared UI materials: the normal image material, the grey one for disabled images and
    /// the flash one that images copy to flash on their own. Loaded once, on first use.
    /// </summary>
    public class CommonLoader
    {
        private static CommonLoader instance;

        public static CommonLoader Instance
        {
            get
            {
                if (null == instance)
                {
                    instance = new CommonLoader();
                }
                return instance;
            }
        }

        public Material UIImageMat { get; private set; }
        public Material UIGrayImageMat { get; private set; }
        public Material UIFlashMat { get; private set; }

        private CommonLoader()
        {
            UIImageMat = Resources.Load<Material>("Materials/UIImage");
            UIGrayImageMat = Resources.Load<Material>("Materials/UIGrayImage");
            UIFlashMat = Resources.Load<Material>("Materials/UIFlash");
        }
    }
}
