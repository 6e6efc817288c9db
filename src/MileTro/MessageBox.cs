using System;
using Swift;
using UnityEngine;

namespace MileTro
{
    /// <summary>
    /// Tip, confirm and input boxes shown by the static ConfirmDlg in the Top group. There is one
    /// box: a new message replaces the one shown, callbacks and all.
    /// </summary>
    public static class MessageBox
    {
        const string DlgName = "ConfirmDlg";

        /// <summary>
        /// A tip with the one OK button; callback runs when it is pressed. The tip panel has a
        /// single button set, so buttonSet 0 is the only one there is.
        /// </summary>
        public static void Prompt(string text, int buttonSet = 0, Action callback = null)
        {
            ConfirmDlg dlg = OpenDlg();
            if (null == dlg)
            {
                return;
            }
            dlg.SetData(MessageBoxType.Tip, text, null, null, null, null, callback);
        }

        /// <summary>
        /// A yes/no box without a cancel action: cancelling only closes it.
        /// </summary>
        public static void Confirm(string text, Action yesAction)
        {
            Confirm(text, yesAction, null);
        }

        /// <summary>
        /// A yes/no box. Null button texts show the localized "Confirm" and "Cancel".
        /// </summary>
        public static void Confirm(string text, Action yesAction, Action noAction, string confirmText = null, string cancelText = null)
        {
            ConfirmDlg dlg = OpenDlg();
            if (null == dlg)
            {
                return;
            }
            Action<string> yes = null;
            if (null != yesAction)
            {
                yes = (input) => { yesAction(); };
            }
            dlg.SetData(MessageBoxType.Confirm, text, yes, noAction, confirmText, cancelText);
        }

        /// <summary>
        /// A box with a text field; yesAction gets the text typed.
        /// </summary>
        public static void InputConfirm(string text, Action<string> yesAction, Action noAction)
        {
            ConfirmDlg dlg = OpenDlg();
            if (null == dlg)
            {
                return;
            }
            dlg.SetData(MessageBoxType.Input, text, yesAction, noAction);
        }

        static ConfirmDlg OpenDlg()
        {
            GameObject go = DlgMgr.Instance.OpenDlg(DlgName, DlgGroup.Top);
            if (null == go)
            {
                return null;
            }
            ConfirmDlg dlg = go.GetComponent<ConfirmDlg>();
            if (null == dlg)
            {
                LogManager.Instance.Error("{0} has no ConfirmDlg", DlgName);
            }
            return dlg;
        }
    }
}
