/*
 * Spawns random blocks after a merge. It listens for the make-object event and checks the newly
 * made block against the configured source type and minimum level. If it matches, it spawns
 * destNum random blocks of destType. Their level is the made block's level minus substractLv, but
 * never below 1. The spawned blocks are then sent under "targets" to the sub-skill and to the cast
 * action, with the event's manual flag passed through to the spawn and the cast.
 */
using System;
using System.Collections.Generic;
using Swift.Lib;
using Ixvera.Common;

namespace Ixvera.Gs
{
    /// <summary>
    /// 满足条件的新合成的元素可以产生随机元素
    /// </summary>
    public class AddElementWhenMake : CardEffect
    {
        int srcType;
        int srcLv;

        int destType;
        int destNum;
        int substractLv;
        bool includeElementInSword;

        protected override void OnInit()
        {
            srcType = GetArg<int>("srcType");
            srcLv = GetArg<int>("srcLv");

            destType = GetArg<int>("destType");
            // destNum is the only value here taken from power value index 0 instead of a named
            // argument.
            destNum = GetPowerValue<int>(0);
            substractLv = GetArg<int>("substractLv");
            includeElementInSword = GetArg<bool>("includeElementInSword");

            cob.EventTrigger.Register((int)CombatEventId.EvtMakeObject, EventHandler);
        }

        void EventHandler(params object[] args)
        {
            if(args == null || args.Length < 2)
            {
                return;
            }

            BlockData data = args[0] as BlockData;
            // args[1] is cast directly, so the event must supply a bool in that slot. The
            // ingredient blocks in args[2] and args[3] are optional and stay null when absent.
            bool manual = (bool)args[1];
            BlockData left = null;
            if(args.Length > 2)
            {
                left = args[2] as BlockData;
            }
            BlockData right = null;
            if(args.Length > 3)
            {
                right = args[3] as BlockData;
            }
            if(data == null || data.Level < srcLv)
            {
                return;
            }
            // With includeElementInSword, the made block may be srcType or srcType + 3. In that
            // case both ingredients must be present, have a non-zero level and sit below
            // Combat_Element_Level_MAX.
            if(includeElementInSword)
            {
                if(data.Type != (srcType + 3) && data.Type != srcType)
                {
                    return;
                }
                //原料中不能有最高级的剑
                if(left == null || right == null || left.Level == 0 || right.Level == 0 ||
                    left.Level == GlobalConst.Combat_Element_Level_MAX || right.Level == GlobalConst.Combat_Element_Level_MAX)
                {
                    return;
                }
            }
            else
            {
                if(data.Type != srcType)
                {
                    return;
                }
            }

            // Example: a level 4 block with substractLv 2 spawns level 2 blocks, while a level 1
            // block gives -1, which is clamped to 1.
            int level = data.Level - substractLv;
            if(level < 1)
            {
                level = 1;
            }
            BlockData[] blocks = cob.RandomSpawn(destType, level, destNum ,manual);
            if(blocks == null || blocks.Length == 0)
            {
                return;
            }

            cob.Enemy.HintObjects();

            Dictionary<string, object> param = new Dictionary<string, object>();
            param.Add("targets", blocks);
            TriggerSubSkill(param);

            // The sub-skill and the cast action each get their own dictionary, but both refer to
            // the same blocks array.
            Dictionary<string, object> param1 = new Dictionary<string, object>();
            param1.Add("targets", blocks);
            cob.OnCastAction(skillInfo.actionId, param1, manual);
        }
    }
}
