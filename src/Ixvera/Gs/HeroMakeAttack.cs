/*
 * Makes every hero block created through event 4 launch a skill attack of a fixed property. It
 * builds an attack description and passes it to sub-skills first. Attacks from automatic creation
 * go straight into the combat queue. Attacks from a manual cast are held in attackInfos until
 * event 8 fires, then released together as special damage, and the list is cleared.
 */
using Swift;
using System.Collections.Generic;
using Ixvera.Common;
using Swift.Lib;
using XLua;

namespace Ixvera.Gs
{
    public class HeroMakeAttack : CardEffect
    {
        private Float amp;
        private PropertyType attackProperty;

        /// <summary>
        /// Holds attacks from manual casts between hero creation and event 8.
        /// </summary>
        private List<Dbase> attackInfos;
        private int friendCard;

        protected override void OnInit()
        {
            amp = Float.New(GetPowerValue<int>(0));
            attackProperty = GetArg<PropertyType>("attackProperty");

            attackInfos = new List<Dbase>();
            // Cards 2005 and 2006 each name the other as friend; AfterCardSkillCast checks whether
            // the friend card exists.
            if (card.Id == 2005)
            {
                friendCard = 2006;
            }
            else if (card.Id == 2006)
            {
                friendCard = 2005;
            }

            cob.EventTrigger.Register(4, OnEvtMakeObject);
            cob.EventTrigger.Register(8, AfterCardSkillCast);
        }

        private void OnEvtMakeObject(object[] args)
        {
            if (args == null || args.Length < 2)
            {
                return;
            }

            BlockData data = args[0] as BlockData;
            // Event 4 carries the created block first and the manual flag second.
            bool manual = (bool)args[1];
            if (!data.IsHero)
            {
                return;
            }

            // The attack records the hero's cell and level and the power-based amp, for use by
            // sub-skills and damage creation.
            Dbase attackInfo = new Dbase();
            attackInfo["attackType"] = AttackType.Skill;
            attackInfo["property"] = attackProperty;
            attackInfo["row"] = data.Row;
            attackInfo["col"] = data.Col;
            attackInfo["heroLv"] = data.Level;
            attackInfo["extraAmp"] = amp;
            attackInfo["hero"] = data;

            Dictionary<string, object> dict = new Dictionary<string, object>();
            dict.Add("block", data);
            dict.Add("manual", manual);
            dict.Add("attackInfo", attackInfo);
            // This dictionary uses the same keys that DirectlyAttackMoreDamage and
            // FrozenMoveAndCritical read, and it holds this same attackInfo object, so their
            // changes are in place before the attack is queued.
            TriggerSubSkill(dict);

            if (manual)
            {
                // 战斗逻辑中，一次主动释放会同时攻击，所以得先记下来，然后一起发起攻击
                attackInfos.Add(attackInfo);
            }
            else
            {
                cob.AddAttackInfo(attackInfo);
                cob.AddAttackHero(data.Row, data.Col);
            }
        }

        private void AfterCardSkillCast(object[] args)
        {
            if (attackInfos.Count > 0)
            {
                // Every queued attack is created with the total count: three heroes give three
                // containers, each built with specialCount 3.
                int specialCount = attackInfos.Count;
                List<DamageContainer> dList = new List<DamageContainer>();
                for (int i = 0; i < attackInfos.Count; ++i)
                {
                    DamageContainer ds = cob.CreateSpecialDamage(attackInfos[i], specialCount);
                    dList.Add(ds);
                }

                CombatCardData friend = cob.GetCard(friendCard);
                if (friend != null)
                {
                    // The extra attack property is added only when the friend card is found, and
                    // before the damage is applied.
                    cob.AddAttackProperty(6);
                }
                cob.Enemy.ReceiveDamageImmediately(dList);
                attackInfos.Clear();
            }
        }
    }
}
