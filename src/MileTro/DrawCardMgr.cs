/*
 * Sends card-draw requests to the game server: a free draw limited by a cooldown, and paid draws
 * of one or nine cards. All three send C2GS_DrawCard with a "free" flag, and the paid draws also
 * send a "times" count. Each response goes through CheckResult before anything else happens. Only
 * the free draw applies the returned bonus and opens the box dialog; the paid callbacks stop after
 * the check.
 */
using Swift.Lib;
using Swift.Server;
using Ixvera.Common;
using Ixvera.Gs;

namespace MileTro
{
    public class DrawCardMgr
    {
        public static DrawCardMgr Intance = new DrawCardMgr();
        
        public void Init()
        {
        }

        public void DrawFreeCard()
        {
            if (PlayerMgr.Instance.Player == null)
                return;

            // The cooldown applies only when no free draws remain. For example, with
            // LastFreeCardTime 1000 and an interval of 600, any server time before 1600 shows a
            // warning and nothing is sent.
            if (PlayerMgr.Instance.Player.Profile.FreeCardRemain == 0)
            {
                if (CommonLayer.GetServerTime() < PlayerMgr.Instance.Player.Profile.LastFreeCardTime + GlobalConst.Free_Get_Card_Interval_Time)
                {
                    WarningMgr.Instance.WarningTip(LanguageMgr.Instance.GetValue("TimeNotReached"));
                    return;
                }
            }
            Dbase param = new Dbase();
            param.Add("free", true);
            GameSession.Instance.SendAsyn(NetMessageID.C2GS_DrawCard, param, delegate (Dbase response)
            {
                if (!this.CheckResult(response))
                {
                    return;
                }
                // The same bonus array is first granted to the player and then shown in the box
                // dialog.
                var bonus = ((Dbase[])response.QueryDbaseArray("bonus"));
                BonusMgr.Instance.DoBonus(PlayerMgr.Instance.Player, bonus);
                DlgUtil.OpenBoxDlg(bonus);
            }, true, GlobalConst.Rpc_Timeout);
        }
        public void DrawOneCard()
        {
            Dbase param = new Dbase();
            param.Add("free", false);
            param.Add("times", 1);
            GameSession.Instance.SendAsyn(NetMessageID.C2GS_DrawCard, param, delegate (Dbase response)
            {
                if (!this.CheckResult(response))
                {
                    return;
                }
            }, true, GlobalConst.Rpc_Timeout);
        }

        public void DrawNineCards()
        {
            Dbase param = new Dbase();
            param.Add("free", false);
            param.Add("times", 9);
            GameSession.Instance.SendAsyn(NetMessageID.C2GS_DrawCard, param, delegate (Dbase response)
            {
                if (!this.CheckResult(response))
                {
                    return;
                }
            }, true, GlobalConst.Rpc_Timeout);
        }

        /// <summary>
        /// A response fails for two reasons. An unsuccessful result shows a localized warning. A
        /// disabled main stage drops the result with no message.
        /// </summary>
        private bool CheckResult(Dbase response)
        {
            if (!RpcResponseUtil.IsSuccessAll(response))
            {
                WarningMgr.Instance.WarningTip(LanguageMgr.Instance.GetValue(RpcResponseUtil.Desc(response)));
                return false;
            }
            Stage stage = StageMgr.Instance.GetStage(StageType.Main);
            if (!stage.IsEnable())
                return false;
            return true;
        }
    }
}
