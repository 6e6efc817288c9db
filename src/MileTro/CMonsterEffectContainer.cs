/*
 * Shows a monster's property icon and a row of effect icons kept in a map by effect name. SetData
 * clears old icons and adds one per entry of Monster.Effects. AddEffect takes an icon from the
 * pool, parents it under EffectList and registers it. Other methods find icons by name to remove,
 * return or refresh them.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Ixvera.Gs;

namespace MileTro
{
	public class CMonsterEffectContainer : CObject
	{
		private Image propImg;
		private Transform propTrans;
		private Transform effectList;
		private Dictionary<string, CMonsterEffect> allEffects;

		private Ixvera.Common.PropertyType monsterProp;

		private readonly Vector3 propPos = new Vector3(-200, -52, 0);
		/// <summary>
		/// Used instead of propPos when the input type is TestComplex.
		/// </summary>
		private readonly Vector3 propPvpPos = new Vector3(-145, -40, 0);

		void Awake()
		{
			var controller = GetComponent<UICtrlPair>();

			propImg = controller.GetCtrlComponent<Image>("PropImg");
			propTrans = controller.GetCtrlComponent<Transform>("PropImg");
			propImg.GetComponent<Button>().onClick.AddListener(() => { OnPropImgClick(propImg.GetComponent<RectTransform>()); });
			effectList = controller.GetCtrlComponent<Transform>("EffectList");
			allEffects = new Dictionary<string, CMonsterEffect>();
		}

		public void SetData(Monster monster)
		{
			// Clears both the children and the map, so old names cannot block the new effects from
			// being added.
			GameObjectUtil.ClearChildren(effectList);
			allEffects.Clear();

			monsterProp = monster.Property;
			
			propImg.sprite = DlgUtil.GetPropertyImage(monsterProp);
			propTrans.localPosition = CFCob.Cob.Input.Type == InputType.TestComplex ? propPvpPos : propPos;

			for (var i = 0; i < monster.Effects.Count; ++i)
			{
				AddEffect(monster.Effects[i]);
			}
		}

		/// <summary>
		/// 伤害描述
		/// </summary>
		private void OnPropImgClick(RectTransform triggerRt)
		{
			string info = null;

			// Any other property leaves info null, which is passed on to the help dialog as is.
			switch (monsterProp)
			{
				case global::Ixvera.Common.PropertyType.None:
					info = LanguageMgr.Instance.GetValue("Property_None");
					break;
				case global::Ixvera.Common.PropertyType.Ice:
					info = LanguageMgr.Instance.GetValue("Property_Ice");
					break;
				case global::Ixvera.Common.PropertyType.Fire:
					info = LanguageMgr.Instance.GetValue("Property_Fire");
					break;
				default:
					break;
			}

			DlgUtil.OpenHelpDlg(info, triggerRt);
		}

		public void AddEffect(Ixvera.Gs.Monster_Effect.MonsterEffect effect)
		{
			if (null == effect)
				return;

			// A repeated name is ignored and the first icon is kept.
			if (allEffects.ContainsKey(effect.EffectName))
				return;

			var effectOb = CFCob.Pool.GetObject("MonsterEffectPrefab");
			effectOb.SetActive(true);
			var trans = effectOb.transform;
			trans.SetParent(effectList);
			GameObjectUtil.Normalize(trans);
			// Counts after parenting, so the first icon is named "Effect_1".
			trans.name = "Effect_" + effectList.childCount;
			var cEffect = effectOb.GetComponent<CMonsterEffect>();
			if (null != cEffect)
			{
				cEffect.Init(CFCob);
				cEffect.SetData(effect);

				allEffects.Add(effect.EffectName, cEffect);
			}
		}

		public void RemoveEffect(string effectName)
		{
			CMonsterEffect cEffect = null;
			allEffects.TryGetValue(effectName, out cEffect);

			if (null != cEffect)
			{
				// Destroy hands the icon back to the pool; the map entry is dropped after that.
				cEffect.Destroy();
				allEffects.Remove(effectName);
			}
		}

		/// <summary>
		/// Returns null for an unknown name.
		/// </summary>
		public CMonsterEffect GetCEffect(string effectName)
		{
			CMonsterEffect cEffect = null;
			allEffects.TryGetValue(effectName, out cEffect);
			return cEffect;
		}

		public void RefreshEffects()
		{
			foreach (var e in allEffects.Values)
			{
				// Effects with handleRefresh set keep the TempCd value shown by HandleRefresh
				// instead.
				if (!e.Effect.Info.handleRefresh)
				{
					e.Refresh();
				}
			}
		}

		public void RefreshEffect(string effectName)
		{
			CMonsterEffect cEffect = null;
			if (allEffects.TryGetValue(effectName, out cEffect))
			{
				cEffect.Refresh();
			}
		}
	}
}
