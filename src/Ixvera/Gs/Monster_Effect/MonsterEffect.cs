/*
 * Base class for one monster skill or buff attached to a combat. OnCreate binds it to its monster,
 * combat and config, and Init starts the cooldown and runs the subclass setup. Each call of
 * DriveSkill or DriveBuff counts down delay first and cd second, then calls CastSkill when both
 * reach zero. Hint hooks fire from OnMoveEnd and SetDelay when one or two rounds remain. Damage
 * passes through ProcessDamage, which scales it by GetDamageAmp. Subclasses add behaviour only by
 * overriding the protected hooks, and destroyed stops the drivers, the move-end hook and the
 * damage pass.
 */
using System;
using System.Collections.Generic;
using Swift;
using Ixvera.Common;
using Swift.Lib;

namespace Ixvera.Gs.Monster_Effect
{
    public abstract class MonsterEffect
    {
        /// <summary>
        /// Cooldown length in drive calls; cd is reset to it after every cast, and OnCreate forces
        /// it to at least 1.
        /// </summary>
        protected int activeRound;
        /// <summary>
        /// Subclass-specific magnitude from config, read as a percentage, a block count or a row or
        /// column count depending on the subclass; OnCreate raises negatives to 0.
        /// </summary>
        protected int activeCount;
        protected int activeCountMax;
        protected int effectNo;
        protected string effectName;
        protected bool destroyed;
        /// <summary>
        /// Extra drive calls used up before cd starts counting down; SetDelay stores 0 for a
        /// negative argument.
        /// </summary>
        protected int delay;
        /// <summary>
        /// Remaining calls of the cooldown; cd + delay is the rounds-left figure used for hints and
        /// GetLeftRound.
        /// </summary>
        protected int cd;
        protected Monster monster;
        protected Combat cob;
        protected MonsterSkillInfo skillInfo;
        /// <summary>
        /// Board edge length copied from the stage at creation; subclasses use it for row, column
        /// and cell index ranges.
        /// </summary>
        protected int mapSize;
        /// <summary>
        /// Hint colour the subclasses pass to the combat; the upgrade effects switch it to green in
        /// OnInit.
        /// </summary>
        protected HintLevel hintType = HintLevel.HintRed;
        // 当次移动结束时是否立即销毁
        public bool DestroyOnMoveEnd { get; set; }
        public int EffectNo
        {
            get
            {
                return effectNo;
            }
        }
        public string EffectName
        {
            get
            {
                return effectName;
            }
        }
        public bool Destroyed
        {
            get
            {
                return destroyed;
            }
        }
        public MonsterSkillInfo Info
        {
            get
            {
                return skillInfo;
            }
        }
        public Monster Owner
        {
            get
            {
                return monster;
            }
        }
        public int ActiveRound
        {
            get
            {
                return activeRound;
            }
        }

        /// <summary>
        /// Only the cd part of the countdown; GetLeftRound adds the pending delay.
        /// </summary>
        public int LeftCD
        {
            get
            {
                return cd;
            }
        }
        public bool IsBuff
        {
            get
            {
                return skillInfo.isBuff;
            }
        }

        public bool IsTriggerAfterAttack
        {
            get
            {
                return skillInfo.triggerAfterAttack;
            }
        }

        /// <summary>
        /// Must run before Init and any driver, because it sets cob and mapSize, which OnInit
        /// overrides read. The monster must already belong to a combat, since cob comes from
        /// monster.Cob. Example: activeRound 0 and activeCount -5 are stored as 1 and 0.
        /// </summary>
        public void OnCreate(Monster monster, int effectNo, string effectName, MonsterSkillInfo skillInfo, int activeRound, int activeCount, int activeCountMax = -1)
        {
            this.monster = monster;
            this.effectNo = effectNo;
            this.effectName = effectName;
            this.skillInfo = skillInfo;
            cob = this.monster.Cob;
            this.activeRound = activeRound;
            this.activeCount = activeCount;
            this.activeCountMax = activeCountMax;
            this.mapSize = this.cob.StageInfo.MapSize;
            if (this.activeRound <= 0)
            {
                this.activeRound = 1;
            }
            if (this.activeCount < 0)
            {
                this.activeCount = 0;
            }
        }
        /// <summary>
        /// Changes only the length of later cooldowns; the running cd stays as it is until the next
        /// reset or cast.
        /// </summary>
        public void AddActiveRound(int round)
        {
            activeRound += round;
        }
        /// <summary>
        /// Sets cd before OnInit so subclass setup sees a full countdown; calling Init again
        /// restarts the cooldown without touching delay.
        /// </summary>
        public void Init()
        {
            cd = activeRound;
            OnInit();
        }
        public void PreInit()
        {
            OnPreInit();
        }
        /// <summary>
        /// Restarts the cooldown and clears hints. Only a reset caused by a skill re-issues the
        /// hints and notifies the combat, so other resets leave the board unhinted until the next
        /// move end.
        /// </summary>
        protected void ResetCD(bool bySkill)
        {
            cd = activeRound;
            // 清除提示
            ClearHint();
            if (bySkill)
            {
                if (cd + delay == 2)
                {
                    PreHint();
                }
                if (cd + delay == 1)
                {
                    Hint();
                }
                cob.OnMonsterEffectReset(this);
            }
        }
        /// <summary>
        /// Example: delay 1 and cd 2 give 3 rounds left.
        /// </summary>
        public int GetLeftRound()
        {
            return cd + delay;
        }
        /// <summary>
        /// A destroyed effect leaves every container untouched; otherwise each container goes
        /// through the single-container overload, which subclasses replace.
        /// </summary>
        public virtual void ProcessDamage(List<DamageContainer> damageList)
        {
            if (destroyed)
            {
                return;
            }
            for (int i = 0; i < damageList.Count; i++)
            {
                ProcessDamage(damageList[i]);
            }
        }
        /// <summary>
        /// Default multiplier of one, which the single-container overload treats as no change.
        /// </summary>
        public virtual Float GetDamageAmp(Dbase args)
        {
            return Float.unit;
        }

        /// <summary>
        /// Counts down only for non-buff effects on a monster that is not dizzy, so dizziness
        /// freezes both delay and cd. Each call removes one unit, from delay while any is left,
        /// then from cd. Example: activeRound 3 and delay 1 leave (delay, cd) at (0,3), (0,2),
        /// (0,1), then (0,0), which triggers CastSkill and restores cd to 3.
        /// </summary>
        public virtual void DriveSkill()
        {
            if (destroyed)
            {
                return;
            }
            if (IsBuff)
            {
                return;
            }
            if (monster.IsDizzy)
            {
                return;
            }
            if (delay > 0)
            {
                delay--;
            }
            else if (cd > 0)
            {
                cd--;
            }
            // cd is restored before CastSkill, so an override already sees the next cooldown
            // running.
            if (cd + delay <= 0)
            {
                delay = 0;
                cd = activeRound;
                CastSkill();
            }
        }
        /// <summary>
        /// Buff counterpart of DriveSkill with the same countdown, but it ignores IsDizzy, so buff
        /// timers keep running while the monster is dizzy.
        /// </summary>
        public void DriveBuff()
        {
            if (destroyed)
            {
                return;
            }
            if (!IsBuff)
            {
                return;
            }
            if (delay > 0)
            {
                delay--;
            }
            else if (cd > 0)
            {
                cd--;
            }
            // buff倒计时结束立即发动
            if (cd + delay <= 0)
            {
                delay = 0;
                cd = activeRound;
                CastSkill();
            }
        }
        /// <summary>
        /// DoOnMoveEnd runs first. Then the pre-hint fires at two rounds left or the hint at one,
        /// both skipped while the monster is dizzy. A subclass that sets destroyed inside
        /// DoOnMoveEnd still gets these hint calls.
        /// </summary>
        public virtual void OnMoveEnd()
        {
            if (destroyed)
            {
                return;
            }
            DoOnMoveEnd();
            if (!monster.IsDizzy)
            {
                if (cd + delay == 2)
                {
                    PreHint();
                }
                if (cd + delay == 1)
                {
                    Hint();
                }
            }
            if (!destroyed && DestroyOnMoveEnd)
            {
                destroyed = true;
            }
        }
        protected virtual void DoOnMoveEnd()
        {

        }
        public virtual void OnMoveBegin()
        {
            if (destroyed)
            {
                return;
            }
        }

        /// <summary>
        /// Clears old hints and re-issues the pre-hint or hint when cd plus the given delay is 2 or
        /// 1. It notifies the combat on every call, even when the value is unchanged.
        /// </summary>
        public void SetDelay(int delay)
        {
            this.delay = delay;
            if (this.delay < 0)
            {
                this.delay = 0;
            }
            // 清除提示
            ClearHint();
            if (cd + delay == 2)
            {
                PreHint();
            }
            if (cd + delay == 1)
            {
                Hint();
            }
            cob.OnMonsterEffectReset(this);
        }
        public int GetDelay()
        {
            return delay;
        }
        /// <summary>
        /// Re-hints the affected blocks only when exactly one round is left, calling _HintObjects
        /// directly rather than going through Hint.
        /// </summary>
        public void HintObjects()
        {
            if (destroyed)
            {
                return;
            }
            if (cd + delay == 1)
            {
                _HintObjects();
            }
        }

        /// <summary>
        /// Only clears hints; it does not set destroyed.
        /// </summary>
        public virtual void Dispose()
        {
            ClearHint();
        }
        protected virtual void OnInit()
        {

        }
        protected virtual void OnPreInit()
        {

        }
        /// <summary>
        /// The amp is computed once from the container's Info and applied to every entry. Example:
        /// an amp of 0.8 turns each damage of 100 into 80 and reports a reduction. An amp above one
        /// scales damage up without a report, and exactly one leaves the list untouched.
        /// </summary>
        protected virtual void ProcessDamage(DamageContainer damages)
        {
            Float amp = GetDamageAmp(damages.Info);
            if (Float.unit != amp)
            {
                for (int i = 0; i < damages.allDamages.Count; i++)
                {
                    damages.allDamages[i].Damage *= amp;
                }
                if (amp < Float.unit)
                {
                    cob.OnMonsterEffectReduction(this);
                }
            }
        }

        protected virtual void PreHint()
        {

        }
        protected virtual void Hint()
        {

        }
        protected virtual void _HintObjects()
        {

        }
        protected virtual void ClearHint()
        {

        }
        protected virtual void CastSkill()
        {

        }
        /// <summary>
        /// Returns default(T) when there are no args, the key is absent or the value cannot be
        /// used. A stored value is returned only if it already is a T, so a boxed long asked for as
        /// int yields 0. For an enum T, a string is run through Enum.Parse, and a failed parse is
        /// logged and yields the default.
        /// </summary>
        protected T GetArg<T>(string key)
        {
            if (skillInfo == null || skillInfo.args == null)
            {
                return default(T);
            }
            object value = skillInfo.args.Query(key);
            if (null == value)
            {
                return default(T);
            }
            else
            {
                if (value is T)
                {
                    return (T)value;
                }
                else
                {
                    if (typeof(T).IsEnum && value is string)
                    {
                        try
                        {
                            return (T)Enum.Parse(typeof(T), (string)value);
                        }
                        catch (Exception e)
                        {
                            LogManager.Instance.Warning(e.Message);
                        }
                    }
                }
                return default(T);
            }
        }
    }
}
