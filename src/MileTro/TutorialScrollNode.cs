/*
 * Brings a named list item into view before continuing. Run sums anchored positions from the item
 * up to the content object and compares the result with the scroll view's bottom edge. If the item
 * is below that edge, it tweens the normalized vertical position over half a second and finishes
 * on completion.
 */
using UnityEngine;
using UnityEngine.UI;
using Swift.Lib;

namespace MileTro
{
	public class TutorialScrollNode : TutorialExcuteNode
	{
		public TutorialScrollNode(Dbase db, TutorialPlayer player) : base(db, player) {}

		public override void Run()
		{
			string scroll    = Drama.QueryString("scroll");
			string content   = Drama.QueryString("content");
			string item      = Drama.QueryString("item");
			float  offset    = Drama.QueryInt("offset");

			// 准备数据
			GameObject scrollObj = GameObject.Find(scroll);
			GameObject contentObj = GameObject.Find(content);
			GameObject itemObj = GameObject.Find(item);
			// If any of the three objects is missing, the step is skipped rather than failed.
			if (null == scrollObj || null == contentObj || null == itemObj)
			{
				IsFinish = true;
				TutorialMgr.Instance.PlayNextStep();
				return;
			}

			// 遍历对象到滚动容器，计算合并坐标
			Vector2 posTotal   = Vector2.zero;
			Transform trans = itemObj.transform;
			// item must sit under content, with a RectTransform at each level of the walk.
			while (trans != contentObj.transform)
			{
				posTotal += trans.GetComponent<RectTransform>().anchoredPosition;
				trans = trans.parent;
			}

			Vector2 svSize = scrollObj.GetComponent<RectTransform>().sizeDelta;

			float svHeight = svSize.y;

			float offsetY =  posTotal.y - (-svHeight) / 2;
			// The list only scrolls when the item sits below the bottom edge; otherwise the step
			// finishes at once and advances.
			if (offsetY < 0)
			{
				Vector2 ctSize = contentObj.GetComponent<RectTransform>().sizeDelta;
				ScrollRect scrollRect = scrollObj.GetComponent<ScrollRect>();
				float curV = scrollRect.verticalNormalizedPosition;
				// Example: content 1000, view 400, offsetY -150, offset 50 gives
				// (1000-400-150+50)/1000 = 0.5, clamped to 0..1.
				float desV = Mathf.Clamp01((ctSize.y - svHeight - Mathf.Abs(offsetY) + offset) / ctSize.y);
				ItweenUtils.ValueTo(scrollObj, curV, desV, 0.5f, (float v) => 
				{
					if (null != scrollRect)
					{
						scrollRect.verticalNormalizedPosition = v;
					}
				}).OnComplete(() =>
				{
					IsFinish = true;
					TutorialMgr.Instance.PlayNextStep();
				}).Start();
			}
			else
			{
				IsFinish = true;
				TutorialMgr.Instance.PlayNextStep();
			}
		}

		public override void End()	{}
	}
}
