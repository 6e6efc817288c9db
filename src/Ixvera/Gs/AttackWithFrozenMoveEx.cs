/*
 * On a hero attack whose weapon has type weaponType, rolls against chance and, on success, calls
 * LazzyFrozenMove with round. It sends no cast action report, so any feedback must come from that
 * call.
 */
using System;
using Swift.Lib;
using Ixvera.Common;

namespace Ixvera.Gs
{
    //攻击时冰冻炮台
    public class AttackWithFrozenMoveEx : CardEffect
    {
        int chance;
        int round;
        int weaponType;

        protected override void OnInit()
        {
            chance = GetArg<int>("chance");
            round = GetArg<int>("round");
            weaponType = GetArg<int>("weaponType");

            cob.EventTrigger.Register((int)CombatEventId.EvtHeroAttack, EventHandler);
        }

        void EventHandler(params object[] args)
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

            // The weapon comes from the "weapon" key of the attack's Dbase, which the hero-attack
            // event passes as its first argument.
            BlockData data = info.Query("weapon") as BlockData;
            if(data == null)
            {
                return;
            }
            if(data.Type != weaponType)
            {
                return;
            }

            // A roll below chance triggers the freeze, so chance acts as a percentage out of 100.
            int random = cob.Random.Random(100);
            if(random < chance)
            {
                cob.LazzyFrozenMove(round);
                
            }
        }
    }
}
