/*
 * Sets this RectTransform's height to the sum of its children's heights plus HeightSpace between
 * each adjacent pair. Start and every LateUpdate recalculate only when the child count changes, so
 * a child resizing by itself is not picked up. ForceUpdate recalculates at once for a given count
 * and returns the new height.
 */
using UnityEngine;
using UnityEngine.UI;
namespace MileTro
{
    [RequireComponent(typeof(RectTransform))]
    public class HeightAutoModifyCtrl : MonoBehaviour
    {
        public int HeightSpace = 0;

        private RectTransform rtTrans;
        private int lastChildCount;

        void Awake()
        {
            rtTrans = GetComponent<RectTransform>();
            // Recording the count here means Start sees no change, so the initial height stays as
            // is until the count changes or ForceUpdate runs.
            lastChildCount = rtTrans.childCount;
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
            if (lastChildCount != rtTrans.childCount)
            {
                lastChildCount = rtTrans.childCount;
                SetHeight(lastChildCount);
            }
        }

        void SetHeight(int count)
        {
            Vector2 rtSize = rtTrans.sizeDelta;
            float totalHeight = 0;
            for (int i = 0; i < count; i++)
            {
                totalHeight += rtTrans.GetChild(i).GetComponent<RectTransform>().sizeDelta.y;
            }
            rtSize.y = totalHeight;
            // For example, three 40-high children with HeightSpace 10 give 120 + 2*10 = 140; no
            // children give 0.
            rtSize.y += count > 0 ? (count - 1) * HeightSpace : 0;
            rtTrans.sizeDelta = rtSize;
        }

        public float ForceUpdate(int count)
        {
            // The stored count becomes the baseline that later LateUpdate checks compare against.
            lastChildCount = count;
            SetHeight(count);
            Vector2 rtSize = rtTrans.sizeDelta;
            return rtSize.y;
        }
    }
}
