/*
 * An X-area operation that destroys every block handed to it by OperateXBase and reports the
 * monster's property.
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
    /// 消除区域固定X区域方块
    /// </summary>
    public class DestroyX : OperateXBase
    {
        public DestroyX() : base()
        {
        }

        protected override bool CheckTarget(BlockData data)
        {
            // Every cell in the area is accepted, with no filtering.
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
