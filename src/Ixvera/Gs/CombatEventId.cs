namespace Ixvera.Gs
{
    /// <summary>
    /// Ids of the combat's own events, the first argument of CombatEventTrigger.Register and
    /// Trigger. The numbers are the literals the effects register on (4 make, 6 hero attack,
    /// 7 lightning, 8 after card skill, 10 round end, 11 next block placed).
    /// </summary>
    public enum CombatEventId
    {
        EvtBeforePutToStorage = 1,
        EvtAfterPutToStorage = 2,
        EvtGenerateNext = 3,
        EvtMakeObject = 4,
        EvtExsitObject = 5,
        EvtHeroAttack = 6,
        EvtLightningAttack = 7,
        EvtAfterCardSkillCast = 8,
        EvtMakeSameObject = 9,
        EvtRoundEnd = 10,
        EvtPutNextToBlock = 11,
    }
}
