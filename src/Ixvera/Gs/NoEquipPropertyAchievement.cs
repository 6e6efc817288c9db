/*
 * Finishes when no card in the combat input's "cards" array has a property type from the
 * configured list. Init parses each argument as a PropertyType. Trigger looks up each equipped
 * card id in ConfigMgr and returns on the first property match, which leaves IsFinish unchanged.
 * BuildDesc names the configured property types.
 */
using System.Collections.Generic;
using Ixvera.Common;
using Ixvera.Gs;

namespace Ixvera.Gs
{
    public class NoEquipPropertyAchievement : AchievementBase
    {
        private List<PropertyType> cardProps;

        public NoEquipPropertyAchievement()
        {
            cardProps = new List<PropertyType>();
        }

        public override void Init(int id, string[] args)
        {
            base.Init(id, args);
            for (int i = 0; i < args.Length; i++)
            {
                // Enum.Parse here is case-sensitive, accepts a member name or a numeric string,
                // and throws ArgumentException for a name that is not a PropertyType member.
                cardProps.Add((PropertyType)System.Enum.Parse(typeof(PropertyType), args[i]));
            }
        }

        /// <summary>
        /// CombatInput
        /// </summary>
        public override void Trigger(params object[] args)
        {
            CombatInput gsInput = (CombatInput)args[0];
            // With no CardsInfo or no "cards" array, nothing is checked and the achievement
            // completes.
            if (gsInput.CardsInfo != null && cardProps != null)
            {
                int[] arr = gsInput.CardsInfo.QueryIntArray("cards");
                if (arr != null)
                {
                    // The outer loop runs over the configured properties and the inner loop over
                    // the equipped ids, so each card is looked up once per property. For example,
                    // with configuration [Fire] and cards [10, 11], where 11 is a Fire card, the
                    // method returns at j = 1 without finishing.
                    for (int i = 0; i < cardProps.Count; i++)
                    {
                        for (int j = 0; j < arr.Length; j++)
                        {
                            CardInfo card = ConfigMgr.Instance.GetCard(arr[j]);
                            if (card == null)
                            {
                                continue;
                            }
                            if (card.propertyType == cardProps[i])
                            {
                                return;
                            }
                        }
                    }
                }
            }
            IsFinish = true;
        }

        public override string BuildDesc()
        {
            string propType = string.Empty;
            for (int i = 0; i < cardProps.Count; i++)
            {
                // Only Fire and Ice have their own text. Every other property type is shown with
                // the "Property_None" text.
                if (cardProps[i] == PropertyType.Fire)
                {
                    propType += LanguageMgr.Instance.GetValue("Property_Fire");
                }
                else if (cardProps[i] == PropertyType.Ice)
                {
                    propType += LanguageMgr.Instance.GetValue("Property_Ice");
                }
                else
                {
                    propType += LanguageMgr.Instance.GetValue("Property_None");
                }
                if (i != cardProps.Count - 1)
                {
                    propType += "、";
                }
            }
            return LanguageMgr.Instance.FormatValue("NoEquipPropertyAchievementDesc", propType);
        }
    }
}
