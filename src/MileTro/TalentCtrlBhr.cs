/*
 * Represents one selectable talent tile. SetData fills its name and background from the talent
 * config. A click selects the tile, and Refresh then brightens the background, shows the glow and
 * tweens to full size. Pointer down and up give a small press scale around the current target
 * size, and onChange reports every change of Selected.
 */
using System;
using Ixvera.Common;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace MileTro
{
    public class TalentCtrlBhr : MonoBehaviour
    {
        public System.Action<TalentCtrlBhr> onChange;

        private int type;
        private Text nameTxt;
        private Image backImg;
        private GameObject glow;
        private Transform trans;
        private GameObject obj;
        private Color normalColor = Color.white;
        private Color darkColor = new Color32(160, 160, 160, 255);
        /// <summary>
        /// Unselected tiles rest at 90% size, selected ones at full size.
        /// </summary>
        private Vector3 normalScale = new Vector3(0.9f, 0.9f, 1);
        private Vector3 bigScale = Vector3.one;
        private float scaleTime = 0.1f;

        private bool selected;

        public int Type
        {
            get { return type; }
        }

        public bool Selected
        {
            get { return selected; }
            // Refresh and onChange run only on an actual change, so setting the same value fires
            // nothing.
            set
            {
                if (value != selected)
                {
                    selected = value;
                    Refresh();
                    if (null != onChange)
                    {
                        onChange(this);
                    }
                }
            }
        }

        private void Awake()
        {
            trans = transform;
            obj = gameObject;
            var uiCtrlPair = GetComponent<UICtrlPair>();
            nameTxt = uiCtrlPair.GetCtrlComponent<Text>("Name");
            backImg = uiCtrlPair.GetCtrlComponent<Image>("Back");
            glow = uiCtrlPair.GetCtrl("Glow");
            var listener = EventTriggerListener.Get(uiCtrlPair.GetCtrl("Back"));
            listener.onPointerClick.AddListener(OnPointerClick);
            listener.onPointerUp.AddListener(OnPointerUp);
            listener.onPointerDown.AddListener(OnPointerDown);
            // Tiles start dimmed; the glow is not touched until Refresh runs.
            backImg.color = darkColor;
        }

        void OnPointerDown(PointerEventData data)
        {
            Vector3 scale = selected ? bigScale : normalScale;
            // Example: unselected 0.9 becomes 0.855 on x and y, selected 1 becomes 0.95, and z
            // becomes 0.95 in both cases.
            scale *= 0.95f;
            sTweenUtil.ScaleTo(obj, scale, iTween.EaseType.linear, scaleTime);
        }

        void OnPointerUp(PointerEventData data)
        {
            Vector3 scale = selected ? bigScale : normalScale;
            sTweenUtil.ScaleTo(obj, scale, iTween.EaseType.linear, scaleTime);
        }

        void OnPointerClick(PointerEventData data)
        {
            // A click can only select the tile; deselecting has to come from setting Selected from
            // outside.
            if(selected)
            {
                return;
            }
            Selected = !selected;
        }

        public void SetData(int type, TalentInfoDlg container)
        {
            this.type = type;
            // Set directly without a tween, and Selected is left unchanged, so a selected tile
            // keeps its glow and colour but drops to the smaller scale.
            trans.localScale = normalScale;
            var cfg = ConfigMgr.Instance.GetTalent(type, 0);
            // Without a config, the name and sprite keep their previous values.
            if(null == cfg)
            {
                return;
            }
            nameTxt.text = LanguageMgr.Instance.GetValue(cfg.name);
            if(null != container)
            {
                backImg.sprite = container.GetSprite(cfg.backImg);
            }
        }

        void Refresh()
        {
            if(selected)
            {
                backImg.color = normalColor;
                glow.SetActive(true);
                sTweenUtil.ScaleTo(obj, bigScale, iTween.EaseType.linear, scaleTime);
            }
            else
            {
                backImg.color = darkColor;
                glow.SetActive(false);
                sTweenUtil.ScaleTo(obj, normalScale, iTween.EaseType.linear, scaleTime);
            }
        }

    }
}
