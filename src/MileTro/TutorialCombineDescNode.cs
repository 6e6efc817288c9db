/*
 * Opens TutorialCombineDlg in the top group with the step's "model" number. The step finishes and
 * advances only when the dialog invokes the callback.
 */
using UnityEngine;
using Swift;
using Swift.Lib;

namespace MileTro
{
	public class TutorialCombineDescNode : TutorialExcuteNode
	{
		public TutorialCombineDescNode(Dbase db, TutorialPlayer player) : base(db, player) {}

		public override void Run()
		{
			GameObject dlg = DlgMgr.Instance.OpenDlg("TutorialCombineDlg", DlgGroup.Top);
			dlg.GetComponent<TutorialCombineDlg>().SetData(Drama.QueryInt("model"), () => 
			{
				IsFinish = true;
				TutorialMgr.Instance.PlayNextStep();
			});
		}

		public override void End()	{}
	}
}
