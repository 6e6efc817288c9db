/*
 * Builds one shop section that lists the gem purchase items of a given shop type, plus a
 * month-card banner shown while the player has no active month card. Awake resolves the named
 * child controls, and SetGroup relies on them. SetGroup fills the caption, clones one item per
 * shown config entry under the items container, and then calls RefreshMonthCard to place that
 * container. RefreshMonthCard sets itemsOffestY, which both moves the items down and feeds
 * GetGroupHeight. A caller laying out groups should therefore read the height after SetGroup, or
 * after Refresh reports a change.
 */
using System;
using System.Collections.Generic;
using UnityEngine.Events;
using UnityEngine.UI;
using UnityEngine;
using UnityEngine.Purchasing;
using Ixvera.Common;

namespace MileTro
{
    public class ShopGemGroupBhr : MonoBehaviour, IShopGroup
    {
        /// <summary>
        /// Anchored y of the items container before the month-card offset is subtracted.
        /// </summary>
        private const float ITEM_START_POSITION_Y = -52.0f;
        private const float MONTH_CARD_HEIGHT = 125.0f;
        private RectTransform rectTrans;
        private RectTransform captionBackRt;    //caption底框
        private TweenScale panelTs;             //动态展示控制器
        private RectTransform itemsRt;          //Item容器
        private GameObject itemPrefab;
        private Text captionText;
        private GameObject monthCardOb;         //月卡
        /// <summary>
        /// Either 0 or MONTH_CARD_HEIGHT; stays at its initial 0 until RefreshMonthCard runs with a
        /// player present.
        /// </summary>
        private float itemsOffestY;
        private List<GameObject> itemList;

        /// <summary>
        /// Child controls are found by name through UICtrlPair, and every later method uses these
        /// fields without null checks.
        /// </summary>
        private void Awake()
        {
            rectTrans = GetComponent<RectTransform>();
            var pair = GetComponent<UICtrlPair>();
            captionBackRt = pair.GetCtrlComponent<RectTransform>("CaptionBackLeft");
            panelTs = pair.GetCtrlComponent<TweenScale>("Panel");
            itemsRt = pair.GetCtrlComponent<RectTransform>("Items");
            itemPrefab = pair.GetCtrl("Item");
            captionText = pair.GetCtrlComponent<Text>("Caption");
            monthCardOb = pair.GetCtrl("MonthCard");
            itemList = new List<GameObject>();
        }

        /// <summary>
        /// Caption height plus items height plus a fixed 40 margin plus the month-card offset; e.g.
        /// caption 60, items 300 and a shown card give 60 + 300 + 40 + 125 = 525.
        /// </summary>
        public float GetGroupHeight()
        {
            return captionBackRt.sizeDelta.y + itemsRt.sizeDelta.y + 40f + itemsOffestY;
        }

        public void Play()
        {
            panelTs.RePlay(true);
        }

        public void SetAnchoredPos(Vector2 pos)
        {
            rectTrans.anchoredPosition = pos;
        }

        public void SetGroup(int type)
        {
            itemList.Clear();
            gameObject.name = "Group" + type;
            captionText.text = DlgUtil.GetShopCaption(type);
            var list = GetList(type);
            for (int i = 0; i < list.Count; i++)
            {
                ShopInfo info = list[i];
                var go = CreateItem();
                go.name = "Item" + info.id;
                RefreshItemInfo(go, info);
                // info is declared inside the loop body, so each listener captures its own entry
                // rather than the last one in the list.
                go.GetComponent<Button>().onClick.AddListener(() =>
                { OnItemClick(info); });
            }
            RefreshMonthCard();
        }

        /// <summary>
        /// True only when the banner's visibility flipped, meaning GetGroupHeight now returns a
        /// different value and the layout may need redoing.
        /// </summary>
        public bool Refresh()
        {
            return RefreshMonthCard();
        }

        public bool CheckAvailable()
        {
            return true;
        }

        public void Destroy()
        {
            GameObject.Destroy(gameObject);
        }

        private bool RefreshMonthCard()
        {
            bool changed = false;
            var player = PlayerMgr.Instance.Player;
            // With no player the banner, offset and container position are all left as they were,
            // and false is returned.
            if (null != player)
            {
                long now = CommonLayer.GetServerTime();
                // A card counts as active only when its expiry time is positive and still in the
                // future; an expiry of 0 or a past time shows the banner.
                if (player.Profile.MonthCardExpiredTime > 0 && now < player.Profile.MonthCardExpiredTime)
                {
                    itemsOffestY = 0f;
                    if (monthCardOb.activeSelf)
                    {
                        monthCardOb.SetActive(false);
                        changed = true;
                    }
                }
                else
                {
                    itemsOffestY = MONTH_CARD_HEIGHT;
                    if (!monthCardOb.activeSelf)
                    {
                        monthCardOb.SetActive(true);
                        changed = true;
                    }
                }
                // With the banner shown the container sits at -52 - 125 = -177, otherwise at -52.
                itemsRt.anchoredPosition = new Vector2(0f, ITEM_START_POSITION_Y - itemsOffestY);
            }
            return changed;
        }

        private GameObject CreateItem()
        {
            // The template itself stays in the hierarchy; each clone is activated and reparented
            // under itemsRt before GameObjectUtil.Normalize runs on it.
            GameObject go = GameObject.Instantiate<GameObject>(itemPrefab);
            go.SetActive(true);
            go.transform.SetParent(itemsRt); GameObjectUtil.Normalize(go);
            return go;
        }

        /// <summary>
        /// Keeps entries whose show is 1 and whose type matches, in dictionary enumeration order,
        /// which becomes the on-screen order.
        /// </summary>
        private List<ShopInfo> GetList(int type)
        {
            var dic = ConfigMgr.Instance.GetShops();
            var ret = new List<ShopInfo>();
            foreach (var kvp in dic)
            {
                var info = kvp.Value;
                if (info.show != 1)
                    continue;
                if (info.type == type)
                    ret.Add(info);
            }
            return ret;
        }
        //刷新Item信息
        private void RefreshItemInfo(GameObject go, ShopInfo info)
        {
            var pair = go.GetComponent<UICtrlPair>();
            if (null == pair)
            {
                return;
            }
            var icon = pair.GetCtrlComponent<Image>("Icon");
            icon.sprite = DlgUtil.GetShopBuyIconSprite(info.type, info.icon);
            icon.SetNativeSize();
            var iconTrans = icon.transform;
            // Only the icon matching this literal gets a hand-set position and 1.2 scale after
            // SetNativeSize; the others keep the prefab's transform.
            if (info.icon == "一把")
            {
                iconTrans.localPosition = new Vector3(-0.5f, -57.35f, 0f);
                iconTrans.localScale = new Vector3(1.2f, 1.2f, 1f);
            }
            pair.GetCtrl("CostIcon").SetActive(false);
            pair.GetCtrl("Cost").SetActive(false);
            pair.GetCtrl("Price").SetActive(true);
            pair.GetCtrl("DiscountBack").SetActive(false);
            pair.GetCtrlComponent<Text>("Discount").text = string.Empty;
            // If the store product isn't found, the price label is cleared, so an empty label
            // means no product was returned.
            Product product = IAPMgr.Instance.QueryProduct(info.productId);
            if (null != product)
            {
                pair.GetCtrlComponent<Text>("Price").text = product.metadata.localizedPriceString;
            }
            else
            {
                pair.GetCtrlComponent<Text>("Price").text = string.Empty;
            }
            // The shown count is gem_min plus diamond of the box that para refers to; with no box,
            // the Count text keeps whatever it already held.
            BoxInfo box = ConfigMgr.Instance.GetBox(info.para);
            if (null != box)
            {
                var countText = pair.GetCtrlComponent<Text>("Count");
                int count = box.gem_min + box.diamond;
                countText.text = count.ToString();
            }
        }

        private void OnItemClick(ShopInfo info)
        {
            // Sends the shop config id, not the store productId, to the purchase manager.
            ShopMgr.Instance.PurchaseProduct(info.id);
        }
    }
}
