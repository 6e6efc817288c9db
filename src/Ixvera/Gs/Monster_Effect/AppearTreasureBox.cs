/*
 * Reacts when blocks of srcType are made by turning each one either into a random mechanism block
 * or into an explosion of its neighbours. OnInit installs an element translator for srcType
 * through cob.Prop and registers OnEvtMakeObject, but only when activeCount is positive, so with
 * zero the effect does nothing. Each event rolls cob.Random once to choose between AppearRandom
 * and Explode. Both report their result through cob.OnCastAction.
 */
using System.Collections.Generic;
using UnityEngine;
using Ixvera;
using Ixvera.Common;
using Ixvera.Gs.Monster_Effect;
using Swift;

namespace Ixvera.Gs.Monster_Effect
{
    /// <summary>
    /// 消除炸弹出现机关/爆炸
    /// </summary>
    public class AppearTreasureBox : MonsterEffect
    {
        protected int[] appearTypes;
        protected int appearLv;
        protected int objectChance;

        /// <summary>
        /// The block type this effect watches and feeds to the element translator; it is fixed in
        /// code, not read from args.
        /// </summary>
        protected int srcType = 12;

        public AppearTreasureBox() : base()
        {
        }

        protected override void OnInit()
        {
            appearLv = GetArg<int>("appearLv");
            appearTypes = GetArg<int[]>("appearTypes");
            objectChance = GetArg<int>("objectChance");

            var count = activeCount;
            if (count > 0)
            {
                cob.Prop.AddElementTranslator(activeCount, srcType, 1);
                cob.EventTrigger.Register((int)CombatEventId.EvtMakeObject, OnEvtMakeObject);
            }
        }

        void OnEvtMakeObject(params object[] args)
        {
            if (args == null || args.Length == 0)
                return;
            var block = args[0] as BlockData;
            if (block == null)
                return;
            if (block.Type != srcType)
                return;
            // objectChance is compared with cob.Random.Random(100); a roll equal to objectChance
            // already goes to Explode.
            int num = cob.Random.Random(100);
            if (num < objectChance)
            {
                AppearRandom(block);
            }
            else
            {
                Explode(block);
            }
        }
        void AppearRandom(BlockData block)
        {
            // With no configured types, or with appearLv 0, nothing appears and no Appear action
            // is reported.
            if (appearTypes == null || appearLv == 0)
                return;
            var type = appearTypes[cob.Random.Random(appearTypes.Length)];
            // The made block itself is rewritten in place to the picked type and appearLv, then
            // put back on the map.
            block.Copy(type, appearLv);
            cob.PutToMap(block);
            var paraSkill = new Dictionary<string, object>();
            paraSkill.Add("targets", new BlockData[]{ block });
            paraSkill.Add("property", CombatUtil.ElementTypeToProperty(type));
            cob.OnCastAction("Appear", paraSkill);
        }
        void Explode(BlockData block)
        {
            var lst = new List<BlockData>();
            // Collects the blocks returned by GetArround4 around the made block into lst; those
            // blocks are destroyed and reported with the made block as "from".
            cob.GetArround4(block, lst, true);
            cob.DestroyBlocks(lst);
            var paraSkill = new Dictionary<string, object>();
            paraSkill.Add("from", block);
            paraSkill.Add("targets", lst);
            paraSkill.Add("useTargetProperty", true);
            cob.OnCastAction("Explode", paraSkill);
        }
    }
}
