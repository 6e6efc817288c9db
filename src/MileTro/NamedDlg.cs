/*
 * Lets the player enter a name, checks it locally with a limit of 12, and sends it to the server
 * as request 1008. On success it calls onNameComplete and closes itself. Awake wires up the
 * confirm button and focuses the input for typing.
 */
using Swift;
using Swift.Lib;
using Swift.Server;
using Ixvera.Common;
using Ixvera.Gs;
using XLua;
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections;
using System.Collections.Generic;

namespace MileTro
{
	public class NamedDlg : MonoBehaviour
	{
		public Action onNameComplete;

		InputField input;

		void Awake()
		{
			var ucp = GetComponent <UICtrlPair> ();
			input = ucp.GetCtrlComponent <InputField>("Input");
			ucp.GetCtrlComponent<Button> ("ConfirmBtn").onClick.AddListener (OnConfirmBtn);

			StartCoroutine (ShowKeyboard());
		}

		IEnumerator ShowKeyboard()
		{
			// Focus and the on-screen keyboard are requested only after the first frame has
			// finished.
			yield return new WaitForEndOfFrame ();

			input.Select ();
			input.ActivateInputField ();

			TouchScreenKeyboard.Open (string.Empty);
		}

		void OnConfirmBtn()
		{
			string validName = input.text;
			// The check may rewrite validName through ref. A non-empty tip means the name is
			// rejected; the tip is shown and nothing is sent.
			string tip = NamedUtil.CheckNameValid(ref validName, 12);
			if (!string.IsNullOrEmpty (tip)) {
				MessageBox.Prompt (tip, 0, null);
				return;
			}

			var args = new Dbase ();
			args.Add ("name", validName);
			GameSession.Instance.SendAsyn (1008, args, (response) => {
				// On failure the localized description is shown and the dialog stays open for
				// another try.
				if (!RpcResponseUtil.IsSuccessAll(response)) {
					MessageBox.Prompt(LanguageMgr.Instance.GetValue(RpcResponseUtil.Desc(response)), 0, null);
					return;
				}

				if (null != onNameComplete) {
					onNameComplete();
				}

				DlgMgr.Instance.CloseDlg("NamedDlg");
			}, true, 4000L, false);
		}
	}
}
