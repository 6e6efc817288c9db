using Ixvera.Gs;

namespace MileTro
{
	/// <summary>
	/// Passes when the player's coins are at least cfg[1], so the bound is inclusive. No player
	/// means fail.
	/// </summary>
	public class TriggerCoin : TriggerBase
	{
        int coin;

        public override void Init(string[] cfg)
        {
            coin = int.Parse(cfg[1]);
        }

        public override bool Run(params object[] args)
        {
            if (PlayerMgr.Instance.Player == null)
            {
                return false;
            }

            return PlayerMgr.Instance.Player.Profile.Coin >= coin;
        }
    }
}
