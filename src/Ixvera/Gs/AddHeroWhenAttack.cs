/*
 * On a hero attack, places a new hero block at the attack's row and column. This happens only when
 * the attack carries a sword weapon and the attacking hero has reached needHeroLv. The new hero's
 * level is the attacker's level minus substractLv, never below 1. The placed block is hinted to
 * the enemy, then reported to the cast action and passed to the sub-skill.
 */
using System;
using System.Collections.Generic;
using Swift.Lib;
using Ixvera.Common;

namespace Ixvera.Gs
{
    /// <summary>
    /// 有剑并且英雄等级够的情况下，攻击时产生一个新的英雄
    /// </summary>
    public class AddHeroWhenAttack : CardEffect
    {
        int needHeroLv;
        int substractLv;

        protected override void OnInit()
        {
            needHeroLv = GetArg<int>("needHeroLv");
            substractLv = GetArg<int>("substractLv");

            cob.EventTrigger.Register((int)CombatEventId.EvtHeroAttack, EventHandler);
        }

        void EventHandler(params object[] args)
        {
            if(args == null || args.Length == 0)
            {
                return;
            }

            // The event's first argument is a Dbase holding "weapon", "hero", "row" and "col".
            Dbase info = args[0] as Dbase;
            if(info == null)
            {
                return;
            }

            BlockData weapon = info.Query("weapon") as BlockData;
            BlockData hero = info.Query("hero") as BlockData;
            if(hero == null || weapon == null || !weapon.HasSword)
            {
                return;
            }
            if(hero.Level < needHeroLv)
            {
                return;
            }

            int row = info.QueryInt("row");
            int col = info.QueryInt("col");

            // Example: a level 5 hero with substractLv 2 creates a level 3 hero.
            int level = hero.Level - substractLv;
            if(level < 1)
            {
                level = 1;
            }

            // Row and column are set on a fresh block before Copy gives it the hero type and
            // level. The block returned by PutToMap, not the one built here, is what both reports
            // use.
            BlockData data = new BlockData();
            data.Row = row;
            data.Col = col;
            data.Copy(ElementType.HERO, level);

            BlockData target = cob.PutToMap(data, false);
            cob.Enemy.HintObjects();

            Dictionary<string, object> param = new Dictionary<string, object>();
            param.Add("targets", new BlockData[] { target });
            cob.OnCastAction(this.skillInfo.actionId, param, false);

            // Besides the target, the sub-skill receives the computed level and a fixed manual
            // value of false.
            Dictionary<string, object> param1 = new Dictionary<string, object>();
            param1.Add("level", level);
            param1.Add("targets", new BlockData[] { target });
            param1.Add("manual", false);
            TriggerSubSkill(param1);
        }
    }
}
