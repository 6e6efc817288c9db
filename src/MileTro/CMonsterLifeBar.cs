/*
 * Shows a monster's life as text and a fill bar, with an overlay that blinks when damage lands. It
 * keeps its own life value. DeltaLife subtracts each hit for immediate feedback, and SyncLife
 * resets the value to Monster.Life. SetData must run first, since SyncLife reads the stored
 * monster.
 */
using UnityEngine;
using UnityEngine.UI;
using Ixvera.Gs;

namespace MileTro
{
	public class CMonsterLifeBar : CObject
	{
		/// <summary>
		/// 血量
		/// </summary>
		private Image progress;
		private Image progressBright;
		private Text lifeTxt;

		private Monster monster;
		private long life;
		private long maxLife;

		/// <summary>
		/// Hits still waiting to blink; each hit adds one white-then-clear cycle.
		/// </summary>
		private int brightCount = 0;

		void Awake()
		{
			var controller = GetComponent<UICtrlPair>();
			progress = controller.GetCtrlComponent<Image>("Progress");
			progressBright = controller.GetCtrlComponent<Image>("ProgressBright");
			lifeTxt = controller.GetCtrlComponent<Text>("Text");

			progressBright.color = Color.clear;

			brightCount = 0;
		}

		public void SetData(Monster monster)
		{
			this.monster = monster;
			this.life = monster.Life;
			this.maxLife = monster.MaxLife;

			CancelInvoke("_repeatBrightBar");
			progressBright.color = Color.clear;
			brightCount = 0;

			RefreshLifeBar();
		}

		/// <summary>
		/// 同步血量
		/// </summary>
		public void SyncLife()
		{
			life = monster.Life;

			RefreshLifeBar();
		}

		/// <summary>
		/// 刷新血量状态
		/// </summary>
		private void RefreshLifeBar()
		{
			// The local life may go below zero or above max; the display is clamped, e.g. -30 with
			// max 100 shows 0.
			var life = MathUtils.Clamp(this.life, 0, maxLife);

			lifeTxt.text = life.ToString();
			// A max of zero or less shows empty bars and avoids dividing by zero.
			if (0 < maxLife)
			{
				progress.fillAmount = Mathf.Clamp01(life * 1.0f / maxLife);
				progressBright.fillAmount = progress.fillAmount;
			}
			else
			{
				progress.fillAmount = 0;
				progressBright.fillAmount = 0;
			}
		}

		/// <summary>
		/// 某个攻击造成伤害
		/// </summary>
		public void DeltaLife(long damage)
		{
			this.life -= damage;

			RefreshLifeBar();

			if (damage > 0)
			{
				++brightCount;
				// Only the first pending hit starts the 0.05s repeat; later hits just extend it
				// through the counter.
				if (1 == brightCount)
				{
					InvokeRepeating("_repeatBrightBar", 0, 0.05f);
				}
			}
			else if (damage < 0)
			{
				SoundMgr.Instance.PlayShot("recover");
			}
		}

		private void _repeatBrightBar()
		{
			progressBright.color = (Color.clear == this.progressBright.color ? Color.white : Color.clear);

			// The counter drops on each clear phase. Two hits give four ticks: white, clear (1),
			// white, clear (0, stop).
			if (Color.clear == this.progressBright.color)
			{
				if (0 == --brightCount)
				{
					CancelInvoke("_repeatBrightBar");
				}
			}
		}
	}
}
