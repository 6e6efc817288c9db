/*
 * Slides the Content control of the open DifficultySelectDlg up by heightOffset over half a
 * second, then finishes and advances. If the dialog or control is missing, the step is not marked
 * finished here.
 */
using UnityEngine;
using UnityEngine.UI;
using Swift;
using Swift.Lib;

namespace MileTro
{
	public class TutorialSetUIPosNode : TutorialExcuteNode
	{
		private float heightOffset;

		public TutorialSetUIPosNode(Dbase db, TutorialPlayer player) : base(db, player) {}

		public override void Run()
		{
			heightOffset = Drama.QueryFloat("heightOffset");
			GameObject dlg = DlgMgr.Instance.FindDlg("DifficultySelectDlg");
			if (null != dlg)
			{
				UICtrlPair ctrlPair = dlg.GetComponent<UICtrlPair>();
				GameObject content = ctrlPair.GetCtrl("Content");
				if (null != content)
				{
					// The start position is captured once, so each tween value is added to it
					// instead of accumulating.
					Vector3 srcPos = content.transform.localPosition;
					ItweenUtils.ValueTo(content.gameObject, 0, heightOffset, 0.5f, (v) => 
					{
						if (null != content)
						{
							content.transform.localPosition = srcPos + Vector3.up * v;
						}
					}).OnComplete(() => 
					{
						IsFinish = true;
						TutorialMgr.Instance.PlayNextStep();
					}).Start();
				}
			}
		}

		public override void End()	{}
	}
}
