using System;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace MileTro
{
    /// <summary>
    /// A scroll view that tells its dialog when a drag starts; the dialogs also forward the drags
    /// of the items over it (which take the pointer first) to its drag handlers.
    /// </summary>
    public class UIScrollRect : ScrollRect
    {
        public event Action<PointerEventData> onBeginDragEvt;

        public override void OnBeginDrag(PointerEventData eventData)
        {
            base.OnBeginDrag(eventData);
            if (null != onBeginDragEvt)
            {
                onBeginDragEvt(eventData);
            }
        }
    }
}
