/*
 * A column operation that destroys every block it is handed and reports the monster's property
 * with the cast.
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
    /// 随机消除n列方块
    /// </summary>
    public class DestroyColumn : OperateColumnBase
    {
        public DestroyColumn() : base()
        {
        }

        protected override bool CheckTarget(BlockData data)
        {
            // Every cell is accepted, so nothing is filtered out here.
            return true;
        }

        protected override void ProcessTarget(BlockData data)
        {
            cob.DestroyBlock(data);
        }

        protected override void SetParams(Dictionary<string, object> paras)
        {
            paras.Add("property", monster.Property);
        }
    }
}
