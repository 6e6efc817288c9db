/*
 * Shows one selectable portrait tile for a card id. A click passes the id to onPortraitSelect. The
 * owner then calls SetSelect on each tile with the chosen tile, so only that tile shows its
 * highlight.
 */
using Ixvera.Gs;
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace MileTro
{
    public class PortraitItemCtrl : MonoBehaviour
    {
        public Action<int> onPortraitSelect;

        private Image portraitImg;
        private Image selectImg;
        private int cardId;

        public int CardId { get { return cardId; } }

        void Awake()
        {
            var ctrlPair = GetComponent<UICtrlPair>();
            portraitImg = ctrlPair.GetCtrlComponent<Image>("Portrait");
            selectImg = ctrlPair.GetCtrlComponent<Image>("Select");
            ClickTriggerListener.Get(ctrlPair.GetCtrl("Back")).onPointerClick.AddListener(OnClick);
        }

        public void SetData(int cardId)
        {
            this.cardId = cardId;
            portraitImg.sprite = CardSmallAtlas.Instance.GetSprite(cardId);
        }

        /// <summary>
        /// Turns the highlight on only when ctrl is this same tile. Passing null clears it.
        /// </summary>
        public void SetSelect(PortraitItemCtrl ctrl)
        {
            selectImg.enabled = ctrl == this;
        }

        private void OnClick(PointerEventData data)
        {
            if (null != onPortraitSelect)
            {
                onPortraitSelect(cardId);
            }
        }
    }
}
