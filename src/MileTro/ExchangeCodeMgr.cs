/*
 * Redeems an exchange code on the server. On success it grants the returned bonus to the player
 * and shows it in a box dialog styled by the box's config. On failure it shows a localized prompt.
 */
using Ixvera.Common;
using Swift;
using Swift.Lib;
using Swift.Server;
using Ixvera.Gs;

namespace MileTro
{
    public class ExchangeCodeMgr
    {
        public static ExchangeCodeMgr Instance = new ExchangeCodeMgr();

        public void UseExchangeCode(string code)
        {
            Dbase param = new Dbase();
            param.Add("code", code);
            GameSession.Instance.SendAsyn(NetMessageID.C2GS_UseExchangeCode, param, delegate (Dbase response)
            {
                if (!RpcResponseUtil.IsSuccessAll(response))
                {
                    MessageBox.Prompt(LanguageMgr.Instance.GetValue(RpcResponseUtil.Desc(response)));
                    return;
                }
                var boxid = response.QueryInt("box");
                var bonus = response.QueryDbaseArray("bonus");
                BonusMgr.Instance.DoBonus(PlayerMgr.Instance.Player, bonus);
                // Style 1 is used when the returned box id has no config entry; otherwise the
                // box's type sets the dialog style.
                int style = 1;
                BoxInfo boxInfo = ConfigMgr.Instance.GetBox(boxid);
                if (boxInfo != null)
                    style = boxInfo.type;
                // The dialog opens only when the response carried a bonus array.
                if (bonus != null)
                {
                    DlgUtil.OpenBoxDlg(bonus, style);
                }


            }, true, GlobalConst.Rpc_Timeout);
        }

    }
}
