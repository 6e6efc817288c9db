/*
 * Restricts which element types can be produced by adding the configured targets to
 * cob.PrefabLimitLst during OnPreInit.
 */
using UnityEngine;
using Ixvera;
using Ixvera.Common;
using Ixvera.Gs.Monster_Effect;
using Swift;

namespace Ixvera.Gs.Monster_Effect
{
    /// <summary>
    /// 滑动时，只能产生指定类型
    /// </summary>
    public class LimitElementPrefab : MonsterEffect
    {
    	public LimitElementPrefab() : base()
    	{
    	}

        protected override void OnPreInit()
        {
            var targets = GetArg<int[]>("targets");
            // If no targets are configured, cob.PrefabLimitLst is left untouched.
            if (targets != null)
            {
                for (var i = 0; i < targets.Length; i++)
                {
                    cob.PrefabLimitLst.Add(targets[i]);
                }
            }
        }
    }
}
