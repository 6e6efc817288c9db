/*
 * Active skill with a make-object listener. When cast, it turns randomly chosen empty cells into
 * appearType blocks at level 1 and gives each a lifetime of round. When any block of appearType is
 * later made, every block whose type is listed in upgradeTypeArr and is not at max level is
 * upgraded by power. power and round come from power values 0 and 1.
 */
using System;
using System.Collections.Generic;
using Swift.Lib;
using Ixvera.Common;

namespace Ixvera.Gs
{
    /// <summary>
    /// 增加石头
    /// </summary>
    public class AddStone : CardEffect
    {
        int appearType;
        int[] upgradeTypeArr;
        int count;
        int round;
        int power;

        protected override void OnInit()
        {
            appearType = GetArg<int>("appearType");
            upgradeTypeArr = GetArg<int[]>("upgradeType");
            count = GetArg<int>("count");
            power = GetPowerValue<int>(0);
            round = GetPowerValue<int>(1);

            cob.EventTrigger.Register((int)CombatEventId.EvtMakeObject, OnEvtMakeObject);
        }

        /// <summary>
        /// Adds a board condition to the base check. Casting is refused when no empty cell exists,
        /// and msg then holds the localized NoEmptyPlace text.
        /// </summary>
        public override bool CheckCastSkill(int[] args, out string msg)
        {
            msg = string.Empty;
            if(!base.CheckCastSkill(args, out msg))
            {
                return false;
            }
            List<BlockData> list = cob.GetBlocks(data => data.IsEmpty);
            if(list.Count == 0)
            {
                msg = LanguageMgr.Instance.GetValue("NoEmptyPlace");
                return false;
            }
            return true;
        }

        public override void CastSkill(int[] args)
        {
            // Empty cells are gathered again at cast time instead of reusing the list from the
            // check. RandomSelectN then draws count of them.
            List<BlockData> list = cob.GetBlocks(data => data.IsEmpty);
            BlockData[] select = CombatUtil.RandomSelectN(cob.Random, list, count);
            if(select == null || select.Length == 0)
            {
                return;
            }

            for(int i = 0; i < select.Length; i++)
            {
                cob.ChangeBlock(select[i], appearType, 1, true);
                select[i].LifeTime = round;
            }

            Dictionary<string, object> param1 = new Dictionary<string, object>();
            param1.Add("targets", select);
            // This cast uses the fixed action name "Appear" instead of skillInfo.actionId.
            cob.OnCastAction("Appear", param1, true);
        }

        void OnEvtMakeObject(params object[] args)
        {
            if(args == null || args.Length == 0)
            {
                return;
            }

            BlockData data = args[0] as BlockData;
            if(data == null || data.Type != appearType)
            {
                return;
            }

            // Array.IndexOf returns -1 for a type that is not listed, so this keeps only listed
            // types below max level.
            List<BlockData> list = cob.GetBlocks(d => !d.IsMaxLevel && -1 != Array.IndexOf(upgradeTypeArr, d.Type));
            if(list.Count == 0)
            {
                return;
            }

            for(int i = 0; i < list.Count; i++)
            {
                cob.UpgradeBlock(list[i], power, false);
            }

            Dictionary<string, object> param = new Dictionary<string, object>();
            param.Add("targets", list);
            // The upgrade report takes its property from the first listed type, so upgradeTypeArr
            // needs at least one entry.
            param.Add("property", CombatUtil.ElementTypeToProperty(upgradeTypeArr[0]));
            cob.OnCastAction("Upgrade", param, false);
        }
    }
}
