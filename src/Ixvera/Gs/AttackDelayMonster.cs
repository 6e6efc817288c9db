/*
 * On a hero attack whose weapon has type weaponType, rolls against chance and, on success, adds a
 * delay of round to the enemy. The effect sends no cast action report.
 */
using System;
using Swift.Lib;
using Ixvera.Common;

namespace Ixvera.Gs
{
    //攻击使炮台减速技能
    public class AttackDelayMonster : CardEffect
    {
        int chance;
        int weaponType;
        int round;

        protected override void OnInit()
        {
            chance = GetArg<int>("chance");
            weaponType = GetArg<int>("weaponType");
            round = GetArg<int>("round");

            cob.EventTrigger.Register((int)CombatEventId.EvtHeroAttack, OnHeroAttack);
        }

        void OnHeroAttack(params object[] args)
        {
            if(args == null || args.Length == 0)
            {
                return;
            }

            Dbase info = args[0] as Dbase;
            if(info == null)
            {
                return;
            }

            BlockData weapon = info.Query("weapon") as BlockData;
            // A missing weapon or a different type ends the handler before any roll.
            if(weapon == null || weapon.Type != weaponType)
            {
                return;
            }

            // The roll is made only for matching weapons, and a value below chance triggers the
            // delay.
            int random = cob.Random.Random(100);
            if(random < chance)
            {
                cob.Enemy.AddDelay(round);
            }
        }
    }
}
