/*
 * Runs a tutorial step that makes the player click a named scene object through a guide overlay.
 * Run reads the step's settings from Drama, finds the target, maps its position onto the top
 * canvas and asks the show dialog to build a clickable clone there. It then hides the original if
 * asked and wires the clone by the first match of a Button on the clone, or a CardCtrlBhr, CCard
 * or CBlock on the target. Clicking the clone restores the target, replays the click on it and
 * advances the tutorial; End removes the guide.
 */
using System;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using Swift;
using Swift.Lib;

namespace MileTro
{
	public class TutorialClickUINode : TutorialExcuteNode
	{
		public TutorialClickUINode(Dbase db, TutorialPlayer player) : base(db, player) {}

		public override void Run()
		{
			string     targetName   = Drama.QueryString("target");
			string     childName    = Drama.QueryString("child");
			float[]    childOffset  = Drama.QueryFloatArray("childOffset");
			float[]    viewPortSize = Drama.QueryFloatArray("viewPortSize");
			float[]    uiOffset     = Drama.QueryFloatArray("uiOffset");
			float[]    arrowOffset  = Drama.QueryFloatArray("arrowOffset");
			int        dir          = Drama.QueryInt("dir");

			// Offsets are optional and default to zero. When present, an array must hold at least
			// two values, read as x then y.
			Vector2 uiOffsetV3 = Vector2.zero;
			if (uiOffset != null)
			{
				uiOffsetV3 = new Vector2(uiOffset[0], uiOffset[1]);
			}

			Vector2 arrowOffsetV3 = Vector2.zero;
			if (arrowOffset != null)
			{
				arrowOffsetV3 = new Vector2(arrowOffset[0], arrowOffset[1]);
			}

			// A missing target logs an error and stops the whole tutorial instead of skipping this
			// step.
			GameObject target = GameObject.Find(targetName);
			if (null == target)
			{
				LogManager.Instance.Error("can not find ui object in tutorial: " + targetName);
				TutorialMgr.Instance.Stop();
				return;
			}

			GameObject childTarget = GameObject.Find(childName);

			Canvas   canvas = DlgUtil.GetUIBelongCanvas(target);
			Vector2 pos    = DlgUtil.WorldToUIPoint(target.transform.position, canvas.worldCamera, DlgMgr.Instance.TopCanvas.GetComponent<Canvas>());

			// Unlike the offsets, viewPortSize has no null fallback, so the step data must supply
			// it. childTarget and childOffset are passed on even when null.
			GameObject clone = Player.GetShowDlg().StartClickGuide(target, pos, uiOffsetV3, Vector3.one, new Vector2(viewPortSize[0], viewPortSize[1]), dir, arrowOffsetV3, childTarget, childOffset);

			// 特殊的创建出Prefab设置层级
			int spriteLayer = Drama.QueryInt("spriteLayer");
			if (spriteLayer != 0)
			{
				SetObjectLayer(clone, spriteLayer);
			}

			// The original is hidden while only the clone is shown; each click handler below
			// restores it before replaying the click.
			ShowTargetPrefab(target, false);

			// The first matching branch returns. A Button on the clone takes priority over card or
			// block components on the target.
			Button button = clone.GetComponent<Button>();
			if (null != button)
			{
				ProcessButtonClick(target, clone);
				return;
			}

			CardCtrlBhr cardCtrl = target.GetComponent<CardCtrlBhr>();
			if (null != cardCtrl)
			{
				ProcessCardCtrlClick(target, clone);
				return;
			}

			CCard card = target.GetComponent<CCard>();
			if (null != card)
			{
				ProcessCCardClick(target, clone);
				return;
			}

			// The block branch applies only when a combat map exists and the block has an element.
			// Then a copy of the element is placed under the clone and drawn at sorting order 100.
			CBlock targetBlock = target.GetComponent<CBlock>();
			if (null != targetBlock)
			{
				if (null != CombatMgr.Instance.CFCombat.Map)
				{
					CElement element = targetBlock.Element;
					if (null != element)
					{
						GameObject center = GameObject.Instantiate(element.gameObject);
						center.transform.SetParent(clone.transform);
						GameObjectUtil.Normalize(center);
						center.transform.localScale = new Vector3(120, 120, 120);

						SetObjectLayer(center, 100);

						ProcessBlockClick(target, clone);
						return;
					}
				}
			}
		}

		/// <summary>
		/// Sets sortingOrder, not the Unity layer, on every active sprite and mesh renderer in the
		/// object and its children.
		/// </summary>
		private void SetObjectLayer(GameObject go, int layer)
		{
			SpriteRenderer[] spriteRenderers = go.GetComponentsInChildren<SpriteRenderer>();
			for (int i = 0; i < spriteRenderers.Length; ++i)
			{
				spriteRenderers[i].sortingOrder = layer;
			}

			MeshRenderer[] meshRenderers = go.GetComponentsInChildren<MeshRenderer>();
			for (int i = 0; i < meshRenderers.Length; ++i)
			{
				meshRenderers[i].sortingOrder = layer;
			}
		}

		/// <summary>
		/// Two independent flags control this. "hide" uses CanvasGroup alpha when present,
		/// otherwise toggles the object itself. "hideGraphic" toggles every Graphic below it. With
		/// both flags off, nothing changes.
		/// </summary>
		private void ShowTargetPrefab(GameObject prefab, bool active)
		{
			if (Drama.QueryBoolean("hide"))
			{
				CanvasGroup canvasGroup = prefab.GetComponent<CanvasGroup>();
				if (null != canvasGroup)
				{
					canvasGroup.alpha = active ? 1 : 0;
				}
				else
				{
					prefab.SetActive(active);
				}
			}
			
			if (Drama.QueryBoolean("hideGraphic"))
			{
				Graphic[] graphics = prefab.GetComponentsInChildren<Graphic>();
				if (null != graphics)
				{
					for (int i = 0; i < graphics.Length; ++i)
					{
						graphics[i].enabled = active;
					}
				}
			}
		}

		/// <summary>
		/// Requires the target to carry a Button as well. The target is shown again before its
		/// onClick runs, and the step advances only afterwards.
		/// </summary>
		private void ProcessButtonClick(GameObject prefab, GameObject clone)
		{
			Button button = clone.GetComponent<Button>();
			button.onClick.AddListener(() => 
			{
				ShowTargetPrefab(prefab, true);
				prefab.GetComponent<Button>().onClick.Invoke();
				this.IsFinish = true;
				TutorialMgr.Instance.PlayNextStep();
			});
		}

		private void ProcessCardCtrlClick(GameObject prefab, GameObject clone)
		{
			CardCtrlBhr nowCardCtrl = prefab.GetComponent<CardCtrlBhr>();
			CardCtrlBhr cardCtrl = clone.GetComponent<CardCtrlBhr>();
			// Assigning onClick replaces any handler the clone already had rather than adding to
			// it.
			cardCtrl.onClick = () => 
			{
				ShowTargetPrefab(prefab, true);
				nowCardCtrl.InvokeClick();
				this.IsFinish = true;
				TutorialMgr.Instance.PlayNextStep();
			};
		}

		private void ProcessCCardClick(GameObject prefab, GameObject clone)
		{
			CCard card = prefab.GetComponent<CCard>();
			CCard cardCtrl = clone.GetComponent<CCard>();
			cardCtrl.onClick = () => 
			{
				ShowTargetPrefab(prefab, true);
				card.InvokeClick();
				this.IsFinish = true;
				TutorialMgr.Instance.PlayNextStep();
			};

		}

		/// <summary>
		/// The GraphicRaycaster is removed before the Canvas because a GraphicRaycaster requires a
		/// Canvas on the same object. The target's own onClickEvt is then called with the target
		/// block.
		/// </summary>
		private void ProcessBlockClick(GameObject prefab, GameObject clone)
		{
			CBlock block = prefab.GetComponent<CBlock>();
			GraphicRaycaster graphicRaycaster = clone.GetComponent<GraphicRaycaster>();
			if (null != graphicRaycaster)
			{
				GameObject.Destroy(graphicRaycaster);
			}

			Canvas canvas = clone.GetComponent<Canvas>();
			if (null != canvas)
			{
				GameObject.Destroy(canvas);
			}

			CBlock cBlock = clone.GetComponent<CBlock>();
			cBlock.Init(null);
			cBlock.onClickEvt = (CBlock b) => 
			{
				ShowTargetPrefab(prefab, true);
				block.onClickEvt(block);
				this.IsFinish = true;
				TutorialMgr.Instance.PlayNextStep();
			};

		}

		public override void End()
		{
			Player.GetShowDlg().EndClickGuid();
		}
	}
}
