/*
 * Shows a chapter's info dialog. SetData stores a completion callback, fills the title and map
 * image from the chapter config, and rebuilds the unlocked cards under the Content transform. Each
 * card is built from a shared prefab, gets its images set and most of its stat widgets hidden, and
 * opens a card detail dialog when clicked. While that detail dialog is open, the Bottom panel's
 * position tween plays in reverse, and the detail dialog's completion callback plays it forward
 * again. Closing shuts this dialog by name, then runs the stored callback.
 */
using Ixvera.Common;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace MileTro
{
    public class ChapterInfoDlg : MonoBehaviour
    {
        Text nameText;
        Transform content;
        Image mapImg;
        GameObject bottom;
        SpriteAtlas atlas;
        Action onComplete;
      
        /// <summary>
        /// Controls are looked up once by name here, so SetData only works after Awake has run.
        /// </summary>
        void Awake()
        {
            var ctrlScript = GetComponent<UICtrlPair>();
            content = ctrlScript.GetCtrlComponent<Transform>("Content");
            nameText = ctrlScript.GetCtrlComponent<Text>("NameText");
            mapImg = ctrlScript.GetCtrlComponent<Image>("MapImg");
            bottom = ctrlScript.GetCtrl("Bottom");
            atlas = GetComponent<SpriteAtlas>();

            ctrlScript.GetCtrlComponent<Button>("CloseBtn").onClick.AddListener(OnCloseBtn);
        }

        /// <summary>
        /// A reused dialog can be given new data: the earlier callback is replaced and the card
        /// list is rebuilt from scratch.
        /// </summary>
        public void SetData(int chapter,List<CardInfo> unlockCards, Action onComplete)
        {
            this.onComplete = onComplete;
            SetChapterInfo(chapter);
            BuildAllCards(unlockCards);
        }

        void SetChapterInfo(int chapter)
        {
            // Fallback key for both the localized title and the atlas sprite when the chapter has
            // no config entry.
            string mapText = "Wild";
            var info = ConfigMgr.Instance.GetChapterInfo(chapter);
            if (info != null)
            {
                // Drops the first three characters of mapKey, so mapKey needs at least three
                // characters; for example "XYZForest" becomes "Forest".
                mapText = info.mapKey.Substring(3, info.mapKey.Length - 3);
            }
            nameText.text = LanguageMgr.Instance.GetValue(mapText);
            // If the atlas or the sprite is missing, the image keeps whatever sprite it already
            // showed.
            if (atlas != null)
            {
                var sprite = atlas.GetSprite(mapText);
                if (sprite != null)
                {
                    mapImg.sprite = sprite;
                }
            }
        }

        void BuildAllCards(List<CardInfo> cards)
        {
            // Clearing first stops cards from piling up across repeated SetData calls.
            GameObjectUtil.ClearChildren(content);
            for (int i = 0; i < cards.Count; i++)
            {
                CreateViewCard(cards[i]);
            }
        }

        void CreateViewCard(CardInfo info)
        {
            var go = Instantiate(DlgUtil.GetCardPrefab()) as GameObject;
            go.SetActive(true);
            go.name = "Card_"+info.idBridge;
            var tr = go.transform;
            tr.SetParent(content);
            GameObjectUtil.Normalize(tr);
            var cardCtrl = go.GetComponent<CardCtrlBhr>();
            SetCardInfo(info, go);
            // The lambda captures this card's info, so each card opens the detail dialog for its
            // own id.
            cardCtrl.onClick += ()=>
            {
                OnCardClick(info.id);
            };
        }

        void SetCardInfo(CardInfo info, GameObject go)
        {
            var ctrl = go.GetComponent<UICtrlPair>();
            // A null info returns before any control is touched.
            if (info == null)
            {
                return;
            }
            
            ctrl.GetCtrlComponent<Image>("Quality").sprite = DlgUtil.GetCardQualitySprite(info.id);
            ctrl.GetCtrlComponent<Image>("Portrait").sprite = CardsAtlas.Instance.GetSprite(info.id);
            ctrl.GetCtrlComponent<Image>("EnergyImg").sprite = DlgUtil.GetCardPropSprite(info.id);
            ctrl.GetCtrl("Back").SetActive(false);
            ctrl.GetCtrl("Attack").SetActive(false);
            ctrl.GetCtrl("AttackText").SetActive(false);
            // For the level and progress widgets the parent object is hidden, which takes the
            // whole group off the card.
            ctrl.GetCtrl("LevelBack").transform.parent.gameObject.SetActive(false);
            ctrl.GetCtrl("ProgressFull").transform.parent.gameObject.SetActive(false);
            ctrl.GetCtrl("ProgressText").SetActive(false);
            ctrl.GetCtrl("Level").SetActive(false);
            ctrl.GetCtrl("UnlockLevel").SetActive(false);
        }

        void OnCardClick(int cardId)
        {
            var dlg = DlgMgr.Instance.OpenDlg("CardInfoDlg", DlgGroup.Normal);
            var script = dlg.GetComponent<CardInfoDlg>();
            // The callback plays the Bottom tween forward when the card dialog finishes, undoing
            // the reverse started just below.
            script.SetData(cardId, false, false, false, () => { if (null != bottom) { var tween = bottom.GetComponent<TweenPosition>(); if (null != tween) { tween.PlayForward(); } } });
            if (null != bottom)
            {
                var tween = bottom.GetComponent<TweenPosition>();
                if (null != tween)
                {
                    tween.PlayReverse();
                }
            }
        }

        void OnCloseBtn()
        {
            // The dialog is closed first, then onComplete runs, if one was given.
            DlgMgr.Instance.CloseDlg("ChapterInfoDlg");
            if (onComplete != null)
            {
                onComplete();
            }
        }
    }
}
