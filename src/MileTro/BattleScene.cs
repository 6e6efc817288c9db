namespace MileTro
{
    /// <summary>
    /// The combat backgrounds, by the names StageInfo.BackGround and the combat music use, in the
    /// order the survive mode goes through them.
    /// </summary>
    public enum BattleScene
    {
        Wild,
        Swamp,
        Iceberg,
        Beach,
        Skyland,
        Volcano,
    }
}
