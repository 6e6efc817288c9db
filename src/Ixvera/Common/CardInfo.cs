using Swift.Lib;

namespace Ixvera.Common
{
    /// <summary>
    /// Config row of one card (SCShare/Card_json, keyed by id). Per-level lists are indexed by
    /// level - 1. subSkills maps a sub-skill id to {slot, baseLv, unlockCost}; extraProps holds the
    /// per-level int[] attack, int[] criticalDamage and float[] criticalChance.
    /// </summary>
    public class CardInfo
    {
        public int id;
        public string idBridge;         // id as the key of the player's card container
        public string name;
        public int rarity;              // CardRarity 1..4
        public PropertyType propertyType;
        public int unlockStage;
        public bool usePortrait;
        public bool hideSkillShow;

        public string skill;
        public int[] cost;              // energy per skill level
        public object[] power;          // skill power per skill level (a number or "min-max")
        public object[] power2;
        public int[] skillUpgradeCost;
        public int[] skillUpgradeLvRequired;
        public Dbase subSkills;
        public Dbase extraProps;

        public CardInfo()
        {
        }
    }
}
