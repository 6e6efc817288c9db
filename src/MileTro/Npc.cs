/*
 * Two card-selection dialogs. SelectCardDlg shows two cards. A click on either panel sends that
 * card and a zero-based stage index to the server as request 4010. On full success it closes
 * itself and tells an open SelectCardCombatDlg to resume selecting. SelectCardInfoDlg shows one
 * card's details: SetData stores the card id, flags and callbacks, then SetInfo fills texts,
 * icons, level progress, portrait, skill items and attack bonus from player and config data, and
 * skill items call SetInfo back through onRefresh to redraw the view.
 */
using UnityEngine;
using UnityEngine.UI;

namespace MileTro
{
    /// <summary>
    /// Offers a choice between two cards and reports the pick to the server.
    /// </summary>
    public class SelectCardDlg : MonoBehaviour
    {
        private SelectCardCtrlBhr cardCtrl1;
        private SelectCardCtrlBhr cardCtrl2;
        private GameObject cardPanel1;
        private GameObject cardPanel2;
        private GameObject closeOb;

        /// <summary>
        /// Card ids cached by SetData so the click handlers can send them later; they stay zero
        /// until SetData runs.
        /// </summary>
        private int card1;
        private int card2;
        /// <summary>
        /// One-based stage number; SelectCard subtracts one before sending it.
        /// </summary>
        private int currentSelectStage;

        /// <summary>
        /// Resolves named children through UICtrlPair and wires the clicks. SetData uses cardCtrl1
        /// and cardCtrl2, so it must be called after Awake has run.
        /// </summary>
        void Awake()
        {
            UICtrlPair ctrls = GetComponent<UICtrlPair>();

            cardCtrl1 = ctrls.GetCtrlComponent<SelectCardCtrlBhr>("Card1");
            cardCtrl2 = ctrls.GetCtrlComponent<SelectCardCtrlBhr>("Card2");

            cardPanel1 = ctrls.GetCtrl("Panel1");
            cardPanel2 = ctrls.GetCtrl("Panel2");
            closeOb = ctrls.GetCtrl("CloseBtn");

            // The listeners sit on the whole panels, so a click anywhere on a panel picks its
            // card.
            ClickTriggerListener.Get(cardPanel1).onPointerClick.AddListener(d =>
            {
                OnClickCard1();
            });
            ClickTriggerListener.Get(cardPanel2).onPointerClick.AddListener(d =>
            {
                OnClickCard2();
            });
            closeOb.GetComponent<UnityEngine.UI.Button>().onClick.AddListener(OnClickClose);
        }

        /// <summary>
        /// Stores the ids and stage for the click handlers and pushes each id to its card control
        /// for display.
        /// </summary>
        public void SetData(int card1, int card2,int currentSelectStage)
        {
            this.currentSelectStage = currentSelectStage;
            this.card1 = card1;
            this.card2 = card2;
            cardCtrl1.SetData(card1);
            cardCtrl2.SetData(card2);
        }

        void OnClickCard1()
        {
            SelectCard(card1);
        }

        void OnClickCard2()
        {
            SelectCard(card2);
        }

        private void SelectCard(int cardId)
        {
            var dbase = new Swift.Lib.Dbase();
            // The server receives a zero-based index, so stage 1 is sent as index 0 and stage 3 as
            // index 2.
            int index = currentSelectStage - 1;
            dbase.Add("index",index);
            dbase.Add("card", cardId);

            // Only a response that IsSuccessAll accepts changes the UI; any other response leaves
            // this dialog open, so the player can pick again.
            GameSession.Instance.SendAsyn((ushort)4010, dbase, (response) =>
            {
                if (Swift.Server.RpcResponseUtil.IsSuccessAll(response))
                {
                    // The combat dialog is optional; the null checks let a successful pick just
                    // close this dialog when no SelectCardCombatDlg is found or it lacks the
                    // component.
                    DlgMgr.Instance.CloseDlg("SelectCardDlg");
                    var combatGo = DlgMgr.Instance.FindDlg("SelectCardCombatDlg");
                    if (null != combatGo)
                    {
                        var combatDlg = combatGo.GetComponent<SelectCardCombatDlg>();
                        if (null != combatDlg)
                        {
                            // SetSelectingCards runs before StartSelectCard, in that order, on
                            // each successful pick.
                            combatDlg.SetSelectingCards();
                            combatDlg.StartSelectCard();
                        }
                    }
                }
            }, true, 4000L, false);
        }

        /// <summary>
        /// Closing sends nothing to the server, so the stage stays unpicked.
        /// </summary>
        void OnClickClose()
        {
            DlgMgr.Instance.CloseDlg("SelectCardDlg");
        }

    }
    /// <summary>
    /// Detail view for one card, with level progress, skills and attack bonus, opened with
    /// caller-supplied callbacks.
    /// </summary>
    public class SelectCardInfoDlg : DlgScript {
        Text caption;

        Text qualityText;
        Text levelText;
        Image quality;
        Image portrait;
        Transform monster;

        GameObject propNone;
        GameObject propFire;
        GameObject propIce;
        GameObject mask;

        Image progress;
        Text progressText;
        Text progressMaxText;
        GameObject progressFull;
        GameObject fullBar;
        GameObject progressMax;

        GameObject monsterItem;
        GameObject propPrefab;
        GameObject upgradeBtn;
        GameObject equipBtn;
        GameObject unEquipBtn;

        Text coinText;
        Text runeText;
        Text attackTxt;

        TweenScale panelTs;
        TweenPosition runeTp;
        /// <summary>
        /// Exactly three skill slots, filled in Awake from Skill_1 to Skill_3; SetInfo passes each
        /// its slot index.
        /// </summary>
        SelectCardSkillItemCtrl[] skills = new SelectCardSkillItemCtrl[3];

        int cardId;
        /// <summary>
        /// Options stored by SetData along with the callbacks.
        /// </summary>
        bool canUpgrade;
        bool canEquip;
        bool canUnEquip;

        /// <summary>
        /// Callbacks may be null; OnCloseBtn checks onCloseEvent before calling it.
        /// </summary>
        System.Action onCloseEvent;
        System.Action onEquipEvent;
        System.Action onUnEquipEvent;

        /// <summary>
        /// Base setup runs first, then named children are resolved once and cached for SetInfo.
        /// </summary>
        override protected void Awake()
        {
            base.Awake();

            UICtrlPair ctrls = GetComponent<UICtrlPair>();

            panelTs = ctrls.GetCtrlComponent<TweenScale>("Panel");
            runeTp = ctrls.GetCtrlComponent<TweenPosition>("Rune");

            caption = ctrls.GetCtrlComponent<Text>("Caption");
            qualityText = ctrls.GetCtrlComponent<Text>("QualityText");
            levelText = ctrls.GetCtrlComponent<Text>("Level");
            monster = ctrls.GetCtrlComponent<Transform>("Monster");
            quality = ctrls.GetCtrlComponent<Image>("Quality");
            portrait = ctrls.GetCtrlComponent<Image>("Portrait");
           
            propNone = ctrls.GetCtrl("Prop_None");
            propFire = ctrls.GetCtrl("Prop_Fire");
            propIce = ctrls.GetCtrl("Prop_Ice");
            mask = ctrls.GetCtrl("Mask");

            attackTxt = ctrls.GetCtrlComponent<Text>("Attack");

            skills[0] = ctrls.GetCtrlComponent<SelectCardSkillItemCtrl>("Skill_1");
            skills[1] = ctrls.GetCtrlComponent<SelectCardSkillItemCtrl>("Skill_2");
            skills[2] = ctrls.GetCtrlComponent<SelectCardSkillItemCtrl>("Skill_3");
            // A skill item that refreshes redraws the whole dialog, so the level, progress and
            // attack texts stay in step with it.
            skills[0].onRefresh = SetInfo;
            skills[1].onRefresh = SetInfo;
            skills[2].onRefresh = SetInfo;

            progress = ctrls.GetCtrlComponent<Image>("Progress");
            progressText = ctrls.GetCtrlComponent<Text>("ProgressText");
            progressMaxText = ctrls.GetCtrlComponent<Text>("ProgressMaxText");
            progressFull = ctrls.GetCtrl("ProgressFull");
            progressMax = ctrls.GetCtrl("ProgressMax");
            fullBar = ctrls.GetCtrl("FullBar");

            // The backdrop and the close button share OnCloseBtn, so both run the close callback.
            ClickTriggerListener.Get(ctrls.GetCtrl("Back")).onPointerClick.AddListener(data => {
                OnCloseBtn();
            });
            ctrls.GetCtrlComponent<Button>("CloseBtn").onClick.AddListener(OnCloseBtn);

            // Holds the same "Monster" control that monster holds as a Transform, here kept as a
            // GameObject.
            monsterItem = ctrls.GetCtrl("Monster");
            upgradeBtn = ctrls.GetCtrl("UpgradeBtn");
            equipBtn = ctrls.GetCtrl("EquipBtn");
            unEquipBtn = ctrls.GetCtrl("UnEquipBtn");
            coinText = ctrls.GetCtrlComponent<Text>("Coin");
            runeText = ctrls.GetCtrlComponent<Text>("RuneText");
        }

        /// <summary>
        /// 设置数据
        /// </summary>
        public void SetData(int cardId, bool canUpgrade, bool canEquip = false, bool canUnEquip = false, System.Action onCloseEvent = null, System.Action onEquipEvent = null, System.Action onUnEquipEvent = null, bool isPvp = false)
        {
            // Fields are set before SetInfo because SetInfo reads cardId rather than taking it as
            // an argument.
            this.cardId = cardId;
            this.canUpgrade = canUpgrade;
            this.canEquip = canEquip;
            this.canUnEquip = canUnEquip;
            this.onCloseEvent = onCloseEvent;
            this.onEquipEvent = onEquipEvent;
            this.onUnEquipEvent = onUnEquipEvent;
            SetInfo();
        }

        /// <summary>
        /// On show, both tweens replay from the start. On hide, skill animations are reset and this
        /// component's coroutines stop, so nothing keeps running while hidden.
        /// </summary>
        override protected void OnSetActiveByStyle(bool active)
        {
            if (active)
            {
                panelTs.RePlay(true);
                runeTp.RePlay(true);
            }
            else
            {
                for (int i = 0; i < skills.Length; i ++ )
                {
                    skills[i].ResetAnimation();
                }

                StopAllCoroutines();
            }
        }

        /// <summary>
        /// 设置信息
        /// </summary>
        void SetInfo()
        {
            var player = PlayerMgr.Instance.Player;
            // Without a player it returns before touching anything, leaving the previous content
            // on screen.
            if(null == player)
            {
                return;
            }

            // Rune count is set before the card lookup, so it updates even when the card id has no
            // config entry.
            runeText.text = player.Profile.Rune.ToString();

            var card = ConfigMgr.Instance.GetCard(cardId);
            if(null == card)
            {
                return;
            }       

            int skillLevel = CommonLayerExtra.GetSelectCardLevel(cardId);
            int maxLevel = Ixvera.Common.GlobalConst.GetCardMaxLevel(card.rarity);
            int quantity = 0;

            caption.text = LanguageMgr.Instance.GetValue(card.name);
            qualityText.text = DlgUtil.GetCardQualityDesc(card.rarity);
            quality.sprite = DlgUtil.GetCardQualitySprite(cardId);
            // At most one property icon is active: the one matching the card's property type, or
            // none if the type is another value.
            propNone.SetActive(Ixvera.Common.PropertyType.None == card.propertyType);
            propFire.SetActive(Ixvera.Common.PropertyType.Fire == card.propertyType);
            propIce.SetActive(Ixvera.Common.PropertyType.Ice == card.propertyType);

            levelText.text = skillLevel.ToString();

            var upgradeNumber = Ixvera.Common.GlobalConst.GetUpgradeRequireCards(card.rarity);
          
            // Below max level the bar shows progress toward the next level. With quantity 0 and a
            // requirement of 10, the fill is 0, the text reads "0/10" and the full markers stay
            // hidden.
            if (skillLevel < maxLevel)
            {
                int maxUpgradeNumber = upgradeNumber[skillLevel - 1];
                progressMax.SetActive(false);
                progress.gameObject.SetActive(quantity < maxUpgradeNumber);
                // Multiplying by 1.0f forces float division; integer division would give 0 for any
                // quantity below the requirement.
                progress.fillAmount = 1.0f * quantity / maxUpgradeNumber;
                progressFull.SetActive(quantity >= maxUpgradeNumber);
                fullBar.SetActive(quantity >= maxUpgradeNumber);
                progressText.gameObject.SetActive(true); ;
                progressText.text = string.Format("{0}/{1}", quantity, maxUpgradeNumber);
            }
            else
            {
                // At max level the bar markers are replaced by the localized "FullLevel" label.
                progressMax.SetActive(true);
                progressFull.SetActive(false);
                fullBar.SetActive(false);
                progressText.gameObject.SetActive(false);
                progressMaxText.text = LanguageMgr.Instance.GetValue("FullLevel");
            }
            
            portrait.sprite = CardsAtlas.Instance.GetSprite(cardId);

            for (int i = 0; i < skills.Length; i ++ )
            {
                if(null != skills[i])
                {
                    skills[i].SetData(cardId, i);
                }
            }

            // Each refresh clears the coin text and hides all three action buttons.
            coinText.text = string.Empty;
            upgradeBtn.SetActive(false);
            equipBtn.SetActive(false);
            unEquipBtn.SetActive(false);

            var extraProps = card.extraProps;
            if(null != extraProps)
            {
                // Skill level is one-based while the attack array is zero-based, so level 3 reads
                // attack[2].
                int currentLevel = skillLevel - 1;
                var attack = extraProps.QueryIntArray("attack");
                if(null!=attack)
                {                       
                    var attackValue = Ixvera.Gs.CombatUtil.SafeAccessArray<int>(attack, currentLevel);
                    var attackTxtValue = "+" + attackValue.ToString();

                    // Shown with a leading plus, so 25 becomes "+25". If extraProps or the attack
                    // array is missing, the previous text stays.
                    attackTxt.text = attackTxtValue;
                }

            }


        }

        /// <summary>
        /// Runs the caller's close callback before the dialog is disabled by name through
        /// EnableDlg, unlike SelectCardDlg, which calls CloseDlg.
        /// </summary>
        void OnCloseBtn()
        {
            if(null != onCloseEvent)
            {
                onCloseEvent();
            }
            DlgMgr.Instance.EnableDlg("SelectCardInfoDlg", false);
        }
    }
}
