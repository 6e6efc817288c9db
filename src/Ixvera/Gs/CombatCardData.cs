using System;
using System.Collections;
using System.Collections.Generic;
using Swift.Lib;
using Ixvera.Common;

namespace Ixvera.Gs
{
    /// <summary>
    /// A card equipped in a combat: its energy, its buffs and its skill as a CardEffect tree.
    /// The root effect is the card's skill; each sub skill listed in the card's subSkills whose
    /// baseLv the card's skill level reaches becomes a child. Energy is capped at MaxEnergy, the
    /// skill's cost at the card's skill level.
    /// </summary>
    public class CombatCardData
    {
        private Dictionary<int, int> buffs = new Dictionary<int, int>();

        public Action<int, int> onAddBuff;
        public Action<int> onRemoveBuff;
        public Action<int, int> onRefreshBuffRound;

        public CombatCardData(Combat cob, int id, int level)
            : this(cob, id, level, 1)
        {
        }

        public CombatCardData(Combat cob, int id, int level, int skillLevel)
        {
            Cob = cob;
            Id = id;
            Level = level;
            SkillLevel = skillLevel < 1 ? 1 : skillLevel;
            Info = ConfigMgr.Instance.GetCard(id);
            BuildEffect();
        }

        private void BuildEffect()
        {
            if (Info == null || string.IsNullOrEmpty(Info.skill))
            {
                return;
            }
            var skillInfo = ConfigMgr.Instance.GetCardSkill(Info.skill);
            if (skillInfo == null || skillInfo.disable)
            {
                return;
            }
            var factory = CardEffectFactory.Instance != null ? CardEffectFactory.Instance : new CardEffectFactory();
            MaxEnergy = Info.cost != null && Info.cost.Length > 0 ? CombatUtil.SafeAccessArray(Info.cost, SkillLevel - 1) : 0;
            var effect = factory.CreateEffect(skillInfo.actionId);
            if (effect == null)
            {
                return;
            }
            effect.OnCreate(this, Info.skill, skillInfo, MaxEnergy, PowersAt(Info.power, SkillLevel));

            if (Info.subSkills != null)
            {
                var subPowers = Info.power2 != null && Info.power2.Length > 0 ? PowersAt(Info.power2, SkillLevel) : PowersAt(Info.power, SkillLevel);
                var keys = new List<string>(Info.subSkills.Keys);
                // Sub skills join in slot order, so the tree is the same on every machine.
                keys.Sort((a, b) =>
                {
                    int slotA = SubSkillValue(a, "slot");
                    int slotB = SubSkillValue(b, "slot");
                    return slotA != slotB ? slotA.CompareTo(slotB) : string.CompareOrdinal(a, b);
                });
                for (int i = 0; i < keys.Count; i++)
                {
                    if (SkillLevel < SubSkillValue(keys[i], "baseLv"))
                    {
                        continue;
                    }
                    var subInfo = ConfigMgr.Instance.GetCardSkill(keys[i]);
                    if (subInfo == null || subInfo.disable)
                    {
                        continue;
                    }
                    var sub = factory.CreateEffect(subInfo.actionId);
                    if (sub == null)
                    {
                        continue;
                    }
                    sub.OnCreate(this, keys[i], subInfo, MaxEnergy, subPowers);
                    effect.AddSubEffect(sub);
                }
            }
            Effect = effect;
            Effect.Init();
        }

        private int SubSkillValue(string key, string name)
        {
            var db = Info.subSkills.QueryDbase(key);
            return db != null ? db.QueryInt(name) : 0;
        }

        /// <summary>
        /// The power values of one skill level: entry level-1 of the list, itself a list of values
        /// (or a single value). Whole numbers read as long are narrowed to int for GetPowerValue.
        /// </summary>
        private static object[] PowersAt(IList<object> list, int level)
        {
            if (list == null || list.Count == 0)
            {
                return null;
            }
            object value = CombatUtil.SafeAccessArray(list, level - 1);
            var values = new List<object>();
            var seq = value as IList;
            if (seq != null && !(value is string))
            {
                for (int i = 0; i < seq.Count; i++)
                {
                    values.Add(Narrow(seq[i]));
                }
            }
            else
            {
                values.Add(Narrow(value));
            }
            return values.ToArray();
        }

        private static object Narrow(object value)
        {
            if (value is long)
            {
                long l = (long)value;
                if (l >= int.MinValue && l <= int.MaxValue)
                {
                    return (int)l;
                }
            }
            return value;
        }

        /// <summary>
        /// Adds (or with a negative amount takes) energy within 0..MaxEnergy and returns the
        /// change made.
        /// </summary>
        public int AddEnergy(int energy, bool bySkill)
        {
            int old = Energy;
            int val = Energy + energy;
            if (val > MaxEnergy)
            {
                val = MaxEnergy;
            }
            if (val < 0)
            {
                val = 0;
            }
            Energy = val;
            return Energy - old;
        }

        public void AddBuff(int buff, int round)
        {
            buffs[buff] = round;
            if (onAddBuff != null)
            {
                onAddBuff(buff, round);
            }
        }

        public void RemoveBuff(int buff)
        {
            if (!buffs.Remove(buff))
            {
                return;
            }
            if (onRemoveBuff != null)
            {
                onRemoveBuff(buff);
            }
        }

        public void RefreshBuffRound(int buff, int round)
        {
            buffs[buff] = round;
            if (onRefreshBuffRound != null)
            {
                onRefreshBuffRound(buff, round);
            }
        }

        public bool ExistBuff(BuffType buff)
        {
            return buffs.ContainsKey((int)buff);
        }

        /// <summary>
        /// Casts the skill without the energy check or cost (the GM panel's test cast).
        /// </summary>
        public void GMManualPlaySkill(int[] paras)
        {
            if (Effect == null)
            {
                return;
            }
            Effect.CastSkill(paras);
            Cob.EventTrigger.Trigger((int)CombatEventId.EvtAfterCardSkillCast, this);
            Cob.EndOperate();
        }

        public Combat Cob { get; private set; }

        public int Id { get; private set; }

        public CardInfo Info { get; private set; }

        public int Level { get; private set; }

        public int SkillLevel { get; private set; }

        public CardEffect Effect { get; private set; }

        public int Energy { get; private set; }

        public int MaxEnergy { get; private set; }

        public bool IsEnergyFull
        {
            get { return Energy >= MaxEnergy; }
        }

        public bool Passive
        {
            get { return Effect == null || Effect.Passive; }
        }
    }
}
