/*
 * Randomly picks up to power blocks of fromType and changes them to toType. It then hints the
 * enemy, reports the cast to the combat with the target property, and passes the blocks to the sub
 * skills.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Swift;
using Ixvera.Common;

namespace Ixvera.Gs
{
    public class ChangeElement:CardEffect
    {
        protected override void OnInit()
        {
            fromType = GetArg<int>("fromType");
            toType = GetArg<int>("toType");
            toLevel = GetArg<int>("toLevel");
            power = GetPowerValue<int>(0);

        }
        /// <summary>
        /// On top of the base energy check, the cast needs at least one block of fromType on the
        /// board.
        /// </summary>
        public override bool CheckCastSkill(int[] args, out string msg)
        {
            msg = string.Empty;
            if (!base.CheckCastSkill(args, out msg))
            {
                return false;
            }
            if (cob.GetBlockCount(fromType) <= 0)
            {
                msg = LanguageMgr.Instance.FormatValue("NoElement", LanguageMgr.Instance.GetValue("ElementType_" + fromType.ToString()));
                return false;
            }
            return true;
        }
        public override void CastSkill()
        {
            List<BlockData> selfChanged = cob.GetBlocks(fromType);
            BlockData[] ary = CombatUtil.RandomSelectN(cob.Random,selfChanged, power);
            // A null selection ends the cast before any change or notification happens.
            if(ary == null)
            {
                return;
            }
            // A toLevel of 0 uses the overload without a level. A negative toLevel changes no
            // blocks, but the hint and notifications that follow still run.
            if(toLevel == 0)
            {
                cob.ChangeBlocks(ary, toType, false);
            }
            else if(toLevel > 0)
            {
                cob.ChangeBlocks(ary, toType, toLevel, false);
            }
            cob.Enemy.HintObjects();

            Dictionary<string, object> d1 = new Dictionary<string, object>();
            d1.Add("targets", ary);
            d1.Add("property", CombatUtil.ElementTypeToProperty(toType));
            cob.OnCardEffectCast(this, d1, true);

            Dictionary<string, object> d2 = new Dictionary<string, object>();
            d2.Add("targets", ary);
            // Here "targets" is a BlockData[], so sub skills that read this key through
            // GetSharedParam must expect an array.
            d2.Add("manual", true);
            TriggerSubSkill(d2);
        }
        public ChangeElement()
        {
        }

        int fromType;
        int toType;
        int toLevel;
        int power;
    }
}
