/*
 * Drives one combat card widget from a CombatCardData: it draws the art, rarity and property look
 * once, keeps the energy bar and counter in step with the card's energy, and slides the card in or
 * out when its skill is ready or triggered. SetData subscribes to the data's buff events and calls
 * SetBasicInfo, then Refresh. Refresh, ChangeEnergy and the buff handlers all read the current
 * Data rather than a copy. Refresh waits 0.2 s, animates any energy gain, then decides show or
 * hide. Start prepares the flash materials that the energy flash pulse later writes to.
 */
using Ixvera.Common;
using Ixvera.Gs;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
namespace MileTro
{
    public class CCard : CObject
    {
        /// <summary>
        /// Set only through SetData; most methods return early or do nothing while it is null.
        /// </summary>
        public CombatCardData Data { get; private set; }
        /// <summary>
        /// Called by OnClick for both real pointer clicks and InvokeClick; it may be left null, in
        /// which case clicks do nothing.
        /// </summary>
        public Action onClick;
        private Image cardImg;
        private Image propertyImg;
        private Image cardLight;//卡牌ui表里的光
        private Image noneType;//无属性标签
        /// <summary>
        /// Indexed by the value from GetEnergyFrameLv: 0 is CopperLevel, 1 is SilverLevel and 2 is
        /// GoldLevel, as filled in Awake.
        /// </summary>
        private GameObject[] energyFrames;
        private Text procText;
        private Image energyBar;
        private Image fullImg;
        private GameObject energyOb;
        private GameObject energyLabel;
        private Text energyLabelTxt;
        private Gradient energyLabelGradient;
        private Animator energyLabelAnimator;
        private Image energyBoard;
        private TweenAnchoredPosition tween;
        private GameObject reduceEnergyShield;//减能量的防护罩
        private Text reduceEnergyRoundTxt;//减能量防护罩的标签
        /// <summary>
        /// Filled only by SetBasicInfo when a skill config is found; otherwise it keeps its earlier
        /// value.
        /// </summary>
        private string desc;
        private bool isShow;
        private CardSkillInfo skillInfo;
        /// <summary>
        /// Non-null while a delayed refresh is pending, so repeated Refresh calls inside that
        /// window merge into one pass.
        /// </summary>
        private Coroutine refreshCoroutine;
        /// <summary>
        /// Energy seen at the end of the last refresh pass; the next pass animates only the gain
        /// above it.
        /// </summary>
        private int lastEnergy;
        private Transform energyTrans;
        private GameObject objCache;
        public Transform EnergyFlyPos { get; private set; }
        #region Properties
        public string Desc
        {
            get
            {
                return desc;
            }
        }
        public bool IsShow
        {
            get
            {
                return isShow;
            }
        }
        #endregion
        /// <summary>
        /// Looks up every child control by name through UICtrlPair, so the prefab must have all
        /// these names. It also routes pointer clicks on the card's own object to OnClick.
        /// </summary>
        private void Awake()
        {
            objCache = this.gameObject;
            UICtrlPair ucp = this.GetComponent<UICtrlPair>();
            procText = ucp.GetCtrlComponent<Text>("ProcText");
            energyBar = ucp.GetCtrlComponent<Image>("EnergyBar");
            cardImg = ucp.GetCtrlComponent<Image>("Card");
            propertyImg = ucp.GetCtrlComponent<Image>("TypeIcon");
            fullImg = ucp.GetCtrlComponent<Image>("FullImg");
            energyOb = ucp.GetCtrl("Energy");
            energyTrans = ucp.GetCtrlComponent<Transform>("Energy");
            cardLight = ucp.GetCtrlComponent<Image>("CardLight");
            noneType = ucp.GetCtrlComponent<Image>("NoneType");
            EnergyFlyPos = ucp.GetCtrlComponent<Transform>("EnergyFlyPos");
            energyFrames = new GameObject[3];
            energyFrames[0] = ucp.GetCtrl("CopperLevel");
            energyFrames[1] = ucp.GetCtrl("SilverLevel");
            energyFrames[2] = ucp.GetCtrl("GoldLevel");
            energyBoard = ucp.GetCtrlComponent<Image>("EnergyBoard");
            tween = this.GetComponent<TweenAnchoredPosition>();
            energyLabel = ucp.GetCtrl("EnergyLabel");
            energyLabelTxt = energyLabel.GetComponent<Text>();
            energyLabelGradient = energyLabel.GetComponent<Gradient>();
            energyLabelAnimator = energyLabel.GetComponent<Animator>();
            reduceEnergyShield = ucp.GetCtrl("ReduceShield");
            reduceEnergyRoundTxt = ucp.GetCtrlComponent<Text>("ReduceRound");//减能量防护罩的标签
            EventTriggerListener.Get(objCache).onPointerClick.AddListener(delegate (PointerEventData d)
            {
                OnClick();
            });
        }
        /// <summary>
        /// 用卡数据初始化
        /// </summary>
        /// <param name="data"></param>
        public void SetData(CombatCardData data)
        {
            if (data == null)
            {
                return;
            }
            // Detaches the handlers from the previous data so its buff events stop reaching this
            // widget. A null argument returns above and keeps the old data and its subscriptions.
            if (Data != null)
            {
                Data.onAddBuff -= OnAddBuff;
                Data.onRemoveBuff -= OnRemoveBuff;
                Data.onRefreshBuffRound -= OnRefreshBuffRound;
            }
            Data = data;
            // Looked up before SetBasicInfo because that method reads skillInfo for the
            // description and energy visibility.
            skillInfo = ConfigMgr.Instance.GetCardSkill(Data.Info.skill);
            data.onAddBuff += OnAddBuff;
            data.onRemoveBuff += OnRemoveBuff;
            data.onRefreshBuffRound += OnRefreshBuffRound;
            // Hidden on every rebind; a buff event shows it again later.
            reduceEnergyShield.SetActive(false);
            SetBasicInfo();
            Refresh();
        }
        /// <summary>
        /// The energy argument only feeds the floating label; the bar itself is redrawn from Data
        /// by Refresh. When bySkill is true, the label is shown and the bar flashes.
        /// </summary>
        public void ChangeEnergy(int energy, bool bySkill)
        {
            Refresh();
            if (bySkill)
            {
                ShowEnergyLabel(energy);
                StartCoroutine(_FlashEnergy());
            }
        }
        #region  buff
        /// <summary>
        /// Only buff id 1 is handled; it drives the shield overlay and its round counter, and any
        /// other id is ignored.
        /// </summary>
        private void OnAddBuff(int buff, int round)
        {
            if (buff == 1)
            {
                ShowEnergyShield(round);
            }
        }
        private void OnRemoveBuff(int buff)
        {
            if (buff == 1)
            {
                HideEnergyShield();
            }
        }
        private void OnRefreshBuffRound(int buff, int round)
        {
            if (buff == 1)
            {
                reduceEnergyRoundTxt.text = round.ToString();
            }
        }
        #endregion
        public void FlashEnergy()
        {
            StartCoroutine(_FlashEnergy());
        }
        /// <summary>
        /// Runs once after Awake, so the flash materials exist before any FlashEnergy pulse writes
        /// to them.
        /// </summary>
        void Start()
        {
            SetEnergyMaterial();
        }

        /// <summary>
        /// 设置卡牌的基本信息属性，只设置一次就可以了，后续的操作调用Refresh
        /// </summary>
        private void SetBasicInfo()
        {
            if (Data == null)
            {
                return;
            }
            // Property type picks the label gradient and the pair of bar sprites: energyBar is the
            // filling bar and fullImg is shown when energy is full. Any type other than Fire or
            // Ice gets the third set.
            cardImg.sprite = CardsAtlas.Instance.GetSprite(Data.Id);
            if (Data.Info.propertyType == PropertyType.Fire)
            {
                energyLabelGradient.topColor = ColorDefine.FireTopColor;
                energyLabelGradient.bottomColor = ColorDefine.FireDownColor;
                energyBar.sprite = UIPublicAtlas.Instance.GetSprite("进度条_火元素A");
                fullImg.sprite = UIPublicAtlas.Instance.GetSprite("进度条_火元素B");
            }
            else if (Data.Info.propertyType == PropertyType.Ice)
            {
                energyLabelGradient.topColor = ColorDefine.IceTopColor;
                energyLabelGradient.bottomColor = ColorDefine.IceDownColor;
                energyBar.sprite = UIPublicAtlas.Instance.GetSprite("进度条_冰元素A");
                fullImg.sprite = UIPublicAtlas.Instance.GetSprite("进度条_冰元素B");
            }
            else
            {
                energyLabelGradient.topColor = ColorDefine.NoneTopColor;
                energyLabelGradient.bottomColor = ColorDefine.NoneDownColor;
                energyBar.sprite = UIPublicAtlas.Instance.GetSprite("进度条_无属性A");
                fullImg.sprite = UIPublicAtlas.Instance.GetSprite("进度条_无属性B");
            }
            //主属性图标
            propertyImg.sprite = DlgUtil.GetPropertyPowerImage(Data.Info.propertyType);
            // The label is enabled from Data.Passive, while its sprite comes from the rarity
            // switch below.
            noneType.enabled = Data.Passive;
            // Only rarities 1 to 4 set sprites; any other value leaves the glow and the label with
            // their earlier sprites.
            switch (Data.Info.rarity)
            {
                case 1:
                    cardLight.sprite = UIPublicAtlas.Instance.GetSprite("卡片_白色");
                    noneType.sprite = UIPublicAtlas.Instance.GetSprite("无属性_白");
                    break;
                case 2:
                    cardLight.sprite = UIPublicAtlas.Instance.GetSprite("卡片_蓝色");
                    noneType.sprite = UIPublicAtlas.Instance.GetSprite("无属性_藍");
                    break;
                case 3:
                    cardLight.sprite = UIPublicAtlas.Instance.GetSprite("卡片_紫色");
                    noneType.sprite = UIPublicAtlas.Instance.GetSprite("无属性_紫");
                    break;
                case 4:
                    cardLight.sprite = UIPublicAtlas.Instance.GetSprite("卡片_橙色");
                    noneType.sprite = UIPublicAtlas.Instance.GetSprite("无属性_橙");
                    break;
            }
            //能量边框等级：
            int lv = GetEnergyFrameLv(Data.Info.rarity, Data.Level);
            for (int i = 0; i < energyFrames.Length; i++)
            {
                energyFrames[i].SetActive(i == lv);
            }
            //技能描述
            if (skillInfo != null)
            {
                if (!string.IsNullOrEmpty(skillInfo.specialDesc))
                {
                    int totalAttack = 0;
                    // The total attack passed to the combat description comes from the selected
                    // cards when the input type is 6. For other types it comes from the profile's
                    // combat card index, with the flag set when the type is 5.
                    if (CFCob.Cob.Input.Type == 6)
                    {
                        totalAttack = CardUtil.GetSelectCardsAttack(PlayerMgr.Instance.Player);
                    }
                    else
                    {
                        int combatCardIndex = PlayerMgr.Instance.Player.Profile.CombatCardIndex;
                        totalAttack = CardUtil.GetCardsTotalAttack(PlayerMgr.Instance.Player, combatCardIndex, CFCob.Cob.Input.Type == 5);
                    }
                    desc = DlgUtil.GetCardSkillCombatDesc(Data, skillInfo.specialDesc, totalAttack);
                }
                else
                {
                    desc = DlgUtil.GetCardSkillDesc(Data.Id, Data.SkillLevel, CFCob.Cob.Prop.SwordLevel, false, 0);
                }
                //能量
                energyOb.SetActive(!skillInfo.passive);
                procText.gameObject.SetActive(!skillInfo.passive);
            }
        }
        /// <summary>
        /// Level thresholds shrink as the type value rises: the top frame starts above 16, 14, 12
        /// or 10 for types 1 to 4. Unknown types always give 0.
        /// </summary>
        private int GetEnergyFrameLv(int type, int level)
        {
            switch (type)
            {
                case 1:
                    if (level <= 8)
                        return 0;
                    else if (level <= 16)
                        return 1;
                    else
                        return 2;
                case 2:
                    if (level <= 7)
                        return 0;
                    else if (level <= 14)
                        return 1;
                    else
                        return 2;
                case 3:
                    if (level <= 6)
                        return 0;
                    else if (level <= 12)
                        return 1;
                    else
                        return 2;
                case 4:
                    if (level <= 5)
                        return 0;
                    else if (level <= 10)
                        return 1;
                    else
                        return 2;
                default:
                    break;
            }
            return 0;
        }

        /// <summary>
        /// Does not redraw at once. It starts RefreshBySecond unless one is already waiting, so
        /// several calls within 0.2 s produce one redraw from the latest Data.
        /// </summary>
        public void Refresh()
        {
            if (Data == null)
            {
                return;
            }
            if (refreshCoroutine == null)
            {
                refreshCoroutine = StartCoroutine(RefreshBySecond());
            }
        }

        IEnumerator RefreshBySecond()
        {
            yield return new WaitForSeconds(0.2f);
            if (Data == null)
                yield break;
            // Only a gain is animated; a drop or no change goes straight to SetCardInfo. Example:
            // lastEnergy 2, Energy 5, MaxEnergy 10 tweens the fill from 0.2 to 0.5, with the text
            // counting 2/10 up to 5/10. SetCardInfo then writes the exact values and the full
            // state.
            int energyDiff = Data.Energy - lastEnergy;
            if (null != objCache && energyDiff > 0)
            {
                // A MaxEnergy of zero maps to 0 to avoid dividing by zero.
                float startVal = Data.MaxEnergy == 0 ? 0f : (lastEnergy * 1f / Data.MaxEnergy);
                float endVal = Data.MaxEnergy == 0 ? 0f : (Data.Energy * 1f / Data.MaxEnergy);
                sTweenUtil.ValueTo(objCache, startVal, endVal, 0.2f, (pv) =>
                {
                    int num = (int)(Data.MaxEnergy * pv);
                    if (null != procText && Data != null)
                    {
                        procText.text = string.Format("{0}/{1}", num, Data.MaxEnergy);
                    }
                    if (null != energyBar)
                    {
                        energyBar.fillAmount = Mathf.Clamp01(pv);
                    }
                }, () =>
                {
                    SetCardInfo();
                });
            }
            else
            {
                SetCardInfo();
            }
            // These run right after the tween starts, not when it ends, so the show or hide choice
            // and lastEnergy use the new energy at once.
            ShowOrHide();
            lastEnergy = Data.Energy;
            refreshCoroutine = null;
        }

        private void SetCardInfo()
        {
            if (Data == null) return;
            if (null != procText)
            {
                procText.text = string.Format("{0}/{1}", Data.Energy, Data.MaxEnergy);
            }
            // The fill is clamped to 0..1, so energy above MaxEnergy still draws a full bar while
            // the text shows the raw numbers.
            float val = Data.MaxEnergy == 0 ? 0f : (Data.Energy * 1f / Data.MaxEnergy);
            if (null != energyBar)
            {
                energyBar.fillAmount = Mathf.Clamp01(val);
            }
            if (null != fullImg)
            {
                fullImg.enabled = Data.IsEnergyFull;
            }
        }
        private void ShowOrHide()
        {
            // The sound plays only on the change from hidden to shown, not on every refresh while
            // it stays ready.
            if (NeedShow() && !isShow)
            {
                SoundMgr.Instance.PlayShot("skillCd");
                Show();
            }
            else if (!NeedShow() && isShow)
            {
                Hide();
            }
        }
        /// <summary>
        /// An active skill is ready when energy is full. A passive one asks its effect whether it
        /// triggers. A card with no effect never shows.
        /// </summary>
        private bool NeedShow()
        {
            if (Data != null && Data.Effect != null)
            {
                if (!Data.Effect.Passive)
                {
                    return Data.IsEnergyFull;
                }
                else
                {
                    //特效
                    return Data.Effect.CheckTrigger();
                }
            }
            return false;
        }
        /// <summary>
        /// isShow tracks the intended state even when no tween component is present.
        /// </summary>
        private void Show()
        {
            isShow = true;
            if (null != tween)
            {
                tween.PlayForward();
            }
        }
        private void Hide()
        {
            isShow = false;
            if (null != tween)
            {
                tween.PlayReverse();
            }
        }

        /// <summary>
        /// 减能量的防护罩
        /// </summary>
        private void ShowEnergyShield(int round)
        {
            // Each new buff replays the alpha and scale tweens from the start, even if the shield
            // is already visible.
            if (!reduceEnergyShield.activeInHierarchy)
            {
                reduceEnergyShield.SetActive(true);
            }
            TweenAlpha ta = reduceEnergyShield.GetComponent<TweenAlpha>();
            if (null != ta)
            {
                ta.RePlay(true);
            }
            TweenScale ts = reduceEnergyShield.GetComponent<TweenScale>();
            if (null != ts)
            {
                ts.RePlay(true);
            }
            reduceEnergyRoundTxt.text = round.ToString();
        }
        /// <summary>
        /// The object stays active; only the tweens are reversed and the round text is cleared.
        /// </summary>
        private void HideEnergyShield()
        {
            TweenAlpha ta = reduceEnergyShield.GetComponent<TweenAlpha>();
            if (null != ta)
            {
                ta.PlayReverse();
            }
            TweenScale ts = reduceEnergyShield.GetComponent<TweenScale>();
            if (null != ts)
            {
                ts.PlayReverse();
            }
            reduceEnergyRoundTxt.text = string.Empty;
        }
        /// <summary>
        /// Applies the flash setup to the energy board, the Energy image and each direct child
        /// image. These are the same images whose _FlashAmount SetEnergyFlashAmount later sets.
        /// </summary>
        private void SetEnergyMaterial()
        {
            DlgUtil.SetImageFlash(energyBoard);
            Image barImg = energyTrans.GetComponent<Image>();
            if (null != barImg)
            {
                DlgUtil.SetImageFlash(barImg);
            }
            //变化的bar
            foreach (Transform item in energyTrans)
            {
                Image img = item.GetComponent<Image>();
                if (null != img)
                {
                    DlgUtil.SetImageFlash(img);
                }
            }
        }
        /// <summary>
        /// Writes the value on each image's material, so every prepared image moves together.
        /// </summary>
        private void SetEnergyFlashAmount(float amount)
        {
            if (null != energyBoard)
            {
                energyBoard.material.SetFloat("_FlashAmount", amount);
            }
            Image barImg = energyTrans.GetComponent<Image>();
            if (null != barImg)
            {
                barImg.material.SetFloat("_FlashAmount", amount);
            }
            //变化的bar
            foreach (Transform item in energyTrans)
            {
                Image img = item.GetComponent<Image>();
                if (null != img)
                {
                    img.material.SetFloat("_FlashAmount", amount);
                }
            }
        }
        /// <summary>
        /// One pulse lasts about 0.5 s: the flash rises 0 to 1 over 0.25 s, holds through the wait,
        /// then falls back over another 0.25 s.
        /// </summary>
        IEnumerator _FlashEnergy()
        {
            if (null != objCache)
            {
                sTweenUtil.Value0To1(objCache, 0.25f, (t) =>
                {
                    SetEnergyFlashAmount(t);
                }, null);
                yield return new WaitForSeconds(0.25f);
                sTweenUtil.Value1To0(objCache, 0.25f, (t) =>
                {
                    SetEnergyFlashAmount(t);
                }, null);
            }
        }
        /// <summary>
        /// A positive value shows a plus sign, and a negative value prints its own minus sign with
        /// the reduce sound. Zero plays the shield sound. The animator trigger plays the label in
        /// every case.
        /// </summary>
        private void ShowEnergyLabel(int energy)
        {
            if (energy > 0)
            {
                energyLabelTxt.text = "+" + energy;
            }
            else if (energy == 0)
            {
                energyLabelTxt.text = "-" + energy;
                SoundMgr.Instance.PlayShot("EnergyShield");
            }
            else
            {
                energyLabelTxt.text = energy.ToString();
                SoundMgr.Instance.PlayShot("EnergyReduce");
            }
            energyLabelAnimator.SetTrigger("On");
        }
        /// <summary>
        /// 触发卡牌点击
        /// </summary>
        public void InvokeClick()
        {
            OnClick();
        }
        /// <summary>
        /// 卡牌被点击
        /// </summary>
        private void OnClick()
        {
            if (null != onClick)
            {
                onClick();
            }
        }
        /// <summary>
        /// 隔一段时间显示隐藏卡牌特效(不可计算特效触发隐藏)
        /// </summary>
        /// <returns></returns>
        public IEnumerator AutoShowHide()
        {
            Show();
            yield return new WaitForSeconds(2f);
            if (!NeedShow())
            {
                Hide();
            }
        }
        /// <summary>
        /// msg is empty when there is no data or effect. A passive skill returns false with a
        /// localized message. Otherwise the effect decides and fills msg from the args copied into
        /// an array.
        /// </summary>
        public bool CheckCastSkill(List<int> args, out string msg)
        {
            msg = string.Empty;
            if (Data == null || Data.Effect == null)
            {
                return false;
            }
            if (Data.Effect.Passive)
            {
                msg = LanguageMgr.Instance.GetValue("PassiveSkillCanNotCast");
                return false;
            }
            return Data.Effect.CheckCastSkill(args.ToArray(), out msg);
        }
        public void CheckPassiveSkill()
        {

        }
    }
}
