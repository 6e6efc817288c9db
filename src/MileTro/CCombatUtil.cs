/*
 * Maps block and held-item state to resource key strings, resolves those keys into combat
 * resources, and formats numbers and monster-skill text for display. Key lookups index fixed
 * tables by level minus one, so level 1 picks the first entry. GetCombatRes returns plain keys
 * unchanged and resolves '$'-prefixed ones through ConfigMgr. BuildMonsterEffectInfo feeds each
 * stage skill's description through MonsterDescFormat.
 */
using System;
using System.Collections.Generic;
using Swift.Lib;
using Ixvera.Gs;
using UnityEngine;
using Ixvera.Common;
namespace MileTro
{
	public static class CCombatUtil
	{
		/// <summary>
		/// Indexed by level minus one, so valid levels are 1 to 8; any other level throws
		/// IndexOutOfRangeException.
		/// </summary>
		private static readonly string[] Hero_e_lv = { "Hero_e_lv1","Hero_e_lv2","Hero_e_lv3","Hero_e_lv4","Hero_e_lv5","Hero_e_lv6","Hero_e_lv7","Hero_e_lv8"};
		private static readonly string[] Sword_lv = {"Sword_lv1","Sword_lv2","Sword_lv3","Sword_lv4","Sword_lv5","Sword_lv6","Sword_lv7","Sword_lv8"};
		/// <summary>
		/// Indexed [swordLv-1, level-1]: sword level 3 with element level 2 reads row 2, column 1,
		/// which is "FireSword_lv3_lv2". IceSword_lv uses the same layout.
		/// </summary>
		private static readonly string[,] FireSword_lv = {
			{"FireSword_lv1_lv1","FireSword_lv1_lv2","FireSword_lv1_lv3","FireSword_lv1_lv4","FireSword_lv1_lv5","FireSword_lv1_lv6","FireSword_lv1_lv7","FireSword_lv1_lv8"},
			{"FireSword_lv2_lv1","FireSword_lv2_lv2","FireSword_lv2_lv3","FireSword_lv2_lv4","FireSword_lv2_lv5","FireSword_lv2_lv6","FireSword_lv2_lv7","FireSword_lv2_lv8"},
			{"FireSword_lv3_lv1","FireSword_lv3_lv2","FireSword_lv3_lv3","FireSword_lv3_lv4","FireSword_lv3_lv5","FireSword_lv3_lv6","FireSword_lv3_lv7","FireSword_lv3_lv8"},
			{"FireSword_lv4_lv1","FireSword_lv4_lv2","FireSword_lv4_lv3","FireSword_lv4_lv4","FireSword_lv4_lv5","FireSword_lv4_lv6","FireSword_lv4_lv7","FireSword_lv4_lv8"},
			{"FireSword_lv5_lv1","FireSword_lv5_lv2","FireSword_lv5_lv3","FireSword_lv5_lv4","FireSword_lv5_lv5","FireSword_lv5_lv6","FireSword_lv5_lv7","FireSword_lv5_lv8"},
			{"FireSword_lv6_lv1","FireSword_lv6_lv2","FireSword_lv6_lv3","FireSword_lv6_lv4","FireSword_lv6_lv5","FireSword_lv6_lv6","FireSword_lv6_lv7","FireSword_lv6_lv8"},
			{"FireSword_lv7_lv1","FireSword_lv7_lv2","FireSword_lv7_lv3","FireSword_lv7_lv4","FireSword_lv7_lv5","FireSword_lv7_lv6","FireSword_lv7_lv7","FireSword_lv7_lv8"},
			{"FireSword_lv8_lv1","FireSword_lv8_lv2","FireSword_lv8_lv3","FireSword_lv8_lv4","FireSword_lv8_lv5","FireSword_lv8_lv6","FireSword_lv8_lv7","FireSword_lv8_lv8"},
		};

		private static readonly string[,] IceSword_lv = {
			{"IceSword_lv1_lv1","IceSword_lv1_lv2","IceSword_lv1_lv3","IceSword_lv1_lv4","IceSword_lv1_lv5","IceSword_lv1_lv6","IceSword_lv1_lv7","IceSword_lv1_lv8"},
			{"IceSword_lv2_lv1","IceSword_lv2_lv2","IceSword_lv2_lv3","IceSword_lv2_lv4","IceSword_lv2_lv5","IceSword_lv2_lv6","IceSword_lv2_lv7","IceSword_lv2_lv8"},
			{"IceSword_lv3_lv1","IceSword_lv3_lv2","IceSword_lv3_lv3","IceSword_lv3_lv4","IceSword_lv3_lv5","IceSword_lv3_lv6","IceSword_lv3_lv7","IceSword_lv3_lv8"},
			{"IceSword_lv4_lv1","IceSword_lv4_lv2","IceSword_lv4_lv3","IceSword_lv4_lv4","IceSword_lv4_lv5","IceSword_lv4_lv6","IceSword_lv4_lv7","IceSword_lv4_lv8"},
			{"IceSword_lv5_lv1","IceSword_lv5_lv2","IceSword_lv5_lv3","IceSword_lv5_lv4","IceSword_lv5_lv5","IceSword_lv5_lv6","IceSword_lv5_lv7","IceSword_lv5_lv8"},
			{"IceSword_lv6_lv1","IceSword_lv6_lv2","IceSword_lv6_lv3","IceSword_lv6_lv4","IceSword_lv6_lv5","IceSword_lv6_lv6","IceSword_lv6_lv7","IceSword_lv6_lv8"},
			{"IceSword_lv7_lv1","IceSword_lv7_lv2","IceSword_lv7_lv3","IceSword_lv7_lv4","IceSword_lv7_lv5","IceSword_lv7_lv6","IceSword_lv7_lv7","IceSword_lv7_lv8"},
			{"IceSword_lv8_lv1","IceSword_lv8_lv2","IceSword_lv8_lv3","IceSword_lv8_lv4","IceSword_lv8_lv5","IceSword_lv8_lv6","IceSword_lv8_lv7","IceSword_lv8_lv8"},
		};

		private static readonly string[] Fire_lv = {"Fire_lv1","Fire_lv2","Fire_lv3","Fire_lv4","Fire_lv5","Fire_lv6","Fire_lv7","Fire_lv8"};
		private static readonly string[] Ice_lv = {"Ice_lv1","Ice_lv2","Ice_lv3","Ice_lv4","Ice_lv5","Ice_lv6","Ice_lv7","Ice_lv8"};
		private static readonly string[] FireMagic = {"FireMagic"};
		private static readonly string[] IceMagic = {"IceMagic"};
		private static readonly string[] Book_lv = {"Book_lv1"};
		private static readonly string[] Box_lv = {"Box_lv1"};
		private static readonly string[] Coin_lv = {"Coin_lv1"};
		private static readonly string[] FireStone_lv = {"FireStone_lv1"};
		private static readonly string[] IceStone_lv = {"IceStone_lv1"};

		public static readonly string[] ElementExtraRes = {string.Empty, "Freeze","HeroPoison",string.Empty};
		public static readonly string[] ExtraPropLifeIcon = {"时钟倒计时","冰步数","毒步数","炸弹"};
		public static readonly string[] ElementFrobidIcon = {string.Empty,"無加無能量","無加無能量","無加火能量","無加冰能量"};

		/// <summary>
		/// Tests the kind flags in a fixed order and returns the key for the first one that
		/// matches. An empty block, or one matching no flag, gives an empty string. Plain swords
		/// index by SwordLv, elemental swords by both levels, and the other kinds by Level.
		/// </summary>
		public static string GetElementResKey(BlockData Data)
		{
			if(Data.IsEmpty)
				return string.Empty;
			int level = Data.Level;
			int swordLv = Data.SwordLv;
			if(Data.IsHero)
				return Hero_e_lv[level-1];
			else if(Data.IsSword)
				return Sword_lv[swordLv-1];
			else if(Data.IsFireSword)
				return FireSword_lv[swordLv-1,level-1];
			else if(Data.IsIceSword)
				return IceSword_lv[swordLv-1,level-1];
			else if(Data.IsFire)
				return Fire_lv[level-1];
			else if(Data.IsIce)
				return Ice_lv[level-1];
			else if(Data.IsFireStone)
				return FireStone_lv[level-1];
			else if(Data.IsIceStone)
				return IceStone_lv[level-1];
			else if(Data.IsBook)
				return Book_lv[level-1];
			else if(Data.IsCoin)
				return Coin_lv[level-1];
			else if(Data.IsBox)
				return Box_lv[level-1];

			return string.Empty;
		}

		/// <summary>
		/// isNormalSword is checked first, so it wins over the elemental flags, and with no flag
		/// set a plain sword key is returned. Example: swordLv 2 and elementLv 4 with only
		/// isHoldIceSword gives "IceSword_lv2_lv4".
		/// </summary>
		public static string GetSwordResKey(bool isHoldFireSword,bool isHoldIceSword,bool isNormalSword,int swordLv,int elementLv)
		{
			if(isNormalSword)
				return Sword_lv[swordLv-1];
			else if(isHoldFireSword)
				return FireSword_lv[swordLv-1,elementLv-1];
			else if(isHoldIceSword)
				return IceSword_lv[swordLv-1,elementLv-1];

			return Sword_lv[swordLv-1];
		}

		/// <summary>
		/// Fire is checked first and is also the fallback, so only isHoldIceMagic on its own yields
		/// the ice key.
		/// </summary>
		public static string GetMagicResKey(bool isHoldFireMagic,bool isHoldIceMagic)
		{
			if(isHoldFireMagic)
				return FireMagic[0];
			else if(isHoldIceMagic)
				return IceMagic[0];

			return FireMagic[0];
		}

		/// <summary>
		/// A null or empty key gives null, and a key without a leading '$' is returned as is.
		/// Otherwise the '$' is stripped and the rest names a combat config entry. That entry is
		/// queried by the property's enum name in lower case. If that query returns null, the
		/// entry's "common" value is used instead.
		/// </summary>
		public static string GetCombatRes(string key,Ixvera.Common.PropertyType property)
		{
			if(string.IsNullOrEmpty(key))
				return null;

			//add res directly
			if(key[0] != '$')
				return key;

			key = key.Substring(1,key.Length - 1);
			var bhr = ConfigMgr.Instance.GetCombatBhr (key);
			if(bhr == null)
			{
				global::UnityEngine.Debug.LogError("Can not find combat res, key = " + key);
				return null;
			}

			var result = bhr.QueryString(property.ToString().ToLower());
			if(result == null)
				result = bhr.QueryString("common");
			return result;
		}

		/// <summary>
		/// Below Unit.K the plain integer is shown. In the K and M ranges, values under the 100K or
		/// 100M thresholds get up to two decimals. Larger values use integer division and lose the
		/// fraction, so 123.9 times Unit.K prints "123K". The G range always uses the decimal form.
		/// </summary>
		public static string GetAttackTxt(int attack)
		{
			string res = attack.ToString ();
			if(attack < Unit.K)
				res = string.Format ("{0}",attack);
			else if(attack < Unit.M)
			{
				if(attack < Unit._100K)
				{
					// The ".##" format drops trailing zeros, so exactly 3 times Unit.K prints
					// "3K". 2.5 times Unit.K prints "2.5K", which the next line turns into "2。5K".
					res = string.Format("{0:.##}K",(attack * 1.0 / Unit.K));
					res = res.Replace (".", "。");
				}
				else
					res = string.Format("{0}K",(attack / Unit.K));
			}
			else if(attack < Unit.G)
			{
				if(attack < Unit._100M)
				{
					res = string.Format("{0:.##}M",(attack * 1.0 / Unit.M));
					res = res.Replace (".", "。");
				}
				else
					res = string.Format("{0}M",(attack / Unit.M));
			}
			else 
			{
				res = string.Format("{0:.##}G",(attack * 1.0 / Unit.G));
				res = res.Replace (".", "。");
			}

			return res;
		}

		/// <summary>
		/// Returns null when there is no current player. The three lists are paired by position.
		/// "A+NONE+B" with rounds "2_0_3" and counts "1_0_5" yields A with round 2 and count 1, and
		/// B with round 3 and count 5. Each skill's icon maps to its formatted description.
		/// </summary>
		public static Dictionary<string,string> BuildMonsterEffectInfo(StageInfo info)
		{
			if (PlayerMgr.Instance.Player == null)
				return null;

			Dictionary<string, string> dict = new Dictionary<string, string>();

			string[] characterType = info.characterType.Split (new char[]{ '+' }, StringSplitOptions.RemoveEmptyEntries);
            string[] activeRoundSplit = info.ActiveSkillRound.Split(new char[] { '_' }, StringSplitOptions.RemoveEmptyEntries);
            string[] activeCountSplit = info.ActiveSkillCount.Split(new char[] { '_' }, StringSplitOptions.RemoveEmptyEntries);

            for (int i = 0; i < characterType.Length; i++)
			{
				string key = characterType [i];
				// NONE still occupies an index, which keeps later skills aligned with their round
				// and count entries.
				if (key.Equals ("NONE"))
					continue;

                // Skills past the end of either list are left out instead of failing.
                if (i >= activeRoundSplit.Length)
                    continue;
                if (i >= activeCountSplit.Length)
                    continue;

                // TryParse overwrites the -1 with 0 when the entry is not a number.
                int activeRound = -1;
                int.TryParse(activeRoundSplit[i], out activeRound);

                int activeCount = -1;
                int.TryParse(activeCountSplit[i], out activeCount);

                MonsterSkillInfo skillInfo = ConfigMgr.Instance.GetMonsterSkill (key);
				string effectDesc = MonsterDescFormat (LanguageMgr.Instance.GetValue(skillInfo.desc), activeRound,activeCount,PlayerUtil.GetSwordLevel(PlayerMgr.Instance.Player));

				// Dictionary.Add throws if two listed skills share an icon.
				dict.Add (skillInfo.icon, effectDesc);
			}

			return dict;
		}

		/// <summary>
		/// Plain text replacement: "Hits $count times" with activeCount 3 becomes "Hits 3 times".
		/// </summary>
		public static string MonsterDescFormat(string desc,int activeRound,int activeCount,int swordLv)
		{
			return desc.Replace("$round",activeRound.ToString()).
				Replace("$count",activeCount.ToString()).
				Replace("$sword_lv",swordLv.ToString());
		}
	}
}
