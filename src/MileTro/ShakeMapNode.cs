/*
 * Combat execute node that shakes the map in one step: Init calls cfCob.ShakeMap(true) and then
 * sets finish at once.
 */
using System.Collections.Generic;

namespace MileTro
{
    /// <summary>
    /// Shakes the combat background hard, as a big skill lands.
    /// </summary>
    public class ShakeMapNode : ExecuteNode
    {
        public ShakeMapNode(CFCombat combat, object cfgInfo, Dictionary<string, object> sharedParas)
            : base(combat, sharedParas)
        {
        }

        protected override void Init()
        {
            cfCob.ShakeMap(true);
            // Set right after the shake is started, without waiting for the shake to end.
            finish = true;
        }

        public static new ShakeMapNode Create(CFCombat combat, object cfgInfo, Dictionary<string, object> sharedParas)
        {
            return new ShakeMapNode(combat, cfgInfo, sharedParas);
        }
    }
}
