/*
 * Passes when the level that PlayerUtil.GetSwordLevel reports for the player equals cfg[1]
 * exactly, so a higher level also fails; with no player it fails.
 */
using Ixvera.Gs;
using Swift.Lib;
using UnityEngine;


namespace MileTro
{
	public class TriggerSwordLevel : TriggerBase
	{
        int swordLv;

        public override void Init(string[] cfg)
        {
            swordLv = int.Parse(cfg[1]);
        }

        public override bool Run(params object[] args)
        {
            if (PlayerMgr.Instance.Player == null)
            {
                return false;
            }

            return PlayerUtil.GetSwordLevel(PlayerMgr.Instance.Player) == swordLv;
        }
    }
}
