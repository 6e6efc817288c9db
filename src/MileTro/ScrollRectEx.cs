using System;
using MileTroUtils;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace MileTro
{
    /// <summary>
    /// A scroll view that reports when scrolling starts and stops, and that can raise the frame
    /// rate while it is being dragged so the list moves smoothly (EnableFixFrameDrag).
    /// </summary>
    public class ScrollRectEx : ScrollRect
    {
        public Action<GameObject> beginScrollCallback;
        public Action<GameObject> stopScrollCallback;

        private bool fixFrameDrag;
        private bool scrolling;

        /// <summary>
        /// While enabled a drag runs at the fast frame rate and the normal rate comes back when it
        /// stops; disabling it during a drag restores the normal rate at once.
        /// </summary>
        public void EnableFixFrameDrag(bool enable)
        {
            if (fixFrameDrag && !enable && scrolling)
            {
                ApplicationUtil.SetNormalFrame();
            }
            fixFrameDrag = enable;
        }

        public override void OnBeginDrag(PointerEventData eventData)
        {
            base.OnBeginDrag(eventData);
            scrolling = true;
            if (fixFrameDrag)
            {
                ApplicationUtil.SetFastFrame();
            }
            if (null != beginScrollCallback)
            {
                beginScrollCallback(gameObject);
            }
        }

        /// <summary>
        /// The content does not move on after the drag here, so scrolling stops with the drag.
        /// </summary>
        public override void OnEndDrag(PointerEventData eventData)
        {
            base.OnEndDrag(eventData);
            StopScroll();
        }

        protected override void OnDisable()
        {
            base.OnDisable();
            StopScroll();
        }

        void StopScroll()
        {
            if (!scrolling)
            {
                return;
            }
            scrolling = false;
            if (fixFrameDrag)
            {
                ApplicationUtil.SetNormalFrame();
            }
            if (null != stopScrollCallback)
            {
                stopScrollCallback(gameObject);
            }
        }
    }
}
