/*
 * Grants a numeric buff to every non-passive card and tracks one shared remaining-round counter
 * for it. CastSubSkill either applies the buff fresh or extends the counter. The round-end
 * handler, registered on event 10, counts the counter down and either refreshes the shown rounds
 * or removes the buff at zero. The card list is captured on the first cast and reused after that.
 */
namespace Ixvera.Gs
{
    using System;
    using System.Collections.Generic;
    using XLua;

    public class AddCardBuff : CardEffect
    {
        private int buff;
        private int round;
        private int leftRound;
        private Func<CombatCardData, bool> targetFilter;
        private List<CombatCardData> cardList;

        public AddCardBuff()
        {
        }

        protected override void CastSubSkill(Dictionary<string, object> sharedParam)
        {
            if (cardList == null)
            {
                cardList = cob.GetCards(targetFilter);
            }
            if (leftRound <= 0)
            {
                leftRound = round;
                for (int i = 0; i < cardList.Count; i++)
                {
                    cardList[i].AddBuff(buff, leftRound);
                }
            }
            else
            {
                // Recasting while the buff is active stacks rounds: with round 3 and 2 rounds
                // left, the counter becomes 5 and the cards are refreshed instead of having the
                // buff added again.
                leftRound += round;
                for (int i = 0; i < cardList.Count; i++)
                {
                    cardList[i].RefreshBuffRound(buff, leftRound);
                }
            }
        }

        private void OnRoundEnd(object[] args)
        {
            // Before any cast leftRound is 0, so cardList, which is still null at that point, is
            // never touched here.
            if (leftRound > 0)
            {
                leftRound--;
                if (leftRound <= 0)
                {
                    for (int i = 0; i < cardList.Count; i++)
                    {
                        cardList[i].RemoveBuff(buff);
                    }
                }
                else
                {
                    for (int i = 0; i < cardList.Count; i++)
                    {
                        cardList[i].RefreshBuffRound(buff, leftRound);
                    }
                }
            }
        }

        protected override void OnInit()
        {
            buff = this.GetArg<int>("buff");
            round = this.GetArg<int>("round");
            targetFilter = card => !card.Passive;
            cob.EventTrigger.Register(10, new CombatEventTrigger.EventHandler(OnRoundEnd));
        }
    }
}
