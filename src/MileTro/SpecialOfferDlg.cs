/*
 * Shows the first configured special offer the player qualifies for and lets them buy it. Start
 * calls SetData, which walks the offers in the order the config enumerates them and picks the
 * first one whose "normalStage" condition the player meets, or the first that has no such
 * condition. The chosen key is kept for OnBuyBtn. If an offer is found, its panel prefab is loaded
 * through ResourceMgr, placed under PanelAnchor and given the reward; if none is found, a tip is
 * shown instead of the buy button. The load request is stored so OnDestroy can dispose it.
 */
using UnityEngine;
using UnityEngine.UI;
using Ixvera.Common;
using Ixvera.Gs;
using Swift.Lib;


namespace MileTro
{
    public class SpecialOfferDlg : MonoBehaviour
    {
        private GameObject back;
        private GameObject bottom;
        private GameObject panel;
        private GameObject panelAnchor;
        private GameObject tipOb;
        private GameObject buyBtn;

        private Text moneyText;
        /// <summary>
        /// Stays empty when no offer qualifies, and OnBuyBtn then does nothing.
        /// </summary>
        private string currentSpecialKey = string.Empty;

        private LoadRequest panelLoadReq;

        private void Awake()
        {
            var com = GetComponent<UICtrlPair>();
            back = com.GetCtrl("Back");
            panel = com.GetCtrl("Panel");
            bottom = com.GetCtrl("Bottom");
            tipOb = com.GetCtrl("Tip");
            panelAnchor = com.GetCtrl("PanelAnchor");
            buyBtn = com.GetCtrl("BuyBtn");
            moneyText = com.GetCtrlComponent<Text>("BuyText");
            buyBtn.GetComponent<Button>().onClick.AddListener(OnBuyBtn);

            var closeBtn = com.GetCtrlComponent<Button>("CloseBtn");
            closeBtn.onClick.AddListener(OnCloseBtn);
        }

        private void OnDestroy()
        {
            if (panelLoadReq != null)
            {
                panelLoadReq.Dispose();
                panelLoadReq = null;
            }
        }

        private void Start()
        {
            SetData();
        }

        private void SetData()
        {
            var data = ConfigMgr.Instance.GetSpecialOffers();
            var selectInfo = (SpecialOfferInfo)null;
            var selectKey = string.Empty;
            var player = PlayerMgr.Instance.Player;

            foreach (var kvp in data)
            {
                // Example: with needStage 5 and CurrentStage 3 the offer is skipped, and with
                // CurrentStage 5 it is taken. When the player is null, the stage check is skipped
                // and the offer qualifies.
                if (kvp.Value.condition != null && kvp.Value.condition.ContainsKey("normalStage"))
                {
                    var needStage = kvp.Value.condition.QueryInt("normalStage");
                    if (player != null && needStage > player.Profile.CurrentStage)
                        continue;
                }

                selectKey = kvp.Key;
                selectInfo = kvp.Value;
                break;
            }

            currentSpecialKey = selectKey;
            // Exactly one of the tip and the buy button is visible.
            tipOb.SetActive(null == selectInfo);
            buyBtn.SetActive(null != selectInfo);
            if (selectInfo != null)
            {
                LoadPanel(selectInfo.panel, selectInfo.reward);
                moneyText.text = selectInfo.money.ToString();
            }
        }

        private void LoadPanel(string key, Dbase reward)
        {
            ResourceMgr.Instance.CreateRequestSyn(key, delegate (LoadRequest request)
            {
                // This callback receives the request, which is kept so OnDestroy can dispose it.
                panelLoadReq = request;
            }, delegate (LoadRequest request)
            {
                // A null asset leaves PanelAnchor empty while the buy button stays shown.
                var buyPanelAsset = request.Load();
                if (null == buyPanelAsset)
                    return;

                var panel = Instantiate(buyPanelAsset) as GameObject;
                panel.name = key;
                var tf = panel.transform;
                tf.SetParent(panelAnchor.transform);
                // After reparenting, a zero anchored position and a zero sizeDelta make the
                // panel's rect match the span of its anchors inside PanelAnchor.
                tf.Normalize();
                var r = panel.GetComponent<RectTransform>();
                r.anchoredPosition = Vector2.zero;
                r.sizeDelta = Vector2.zero;

                var ctrl = panel.GetComponent<SpecialOfferPanelBhr>();
                // The reward is applied only if the prefab carries a SpecialOfferPanelBhr.
                if (null != ctrl)
                    ctrl.SetData(reward);
            }, null);
        }

        private void OnBuyBtn()
        {
            if (!string.IsNullOrEmpty(currentSpecialKey))
            {
                SpecialOfferMgr.Instance.ClaimSpecialOfferReward(currentSpecialKey);
            }
        }

        private void OnCloseBtn()
        {
            // Closing goes through DlgUtil using the back, panel and bottom objects.
            DlgUtil.PlayCloseDlg("SpecialOfferDlg", back, panel, bottom, false);
        }
    }
}
