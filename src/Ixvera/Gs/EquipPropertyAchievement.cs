/*
 * Reads a list of properties in Init. Trigger marks the achievement finished only when, for each
 * property, some equipped card in the combat input has exactly that propertyType, and BuildDesc
 * joins the localised property names.
 */
using System.Collections.Generic;
using Ixvera.Common;

namespace Ixvera.Gs
{
    /// <summary>
    /// Achievement met when the stage is won with at least one card of every listed property
    /// equipped; the counterpart of NoEquipPropertyAchievement.
    /// </summary>
    public class EquipPropertyAchievement : AchievementBase
    {
        private List<PropertyType> cardProps;

        public EquipPropertyAchievement()
        {
            cardProps = new List<PropertyType>();
        }

        /// <summary>
        /// Each argument is a PropertyType member name.
        /// </summary>
        public override void Init(int id, string[] args)
        {
            base.Init(id, args);
            for (int i = 0; i < args.Length; i++)
            {
                // Enum.Parse throws on a name that is not a PropertyType member.
                cardProps.Add((PropertyType)System.Enum.Parse(typeof(PropertyType), args[i]));
            }
        }

        /// <summary>
        /// CombatInput
        /// </summary>
        public override void Trigger(params object[] args)
        {
            // Anything but a CombatInput in args[0] throws here.
            CombatInput gsInput = (CombatInput)args[0];
            if (gsInput.CardsInfo == null)
            {
                return;
            }
            int[] arr = gsInput.CardsInfo.QueryIntArray("cards");
            if (arr == null)
            {
                return;
            }
            for (int i = 0; i < cardProps.Count; i++)
            {
                bool found = false;
                // Stops at the first matching card; ids with no card config never match.
                // Properties {Fire, Ice} with two fire cards equipped find no Ice card and return
                // unfinished.
                for (int j = 0; j < arr.Length && !found; j++)
                {
                    CardInfo card = ConfigMgr.Instance.GetCard(arr[j]);
                    // Compared with ==, so a card matches only its exact property value, not a
                    // flag it contains.
                    found = card != null && card.propertyType == cardProps[i];
                }
                if (!found)
                {
                    return;
                }
            }
            IsFinish = true;
        }

        public override string BuildDesc()
        {
            string propType = string.Empty;
            for (int i = 0; i < cardProps.Count; i++)
            {
                if (i > 0)
                {
                    propType += "、";
                }
                // Each name comes from the language key Property_ plus the member name.
                propType += LanguageMgr.Instance.GetValue("Property_" + cardProps[i].ToString());
            }
            return LanguageMgr.Instance.FormatValue("EquipPropertyAchievementDesc", propType);
        }
    }
}
