/*
 * Drop target that calls onDrop only when an object is actually being dragged onto it. Clear
 * removes the callback before the object is reused.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;

namespace MileTro
{
    public class CardDropCtrlBhr : MonoBehaviour, IDropHandler
    {
        public Action onDrop;

        public void OnDrop(PointerEventData eventData)
        {
            if (null != eventData.pointerDrag && null != this.onDrop)
            {
                this.onDrop();
            }
        }

        public void Clear()
        {
            this.onDrop = null;
        }
    }
}
