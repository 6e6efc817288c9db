/*
 * A row operation that destroys every block in the rows it is handed and reports the monster's
 * property.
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
    /// 随机消除n行方块
    /// </summary>
    public class DestroyRow : OperateRowBase
    {
        public DestroyRow() : base()
        {
        }

        protected override bool CheckTarget(BlockData data)
        {
            // Every cell is accepted, so empty cells are passed to DestroyBlock as well.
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
