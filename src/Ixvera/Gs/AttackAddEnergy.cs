/*
 * On a hero attack with a weapon of weaponType, rolls against chance. On success it gives
 * addEnergy to every card that is not full, not passive and not this effect's own card. The cards
 * and amounts go to the cast action as a map under "targets". Nothing is reported when no card
 * qualifies.
 */
using System;
using System.Collections.Generic;
using Swift.Lib;
using Ixvera.Common;

namespace Ixvera.Gs
{
    //如果攻击是X武器则有几率为其他卡片增加能量
    public class AttackAddEnergy : CardEffect
    {
        int chance;
        int addEnergy;
        int weaponType;

        /// <summary>
        /// Built once in OnInit and reused for every attack.
        /// </summary>
        Func<CombatCardData, bool> targetFilter;

        protected override void OnInit()
        {
            chance = GetArg<int>("chance");
            addEnergy = GetArg<int>("addEnergy");
            weaponType = GetArg<int>("weaponType");

            targetFilter = c => !c.IsEnergyFull 
                            && !c.Passive 
                            && c != this.card;

            cob.EventTrigger.Register((int)CombatEventId.EvtHeroAttack, OnHeroAttack);
        }

        void OnHeroAttack(params object[] args)
        {
            if(args.Length < 1)
            {
                return;
            }

            Dbase info = args[0] as Dbase;
            if(info == null)
            {
                return;
            }
            // The weapon is read from the "weapon" key of the attack's Dbase.
            BlockData data = info.Query("weapon") as BlockData;
            if(data == null)
            {
                return;
            }

            if(this.weaponType != data.Type)
            {
                return;
            }

            // The effect fires only when the roll is below chance, so chance acts as a percentage
            // out of 100.
            int random = cob.Random.Random(100);
            if(random < chance)
            {
                List<CombatCardData> list = cob.GetCards(this.targetFilter);
                if(list == null || list.Count == 0)
                {
                    return;
                }
                // The map stores the requested addEnergy for each card, which is the amount passed
                // to SkillAddCardEnergy.
                Dictionary<CombatCardData, int> record = new Dictionary<CombatCardData, int>();

                for(int i = 0; i < list.Count; i++)
                {
                    record.Add(list[i], addEnergy);
                    cob.SkillAddCardEnergy(list[i], addEnergy);
                }

                Dictionary<string, object> param1 = new Dictionary<string, object>();
                param1.Add("targets", record);
                cob.OnCastAction(skillInfo.actionId, param1, false);
            }

        }
    }
}
