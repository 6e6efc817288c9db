using System.Collections.Generic;
using Swift;
using Swift.Lib;
using Swift.RandomUtil;
using Swift.Server;
using Ixvera.Common;

namespace Ixvera.Gs
{
    /// <summary>
    /// Grants reward records to a player through the BonusFunc of each record's type, describes
    /// them, and rolls the contents of reward boxes.
    /// </summary>
    public class BonusMgr
    {
        public static BonusMgr Instance { get; set; }

        private Dictionary<int, BonusFunc> funcs = new Dictionary<int, BonusFunc>();

        public void Init()
        {
            funcs.Clear();
            Register(new BonusCoinFunc());
            Register(new BonusGemFunc());
            Register(new BonusExpFunc());
            Register(new BonusClearTicketFunc());
            Register(new BonusHeartFunc());
            Register(new BonusCardFunc());
            Register(new BonusRuneFunc());
            Register(new BonusBoxFunc());
            Register(new BonusDiamondFunc());
            Register(new BonusChipFunc());
            Register(new BonusCardOverflowFunc());
        }

        private void Register(BonusFunc func)
        {
            funcs[func.FuncType] = func;
        }

        private BonusFunc GetFunc(Dbase db)
        {
            BonusFunc func = null;
            if (db != null)
                funcs.TryGetValue(db.QueryInt("type"), out func);
            return func;
        }

        /// <summary>
        /// Grants one record. A record of an unknown type, or one its function refuses, is logged
        /// and skipped.
        /// </summary>
        public void DoBonus(PlayerData p, Dbase db, string reason = "", params string[] args)
        {
            if (db == null)
                return;
            BonusFunc func = GetFunc(db);
            if (func == null)
            {
                LogManager.Instance.Warning("BonusMgr: no bonus func for " + db.ToString());
                return;
            }
            string error = func.CheckCanBonus(p, db);
            if (!string.IsNullOrEmpty(error))
            {
                LogManager.Instance.Warning("BonusMgr: " + error + " " + db.ToString());
                return;
            }
            func.DoBonus(p, db, reason, args);
        }

        /// <summary>
        /// Grants the records in order; null grants nothing.
        /// </summary>
        public void DoBonus(PlayerData p, Dbase[] list, string reason = "", params string[] args)
        {
            if (list == null)
                return;
            for (int i = 0; i < list.Length; i++)
                DoBonus(p, list[i], reason, args);
        }

        /// <summary>
        /// The records as shown to the player, joined by ", " (records of unknown type left out).
        /// </summary>
        public string GetBonusDesc(Dbase[] list)
        {
            List<string> descs = new List<string>();
            if (list != null)
            {
                for (int i = 0; i < list.Length; i++)
                {
                    BonusFunc func = GetFunc(list[i]);
                    if (func != null)
                        descs.Add(func.GetBonusDesc(list[i]));
                }
            }
            return string.Join(", ", descs.ToArray());
        }

        /// <summary>
        /// Rolls box bonusTmpltId (BoxInfo) bonusCount times for player p with randomGen and adds
        /// the contents to baseBonus (a new Dbase when null), which is returned as {"box": box id,
        /// "bonus": records}. A box holds its appointed cards, "total" cards drawn from the pools
        /// by rarity (baseIdDict, as CardUtil.BuildDrawPools builds them: at least "min" of each
        /// rarity, the rest by "weight"), and coin, gem, rune and chip amounts between their min
        /// and max, plus its fixed clear tickets, exp and diamonds. Cards beyond what the player
        /// can still use become coins (an overflow record). Records carry "from" = bonusReasonType.
        /// </summary>
        public Dbase GetBonusInPool(PlayerData p, RandomGen randomGen, Dbase baseBonus, Dictionary<int, List<int>> baseIdDict, int bonusTmpltId, string bonusReasonType, int bonusCount = 1)
        {
            Dbase result = baseBonus ?? new Dbase();
            List<Dbase> list = new List<Dbase>();
            Dbase[] old = result.QueryDbaseArray("bonus");
            if (old != null)
                list.AddRange(old);
            string from = bonusReasonType ?? string.Empty;
            BoxInfo box = ConfigMgr.Instance.GetBox(bonusTmpltId);
            if (box == null)
                LogManager.Instance.Warning("BonusMgr: no box " + bonusTmpltId);

            Dictionary<int, int> cards = new Dictionary<int, int>();
            List<int> cardOrder = new List<int>();
            List<Dbase> others = new List<Dbase>();
            for (int n = 0; box != null && n < bonusCount; n++)
            {
                if (!string.IsNullOrEmpty(box.appoint_cards))
                {
                    foreach (KeyValuePair<int, int> kv in BonusUtil.ParseCardBonusFromString2(box.appoint_cards))
                        AddCard(cards, cardOrder, kv.Key, kv.Value);
                }
                RollCards(p, randomGen, box, baseIdDict, cards, cardOrder);
                AddRange(others, randomGen, BonusFunc.FUNCTYPE_COIN, box.coin_min, box.coin_max, from);
                AddRange(others, randomGen, BonusFunc.FUNCTYPE_GEM, box.gem_min, box.gem_max, from);
                AddRange(others, randomGen, BonusFunc.FUNCTYPE_RUNE, box.rune_min, box.rune_max, from);
                AddRange(others, randomGen, BonusFunc.FUNCTYPE_CHIP, box.chip_min, box.chip_max, from);
                AddRange(others, randomGen, BonusFunc.FUNCTYPE_CLEAR_TICKET, box.clear_ticket, box.clear_ticket, from);
                AddRange(others, randomGen, BonusFunc.FUNCTYPE_EXP, box.exp, box.exp, from);
                AddRange(others, randomGen, BonusFunc.FUNCTYPE_DIAMOND, box.diamond, box.diamond, from);
            }

            for (int i = 0; i < cardOrder.Count; i++)
            {
                int cardId = cardOrder[i];
                int finalCount, overflowCoin;
                CardUtil.CheckWillFullOrNot(p, cardId, cards[cardId], out finalCount, out overflowCoin);
                if (finalCount > 0)
                    list.Add(BonusUtil.BuildCardBonus(cardId, finalCount, from));
                if (overflowCoin > 0)
                    list.Add(BonusUtil.BuildOverflowBonus(cardId, overflowCoin, from));
            }
            list.AddRange(others);

            result["box"] = bonusTmpltId;
            result["bonus"] = list.ToArray();
            return result;
        }

        private static void AddCard(Dictionary<int, int> cards, List<int> cardOrder, int cardId, int num)
        {
            if (cardId <= 0 || num <= 0)
                return;
            if (cards.ContainsKey(cardId))
            {
                cards[cardId] += num;
            }
            else
            {
                cards.Add(cardId, num);
                cardOrder.Add(cardId);
            }
        }

        private static void RollCards(PlayerData p, RandomGen random, BoxInfo box, Dictionary<int, List<int>> pools, Dictionary<int, int> cards, List<int> cardOrder)
        {
            if (box.total <= 0 || pools == null)
                return;
            int[] weights = ParseRarityInts(box.weight);
            int[] mins = ParseRarityInts(box.min);
            int left = box.total;
            for (int rarity = 1; rarity <= 4 && left > 0; rarity++)
            {
                for (int i = 0; i < mins[rarity - 1] && left > 0; i++, left--)
                    AddCard(cards, cardOrder, PickCard(p, random, pools, rarity), 1);
            }
            int totalWeight = 0;
            for (int i = 0; i < weights.Length; i++)
                totalWeight += weights[i];
            for (; left > 0 && totalWeight > 0; left--)
            {
                int roll = random.Random(totalWeight);
                int rarity = 1;
                while (roll >= weights[rarity - 1])
                {
                    roll -= weights[rarity - 1];
                    rarity++;
                }
                AddCard(cards, cardOrder, PickCard(p, random, pools, rarity), 1);
            }
        }

        /// <summary>
        /// A card of that rarity for the player; 0 (no card) when the pool is empty.
        /// </summary>
        private static int PickCard(PlayerData p, RandomGen random, Dictionary<int, List<int>> pools, int rarity)
        {
            List<int> pool;
            if (!pools.TryGetValue(rarity, out pool) || pool == null || pool.Count == 0)
                return 0;
            return CardUtil.ChooseCardInPool(p, random, pool);
        }

        /// <summary>
        /// "a#b#c#d" as the four numbers of rarity 1..4; missing or bad entries are 0.
        /// </summary>
        private static int[] ParseRarityInts(string text)
        {
            int[] values = new int[4];
            if (string.IsNullOrEmpty(text))
                return values;
            string[] parts = text.Split('#');
            for (int i = 0; i < parts.Length && i < values.Length; i++)
                int.TryParse(parts[i], out values[i]);
            return values;
        }

        private static void AddRange(List<Dbase> list, RandomGen random, int type, int min, int max, string from)
        {
            if (max <= 0)
                return;
            int num = min >= max ? max : random.RandomRange(min, max + 1);
            if (num > 0)
                BonusUtil.MergeBonus(ref list, BonusUtil.BuildSimpleBonus(type, num, from));
        }

        /// <summary>
        /// Tries a story's rewards ("bonus") on the player: the first one refused gives a failed
        /// reply with its reason, else all are granted and {"bonus", "desc"} is returned.
        /// </summary>
        public Dbase Test(PlayerData p, Dbase story)
        {
            Dbase[] list = story != null ? story.QueryDbaseArray("bonus") : null;
            if (list == null)
                list = new Dbase[0];
            for (int i = 0; i < list.Length; i++)
            {
                BonusFunc func = GetFunc(list[i]);
                if (func == null)
                    return RpcResponseUtil.CommonError("UnknownBonusType");
                string error = func.CheckCanBonus(p, list[i]);
                if (!string.IsNullOrEmpty(error))
                    return RpcResponseUtil.CommonError(error);
            }
            DoBonus(p, list, "test");
            return new Dbase("bonus", list, "desc", GetBonusDesc(list));
        }
    }
}
