/*
 * Shows one monster effect as a pooled icon with a round counter. SetData stores the effect,
 * copies its remaining rounds into TempCd, sets the icon, and hides the counter for passive
 * effects. Refresh shows the effect's own GetLeftRound. HandleRefresh shows TempCd, which
 * CMonster.ApplyDamage lowers once per hit.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using Ixvera.Gs;
using Ixvera.Gs.Monster_Effect;

namespace MileTro
{
	public class CMonsterEffect : CObject
	{
		private MonsterEffect effect;
		public MonsterEffect Effect
		{
			get { return effect; }
		}

		private string effectName;
		public string EffectName
		{
			get { return effectName; }
		}

		private int tempCd;

		public int TempCd
		{
			get { return tempCd; }

			set { tempCd = value; }
		}

		private Image iconImg;
		private Text roundTxt;

		void Awake()
		{
			var controller = GetComponent<UICtrlPair>();

			roundTxt = controller.GetCtrlComponent<Text>("Round");
			iconImg = controller.GetCtrlComponent<Image>("Icon");

			DlgUtil.SetImageFlash(iconImg);
		}

		public void SetData(MonsterEffect effect)
		{
			this.effect = effect;

			effectName = effect.EffectName;
			// TempCd starts equal to the remaining rounds and then drifts only through outside
			// decrements.
			tempCd = effect.GetLeftRound();

			iconImg.sprite = ShieldAtlas.Instance.GetSprite(effect.Info.icon);
			iconImg.SetNativeSize();

			// Clears any leftover flash on an icon reused from the pool.
			if (null != iconImg.material)
				iconImg.material.SetFloat("_FlashAmount", 0f);

			roundTxt.gameObject.SetActive(!effect.Info.passive);

			Refresh();

			EventTriggerListener.Get(gameObject).onPointerClick.AddListener((data) =>
			{
				OnOpenEffect();
			});
		}

		public void Refresh()
		{
			roundTxt.text = effect.GetLeftRound().ToString();
		}

		public void HandleRefresh()
		{
			roundTxt.text = tempCd.ToString();
		}

		public override void Destroy()
		{
			if (null != iconImg.material)
				iconImg.material.SetFloat("_FlashAmount", 0f);

			// Restores the pool name, since the container renames the icon to "Effect_n" when it
			// is placed.
			this.gameObject.name = "MonsterEffectPrefab";
			CFCob.Pool.ReleaseObject("MonsterEffectPrefab", gameObject);
		}

		// 白色闪光
		private IEnumerator _WhiteShineEffect()
		{
			// Waits 1s, raises _FlashAmount from 0 to 1 over 0.5s, waits 0.5s, then lowers it over
			// 0.5s; the material is null-checked on every tick.
			if (null != iconImg)
			{
				yield return new WaitForSeconds(1f);
				ItweenUtils.Value0To1(gameObject, 0.5f,
					t => { if (null != iconImg.material) iconImg.material.SetFloat("_FlashAmount", t); }).Start();
				yield return new WaitForSeconds(0.5f);
				ItweenUtils.Value1To0(gameObject, 0.5f,
					t => { if (null != iconImg.material) iconImg.material.SetFloat("_FlashAmount", t); }).Start();
			}
		}

		public void WhiteShineEffect()
		{
			StartCoroutine(_WhiteShineEffect());
		}

		// 点击打开
		private void OnOpenEffect()
		{
			CFCob.OpenMonsterEffectInfo();
		}
	}
}
