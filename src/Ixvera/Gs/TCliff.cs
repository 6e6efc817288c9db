namespace Ixvera.Gs
{
    /// <summary>
    /// A cliff acts on a piece pushed over the board's edge: the terrain lies on the border.
    /// </summary>
    public class TCliff : TCondition
    {
        public override bool Check(Combat cob, BTerrainData terrain, BlockData data)
        {
            return data != null && !data.IsEmpty && cob.IsBorder(terrain.Block);
        }
    }
}
