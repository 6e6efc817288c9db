/*
 * Deactivates the object named by "target" if it exists. The step then finishes and advances
 * either way, so a missing object never stalls the tutorial.
 */
using UnityEngine;
using Swift.Lib;

namespace MileTro
{
	public class TutorialHideNode : TutorialExcuteNode
	{
		public TutorialHideNode(Dbase db, TutorialPlayer player) : base(db, player) {}

		public override void Run()
		{
			string targetName = Drama.QueryString("target");

			GameObject target = GameObject.Find(targetName);
			if (null != target)
			{
				target.SetActive(false);
			}

			IsFinish = true;
			TutorialMgr.Instance.PlayNextStep();
		}

		public override void End()	{}
	}
}
