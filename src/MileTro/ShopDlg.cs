/*
 * Builds the shop as a scrolling stack of group panels, one per shop type in the configured order,
 * inside the content rect. Start calls SetData, which runs a coroutine that instantiates each
 * group, places it at the content height reached so far, and then grows that height. Daily-refresh
 * and shopping-activity events clear the content and rebuild it two frames later. A finished
 * charge instead re-checks the existing groups, removes those no longer available and restacks the
 * rest. The back tweens play on enable and reverse on close.
 */
namespace MileTro
{
    using MileTro;
    using Ixvera.Common;
    using Ixvera.Gs;
    using MileTroUtils;
    using Swift;
    using Swift.Lib;
    using Swift.Server;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using UnityEngine;
    using UnityEngine.Events;
    using UnityEngine.UI;

    public class ShopDlg : MonoBehaviour
    {
        private GameObject bottom;
        private GameObject panel;
        private GameObject backOb;
        private RectTransform contentRt;
        private GameObject groupPrefab;
        private GameObject chapterGroup;
        private GameObject gemGroupPrefab;
        private TweenScale backTs;
        private TweenAlpha backTa;
        private TweenAlpha backMaskTa;
        /// <summary>
        /// Groups in display order, top to bottom; RefreshAllGroup relies on this order to restack
        /// them. CreateShopGroups replaces the list with a new one on every build.
        /// </summary>
        private List<IShopGroup> allGroup;

        private void Awake()
        {
            UICtrlPair component = base.GetComponent<UICtrlPair>();
            this.panel = component.GetCtrl("Panel");
            this.bottom = component.GetCtrl("Bottom");
            this.groupPrefab = component.GetCtrl("Group");
            this.chapterGroup = component.GetCtrl("ChapterGroup");
            this.gemGroupPrefab = component.GetCtrl("GemGroup");
            this.backOb = component.GetCtrl("Back");
            this.contentRt = component.GetCtrlComponent<RectTransform>("Content");
            this.backTs = this.backOb.GetComponent<TweenScale>();
            this.backTa = this.backOb.GetComponent<TweenAlpha>();
            this.backMaskTa = component.GetCtrlComponent<TweenAlpha>("BackMask");
            ScrollRectEx scrollRect = this.panel.GetComponent<ScrollRectEx>();
            // The frame rate is raised while the list scrolls and restored when scrolling stops;
            // OnCloseBtn also restores the normal rate.
            scrollRect.beginScrollCallback += g => ApplicationUtil.SetFastFrame();
            scrollRect.stopScrollCallback += g => ApplicationUtil.SetNormalFrame();
            component.GetCtrlComponent<Button>("CloseBtn").onClick.AddListener(new UnityAction(this.OnCloseBtn));
            // These two events are added in Awake and removed in OnDestroy, so they stay live
            // while the object is disabled, unlike the charge event that OnEnable and OnDisable
            // pair.
            DailyRefreshMgr.Instance.onDailyRefresh += new Action(this.OnDailyRefresh);
            ShopMgr.onShoppingActivityRefresh += new Action(this.OnShoppingActivityRefresh);
        }

        private void OnChargeFinished(Dbase db)
        {
            this.RefreshAllGroup();
        }

        private void OnDailyRefresh()
        {
            // Stopping all coroutines first halts any CreateShopGroups run still adding groups, so
            // it cannot keep appending into content that is being cleared.
            base.StopAllCoroutines();
            base.StartCoroutine(this.ReCreateAllItems());
        }

        private void OnDestroy()
        {
            if (DailyRefreshMgr.Instance != null)
            {
                DailyRefreshMgr.Instance.onDailyRefresh -= new Action(this.OnDailyRefresh);
            }
            this.allGroup.Clear();
            ShopMgr.onShoppingActivityRefresh -= new Action(this.OnShoppingActivityRefresh);
        }

        private void OnShoppingActivityRefresh()
        {
            base.StopAllCoroutines();
            base.StartCoroutine(this.ReCreateAllItems());
        }

        private IEnumerator ReCreateAllItems()
        {
            // The height is reset to zero because CreateShopGroups uses the current sizeDelta.y as
            // the offset of the next group; without the reset, new groups would start below the
            // old height.
            GameObjectUtil.ClearChildren(this.contentRt);
            Vector2 size = this.contentRt.sizeDelta;
            size.y = 0f;
            this.contentRt.sizeDelta = size;
            // Two frames pass before SetData starts the rebuild.
            yield return null;
            yield return null;
            this.SetData();
        }

        private IEnumerator CreateShopGroups(int[] typeLs)
        {
            this.allGroup = new List<IShopGroup>();
            for (int i = 0; i < typeLs.Length; i++)
            {
                int type = typeLs[i];
                // Daily and activity groups are skipped when the player's matching list is empty;
                // the chapter group is skipped when the player has no chapter offer.
                if ((type == ShopBuyType.BuyDaily) && (PlayerMgr.Instance.Player.ShoppingDaily.Count == 0))
                {
                    continue;
                }
                if ((type == ShopBuyType.BuyActivity) && (PlayerMgr.Instance.Player.ShoppingActivity.Count == 0))
                {
                    continue;
                }
                if ((type == ShopBuyType.BuyChapter) && !CommonLayerExtra.HaveChapterSpecailOffer(PlayerMgr.Instance.Player))
                {
                    continue;
                }
                IShopGroup group = this.CreateGroup(type);
                group.SetGroup(type);
                // The offset is the content height before this group. For example, with groups 300
                // and 400 high, the first sits at y 0, the second at y -300, and the content ends
                // at 700, plus 150 if the second is the last type.
                Vector2 size = this.contentRt.sizeDelta;
                group.SetAnchoredPos(new Vector2(0f, -size.y));
                group.Play();
                // The group's height is read one frame after SetGroup and Play, not in the same
                // frame.
                yield return null;
                size.y += group.GetGroupHeight();
                // The 150 bottom padding is added only when the current type is the last entry of
                // the array.
                if (i == (typeLs.Length - 1))
                {
                    size.y += 150f;
                }
                this.contentRt.sizeDelta = size;
                this.allGroup.Add(group);
            }
        }

        private IShopGroup CreateGroup(int type)
        {
            // The default prefab is used unless a later check matches: chapter and activity share
            // the chapter prefab, and gem has its own.
            GameObject original = this.groupPrefab;
            if (type == ShopBuyType.BuyChapter)
            {
                original = this.chapterGroup;
            }
            if (type == ShopBuyType.BuyActivity)
            {
                original = this.chapterGroup;
            }
            if (type == ShopBuyType.BuyGem)
            {
                original = this.gemGroupPrefab;
            }
            // The copy is activated, parented under the content rect and normalized before its
            // IShopGroup component is returned.
            GameObject groupOb = UnityEngine.Object.Instantiate<GameObject>(original);
            groupOb.SetActive(true);
            groupOb.transform.SetParent(this.contentRt);
            GameObjectUtil.Normalize(groupOb);
            return groupOb.GetComponent<IShopGroup>();
        }

        private void OnCloseBtn()
        {
            this.backTa.PlayReverse();
            this.backTs.PlayReverse();
            ApplicationUtil.SetNormalFrame();
            DlgUtil.PlayCloseDlg("ShopDlg", null, this.panel, this.bottom, false);
        }

        private void OnEnable()
        {
            // Charge results are only handled while the dialog is enabled.
            IAPMgr.onChargeFinish += new Action<Dbase>(this.OnChargeFinished);
            this.PlayActiveEffect();
        }

        private void OnDisable()
        {
            IAPMgr.onChargeFinish -= new Action<Dbase>(this.OnChargeFinished);
        }

        private void PlayActiveEffect()
        {
            this.backTa.RePlay(true);
            this.backMaskTa.RePlay(true);
            this.backTs.RePlay(true);
        }

        private void RefreshAllGroup()
        {
            bool changed = false;
            // Iterates over a copy because unavailable groups are removed from allGroup inside the
            // loop.
            List<IShopGroup> list = new List<IShopGroup>(this.allGroup);
            for (int i = 0; i < list.Count; i++)
            {
                IShopGroup item = list[i];
                if (item.CheckAvailable())
                {
                    if (item.Refresh())
                    {
                        changed = true;
                    }
                }
                else
                {
                    changed = true;
                    this.allGroup.Remove(item);
                    item.Destroy();
                }
            }
            // Restacks only when a group changed or was removed. For example, remaining groups 300
            // and 200 high are placed at 0 and -300, and the content height becomes 650. Here the
            // 150 padding is always added and the width is set to 0.
            if (changed)
            {
                float height = 0f;
                for (int j = 0; j < this.allGroup.Count; j++)
                {
                    IShopGroup group = this.allGroup[j];
                    group.SetAnchoredPos(new Vector2(0f, -height));
                    height += group.GetGroupHeight();
                }
                height += 150f;
                this.contentRt.sizeDelta = new Vector2(0f, height);
            }
        }

        private void SetData()
        {
            int[] shopTypeOrder = GlobalConst.ShopTypeOrder;
            base.StartCoroutine(this.CreateShopGroups(shopTypeOrder));
        }

        private void Start()
        {
            this.SetData();
        }
    }
}
