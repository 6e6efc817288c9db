/*
 * Passes when the int in args[0] lies in the inclusive range cfg[1] to cfg[2]; with 3 and 5, the
 * values 3, 4 and 5 pass. If the minimum exceeds the maximum, no value passes.
 */
using Ixvera.Gs;
using Swift.Lib;
using UnityEngine;


namespace MileTro
{
    public class TriggerStageNumberRange : TriggerBase
	{
        int minStageNumber;
        int maxStageNumber;

        public override void Init(string[] cfg)
        {
            minStageNumber = int.Parse(cfg[1]);
            maxStageNumber = int.Parse(cfg[2]);
        }
        public override bool Run(params object[] args)
        {
            int num = (int)args[0];
            return minStageNumber <= num && num <= maxStageNumber;
        }
    }
}
