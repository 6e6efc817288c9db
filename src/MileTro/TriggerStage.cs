/*
 * Passes only when the player's current stage equals the stage id in cfg[1] exactly, not when the
 * player is past it; a missing player fails.
 */
using Ixvera.Gs;
using Swift.Lib;
using UnityEngine;


namespace MileTro
{
	public class TriggerStage : TriggerBase
	{
        int stage;

        public override void Init(string[] cfg)
        {
            stage = int.Parse(cfg[1]);
        }
        public override bool Run(params object[] args)
        {
            if (PlayerMgr.Instance.Player == null)
            {
                return false;
            }

            return PlayerMgr.Instance.Player.Profile.CurrentStage == stage;
        }
    }
}
