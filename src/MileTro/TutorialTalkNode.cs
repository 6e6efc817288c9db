/*
 * Shows the localized text for "content" in the talk box and finishes at once. If the next step is
 * also a talk, End keeps the box open so the lines chain; otherwise it closes it.
 */
using UnityEngine;
using Swift;
using Swift.Lib;

namespace MileTro
{
	public class TutorialTalkNode : TutorialExcuteNode
	{
		private bool haveNextTalk;

		public TutorialTalkNode(Dbase db, TutorialPlayer player) : base(db, player) {}

		public override void Run()
		{
			haveNextTalk = Player.HaveTalkInNextStep();

			string contentString = Drama.QueryString("content");
			bool hideBack = Drama.QueryBoolean("hideBack");

			contentString = LanguageMgr.Instance.GetValue(contentString);
			Player.GetShowDlg().StartTalk(contentString, haveNextTalk, hideBack);
			IsFinish = true;
		}

		public override void End()
		{
			if (!haveNextTalk)
			{
				Player.GetShowDlg().EndTalk();	
			}
		}
	}
}
