/*
 * Portrait picker for the player's profile. On Start it builds one item for each configured card
 * that the player holds and whose card data allows portrait use, then marks the item matching the
 * current profile portrait. Item clicks update selectCardId and the highlight on every item.
 * Confirm checks the choice, sends request 1010 with the chosen id, and on success notifies
 * PlayerMgr and closes the dialog. Awake must run before Start, because building the list uses the
 * prefab and content transform that Awake caches.
 */
using System.Collections.Generic;
using Swift;
using Ixvera.Common;
using Ixvera.Gs;
using Swift.Lib;
using Swift.Server;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace MileTro
{
    public class PortraitDlg : MonoBehaviour
    {
        private GameObject itemPrefab;
        private Transform contentTrans;
        private int selectCardId;
        /// <summary>
        /// Filled by SetItemInfo in creation order. Each selection change passes one controller to
        /// SetSelect on every entry, so each item can compare itself with the chosen one.
        /// </summary>
        private List<PortraitItemCtrl> allPortrait;
        public PortraitDlg()
        {
            // Created in the constructor so the list exists before Awake or Start run.
            allPortrait = new List<PortraitItemCtrl>();
        }

        private void Awake()
        {
            UICtrlPair pair = GetComponent<UICtrlPair>();
            itemPrefab = pair.GetCtrl("Item");
            contentTrans = pair.GetCtrlComponent<Transform>("Content");
            pair.GetCtrlComponent<Button>("ConfirmBtn").onClick.AddListener(OnConfirmBtn);
            pair.GetCtrlComponent<Button>("CancelBtn").onClick.AddListener(OnCloseBtn);
        }

        private void Start()
        {
            // 0 is the value OnConfirmBtn treats as "nothing chosen".
            selectCardId = 0;
            SetPortraitList();
            SetDefaultSelect();
        }

        private void SetDefaultSelect()
        {
            int current = PlayerMgr.Instance.Player.Profile.Portrait;
            // If the current portrait has no item, def stays null and every item gets
            // SetSelect(null). selectCardId still takes the current id, so an immediate confirm
            // just closes the dialog.
            PortraitItemCtrl def = null;

            for (int i = 0; i < allPortrait.Count; i++)
            {
                if (allPortrait[i].CardId == current)
                {
                    def = allPortrait[i];
                    break;
                }
            }

            selectCardId = current;
            for (int i = 0; i < allPortrait.Count; i++)
            {
                allPortrait[i].SetSelect(def);
            }
        }

        private void SetPortraitList()
        {
            // The list is rebuilt from scratch on each call.
            allPortrait.Clear();
            Dictionary<int, CardInfo> cards = ConfigMgr.Instance.GetCards();
            foreach (KeyValuePair<int, CardInfo> card in cards)
            {
                // Query is keyed by the card id as a string. A null result means the player holds
                // no such card, and the card is skipped.
                CardData data = (CardData)PlayerMgr.Instance.Player.Cards.Query(card.Key.ToString());
                if (data == null)
                    continue;
                if(!data.Info.usePortrait)
                    continue;
                GameObject item = CreateItem();
                SetItemInfo(item, card.Value);
            }
        }

        private GameObject CreateItem()
        {
            // SetActive(true) makes the copy visible whatever the template's own active state is.
            GameObject go = UnityEngine.Object.Instantiate<GameObject>(itemPrefab);
            go.SetActive(true);
            go.transform.SetParent(contentTrans);
            GameObjectUtil.Normalize(go);
            return go;
        }

        private void SetItemInfo(GameObject go, CardInfo info)
        {
            var ctrl = go.GetComponent<PortraitItemCtrl>();
            allPortrait.Add(ctrl);
            ctrl.SetData(info.id);
            // The lambda captures this item's ctrl, so a click highlights the clicked item. The id
            // passed in becomes the pending choice.
            ctrl.onPortraitSelect = id =>
            {
                selectCardId = id;
                for (int i = 0; i < allPortrait.Count; i++)
                {
                    allPortrait[i].SetSelect(ctrl);
                }
            };
        }

        private void OnConfirmBtn()
        {
            // This check runs first, so an unchanged choice closes quietly even when both values
            // are 0.
            if (selectCardId == PlayerMgr.Instance.Player.Profile.Portrait)
            {
                DlgMgr.Instance.CloseDlg("PortraitDlg");
                return;
            }
            if (selectCardId == 0)
            {
                WarningMgr.Instance.WarningTip(LanguageMgr.Instance.GetValue("SelectPortrait"));
                return;
            }
            CardData card = (CardData)PlayerMgr.Instance.Player.Cards.Query(selectCardId.ToString());
            // The level rule applies only when the card is found, and never to the default
            // portrait. For example, with a required level of 5, a level 3 card shows the warning
            // formatted with 5.
            if (null != card && card.Level < GlobalConst.PortaitNeedCardLevel && selectCardId != GlobalConst.DefaultPortrait)
            {
                WarningMgr.Instance.WarningTip(LanguageMgr.Instance.FormatValue("PortraitNeedCardLv", GlobalConst.PortaitNeedCardLevel));
                return;
            }
            Dbase request = new Dbase();
            request.Add("id", selectCardId);
            // On failure the localized error description is shown and the dialog stays open. On
            // success PlayerMgr is told before the dialog closes.
            GameSession.Instance.SendAsyn(1010, request, response =>
            {
                if (!RpcResponseUtil.IsSuccessAll(response))
                {
                    WarningMgr.Instance.WarningTip(LanguageMgr.Instance.GetValue(RpcResponseUtil.Desc(response)));
                    return;
                }

                PlayerMgr.Instance.OnChangePortrait();
                DlgMgr.Instance.CloseDlg("PortraitDlg");
            }, true, 4000, false);
        }

        private void OnCloseBtn()
        {
            DlgMgr.Instance.CloseDlg("PortraitDlg");
        }
    }
}
