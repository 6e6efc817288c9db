/*
 * Opens TutorialDlg in the normal group and makes it the last sibling so it draws above the
 * others. Then it finishes and advances immediately.
 */
using UnityEngine;
using Swift;
using Swift.Lib;

namespace MileTro
{
	public class TutorialSetTopNode : TutorialExcuteNode
	{
		public TutorialSetTopNode(Dbase db, TutorialPlayer player) : base(db, player) {}

		public override void Run()
		{
			GameObject dlg = DlgMgr.Instance.OpenDlg("TutorialDlg", DlgGroup.Normal);
			dlg.transform.SetAsLastSibling();
			IsFinish = true;
			TutorialMgr.Instance.PlayNextStep();
		}

		public override void End()	{}
	}
}
