/*
 * Closes the dialog named by "dlg", then immediately finishes the step and advances the tutorial.
 */
using UnityEngine;
using Swift.Lib;

namespace MileTro
{
	public class TutorialCloseDlgNode : TutorialExcuteNode
	{
		public TutorialCloseDlgNode(Dbase db, TutorialPlayer player) : base(db, player) {}

		public override void Run()
		{
			string dlgName = Drama.QueryString("dlg");
			DlgMgr.Instance.CloseDlg(dlgName);
			IsFinish = true;
			TutorialMgr.Instance.PlayNextStep();
		}

		public override void End()		{}
	}
}
