/*
 * Passes when the player's GemTotal is at least the amount in cfg[1], e.g. a threshold of 50
 * passes at 50 gems and fails at 49; with no player it fails.
 */
using Ixvera.Gs;
using Swift.Lib;
using UnityEngine;


namespace MileTro
{
	public class TriggerGem : TriggerBase
	{
        int gem;

        public override void Init(string[] cfg)
        {
            gem = int.Parse(cfg[1]);
        }

        public override bool Run(params object[] args)
        {
            if (PlayerMgr.Instance.Player == null)
            {
                return false;
            }

            return PlayerMgr.Instance.Player.Profile.GemTotal >= gem;
        }
    }
}
