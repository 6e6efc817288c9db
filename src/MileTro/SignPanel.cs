/*
 * Shows a seven-day sign-in grid and the button that claims the current day's reward. ShowInfos
 * wires the controls once, refreshes each day slot from the signing config, and moves the glow to
 * the current day. The reward button works out the day being signed from SignDays and
 * SignLastTime, checks it with CheckCanSigning, and sends an async request. On success it applies
 * the bonus, opens the box dialog, and refreshes that day's slot and the glow. The inited flag
 * lets both Show and Start call ShowInfos without wiring the controls twice.
 */
namespace MileTro
{
    using Ixvera.Common;
    using Ixvera.Gs;
    using Swift;
    using Swift.Lib;
    using Swift.Server;
    using System.Collections.Generic;
    using UnityEngine;
    using UnityEngine.Events;
    using UnityEngine.UI;

    public class SignPanel : MonoBehaviour
    {
        private GameObject[] items;
        private Transform glow;
        private UIGrayBhr rewardBtnGray;
        private MonthCardCtrl monthCardCtrl;
        private bool inited;

        private SigningInfo GetInfo(int dayOfWeek)
        {
            // Config type 1 is used during the player's first signing week and type 2 afterwards;
            // order holds the day 1 to 7. The scan returns null when nothing matches, and
            // RefreshItem then leaves the slot untouched.
            int num = !CommonLayerExtra.SigningIsFirstWeek(PlayerMgr.Instance.Player) ? 2 : 1;
            Dictionary<int, SigningInfo> signingInfos = ConfigMgr.Instance.GetSigningInfos();
            foreach (KeyValuePair<int, SigningInfo> pair in signingInfos)
            {
                SigningInfo info2 = pair.Value;
                if (((info2 != null) && (info2.type == num)) && (info2.order == dayOfWeek))
                {
                    return info2;
                }
            }
            return null;
        }

        /// <summary>
        /// Clamps the day to 1 to items.Length and converts it to a zero-based index. For example,
        /// 0 becomes slot 1 and 9 becomes slot 7.
        /// </summary>
        private GameObject GetItem(int dayOfWeek)
        {
            if (dayOfWeek < 1)
            {
                dayOfWeek = 1;
            }
            if (dayOfWeek > this.items.Length)
            {
                dayOfWeek = this.items.Length;
            }
            return this.items[dayOfWeek - 1];
        }

        private void Init()
        {
            if (!this.inited)
            {
                UICtrlPair component = base.GetComponent<UICtrlPair>();
                this.items = new GameObject[7];
                this.items[0] = component.GetCtrl("Item0");
                this.items[1] = component.GetCtrl("Item1");
                this.items[2] = component.GetCtrl("Item2");
                this.items[3] = component.GetCtrl("Item3");
                this.items[4] = component.GetCtrl("Item4");
                this.items[5] = component.GetCtrl("Item5");
                this.items[6] = component.GetCtrl("Item6");
                this.glow = component.GetCtrlComponent<Transform>("Glow");
                GameObject ctrl = component.GetCtrl("RewardBtn");
                this.rewardBtnGray = ctrl.GetComponent<UIGrayBhr>();
                ctrl.GetComponent<Button>().onClick.AddListener(new UnityAction(this.OnRewardBtn));
                this.monthCardCtrl = component.GetCtrlComponent<MonthCardCtrl>("MonthCard");
                this.inited = true;
            }
        }

        private void OnRewardBtn()
        {
            PlayerData player = PlayerMgr.Instance.Player;
            if (player != null)
            {
                // SignDays % 7 gives the days already signed in the current week, plus one if the
                // player has not signed today. For example, with SignDays 9 and the last sign
                // yesterday, 9 % 7 is 2, so day 3 is requested. A non-empty result from
                // CheckCanSigning is a language id for the refusal message.
                int num = player.Profile.SignDays % 7;
                if (!TimeUtil.IsSameDay(player.Profile.SignLastTime, TimeUtil.GetTime()))
                {
                    num++;
                }
                string descId = CommonLayerExtra.CheckCanSigning(player, num);
                if (!string.IsNullOrEmpty(descId))
                {
                    WarningMgr.Instance.WarningTip(LanguageMgr.Instance.GetValue(descId));
                }
                else
                {
                    Dbase msg = new Dbase();
                    msg.Add("dayOfWeek", num);
                    // The callback captures player and num, so the reply is applied to the same
                    // player and day that were requested.
                    GameSession.Instance.SendAsyn(0xfb5, msg, delegate (Dbase response) {
                        if (RpcResponseUtil.IsSuccessAll(response))
                        {
                            Dbase[] dbaseArray = response.QueryArray<Dbase>("bonus");
                            // The bonus is applied locally from the response first; the box dialog
                            // opens only when the response holds a bonus array.
                            BonusMgr.Instance.DoBonus(player, dbaseArray, string.Empty, new string[0]);
                            if (dbaseArray != null)
                            {
                                DlgUtil.OpenBoxDlg(dbaseArray, null);
                            }
                            // Only the signed day's slot is refreshed; SetCurrentDay then moves
                            // the glow and grays the button.
                            this.RefreshItem(num);
                            this.SetCurrentDay();
                        }
                        else
                        {
                            string strValue = LanguageMgr.Instance.GetResponseDesc(RpcResponseUtil.Desc(response));
                            WarningMgr.Instance.WarningTip(strValue);
                        }
                    }, true, 4000L, false);
                }
            }
        }

        private void RefreshItem(int dayOfWeek)
        {
            Dbase bonus;
            SigningInfo info = this.GetInfo(dayOfWeek);
            if (info != null)
            {
                GameObject item = this.GetItem(dayOfWeek);
                if (null != item)
                {
                    UICtrlPair component = item.GetComponent<UICtrlPair>();
                    if (null != component)
                    {
                        Text countText = component.GetCtrlComponent<Text>("Count");
                        Image image = component.GetCtrlComponent<Image>("Icon");
                        GameObject ctrl = component.GetCtrl("CardItem");
                        if (null != ctrl)
                        {
                            // Both reward variants are hidden first so that only the matching one
                            // shows. If the reward string parses to nothing, both stay hidden and
                            // the count text is unchanged.
                            ctrl.SetActive(false);
                        }
                        GameObject normalItem = component.GetCtrl("NormalItem");
                        if (null != normalItem)
                        {
                            normalItem.SetActive(false);
                        }
                        string str = CommonLayerExtra.CheckHasSigned(PlayerMgr.Instance.Player, dayOfWeek, TimeUtil.GetTime());
                        // Mark1 shows when CheckHasSigned returns an empty string and Mark2 when
                        // it returns any text.
                        component.GetCtrl("Mark1").SetActive(string.IsNullOrEmpty(str));
                        component.GetCtrl("Mark2").SetActive(!string.IsNullOrEmpty(str));
                        Dbase[] bonusLs = BonusUtil.ParseBonusFromString(info.reward, string.Empty);
                        if ((bonusLs != null) && (bonusLs.Length > 0))
                        {
                            // Only the first bonus of the reward string is displayed, with its num
                            // shown as, for example, "x5".
                            bonus = bonusLs[0];
                            int num = bonus.QueryInt("num");
                            int bonusType = bonus.QueryInt("type");
                            // Card rewards use the card's icon, quality and prop sprites looked up
                            // by cardId; any other reward uses the sign bonus icon at its native
                            // size.
                            if (bonusType == (int)BonusType.Card)
                            {
                                ctrl.SetActive(true);
                                UICtrlPair pair2 = ctrl.GetComponent<UICtrlPair>();
                                if (null != pair2)
                                {
                                    int cardId = bonus.QueryInt("cardId");
                                    pair2.GetCtrlComponent<Image>("Icon").sprite = CardsAtlas.Instance.GetSprite(cardId);
                                    pair2.GetCtrlComponent<Image>("Quality").sprite = DlgUtil.GetCardQualitySprite(cardId);
                                    pair2.GetCtrlComponent<Image>("Prop").sprite = DlgUtil.GetCardPropSprite(cardId);
                                }
                            }
                            else
                            {
                                normalItem.SetActive(true);
                                image.sprite = DlgUtil.GetSignBonusIcon(bonus);
                                image.SetNativeSize();
                            }
                            countText.text = "x" + num;
                        }
                    }
                }
            }
        }

        private void SetCurrentDay()
        {
            PlayerData player = PlayerMgr.Instance.Player;
            if (player != null)
            {
                // If the player has signed today, the glow marks the day just signed and the
                // button is grayed. A full week leaves SignDays % 7 at 0, which maps to 7 when
                // SignDays is 7 or more; for example, 14 gives day 7. A zero SignDays gives 0,
                // which GetItem clamps to slot 1.
                int dayOfWeek = 1;
                bool flag = TimeUtil.IsSameDay(player.Profile.SignLastTime, TimeUtil.GetTime());
                if (flag)
                {
                    dayOfWeek = player.Profile.SignDays % 7;
                    if ((player.Profile.SignDays >= 7) && (dayOfWeek == 0))
                    {
                        dayOfWeek = 7;
                    }
                    this.rewardBtnGray.EnableGray(true);
                }
                else
                {
                    // If the player has not signed today, the glow marks the next day. For
                    // example, SignDays 7 gives 0 + 1, so a new week starts at the first slot.
                    dayOfWeek = (player.Profile.SignDays % 7) + 1;
                    this.rewardBtnGray.EnableGray(false);
                }
                GameObject item = this.GetItem(dayOfWeek);
                this.glow.localPosition = item.transform.localPosition;
            }
        }

        public void Show()
        {
            this.ShowInfos();
        }

        private void ShowInfos()
        {
            if (!this.inited)
            {
                this.Init();
            }
            for (int i = 1; i <= 7; i++)
            {
                this.RefreshItem(i);
            }
            this.SetCurrentDay();
            // The month card state is updated on every ShowInfos call.
            this.monthCardCtrl.UpdateState();
        }

        private void Start()
        {
            this.ShowInfos();
        }
    }
}
