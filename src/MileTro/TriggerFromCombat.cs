/*
 * Compares the boolean passed as args[0] with the one in cfg[1] and passes only on a match, so
 * either true or false can be required.
 */
using Ixvera.Gs;
using Swift.Lib;
using UnityEngine;


namespace MileTro
{
	public class TriggerFromCombat : TriggerBase
	{
        bool need;

        public override void Init(string[] cfg)
        {
            need = bool.Parse(cfg[1]);
        }

        public override bool Run(params object[] args)
        {
            return need == (bool)args[0];
        }
    }
}
