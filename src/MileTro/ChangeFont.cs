using UnityEngine;
using UnityEngine.UI;

namespace MileTro
{
    /// <summary>
    /// Gives the Text beside it the font of the current language, when it starts and again when
    /// the language changes (Change). Languages without a font of their own use the English one.
    /// </summary>
    [RequireComponent(typeof(Text))]
    public class ChangeFont : MonoBehaviour
    {
        public Font enFont;
        public Font cnFont;
        public Font twFont;

        void Start()
        {
            Change();
        }

        public void Change()
        {
            Text text = GetComponent<Text>();
            if (null == text)
            {
                return;
            }
            Font font;
            switch (LanguageMgr.Instance.Language)
            {
                case "cn":
                    font = cnFont;
                    break;
                case "tw":
                    font = twFont;
                    break;
                default:
                    font = enFont;
                    break;
            }
            if (null != font)
            {
                text.font = font;
            }
        }
    }
}
