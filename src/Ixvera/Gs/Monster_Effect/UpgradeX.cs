/*
 * Upgrades the non-empty, below-max blocks on both board diagonals, hinting them green and adding
 * useTargetProperty to the cast parameters.
 */
using System.Collections.Generic;
namespace Ixvera.Gs.Monster_Effect
{
    public class UpgradeX : OperateXBase
    {
        public UpgradeX()
        {

        }
        protected override void OnInit()
        {
            base.OnInit();
            hintType = Ixvera.Common.HintLevel.HintGreen;
        }

        protected override bool CheckTarget(BlockData data)
        {
            return !data.IsEmpty && !data.IsMaxLevel;
        }

        protected override void ProcessTarget(BlockData data)
        {
            cob.UpgradeBlock(data, false);
        }
        protected override void SetParams(Dictionary<string, object> paras)
        {
            paras.Add("useTargetProperty", true);
        }
    }
}
