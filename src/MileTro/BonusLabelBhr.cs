/*
 * Shows a signed bonus amount on a UI label, setting the label's gradient colours and which extra
 * element is visible from a numeric type code. Awake looks up the child controls by name once, so
 * SetData only works after Awake has run.
 */
using UnityEngine;
using UnityEngine.UI;
namespace MileTro
{
    public class BonusLabelBhr : CObject
    {
        private Text tipTxt;
        private Text labelTxt;
        private Image iconImg;
        private Gradient labelGradient;

        private void Awake()
        {
            var uic = GetComponent<UICtrlPair>();
            tipTxt = uic.GetCtrlComponent<Text>("Tip");
            labelTxt = uic.GetCtrlComponent<Text>("Label");
            labelGradient = uic.GetCtrlComponent<Gradient>("Label");
            iconImg = uic.GetCtrlComponent<Image>("Icon");
        }

        public void SetData(int count, int type)
        {
            var topColor = Color.white;
            var downColor = Color.white;
            // Only types 11 and 10 get colours. Any other type keeps both gradient colours white
            // and hides both the tip and the icon.
            switch (type)
            {
                case 11:
                    topColor = ColorDefine.FireTopColor;
                    downColor = ColorDefine.FireDownColor;
                    break;
                case 10:
                    topColor = ColorDefine.IceTopColor;
                    downColor = ColorDefine.IceDownColor;
                    break;
                default:
                    break;
            }

            tipTxt.gameObject.SetActive(type == 10);
            iconImg.gameObject.SetActive(type == 11);
            labelGradient.topColor = topColor;
            labelGradient.bottomColor = downColor;
            // Zero takes the else branch and shows "-0". For example, count 3 shows "+3" and count
            // -3 shows "-3".
            if (count > 0)
            {
                labelTxt.text = "+" + count;
            }
            else
            {
                labelTxt.text = "-" + Mathf.Abs(count);
            }
        }
    }
}
