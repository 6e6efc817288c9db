/*
 * Card helpers for drawing, upgrade accounting and attack totals. BuildDrawPools groups unlocked
 * card ids by rarity, and ChooseCardInPool picks from one pool while weighting cards the player
 * holds least of. CalculateTotalCardNumber turns a level plus a leftover count into a cumulative
 * card total; ChooseCardInPool and CheckWillFullOrNot both rely on it. The GetCardsTotalAttack
 * overloads resolve a group down to card ids and sum each card's "attack" from
 * CombatUtil.GetCardExtraProp, falling back to GlobalConst.BasicAttack when the sum is zero.
 */
using System;
using System.Collections.Generic;
using Swift.Lib;
using Swift.RandomUtil;
using Ixvera.Common;

namespace Ixvera.Gs
{
	public static class CardUtil
	{
		/// <summary>
		/// 加载时建立抽卡池子
		/// </summary>
		public static Dictionary<int, List<int>> BuildDrawPools(PlayerData player)
		{
			Dictionary<int, List<int>> pools = new Dictionary<int, List<int>> ();
			pools.Add ((int)CardRarity.white, new List<int>());
			pools.Add ((int)CardRarity.green, new List<int>());
			pools.Add ((int)CardRarity.blue, new List<int>());
			pools.Add ((int)CardRarity.violet, new List<int>());

			// 把玩家提升到当前关卡之前的卡也能抽到，别玩家手动提渡到后续
			var cards = ConfigMgr.Instance.GetCards();
			int curStage = player.Profile.CurrentStage;
			foreach (var item in cards) {
				var ci = item.Value;
				// A card enters its rarity's pool once the player's current stage reaches its
				// unlockStage: at stage 10 a card unlocking at 10 is included, and one unlocking
				// at 11 is not.
				if (curStage >= ci.unlockStage) {
					pools [ci.rarity].Add (item.Key);
				}
			}

			return pools;
		}

		// 计算达成当前等级的卡牌数值
		public static int CalculateTotalCardNumber(int id, int curCount, int level)
		{
			var ci = ConfigMgr.Instance.GetCard (id);
			if (ci == null)
				return 0;

			int count = curCount;
			var requires = GlobalConst.GetUpgradeRequireCards (ci.rarity);
			if (requires != null)
			{
				// Adds the requirement for each level already passed: level 3 with requires [2, 4,
				// ...] and curCount 1 gives 1 + 2 + 4 = 7, while level 1 adds nothing.
				for (int level_tmp = 0; level_tmp < (level - 1); level_tmp++) {
					count += requires [level_tmp];		// level默认是1，所以必须-1
				}
			}
			return count;
		}

		// 检查卡片是否会是满级
		public static void CheckWillFullOrNot(PlayerData player, int id, int drawCount, out int finalCount, out int overflowCoin)	// get items from gachadraw
		{
			finalCount = drawCount;
			overflowCoin = 0;

			var ci = ConfigMgr.Instance.GetCard (id);

			// 得到玩家已有卡牌的总个数
			int ownCount = 0, level = 1;
			// A card the player does not have counts as level 1 with 0 copies.
			var card = player.Cards.GetCard (id);
			if (card != null) {
				ownCount = card.Count;		// 玩家当前拥有卡牌碎片的实际张数
				level = card.Level;
			}
			int total = CalculateTotalCardNumber (id, ownCount, level);	// 玩家拥有卡牌的抽象数值
			int fullNum = GlobalConst.GetCardFullNumber (ci.rarity);	// 升到最高级需要的卡牌数值
			int itemCoin = GlobalConst.GetCardReturnCoin (ci.rarity);	// 超出后的单张转换的金币数量

			// 需不需要转换成金币
			int futureCount = total + drawCount;
			// With total 18, fullNum 20 and drawCount 5, futureCount is 23 and overflow is 3, so 2
			// cards are kept and 3 × itemCoin coins are returned. Reaching exactly fullNum gives
			// zero overflow.
			if (futureCount >= fullNum) {
				int overflowCount = futureCount - fullNum;
				finalCount = drawCount - overflowCount;
				overflowCoin = overflowCount * itemCoin;
			}
			else {
				finalCount = drawCount;
			}
		}

		/// <summary>
		/// 根据等级优先抽取
		/// </summary>
		/// <param name="pool"></param>
		/// <returns></returns>
		public static int ChooseCardInPool(PlayerData player, RandomGen random,List<int> pool)
		{
			// Works on a copy so the extra entries appended below never change the caller's pool.
			List<int> list = new List<int> (pool);
			List<int> total = new List<int> ();
			for (int i = 0; i < list.Count; i++) {
				int num = list [i];
				int count = 0, level = 1;
				var card = player.Cards.GetCard (num);
				if (card != null) {
					count = card.Count;
					level = card.Level;
				}
				int totalTmp = CalculateTotalCardNumber (num, count, level);	// 已有卡牌总数量
				total.Add (totalTmp);
			}

			int itemNum = -1;
			bool isFound = false;
			// Every card with a total of 0 gets three more copies: pool [5, 7, 9] with totals [0,
			// 4, 0] becomes [5, 7, 9, 5, 5, 5, 9, 9, 9], giving 5 and 9 a 4/9 chance each.
			// Indexing list by i stays correct because appends land after the original entries.
			for (int i = 0; i < total.Count; i++) {
				if (total [i] == 0) {
					isFound = true;
					itemNum = list [i];
					for (int j = 0; j < 3; j++) {
						list.Add (itemNum);		// 曝光3次ID
					}
				}
			}
			// Only when no card is at 0 does the lowest total get the three extra copies; the
			// strict < keeps the first of several tied lowest cards.
			if (!isFound)
			{
				int lowNum = 0;
				for (int i = 0; i < total.Count; i++) {
					if (total [i] < total [lowNum]) {
						lowNum = i;
					}
				}
				itemNum = list [lowNum];
				for (int j = 0; j < 3; j++) {
					list.Add (itemNum);		// 曝光3次ID
				}
			}

			int index = random.Random (list.Count);
			int res = list [index];
			return res;
		}

		/// <summary>
		/// 根据卡牌组获取总攻击力
		/// </summary>
		/// <returns>The cards total attack.</returns>
		/// <param name="player">Player.</param>
		public static int GetCardsTotalAttack (PlayerData player, int group, bool isPvp = false)
		{
			// The group number, as a string, is the key into EquipingCards; a missing entry or one
			// that is not an EquipingCard becomes null and yields BasicAttack.
			EquipingCard ec = player.EquipingCards.Query (group.ToString ()) as EquipingCard;
			return GetCardsTotalAttack (player, ec, isPvp);
		}

		/// <summary>
		/// 根据战斗卡牌组获取总攻击力
		/// </summary>
		/// <returns>The cards total attack.</returns>
		/// <param name="player">Player.</param>
		public static int GetCardsTotalAttack (PlayerData player, EquipingCard ec, bool isPvp)
		{
			int atk = 0;
			if (ec!=null && ec.Cards!=null)
			{
				int[] cards = ec.Cards;
				atk = GetCardsTotalAttack (player, cards, isPvp);
			}
			else {
				atk = GlobalConst.BasicAttack;
			}
			return atk;
		}

		public static int GetCardsTotalAttack (PlayerData player, int[] cards, bool isPvp)
		{
			int atk = 0;
			if (cards != null) {
				for (int j = 0; j < cards.Length; j++) {
					int Id = cards [j];
					// Ids the player does not own are skipped and add no attack.
					CardData cd = (CardData)player.Cards.Query (Id.ToString ());
					if (cd == null)
						continue;
					int level = cd.Level;
					// In PvP the level comes from CommonLayerExtra.GetPvpCardLevel instead of the
					// owned level; its other out values are not used here.
					if (isPvp)
					{
						bool isTimeLimit;
						int strengLevel;
						int goldNum;
						int crystalNum;
						level = CommonLayerExtra.GetPvpCardLevel (player, Id, 0, out isTimeLimit, out strengLevel, out goldNum, out crystalNum);
					}
					var prop = CombatUtil.GetCardExtraProp (Id, level);
					atk += prop.QueryInt ("attack");
				}
			}
			if (atk == 0)
				atk = GlobalConst.BasicAttack;	// 如果没有基础攻击力，默认给一个
			return atk;
		}

		/// <summary>
		/// 根据选择卡牌组合获取总战力
		/// </summary>
		/// <returns>The cards total attack.</returns>
		/// <param name="cards">Cards.</param>
		/// <param name="levels">Levels.</param>
		public static int GetCardsTotalAttack (int[] cards, int[] levels)
		{
			int atk = 0;
			if (cards != null && levels != null && cards.Length == levels.Length) {
				for (int j = 0; j < cards.Length; j++) {
					var Id = cards [j];
                    if (Id == 0)            //  【SelectingCards的Card []默认长度是3 ，未选定位默认是0】
                        continue;

                    // Each card's attack uses the level at the same position in levels.
                    var prop = CombatUtil.GetCardExtraProp (Id, levels [j]);
					atk += prop.QueryInt ("attack");
				}
			}
            // 如果没有基础攻击力，默认给一个（注意限定条件有可能传进来的两个array长度不一致）
            if (atk == 0)            
				atk = GlobalConst.BasicAttack;	
			return atk;
		}

		public static int GetCardsExtraAmp(int[] cards)
		{
			if (cards == null)
				return 0;
			int prop = 0;
			for (int i = 0; i < cards.Length; i++) {
				var ci = ConfigMgr.Instance.GetCard (cards [i]);
				// The property types of all known cards are OR-ed into one mask, so duplicates do
				// not change it: types 1 and 4 give 5, which is looked up under the key "5".
				if (ci != null)
					prop |= (int)ci.propertyType;
			}
            if (GlobalConst.CardPropertyGroupAmp == null)
            {
                return 0;
            }
			return GlobalConst.CardPropertyGroupAmp.QueryInt (prop.ToString ());
		}

		public static int GetSelectCardsAttack(PlayerData player)
		{
			int atk = 0;
			SelectingCard sc = player.SelectingCards.GetSelectingCards ();
			if (sc != null && sc.Cards != null) {
				for (int i = 0; i < sc.Cards.Length; i++) {
					int cardId = sc.Cards [i];
					// Levels come from CommonLayerExtra.GetSelectCardLevel rather than from the
					// player's card records.
					int cardLevel = CommonLayerExtra.GetSelectCardLevel (cardId);
					var prop = CombatUtil.GetCardExtraProp (cardId, cardLevel);
					atk += prop.QueryInt ("attack");
				}
			}		
			if (atk == 0)
				atk = GlobalConst.BasicAttack;	// 如果没有基础攻击力，默认给一个
			return atk;
		}
	}
}
