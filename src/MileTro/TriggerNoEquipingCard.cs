/*
 * Inverse of the equipped-card check: passes unless the given group holds the given card in the
 * given slot, with group, slot and card read from cfg[1], cfg[2] and cfg[3].
 */
using Ixvera.Gs;
using Swift.Lib;
using UnityEngine;


namespace MileTro
{
	public class TriggerNoEquipingCard : TriggerBase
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
            // The helper returns false for a missing player, a missing group or an empty slot, so
            // each of those cases makes this trigger pass.
            return !HaveEquipingCardInGroup(group, index, card);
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

            // index must lie within Cards; a value of 0 marks an empty slot and counts as not
            // holding the card.
            int tempCard = equip.Cards[index];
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
