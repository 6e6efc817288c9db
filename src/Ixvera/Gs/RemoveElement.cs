/*
 * A card effect that destroys a random pick of non-empty pieces of the configured element type and
 * then reports the cast. OnInit builds the filter that both the cast check and the cast itself
 * use, so it must run before either of them.
 */
using System;
using System.Collections.Generic;
using Ixvera.Common;

namespace Ixvera.Gs
{
    /// <summary>
    /// Removes as many pieces of the configured type (-1 any type) as power 0 says, picked at
    /// random.
    /// </summary>
    public class RemoveElement : CardEffect
    {
        private int elementType;
        private int targetCount;
        private Func<BlockData, bool> filter;

        protected override void OnInit()
        {
            elementType = GetArg<int>("elementType");
            targetCount = GetPowerValue<int>(0);
            filter = (BlockData data) =>
            {
                // An elementType of -1 matches pieces of any type, and empty cells never match.
                return !data.IsEmpty && (elementType == -1 || data.Type == elementType);
            };
        }

        public override bool CheckCastSkill(int[] args, out string msg)
        {
            msg = string.Empty;
            if (!base.CheckCastSkill(args, out msg))
            {
                return false;
            }
            // The cast is refused when no piece matches, and the message names the configured
            // element type.
            if (cob.GetBlocks(filter).Count == 0)
            {
                msg = LanguageMgr.Instance.FormatValue("NoElement", LanguageMgr.Instance.GetValue("ElementType_" + elementType));
                return false;
            }
            return true;
        }

        public override void CastSkill()
        {
            var targets = CombatUtil.RandomSelectN(cob.Random, cob.GetBlocks(filter), targetCount);
            // When RandomSelectN gives null, nothing is destroyed and no cast event is raised.
            if (targets == null)
            {
                return;
            }
            cob.DestroyBlocks(targets);
            cob.Enemy.HintObjects();

            var param = new Dictionary<string, object>();
            param.Add("targets", targets);
            param.Add("property", CombatUtil.ElementTypeToProperty(elementType));
            cob.OnCardEffectCast(this, param, true);
        }
    }
}
