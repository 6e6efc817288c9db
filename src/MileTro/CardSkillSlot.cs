namespace MileTro
{
    /// <summary>
    /// The skill slots of a card: slot 0 holds the main skill, the slots after it the sub-skills
    /// that are unlocked one by one (bit n of CardData's skill flag).
    /// </summary>
    public enum CardSkillSlot
    {
        MainSlot = 0,
    }
}
