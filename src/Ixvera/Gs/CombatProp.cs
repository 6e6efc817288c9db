/*
 * Holds one combat's player modifiers and its statistics. Init resets the modifiers, adds up the
 * attack and critical bonuses of each equipped card from the combat input's cards info, copies
 * those sums into ExtraProp, and then lets each talent in that info initialise against the combat.
 * Other code adds element translators and card-use records and raises the statistic fields.
 * RecordElement raises the four level maxima, and Statistic reads all of the statistics into a
 * fresh Dbase. Init leaves the damage, combo, level, coin and experience statistics as they are.
 */
using System.Collections.Generic;
using Swift.Lib;
using Ixvera.Common;

namespace Ixvera.Gs
{
    /// <summary>
    /// The player's modifiers for one combat (sword level, replace cooldown, starting energy,
    /// extra attack and criticals from the equipped cards, talents, bonuses that card effects
    /// add) and its statistics. Amps and rates are percentages.
    /// </summary>
    public class CombatProp
    {
        /// <summary>
        /// The combat that each talent is initialised against in Init.
        /// </summary>
        private Combat cob;
        /// <summary>
        /// May be null; Init then stops after the reset, with only the defaults set.
        /// </summary>
        private CombatInput input;

        public CombatProp(Combat cob, CombatInput input)
        {
            this.cob = cob;
            this.input = input;
            ExtraProp = new Dbase();
            ElementTranslator = new List<int[]>();
            UsedCards = new List<int>();
        }

        /// <summary>
        /// Sums the extra props of the equipped cards at their levels, then lets the talents in
        /// the cards info set their values.
        /// </summary>
        public void Init()
        {
            SwordLevel = 1;
            ReplaceCd = GlobalConst.ReplaceCD;
            InitEnergy = 0;
            ExtraAttack = 0;
            ExtraCriticalRate = 0;
            ExtraCriticalDamage = 0;
            // ExtraProp is replaced rather than cleared, so a reference taken before Init keeps
            // the old values, while the two lists are cleared in place.
            ExtraProp = new Dbase();
            ElementTranslator.Clear();
            UsedCards.Clear();

            var cardsInfo = input != null ? input.CardsInfo : null;
            if (cardsInfo == null)
            {
                return;
            }
            var cards = cardsInfo.QueryIntArray("cards");
            var levels = cardsInfo.QueryIntArray("levels");
            if (cards != null)
            {
                for (int i = 0; i < cards.Length; i++)
                {
                    // Ids of zero or below are empty slots and add nothing.
                    if (cards[i] <= 0)
                    {
                        continue;
                    }
                    // A missing or short levels array gives level 1: cards {5, 0, 7} with levels
                    // {3} read card 5 at level 3, skip the empty slot and read card 7 at level 1.
                    int level = levels != null && i < levels.Length ? levels[i] : 1;
                    var extra = CombatUtil.GetCardExtraProp(cards[i], level);
                    ExtraAttack += extra.QueryInt("attack");
                    ExtraCriticalDamage += extra.QueryInt("damage");
                    ExtraCriticalRate += extra.QueryInt("chance");
                }
            }
            // ExtraProp is filled before the talents run, so a talent that changes ExtraAttack or
            // the critical values does not change ExtraProp.
            ExtraProp["attack"] = ExtraAttack;
            ExtraProp["damage"] = ExtraCriticalDamage;
            ExtraProp["chance"] = ExtraCriticalRate;

            var talents = cardsInfo.QueryDbase("talents");
            if (talents != null)
            {
                // Uses the shared TalentMgr when there is one, else a new one.
                var mgr = TalentMgr.Instance != null ? TalentMgr.Instance : new TalentMgr();
                foreach (var kv in talents)
                {
                    int type;
                    // Talent keys are type numbers as strings and other keys are skipped; each
                    // key's int value is what the talent's Init receives.
                    if (!int.TryParse(kv.Key, out type))
                    {
                        continue;
                    }
                    var talent = mgr.CreateTalent(type);
                    if (talent != null)
                    {
                        talent.Init(cob, talents.QueryInt(kv.Key));
                    }
                }
            }
        }

        /// <summary>
        /// A newly generated piece turns into translateTo at level baseAmount with a chance of
        /// element percent. Translators are tried in the order they were added.
        /// </summary>
        public void AddElementTranslator(int element, int translateTo, int baseAmount)
        {
            // Stored as [element, translateTo, baseAmount]; adding the same element twice keeps
            // both entries.
            ElementTranslator.Add(new int[] { element, translateTo, baseAmount });
        }

        public void AddCardUseRecord(int index)
        {
            // Keeps call order and duplicates; Statistic sends the list as usedCards.
            UsedCards.Add(index);
        }

        /// <summary>
        /// Records the highest level reached by each kind of piece.
        /// </summary>
        internal void RecordElement(BlockData data)
        {
            if (data == null || data.IsEmpty)
            {
                return;
            }
            if (data.IsHero && data.Level > MaxHeroLv)
            {
                MaxHeroLv = data.Level;
            }
            if (data.HasSword && data.SwordLv > MaxSwordLv)
            {
                MaxSwordLv = data.SwordLv;
            }
            // Element swords count towards their element by Level, not SwordLv.
            if ((data.IsFire || data.IsFireSword) && data.Level > MaxFireLv)
            {
                MaxFireLv = data.Level;
            }
            if ((data.IsIce || data.IsIceSword) && data.Level > MaxIceLv)
            {
                MaxIceLv = data.Level;
            }
        }

        public Dbase ExtraProp { get; private set; }

        /// <summary>
        /// The statistics the client shows after a win.
        /// </summary>
        public Dbase Statistic
        {
            get
            {
                // Each read builds a new Dbase, and usedCards is an array copy, so later changes
                // do not reach a result already taken.
                var db = new Dbase();
                db["totalDamage"] = TotalDamage;
                db["maxDamage"] = MaxDamage;
                db["maxNormalDamage"] = MaxNormalDamage;
                db["maxCombo"] = MaxCombo;
                db["maxHeroLv"] = MaxHeroLv;
                db["maxSwordLv"] = MaxSwordLv;
                db["maxFireLv"] = MaxFireLv;
                db["maxIceLv"] = MaxIceLv;
                db["usedCards"] = UsedCards.ToArray();
                db["coin"] = ExtraCoin;
                db["exp"] = ExtraExp;
                return db;
            }
        }

        public List<int[]> ElementTranslator { get; private set; }

        public int SwordLevel { get; set; }

        public int ReplaceCd { get; set; }

        public int InitEnergy { get; set; }

        public int ExtraAttack { get; set; }

        public int ExtraCriticalRate { get; set; }

        public int ExtraCriticalDamage { get; set; }

        public int ExtraCoin { get; set; }

        public int ExtraCoinAmp { get; set; }

        public int ExtraExp { get; set; }

        public int ExtraExpAmp { get; set; }

        public int ExtraAmp { get; set; }

        public long DamageInRound { get; set; }

        public long NormalDamageInRound { get; set; }

        public long TotalDamage { get; set; }

        public List<int> UsedCards { get; set; }

        public long MaxDamage { get; set; }

        public long MaxNormalDamage { get; set; }

        public int MaxHeroLv { get; set; }

        public int MaxSwordLv { get; set; }

        public int MaxFireLv { get; set; }

        public int MaxIceLv { get; set; }

        public int MaxCombo { get; set; }

        public int ExtraCombo { get; set; }
    }
}
