using System;
using System.Collections.Generic;
using Swift;
using Ixvera.Common;
using Ixvera.Gs.Monster_Effect;

namespace Ixvera.Gs
{
    /// <summary>
    /// The enemy of one (sub-)stage: its life, its buffs and the monster effects built from the
    /// stage's skill list ("A+B", with "NONE" for an empty slot, and per-slot rounds and counts
    /// as "2_3"). Effects added with AddEffect during a move join when the move's round ends;
    /// AddEffectImmediately adds them at once.
    /// </summary>
    public class Monster
    {
        private Dictionary<int, int> buffs = new Dictionary<int, int>();
        private List<MonsterEffect> pendingEffects = new List<MonsterEffect>();
        private int nextEffectNo;

        public event Action<AttackType> onGotHurt;

        public Monster(Combat cob, StageInfo info)
        {
            Cob = cob;
            Info = info;
            Property = info.monsterProp;
            int rate = info.HPRate > 0 ? info.HPRate : 1;
            MaxLife = (long)info.FullHP * rate;
            Life = MaxLife;
            Effects = new List<MonsterEffect>();
            BuildEffects();
        }

        private void BuildEffects()
        {
            if (string.IsNullOrEmpty(Info.characterType))
            {
                return;
            }
            var names = Info.characterType.Split('+');
            var rounds = SplitInts(Info.ActiveSkillRound);
            var counts = SplitInts(Info.ActiveSkillCount);
            for (int i = 0; i < names.Length; i++)
            {
                var name = names[i].Trim();
                if (string.IsNullOrEmpty(name) || name == "NONE")
                {
                    continue;
                }
                int round = i < rounds.Length ? rounds[i] : 1;
                int count = i < counts.Length ? counts[i] : 0;
                var effect = CreateEffect(name, round, count, -1, false);
                if (effect != null)
                {
                    Effects.Add(effect);
                }
            }
        }

        private static int[] SplitInts(string str)
        {
            if (string.IsNullOrEmpty(str))
            {
                return new int[0];
            }
            var parts = str.Split('_');
            var ret = new int[parts.Length];
            for (int i = 0; i < parts.Length; i++)
            {
                int.TryParse(parts[i], out ret[i]);
            }
            return ret;
        }

        /// <summary>
        /// name is a monster skill id; its actionId names the effect class. A name with no skill
        /// row is taken as the class name itself, a skill of the stage or (asBuff) a buff put on
        /// the monster by a card.
        /// </summary>
        private MonsterEffect CreateEffect(string name, int round, int count, int max, bool asBuff)
        {
            var skillInfo = ConfigMgr.Instance.GetMonsterSkill(name);
            if (skillInfo == null)
            {
                skillInfo = new MonsterSkillInfo();
                skillInfo.actionId = name;
                skillInfo.isBuff = asBuff;
            }
            var classId = !string.IsNullOrEmpty(skillInfo.actionId) ? skillInfo.actionId : name;
            var factory = MonsterEffectFactory.Instance != null ? MonsterEffectFactory.Instance : new MonsterEffectFactory();
            var effect = factory.CreateEffect(classId);
            if (effect == null)
            {
                return null;
            }
            effect.OnCreate(this, nextEffectNo++, name, skillInfo, round, count, max);
            return effect;
        }

        /// <summary>
        /// Runs before the board is filled, so that effects such as LimitElementPrefab can shape
        /// the first pieces.
        /// </summary>
        public void BeforeInitMap()
        {
            var list = Effects.ToArray();
            for (int i = 0; i < list.Length; i++)
            {
                list[i].PreInit();
            }
        }

        public void AfterInitMap()
        {
            var list = Effects.ToArray();
            for (int i = 0; i < list.Length; i++)
            {
                list[i].Init();
                Cob.OnMonsterEffectAdd(list[i]);
            }
            HintObjects();
        }

        public void AddEffect(string name, int round, int count, int max)
        {
            var effect = CreateEffect(name, round, count, max, true);
            if (effect != null)
            {
                pendingEffects.Add(effect);
            }
        }

        /// <summary>
        /// An effect of the same name still running is replaced, so its countdown starts again.
        /// </summary>
        public void AddEffectImmediately(string name, int round, int count, int max)
        {
            var effect = CreateEffect(name, round, count, max, true);
            if (effect != null)
            {
                JoinEffect(effect);
            }
        }

        private void JoinEffect(MonsterEffect effect)
        {
            for (int i = Effects.Count - 1; i >= 0; i--)
            {
                if (Effects[i].EffectName == effect.EffectName)
                {
                    RemoveEffect(Effects[i]);
                }
            }
            Effects.Add(effect);
            effect.PreInit();
            effect.Init();
            Cob.OnMonsterEffectAdd(effect);
        }

        private void RemoveEffect(MonsterEffect effect)
        {
            Effects.Remove(effect);
            effect.Dispose();
            Cob.OnMonsterEffectRemove(effect);
        }

        public bool ExistEffect(string name)
        {
            for (int i = 0; i < Effects.Count; i++)
            {
                if (Effects[i].EffectName == name && !Effects[i].Destroyed)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Puts off every skill (not buff) by delay rounds.
        /// </summary>
        public void DelayEffect(int delay)
        {
            for (int i = 0; i < Effects.Count; i++)
            {
                if (!Effects[i].IsBuff && !Effects[i].Destroyed)
                {
                    Effects[i].SetDelay(delay);
                }
            }
        }

        /// <summary>
        /// Adds delay rounds to what each skill is already delayed by.
        /// </summary>
        public void AddDelay(int delay)
        {
            for (int i = 0; i < Effects.Count; i++)
            {
                if (!Effects[i].IsBuff && !Effects[i].Destroyed)
                {
                    Effects[i].SetDelay(Effects[i].GetDelay() + delay);
                }
            }
        }

        public void HintObjects()
        {
            var list = Effects.ToArray();
            for (int i = 0; i < list.Length; i++)
            {
                list[i].HintObjects();
            }
        }

        public void AddBuff(int buff)
        {
            int count;
            buffs.TryGetValue(buff, out count);
            buffs[buff] = count + 1;
        }

        public void RemoveBuff(int buff)
        {
            int count;
            if (!buffs.TryGetValue(buff, out count))
            {
                return;
            }
            if (count <= 1)
            {
                buffs.Remove(buff);
            }
            else
            {
                buffs[buff] = count - 1;
            }
        }

        public bool ExistBuff(int buff)
        {
            return buffs.ContainsKey(buff);
        }

        /// <summary>
        /// Changes life by one hit (a negative damage heals, never above MaxLife) and tells the
        /// combat. Hurt listeners hear of positive damage only.
        /// </summary>
        public void ApplyDamage(DamageData damage, AttackType attackType)
        {
            long value = damage.Damage.long_value;
            long old = Life;
            Life -= value;
            if (Life > MaxLife)
            {
                Life = MaxLife;
            }
            if (Life < 0)
            {
                Life = 0;
            }
            if (value > 0 && onGotHurt != null)
            {
                onGotHurt(attackType);
            }
            if (Life != old)
            {
                Cob.OnMonsterLifeChange((int)(old - Life));
            }
        }

        /// <summary>
        /// Damage that does not wait for the end of a move (a card's skill cast), passed through
        /// the card and monster effects like any other.
        /// </summary>
        public void ReceiveDamageImmediately(List<DamageContainer> damageList)
        {
            Cob.ApplyDamageList(damageList);
        }

        /// <summary>
        /// Amplifying effects (card effects) run before reducing ones (monster effects).
        /// </summary>
        internal void ProcessDamage(List<DamageContainer> damageList)
        {
            var list = Effects.ToArray();
            for (int i = 0; i < list.Length; i++)
            {
                list[i].ProcessDamage(damageList);
            }
        }

        /// <summary>
        /// One round of the monster: skills count down (not while dizzy), buffs count down, then
        /// every effect sees the move end; finished effects leave and queued ones join.
        /// </summary>
        internal void OnRoundEnd(bool driven)
        {
            var list = Effects.ToArray();
            if (driven)
            {
                for (int i = 0; i < list.Length; i++)
                {
                    list[i].DriveSkill();
                }
                for (int i = 0; i < list.Length; i++)
                {
                    list[i].DriveBuff();
                }
            }
            for (int i = 0; i < list.Length; i++)
            {
                list[i].OnMoveEnd();
            }
            RemoveDestroyed();
            JoinPending();
            Cob.OnMonsterEffectRefresh();
        }

        internal void OnMoveBegin()
        {
            var list = Effects.ToArray();
            for (int i = 0; i < list.Length; i++)
            {
                list[i].OnMoveBegin();
            }
        }

        private void JoinPending()
        {
            if (pendingEffects.Count == 0)
            {
                return;
            }
            var list = pendingEffects.ToArray();
            pendingEffects.Clear();
            for (int i = 0; i < list.Length; i++)
            {
                JoinEffect(list[i]);
            }
        }

        private void RemoveDestroyed()
        {
            for (int i = Effects.Count - 1; i >= 0; i--)
            {
                if (Effects[i].Destroyed)
                {
                    RemoveEffect(Effects[i]);
                }
            }
        }

        public void Dispose()
        {
            var list = Effects.ToArray();
            Effects.Clear();
            for (int i = 0; i < list.Length; i++)
            {
                list[i].Dispose();
            }
            pendingEffects.Clear();
            onGotHurt = null;
        }

        public Combat Cob { get; private set; }

        public StageInfo Info { get; private set; }

        public PropertyType Property { get; private set; }

        public long Life { get; internal set; }

        public long MaxLife { get; private set; }

        public bool IsDead
        {
            get { return Life <= 0; }
        }

        public bool IsDizzy
        {
            get { return ExistBuff((int)BuffType.Dizzy); }
        }

        public List<MonsterEffect> Effects { get; private set; }
    }
}
