/*
 * Points an arrow at a named UI object without waiting for input. Run maps the object's position
 * onto the top canvas, starts the point guide and finishes at once. It also records whether the
 * next step is another point. In that case End leaves the guide up for it instead of closing it.
 */
using UnityEngine;
using Swift;
using Swift.Lib;

namespace MileTro
{
	public class TutorialPointNode : TutorialExcuteNode
	{
		private bool haveNextPoint;

		public TutorialPointNode(Dbase db, TutorialPlayer player) : base(db, player) {}

		public override void Run()
		{
			haveNextPoint = Player.HavePointInNextStep();

			string     target       = Drama.QueryString("target");
			float[]    viewPortSize = Drama.QueryFloatArray("viewPortSize");
			float[]    arrowOffset  = Drama.QueryFloatArray("arrowOffset");
			float[]    uiOffset     = Drama.QueryFloatArray("uiOffset");
			int        dir          = Drama.QueryInt("dir");

			Vector2 arrowOffsetV2 = Vector2.zero;
			if (arrowOffset != null)
			{
				arrowOffsetV2 = new Vector2(arrowOffset[0], arrowOffset[1]);
			}

			Vector2 uiOffsetV2 = Vector2.zero;
			if (uiOffset != null)
			{
				uiOffsetV2 = new Vector2(uiOffset[0], uiOffset[1]);
			}

			GameObject prefab = GameObject.Find(target);
			// A missing object logs an error and stops the tutorial rather than skipping the step.
			if (null == prefab)
			{
				LogManager.Instance.Error("can not find ui object in tutorial: " + target);
				TutorialMgr.Instance.Stop();
				return;
			}

			Canvas   canvas = DlgUtil.GetUIBelongCanvas(prefab);
			Vector2  pos    = DlgUtil.WorldToUIPoint(prefab.transform.position, canvas.worldCamera, DlgMgr.Instance.TopCanvas.GetComponent<Canvas>());
			
			Player.GetShowDlg().StartPointGuide(pos, uiOffsetV2, new Vector2(viewPortSize[0], viewPortSize[1]), dir, arrowOffsetV2);

			IsFinish = true;
		}

		public override void End()
		{
			if (!haveNextPoint)
			{
				Player.GetShowDlg().EndPointGuide();	
			}
		}
	}
}
