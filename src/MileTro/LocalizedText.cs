using UnityEngine;
using UnityEngine.UI;

namespace MileTro
{
    /// <summary>
    /// Fills the Text beside it with the language value of key, when it starts and again when the
    /// language changes (Reset).
    /// </summary>
    [RequireComponent(typeof(Text))]
    public class LocalizedText : MonoBehaviour
    {
        public string key;

        void Start()
        {
            Reset();
        }

        public void Reset()
        {
            Text text = GetComponent<Text>();
            if (null != text && !string.IsNullOrEmpty(key))
            {
                text.text = LanguageMgr.Instance.GetValue(key);
            }
        }
    }
}
