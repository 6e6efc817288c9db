/*
 * Runs a four-option skill picker that grays out and disables the options the current card effect
 * cannot cast, then reports the chosen option index through a callback. Awake looks up the
 * controls once and wires each option button to a fixed index. SetData must be called before each
 * use: it stores the callback, clears the selection and sets each option's enabled state.
 * OnItemClick records the index and moves the highlight onto the clicked item. OnConfirmBtn needs
 * a selection, runs the callback and then closes the dialog.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace MileTro
{
	public class SkillQuestionDlg : DlgScript
	{
		public SkillQuestionDlg()
		{
			// -1 means nothing is selected, and OnConfirmBtn refuses to confirm while it holds.
			currentSelect = -1;
		}
		protected override void Awake ()
		{
			base.Awake();
			var com = base.GetComponent<UICtrlPair>();

			confirmBtn = com.GetCtrl("ConfirmBtn");
			ts = com.GetCtrlComponent<TweenScale>("ContentBack");
			selectBack = com.GetCtrl("SelectBack");
			heroItem = com.GetCtrlComponent<Transform>("ItemHero");
			swordItem = com.GetCtrlComponent<Transform>("ItemSword");
			iceItem = com.GetCtrlComponent<Transform>("ItemIce");
			fireItem = com.GetCtrlComponent<Transform>("ItemFire");

			// The fixed indices are hero 1, sword 2, fire 3, ice 4; SetData queries CanCastSkill
			// with the same numbers, and onConfirm receives them.
			heroItem.GetComponent<Button>().onClick.AddListener(() => {
				OnItemClick(1, heroItem);
			});

			swordItem.GetComponent<Button>().onClick.AddListener(() => {
				OnItemClick(2, swordItem);
			});

			fireItem.GetComponent<Button>().onClick.AddListener(() => {
				OnItemClick(3, fireItem);
			});

			iceItem.GetComponent<Button>().onClick.AddListener(() => {
				OnItemClick(4, iceItem);
			});

			heroGrayBhr = heroItem.GetComponent<UIGrayBhr>();
			swordGrayBhr = swordItem.GetComponent<UIGrayBhr>();
			iceGrayBhr = iceItem.GetComponent<UIGrayBhr>();
			fireGrayBhr = fireItem.GetComponent<UIGrayBhr>();

			confirmBtn.GetComponent<Button>().onClick.AddListener(OnConfirmBtn);
		
		}


		void OnEnable()
		{
			if (null != ts)
			{
				// Replays the scale tween every time the object is enabled, so the pop-in runs on
				// each show.
				ts.RePlay(true);
			}
		}

		public void SetData(Ixvera.Gs.CardEffect effect, Action<int> onConfirm)
		{
			// Any early return here keeps the previous callback, selection and gray states.
			if (effect == null)
				return;
			
			var cfc = CombatMgr.Instance.CFCombat;
			if (null == cfc)
				return;

			var cob = cfc.Cob;
			if (cob == null)
				return;
			
			this.onConfirm = onConfirm;

			selectBack.gameObject.SetActive(false);
			currentSelect = -1;

			{
				// A skill that cannot be cast is grayed and its Button is disabled, so it can
				// never reach OnItemClick or be confirmed.
				var canUse = effect.CanCastSkill(1);
				heroGrayBhr.EnableGray(!canUse);
				heroItem.GetComponent<Button>().enabled=canUse;
			}
			{
				var canUse = effect.CanCastSkill(2);
				swordGrayBhr.EnableGray(!canUse);
				swordGrayBhr.GetComponent<Button>().enabled=canUse;
			}
			{
				var canUse = effect.CanCastSkill(4);
				iceGrayBhr.EnableGray(!canUse);
				iceGrayBhr.GetComponent<Button>().enabled=canUse;
			}
			{
				var canUse = effect.CanCastSkill(3);
				fireGrayBhr.EnableGray(!canUse);
				fireGrayBhr.GetComponent<Button>().enabled=canUse;
			}
		}

		private void OnItemClick(int index, Transform item)
		{
			// Clicking the option that is already selected changes nothing.
			if (currentSelect == index)
				return;
			
			if (!selectBack.activeSelf)
				selectBack.SetActive(true);
			
			currentSelect = index;
			// The highlight is moved to the world position of the clicked item.
			selectBack.transform.position = item.position;
		}

		private void OnConfirmBtn()
		{
			if (currentSelect == -1)
			{
				// With no selection, shows a localized tip and leaves the dialog open.
				WarningMgr.Instance.WarningTip(LanguageMgr.Instance.GetValue("SkillQuestionTip1"));
				return;
			}
				
			// Call Back
			if (onConfirm != null)
				onConfirm(currentSelect);

			// The callback runs before the dialog closes.
			DlgMgr.Instance.CloseDlg("SkillQuestionDlg");
		}

		private Action<int> onConfirm;

		private GameObject confirmBtn;

		private TweenScale ts;

		private GameObject selectBack;

		private List<Transform> items;

		private Transform heroItem;

		private Transform swordItem;

		private Transform iceItem;

		private Transform fireItem;

		private UIGrayBhr heroGrayBhr;

		private UIGrayBhr swordGrayBhr;

		private UIGrayBhr iceGrayBhr;

		private UIGrayBhr fireGrayBhr;

		private int currentSelect;
	}
}
