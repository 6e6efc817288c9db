/*
 * Fills the attached Text with a localized format string, with the combo count as argument 0 and
 * amp as argument 1.
 */
using UnityEngine;
using UnityEngine.UI;

namespace MileTro
{
    [RequireComponent(typeof(Text))]
    public class ComboLabelBhr : MonoBehaviour
    {
        private Text comboTxt;

        private void Awake()
        {
            comboTxt = GetComponent<Text>();
        }

        public void Init(int combo, int amp)
        {
            // If Init runs before Awake has cached the Text, the call silently does nothing.
            if (null != comboTxt)
            {
                var txt = LanguageMgr.Instance.GetValue("Comb");
                comboTxt.text = string.Format(txt, combo, amp);
            }
        }
    }
}
