/*
 * Represents a monster on screen. It loads a model by id, parents it under itself, and passes
 * shake, flash, fade, appear and sorting calls to the model's MonsterBhr when one exists. Damage
 * is handled in two steps. ReceiveDamage records pending DamageData entries and returns their sum.
 * ApplyDamage later consumes each entry, updates the damage bar or the life bar, and counts down
 * the effect named by the entry's Owner. BindLifeBar and BindDamageBar must be called before
 * ApplyDamage or ResetDamageBar.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Ixvera.Gs;

namespace MileTro
{
	public class CMonster : CObject
	{
		private const float FadeOutTime = 0.5f;
		private const float AppearTime = 0.5f;

		private LoadRequest loadRequest;

		private GameObject monsterOb;
		public GameObject MonsterOb
		{
			get { return monsterOb; }
		}

		private MonsterBhr monsterBhr;
		private ShakeCtrl shakeCtrl;

		private CMonsterLifeBar lifeBar;
		private CDamageBar damageBar;

		/// <summary>
		/// Holds entries counted by ReceiveDamage but not yet applied; Contains uses DamageData
		/// equality, so an entry is counted at most once while pending.
		/// </summary>
		private List<DamageData> receivedList = new List<DamageData>();
		public List<DamageData> ReceivedDamage
		{
			get { return receivedList; }
		}

		public bool FadeOutComplete { get; private set; }

		void Awake()
		{
			shakeCtrl = GetComponent<ShakeCtrl>();
		}

		void OnDestroy()
		{
			Destroy();
		}

		/// <summary>
		/// Also runs from OnDestroy, so it can run twice; each released field is nulled so a second
		/// call skips it.
		/// </summary>
		public override void Destroy()
		{
			if (null != loadRequest)
			{
				loadRequest.Dispose();
				loadRequest = null;
			}

			if (null != monsterOb)
			{
				UnityEngine.Object.Destroy(monsterOb);
				monsterOb = null;
			}

			monsterBhr = null;
			receivedList.Clear();
		}

		public void BindLifeBar(CMonsterLifeBar lifeBar)
		{
			this.lifeBar = lifeBar;
		}

		public void BindDamageBar(CDamageBar damageBar)
		{
			this.damageBar = damageBar;
		}

		public void ResetDamageBar()
		{
			damageBar.ResetDamage();
		}

		public void ApplyDamage(DamageData damage)
		{
			// Removing first lets the last pending entry trigger SyncLife below. With two entries
			// pending, the first apply leaves one and only shifts the bar; the second empties the
			// list and resyncs.
			if (receivedList.Contains(damage))
			{
				receivedList.Remove(damage);
			}

			// In TestComplex mode damage piles up on the damage bar and the life bar is left
			// alone.
			if (CFCob.Cob.Input.Type == InputType.TestComplex)
			{
				damageBar.AddDamage(damage.Damage.long_value);
			}
			else
			{
				lifeBar.DeltaLife(damage.Damage.long_value);
				if (0 == receivedList.Count)
				{
					lifeBar.SyncLife();
				}
			}

			// Only positive damage shakes; zero or negative values do not.
			if (damage.Damage.long_value > 0)
			{
				CFCob.Monster.Shake();
				CFCob.ShakeMap(false);
			}

			if (!string.IsNullOrEmpty(damage.Owner))
			{
				var cEffect = CFCob.staticCanvas.GetEffect(damage.Owner);
				if (null != cEffect)
				{
					// Each hit from that owner lowers the counter by one; at zero or below the
					// effect icon is removed.
					cEffect.TempCd--;
					cEffect.HandleRefresh();
					if (cEffect.TempCd <= 0)
					{
						CFCob.staticCanvas.RemoveEffect(damage.Owner);
					}
				}
			}
		}

		/// <summary>
		/// Entries already pending add nothing, so passing the same containers twice returns 0 the
		/// second time; an empty list also returns 0.
		/// </summary>
		public long ReceiveDamage(List<DamageContainer> damages)
		{
			long total = 0;
			for (var i = 0; i < damages.Count; ++i)
			{
				for (var j = 0; j < damages[i].allDamages.Count; ++j)
				{
					var damage = damages[i].allDamages[j];
					if (!receivedList.Contains(damage))
					{
						receivedList.Add(damage);
						total += damage.Damage.long_value;
					}
				}
			}
			return total;
		}

		/// <summary>
		/// The load finishes synchronously before the first yield.
		/// </summary>
		public IEnumerator LoadRes(int monsterId)
		{
			LoadResSync(monsterId);
			yield return 0;
		}

		public void LoadResSync(int monsterId)
		{
			// Pads the id to four digits, e.g. 7 gives "m_0007".
			var resName = string.Format("m_{0:D4}", monsterId);
			ResourceMgr.Instance.CreateRequestSyn(resName, (req) =>
			{
				loadRequest = req;
			}, (req) =>
			{
				// Reads the request stored by the first callback, so it relies on that callback
				// having run before it.
				var res = loadRequest.Load();
				monsterOb = UnityEngine.Object.Instantiate(res) as GameObject;
				var trans = monsterOb.transform;
				trans.SetParent(transform);
				GameObjectUtil.Normalize(trans);
				monsterBhr = monsterOb.GetComponent<MonsterBhr>();
			}, null);
		}

		public void Shake()
		{
			if (null != shakeCtrl)
				shakeCtrl.Shake();

			if (null != monsterBhr)
				monsterBhr.Flash();
		}

		public void FadeOut(Action onComplete = null)
		{
			FadeOut(FadeOutTime, onComplete);
		}

		/// <summary>
		/// FadeOutComplete stays false while the model fades; without a model the flag and callback
		/// complete at once.
		/// </summary>
		public void FadeOut(float time, Action onComplete = null)
		{
			if (null != monsterBhr)
			{
				FadeOutComplete = false;
				monsterBhr.FadeOut(time, () =>
				{
					FadeOutComplete = true;
					if (null != onComplete)
						onComplete();
				});
			}
			else
			{
				FadeOutComplete = true;
				if (null != onComplete)
					onComplete();
			}
		}

		public void Appear(float time)
		{
			if (null != monsterBhr)
				monsterBhr.Appear(time);
		}

		public void Appear()
		{
			Appear(AppearTime);
		}

		public void SetSortingOrder(int order)
		{
			if (null != monsterBhr)
				monsterBhr.SetSortingOrder(order);
		}
	}
}
