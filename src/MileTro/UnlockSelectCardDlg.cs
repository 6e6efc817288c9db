/*
 * Offers the player an unlock of the select-card activity mode, either free or for gems, and shows
 * how long the activity still runs. SetInfo fills the view from PlayerMgr's player once, at Start.
 * Both buttons lead to UnlockMode, which sends request 4032. On success it opens
 * SelectCardCombatDlg and closes this dialog; otherwise it shows the server's error text.
 */
using System.Collections.Generic;
using Ixvera.Common;
using Ixvera.Gs;
using Swift.Server;
using UnityEngine;
using UnityEngine.UI;

namespace MileTro
{
    /// <summary>
    /// 选卡活动挑战面板
    /// </summary>
    public class UnlockSelectCardDlg : MonoBehaviour
    {
        private Button closeBtn;
        private Button freeBtn;
        private Button buyBtn;
        private Text leftTime;
        private Text descText;
        private Text needGem;

        private void Awake()
        {
            var ctrl = GetComponent<UICtrlPair>();
            leftTime = ctrl.GetCtrlComponent<Text>("LeftTime");
            descText = ctrl.GetCtrlComponent<Text>("Desc");
            needGem = ctrl.GetCtrlComponent<Text>("NeedGem");

            closeBtn = ctrl.GetCtrlComponent<Button>("CloseBtn");
            freeBtn = ctrl.GetCtrlComponent<Button>("FreeBtn");
            buyBtn = ctrl.GetCtrlComponent<Button>("BuyBtn");

            closeBtn.onClick.AddListener(OnClickClose);
            freeBtn.onClick.AddListener(OnFreeBtn);
            buyBtn.onClick.AddListener(OnBuyBtn);
        }

        // Use this for initialization
        private void Start()
        {
            SetInfo();
        }

        private void SetInfo()
        {
            PlayerData player = PlayerMgr.Instance.Player;
            // With no player, the buttons keep their layout state and no text is set.
            if (player == null) return;
            int time = player.Profile.SelectCardModeUnlockTime;
            // A SelectCardModeUnlockTime of 0 shows only the free button; any other value shows
            // only the buy button along with the gem cost.
            freeBtn.gameObject.SetActive(time == 0);
            buyBtn.gameObject.SetActive(time != 0);

            if (time != 0)
            {
                needGem.text = GlobalConst.SelectCardCostGem.ToString();
            }

            // Only the first entry of SelectCardActivity is read for the end time.
            IEnumerator<object> enumerator = player.SelectCardActivity.Values.GetEnumerator();

            if (enumerator != null)
            {
                enumerator.MoveNext();
                if (enumerator.Current != null)
                {
                    SelectCardStageData stageData = enumerator.Current as SelectCardStageData;
                    long endTime = stageData.OverTime;
                    long currentTime = CommonLayer.GetServerTime();
                    // Both times are in milliseconds. Example: a 90,061,000 ms gap is 90,061 s, or
                    // 25 hours, giving day 1 and hours 1; the 61 s past the hour give minutes 1.
                    long totalTime = (endTime - currentTime) / 1000;
                    int hours = (int)(totalTime / 3600);
                    int day = hours / 24;
                    hours = hours % 24;
                    int minutes = (int)(totalTime % 3600 / 60);
                    leftTime.text = LanguageMgr.Instance.FormatValue("SelectCardActivityTime", day, hours, minutes);
                }
            }
        }

        private void OnFreeBtn()
        {
            UnlockMode();
        }

        private void OnBuyBtn()
        {
            PlayerData player = PlayerMgr.Instance.Player;
            if (player == null) return;
            // Gems are checked on the client first; with too few, a warning is shown and no
            // request is sent.
            if (player.Profile.GemTotal >= GlobalConst.SelectCardCostGem)
            {
                UnlockMode();
            }
            else
            {
                WarningMgr.Instance.WarningTip(LanguageMgr.Instance.GetValue("GemNotEnough"));
            }
        }

        /// <summary>
        /// 向服务端发送解锁选卡请求
        /// </summary>
        private void UnlockMode()
        {
            // The request carries no payload, and the delegate handles the server's response.
            GameSession.Instance.SendAsyn((ushort)4032, null,
                delegate (Swift.Lib.Dbase response)
                {
                    if (RpcResponseUtil.IsSuccessAll(response))
                    {
                        // The combat dialog is opened before this one is closed.
                        DlgMgr.Instance.OpenDlg("SelectCardCombatDlg", DlgGroup.Normal);
                        DlgMgr.Instance.CloseDlg("UnlockSelectCardDlg");
                    }
                    else
                    {
                        WarningMgr.Instance.WarningTip(LanguageMgr.Instance.GetResponseDesc(RpcResponseUtil.Desc(response)));
                    }
                }, true, 4000L, false);
        }

        private void OnClickClose()
        {
            DlgMgr.Instance.CloseDlg("UnlockSelectCardDlg");
        }
    }
}
