/*
 * Lets a cell pass only when it holds no piece, null or empty.
 */
namespace Ixvera.Gs
{
    public class TNoElement : TCondition
    {
        public override bool Check(Combat cob, BTerrainData terrain, BlockData data)
        {
            return data == null || data.IsEmpty;
        }
    }
}
