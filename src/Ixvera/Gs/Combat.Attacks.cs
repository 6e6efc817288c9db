using System;
using System.Collections.Generic;
using Swift;
using Swift.Lib;
using Ixvera.Common;

namespace Ixvera.Gs
{
    /// <summary>
    /// Attacks, damage, energy, cards and freezes of Combat. The attacks a swipe makes (a hero
    /// meeting a weapon) and the damage effects add are gathered during the operation and strike
    /// the monster together at its end: the cards' BeforeAttack may change them, the number of
    /// hero attacks is the combo, each becomes a DamageContainer, card effects amplify and
    /// monster effects reduce them, then the monster loses the life.
    /// </summary>
    public partial class Combat
    {
        private List<Dbase> attackInfos = new List<Dbase>();
        private List<DamageContainer> pendingDamages = new List<DamageContainer>();
        private List<KeyValuePair<int, int>> attackHeroes = new List<KeyValuePair<int, int>>();
        private int attackProps;
        private int operating;
        private bool resolving;
        private int frozenCount;
        private int lazyFrozenCount;

        private void BeginOperate()
        {
            if (operating == 0)
            {
                attackProps = 0;
                prop.DamageInRound = 0;
                prop.NormalDamageInRound = 0;
            }
            operating++;
        }

        /// <summary>
        /// Ends an operation: its attacks and damage strike, the monster's queued effects join
        /// when no round did it, then the end of the combat is checked.
        /// </summary>
        internal void EndOperate()
        {
            if (operating > 0)
            {
                operating--;
            }
            if (operating > 0)
            {
                return;
            }
            ResolveAttacks();
            CheckEnd();
            eventTrigger.Dispatch();
        }

        #region attacks

        private Dbase BuildAttackInfo(BlockData hero, BlockData weapon, int row, int col)
        {
            var info = new Dbase();
            info["attackType"] = AttackType.Normal;
            info["property"] = CombatUtil.ElementTypeToProperty(weapon.Type);
            info["row"] = row;
            info["col"] = col;
            info["heroLv"] = hero.IsHero ? hero.Level : (hero.HasSword ? hero.SwordLv : hero.Level);
            info["elementType"] = weapon.Type;
            info["elementLv"] = weapon.IsSword ? 0 : weapon.Level;
            info["swordLv"] = weapon.SwordLv;
            info["hero"] = hero;
            info["weapon"] = weapon;
            return info;
        }

        /// <summary>
        /// Adds an attack to the current operation (a normal one counts in the combo).
        /// </summary>
        public void AddAttackInfo(Dbase info)
        {
            if (info == null)
            {
                return;
            }
            attackInfos.Add(info);
            if (operating == 0 && !resolving)
            {
                ResolveAttacks();
            }
        }

        /// <summary>
        /// The hero at (row, col) leaves the board to strike with the current attacks.
        /// </summary>
        public void AddAttackHero(int row, int col)
        {
            attackHeroes.Add(new KeyValuePair<int, int>(row, col));
        }

        /// <summary>
        /// Adds damage to strike with the current operation's attacks.
        /// </summary>
        public void AddDamage(DamageContainer container)
        {
            if (container == null)
            {
                return;
            }
            pendingDamages.Add(container);
            if (operating == 0 && !resolving)
            {
                ResolveAttacks();
            }
        }

        /// <summary>
        /// Property flags (PropertyType values) of the attacks of this operation.
        /// </summary>
        public void AddAttackProperty(int properties)
        {
            attackProps |= properties;
            lastAttackProp = attackProps;
        }

        public bool HasAttackProperty(PropertyType property)
        {
            return (attackProps & (int)property) != 0;
        }

        private void ResolveAttacks()
        {
            if (resolving || (attackInfos.Count == 0 && pendingDamages.Count == 0 && attackHeroes.Count == 0))
            {
                return;
            }
            resolving = true;
            var list = new List<DamageContainer>();
            if (attackInfos.Count > 0)
            {
                var infos = new List<Dbase>(attackInfos);
                prop.ExtraCombo = 0;
                for (int i = 0; i < cards.Count; i++)
                {
                    if (cards[i].Effect != null)
                    {
                        cards[i].Effect.BeforeAttack(infos);
                    }
                }
                int normal = 0;
                for (int i = 0; i < infos.Count; i++)
                {
                    if ((AttackType)infos[i].QueryInt("attackType") == AttackType.Normal)
                    {
                        normal++;
                    }
                }
                int combo = normal > 0 ? normal + prop.ExtraCombo : 0;
                if (combo > 0)
                {
                    lastCombo = combo;
                    TriggerDailyTask("MakeCombo", combo);
                    if (combo > prop.MaxCombo)
                    {
                        prop.MaxCombo = combo;
                    }
                    OnCombo(combo);
                }
                // Attacks added by the attack events themselves strike in this same volley.
                for (int i = 0; i < attackInfos.Count; i++)
                {
                    var info = attackInfos[i];
                    info["combo"] = combo;
                    DamageContainer container;
                    if ((AttackType)info.QueryInt("attackType") == AttackType.Normal)
                    {
                        container = CreateNormalDamage(info);
                    }
                    else
                    {
                        container = CreateSpecialDamage(info, 1);
                    }
                    list.Add(container);
                    eventTrigger.Trigger((int)CombatEventId.EvtHeroAttack, info);
                }
                attackInfos.Clear();
            }
            for (int i = 0; i < attackHeroes.Count; i++)
            {
                var hero = GetBlock(attackHeroes[i].Key, attackHeroes[i].Value);
                if (hero != null && hero.IsHero)
                {
                    hero.Clear();
                    OnBlockDestroy(hero);
                }
            }
            attackHeroes.Clear();
            list.AddRange(pendingDamages);
            pendingDamages.Clear();
            ApplyDamageList(list);
            resolving = false;
            // Damage added while the volley struck (by its own effects) strikes next.
            if (attackInfos.Count > 0 || pendingDamages.Count > 0)
            {
                ResolveAttacks();
            }
        }

        /// <summary>
        /// Passes the attacks through the card effects (amplifiers) and the monster effects
        /// (reductions), then takes their life off the monster.
        /// </summary>
        internal void ApplyDamageList(List<DamageContainer> damageList)
        {
            if (damageList == null || damageList.Count == 0 || monster == null)
            {
                return;
            }
            for (int i = 0; i < damageList.Count; i++)
            {
                AddAttackProperty((int)damageList[i].Property);
            }
            for (int i = 0; i < cards.Count; i++)
            {
                if (cards[i].Effect != null)
                {
                    cards[i].Effect.ProcessDamage(damageList);
                }
            }
            monster.ProcessDamage(damageList);
            long total = 0;
            for (int i = 0; i < damageList.Count; i++)
            {
                var container = damageList[i];
                long sum = 0;
                for (int j = 0; j < container.allDamages.Count; j++)
                {
                    var hit = container.allDamages[j];
                    if (hit.Damage < 0)
                    {
                        hit.Damage = Float.New(0);
                    }
                    sum += hit.Damage.long_value;
                    monster.ApplyDamage(hit, container.AttackType);
                }
                total += sum;
                prop.TotalDamage += sum;
                prop.DamageInRound += sum;
                if (sum > prop.MaxDamage)
                {
                    prop.MaxDamage = sum;
                }
                if (container.AttackType == AttackType.Normal)
                {
                    prop.NormalDamageInRound += sum;
                    if (sum > prop.MaxNormalDamage)
                    {
                        prop.MaxNormalDamage = sum;
                    }
                }
                TriggerAchievement("SingleDamage", sum);
            }
            OnReceiveDamage(damageList, (int)Math.Min(total, int.MaxValue));
        }

        /// <summary>
        /// A hero's strike: one hit of the basic attack (plus the cards' extra attack), scaled by
        /// the hero, element, sword and combo amps, the card property group amp, the attack's own
        /// extraAmp and the player's ExtraAmp, spread by DamageFloatRange, maybe critical.
        /// </summary>
        private DamageContainer CreateNormalDamage(Dbase info)
        {
            var container = new DamageContainer(info);
            Float damage = BaseDamage(info);
            bool critical;
            damage = RollCritical(damage, out critical);
            container.AddDamage(damage, critical);
            return container;
        }

        private Float BaseDamage(Dbase info)
        {
            Float damage = Float.New(GlobalConst.BasicAttack + prop.ExtraAttack);
            int heroLv = info.QueryInt("heroLv");
            int elementLv = info.QueryInt("elementLv");
            int swordLv = info.QueryInt("swordLv");
            int combo = info.QueryInt("combo");
            if (heroLv > 0)
            {
                damage *= LevelAmp(GlobalConst.HeroLvDamageAmp, heroLv);
            }
            if (elementLv > 0)
            {
                damage *= LevelAmp(GlobalConst.ElementLvDamageAmp, elementLv);
            }
            if (swordLv > 0)
            {
                damage *= LevelAmp(GlobalConst.SwordLvDamageAmp, swordLv);
            }
            if (combo > 0 && GlobalConst.ComboDamageAmp != null && GlobalConst.ComboDamageAmp.Length > 0)
            {
                damage *= 1 + LevelAmp(GlobalConst.ComboDamageAmp, combo) / 100;
            }
            damage *= PropertyGroupAmp();
            Float extraAmp = info.QueryFixedFloat("extraAmp");
            if (extraAmp > 0)
            {
                damage *= extraAmp;
            }
            damage *= 1 + prop.ExtraAmp / GlobalConst.FLOAT_UNIT_100;
            return CombatUtil.DamageFloatRange(random, damage);
        }

        /// <summary>
        /// Entry level of a level table: the damage multiplier of a hero, element or sword level
        /// (the combo table holds a bonus in percent instead); the last entry serves higher
        /// levels, and a missing table changes nothing.
        /// </summary>
        private static Float LevelAmp(int[] table, int level)
        {
            if (table == null || table.Length == 0)
            {
                return Float.unit;
            }
            int index = level < table.Length ? level : table.Length - 1;
            return Float.New(table[index]);
        }

        /// <summary>
        /// The bonus in percent that the property mix of the equipped cards gives every strike
        /// (CardUtil.GetCardsExtraAmp, as the combat power counts it).
        /// </summary>
        private Float PropertyGroupAmp()
        {
            int[] ids = new int[cards.Count];
            for (int i = 0; i < cards.Count; i++)
            {
                ids[i] = cards[i].Info != null ? cards[i].Info.id : 0;
            }
            return 1 + CardUtil.GetCardsExtraAmp(ids) / GlobalConst.FLOAT_UNIT_100;
        }

        private Float RollCritical(Float damage, out bool critical)
        {
            critical = false;
            int rate = GlobalConst.BasicCriticalRate + prop.ExtraCriticalRate;
            if (rate <= 0)
            {
                return damage;
            }
            if (random.Random(100) < rate)
            {
                critical = true;
                int amp = GlobalConst.BasicCriticalAmp + prop.ExtraCriticalDamage;
                return damage * amp / 100;
            }
            return damage;
        }

        /// <summary>
        /// A skill attack built from an attack info: the damage of the attack split into the
        /// hits of its big effect (fire pillar, or fire sea when itemCount attacks share the
        /// volley; ice storm; one hit otherwise), each maybe critical.
        /// </summary>
        public DamageContainer CreateSpecialDamage(Dbase config, int itemCount)
        {
            if (config == null)
            {
                config = new Dbase();
            }
            if (!config.ContainsKey("attackType"))
            {
                config["attackType"] = AttackType.Skill;
            }
            var container = new DamageContainer(config);
            int hits = 1;
            switch (container.Property)
            {
                case PropertyType.Fire:
                    hits = itemCount > 1 ? GlobalConst.FireSeaAttackCount : GlobalConst.FirePillarAttackCount;
                    break;
                case PropertyType.Ice:
                    hits = GlobalConst.IceStormAttackCount;
                    break;
            }
            if (hits < 1)
            {
                hits = 1;
            }
            Float each = BaseDamage(config) / hits;
            for (int i = 0; i < hits; i++)
            {
                bool critical;
                Float damage = RollCritical(each, out critical);
                container.AddEffectDamage(damage, critical);
            }
            return container;
        }

        /// <summary>
        /// count more hits like the first hit of container, scaled by p, added to the current
        /// operation's damage (CrazyAttackCount of them when count is not positive).
        /// </summary>
        public void CreateCrazyDamage(DamageContainer container, Float p, int count)
        {
            if (container == null)
            {
                return;
            }
            if (count <= 0)
            {
                count = GlobalConst.CrazyAttackCount;
            }
            if (count <= 0)
            {
                return;
            }
            Float hit = container.allDamages.Count > 0 ? container.allDamages[0].Damage : BaseDamage(container.Info);
            if (p > 0)
            {
                hit *= p;
            }
            var crazy = new DamageContainer(container.Info);
            for (int i = 0; i < count; i++)
            {
                bool critical;
                Float damage = RollCritical(CombatUtil.DamageFloatRange(random, hit), out critical);
                crazy.AddEffectDamage(damage, critical);
            }
            AddDamage(crazy);
        }

        #endregion

        #region energy and cards

        private void BuildCards()
        {
            cards.Clear();
            var info = combatInput.CardsInfo;
            if (info == null)
            {
                return;
            }
            var ids = info.QueryIntArray("cards");
            var levels = info.QueryIntArray("levels");
            var skillLevels = info.QueryIntArray("skillLevels");
            if (ids == null)
            {
                return;
            }
            for (int i = 0; i < ids.Length; i++)
            {
                if (ids[i] <= 0 || GetCard(ids[i]) != null || ConfigMgr.Instance.GetCard(ids[i]) == null)
                {
                    continue;
                }
                int level = levels != null && i < levels.Length ? levels[i] : 1;
                int skillLevel = skillLevels != null && i < skillLevels.Length ? skillLevels[i] : level;
                var card = new CombatCardData(this, ids[i], level, skillLevel);
                card.AddEnergy(prop.InitEnergy, false);
                cards.Add(card);
            }
        }

        public CombatCardData GetCard(int cardID)
        {
            for (int i = 0; i < cards.Count; i++)
            {
                if (cards[i].Id == cardID)
                {
                    return cards[i];
                }
            }
            return null;
        }

        public List<CombatCardData> GetCards(PropertyType filter)
        {
            return GetCards(card => card.Info != null && card.Info.propertyType == filter);
        }

        public List<CombatCardData> GetCards(Func<CombatCardData, bool> filter)
        {
            var list = new List<CombatCardData>();
            for (int i = 0; i < cards.Count; i++)
            {
                if (filter == null || filter(cards[i]))
                {
                    list.Add(cards[i]);
                }
            }
            return list;
        }

        public void SkillAddCardEnergy(CombatCardData combatCardData, int num)
        {
            if (combatCardData == null)
            {
                return;
            }
            int change = combatCardData.AddEnergy(num, true);
            OnCardEnergyChange(combatCardData.Id, change);
        }

        /// <summary>
        /// Energy taken by a monster skill; a card with the NoneEffect buff keeps it.
        /// </summary>
        public void SkillReduceCardEnergy(CombatCardData combatCardData, int num)
        {
            if (combatCardData == null)
            {
                return;
            }
            int change = 0;
            if (!combatCardData.ExistBuff(BuffType.NoneEffect))
            {
                change = combatCardData.AddEnergy(-num, true);
            }
            OnCardEnergyChange(combatCardData.Id, change);
        }

        /// <summary>
        /// A merge or fusion charges the active cards of the piece's property (heroes and plain
        /// swords have none) by CombineAddEnergy of the new level, 1 when the table has no entry.
        /// </summary>
        private void AddCombineEnergy(BlockData block)
        {
            if (block.IsEmpty || block.Type > (int)BlockType.IceSword || block.IsHeroSword)
            {
                return;
            }
            if (block.ExtraData != null && block.ExtraData.NoEnergy)
            {
                return;
            }
            var property = CombatUtil.ElementTypeToProperty(block.Type);
            int level = block.IsSword ? block.SwordLv : block.Level;
            int energy = 1;
            var table = GlobalConst.CombineAddEnergy;
            if (table != null && table.ContainsKey(level.ToString()))
            {
                energy = table.QueryInt(level.ToString());
            }
            if (energy <= 0)
            {
                return;
            }
            for (int i = 0; i < cards.Count; i++)
            {
                var card = cards[i];
                if (!card.Passive && card.Info != null && card.Info.propertyType == property)
                {
                    card.AddEnergy(energy, false);
                }
            }
            OnAddEnergy(block, property, energy);
        }

        /// <summary>
        /// Casts a card's skill: paras[0] is the card id, the rest are the skill's arguments
        /// (question answer, chosen cells). The card must be full of energy, which the cast uses.
        /// </summary>
        private bool UseCard(int[] paras)
        {
            var card = GetCard(paras[0]);
            if (card == null || card.Effect == null || card.Passive)
            {
                return false;
            }
            var args = new int[paras.Length - 1];
            Array.Copy(paras, 1, args, 0, args.Length);
            string msg;
            if (!card.Effect.CheckCastSkill(args, out msg))
            {
                return false;
            }
            BeginOperate();
            int change = card.AddEnergy(-card.MaxEnergy, true);
            OnCardEnergyChange(card.Id, change);
            prop.AddCardUseRecord(card.Id);
            TriggerAchievement("UseCard", card.Id);
            TriggerAchievement("UseCardTimes", card.Id, TotalMoveCount);
            card.Effect.CastSkill(args);
            eventTrigger.Trigger((int)CombatEventId.EvtAfterCardSkillCast, card);
            EndOperate();
            return true;
        }

        #endregion

        #region freeze and replace

        /// <summary>
        /// The next replaceCount swipes are free: they cost no round and the monster's skills do
        /// not count down.
        /// </summary>
        public void FrozenMove(int replaceCount)
        {
            if (replaceCount <= 0)
            {
                return;
            }
            if (frozenCount == 0)
            {
                OnFrozenBegin();
            }
            frozenCount += replaceCount;
            TriggerAchievement("Relativity", frozenCount);
        }

        /// <summary>
        /// Like FrozenMove, from the swipe after the current one.
        /// </summary>
        public void LazzyFrozenMove(int replaceCount)
        {
            if (replaceCount > 0)
            {
                lazyFrozenCount += replaceCount;
            }
        }

        public int FrozenCount
        {
            get { return frozenCount; }
        }

        public bool IsMoveFrozen
        {
            get { return frozenCount > 0; }
        }

        public int ReplaceCD { get; private set; }

        public bool IsReplaceReady
        {
            get { return ReplaceCD <= 0; }
        }

        public void ReduceReplaceCD(int delta)
        {
            if (delta <= 0 || ReplaceCD <= 0)
            {
                return;
            }
            ReplaceCD -= delta;
            if (ReplaceCD < 0)
            {
                ReplaceCD = 0;
            }
            OnReduceReplaceCD(delta);
            if (ReplaceCD == 0)
            {
                OnReplaceReady();
            }
        }

        /// <summary>
        /// The end of a swipe's round. A frozen swipe only uses up one frozen move. Otherwise the
        /// round counts (and a round stage loses one), pieces with a life time age, extra props
        /// run down, the monster's effects count down and act, and the replace cooldown goes on.
        /// </summary>
        private void RoundEnd()
        {
            bool frozen = frozenCount > 0;
            if (frozen)
            {
                frozenCount--;
                OnFrozen();
                if (frozenCount == 0)
                {
                    OnFrozenEnd();
                }
            }
            else
            {
                MoveCount++;
                TotalMoveCount++;
                if (!IsTimeStage)
                {
                    LeftRound--;
                }
                OnLimitChange();
                AgeBlocks();
            }
            ProcessTerrainMoveEnd(0);
            if (!monster.IsDead)
            {
                monster.OnRoundEnd(!frozen);
            }
            if (ReplaceCD > 0)
            {
                ReplaceCD--;
                if (ReplaceCD == 0)
                {
                    OnReplaceReady();
                }
            }
            eventTrigger.Trigger((int)CombatEventId.EvtRoundEnd);
            OnRoundEnd();
            if (lazyFrozenCount > 0)
            {
                int count = lazyFrozenCount;
                lazyFrozenCount = 0;
                FrozenMove(count);
            }
        }

        private void AgeBlocks()
        {
            var list = GetBlocks(data => !data.IsEmpty);
            for (int i = 0; i < list.Count; i++)
            {
                var data = list[i];
                if (data.LifeTime > 0)
                {
                    data.LifeTime--;
                    if (data.LifeTime == 0)
                    {
                        DestroyBlock(data);
                        continue;
                    }
                }
                var extra = data.ExtraData;
                if (extra != null && extra.Enable && extra.LifeTime > 0)
                {
                    extra.LifeTime--;
                    if (extra.LifeTime == 0)
                    {
                        extra.TriggerTimeout(this);
                    }
                    OnRefreshBlockExtraProp(data);
                }
            }
        }

        #endregion

        private void TriggerAchievement(string key, params object[] args)
        {
            if (combatAchievement != null)
            {
                combatAchievement.Trigger(key, args);
            }
        }
    }
}
