/*
 * Passes when the player's card collection contains the card id from cfg[1], looked up with the id
 * converted to a string key.
 */
using Ixvera.Gs;
using Swift.Lib;
using UnityEngine;


namespace MileTro
{
	public class TriggerHaveCard : TriggerBase
	{
        int card;

        public override void Init(string[] cfg)
        {
            card = int.Parse(cfg[1]);
        }

        public override bool Run(params object[] args)
        {
            return HaveCard(card);
        }

        private bool HaveCard(int card)
        {
            if (PlayerMgr.Instance.Player == null)
            {
                return false;
            }

            // Only presence matters: a null result, or no player at all, means the card is not
            // owned.
            CardData data = (CardData)PlayerMgr.Instance.Player.Cards.Query(card.ToString());
            if (data == null)
            {
                return false;
            }
            return true;
        }
    }
}
