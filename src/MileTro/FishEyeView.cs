/*
 * Shrinks an item as it moves horizontally away from the position of its parent UIScrollRect, read
 * once in Start, giving a fish-eye look in a scrolling list.
 */
using UnityEngine;

namespace MileTro
{
    public class FishEyeView : MonoBehaviour
    {
        private float downScale = 0.35f;
        private float cellWidth = 3f;
        private float initScale;

        private Transform myTrans;
        private Vector3 center;

        private void Start()
        {
            UIScrollRect scrollRect = this.GetComponentInParent<UIScrollRect>();
            if (null == scrollRect)
            {
                // Without a scroll rect the component turns itself off, so LateUpdate never runs
                // with unset fields.
                this.enabled = false;
                return;
            }

            myTrans = transform;
            center = scrollRect.transform.position;

            initScale = transform.localScale.x;
        }

        private void LateUpdate()
        {
            Vector3 v = myTrans.position;

            //每帧计算与居中物的位置，算出比例
            float offsetX = v.x - center.x;
            float distance = Mathf.Clamp(Mathf.Abs(offsetX), 0, cellWidth);
            // At distance 0 the scale is initScale; at the clamp of 3 it is (3 − 3 × 0.35) / 3 =
            // 0.65 of it.
            float scale = (cellWidth - distance * downScale) / cellWidth * initScale;
            //设置缩放
            myTrans.localScale = new Vector3(scale, scale, 1);
        }
    }
}
