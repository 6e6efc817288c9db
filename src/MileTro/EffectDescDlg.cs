/*
 * Shows a popup listing effect descriptions with icons, plus a round-limit row with five stars for
 * difficulties 1, 2 and 4. Effect rows are clones of a template kept in a pool that Awake fills
 * with six rows. SetData first returns every row under effectContent through ClearContent, then
 * takes rows back out and sizes the panel with HeightAutoModifyCtrl and HeightFollowCtrl. The
 * empty placeholder and the round-limit row are moved in and out of effectContent rather than
 * pooled. CloseDlg fades out, disables the dialog after 0.2 seconds and fires onClose.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace MileTro
{
    public class EffectDescDlg : DlgScript
    {
        /// <summary>
        /// Invoked from CloseDlg as soon as closing starts, not after the 0.2-second delay.
        /// </summary>
        public Action onClose;

        private Image star1;
        private Image star2;
        private Image star3;
        private Image star4;
        private Image star5;
        private GameObject contentBack;
        private Transform contentBackTrans;
        private TweenScale contentBackTweenScale;
        private TweenAlpha backTweenAlpha;
        private HeightFollowCtrl followCtrl;
        private HeightAutoModifyCtrl autoHeightCtrl;
        private Text tipContent;
        private Image tipIcon;
        private Transform effectContent;
        private GameObject effectItem;
        private GameObject backOb;
        private Button backBtn;
        private GameObject roundLimitItem;
        private Transform roundLimitItemTrans;
        private GameObject emptyItem;
        private Transform emptyItemTrans;
        /// <summary>
        /// Reset to null at the start of each SetData and exposed through CurrEffect.
        /// </summary>
        private Ixvera.Gs.Monster_Effect.MonsterEffect monsterEffect;
        /// <summary>
        /// Hidden holding parent for idle pooled rows and the parked empty placeholder.
        /// </summary>
        private Transform transCache;
        /// <summary>
        /// Idle effect rows, taken from the front and returned to the back.
        /// </summary>
        private LinkedList<GameObject> itemPools = new LinkedList<GameObject>();
        /// <summary>
        /// Number of rows made in advance. The pool grows past this when a dictionary has more
        /// entries, because GetItemInPool creates extra rows and release keeps them all.
        /// </summary>
        private const int POOL_SIZE = 6;
        /// <summary>
        /// Scratch list reused by ClearContent so that each clear does not allocate a new one.
        /// </summary>
        private List<GameObject> tempLs = new List<GameObject>();

        public Ixvera.Gs.Monster_Effect.MonsterEffect CurrEffect
        {
            get { return monsterEffect; }
        }

        protected override void Awake()
        {
            base.Awake();
            transCache = transform;
            UICtrlPair ctrls = GetComponent<UICtrlPair>();
            star1 = ctrls.GetCtrlComponent<Image>("Star1");
            star2 = ctrls.GetCtrlComponent<Image>("Star2");
            star3 = ctrls.GetCtrlComponent<Image>("Star3");
            star4 = ctrls.GetCtrlComponent<Image>("Star4");
            star5 = ctrls.GetCtrlComponent<Image>("Star5");
            contentBack = ctrls.GetCtrl("ContentBack");
            contentBackTrans = contentBack.transform;
            contentBackTweenScale = contentBack.GetComponent<TweenScale>();
            followCtrl = contentBackTweenScale.GetComponent<HeightFollowCtrl>();
            tipContent = ctrls.GetCtrlComponent<Text>("TipContent");
            tipIcon = ctrls.GetCtrlComponent<Image>("Icon");
            tipIcon.enabled = false;
            effectContent = ctrls.GetCtrlComponent<Transform>("EffectContent");
            autoHeightCtrl = effectContent.GetComponent<HeightAutoModifyCtrl>();
            effectItem = ctrls.GetCtrl("EffectItem");
            roundLimitItem = ctrls.GetCtrl("RoundLimitItem");
            roundLimitItemTrans = roundLimitItem.transform;
            emptyItem = ctrls.GetCtrl("EmptyItem");
            emptyItemTrans = emptyItem.transform;
            backOb = ctrls.GetCtrl("Back");
            backTweenAlpha = backOb.GetComponent<TweenAlpha>();
            // Clicking the backdrop closes the dialog exactly as BackBtn does.
            ClickTriggerListener.Get(backOb).onPointerClick.AddListener((PointerEventData data) =>
            {
                CloseDlg();
            });
            backBtn = ctrls.GetCtrlComponent<Button>("BackBtn");
            backBtn.onClick.AddListener(CloseDlg);
            for (int i = 0; i < POOL_SIZE; i++)
            {
                itemPools.AddLast(CreateItem());
            }
        }

        /// <summary>
        /// Showing replays the open tweens. Hiding blanks the tip, hides its icon and returns all
        /// rows to the pool.
        /// </summary>
        protected override void OnSetActiveByStyle(bool active)
        {
            if (active)
            {
                PlayEffect();
            }
            else
            {
                tipContent.text = string.Empty;
                tipIcon.enabled = false;
                ClearContent();
            }
        }

        private void PlayEffect()
        {
            contentBack.SetActive(true);
            contentBackTweenScale.RePlay(true);
            backTweenAlpha.RePlay(true);
        }

        /// <summary>
        /// ClearContent runs first so rows from the previous call go back to the pool before new
        /// ones are taken.
        /// </summary>
        public void SetData(Dictionary<string, string> effectDic, Ixvera.Common.StageInfo info)
        {
            monsterEffect = null;
            ClearContent();
            if (info.Difficulty == 1 || info.Difficulty == 2 || info.Difficulty == 4)
            {
                ShowRoundLimitItem(info);
            }
            if (effectDic.Count > 0)
            {
                emptyItem.SetActive(false);
                foreach (KeyValuePair<string, string> pair in effectDic)
                {
                    GameObject item = GetItemInPool();
                    item.SetActive(true);
                    item.transform.SetParent(effectContent);
                    GameObjectUtil.Normalize(item);
                    UICtrlPair itemCtrls = item.GetComponent<UICtrlPair>();
                    itemCtrls.GetCtrlComponent<Text>("Desc").text = pair.Value;
                    Sprite sprite = ShieldAtlas.Instance.GetSprite(pair.Key);
                    if (sprite != null)
                    {
                        Image icon = itemCtrls.GetCtrlComponent<Image>("Icon");
                        icon.sprite = sprite;
                        icon.SetNativeSize();
                    }
                }
            }
            else
            {
                emptyItem.SetActive(true);
                emptyItemTrans.SetParent(effectContent);
                GameObjectUtil.Normalize(emptyItem);
            }
            // The height comes from the entry count, so an empty dictionary passes 0 even though
            // the placeholder is shown.
            float height = autoHeightCtrl.ForceUpdate(effectDic.Count);
            followCtrl.ForceUpdate(height);
        }

        /// <summary>
        /// The row is moved into effectContent for display. HideRoundLimitItem moves it back under
        /// contentBackTrans.
        /// </summary>
        private void ShowRoundLimitItem(Ixvera.Common.StageInfo info)
        {
            roundLimitItem.SetActive(true);
            roundLimitItemTrans.SetParent(effectContent);
            SetStarImg();
            RoundLimitCtrlBhr roundLimitCtrl = roundLimitItem.GetComponent<RoundLimitCtrlBhr>();
            if (null != roundLimitCtrl)
            {
                roundLimitCtrl.SetData(info);
            }
        }

        /// <summary>
        /// The star sprite follows the player's current difficulty in PlayerMgr, not
        /// info.Difficulty; difficulty 2 gets the alternate sprite.
        /// </summary>
        private void SetStarImg()
        {
            if (PlayerMgr.Instance.CurrentStageDiffculty == 2)
            {
                star1.sprite = UIPublicAtlas.Instance.GetSprite("星-困難");
                star2.sprite = UIPublicAtlas.Instance.GetSprite("星-困難");
                star3.sprite = UIPublicAtlas.Instance.GetSprite("星-困難");
                star4.sprite = UIPublicAtlas.Instance.GetSprite("星-困難");
                star5.sprite = UIPublicAtlas.Instance.GetSprite("星-困難");
            }
            else
            {
                star1.sprite = UIPublicAtlas.Instance.GetSprite("星");
                star2.sprite = UIPublicAtlas.Instance.GetSprite("星");
                star3.sprite = UIPublicAtlas.Instance.GetSprite("星");
                star4.sprite = UIPublicAtlas.Instance.GetSprite("星");
                star5.sprite = UIPublicAtlas.Instance.GetSprite("星");
            }
        }

        private void HideRoundLimitItem()
        {
            roundLimitItem.SetActive(false);
            roundLimitItemTrans.SetParent(contentBackTrans);
        }

        /// <summary>
        /// Reuses the oldest idle row, or makes a new one when the pool is empty. The caller
        /// activates it and sets its parent.
        /// </summary>
        private GameObject GetItemInPool()
        {
            GameObject item = null;
            if (itemPools.Count > 0)
            {
                item = itemPools.First.Value;
                itemPools.RemoveFirst();
            }
            else
            {
                item = CreateItem();
            }
            return item;
        }

        /// <summary>
        /// Parks the row under transCache, deactivated, so it can be reused later.
        /// </summary>
        private void ReleaseItemToPool(GameObject go)
        {
            go.transform.SetParent(transCache);
            go.SetActive(false);
            itemPools.AddLast(go);
        }

        private GameObject CreateItem()
        {
            GameObject item = Instantiate<GameObject>(effectItem);
            Transform itemTrans = item.transform;
            itemTrans.SetParent(transCache);
            GameObjectUtil.Normalize(itemTrans);
            return item;
        }

        private void ClearContent()
        {
            // Moving the round-limit row out first keeps the loop below from pushing it into the
            // effect-row pool.
            HideRoundLimitItem();
            tempLs.Clear();
            // Children are collected before any are moved, because reparenting a child out of
            // effectContent while enumerating its Transform would change the list being walked.
            foreach (Transform child in effectContent)
            {
                if (child == emptyItemTrans)
                {
                    emptyItem.SetActive(false);
                    emptyItemTrans.SetParent(transCache);
                }
                else
                {
                    tempLs.Add(child.gameObject);
                }
            }
            for (int i = 0; i < tempLs.Count; i++)
            {
                ReleaseItemToPool(tempLs[i]);
            }
            tempLs.Clear();
            GameObjectUtil.ClearChildren(effectContent);
        }

        /// <summary>
        /// The content disappears at once while the backdrop fades out. The 0-to-1 tween with an
        /// empty update acts as a 0.2-second timer before the dialog is disabled.
        /// </summary>
        private void CloseDlg()
        {
            contentBack.SetActive(false);
            backTweenAlpha.PlayReverse();
            ItweenUtils.Value0To1(gameObject, 0.2f, (float v) => { })
                .OnComplete(() =>
                {
                    DlgMgr.Instance.EnableDlg("EffectDescDlg", false);
                })
                .Start();
            if (onClose != null)
            {
                onClose();
            }
        }
    }
}
