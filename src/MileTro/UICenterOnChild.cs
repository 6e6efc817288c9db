using System;
using UnityEngine;
using UnityEngine.UI;

namespace MileTro
{
    /// <summary>
    /// Sits on the content of a scroll view and keeps one of its children in the middle of the
    /// view: CenterOn moves the content over a few frames until that child is centred, and with
    /// nothing centred (or the centred child gone) the child nearest the middle is taken.
    /// onCenter is told the child as soon as it is chosen.
    /// </summary>
    public class UICenterOnChild : MonoBehaviour
    {
        // How fast the content closes on its target, per second.
        public float springStrength = 8f;

        public Action<GameObject> onCenter;

        private Transform centered;
        private bool moving;

        /// <summary>
        /// Centres the child (a child of this content) and reports it.
        /// </summary>
        public void CenterOn(Transform target)
        {
            if (null == target)
            {
                return;
            }
            centered = target;
            moving = true;
            if (null != onCenter)
            {
                onCenter(target.gameObject);
            }
        }

        void LateUpdate()
        {
            if (moving)
            {
                Step(Time.unscaledDeltaTime);
            }
            else if (null == centered || centered.parent != transform)
            {
                Recenter();
            }
        }

        void Recenter()
        {
            Vector3 middle = GetViewCenter();
            Transform nearest = null;
            float min = float.MaxValue;
            for (int i = 0; i < transform.childCount; i++)
            {
                Transform child = transform.GetChild(i);
                if (!child.gameObject.activeInHierarchy)
                {
                    continue;
                }
                float distance = Vector3.Distance(child.position, middle);
                if (distance < min)
                {
                    min = distance;
                    nearest = child;
                }
            }
            if (null != nearest)
            {
                CenterOn(nearest);
            }
        }

        /// <summary>
        /// Moves the content a part of the way on the scroll view's axes; the last bit is snapped.
        /// </summary>
        void Step(float deltaTime)
        {
            if (null == centered || centered.parent != transform)
            {
                moving = false;
                return;
            }
            Vector3 offset = GetViewCenter() - centered.position;
            ScrollRect scroll = GetComponentInParent<ScrollRect>();
            if (null != scroll)
            {
                if (!scroll.horizontal)
                {
                    offset.x = 0;
                }
                if (!scroll.vertical)
                {
                    offset.y = 0;
                }
            }
            offset.z = 0;
            float t = Mathf.Clamp01(springStrength * deltaTime);
            if (Vector3.Magnitude(offset) < 0.01f || t >= 1f)
            {
                transform.position = transform.position + offset;
                moving = false;
                return;
            }
            transform.position = transform.position + offset * t;
        }

        Vector3 GetViewCenter()
        {
            ScrollRect scroll = GetComponentInParent<ScrollRect>();
            if (null != scroll)
            {
                return scroll.transform.position;
            }
            return null != transform.parent ? transform.parent.position : transform.position;
        }
    }
}
