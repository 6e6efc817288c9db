/*
 * Shows short warnings in the Top-group WarningDlg, from plain text, from colored system text, or
 * from an RPC response.
 */
using Swift;
using UnityEngine;
using Swift.Lib;
using Swift.Server;
namespace MileTro
{
    public class WarningMgr
    {
        public static WarningMgr Instance = new WarningMgr();
        public void Init()
        {
        }

        /// <summary>
        /// If the dialog cannot be opened, nothing is shown.
        /// </summary>
        public void WarningTip(string tip)
        {
            GameObject go = DlgMgr.Instance.OpenDlg("WarningDlg", DlgGroup.Top);
            if (null != go)
            {
                WarningDlg dlg = go.GetComponent<WarningDlg>();
                dlg.SetText(tip);
            }
        }

        public void SystemWarningTip(string tip, Color color)
        {
            GameObject go = DlgMgr.Instance.OpenDlg("WarningDlg", DlgGroup.Top);
            if (null != go)
            {
                WarningDlg dlg = go.GetComponent<WarningDlg>();
                dlg.SetSysTip(tip, color);
            }
        }

        /// <summary>
        /// The response's description is used as a language key, and the text found for that key is
        /// shown.
        /// </summary>
        public void WarningTip(Dbase response)
        {
            string errMsg = LanguageMgr.Instance.GetValue(RpcResponseUtil.Desc(response));
            WarningTip(errMsg);
        }
    }
}
