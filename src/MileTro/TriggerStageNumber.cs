/*
 * Passes when the int passed as args[1] equals the number in cfg[1]; args must hold at least two
 * entries.
 */
using Ixvera.Gs;
using Swift.Lib;
using UnityEngine;


namespace MileTro
{
	public class TriggerStageNumber : TriggerBase
	{
        int number;

        public override void Init(string[] cfg)
        {
            number = int.Parse(cfg[1]);
        }
        public override bool Run(params object[] args)
        {
            return number == (int)args[1];
        }
    }
}
