/*
 * Upgrades every non-empty, below-max-level block in activeCount random columns, hinting them
 * green and adding useTargetProperty to the cast parameters.
 */
using System;
using System.Collections.Generic;
namespace Ixvera.Gs.Monster_Effect
{
    public class UpgradeColumn : OperateColumnBase
    {
        public UpgradeColumn()
        {

        }

        protected override void OnInit()
        {
            base.OnInit();
            hintType = Ixvera.Common.HintLevel.HintGreen;
        }
        protected override Boolean CheckTarget(BlockData data)
        {
            return !data.IsEmpty && !data.IsMaxLevel;
        }
        protected override void ProcessTarget(BlockData data)
        {
            cob.UpgradeBlock(data, false);
        }
        /// <summary>
        /// Dictionary.Add throws if paras already holds useTargetProperty, so the dictionary passed
        /// in must not contain that key.
        /// </summary>
        protected override void SetParams(Dictionary<string, object> paras) 
        {
            paras.Add("useTargetProperty", true);
        }

    }
}
