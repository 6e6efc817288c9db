/*
 * Waits a configured time by adding a fixed step to a counter on each Update, and finishes once
 * the counter reaches info.time.
 */
using System.Collections.Generic;
using Ixvera.Common;


namespace MileTro
{
    public class DelayNode : ExecuteNode
    {
        private DelayTriggerInfo info;

        /// <summary>
        /// Elapsed time in the units of GlobalConst.Combat_Driver_Delta_Time, reset to 0 in Init.
        /// </summary>
        private int startTime;

        public DelayNode(CFCombat combat, object cfgInfo, Dictionary<string, object> sharedParas)
            : base(combat, sharedParas)
        {
            info = (DelayTriggerInfo)cfgInfo;
        }

        protected override void Init()
        {
            startTime = 0;
        }

        protected override void Update()
        {
            startTime += GlobalConst.Combat_Driver_Delta_Time;
            // For example, with a step of 20 and info.time of 50, the node finishes on the third
            // Update, when the counter reaches 60.
            if (startTime >= info.time)
            {
                Finish = true;
            }
        }

        /// <summary>
        /// Skips the remaining wait and finishes at once.
        /// </summary>
        public override void QuikExecute()
        {
            Finish = true;
        }

        public static new DelayNode Create(CFCombat combat, object cfgInfo, Dictionary<string, object> sharedParas)
        {
            return new DelayNode(combat, cfgInfo, sharedParas);
        }
    }
}
