/*
 * Static helpers for the game's dialog UI: they close dialogs after their exit tweens, open
 * specific dialogs through DlgMgr, map card, bonus, box and shop codes to localized text or atlas
 * sprites, and build skill description strings. The same class also reshapes reward lists, which
 * are Swift.Lib.Dbase records read through keys such as "type", "cardId" and "num". It sorts and
 * merges these lists and summarises box contents from ConfigMgr data. Most lookups go through the
 * ConfigMgr, LanguageMgr, UIPublicAtlas and PlayerMgr singletons. The only mutable state of its
 * own is the public cardPrefab field and one DelegateBridge field per method.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.UI;
using System.IO;
using XLua;
using Swift.Lib;
using Swift;
using Ixvera.Gs;
using Ixvera.Common;

namespace MileTro
{
    /// <summary>
    /// Every method below starts with the same guard. It copies its own static DelegateBridge field
    /// into a local, and when that field is non-null it forwards all arguments to the bridge and
    /// returns the bridge's result, skipping the C# body. With every field null, the C# code after
    /// the guard is what runs.
    /// </summary>
    public static class DlgUtil
    {
        /// <summary>
        /// Comparison used by MoveBonusOrder to rank two bonus records by their "type" value. A
        /// negative result puts d1 first, a positive one puts d2 first, and 0 treats the pair as
        /// equal.
        /// </summary>
        private static System.Func<Swift.Lib.Dbase, Swift.Lib.Dbase, int> bonusOrderComparer = (Swift.Lib.Dbase d1, Swift.Lib.Dbase d2) => {
            int t1 = d1.QueryInt("type");
            int t2 = d2.QueryInt("type");
            // Each pair of checks pulls one type ahead of every type not yet handled, so the
            // priority runs 1, 2, 11, 7, 4, 5. For example, type 7 against type 4 returns -1 at
            // the 7 check, before the 4 check is reached.
            if (t1 == 1 && t2 != 1)
            {
                return -1;
            }
            else if (t1 != 1 && t2 == 1)
            {
                return 1;
            }
            if (t1 == 2 && t2 != 2)
            {
                return -1;
            }
            else if (t1 != 2 && t2 == 2)
            {
                return 1;
            }
            if (t1 == 11 && t2 != 11)
            {
                return -1;
            }
            else if (t1 != 11 && t2 == 11)
            {
                return 1;
            }
            if (t1 == 7 && t2 != 7)
            {
                return -1;
            }
            else if (t1 != 7 && t2 == 7)
            {
                return 1;
            }
            if (t1 == 4 && t2 != 4)
            {
                return -1;
            }
            else if (t1 != 4 && t2 == 4)
            {
                return 1;
            }
            if (t1 == 5 && t2 != 5)
            {
                return -1;
            }
            else if (t1 != 5 && t2 == 5)
            {
                return 1;
            }
            // Types 6 and 8 are ranked among themselves by the rarity of their card, lowest rarity
            // first. If either card id is not found in the config, the pair falls through and
            // counts as equal.
            if ((t1 == 6 || t1 == 8) && (t2 == 6 || t2 == 8))
            {
                int cardId1 = d1.QueryInt("cardId");
                int cardId2 = d2.QueryInt("cardId");
                var card1 = ConfigMgr.Instance.GetCard(cardId1);
                var card2 = ConfigMgr.Instance.GetCard(cardId2);
                if (card1 != null && card2 != null)
                {
                    if (card1.rarity < card2.rarity)
                    {
                        return -1;
                    }
                    else if (card1.rarity > card2.rarity)
                    {
                        return 1;
                    }
                    else
                    {
                        // Two records for the same card with equal rarity put the type 6 record
                        // ahead. Different cards of the same rarity compare as equal.
                        if (cardId1 == cardId2)
                        {
                            return t1 == 6 ? -1 : 1;
                        }
                        return 0;
                    }
                }
            }
            // Any pair not decided above, including types outside the listed ones, compares as
            // equal.
            return 0;
        };
		/// <summary>
		/// Closes the named dialog, or with hide only disables it, once its exit animation ends.
		/// When bottom is given, its TweenPosition alone decides when that happens; otherwise the
		/// TweenAlpha on back decides. With neither back nor bottom, only the panel is hidden and
		/// the dialog stays open.
		/// </summary>
		public static void PlayCloseDlg(string name, UnityEngine.GameObject back, UnityEngine.GameObject panel, UnityEngine.GameObject bottom = null, bool hide = false) {
			
				DelegateBridge __Hotfix_PlayCloseDlg = __Hotfix0_PlayCloseDlg;
				if( __Hotfix_PlayCloseDlg != null)
				{
					__Hotfix_PlayCloseDlg.__Gen_Delegate_Imp358(name, back, panel, bottom, hide);
					return;
				}
			
            if (null != back)
            {
                TweenAlpha ta = back.GetComponent<TweenAlpha>();
                if (null != ta)
                {
                    ta.PlayReverse();
                    // The fade still plays in reverse when a bottom exists, but its finish
                    // callback is hooked only without a bottom. That way the dialog is closed or
                    // hidden by exactly one of the two tweens.
                    if(null == bottom)
                    {
                        ta.AddOnFinished(() => {
                            if (hide)
                            {
                                DlgMgr.Instance.EnableDlg(name, false);
                            }
                            else
                            {
                                DlgMgr.Instance.CloseDlg(name);
                            }
                            // Clearing the tween's finish callbacks after they run keeps a later
                            // replay of the same tween from closing the dialog again.
                            ta.ClearOnFinished();
                        });
                    }
                }
                else if(null == bottom)
                {
                    if (hide)
                    {
                        DlgMgr.Instance.EnableDlg(name, false);
                    }
                    else
                    {
                        DlgMgr.Instance.CloseDlg(name);
                    }
                }
            }
            // The panel is hidden immediately, without waiting for either tween.
            if (null != panel)
            {
                panel.SetActive(false);
            }

            // With a bottom, the dialog goes away when its position tween has finished playing
            // backwards. A bottom without a TweenPosition closes it at once.
            if (null != bottom)
            {
                TweenPosition tp = bottom.GetComponent<TweenPosition>();
                if (null != tp)
                {
                    tp.PlayReverse();
                    tp.AddOnFinished(() => {
                        if (hide)
                        {
                            DlgMgr.Instance.EnableDlg(name, false);
                        }
                        else
                        {
                            DlgMgr.Instance.CloseDlg(name);
                        }
                        tp.ClearOnFinished();
                    });
                }
                else
                {
                    if (hide)
                    {
                        DlgMgr.Instance.EnableDlg(name, false);
                    }
                    else
                    {
                        DlgMgr.Instance.CloseDlg(name);
                    }
                }
            }
        }
		/// <summary>
		/// Opens the help dialog in the Top group and hands it the description and the rect that
		/// triggered it. If OpenDlg returns null or the object has no HelpDlg component, nothing
		/// more happens.
		/// </summary>
		public static void OpenHelpDlg(string desc, UnityEngine.RectTransform triggerRt) {
			
				DelegateBridge __Hotfix_OpenHelpDlg = __Hotfix0_OpenHelpDlg;
				if( __Hotfix_OpenHelpDlg != null)
				{
					__Hotfix_OpenHelpDlg.__Gen_Delegate_Imp24(desc, triggerRt);
					return;
				}
			
            var helpDlg = DlgMgr.Instance.OpenDlg("HelpDlg", DlgGroup.Top);
            if (null != helpDlg)
            {
                // Moving the dialog to the last sibling makes Unity UI draw it above the other
                // children of the same parent.
                helpDlg.transform.SetAsLastSibling();
                var helpCmpt = helpDlg.GetComponent<HelpDlg>();
                if (null != helpCmpt)
                {
                    helpCmpt.SetData(desc, triggerRt);
                }
            }
        }
		public static void OpenRoundLimitDlg(Ixvera.Common.StageInfo info) {
			
				DelegateBridge __Hotfix_OpenRoundLimitDlg = __Hotfix0_OpenRoundLimitDlg;
				if( __Hotfix_OpenRoundLimitDlg != null)
				{
					__Hotfix_OpenRoundLimitDlg.__Gen_Delegate_Imp17(info);
					return;
				}
			
            // Same open, raise and fill pattern as OpenHelpDlg, but in the Normal group and with
            // the stage info as data.
            var dlg = DlgMgr.Instance.OpenDlg("RoundLimitDlg", DlgGroup.Normal);
            if (null != dlg)
            {
                dlg.transform.SetAsLastSibling();
                var cmpt = dlg.GetComponent<RoundLimitDlg>();
                if (null != cmpt)
                {
                    cmpt.SetData(info);
                }
            }
        }
		/// <summary>
		/// Returns whatever has been assigned to the public static cardPrefab field. It is null
		/// until some caller assigns it.
		/// </summary>
		public static UnityEngine.GameObject GetCardPrefab() {
			
				DelegateBridge __Hotfix_GetCardPrefab = __Hotfix0_GetCardPrefab;
				if( __Hotfix_GetCardPrefab != null)
				{
					return __Hotfix_GetCardPrefab.__Gen_Delegate_Imp568();
				}
			
            return cardPrefab;
        }
		/// <summary>
		/// Swaps a null-checked image to the shared gray UI material kept by CommonLoader.
		/// SetImageNormal below restores the shared normal material the same way.
		/// </summary>
		public static void SetImageGray(UnityEngine.UI.Image image) {
			
				DelegateBridge __Hotfix_SetImageGray = __Hotfix0_SetImageGray;
				if( __Hotfix_SetImageGray != null)
				{
					__Hotfix_SetImageGray.__Gen_Delegate_Imp17(image);
					return;
				}
			
            if (null != image)
            {
                image.material = CommonLoader.Instance.UIGrayImageMat;
            }
        }
		public static void SetImageNormal(UnityEngine.UI.Image image) {
			
				DelegateBridge __Hotfix_SetImageNormal = __Hotfix0_SetImageNormal;
				if( __Hotfix_SetImageNormal != null)
				{
					__Hotfix_SetImageNormal.__Gen_Delegate_Imp17(image);
					return;
				}
			
            if (null != image)
            {
                image.material = CommonLoader.Instance.UIImageMat;
            }
        }
		/// <summary>
		/// Unlike the gray and normal setters, this gives the image its own copy of the flash
		/// material. Later changes to that material affect only this image, and every call makes a
		/// further copy.
		/// </summary>
		public static void SetImageFlash(UnityEngine.UI.Image image) {
			
				DelegateBridge __Hotfix_SetImageFlash = __Hotfix0_SetImageFlash;
				if( __Hotfix_SetImageFlash != null)
				{
					__Hotfix_SetImageFlash.__Gen_Delegate_Imp17(image);
					return;
				}
			
            if (null != image)
            {
                var mat = CommonLoader.Instance.UIFlashMat;
                var newMat = UnityEngine.Object.Instantiate(mat);
                image.material = newMat;
            }
        }
		/// <summary>
		/// The argument is compared against CardRarity values. It returns the localized text for
		/// the four rarities and an empty string for anything else.
		/// </summary>
		public static string GetCardQualityDesc(int cardType) {
			
				DelegateBridge __Hotfix_GetCardQualityDesc = __Hotfix0_GetCardQualityDesc;
				if( __Hotfix_GetCardQualityDesc != null)
				{
					return __Hotfix_GetCardQualityDesc.__Gen_Delegate_Imp173(cardType);
				}
			
            switch (cardType)
            {
                case (int)Ixvera.Common.CardRarity.Rarity1:
                    return LanguageMgr.Instance.GetValue("Rarity1");
                case (int)Ixvera.Common.CardRarity.Rarity2:
                    return LanguageMgr.Instance.GetValue("Rarity2");
                case (int)Ixvera.Common.CardRarity.Rarity3:
                    return LanguageMgr.Instance.GetValue("Rarity3");
                case (int)Ixvera.Common.CardRarity.Rarity4:
                    return LanguageMgr.Instance.GetValue("Rarity4");
            }
            return string.Empty;
        }
		/// <summary>
		/// Takes a card id rather than a rarity and looks the rarity up in the card config. It
		/// returns null when the card is unknown or its rarity is none of the four cases.
		/// </summary>
		public static UnityEngine.Sprite GetCardQualitySprite(int cardId) {
			
				DelegateBridge __Hotfix_GetCardQualitySprite = __Hotfix0_GetCardQualitySprite;
				if( __Hotfix_GetCardQualitySprite != null)
				{
					return __Hotfix_GetCardQualitySprite.__Gen_Delegate_Imp569(cardId);
				}
			
            var card = ConfigMgr.Instance.GetCard(cardId);
            if (null == card)
            {
                return null;
            }
            Sprite sp = null;
            switch (card.rarity)
            {
                case (int)CardRarity.Rarity1:
                    sp = UIPublicAtlas.Instance.GetSprite("白色");
                    break;
                case (int)CardRarity.Rarity2:
                    sp = UIPublicAtlas.Instance.GetSprite("蓝色");
                    break;
                case (int)CardRarity.Rarity3:
                    sp = UIPublicAtlas.Instance.GetSprite("紫色");
                    break;
                case (int)CardRarity.Rarity4:
                    sp = UIPublicAtlas.Instance.GetSprite("橙色");
                    break;
            }
            return sp;
        }
		/// <summary>
		/// Takes a rarity directly. The first sprite lookup doubles as the default, so an unmatched
		/// rarity such as 0 still yields the same frame as Rarity1.
		/// </summary>
		public static UnityEngine.Sprite GetCardIconSprite(int rarity) {
			
				DelegateBridge __Hotfix_GetCardIconSprite = __Hotfix0_GetCardIconSprite;
				if( __Hotfix_GetCardIconSprite != null)
				{
					return __Hotfix_GetCardIconSprite.__Gen_Delegate_Imp569(rarity);
				}
			
            Sprite sp = UIPublicAtlas.Instance.GetSprite("白色卡");
            switch (rarity)
            {
                case (int)CardRarity.Rarity1:
                    sp = UIPublicAtlas.Instance.GetSprite("白色卡");
                    break;
                case (int)CardRarity.Rarity2:
                    sp = UIPublicAtlas.Instance.GetSprite("蓝色卡");
                    break;
                case (int)CardRarity.Rarity3:
                    sp = UIPublicAtlas.Instance.GetSprite("紫色卡");
                    break;
                case (int)CardRarity.Rarity4:
                    sp = UIPublicAtlas.Instance.GetSprite("橙色卡");
                    break;
            }
            return sp;
        }
		/// <summary>
		/// Maps a rarity to its ColorDefine color. Any value outside the four rarities keeps the
		/// initial white.
		/// </summary>
		public static UnityEngine.Color GetCardRarityColor(int rarity) {
			
				DelegateBridge __Hotfix_GetCardRarityColor = __Hotfix0_GetCardRarityColor;
				if( __Hotfix_GetCardRarityColor != null)
				{
					return __Hotfix_GetCardRarityColor.__Gen_Delegate_Imp570(rarity);
				}
			
            Color c = Color.white;
            switch (rarity)
            {
                case (int)CardRarity.Rarity1:
                    c = ColorDefine.CommomColor;
                    break;
                case (int)CardRarity.Rarity2:
                    c = ColorDefine.RareColor;
                    break;
                case (int)CardRarity.Rarity3:
                    c = ColorDefine.EpicColor;
                    break;
                case (int)CardRarity.Rarity4:
                    c = ColorDefine.LegendColor;
                    break;
            }
            return c;
        }
		/// <summary>
		/// Builds the card's skill names in order: index 0 is the main skill, then the sub-skill
		/// keys in the order the subSkills collection enumerates them. For example, a main skill A
		/// with sub-skills B and C gives skillIndex 2 as C. The name is then resolved through
		/// ConfigMgr.GetCardSkill.
		/// </summary>
		public static Ixvera.Common.CardSkillInfo GetCardSkillInfo(int cardId, int skillIndex) {
			
				DelegateBridge __Hotfix_GetCardSkillInfo = __Hotfix0_GetCardSkillInfo;
				if( __Hotfix_GetCardSkillInfo != null)
				{
					return __Hotfix_GetCardSkillInfo.__Gen_Delegate_Imp571(cardId, skillIndex);
				}
			
            var cardInfo = ConfigMgr.Instance.GetCard(cardId);
            if (null == cardInfo)
            {
                return null;
            }
            var skillLst = new List<string>();
            skillLst.Add(cardInfo.skill);
            var subSkill = cardInfo.subSkills;
            if (null != subSkill)
            {
                foreach (KeyValuePair<string, object> kv in subSkill)
                {
                    skillLst.Add(kv.Key);
                }
            }

            // An index equal to or above the count returns null. A negative index is not checked
            // here and makes the list indexer throw.
            if (skillIndex >= skillLst.Count)
            {
                return null;
            }

            var skillInfo = ConfigMgr.Instance.GetCardSkill(skillLst[skillIndex]);
            return skillInfo;
        }
		/// <summary>
		/// Fills "$damage" in a localized combat description with the per-level skill power times
		/// the card group's attack.
		/// </summary>
		public static string GetCardSkillCombatDesc(Ixvera.Gs.CombatCardData Data, string descKey, int cardGroupAttack) {
			
				DelegateBridge __Hotfix_GetCardSkillCombatDesc = __Hotfix0_GetCardSkillCombatDesc;
				if( __Hotfix_GetCardSkillCombatDesc != null)
				{
					return __Hotfix_GetCardSkillCombatDesc.__Gen_Delegate_Imp572(Data, descKey, cardGroupAttack);
				}
			
            // With no player loaded, the result is empty even when Data is given.
            if (null == PlayerMgr.Instance.Player)
            {
                return string.Empty;
            }
            object skillPower = 0;
            // Without Data the level falls back to 1 and skillPower stays 0, so the damage shown
            // is 0.
            int level = null == Data ? 1 : Data.SkillLevel;
            if (null != Data && Data.Info.power != null)
            {
                skillPower = CombatUtil.SafeAccessArray(Data.Info.power, level - 1);
            }
            // The power entry is turned back into text and parsed as an int, so it must hold a
            // plain integer. Example: power [5, 8], SkillLevel 2 and attack 10 read index 1,
            // giving 8 * 10 = 80, and "$damage" becomes "80".
            int skillDamage = int.Parse(skillPower.ToString()) * cardGroupAttack;
            var skillDesc = LanguageMgr.Instance.GetValue(descKey);
            return skillDesc.Replace("$damage", skillDamage.ToString());
        }
		/// <summary>
		/// Produces the localized description of one of a card's skills at a given card level. It
		/// fills $power, $power2, $swordLv and $swordLv+2. With isShowRiseVal the power values also
		/// show the gain to the next level.
		/// </summary>
		public static string GetCardSkillDesc(int cardId, int level, int swordLv, bool isShowRiseVal = false, int skillIndex = 0) {
			
				DelegateBridge __Hotfix_GetCardSkillDesc = __Hotfix0_GetCardSkillDesc;
				if( __Hotfix_GetCardSkillDesc != null)
				{
					return __Hotfix_GetCardSkillDesc.__Gen_Delegate_Imp573(cardId, level, swordLv, isShowRiseVal, skillIndex);
				}
			
            // An unknown card or a skill index with no skill both give an empty string.
            var cardInfo = ConfigMgr.Instance.GetCard(cardId);
            if (null == cardInfo)
            {
                return string.Empty;
            }
            var skillInfo = GetCardSkillInfo(cardId, skillIndex);
            if (null == skillInfo)
            {
                return string.Empty;
            }
            // Level is 1-based: level 1 reads index 0 of the power arrays. A card without a power
            // array keeps the value 0.
            object skillPower = 0;
            if (cardInfo.power != null)
            {
                skillPower = CombatUtil.SafeAccessArray(cardInfo.power, level - 1);
            }

            object skillPower2 = 0;
            if (cardInfo.power2 != null)
            {
                skillPower2 = CombatUtil.SafeAccessArray(cardInfo.power2, level - 1);
            }

            string skillPowerStr = skillPower.ToString();
            string skillPower2Str = skillPower2.ToString();
            // The next-level values are read at index level, one past the current entry. They are
            // only used to build the green rise suffix.
            if (isShowRiseVal)
            {
                object skillPowerNext = 0;
                if (cardInfo.power != null)
                {
                    skillPowerNext = CombatUtil.SafeAccessArray(cardInfo.power, level);
                }

                object skillPower2Next = 0;
                if (cardInfo.power2 != null)
                {
                    skillPower2Next = CombatUtil.SafeAccessArray(cardInfo.power2, level);
                }
                skillPowerStr = BuildPowerText(skillPower,skillPowerNext,level);
                skillPower2Str = BuildPowerText(skillPower2,skillPower2Next,level);
            }

            var skillDesc = LanguageMgr.Instance.GetValue(skillInfo.desc);
            // Longer placeholders are replaced before their prefixes. Otherwise "$power" would eat
            // the start of "$power2" and "$swordLv" the start of "$swordLv+2". With swordLv 3,
            // "$swordLv+2" becomes "5" and "$swordLv" becomes "3".
            return skillDesc.Replace("$power2", skillPower2Str)
                .Replace("$power", skillPowerStr)
                .Replace("$swordLv+2", (swordLv + 2).ToString())
                .Replace("$swordLv", swordLv.ToString());
        }
		/// <summary>
		/// Formats the current power with a green rich-text suffix showing how much it grows at the
		/// next level. Values may be a single integer or a "min-max" range.
		/// </summary>
		private static string BuildPowerText(object power, object powerNext, int level) {
			
				DelegateBridge __Hotfix_BuildPowerText = __Hotfix0_BuildPowerText;
				if( __Hotfix_BuildPowerText != null)
				{
					return __Hotfix_BuildPowerText.__Gen_Delegate_Imp572(power, powerNext, level);
				}
			
            string powerStr = string.Empty;
            // If either value is null the result is an empty string, not the current power.
            if (power == null || powerNext == null)
            {
                return powerStr;
            }

            string powerValue = power.ToString();
            string nextPowerValue = powerNext.ToString();
            // Splitting on '-' tells a range such as "10-20" (two parts) from a single number (one
            // part). Each part must parse as an int. If the two values have a different number of
            // parts, the current value is returned without a suffix.
            var powerTagStr = powerValue.Split('-');
            var nextPowerTagStr = nextPowerValue.Split('-');
            if (powerValue != null)
            {
                powerStr = powerValue;
                if (nextPowerValue != null)
                {
                    // Range example: "10-20" rising to "12-25" gives "10-20" followed by a
                    // non-breaking space and "<color=#00FF00>+2/5</color>".
                    if (powerTagStr.Length == 2 && nextPowerTagStr.Length == 2)
                    {
                        int min1 = int.Parse(powerTagStr[0]);
                        int max1 = int.Parse(powerTagStr[1]);
                        int min2 = int.Parse(nextPowerTagStr[0]);
                        int max2 = int.Parse(nextPowerTagStr[1]);
                        int deltaMin = min2 - min1;
                        int deltaMax = max2 - max1;
                        string suffix = string.Empty;
                        // The suffix is added only when both ends change. If only one end changes,
                        // the text stays plain.
                        if (deltaMin != 0 && deltaMax != 0)
                        {
                            suffix = string.Format("\u00A0<color=#00FF00>+{0}/{1}</color>", min2 - min1, max2 - max1);
                        }
                        powerStr += suffix;
                    }
                    else if (powerTagStr.Length == 1 && nextPowerTagStr.Length == 1)
                    {
                        int power1 = int.Parse(powerTagStr[0]);
                        int power2 = int.Parse(nextPowerTagStr[0]);
                        int deltaMin = power2 - power1;
                        string suffix = string.Empty;
                        if (deltaMin != 0)
                        {
                            suffix = string.Format("\u00A0<color=#00FF00>+{0}</color>", deltaMin);
                            powerStr = string.Format("({0}{1})", powerStr, suffix);
                        }
                    }
                }
            }
            return powerStr;
        }
		/// <summary>
		/// Returns the element icon for a card id from its config propertyType. Unknown cards and
		/// any property other than Fire, Ice or None give null.
		/// </summary>
		public static UnityEngine.Sprite GetCardPropSprite(int card) {
			
				DelegateBridge __Hotfix_GetCardPropSprite = __Hotfix0_GetCardPropSprite;
				if( __Hotfix_GetCardPropSprite != null)
				{
					return __Hotfix_GetCardPropSprite.__Gen_Delegate_Imp569(card);
				}
			
            var cardInfo = ConfigMgr.Instance.GetCard(card);
            if (null == cardInfo)
            {
                return null;
            }
            if (cardInfo.propertyType == PropertyType.Fire)
            {
                return UIPublicAtlas.Instance.GetSprite("火属性");
            }
            else if (cardInfo.propertyType == PropertyType.Ice)
            {
                return UIPublicAtlas.Instance.GetSprite("冰属性");
            }
            else if (cardInfo.propertyType == PropertyType.None)
            {
                return UIPublicAtlas.Instance.GetSprite("无属性");
            }
            return null;
        }
		/// <summary>
		/// Small currency icons keyed by BonusType. Exp and any unlisted type give null. Box and
		/// CardPiece share one sprite key.
		/// </summary>
		public static UnityEngine.Sprite GetSmallCoinIcon(int type) {
			
				DelegateBridge __Hotfix_GetSmallCoinIcon = __Hotfix0_GetSmallCoinIcon;
				if( __Hotfix_GetSmallCoinIcon != null)
				{
					return __Hotfix_GetSmallCoinIcon.__Gen_Delegate_Imp569(type);
				}
			
            switch (type)
            {
                case (int)BonusType.Coin:
                    return UIPublicAtlas.Instance.GetSprite("金币_B");
                case (int)BonusType.Gem:
                    return UIPublicAtlas.Instance.GetSprite("钻石_B");
                case (int)BonusType.Exp:
                    return null;
                case (int)BonusType.ClearTick:
                    return UIPublicAtlas.Instance.GetSprite("扫荡券ICON");
                case (int)BonusType.Draw:
                    return UIPublicAtlas.Instance.GetSprite("筹码");
                case (int)BonusType.Heart:
                    return UIPublicAtlas.Instance.GetSprite("爱心_大");
                case (int)BonusType.Card:
                    return UIPublicAtlas.Instance.GetSprite("白色卡");
                case (int)BonusType.Rune:
                    return UIPublicAtlas.Instance.GetSprite("符石");
                case (int)BonusType.Box:
                    return UIPublicAtlas.Instance.GetSprite("紫色卡");
                case (int)BonusType.CardPiece:
                    return UIPublicAtlas.Instance.GetSprite("紫色卡");
            }
            return null;
        }
		/// <summary>
		/// Large item sprite for a bonus record, which must not be null. Card bonuses use the
		/// card's own art from CardsAtlas by "cardId", and DiamondEx reuses the Gem sprite. Exp and
		/// unlisted types give null.
		/// </summary>
		public static UnityEngine.Sprite GetBonusItemSprite(Swift.Lib.Dbase db) {
			
				DelegateBridge __Hotfix_GetBonusItemSprite = __Hotfix0_GetBonusItemSprite;
				if( __Hotfix_GetBonusItemSprite != null)
				{
					return __Hotfix_GetBonusItemSprite.__Gen_Delegate_Imp574(db);
				}
			
            switch (db.QueryInt("type"))
            {
                case (int)BonusType.Coin:
                    return UIPublicAtlas.Instance.GetSprite("金币");
                case (int)BonusType.Gem:
                    return UIPublicAtlas.Instance.GetSprite("钻石");
                case (int)BonusType.Exp:
                    return null;
                case (int)BonusType.DiamondEx:
                    return UIPublicAtlas.Instance.GetSprite("钻石");
                case (int)BonusType.Draw:
                    return UIPublicAtlas.Instance.GetSprite("筹码");
                case (int)BonusType.ClearTick:
                    return UIPublicAtlas.Instance.GetSprite("扫荡券");
                case (int)BonusType.Heart:
                    return UIPublicAtlas.Instance.GetSprite("爱心卡");
                case (int)BonusType.Card:
                    return CardsAtlas.Instance.GetSprite(db.QueryInt("cardId"));
                case (int)BonusType.Rune:
                    return UIPublicAtlas.Instance.GetSprite("符石卡");
            }
            return null;
        }
		/// <summary>
		/// Sprites for the advertisement reward variants. Only Coin, Gem, Rune, ClearTick and Heart
		/// have one; every other type, Exp included, gives null.
		/// </summary>
		public static UnityEngine.Sprite GetAdBonusSprite(Swift.Lib.Dbase db) {
			
				DelegateBridge __Hotfix_GetAdBonusSprite = __Hotfix0_GetAdBonusSprite;
				if( __Hotfix_GetAdBonusSprite != null)
				{
					return __Hotfix_GetAdBonusSprite.__Gen_Delegate_Imp574(db);
				}
			
            switch (db.QueryInt("type"))
            {
                case (int)BonusType.Coin:
                    return UIPublicAtlas.Instance.GetSprite("广告金币");
                case (int)BonusType.Gem:
                    return UIPublicAtlas.Instance.GetSprite("广告钻石");
                case (int)BonusType.Rune:
                    return UIPublicAtlas.Instance.GetSprite("广告符文");
                case (int)BonusType.ClearTick:
                    return UIPublicAtlas.Instance.GetSprite("广告扫荡券");
                case (int)BonusType.Heart:
                    return UIPublicAtlas.Instance.GetSprite("广告爱心");
            }
            return null;
        }
		/// <summary>
		/// Icon for a bonus record in reward lists. A null record gives null. Cards are shown as a
		/// rarity frame rather than card art, and boxes through GetBoxTypeSprite using the record's
		/// "boxType".
		/// </summary>
		public static UnityEngine.Sprite GetBonusIcon(Swift.Lib.Dbase db) {
			
				DelegateBridge __Hotfix_GetBonusIcon = __Hotfix0_GetBonusIcon;
				if( __Hotfix_GetBonusIcon != null)
				{
					return __Hotfix_GetBonusIcon.__Gen_Delegate_Imp574(db);
				}
			
            if (null == db)
            {
                return null;
            }
            switch (db.QueryInt("type"))
            {
                case (int)BonusType.Coin:
                    return UIPublicAtlas.Instance.GetSprite("金币_B");
                case (int)BonusType.Gem:
                    return UIPublicAtlas.Instance.GetSprite("钻石_B");
                case (int)BonusType.Exp:
                    return null;
                case (int)BonusType.DiamondEx:
                    return UIPublicAtlas.Instance.GetSprite("钻石_B");
                case (int)BonusType.Draw:
                    return UIPublicAtlas.Instance.GetSprite("筹码");
                case (int)BonusType.ClearTick:
                    return UIPublicAtlas.Instance.GetSprite("扫荡券ICON");
                case (int)BonusType.Heart:
                    return UIPublicAtlas.Instance.GetSprite("爱心");
                case (int)BonusType.Card:
                    {
                        // A "rarity" of 0 means the record did not carry one, so it is read from
                        // the card config. If the card is also unknown, 0 is passed on and
                        // GetCardIconSprite falls back to the Rarity1 frame.
                        int rarity = db.QueryInt("rarity");
                        if (rarity == 0)
                        {
                            int cardId = db.QueryInt("cardId");
                            var cardInfo = ConfigMgr.Instance.GetCard(cardId);
                            if (cardInfo != null)
                            {
                                rarity = cardInfo.rarity;
                            }
                        }
                        return GetCardIconSprite(rarity);
                    }
                case (int)BonusType.Box:
                    {
                        int boxType = db.QueryInt("boxType");
                        return GetBoxTypeSprite(boxType);
                    }
                case (int)BonusType.Rune:
                    return UIPublicAtlas.Instance.GetSprite("符石");
            }
            return null;
        }
		/// <summary>
		/// Sign-in reward icons. The record must not be null, cards use their own art from
		/// CardsAtlas, and unlisted types give null.
		/// </summary>
		public static UnityEngine.Sprite GetSignBonusIcon(Swift.Lib.Dbase db) {
			
				DelegateBridge __Hotfix_GetSignBonusIcon = __Hotfix0_GetSignBonusIcon;
				if( __Hotfix_GetSignBonusIcon != null)
				{
					return __Hotfix_GetSignBonusIcon.__Gen_Delegate_Imp574(db);
				}
			
            switch (db.QueryInt("type"))
            {
                case (int)BonusType.Coin:
                    return UIPublicAtlas.Instance.GetSprite("金币_Q");
                case (int)BonusType.Gem:
                    return UIPublicAtlas.Instance.GetSprite("钻石_Q");
                case (int)BonusType.Exp:
                    return null;
                case (int)BonusType.ClearTick:
                    return UIPublicAtlas.Instance.GetSprite("扫荡_Q");
                case (int)BonusType.Card:
                    return CardsAtlas.Instance.GetSprite(db.QueryInt("cardId"));
                case (int)BonusType.Rune:
                    return UIPublicAtlas.Instance.GetSprite("天賦_Q");
            }
            return null;
        }
		/// <summary>
		/// Same sprite keys as GetSignBonusIcon, but it takes the type code directly and has no
		/// Card case.
		/// </summary>
		public static UnityEngine.Sprite GetSimpleBonusIcon(int type) {
			
				DelegateBridge __Hotfix_GetSimpleBonusIcon = __Hotfix0_GetSimpleBonusIcon;
				if( __Hotfix_GetSimpleBonusIcon != null)
				{
					return __Hotfix_GetSimpleBonusIcon.__Gen_Delegate_Imp569(type);
				}
			
            switch (type)
            {
                case (int)BonusType.Coin:
                    return UIPublicAtlas.Instance.GetSprite("金币_Q");
                case (int)BonusType.Gem:
                    return UIPublicAtlas.Instance.GetSprite("钻石_Q");
                case (int)BonusType.Exp:
                    return null;
                case (int)BonusType.ClearTick:
                    return UIPublicAtlas.Instance.GetSprite("扫荡_Q");
                case (int)BonusType.Rune:
                    return UIPublicAtlas.Instance.GetSprite("天賦_Q");
            }
            return null;
        }
		/// <summary>
		/// Picks the passive or the active skill badge sprite.
		/// </summary>
		public static UnityEngine.Sprite GetSkillIcon(bool passive) {
			
				DelegateBridge __Hotfix_GetSkillIcon = __Hotfix0_GetSkillIcon;
				if( __Hotfix_GetSkillIcon != null)
				{
					return __Hotfix_GetSkillIcon.__Gen_Delegate_Imp575(passive);
				}
			
            if (passive)
            {
                return UIPublicAtlas.Instance.GetSprite("被动技能");
            }
            return UIPublicAtlas.Instance.GetSprite("主动技能");
        }
		/// <summary>
		/// Chooses a box look from the highest card rarity among the card rewards. Null entries,
		/// non-card entries and card ids missing from the config are skipped.
		/// </summary>
		public static int GetBoxType(System.Collections.Generic.IList<Swift.Lib.Dbase> rewardLst) {
			
				DelegateBridge __Hotfix_GetBoxType = __Hotfix0_GetBoxType;
				if( __Hotfix_GetBoxType != null)
				{
					return __Hotfix_GetBoxType.__Gen_Delegate_Imp96(rewardLst);
				}
			
            // A null list counts as having no cards and gives the Wood box.
            if (null == rewardLst)
            {
                return (int)BoxType.Wood;
            }
            int rarity = 0;
            for (int i = 0; i < rewardLst.Count; i++)
            {
                if (null == rewardLst[i])
                {
                    continue;
                }
                int type = rewardLst[i].QueryInt("type");
                if (type == (int)BonusType.Card)
                {
                    var cardInfo = ConfigMgr.Instance.GetCard(rewardLst[i].QueryInt("cardId"));
                    if(null == cardInfo)
                    {
                        continue;
                    }
                    if (rarity < cardInfo.rarity)
                    {
                        rarity = cardInfo.rarity;
                    }
                }
            }
            // Example: cards of rarity 1 and 3 leave rarity at 3, so the box is Gem. A list with
            // no usable cards keeps rarity 0 and falls to the default Wood.
            switch (rarity)
            {
                case (int)CardRarity.Rarity1:
                    return (int)BoxType.Wood;
                case (int)CardRarity.Rarity2:
                    return (int)BoxType.Metal;
                case (int)CardRarity.Rarity3:
                case (int)CardRarity.Rarity4:
                    return (int)BoxType.Gem;
                default:
                    return (int)BoxType.Wood;
            }
        }
		/// <summary>
		/// UnityEngine.Random.Range with ints excludes its upper bound. So boxType 3 draws 0 or 1
		/// and returns BoxTypeGroup[0] or [1], that is 1 or 2.
		/// </summary>
		public static int RandomBoxType(int boxType) {
			
				DelegateBridge __Hotfix_RandomBoxType = __Hotfix0_RandomBoxType;
				if( __Hotfix_RandomBoxType != null)
				{
					return __Hotfix_RandomBoxType.__Gen_Delegate_Imp246(boxType);
				}
			
            var random = UnityEngine.Random.Range(0, boxType - 1);
            return BoxTypeGroup[random];
        }
		/// <summary>
		/// Any box type without its own case uses the same sprite as Wood.
		/// </summary>
		public static UnityEngine.Sprite GetBoxTypeSprite(int type) {
			
				DelegateBridge __Hotfix_GetBoxTypeSprite = __Hotfix0_GetBoxTypeSprite;
				if( __Hotfix_GetBoxTypeSprite != null)
				{
					return __Hotfix_GetBoxTypeSprite.__Gen_Delegate_Imp569(type);
				}
			
            switch (type)
            {
                case (int)BoxType.Wood:
                    return UIPublicAtlas.Instance.GetSprite("白色箱子_A");
                case (int)BoxType.Metal:
                    return UIPublicAtlas.Instance.GetSprite("蓝色箱子_A");
                case (int)BoxType.Gem:
                    return UIPublicAtlas.Instance.GetSprite("紫色箱子_A");
                case (int)BoxType.HeroBox1:
                    return UIPublicAtlas.Instance.GetSprite("商店寶箱01");
                case (int)BoxType.HeroBox2:
                    return UIPublicAtlas.Instance.GetSprite("商店寶箱02");
                case (int)BoxType.HeroBox3:
                    return UIPublicAtlas.Instance.GetSprite("商店寶箱03");
            }
            return UIPublicAtlas.Instance.GetSprite("白色箱子_A");
        }
		/// <summary>
		/// Localized name for a bonus record, which must not be null. Types without a case give an
		/// empty string.
		/// </summary>
		public static string GetBonusItemName(Swift.Lib.Dbase db) {
			
				DelegateBridge __Hotfix_GetBonusItemName = __Hotfix0_GetBonusItemName;
				if( __Hotfix_GetBonusItemName != null)
				{
					return __Hotfix_GetBonusItemName.__Gen_Delegate_Imp44(db);
				}
			
            switch (db.QueryInt("type"))
            {
                case (int)BonusType.Coin:
                    return LanguageMgr.Instance.GetValue("Coin");
                case (int)BonusType.Gem:
                    return LanguageMgr.Instance.GetValue("Gem");
                case (int)BonusType.Rune:
                    return LanguageMgr.Instance.GetValue("Rune");
                case (int)BonusType.Exp:
                    return LanguageMgr.Instance.GetValue("Exp");
                case (int)BonusType.ClearTick:
                    return LanguageMgr.Instance.GetValue("ClearTick");
                case (int)BonusType.Heart:
                    return LanguageMgr.Instance.GetValue("Heart");
                // An unknown card id breaks out of the switch, so its name is also an empty
                // string.
                case (int)BonusType.Card:
                    {
                        var card = ConfigMgr.Instance.GetCard(db.QueryInt("cardId"));
                        if (null != card)
                        {
                            return LanguageMgr.Instance.GetValue(card.name);
                        }
                    } break;
            }
            return string.Empty;
        }
		/// <summary>
		/// Converts a world position into a point on the UI canvas measured from the canvas centre
		/// in reference-resolution units. Only the CanvasScaler's reference resolution and the
		/// screen size are read, and the canvas must carry a CanvasScaler.
		/// </summary>
		public static UnityEngine.Vector2 WorldToUIPoint(UnityEngine.Vector3 worldPos, UnityEngine.Camera worldCamera, UnityEngine.Canvas uiCanvas) {
			
				DelegateBridge __Hotfix_WorldToUIPoint = __Hotfix0_WorldToUIPoint;
				if( __Hotfix_WorldToUIPoint != null)
				{
					return __Hotfix_WorldToUIPoint.__Gen_Delegate_Imp576(worldPos, worldCamera, uiCanvas);
				}
			
            // Viewport coordinates run from 0 to 1 across the camera view, with (0,0) at the
            // bottom left.
            Vector3 screenViewPos = worldCamera.WorldToViewportPoint(worldPos);
            CanvasScaler scaler = uiCanvas.GetComponent<CanvasScaler>();
            float w = scaler.referenceResolution.x;
            float h = scaler.referenceResolution.y;
            float hScale = w / h;
            float screenW = UnityEngine.Screen.width;
            float screenH = UnityEngine.Screen.height;
            float screenHScale = screenW / screenH;
            float uiW = w;
            float uiH = h;
            // The reference size is widened or heightened to the screen's aspect ratio. Example:
            // reference 1080x1920 (0.5625) on a 1080x2340 screen (about 0.4615) keeps uiW at 1080
            // and makes uiH = 1080 / 0.4615, about 2340.
            if (hScale > screenHScale)
            {
                uiH = uiW / screenHScale;
            }
            else
            {
                uiW = uiH * screenHScale;
            }

            // Subtracting half the size moves the origin to the centre. With the sizes above,
            // viewport (0.5, 0.5) maps to (0, 0) and (1, 1) to (540, 1170). The z value is dropped
            // when the Vector3 becomes the returned Vector2.
            Vector3 uiPos = new Vector3(screenViewPos.x * uiW - uiW * 0.5f, screenViewPos.y * uiH - uiH * 0.5f, 0f);

            return uiPos;
        }
		/// <summary>
		/// Finds the canvas that scales a UI object: the nearest ancestor carrying a CanvasScaler.
		/// It returns that object's Canvas, or null when no ancestor has a scaler.
		/// </summary>
		public static UnityEngine.Canvas GetUIBelongCanvas(UnityEngine.GameObject go) {
			
				DelegateBridge __Hotfix_GetUIBelongCanvas = __Hotfix0_GetUIBelongCanvas;
				if( __Hotfix_GetUIBelongCanvas != null)
				{
					return __Hotfix_GetUIBelongCanvas.__Gen_Delegate_Imp577(go);
				}
			
            // The search starts at the parent, so a CanvasScaler on go itself is never considered.
            var tf = go.transform.parent;
            while (null != tf)
            {
                if (null != tf.GetComponent<CanvasScaler>())
                {
                    return tf.GetComponent<Canvas>();
                }
                tf = tf.parent;
            }
            return null;
        }
		/// <summary>
		/// Parses a bonus string and returns the card id of the first Card entry, with its "num" in
		/// count. With no parse result or no card entry, both the id and count are 0.
		/// </summary>
		public static int GetCardInBonus(string reward, out int count) {
			
				DelegateBridge __Hotfix_GetCardInBonus = __Hotfix0_GetCardInBonus;
				if( __Hotfix_GetCardInBonus != null)
				{
					return __Hotfix_GetCardInBonus.__Gen_Delegate_Imp578(reward, out count);
				}
			
            int cardId = 0;
            count = 0;
            var ret = BonusUtil.ParseBonusFromString(reward);
            if (null != ret)
            {
                for (int i = 0; i < ret.Length; i++)
                {
                    if (ret[i].QueryInt("type") == (int)BonusType.Card)
                    {
                        cardId = ret[i].QueryInt("cardId");
                        count = ret[i].QueryInt("num");
                        break;
                    }
                }
            }
            return cardId;
        }
		/// <summary>
		/// Element icon for a PropertyType value; values other than None, Fire and Ice give null.
		/// </summary>
		public static UnityEngine.Sprite GetPropertyImage(Ixvera.Common.PropertyType type) {
			
				DelegateBridge __Hotfix_GetPropertyImage = __Hotfix0_GetPropertyImage;
				if( __Hotfix_GetPropertyImage != null)
				{
					return __Hotfix_GetPropertyImage.__Gen_Delegate_Imp579(type);
				}
			
            switch (type)
            {
                case PropertyType.None:
                    return UIPublicAtlas.Instance.GetSprite("无属性");
                case PropertyType.Fire:
                    return UIPublicAtlas.Instance.GetSprite("火属性");
                case PropertyType.Ice:
                    return UIPublicAtlas.Instance.GetSprite("冰属性");
            }
            return null;
        }
		/// <summary>
		/// Element energy icon, with the same three cases and null for any other value.
		/// </summary>
		public static UnityEngine.Sprite GetPropertyPowerImage(Ixvera.Common.PropertyType type) {
			
				DelegateBridge __Hotfix_GetPropertyPowerImage = __Hotfix0_GetPropertyPowerImage;
				if( __Hotfix_GetPropertyPowerImage != null)
				{
					return __Hotfix_GetPropertyPowerImage.__Gen_Delegate_Imp579(type);
				}
			
            switch (type)
            {
                case PropertyType.None:
                    return UIPublicAtlas.Instance.GetSprite("無屬性能量");
                case PropertyType.Fire:
                    return UIPublicAtlas.Instance.GetSprite("火能量");
                case PropertyType.Ice:
                    return UIPublicAtlas.Instance.GetSprite("冰能量");
            }
            return null;
        }
		/// <summary>
		/// DiamondEx maps to the same sprite key that GetSmallCoinIcon uses for Coin, and Draw to
		/// its own key. Every other type gives null.
		/// </summary>
		public static UnityEngine.Sprite GetCombineBonusImage(int type) {
			
				DelegateBridge __Hotfix_GetCombineBonusImage = __Hotfix0_GetCombineBonusImage;
				if( __Hotfix_GetCombineBonusImage != null)
				{
					return __Hotfix_GetCombineBonusImage.__Gen_Delegate_Imp569(type);
				}
			
            switch (type)
            {
                case (int)BonusType.DiamondEx:
                    return UIPublicAtlas.Instance.GetSprite("金币_B");
                case (int)BonusType.Draw:
                    return UIPublicAtlas.Instance.GetSprite("书");
            }
            return null;
        }
		/// <summary>
		/// Whichever way IsShopBuyUseBoxIcon answers, the sprite named by icon is looked up in the
		/// public atlas.
		/// </summary>
		public static UnityEngine.Sprite GetShopBuyIconSprite(int type, string icon) {
			
				DelegateBridge __Hotfix_GetShopBuyIconSprite = __Hotfix0_GetShopBuyIconSprite;
				if( __Hotfix_GetShopBuyIconSprite != null)
				{
					return __Hotfix_GetShopBuyIconSprite.__Gen_Delegate_Imp580(type, icon);
				}
			
            if (IsShopBuyUseBoxIcon(type))
            {
                return UIPublicAtlas.Instance.GetSprite(icon);
            }
            return UIPublicAtlas.Instance.GetSprite(icon);
        }
		/// <summary>
		/// Shop types Box, Hero, Chapter and Promotion answer true; every other type answers false.
		/// </summary>
		public static bool IsShopBuyUseBoxIcon(int type) {
			
				DelegateBridge __Hotfix_IsShopBuyUseBoxIcon = __Hotfix0_IsShopBuyUseBoxIcon;
				if( __Hotfix_IsShopBuyUseBoxIcon != null)
				{
					return __Hotfix_IsShopBuyUseBoxIcon.__Gen_Delegate_Imp178(type);
				}
			
            switch (type)
            {
                case (int)Ixvera.Common.ShopType.Box:
                case (int)Ixvera.Common.ShopType.Hero:
                case (int)Ixvera.Common.ShopType.Chapter:
                case (int)Ixvera.Common.ShopType.Promotion:
                    return true;
                default:
                    return false;
            }
        }
		/// <summary>
		/// Cost icons reuse the Gem and Coin sprite keys from GetSmallCoinIcon for Diamond and
		/// Gold. Other cost types give null.
		/// </summary>
		public static UnityEngine.Sprite GetShopBuyCostIconSprite(int costType) {
			
				DelegateBridge __Hotfix_GetShopBuyCostIconSprite = __Hotfix0_GetShopBuyCostIconSprite;
				if( __Hotfix_GetShopBuyCostIconSprite != null)
				{
					return __Hotfix_GetShopBuyCostIconSprite.__Gen_Delegate_Imp569(costType);
				}
			
            switch (costType)
            {
                case (int)Ixvera.Common.ItemType.Diamond:
                    return UIPublicAtlas.Instance.GetSprite("钻石_B");
                case (int)Ixvera.Common.ItemType.Gold:
                    return UIPublicAtlas.Instance.GetSprite("金币_B");
            }
            return null;
        }
		/// <summary>
		/// Localized caption per shop type. An unknown type returns null, unlike GetCashName, which
		/// returns an empty string, so callers must handle null here.
		/// </summary>
		public static string GetShopCaption(int type) {
			
				DelegateBridge __Hotfix_GetShopCaption = __Hotfix0_GetShopCaption;
				if( __Hotfix_GetShopCaption != null)
				{
					return __Hotfix_GetShopCaption.__Gen_Delegate_Imp173(type);
				}
			
            switch (type)
            {
                case (int)Ixvera.Common.ShopType.Gem:
                    return LanguageMgr.Instance.GetValue("BuyGem");
                case (int)Ixvera.Common.ShopType.Coin:
                    return LanguageMgr.Instance.GetValue("BuyCoin");
                case (int)Ixvera.Common.ShopType.ClearTick:
                    return LanguageMgr.Instance.GetValue("BuyClearTick");
                case (int)Ixvera.Common.ShopType.Hero:
                    return LanguageMgr.Instance.GetValue("BuyCard");
                case (int)Ixvera.Common.ShopType.Heart:
                    return LanguageMgr.Instance.GetValue("RecoverHeart");
                case (int)Ixvera.Common.ShopType.Box:
                    return LanguageMgr.Instance.GetValue("BuyBox");
                case (int)Ixvera.Common.ShopType.Chapter:
                    return LanguageMgr.Instance.GetValue("BuyChapter");
                case (int)Ixvera.Common.ShopType.Promotion:
                    return LanguageMgr.Instance.GetValue("BuyActivity");
                case (int)Ixvera.Common.ShopType.Daily:
                    return LanguageMgr.Instance.GetValue("BuyDaily");
            }
            return null;
        }
		public static string GetCashName(int costType) {
			
				DelegateBridge __Hotfix_GetCashName = __Hotfix0_GetCashName;
				if( __Hotfix_GetCashName != null)
				{
					return __Hotfix_GetCashName.__Gen_Delegate_Imp173(costType);
				}
			
            switch (costType)
            {
                case (int)ItemType.Diamond:
                    return LanguageMgr.Instance.GetValue("Gem");
                case (int)ItemType.Gold:
                    return LanguageMgr.Instance.GetValue("Coin");
            }
            return string.Empty;
        }
		/// <summary>
		/// Box and Daily shops use caption background 1; every other type uses 2.
		/// </summary>
		public static int GetShopCaptionBackIndex(int type) {
			
				DelegateBridge __Hotfix_GetShopCaptionBackIndex = __Hotfix0_GetShopCaptionBackIndex;
				if( __Hotfix_GetShopCaptionBackIndex != null)
				{
					return __Hotfix_GetShopCaptionBackIndex.__Gen_Delegate_Imp246(type);
				}
			
            switch (type)
            {
                case (int)ShopType.Box:
                case (int)ShopType.Daily:
                    return 1;
            }
            return 2;
        }
		/// <summary>
		/// Chooses the logo by language code: exactly "cn" gets one sprite and every other language
		/// gets the other.
		/// </summary>
		public static UnityEngine.Sprite GetLogoSprite() {
			
				DelegateBridge __Hotfix_GetLogoSprite = __Hotfix0_GetLogoSprite;
				if( __Hotfix_GetLogoSprite != null)
				{
					return __Hotfix_GetLogoSprite.__Gen_Delegate_Imp581();
				}
			
            if (LanguageMgr.Instance.Language == "cn")
            {
                return LogoAtlas.Instance.GetSprite("logo_中文");
            }
            return LogoAtlas.Instance.GetSprite("logo_英文");
        }
		/// <summary>
		/// Resolves a combat background sprite in three steps. The "BackUI" combat config gives the
		/// entry named backGroundName, whose string field named para holds a sprite name in atlas.
		/// A missing atlas, config or entry returns null.
		/// </summary>
		public static UnityEngine.Sprite GetCombatUIBack(SpriteAtlas atlas, string backGroundName, string para) {
			
				DelegateBridge __Hotfix_GetCombatUIBack = __Hotfix0_GetCombatUIBack;
				if( __Hotfix_GetCombatUIBack != null)
				{
					return __Hotfix_GetCombatUIBack.__Gen_Delegate_Imp582(atlas, backGroundName, para);
				}
			
            if (null == atlas)
            {
                return null;
            }
            var uiConfig = ConfigMgr.Instance.GetCombatBhr("BackUI");
            if (null == uiConfig)
            {
                return null;
            }
            var uiInfo = uiConfig.QueryDbase(backGroundName);
            if (null == uiInfo)
            {
                return null;
            }
            return atlas.GetSprite(uiInfo.QueryString(para));
        }
		/// <summary>
		/// Reads the background's "Color" entry as an RGB triple. A missing config, entry or array,
		/// or an array not of exactly three ints, gives black.
		/// </summary>
		public static UnityEngine.Color32 GetCombatUIBackColor(string backGroundName) {
			
				DelegateBridge __Hotfix_GetCombatUIBackColor = __Hotfix0_GetCombatUIBackColor;
				if( __Hotfix_GetCombatUIBackColor != null)
				{
					return __Hotfix_GetCombatUIBackColor.__Gen_Delegate_Imp583(backGroundName);
				}
			
            var uiConfig = ConfigMgr.Instance.GetCombatBhr("BackUI");
            if (null == uiConfig)
            {
                return Color.black;
            }
            var uiInfo = uiConfig.QueryDbase(backGroundName);
            if (null == uiInfo)
            {
                return Color.black;
            }
            int[] colorArray = uiInfo.QueryArray<int>("Color");
            if (null == colorArray || colorArray.Length != 3)
            {
                return Color.black;
            }
            // Components are expected in 0 to 255. The byte cast keeps only the low 8 bits, so 300
            // becomes 44. Alpha is always fully opaque.
            return new Color32((byte)colorArray[0], (byte)colorArray[1], (byte)colorArray[2], (byte)255);
        }
		/// <summary>
		/// Runs a button's click listeners as if it were pressed. It finds the open dialog by name
		/// and the button through the dialog's UICtrlPair. A missing dialog, pair or button ends
		/// the call silently, and the button's interactable state is not looked at.
		/// </summary>
		public static void SimulateButtonClick(string dlgName, string btnName) {
			
				DelegateBridge __Hotfix_SimulateButtonClick = __Hotfix0_SimulateButtonClick;
				if( __Hotfix_SimulateButtonClick != null)
				{
					__Hotfix_SimulateButtonClick.__Gen_Delegate_Imp24(dlgName, btnName);
					return;
				}
			
            var go = DlgMgr.Instance.FindDlg(dlgName);
            if (null == go)
            {
                return;
            }
            var pair = go.GetComponent<UICtrlPair>();
            if (null == pair)
            {
                return;
            }
            var btn = pair.GetCtrlComponent<Button>(btnName);
            if (null == btn)
            {
                return;
            }
            btn.onClick.Invoke();
        }
		/// <summary>
		/// Tells whether the player has cleared every stage of a difficulty. It compares the stage
		/// reached, or for Guess the number of guess stages recorded, with that difficulty's
		/// maximum. A player must be loaded.
		/// </summary>
		public static bool IsPassDifficulty(int difficulty) {
			
				DelegateBridge __Hotfix_IsPassDifficulty = __Hotfix0_IsPassDifficulty;
				if( __Hotfix_IsPassDifficulty != null)
				{
					return __Hotfix_IsPassDifficulty.__Gen_Delegate_Imp178(difficulty);
				}
			
            int stage = 0;
            int maxStage = 0;
            switch (difficulty)
            {
                case (int)Difficulty.Normal:
                    stage = GlobalConst.GetStageNumber(PlayerMgr.Instance.Player.Profile.CurrentStage);
                    maxStage = GlobalConst.Max_Stage_Count;
                    break;
                case (int)Difficulty.Hard:
                    stage = GlobalConst.GetStageNumber(PlayerMgr.Instance.Player.Profile.CurrentStageHard);
                    maxStage = GlobalConst.Max_Hard_Stage_Count;
                    break;
                case (int)Difficulty.Guess:
                    stage = PlayerMgr.Instance.Player.StageGuess.Count;
                    maxStage = GlobalConst.Max_Guess_Stage_Count;
                    break;
            }
            // A difficulty outside the three cases leaves both values at 0, so 0 >= 0 answers
            // true.
            return stage >= maxStage;
        }
		public static void SetActive(UnityEngine.GameObject go, bool active) {
			
				DelegateBridge __Hotfix_SetActive = __Hotfix0_SetActive;
				if( __Hotfix_SetActive != null)
				{
					__Hotfix_SetActive.__Gen_Delegate_Imp39(go, active);
					return;
				}
			
            // The check uses go's own flag, so it holds while an inactive parent hides go.
            if (active == true && go.activeSelf == false)
            {
                go.SetActive(active);
            }
            else if (active == false && go.activeSelf == true)
            {
                go.SetActive(active);
            }
        }
		/// <summary>
		/// Returns the first visible (show == 1) Chapter-type shop for the chapter, in the order
		/// GetShops enumerates. It returns null when none matches.
		/// </summary>
		public static Ixvera.Common.ShopInfo GetChapterShop(int chapter) {
			
				DelegateBridge __Hotfix_GetChapterShop = __Hotfix0_GetChapterShop;
				if( __Hotfix_GetChapterShop != null)
				{
					return __Hotfix_GetChapterShop.__Gen_Delegate_Imp584(chapter);
				}
			
            var shops = ConfigMgr.Instance.GetShops();
            foreach (var kv in shops)
            {
                var shop = kv.Value;
                if (shop.type != (int)Ixvera.Common.ShopType.Chapter)
                {
                    continue;
                }
                if (shop.show != 1)
                {
                    continue;
                }
                if (shop.chapter == chapter)
                {
                    return shop;
                }
            }
            return null;
        }
		/// <summary>
		/// Describes a millisecond span by its largest whole unit only, truncated. Example:
		/// 90,000,000 ms is 25 hours, so it shows 1 plus the "Day" text; 5,400,000 ms shows 1 plus
		/// the "Hour" text. Spans under one second or negative spans give an empty string.
		/// </summary>
		public static string GetTimeDesc(long differTime) {
			
				DelegateBridge __Hotfix_GetTimeDesc = __Hotfix0_GetTimeDesc;
				if( __Hotfix_GetTimeDesc != null)
				{
					return __Hotfix_GetTimeDesc.__Gen_Delegate_Imp585(differTime);
				}
			
            long day = differTime / 1000 / 60 / 60 / 24;
            if (day > 0)
            {
                return day + LanguageMgr.Instance.GetValue("Day");
            }
            long hour = differTime / 1000 / 60 / 60;
            if (hour > 0)
            {
                return hour + LanguageMgr.Instance.GetValue("Hour");
            }
            long min = differTime / 1000 / 60;
            if (min > 0)
            {
                return min + LanguageMgr.Instance.GetValue("Min");
            }
            long sec = differTime / 1000;
            if (sec > 0)
            {
                return sec + LanguageMgr.Instance.GetValue("Sec");
            }
            return string.Empty;
        }
		/// <summary>
		/// Copies a RenderTexture's pixels into a PNG file named targetName.png inside path,
		/// creating the directory first if needed.
		/// </summary>
		public static void SaveRenderTextureToPNG(UnityEngine.RenderTexture rt, string targetName, string path) {
			
				DelegateBridge __Hotfix_SaveRenderTextureToPNG = __Hotfix0_SaveRenderTextureToPNG;
				if( __Hotfix_SaveRenderTextureToPNG != null)
				{
					__Hotfix_SaveRenderTextureToPNG.__Gen_Delegate_Imp23(rt, targetName, path);
					return;
				}
			
            // Texture2D.ReadPixels reads from RenderTexture.active, so rt is made active for the
            // read. The previous active texture is restored at the end.
            RenderTexture pre = RenderTexture.active;

            RenderTexture.active = rt;

            // A temporary ARGB32 texture without mipmaps matches rt's size. It is destroyed right
            // after encoding so it does not stay in memory.
            Texture2D png = new Texture2D(rt.width, rt.height, TextureFormat.ARGB32, false);
            png.ReadPixels(new Rect(0, 0, rt.width, rt.height), 0, 0);

            byte[] bytes = png.EncodeToPNG();
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
            // FileMode.Create overwrites an existing file of the same name. The path is joined
            // with a forward slash.
            var file = File.Open(path + "/" + targetName + ".png", FileMode.Create);
            var bw = new BinaryWriter(file);
            bw.Write(bytes);
            file.Close();
            UnityEngine.Object.DestroyImmediate(png);
            png = null;

            RenderTexture.active = pre;
        }
		/// <summary>
		/// Finds the first entry in ls that a reward should be added to. Non-card rewards match on
		/// type alone; card rewards must also share the cardId. It returns null when there is no
		/// match.
		/// </summary>
		private static Swift.Lib.Dbase FindExistRewardInList(System.Collections.Generic.List<Swift.Lib.Dbase> ls, Swift.Lib.Dbase db) {
			
				DelegateBridge __Hotfix_FindExistRewardInList = __Hotfix0_FindExistRewardInList;
				if( __Hotfix_FindExistRewardInList != null)
				{
					return __Hotfix_FindExistRewardInList.__Gen_Delegate_Imp216(ls, db);
				}
			
            int type = db.QueryInt("type");
            int cardId = db.QueryInt("cardId");

            for (int i = 0; i < ls.Count; i++)
            {
                int type2 = ls[i].QueryInt("type");
                int cardId2 = ls[i].QueryInt("cardId");
                if (type == type2)
                {
                    if (type == (int)BonusType.Card)
                    {
                        if (cardId == cardId2)
                        {
                            return ls[i];
                        }
                    }
                    else
                    {
                        return ls[i];
                    }
                }
            }
            return null;
        }
		/// <summary>
		/// Returns a new list with the non-null, non-Exp entries of the record's "reward" array, in
		/// their original order and as the same Dbase objects. No entries are combined. A null
		/// record gives null, and a record without rewards gives an empty list.
		/// </summary>
		public static System.Collections.Generic.List<Swift.Lib.Dbase> MergeCombatReward(Swift.Lib.Dbase combatRecord) {
			
				DelegateBridge __Hotfix_MergeCombatReward = __Hotfix0_MergeCombatReward;
				if( __Hotfix_MergeCombatReward != null)
				{
					return __Hotfix_MergeCombatReward.__Gen_Delegate_Imp277(combatRecord);
				}
			
            if (null == combatRecord)
            {
                return null;
            }
            var ls = new List<Swift.Lib.Dbase>();
            Swift.Lib.Dbase[] rewardArray = combatRecord.QueryDbaseArray("reward");
            if (null != rewardArray)
            {
                for (int i = 0; i < rewardArray.Length; i++)
                {
                    var rewardDb = rewardArray[i];
                    if (null == rewardDb)
                    {
                        continue;
                    }
                    int type = rewardDb.QueryInt("type");
                    if (type == (int)BonusType.Exp)
                    {
                        continue;
                    }
                    ls.Add(rewardDb);
                }
            }
            return ls;
        }
		/// <summary>
		/// Merges two reward arrays, summing "num" for rewards that FindExistRewardInList treats as
		/// the same. Elements of both arrays must be non-null. The first occurrence is kept as the
		/// same object, so its "num" in the caller's array is changed. Example: one [Coin 100] and
		/// other [Coin 50, Card 7 x1] give [Coin 150, Card 7 x1], and one[0] now holds 150.
		/// </summary>
		public static Swift.Lib.Dbase[] CombineReward(Swift.Lib.Dbase[] one, Swift.Lib.Dbase[] other) {
			
				DelegateBridge __Hotfix_CombineReward = __Hotfix0_CombineReward;
				if( __Hotfix_CombineReward != null)
				{
					return __Hotfix_CombineReward.__Gen_Delegate_Imp388(one, other);
				}
			
            List<Swift.Lib.Dbase> lst = new List<Swift.Lib.Dbase>();
            if (null != one)
            {
                for (int i = 0; i < one.Length; i++)
                {
                    var db = FindExistRewardInList(lst, one[i]);
                    if (null == db)
                    {
                        lst.Add(one[i]);
                    }
                    else
                    {
                        db["num"] = db.QueryInt("num") + one[i].QueryInt("num");
                    }
                }
            }

            if (null != other)
            {
                for (int i = 0; i < other.Length; i++)
                {
                    var db = FindExistRewardInList(lst, other[i]);
                    if (null == db)
                    {
                        lst.Add(other[i]);
                    }
                    else
                    {
                        db["num"] = db.QueryInt("num") + other[i].QueryInt("num");
                    }
                }
            }

            return lst.ToArray();
        }
		/// <summary>
		/// Maps a box name to a sprite key. The three names use the same keys as GetBoxTypeSprite's
		/// Wood, Metal and Gem, and any other name falls back to the first.
		/// </summary>
		public static string GetBoxIconNameByName(string name) {
			
				DelegateBridge __Hotfix_GetBoxIconNameByName = __Hotfix0_GetBoxIconNameByName;
				if( __Hotfix_GetBoxIconNameByName != null)
				{
					return __Hotfix_GetBoxIconNameByName.__Gen_Delegate_Imp44(name);
				}
			
            switch (name)
            {
                case "box_wood":
                    return "白色箱子_A";
                case "box_metal":
                    return "蓝色箱子_A";
                case "box_gem":
                    return "紫色箱子_A";
                default:
                    return "白色箱子_A";
            }
        }
		/// <summary>
		/// Same three keys chosen by the numbers 1, 2 and 3, the values held in BoxTypeGroup; any
		/// other number falls back to the first key.
		/// </summary>
		public static string GetBoxIconName(int boxType) {
			
				DelegateBridge __Hotfix_GetBoxIconName = __Hotfix0_GetBoxIconName;
				if( __Hotfix_GetBoxIconName != null)
				{
					return __Hotfix_GetBoxIconName.__Gen_Delegate_Imp173(boxType);
				}
			
            switch (boxType)
            {
                case 1:
                    return "白色箱子_A";
                case 2:
                    return "蓝色箱子_A";
                case 3:
                    return "紫色箱子_A";
                default:
                    return "白色箱子_A";
            }
        }
		/// <summary>
		/// The first three OpenBoxDlg overloads all end in the five-parameter one with fromCombat
		/// false. This one and the next derive the box type from the rewards through GetBoxType,
		/// and the third takes it from the caller.
		/// </summary>
		public static void OpenBoxDlg(System.Collections.Generic.IList<Swift.Lib.Dbase> rewardLst, System.Action onClose = null) {
			
				DelegateBridge __Hotfix_OpenBoxDlg = __Hotfix0_OpenBoxDlg;
				if( __Hotfix_OpenBoxDlg != null)
				{
					__Hotfix_OpenBoxDlg.__Gen_Delegate_Imp24(rewardLst, onClose);
					return;
				}
			
            var boxType = GetBoxType(rewardLst);
            OpenBoxDlg(rewardLst, null, boxType, false, onClose);
        }
		public static void OpenBoxDlg(System.Collections.Generic.IList<Swift.Lib.Dbase> rewardLst, Swift.Lib.Dbase record, System.Action onClose = null) {
			
				DelegateBridge __Hotfix_OpenBoxDlg = __Hotfix1_OpenBoxDlg;
				if( __Hotfix_OpenBoxDlg != null)
				{
					__Hotfix_OpenBoxDlg.__Gen_Delegate_Imp23(rewardLst, record, onClose);
					return;
				}
			
            var boxType = GetBoxType(rewardLst);
            OpenBoxDlg(rewardLst, record, boxType, false, onClose);
        }
		public static void OpenBoxDlg(System.Collections.Generic.IList<Swift.Lib.Dbase> rewardLst, int boxType, System.Action onClose = null) {
			
				DelegateBridge __Hotfix_OpenBoxDlg = __Hotfix2_OpenBoxDlg;
				if( __Hotfix_OpenBoxDlg != null)
				{
					__Hotfix_OpenBoxDlg.__Gen_Delegate_Imp36(rewardLst, boxType, onClose);
					return;
				}
			
            OpenBoxDlg(rewardLst, null, boxType, false, onClose);
        }
		/// <summary>
		/// Opens the box dialog in the Top group, passes the rewards, record, box type and combat
		/// flag, and stores onClose on the dialog component. If the dialog or its OpenBoxDlg
		/// component is missing, nothing is set and onClose is not kept.
		/// </summary>
		public static void OpenBoxDlg(System.Collections.Generic.IList<Swift.Lib.Dbase> rewardLst, Swift.Lib.Dbase record, int boxType, bool fromCombat = false, System.Action onClose = null) {
			
				DelegateBridge __Hotfix_OpenBoxDlg = __Hotfix3_OpenBoxDlg;
				if( __Hotfix_OpenBoxDlg != null)
				{
					__Hotfix_OpenBoxDlg.__Gen_Delegate_Imp586(rewardLst, record, boxType, fromCombat, onClose);
					return;
				}
			
            var goDlg = DlgMgr.Instance.OpenDlg("OpenBoxDlg", DlgGroup.Top);
            if (null != goDlg)
            {
                var cmptDlg = goDlg.GetComponent<OpenBoxDlg>();
                if (null != cmptDlg)
                {
                    cmptDlg.SetData(rewardLst, record, boxType, fromCombat);
                    cmptDlg.onClose = onClose;
                }
            }
        }
		/// <summary>
		/// Shows or closes the shared waiting dialog. When showing, tipKey is localized and passed
		/// with the timeout to WaitDlg.SetTip. OpenDlg must return an object here, because its
		/// result is used without a null check.
		/// </summary>
		public static void ShowWaitDlg(bool show, string tipKey = "", float timeout = 0) {
			
				DelegateBridge __Hotfix_ShowWaitDlg = __Hotfix0_ShowWaitDlg;
				if( __Hotfix_ShowWaitDlg != null)
				{
					__Hotfix_ShowWaitDlg.__Gen_Delegate_Imp587(show, tipKey, timeout);
					return;
				}
			
            if (show)
            {
                var waitDlg = DlgMgr.Instance.OpenDlg("PurchasingWaitDlg", DlgGroup.Normal);
                var cmptDlg = waitDlg.GetComponent<WaitDlg>();
                if (null != cmptDlg)
                {
                    cmptDlg.SetTip(LanguageMgr.Instance.GetValue(tipKey), timeout);
                }
            }
            else
            {
                DlgMgr.Instance.CloseDlg("PurchasingWaitDlg");
            }
        }
		/// <summary>
		/// Plays a staggered entrance on a list of card objects: each starts at 1.1 times cardScale
		/// and fully transparent, then shrinks to cardScale while fading in. A null or empty list
		/// does nothing.
		/// </summary>
		public static void FadeInEquipCards(System.Collections.Generic.List<UnityEngine.GameObject> cardLst, UnityEngine.Vector3 cardScale) {
			
				DelegateBridge __Hotfix_FadeInEquipCards = __Hotfix0_FadeInEquipCards;
				if( __Hotfix_FadeInEquipCards != null)
				{
					__Hotfix_FadeInEquipCards.__Gen_Delegate_Imp42(cardLst, cardScale);
					return;
				}
			
            if (cardLst == null || cardLst.Count == 0)
            {
                return;
            }
            // delta works out to 0.06 s whatever the count, so each card's tweens last 0.06 s and
            // start at (i + 1) * 0.06 - 0.03. That gives 0.03 s, 0.09 s, 0.15 s and so on, and
            // each card begins 0.03 s before the previous one ends.
            float time = 0.06f;
            float totalTime = cardLst.Count * time;
            float delta = totalTime / cardLst.Count;
            float halfDelta = delta / 2;
            for (int i = 0; i < cardLst.Count; i++)
            {
                var go = cardLst[i];
                go.transform.localScale = cardScale * 1.1f;
                var cg = go.GetComponent<CanvasGroup>();
                if (null != cg)
                {
                    cg.alpha = 0;
                }
                float start = (i + 1) * delta - halfDelta;
                start = start <= 0 ? 0 : start;
                // Stopping running tweens first keeps an earlier, unfinished entrance from
                // fighting the new one on the same object.
                ItweenUtils.StopTween(go);
                ItweenUtils.ScaleTo(go, cardScale, iTween.EaseType.linear, delta)
                    .Delay(start)
                    .Start();
                // Cards without a CanvasGroup still scale but skip the fade, because the callback
                // checks cg.
                ItweenUtils.Value0To1(go, delta, (float a) => {
                    if (null != cg)
                    {
                        cg.alpha = a;
                    }
                })
                .Delay(start)
                .Start();
            }
        }
		/// <summary>
		/// Opens the sign-in dialog at most once per flag, and only when the last offline time
		/// falls on a different day from now. No player, the same day or an already set HasOpenSign
		/// flag all return without opening.
		/// </summary>
		public static void TryOpenSignDlg() {
			
				DelegateBridge __Hotfix_TryOpenSignDlg = __Hotfix0_TryOpenSignDlg;
				if( __Hotfix_TryOpenSignDlg != null)
				{
					__Hotfix_TryOpenSignDlg.__Gen_Delegate_Imp0();
					return;
				}
			
            if (null == PlayerMgr.Instance.Player)
            {
                return;
            }
            // LastOfflineTime is multiplied by 1000 so it shares units with TimeUtil.GetTime
            // before the same-day check.
            long time1 = PlayerMgr.Instance.Player.Profile.LastOfflineTime * 1000;
            long time2 = TimeUtil.GetTime();
            if (TimeUtil.IsSameDay(time1, time2))
            {
                return;
            }
            if (PlayerMgr.Instance.Player.Profile.HasOpenSign)
            {
                return;
            }
            // The flag is set before opening, so repeated calls do not open the dialog again until
            // something clears HasOpenSign.
            PlayerMgr.Instance.Player.Profile.HasOpenSign = true;
            var goDlg = DlgMgr.Instance.OpenDlg("TaskSignDlg", DlgGroup.Normal);
        }
		/// <summary>
		/// Treats desc as a serialized dictionary from language code to text. It returns the
		/// current language's entry, else the "en" entry, else an empty string. Text that fails to
		/// deserialize also gives an empty string.
		/// </summary>
		public static string GetDescByLanguage(string desc) {
			
				DelegateBridge __Hotfix_GetDescByLanguage = __Hotfix0_GetDescByLanguage;
				if( __Hotfix_GetDescByLanguage != null)
				{
					return __Hotfix_GetDescByLanguage.__Gen_Delegate_Imp44(desc);
				}
			
            IDictionary<string, string> dicTable = null;
            try
            {
                dicTable = SerializeUtil.Deserialize<Dictionary<string, string>>(desc);
            }
            catch
            {
                return string.Empty;
            }
            if (null != dicTable)
            {
                if (dicTable.ContainsKey(LanguageMgr.Instance.Language))
                {
                    return dicTable[LanguageMgr.Instance.Language];
                }
                else if (dicTable.ContainsKey("en"))
                {
                    return dicTable["en"];
                }
            }
            return string.Empty;
        }
		/// <summary>
		/// Summarises what the player can do with a card's skills. The result is 0 for nothing. It
		/// is 1 when the active main skill can be upgraded, and 2 when a passive main skill can be
		/// upgraded or a side slot can be unlocked. It is 3 when the active main skill can be
		/// upgraded and a side slot can also be unlocked. No player, unknown card or unowned card
		/// all give 0.
		/// </summary>
		public static int GetCardSkillState(int cardId, bool isPvp) {
			
				DelegateBridge __Hotfix_GetCardSkillState = __Hotfix0_GetCardSkillState;
				if( __Hotfix_GetCardSkillState != null)
				{
					return __Hotfix_GetCardSkillState.__Gen_Delegate_Imp588(cardId, isPvp);
				}
			
            int ret = 0;
            var playerData = PlayerMgr.Instance.Player;
            if (null == playerData)
            {
                return ret;
            }
            var cardInfo = ConfigMgr.Instance.GetCard(cardId);
            if (null == cardInfo)
            {
                return ret;
            }
            var cardData = playerData.Cards.Query(cardId.ToString()) as CardData;
            if (null == cardData)
            {
                return ret;
            }
            int level = null == cardData ? 1 : cardData.Level;
            int skillLv = null == cardData ? 1 : cardData.SkillLevel;
            int skillMax = null == cardInfo.skillUpgradeCost ? 1 : cardInfo.skillUpgradeCost.Length;
            int cardMaxLevel = GlobalConst.GetCardMaxLevel(cardInfo.rarity);
            // Three slots are checked. The main slot sets ret, and side slots return as soon as
            // one can be unlocked, so a side slot sees ret == 1 only if the main slot was
            // evaluated in an earlier pass.
            for (int i = 0; i < 3; i++)
            {
                int index = i;
                bool unlock = null == cardData ? false : cardData.IsSkillUnlock(index);
                if (isPvp)
                {
                    // In PVP the level, unlock state, skill level, skill maximum and card level
                    // cap for each slot come from CommonLayerExtra instead of the owned card data.
                    level = CommonLayerExtra.GetPvpCardLevel(playerData, cardId, index, out unlock, out skillLv, out skillMax, out cardMaxLevel);
                }
                if(index == (int)CardSkillSlot.MainSlot)
                {
                    int condition = 0;
                    // When the skill is already at or past the length of the cost array, the
                    // required level and cost stay 0. The skillLv < skillMax check then decides.
                    if (null != cardInfo.skillUpgradeCost && skillLv < cardInfo.skillUpgradeCost.Length)
                    {
                        condition = CombatUtil.SafeAccessArray<int>(cardInfo.skillUpgradeLvRequired, skillLv);
                    }
                    int cost = 0;
                    if (null != cardInfo.skillUpgradeCost && skillLv < cardInfo.skillUpgradeCost.Length)
                    {
                        cost = CombatUtil.SafeAccessArray<int>(cardInfo.skillUpgradeCost, skillLv);
                    }
                    var skillInfo = ConfigMgr.Instance.GetCardSkill(cardInfo.skill);
                    // Upgrading needs room to grow, enough card level and enough Rune. The main
                    // skill must exist in the skill config for the passive test that follows.
                    bool can = skillLv < skillMax && level >= condition && playerData.Profile.Rune >= cost;
                    if (can)
                    {
                        if(skillInfo.passive)
                        {
                            ret = 2;
                        }
                        else
                        {
                            ret = 1;
                        }
                        
                    }
                }
                else
                {
                    if(null != cardInfo.subSkills)
                    {
                        foreach(KeyValuePair<string,object> kv in cardInfo.subSkills)
                        {
                            // Each sub-skill value is wrapped as a Dbase to read its "slot", its
                            // unlock level "baseLv" and its "unlockCost". Only the sub-skill whose
                            // slot equals the current index is checked.
                            var subSkillDb = new Swift.Lib.Dbase(kv.Value as System.Collections.Generic.Dictionary<string,object>);
                            if (subSkillDb.QueryInt("slot") == index)
                            {
                                int unLevel = subSkillDb.QueryInt("baseLv");
                                int unCost = subSkillDb.QueryInt("unlockCost");
                                bool unCan = !unlock && level >= unLevel && playerData.Profile.Rune >= unCost;

                                if (unCan)
                                {
                                    if(ret == 1)
                                    {
                                        return 3;
                                    }
                                    return 2;
                                }
                            }

                        }
                    }

                }
            }
            return ret;
        }
		public static void MoveBonusOrder(System.Collections.Generic.List<Swift.Lib.Dbase> rewardLs) {
			
				DelegateBridge __Hotfix_MoveBonusOrder = __Hotfix0_MoveBonusOrder;
				if( __Hotfix_MoveBonusOrder != null)
				{
					__Hotfix_MoveBonusOrder.__Gen_Delegate_Imp17(rewardLs);
					return;
				}
			
            // Reorders rewardLs in place by the bonusOrderComparer priority: types 1, 2, 11, 7, 4,
            // 5 first, then cards of types 6 and 8 by rising rarity.
            SortUtil.BubbleSort(rewardLs, bonusOrderComparer);
        }
		/// <summary>
		/// Turns card-piece rewards into whole-card rewards, then folds every Card or CardPiece
		/// record with the same cardId into the first one by summing "num". The list is changed in
		/// place.
		/// </summary>
		public static void MergerCardBonus(System.Collections.Generic.List<Swift.Lib.Dbase> list) {
			
				DelegateBridge __Hotfix_MergerCardBonus = __Hotfix0_MergerCardBonus;
				if( __Hotfix_MergerCardBonus != null)
				{
					__Hotfix_MergerCardBonus.__Gen_Delegate_Imp17(list);
					return;
				}
			
            var dic = new Dictionary<int, Swift.Lib.Dbase>();
            var remove = new List<Swift.Lib.Dbase>();
            for (int i = 0; i < list.Count; i++)
            {
                var db = list[i];
                int type = db.QueryInt("type");
                if(type == (int)Ixvera.Common.BonusType.CardPiece)
                {
                    int val = db.QueryInt("num");
                    int cardId = db.QueryInt("cardId");
                    var card = ConfigMgr.Instance.GetCard(cardId);
                    if(null != card)
                    {
                        // The piece record itself is rewritten. If the card is unknown or the
                        // count per card is not positive, it stays a CardPiece record.
                        int needNum = Ixvera.Common.GlobalConst.GetCardReturnCoin(card.rarity);
                        if(needNum > 0)
                        {
                            db["type"] = (int)BonusType.Card;
                            // Integer division drops leftover pieces. Example: 25 pieces with 10
                            // needed per card becomes a Card record with num 2.
                            db["num"] = val / needNum;
                        }
                    }
                }

                // type still holds the value read before the rewrite, so a converted record is
                // grouped here as CardPiece. Both types share one dictionary keyed only by cardId.
                if (type == (int)BonusType.Card || type == (int)BonusType.CardPiece)
                {
                    int id = db.QueryInt("cardId");
                    if (!dic.ContainsKey(id))
                    {
                        dic.Add(id, db);
                    }
                    else
                    {
                        dic[id]["num"] = dic[id].QueryInt("num") + db.QueryInt("num");
                        remove.Add(db);
                    }
                }
            }
            // Duplicates are removed only after the loop, so the indices used while scanning never
            // shift.
            for (int i = 0; i < remove.Count; i++)
            {
                list.Remove(remove[i]);
            }
        }
		/// <summary>
		/// Folds Gem and DiamondEx records that share the same "from" value into the first of them
		/// by summing "num". A missing "from" groups under the empty string. The first record keeps
		/// its own type, so Gem 10 followed by DiamondEx 5 from the same source becomes one Gem
		/// record of 15. The list is changed in place.
		/// </summary>
		public static void MergerGemBonus(System.Collections.Generic.List<Swift.Lib.Dbase> list) {
			
				DelegateBridge __Hotfix_MergerGemBonus = __Hotfix0_MergerGemBonus;
				if( __Hotfix_MergerGemBonus != null)
				{
					__Hotfix_MergerGemBonus.__Gen_Delegate_Imp17(list);
					return;
				}
			
            var dic = new Dictionary<string, Swift.Lib.Dbase>();
            var remove = new List<Swift.Lib.Dbase>();
            for (int i = 0; i < list.Count; i++)
            {
                var db = list[i];
                string from = db.QueryString("from", string.Empty);
                int type = db.QueryInt("type");
                if (type == (int)BonusType.Gem || type == (int)BonusType.DiamondEx)
                {
                    if (!dic.ContainsKey(from))
                    {
                        dic.Add(from, db);
                    }
                    else
                    {
                        dic[from]["num"] = dic[from].QueryInt("num") + db.QueryInt("num");
                        remove.Add(db);
                    }
                }
            }
            for (int i = 0; i < remove.Count; i++)
            {
                list.Remove(remove[i]);
            }
        }
		/// <summary>
		/// Builds one display record for a box: its "type", "min" and "max", plus "rarity",
		/// "cardId" or "boxType" where relevant. An unknown box id returns a record with no keys at
		/// all.
		/// </summary>
		public static Swift.Lib.Dbase GetBoxDisplay(int boxId) {
			
				DelegateBridge __Hotfix_GetBoxDisplay = __Hotfix0_GetBoxDisplay;
				if( __Hotfix_GetBoxDisplay != null)
				{
					return __Hotfix_GetBoxDisplay.__Gen_Delegate_Imp589(boxId);
				}
			
            var db = new Dbase();

            var boxInfo = ConfigMgr.Instance.GetBox(boxId);
            if (null == boxInfo)
            {
                return db;
            }

            int dbNum = 0;
            int defaultMin = 0;
            int defaultMax = 0;
            int defaultType = 0;
            // Each reward kind the box can give raises dbNum. Only the first kind found sets the
            // default type and range, and later kinds matter only through the count.
            if (boxInfo.coin_min > 0)
            {
                dbNum++;
                if (dbNum == 1)
                {
                    defaultMin = boxInfo.coin_min;
                    defaultMax = boxInfo.coin_max;
                    defaultType = (int)BonusType.Coin;
                }
            }
            if (boxInfo.gem_min > 0)
            {
                dbNum++;
                if (dbNum == 1)
                {
                    defaultMin = boxInfo.gem_min;
                    defaultMax = boxInfo.gem_max;
                    defaultType = (int)BonusType.Gem;
                }
            }
            if (boxInfo.rune_min > 0)
            {
                dbNum++;
                if (dbNum == 1)
                {
                    defaultMin = boxInfo.rune_min;
                    defaultMax = boxInfo.rune_max;
                    defaultType = (int)BonusType.Rune;
                }
            }
            if (boxInfo.chip_min > 0)
            {
                dbNum++;
                if (dbNum == 1)
                {
                    defaultMin = boxInfo.chip_min;
                    defaultMax = boxInfo.chip_max;
                    defaultType = (int)BonusType.Draw;
                }
            }
            if (boxInfo.clear_ticket > 0)
            {
                dbNum++;
                if (dbNum == 1)
                {
                    defaultMax = defaultMin = boxInfo.clear_ticket;
                    defaultType = (int)BonusType.ClearTick;
                }
            }
            if (boxInfo.exp > 0)
            {
                dbNum++;
                if (dbNum == 1)
                {
                    defaultMax = defaultMin = boxInfo.exp;
                    defaultType = (int)BonusType.Exp;
                }
            }
            // Diamonds are added onto the range without counting as a new kind when gems were the
            // first kind found. Example: gem 5 to 10 plus diamond 3 shows Gem 8 to 13.
            if (boxInfo.diamond > 0)
            {
                if (defaultType == (int)BonusType.Gem)
                {
                    defaultMin += boxInfo.diamond;
                    defaultMax += boxInfo.diamond;
                }
                else
                {
                    dbNum++;
                    if (dbNum == 1)
                    {
                        defaultMax = defaultMin = boxInfo.diamond;
                        defaultType = (int)BonusType.DiamondEx;
                    }
                }
            }
            // Random card draws use four '#'-separated weight and minimum entries, one per rarity,
            // and both strings need at least four entries.
            if (boxInfo.total > 0)
            {
                dbNum++;
                if (dbNum == 1)
                {
                    defaultMax = defaultMin = boxInfo.total;
                    int divideCount = 0;
                    int index = 0;
                    var weightStr = boxInfo.weight.Split('#');
                    var minStr = boxInfo.min.Split('#');
                    // Scanning from the top rarity down, a second rarity with weight or minimum
                    // above 0 turns the summary into a mixed box. Example: weight "0#0#5#0" with
                    // all minimums 0 finds only index 2, giving a Card record with rarity 3. If no
                    // rarity qualifies, the type stays 0 with min and max equal to total.
                    for (int i = 3; i >= 0; i--)
                    {
                        int weight = int.Parse(weightStr[i]);
                        int min = int.Parse(minStr[i]);
                        if (weight > 0 || min > 0)
                        {
                            divideCount++;
                            if (divideCount > 1)
                            {
                                dbNum++;
                                break;
                            }
                            index = i + 1;
                        }
                    }
                    if (divideCount == 1)
                    {
                        defaultType = (int)BonusType.Card;
                        db.Add("rarity", index);
                    }
                }
            }
            // For fixed cards, the entry with the highest card id and its count are shown.
            if (!string.IsNullOrEmpty(boxInfo.appoint_cards))
            {
                dbNum++;
                if (dbNum == 1)
                {
                    var dic = BonusUtil.ParseCardBonusFromString2(boxInfo.appoint_cards);
                    int cardId = 0;
                    int count = 0;
                    foreach (KeyValuePair<int, int> kv in dic)
                    {
                        if (kv.Key > cardId)
                        {
                            cardId = kv.Key;
                            count = kv.Value;
                        }
                    }
                    defaultType = (int)BonusType.Card;
                    db.Add("cardId", cardId);
                    defaultMin = defaultMax = count;
                }
            }
            // With more than one kind the box itself is shown once, using the box's configured
            // type for its look.
            if (dbNum > 1)
            {
                defaultMin = defaultMax = 1;
                defaultType = (int)BonusType.Box;
                db.Add("boxType", boxInfo.type);
            }

            db.Add("type", defaultType);
            db.Add("min", defaultMin);
            db.Add("max", defaultMax);

            return db;
        }
		/// <summary>
		/// Lists a chapter box's contents as separate records in a fixed order. The order is: the
		/// box itself when it has random cards (with "boxId"), the highest-id fixed card, then
		/// coin, gem, rune, chip, clear ticket, exp and diamond. Ranged rewards show their minimum
		/// as "num", and an unknown box gives an empty list.
		/// </summary>
		public static System.Collections.Generic.List<Swift.Lib.Dbase> GetChapterBoxDisplay(int boxId) {
			
				DelegateBridge __Hotfix_GetChapterBoxDisplay = __Hotfix0_GetChapterBoxDisplay;
				if( __Hotfix_GetChapterBoxDisplay != null)
				{
					return __Hotfix_GetChapterBoxDisplay.__Gen_Delegate_Imp590(boxId);
				}
			
            var res = new List<Swift.Lib.Dbase>();
            var boxInfo = ConfigMgr.Instance.GetBox(boxId);
            if (null == boxInfo)
            {
                return res;
            }
            if (boxInfo.total > 0)
            {
                var db = new Dbase();
                db.Add("type", (int)BonusType.Box);
                db.Add("boxType", boxInfo.type);
                db.Add("boxId", boxId);
                res.Add(db);
            }
            if (!string.IsNullOrEmpty(boxInfo.appoint_cards))
            {
                var dic = BonusUtil.ParseCardBonusFromString2(boxInfo.appoint_cards);
                int cardId = 0;
                int count = 0;
                foreach(KeyValuePair<int,int> kv in dic)
                {
                    if (kv.Key > cardId)
                    {
                        cardId = kv.Key;
                        count = kv.Value;
                    }
                }
                var db = new Dbase();
                db.Add("num", count);
                db.Add("type", (int)BonusType.Card);
                db.Add("cardId", cardId);
                res.Add(db);
            }
            if (boxInfo.coin_min > 0)
            {
                var db = new Dbase();
                db.Add("num", boxInfo.coin_min);
                db.Add("type", (int)BonusType.Coin);
                res.Add(db);
            }
            if (boxInfo.gem_min > 0)
            {
                var db = new Dbase();
                db.Add("num", boxInfo.gem_min);
                db.Add("type", (int)BonusType.Gem);
                res.Add(db);
            }
            if (boxInfo.rune_min > 0)
            {
                var db = new Dbase();
                db.Add("num", boxInfo.rune_min);
                db.Add("type", (int)BonusType.Rune);
                res.Add(db);
            }
            if (boxInfo.chip_min > 0)
            {
                var db = new Dbase();
                db.Add("num", boxInfo.chip_min);
                db.Add("type", (int)BonusType.Draw);
                res.Add(db);
            }
            if (boxInfo.clear_ticket > 0)
            {
                var db = new Dbase();
                db.Add("num", boxInfo.clear_ticket);
                db.Add("type", (int)BonusType.ClearTick);
                res.Add(db);
            }
            if (boxInfo.exp > 0)
            {
                var db = new Dbase();
                db.Add("num", boxInfo.exp);
                db.Add("type", (int)BonusType.Exp);
                res.Add(db);
            }
            if (boxInfo.diamond > 0)
            {
                var db = new Dbase();
                db.Add("num", boxInfo.diamond);
                db.Add("type", (int)BonusType.DiamondEx);
                res.Add(db);
            }
            return res;
        }
		/// <summary>
		/// Card prefab returned by GetCardPrefab; null until assigned.
		/// </summary>
		public static UnityEngine.GameObject cardPrefab;
		/// <summary>
		/// Candidate box types that RandomBoxType draws from by index.
		/// </summary>
		private static readonly int[] BoxTypeGroup = new int[] { 1, 2, 3 };
		/// <summary>
		/// Optional replacement delegates, one per method, checked at the start of that method.
		/// While a field is null, the method's own C# body runs.
		/// </summary>
		static XLua.DelegateBridge __Hotfix0_PlayCloseDlg;
		static XLua.DelegateBridge __Hotfix0_OpenHelpDlg;
		static XLua.DelegateBridge __Hotfix0_OpenRoundLimitDlg;
		static XLua.DelegateBridge __Hotfix0_GetCardPrefab;
		static XLua.DelegateBridge __Hotfix0_SetImageGray;
		static XLua.DelegateBridge __Hotfix0_SetImageNormal;
		static XLua.DelegateBridge __Hotfix0_SetImageFlash;
		static XLua.DelegateBridge __Hotfix0_GetCardQualityDesc;
		static XLua.DelegateBridge __Hotfix0_GetCardQualitySprite;
		static XLua.DelegateBridge __Hotfix0_GetCardIconSprite;
		static XLua.DelegateBridge __Hotfix0_GetCardRarityColor;
		static XLua.DelegateBridge __Hotfix0_GetCardSkillInfo;
		static XLua.DelegateBridge __Hotfix0_GetCardSkillCombatDesc;
		static XLua.DelegateBridge __Hotfix0_GetCardSkillDesc;
		static XLua.DelegateBridge __Hotfix0_BuildPowerText;
		static XLua.DelegateBridge __Hotfix0_GetCardPropSprite;
		static XLua.DelegateBridge __Hotfix0_GetSmallCoinIcon;
		static XLua.DelegateBridge __Hotfix0_GetBonusItemSprite;
		static XLua.DelegateBridge __Hotfix0_GetAdBonusSprite;
		static XLua.DelegateBridge __Hotfix0_GetBonusIcon;
		static XLua.DelegateBridge __Hotfix0_GetSignBonusIcon;
		static XLua.DelegateBridge __Hotfix0_GetSimpleBonusIcon;
		static XLua.DelegateBridge __Hotfix0_GetSkillIcon;
		static XLua.DelegateBridge __Hotfix0_GetBoxType;
		static XLua.DelegateBridge __Hotfix0_RandomBoxType;
		static XLua.DelegateBridge __Hotfix0_GetBoxTypeSprite;
		static XLua.DelegateBridge __Hotfix0_GetBonusItemName;
		static XLua.DelegateBridge __Hotfix0_WorldToUIPoint;
		static XLua.DelegateBridge __Hotfix0_GetUIBelongCanvas;
		static XLua.DelegateBridge __Hotfix0_GetCardInBonus;
		static XLua.DelegateBridge __Hotfix0_GetPropertyImage;
		static XLua.DelegateBridge __Hotfix0_GetPropertyPowerImage;
		static XLua.DelegateBridge __Hotfix0_GetCombineBonusImage;
		static XLua.DelegateBridge __Hotfix0_GetShopBuyIconSprite;
		static XLua.DelegateBridge __Hotfix0_IsShopBuyUseBoxIcon;
		static XLua.DelegateBridge __Hotfix0_GetShopBuyCostIconSprite;
		static XLua.DelegateBridge __Hotfix0_GetShopCaption;
		static XLua.DelegateBridge __Hotfix0_GetCashName;
		static XLua.DelegateBridge __Hotfix0_GetShopCaptionBackIndex;
		static XLua.DelegateBridge __Hotfix0_GetLogoSprite;
		static XLua.DelegateBridge __Hotfix0_GetCombatUIBack;
		static XLua.DelegateBridge __Hotfix0_GetCombatUIBackColor;
		static XLua.DelegateBridge __Hotfix0_SimulateButtonClick;
		static XLua.DelegateBridge __Hotfix0_IsPassDifficulty;
		static XLua.DelegateBridge __Hotfix0_SetActive;
		static XLua.DelegateBridge __Hotfix0_GetChapterShop;
		static XLua.DelegateBridge __Hotfix0_GetTimeDesc;
		static XLua.DelegateBridge __Hotfix0_SaveRenderTextureToPNG;
		static XLua.DelegateBridge __Hotfix0_FindExistRewardInList;
		static XLua.DelegateBridge __Hotfix0_MergeCombatReward;
		static XLua.DelegateBridge __Hotfix0_CombineReward;
		static XLua.DelegateBridge __Hotfix0_GetBoxIconNameByName;
		static XLua.DelegateBridge __Hotfix0_GetBoxIconName;
		/// <summary>
		/// OpenBoxDlg has four overloads, so each one has its own numbered field.
		/// </summary>
		static XLua.DelegateBridge __Hotfix0_OpenBoxDlg;
		static XLua.DelegateBridge __Hotfix1_OpenBoxDlg;
		static XLua.DelegateBridge __Hotfix2_OpenBoxDlg;
		static XLua.DelegateBridge __Hotfix3_OpenBoxDlg;
		static XLua.DelegateBridge __Hotfix0_ShowWaitDlg;
		static XLua.DelegateBridge __Hotfix0_FadeInEquipCards;
		static XLua.DelegateBridge __Hotfix0_TryOpenSignDlg;
		static XLua.DelegateBridge __Hotfix0_GetDescByLanguage;
		static XLua.DelegateBridge __Hotfix0_GetCardSkillState;
		static XLua.DelegateBridge __Hotfix0_MoveBonusOrder;
		static XLua.DelegateBridge __Hotfix0_MergerCardBonus;
		static XLua.DelegateBridge __Hotfix0_MergerGemBonus;
		static XLua.DelegateBridge __Hotfix0_GetBoxDisplay;
		static XLua.DelegateBridge __Hotfix0_GetChapterBoxDisplay;
    }
}
