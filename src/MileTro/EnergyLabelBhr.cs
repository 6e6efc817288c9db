/*
 * Fills an energy label: an icon for the element, gradient text colours for it, and a signed
 * amount. Awake finds the "Label" and "Icon" controls through UICtrlPair, so it must run before
 * SetData.
 */
namespace MileTro {
    using System;
    using UnityEngine.UI;
    using Ixvera.Common;

    public class EnergyLabelBhr : CObject {
        private Text labelTxt;
        private Image iconImg;
        private Gradient labelGradient;

        private void Awake() {
            UICtrlPair pair = base.GetComponent<UICtrlPair>();
            this.labelTxt = pair.GetCtrlComponent<Text>("Label");
            this.labelGradient = pair.GetCtrlComponent<Gradient>("Label");
            this.iconImg = pair.GetCtrlComponent<Image>("Icon");
        }

        public void SetData(int energy, PropertyType property) {
            UnityEngine.Color topColor = UnityEngine.Color.white;
            UnityEngine.Color botColor = UnityEngine.Color.white;
            // Fire, Ice and None get their own top and bottom colours. Any other property keeps
            // both white.
            if (property == PropertyType.Fire) {
                topColor = ColorDefine.FireTopColor;
                botColor = ColorDefine.FireDownColor;
            }
            else if (property == PropertyType.Ice) {
                topColor = ColorDefine.IceTopColor;
                botColor = ColorDefine.IceDownColor;
            }
            else if (property == PropertyType.None) {
                topColor = ColorDefine.NoneTopColor;
                botColor = ColorDefine.NoneDownColor;
            }
            this.iconImg.sprite = DlgUtil.GetPropertyPowerImage(property);
            this.labelGradient.topColor = topColor;
            this.labelGradient.bottomColor = botColor;

            // Examples: 5 shows "+5" and -3 shows "-3". Zero takes the else branch and shows "-0".
            if (energy > 0) {
                this.labelTxt.text = "+" + energy;
            }
            else {
                this.labelTxt.text = "-" + Math.Abs(energy);
            }
        }
    }
}
