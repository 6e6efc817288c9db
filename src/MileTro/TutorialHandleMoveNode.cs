/*
 * Waits for a swipe in the direction named by "dir". Run shows the move guide and hooks the show
 * dialog's drag callbacks. A drag's start position is stored, and on release the dominant axis and
 * its sign give a code. Only a code matching "dir" moves the combat map and advances. A wrong
 * swipe is ignored, so the player can retry. End unhooks the callbacks and hides the guide.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using Swift;
using Swift.Lib;

namespace MileTro
{
	public class TutorialHandleMoveNode : TutorialExcuteNode
	{
		private Vector2 lastStartDragPos; // 上一次开始拉伸的坐标

		private string moveDir; // 移动的方向

		private CFCombat cob;

		public TutorialHandleMoveNode(Dbase db, TutorialPlayer player) : base(db, player) 
		{
			moveDir = string.Empty;
		}

		public override void Run()
		{
			cob = CombatMgr.Instance.CFCombat;
			moveDir = Drama.QueryString("dir");
			Player.GetShowDlg().StartHandleMoveGuide(moveDir);
			Player.GetShowDlg().onBeginDragEvt = OnBeginDragEvt;
			Player.GetShowDlg().onEndDragEvt = OnEndDragEvt;
		}

		public override void End()
		{
			Player.GetShowDlg().onBeginDragEvt = null;
			Player.GetShowDlg().onEndDragEvt = null;
			Player.GetShowDlg().EndHandleMoveGuide();
		}
		
		private void PlayComplete(int dir)
		{
			cob.Map.Move(dir);
			IsFinish = true;
			TutorialMgr.Instance.PlayNextStep();
		}

		private void CheckMove(int dir)
		{
			if (dir == 1 && moveDir == "Left")
			{
				PlayComplete(dir);
			}
			else if (dir == 2 && moveDir == "Right")
			{
				PlayComplete(dir);
			}
			else if (dir == 3 && moveDir == "Up")
			{
				PlayComplete(dir);
			}
			else if (dir == 4 && moveDir == "Down")
			{
				PlayComplete(dir);
			}
		}

		private void OnBeginDragEvt(PointerEventData data)
		{
			lastStartDragPos = data.position;
		}

		private void OnEndDragEvt(PointerEventData data)
		{
			Vector2 offset = data.position - lastStartDragPos;
			// Example: a drag from (100,100) to (80,150) gives |dx|=20 < |dy|=50 and dy>11, so
			// code 3, Up. A move of 11 or less on the dominant axis is ignored.
			if (Mathf.Abs(offset.x) > Mathf.Abs(offset.y))
			{
				if (offset.x > 11)
				{
					CheckMove(2);
				}
				else if (offset.x < -11)
				{
					CheckMove(1);
				}
			}
			else
			{
				if (offset.y > 11)
				{
					CheckMove(3);
				}
				else if (offset.y < -11)
				{
					CheckMove(4);
				}
			}
		}
	}
}
