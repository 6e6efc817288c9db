/*
 * Abstract base for card skill effects, which are arranged as a tree of one effect and its sub
 * effects. OnCreate binds an effect to its card, combat, skill info, energy cost, power values and
 * a fresh argument store, and it must run before Init because subclasses read those values in
 * OnInit. AddSubEffect links the children. Init, BeforeAttack and BeginMove call the hook on this
 * effect and then on each direct child, while ProcessDamage and TriggerSubSkill pass their data
 * down to the children. Subclasses read their tuning through GetArg and GetPowerValue and do their
 * work in CastSkill.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Swift;
using Swift.Lib;
using Ixvera.Common;

namespace Ixvera.Gs
{
    //技能效果的基类。
    //子类首先通过 Init 设置各个技能参数。
    public abstract class CardEffect
    {
        /// <summary>
        /// Stores the creation data and builds skillArgs from skillInfo.args. skillInfo is
        /// dereferenced here, so it must be non-null by this point.
        /// </summary>
        public void OnCreate(CombatCardData card,string name,CardSkillInfo skillInfo,int cost,object[] powers)
        {
            this.card = card;
            this.cob = card.Cob;
            this.skillInfo = skillInfo;
            this.cost = cost;
            this.powers = powers;
            this.Name = name;
            // A new Dbase is made for each effect, so later SetArg calls write into this effect's
            // store and not into skillInfo.args.
            skillArgs = new Dbase();
            if(skillInfo.args != null)
            {
                skillArgs.CopyDbase(skillInfo.args);
            }
        }
        public CombatCardData Owner { get { return card; } }

        public string Name { get; private set; }

        //是否被动
        public bool Passive { get { return skillInfo == null ? true : skillInfo.passive; } }

        //技能信息
        public CardSkillInfo Info { get { return skillInfo; } }

        public List<CardEffect> SubEffects { get { return subEffects; } }
        /// <summary>
        /// Runs OnInit on this effect and then on each direct child in the order they were added.
        /// It calls the children's OnInit and not their Init, so a child's own sub effects are not
        /// initialised by this call.
        /// </summary>
        public void Init()
        {
            OnInit();
            for (int i = 0; i < subEffects.Count; i++)
            {
                subEffects[i].OnInit();
            }
        }
        public void SetParent(CardEffect parent)
        {
            this.parent = parent;
            OnAddToParent();
        }
        protected virtual void OnAddToParent()
        {
           
        }
        /// <summary>
        /// A null child is ignored. Nothing checks for duplicates, so adding the same effect twice
        /// makes it run twice in every dispatch loop.
        /// </summary>
        public void AddSubEffect(CardEffect subEffect)
        {
            if (subEffect != null)
            {
                subEffects.Add(subEffect);
                subEffect.SetParent(this);
            }
        }
        protected virtual void OnInit()
        {
           
        }

        //检查技能是否可释放
        public virtual bool CheckCastSkill(int[] args, out string msg)
        {
            msg = string.Empty;
            // The message reports the shortfall. For example, a cost of 5 with 3 energy reports 2,
            // together with the name of the card's property type.
            if (card.Energy < cost)
            {
                msg = LanguageMgr.Instance.FormatValue("EnergyNotEnough",cost - card.Energy, LanguageMgr.Instance.GetValue("Property_" + card.Info.propertyType.ToString()));
                return false;
            }
            return true;
        }
        /// <summary>
        /// Same test as CheckCastSkill, but the explanation message is thrown away.
        /// </summary>
        public virtual bool CanCastSkill(params int[] args)
        {
            string msg = String.Empty;
            return CheckCastSkill(args,out msg);
        }

        //检查效果是否可能被触发
        public virtual bool CheckTrigger()
        {
            return false;
        }

        //它们的作用是增提技能的伤害
        // damages 代表本技能将产生的伤害
        protected virtual void ProcessDamage(DamageContainer damages)
        {
            // Multiplies every damage entry in the container by this effect's amp, and skips the
            // loop when the amp is exactly unit. For example, an amp of 1.5 turns damages of 10
            // and 20 into 15 and 30.
            Float amp = GetDamageAmp(damages.Info);
            if(Float.unit != amp)
            {
                for(int i = 0;i < damages.allDamages.Count;i++)
                {
                    damages.allDamages[i].Damage *= amp;
                }
            }
        }
        /// <summary>
        /// Applies this effect's amp to every container and then calls each child's public
        /// overload, which repeats the same step down the whole tree. Amps therefore multiply: a
        /// parent at 1.5 and a child at 2 turn 10 into 30.
        /// </summary>
        public virtual void ProcessDamage(List<DamageContainer> damageList)
        {
            for (int i = 0; i < damageList.Count; i++)
            {
                ProcessDamage(damageList[i]);
            }
            for (int i = 0; i < subEffects.Count; i++)
            {
                subEffects[i].ProcessDamage(damageList);
            }
        }
        /// <summary>
        /// Only direct children get OnBeforeAttack here, because the children's public BeforeAttack
        /// is not called.
        /// </summary>
        public void BeforeAttack(List<Dbase> attackList)
        {
            OnBeforeAttack(attackList);
            for(int i = 0;i < subEffects.Count;i++)
            {
                subEffects[i].OnBeforeAttack(attackList);
            }
        }
        protected virtual void OnBeforeAttack(List<Dbase> attackList)
        {

        }
        public void BeginMove()
        {
            OnBeginMove();
            for (int i = 0; i < subEffects.Count; i++)
            {
                subEffects[i].OnBeginMove();
            }
        }
        protected virtual void OnBeginMove()
        {

        }
        public virtual Float GetDamageAmp(Dbase args)
        {
            return Float.unit;
        }

        //可以主动释放技能的技能会实现该方法
        protected CardEffect parent;
        protected List<CardEffect> subEffects = new List<CardEffect>();

        public virtual void CastSkill()
        {
           
        }
        /// <summary>
        /// Calls the parameterless CastSkill only when no parameters are given. With parameters, it
        /// does nothing unless a subclass overrides it.
        /// </summary>
        public virtual void CastSkill(int[] paras)
        {
            if(paras == null || paras.Length == 0)
            {
                CastSkill();
            }
        }

        //子技能
        protected virtual void CastSubSkill(Dictionary<string, object> sharedParam)
        {

        }
        /// <summary>
        /// Each child receives the same dictionary instance, so a key that one child writes is
        /// visible to the children that run after it.
        /// </summary>
        protected void TriggerSubSkill(Dictionary<string, object> sharedParam)
        {
            if(subEffects != null && subEffects.Count > 0)
            {
                for(int i = 0;i < subEffects.Count;i++)
                {
                    subEffects[i].CastSubSkill(sharedParam);
                }
            }
        }

        public SelectionInfo SelectTarget()
        {
            return _SelectTargetImpl();
        }
        protected virtual SelectionInfo _SelectTargetImpl()
        {
            return null;
        }

        /// <summary>
        /// Returns default(T) when there are no powers or the index is out of range. The cast is an
        /// unboxing cast, so a stored int read as a long throws an InvalidCastException.
        /// </summary>
        public T GetPowerValue<T>(int index)
        {
            if (powers == null || powers.Length == 0)
            {
                return default(T);
            }
            if (index < 0 || index >= powers.Length)
            {
                return default(T);
            }
            return (T)powers[index];
        }
        /// <summary>
        /// Returns the stored value only when it is already a T. When T is an enum and the stored
        /// value is a string, the string is parsed as the enum member name, and a parse failure
        /// logs a warning and falls through. Every other case, including a missing key, gives
        /// default(T).
        /// </summary>
        protected T GetArg<T>(string key)
        {
            if (skillArgs == null)
            {
                return default(T);
            }
            object obj = skillArgs.Query(key);
            if(obj == null)
            {
                return default(T);
            }
            if(obj is T)
            {
                return (T)obj;
            }
            else if (typeof(T).IsEnum && obj is string)
            {
                try
                {
                    return (T)Enum.Parse(typeof(T), (string)obj);
                }catch(Exception e)
                {
                    LogManager.Instance.Warning(e.Message);
                }
            }
            return default(T);
        }
        /// <summary>
        /// Treats key, value and op as parallel arrays, and only int[], bool[] and string[] values
        /// are applied. A non-array value, or any difference in the three lengths, changes nothing.
        /// </summary>
        public void SetArgs(string[] key, object value, string[] op)
        {
            if(skillArgs == null)
            {
                return;
            }
            if(key == null || value == null || op == null)
            {
                return;
            }
            if(value.GetType().IsArray)
            {
                if (value is int[])
                {
                    int[] intArray = value as int[];
                    if(key.Length == intArray.Length && key.Length == op.Length)
                    {
                        for(int i = 0;i < key.Length;i++)
                        {
                            SetArg(key[i], intArray[i], op[i]);
                        }
                    }
                }
                if (value is bool[])
                {
                    bool[] boolArray = value as bool[];
                    if (key.Length == boolArray.Length && key.Length == op.Length)
                    {
                        for (int i = 0; i < key.Length; i++)
                        {
                            SetArg(key[i], boolArray[i], op[i]);
                        }
                    }
                }
                if (value is string[])
                {
                    string[] strArray = value as string[];
                    if (key.Length == strArray.Length && key.Length == op.Length)
                    {
                        for (int i = 0; i < key.Length; i++)
                        {
                            SetArg(key[i], strArray[i], op[i]);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// A missing key is always set to value, whatever op is. For an existing key, the ops "+",
        /// "-" and "*" combine the old and new values only when both are ints. For example, 3 with
        /// value 2 and op "*" becomes 6. Any other op, a non-int value or an empty op overwrites
        /// the old value.
        /// </summary>
        public void SetArg(string key, object value,string op)
        {
            if (skillArgs == null)
            {
                return;
            }
            if (!skillArgs.ContainsKey(key))
            {
                skillArgs[key] = value;
                return;
            }
            if (!string.IsNullOrEmpty(op))
            {
                object obj = skillArgs.Query(key);
                if (obj is int && value is int)
                {
                    int intOrg = (int)obj;
                    int intValue = (int)value;
                    switch (op)
                    {
                        case "+":
                            skillArgs[key] = intOrg + intValue;
                            break;
                        case "-":
                            skillArgs[key] = intOrg - intValue;
                            break;
                        case "*":
                            skillArgs[key] = intOrg * intValue;
                            break;
                        default:
                            skillArgs[key] = value;
                            break;
                    }
                }
                else
                {
                    skillArgs[key] = value;
                }
            }
            else
            {
                skillArgs[key] = value;
            }
            
        }
        /// <summary>
        /// Returns 0 when the skill has no question or no answers, and otherwise reads through
        /// CombatUtil.SafeAccessArray.
        /// </summary>
        protected int GetAnswer(int index)
        {
            if (Info.question == null)
            {
                return 0;
            }
            if (Info.question.answers == null)
            {
                return 0;
            }
            return CombatUtil.SafeAccessArray(Info.question.answers, index);
        }

        /// <summary>
        /// A missing key gives default(T). A present value of another type throws on the cast, and
        /// a null dictionary throws on the lookup.
        /// </summary>
        protected T GetSharedParam<T>(Dictionary<string, object> paras, string key)
        {
            object data = null;
            if (paras.TryGetValue(key,out data))
            {
                return (T)data;
            }
            return default(T);
        }

        protected CardEffect()
        {
        }

        protected CombatCardData card;
        protected CardSkillInfo skillInfo;
        protected Combat cob;
        /// <summary>
        /// Energy that card.Energy must reach before CheckCastSkill allows a cast.
        /// </summary>
        protected int cost;
        protected object[] powers;
        //记录其他参数，比如角色名，是否触发。
        protected Dbase skillArgs;
    }
}
