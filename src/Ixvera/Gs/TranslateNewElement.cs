/*
 * Whenever event 11 fires with a block of srcType as its first argument, converts that block by
 * chance into destType at destLv. It then triggers sub-skills and reports the converted block.
 */
using System;
using System.Collections.Generic;

namespace Ixvera.Gs
{
    /// <summary>
    /// 对几阶元素有概率变到几阶元素。
    /// </summary>
    public class TranslateNewElement : CardEffect
    {
        private int chance; // 概率
        private int srcType;
        private int destType;
        private int destLv;

        protected override void OnInit()
        {
            chance = GetPowerValue<int>(0);
            srcType = GetArg<int>("srcType");
            destType = GetArg<int>("destType");
            destLv = GetArg<int>("destLv");
            cob.EventTrigger.Register(11, OnEvtPutNextToBlock);
        }

        private void OnEvtPutNextToBlock(params object[] args)
        {
            if (args == null || args.Length == 0)
            {
                return;
            }
            var data = args[0] as BlockData;
            if (data == null)
            {
                return;
            }
            if (data.Type != srcType)
            {
                return;
            }
            // 转化机率
            var num = cob.Random.Random(100);
            if (num < chance)
            {
                // The block is changed in place, so the same object is both the event argument and
                // the reported target.
                data.Copy(destType, destLv);
                var targets = new BlockData[] { data };
                var param = new Dictionary<string, object>();
                param.Add("targets", targets);
                param.Add("manual", false);
                TriggerSubSkill(param);
                cob.OnCastAction(skillInfo.actionId, param, false);
            }
        }
    }
}
