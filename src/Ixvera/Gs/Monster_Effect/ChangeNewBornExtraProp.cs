/*
 * Gives each newly generated block a chance of receiving a fixed extra prop. The chance comes from
 * activeCount, and the prop's config info is looked up once in OnInit. Each EvtGenerateNext event
 * rolls cob.Random.Random(100) and attaches the prop when the roll is below the chance.
 */
using UnityEngine;
using Ixvera;
using Ixvera.Common;
using Ixvera.Gs.Monster_Effect;
using Swift;

namespace Ixvera.Gs.Monster_Effect
{
    /// <summary>
    /// N%机会生成指定类型的机关
    /// </summary>
    public class ChangeNewBornExtraProp : MonsterEffect
    {
        private int extraProp;
        private int chance;
        private ExtraPropInfo info;

        public ChangeNewBornExtraProp() : base()
        {
        }

        protected override void OnInit()
        {
            // activeCount is used as the threshold against the Random(100) roll, not as a count.
            chance = activeCount;
            extraProp = GetArg<int>("extraProp");
            info = ConfigMgr.Instance.GetExtraProp(extraProp);

            cob.EventTrigger.Register((int)CombatEventId.EvtGenerateNext, OnEvtGenerateNext);
        }

        void OnEvtGenerateNext(params object[] args)
        {
            if (args == null || args.Length == 0)
                return;
            var block = args[0] as BlockData;
            if (block == null)
                return;
            var n = cob.Random.Random(100);
            if (n < chance)
            {
                block.ExtraData.SetProp(extraProp, info);
            }
        }
    }
}
