/*
 * A column operation that converts each non-empty block it is given to the configured element type
 * and level. It reports that element's property with the cast.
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
    /// 随机改变n列方块为指定类型
    /// </summary>
    public class ChangeColumn : OperateColumnBase
    {
        int elementType;
        int elementLv;

        public ChangeColumn() : base()
        {
        }

        protected override void OnInit()
    	{
            // base.OnInit is kept so that OperateColumnBase's own initialisation still runs before
            // the element arguments are read.
            base.OnInit();
            elementType = GetArg<int>("elementType");
            elementLv = GetArg<int>("elementLv");
    	}

        protected override bool CheckTarget(BlockData data)
        {
            // Empty cells are skipped, so only existing blocks change type.
            return !data.IsEmpty;
        }

        protected override void ProcessTarget(BlockData data)
        {
            cob.ChangeBlock(data, elementType, elementLv);
        }

        protected override void SetParams(Dictionary<string, object> paras)
        {
            paras.Add("property", CombatUtil.ElementTypeToProperty(elementType));
        }
    }
}
