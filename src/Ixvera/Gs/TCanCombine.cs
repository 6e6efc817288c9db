namespace Ixvera.Gs
{
    /// <summary>
    /// The piece may enter the terrain's cell: the cell is empty or the piece joins the one on it.
    /// </summary>
    public class TCanCombine : TCondition
    {
        public override bool Check(Combat cob, BTerrainData terrain, BlockData data)
        {
            if (data == null || data.IsEmpty)
            {
                return false;
            }
            return terrain.Block.IsEmpty || cob.CheckCombineTwoBlocks(terrain.Block, data);
        }
    }
}
