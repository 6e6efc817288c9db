namespace Ixvera.Gs
{
    /// <summary>
    /// Pieces come in along the terrain's axis only: Dir 1 across (from the same row), Dir 2 up
    /// and down (from the same column); any other Dir lets every side in.
    /// </summary>
    public class TMoveAxis : TCondition
    {
        public override bool Check(Combat cob, BTerrainData terrain, BlockData data)
        {
            if (data == null)
            {
                return false;
            }
            if (terrain.Dir == 1)
            {
                return data.Row == terrain.Block.Row;
            }
            if (terrain.Dir == 2)
            {
                return data.Col == terrain.Block.Col;
            }
            return true;
        }
    }
}
