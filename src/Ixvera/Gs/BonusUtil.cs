/*
 * Builds and parses reward descriptors. Each descriptor is a Dbase with a "type" taken from the
 * BonusFunc constants, a "num", a "from" source tag, and, for cards, overflow and boxes, an id.
 * The Build methods create single descriptors. The Parse methods turn '#', '*', ';' and '&'
 * delimited strings into descriptor arrays or a card-count map. MergeBonus folds descriptors into
 * a list so that matching rewards add their amounts instead of appearing twice.
 */
using System;
using System.Collections.Generic;
using Swift.Lib;
using Ixvera.Common;

namespace Ixvera.Gs
{
	public static class BonusUtil	// Item <=> 奖励
	{
		static public Dbase BuildCoinBonus(int num, string from = "")
		{
			return new Dbase {
				{ "type", BonusFunc.FUNCTYPE_COIN },
				{ "num", num },
				{ "from", from }
			};
		}

		static public Dbase BuildExpBonus(int num, string from = "")
		{
			return new Dbase {
				{ "type", BonusFunc.FUNCTYPE_EXP },
				{ "num", num },
				{ "from", from }
			};
		}

		static public Dbase BuildGemBonus(int num, string from = "")
		{
			return new Dbase {
				{ "type", BonusFunc.FUNCTYPE_GEM },
				{ "num", num },
				{ "from", from }
			};
		}

		static public Dbase BuildDiamondBonus(int num, string from = "")
		{
			return new Dbase {
				{ "type", BonusFunc.FUNCTYPE_DIAMOND },
				{ "num", num },
				{ "from", from }
			};
		}

		static public Dbase BuildHeartBonus(int num, string from = "")
		{
			return new Dbase {
				{ "type", BonusFunc.FUNCTYPE_HEART },
				{ "num", num },
				{ "from", from }
			};
		}

		static public Dbase BuildRuneBonus(int num, string from = "")
		{
			return new Dbase {
				{ "type", BonusFunc.FUNCTYPE_RUNE },
				{ "num", num },
				{ "from", from }
			};
		}

		static public Dbase BuildChipBonus (int num, string from = "")
		{
			return new Dbase {
				{ "type", BonusFunc.FUNCTYPE_CHIP },
				{ "num", num },
				{ "from", from }
			};
		}

		static public Dbase BuildClearTicketBonus(int num, string from = "")
		{
			return new Dbase {
				{ "type", BonusFunc.FUNCTYPE_CLEAR_TICKET },
				{ "num", num },
				{ "from", from }
			};
		}

		/// <summary>
		/// ParseBonusFromString uses this for the plain amount types, so the type is whatever the
		/// parsed string carried.
		/// </summary>
		static public Dbase BuildSimpleBonus(int type, int num, string from = "")
		{
			return new Dbase {
				{ "type", type },
				{ "num", num },
				{ "from", from }
			};
		}

		static public Dbase BuildCardBonus(int cardId, int num, string from = "")
		{
			return new Dbase {
				{ "type", BonusFunc.FUNCTYPE_CARD },
				{ "cardId", cardId },
				{ "num", num },
				{ "from", from }
			};
		}

		/// <summary>
		/// The coin amount is stored under "num", the key BonusCardOverflowFunc reads when adding
		/// coins; cardId is kept alongside it.
		/// </summary>
		static public Dbase BuildOverflowBonus(int cardId, int coin, string from = "")
		{
			return new Dbase {
				{ "type", BonusFunc.FUNCTYPE_CARD_OVERFLOW },
				{ "cardId", cardId },
				{ "num", coin },
				{ "from", from }
			};
		}

		static public Dbase BuildBoxBonus(int boxId, int num, string from = "")
		{
			return new Dbase {
				{ "type", BonusFunc.FUNCTYPE_BOX },
				{ "boxId", boxId },
				{ "num", num },
				{ "from", from }
			};
		}

		/// <summary>
		/// Entries are '#'-separated and each has the form type*value. For plain types the value is
		/// an amount; for FUNCTYPE_CARD it is a card list in ParseCardBonusFromString's form, so
		/// "&lt;coin type&gt;*100#&lt;card type&gt;*12&amp;2;15&amp;1" gives one coin descriptor
		/// and two card descriptors.
		/// </summary>
		static public Dbase[] ParseBonusFromString(string para, string from = "")
		{
			string[] subs = para.Split(new char[]{'#'}, System.StringSplitOptions.RemoveEmptyEntries);
			List<Dbase> bonuses = new List<Dbase>();
			for (int i=0; i<subs.Length; i++)
			{
				string[] subList = subs[i].Split(new char[]{'*'}, System.StringSplitOptions.RemoveEmptyEntries);
				int bonusType = int.Parse(subList[0]);
				// Types not listed here, such as diamond, chip or box, are skipped without error;
				// a non-numeric type or amount makes int.Parse throw.
				switch (bonusType)
				{
					case BonusFunc.FUNCTYPE_COIN:
					case BonusFunc.FUNCTYPE_GEM:
					case BonusFunc.FUNCTYPE_EXP:
					case BonusFunc.FUNCTYPE_CLEAR_TICKET:
					case BonusFunc.FUNCTYPE_HEART:
					case BonusFunc.FUNCTYPE_RUNE:
					{
						int num = int.Parse(subList[1]);
						bonuses.Add(BuildSimpleBonus(bonusType, num, from));
						break;
					}
					case BonusFunc.FUNCTYPE_CARD:
					{
						Dbase[] dbl = ParseCardBonusFromString(subList[1], from);
						if (dbl != null)
							bonuses.AddRange(dbl);
						break;
					}
				}
			}
			return bonuses.ToArray();
		}

		/// <summary>
		/// Each ';'-separated entry has the form cardId&amp;count and becomes its own descriptor,
		/// so a repeated card id yields repeated descriptors.
		/// </summary>
		static public Dbase[] ParseCardBonusFromString(string para, string from = "")
		{
			List<Dbase> bonuses = new List<Dbase>();

			string[] cardSubs = para.Split(new char[]{';'}, System.StringSplitOptions.RemoveEmptyEntries);
			if (cardSubs == null)
				return null;
			for (int i=0; i<cardSubs.Length; i++)
			{
				string[] subList = cardSubs[i].Split(new char[]{'&'},
					System.StringSplitOptions.RemoveEmptyEntries);
				int cardId = int.Parse(subList[0]);
				int num = int.Parse(subList[1]);
				bonuses.Add(BuildCardBonus(cardId, num, from));
			}

			return bonuses.ToArray();
		}

		/// <summary>
		/// Unlike ParseCardBonusFromString, repeated ids are summed: "12&amp;2;12&amp;3" yields
		/// {12: 5}.
		/// </summary>
		static public Dictionary<int, int> ParseCardBonusFromString2(string para)
		{
			Dictionary<int, int> dicBonus = new Dictionary<int, int>();

			string[] cardSubs = para.Split(new char[]{';'}, System.StringSplitOptions.RemoveEmptyEntries);
			if (cardSubs == null)
				return null;
			for (int i=0; i<cardSubs.Length; i++)
			{
				string[] subList = cardSubs[i].Split(new char[]{'&'},
					System.StringSplitOptions.RemoveEmptyEntries);
				int cardId = int.Parse(subList[0]);
				int num = int.Parse(subList[1]);
				if (dicBonus.ContainsKey(cardId))
					dicBonus[cardId] += num;
				else
					dicBonus.Add(cardId, num);
			}

			return dicBonus;
		}

		/// <summary>
		/// Two descriptors match when type and from are equal and, for cards, cardId too. The
		/// existing entry's "num" is raised in place and the new descriptor is dropped. Coin 10
		/// from "quest" plus coin 5 from "quest" gives one entry of 15, while coin 5 from "" is
		/// appended. Non-card types ignore cardId, so overflow descriptors for different cards
		/// still merge and keep the first cardId.
		/// </summary>
		static public void MergeBonus(ref List<Dbase> list, Dbase bonus)	// 同类奖励合并存储
		{
			if (bonus == null)
				return;
			// The list is passed by ref so a null list can be replaced with a new one holding the
			// bonus.
			if (list == null) {
				list = new List<Dbase> ();
				list.Add (bonus);
				return;
			}

			bool foundIt = false;
			string newfrom = bonus.QueryString ("from");
			int newType = bonus.QueryInt ("type");
			for (int i = 0; i < list.Count; i++) {
				Dbase oldList = list [i];
				int oldType = oldList.QueryInt ("type");
				string oldfrom = oldList.QueryString ("from");
				if (oldType == newType && oldfrom == newfrom) {
					if (bonus.QueryInt ("type") == BonusFunc.FUNCTYPE_CARD) {	// 同种card的奖励
						if (oldList.QueryInt ("cardId") == bonus.QueryInt ("cardId")) {		// 找到cardID相同的
							oldList ["num"] = oldList.QueryInt ("num") + bonus.QueryInt ("num");
							foundIt = true;
							break;
						}
					} else {	// 其他同种奖励
						oldList ["num"] = oldList.QueryInt ("num") + bonus.QueryInt ("num");
						foundIt = true;
						break;
					}
				}
			}
			if (!foundIt)
				list.Add (bonus);
		}

		/// <summary>
		/// Each target goes through the single-bonus merge in order, so matching entries within
		/// targets also combine.
		/// </summary>
		static public void MergeBonus(ref List<Dbase> list, IList<Dbase> targets)	// 同类奖励合并存储
		{
			if (targets == null)
				return;
			if (list == null)
				list = new List<Dbase> ();
			for (int i = 0; i < targets.Count; i++) {
				MergeBonus (ref list, targets [i]);
			}
		}
	}
}
