/*
 * Each LateUpdate, scales this RectTransform by the target's sizeDelta divided by its own size
 * from Awake, recomputing only when the target's integer size changes.
 */
using UnityEngine;

namespace MileTro
{
    public class LockScaleBhr : MonoBehaviour
    {
        public RectTransform target;

        int oldX, oldY;

        RectTransform rt;
        int sizeX, sizeY;

        void Awake()
        {
            rt = GetComponent<RectTransform>();
            oldX = sizeX = (int)rt.sizeDelta.x;
            oldY = sizeY = (int)rt.sizeDelta.y;
        }

        void LateUpdate()
        {
            ForceScale();
        }

        public void ForceScale()
        {
            if (null != target
                && (sizeX != (int)target.sizeDelta.x || sizeY != (int)target.sizeDelta.y))
            {
                sizeX = (int)target.sizeDelta.x;
                sizeY = (int)target.sizeDelta.y;
                // For example, a start of 100 by 50 with a 200 by 50 target gives scale 2 by 1.
                rt.localScale = new Vector3(1f * sizeX / oldX, 1f * sizeY / oldY, 1f);
            }
        }
    }
}
