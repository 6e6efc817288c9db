/*
 * Image that is forced to Filled type and resizes its own RectTransform along the fill axis, so
 * its size follows fillAmount.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

namespace MileTro
{
    public class FilledSliceImage : Image
    {
        public int fillLength;

        [SerializeField]
        private RectTransform trans;

        protected override void Awake()
        {
            base.Awake();

            trans = transform as RectTransform;

            base.type = Image.Type.Filled;
        }

        public override void SetVerticesDirty()
        {
            base.SetVerticesDirty();

            if (null == trans)
            {
                return;
            }

            if (base.fillMethod == Image.FillMethod.Horizontal)
            {
                // Size is fillLength times fillAmount, e.g. 200 × 0.25 gives 50; every fill method
                // other than Horizontal resizes the vertical axis.
                trans.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, fillLength * base.fillAmount);
            }
            else
            {
                trans.SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, fillLength * base.fillAmount);
            }
        }
    }
}
