/*
 * Passes when the boolean in args[0] equals the one read from cfg[1]; args[0] must be a boxed bool
 * or the cast throws.
 */
using Ixvera.Gs;
using Swift.Lib;
using UnityEngine;


namespace MileTro
{
	public class TriggerFristDraw : TriggerBase
	{   
        bool result;

        public override void Init(string[] cfg)
        {
            result = bool.Parse(cfg[1]);
        }
        
        public override bool Run(params object[] args)
        {
            return result == (bool)args[0];
        }
    }
}
