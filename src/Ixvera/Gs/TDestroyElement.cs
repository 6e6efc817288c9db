/*
 * A terrain effect that destroys a non-empty piece and returns true, because the piece has left
 * the cell.
 */
namespace Ixvera.Gs
{
    public class TDestroyElement : TColliderEffect
    {
        public override bool Trigger(Combat cob, BTerrainData terrain, BlockData data)
        {
            if (data == null || data.IsEmpty)
            {
                return false;
            }
            cob.DestroyBlock(data);
            return true;
        }
    }
}
