/*
 * Announces a newly entered PvP arena. It looks up the arena's configuration by id, shows a
 * localized title and the arena's extra map sprite, and on close runs an optional completion
 * action.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

namespace MileTro
{
    public class PvpFieldInfoDlg : MonoBehaviour
    {
        Text nameText;
        Image mapImg;
        SpriteAtlas atlas;
        private Action onComplete;

        void Awake()
        {
            var uiPair = this.GetComponent<UICtrlPair>();
            this.nameText = uiPair.GetCtrlComponent<Text>("NameText");
            this.mapImg = uiPair.GetCtrlComponent<Image>("MapImg");

            // The sprite atlas is taken from this same GameObject, not from a named control.
            this.atlas = this.GetComponent<SpriteAtlas>();

            uiPair.GetCtrlComponent<Button>("CloseBtn").onClick.AddListener(OnCloseBtn);
        }

        public void SetData(int fieldId)
        {
            SetChapterInfo(fieldId);
        }

        private void SetChapterInfo(int fieldId)
        {
            var pvpCombatFieldInfo = ConfigMgr.Instance.GetPvpCombatField(fieldId);
            // An unknown field id leaves both the title and the map image unchanged.
            if (pvpCombatFieldInfo != null)
            {
                nameText.text = LanguageMgr.Instance.GetValue("EnterNewArena");

                if (atlas != null)
                {
                    var sprite = atlas.GetSprite(pvpCombatFieldInfo.iconExtra);
                    this.mapImg.sprite = sprite;
                }
            }
        }

        void OnCloseBtn()
        {
            // The dialog is closed before the completion action runs.
            DlgMgr.Instance.CloseDlg("PvpFieldInfoDlg");

            if (this.onComplete != null)
            {
                onComplete();
            }
        }
    }
}
