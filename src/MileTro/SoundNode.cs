/*
 * Combat execute node that plays the sound named in its SoundTriggerInfo config once through
 * SoundMgr, and finishes in the same Init call.
 */
using System.Collections.Generic;

namespace MileTro
{
    /// <summary>
    /// Plays one sound and finishes.
    /// </summary>
    public class SoundNode : ExecuteNode
    {
        private SoundTriggerInfo info;

        public SoundNode(CFCombat combat, object cfgInfo, Dictionary<string, object> sharedParas)
            : base(combat, sharedParas)
        {
            info = (SoundTriggerInfo)cfgInfo;
        }

        protected override void Init()
        {
            // A null or empty soundName plays nothing, and SoundMgr.PlayShot also skips while
            // effects are off; the node finishes either way.
            if (!string.IsNullOrEmpty(info.soundName))
            {
                SoundMgr.Instance.PlayShot(info.soundName);
            }
            finish = true;
        }

        public static new SoundNode Create(CFCombat combat, object cfgInfo, Dictionary<string, object> sharedParas)
        {
            return new SoundNode(combat, cfgInfo, sharedParas);
        }
    }
}
