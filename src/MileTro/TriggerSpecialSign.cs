/*
 * Passes when the player's profile has the sign id read from cfg[1], and fails when there is no
 * player.
 */
using Ixvera.Gs;
using Swift.Lib;
using UnityEngine;


namespace MileTro
{
	public class TriggerSpecialSign : TriggerBase
	{
        int sign;

        public override void Init(string[] cfg)
        {
            sign = int.Parse(cfg[1]);
        }

        public override bool Run(params object[] args)
        {
            if(PlayerMgr.Instance.Player == null)
            {
                return false;
            }

            return PlayerMgr.Instance.Player.Profile.HaveSpecialSign(sign);
        }
    }
}
