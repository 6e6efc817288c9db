/*
 * Checks whether the current player's equipped-card group holds a given card in a given slot. Init
 * reads the group number, slot index and card id from cfg[1], cfg[2] and cfg[3] (cfg[0] is not
 * read), and Run uses only these stored values, ignoring args.
 */
using Ixvera.Gs;
using Swift.Lib;
using UnityEngine;


namespace MileTro
{
	public class TriggerEquipingCard : TriggerBase
	{
        int group;
        int index;
        int card;

        public override void Init(string[] cfg)
        {
            group = int.Parse(cfg[1]);
            index = int.Parse(cfg[2]);
            card = int.Parse(cfg[3]);
        }

        public override bool Run(params object[] args)
        {
            return HaveEquipingCardInGroup(group, index, card);
        }

        private bool HaveEquipingCardInGroup(int group, int index, int card)
        {
            if (PlayerMgr.Instance.Player == null)
            {
                return false;
            }

            EquipingCard equip = (EquipingCard)PlayerMgr.Instance.Player.EquipingCards.Query(group.ToString());
            if (equip == null)
            {
                return false;
            }

            int tempCard = equip.Cards[index];
            // An empty slot (0) gives false even when the configured card is also 0, and index
            // must lie within equip.Cards.
            if (tempCard == 0)
            {
                return false;
            }
            else if (tempCard != card)
            {
                return false;
            }

            return true;
        }

    }
}
