/*
 * A terrain condition that holds only when the cell has a non-empty piece.
 */
namespace Ixvera.Gs
{
    public class THaveElement : TCondition
    {
        public override bool Check(Combat cob, BTerrainData terrain, BlockData data)
        {
            return data != null && !data.IsEmpty;
        }
    }
}
