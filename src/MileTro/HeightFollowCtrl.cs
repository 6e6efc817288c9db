/*
 * Keeps this RectTransform's height equal to followCtrl's height plus ExtraHeight added twice,
 * once for the top and once for the bottom. The check runs in Start and each LateUpdate and
 * resizes only when the followed height changes. ForceUpdate applies a given height directly, and
 * that value holds until followCtrl's height differs from it.
 */
using UnityEngine;
using UnityEngine.UI;
namespace MileTro
{
    [RequireComponent(typeof(RectTransform))]
    public class HeightFollowCtrl : MonoBehaviour
    {
        public int ExtraHeight = 0;
        public RectTransform followCtrl;

        /// <summary>
        /// This starts at 0, so a followed height of 0 causes no initial resize.
        /// </summary>
        private float lastHeight;
        private RectTransform rtTrans;

        void Awake()
        {
            rtTrans = GetComponent<RectTransform>();
        }

        // Use this for initialization
        void Start()
        {
            ModifyHeight();
        }

        // Update is called once per frame
        void LateUpdate()
        {
            ModifyHeight();
        }

        void ModifyHeight()
        {
            if (null == followCtrl)
            {
                return;
            }
            if (lastHeight != followCtrl.sizeDelta.y)
            {
                lastHeight = followCtrl.sizeDelta.y;
                Vector2 rtSize = rtTrans.sizeDelta;
                // For example, a followed height of 200 with ExtraHeight 10 gives 220.
                rtSize.y = lastHeight + ExtraHeight * 2;
                rtTrans.sizeDelta = rtSize;
            }
        }

        public void ForceUpdate(float height)
        {
            lastHeight = height;
            Vector2 rtSize = rtTrans.sizeDelta;
            rtSize.y = lastHeight + ExtraHeight * 2;
            rtTrans.sizeDelta = rtSize;
        }
    }
}
