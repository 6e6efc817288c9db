/*
 * Picks one of three configured sound names from the property stored in the shared paras, plays it
 * as a one-shot sound and finishes within Init.
 */
using System.Collections.Generic;
using Ixvera.Common;

namespace MileTro
{
    /// <summary>
    /// Plays the destroy sound of the action's property: fire, ice, or the plain one otherwise.
    /// </summary>
    public class DestroySoundNode : ExecuteNode
    {
        private DestroySoundTriggerInfo info;

        public DestroySoundNode(CFCombat combat, object cfgInfo, Dictionary<string, object> sharedParas)
            : base(combat, sharedParas)
        {
            info = (DestroySoundTriggerInfo)cfgInfo;
        }

        protected override void Init()
        {
            // A missing property entry reads as None, which, like any property other than Fire or
            // Ice, keeps the plain sound.
            PropertyType property = GetData("property", PropertyType.None);
            string sound = info.noneSound;
            if (property == PropertyType.Fire)
            {
                sound = info.fireSound;
            }
            else if (property == PropertyType.Ice)
            {
                sound = info.iceSound;
            }
            // An empty or null configured name plays nothing, but the node still finishes.
            if (!string.IsNullOrEmpty(sound))
            {
                SoundMgr.Instance.PlayShot(sound);
            }
            finish = true;
        }

        public static new DestroySoundNode Create(CFCombat combat, object cfgInfo, Dictionary<string, object> sharedParas)
        {
            return new DestroySoundNode(combat, cfgInfo, sharedParas);
        }
    }
}
