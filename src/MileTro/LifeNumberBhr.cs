/*
 * Shows a life-change number on a Text. SetProperty chooses the font colour from the hit type, and
 * SetNumber writes the value. A negative value forces the green font, so call SetProperty first or
 * that green is overwritten.
 */
namespace MileTro {
    using Ixvera.Common;
    using System;
    using UnityEngine;
    using UnityEngine.UI;

    public class LifeNumberBhr : MonoBehaviour {
        public Text lifeText;
        public Font greenFont;
        public Font blueFont;
        public Font yellowFont;
        public Font orangeFont;
        public Font redFont;
        public Action onPlayEnd;

        private void Awake() {
            if (null == this.lifeText) {
                this.lifeText = base.GetComponent<Text>();
            }
        }

        private void OnPlayEnd() {
            if (null != this.onPlayEnd) {
                this.onPlayEnd();
            }
        }

        public void SetColor(Color c) {
            if (null != this.lifeText) {
                this.lifeText.color = c;
            }
        }

        public void SetNumber(long number) {
            if (null == this.lifeText) return;
            // Example: 250 shows "250" in the current font, and -120 shows "+120" in the green
            // font. Math.Abs throws OverflowException for long.MinValue.
            if (number >= 0) {
                this.lifeText.text = number.ToString();
            }
            else {
                this.lifeText.font = greenFont;
                this.lifeText.text = "+" + Math.Abs(number);
            }
        }

        public void SetProperty(bool isCritical, PropertyType property) {
            // A critical hit uses red whatever the property is. Otherwise Fire uses orange, Ice
            // uses blue, and any other property uses yellow.
            if (isCritical) {
                this.lifeText.font = this.redFont;
            }
            else {
                if (PropertyType.Fire == property) {
                    this.lifeText.font = this.orangeFont;
                }
                else if (PropertyType.Ice == property) {
                    this.lifeText.font = this.blueFont;
                }
                else {
                    this.lifeText.font = this.yellowFont;
                }
            }

        }
    }
}
