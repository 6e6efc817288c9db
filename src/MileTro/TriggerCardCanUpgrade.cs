using Ixvera.Gs;

namespace MileTro
{
	/// <summary>
	/// Passes when a card can be upgraded now (owned, with the cards and coins for its next
	/// level): the card of id cfg[1], or with no id any card the player owns. No player means fail.
	/// </summary>
	public class TriggerCardCanUpgrade : TriggerBase
	{
        int card;

        public override void Init(string[] cfg)
        {
            card = cfg.Length > 1 ? int.Parse(cfg[1]) : 0;
        }

        public override bool Run(params object[] args)
        {
            if (PlayerMgr.Instance.Player == null)
            {
                return false;
            }
            if (card != 0)
            {
                return PlayerMgr.Instance.CheckUpgradeCard(card);
            }
            foreach (CardData data in PlayerMgr.Instance.Player.Cards.Values)
            {
                if (PlayerMgr.Instance.CheckUpgradeCard(int.Parse(data.Index)))
                {
                    return true;
                }
            }
            return false;
        }
    }
}
