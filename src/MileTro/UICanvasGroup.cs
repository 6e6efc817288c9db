using UnityEngine;

namespace MileTro
{
    /// <summary>
    /// The UI canvases of the Startup scene: dialogs of the Normal group go under NormalCanvas and
    /// those of the Top group under TopCanvas, which draws over it.
    /// </summary>
    public class UICanvasGroup : MonoBehaviour
    {
        public static UICanvasGroup Instance { get; private set; }

        public Canvas TopCanvas;
        public Canvas NormalCanvas;

        void Awake()
        {
            Instance = this;
        }

        void OnDestroy()
        {
            if (Instance == this)
            {
                Instance = null;
            }
        }
    }
}
