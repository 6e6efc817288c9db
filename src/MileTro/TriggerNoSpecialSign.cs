/*
 * Passes when the player lacks the sign id read from cfg[1].
 */
using Ixvera.Gs;
using Swift.Lib;
using UnityEngine;


namespace MileTro
{
	public class TriggerNoSpecialSign : TriggerBase
	{
        int sign;

        public override void Init(string[] cfg)
        {
            sign = int.Parse(cfg[1]);
        }

        public override bool Run(params object[] args)
        {
            if (PlayerMgr.Instance.Player == null)
            {
                // Unlike TriggerSpecialSign, a missing player counts as having no sign, so the
                // trigger passes.
                return true;
            }

            return !PlayerMgr.Instance.Player.Profile.HaveSpecialSign(sign);
        }
    }
}
