namespace Ixvera.Gs
{
    /// <summary>
    /// A plain, fire or ice sword.
    /// </summary>
    public class THaveSword : TCondition
    {
        public override bool Check(Combat cob, BTerrainData terrain, BlockData data)
        {
            return data != null && !data.IsEmpty && data.HasSword;
        }
    }
}
