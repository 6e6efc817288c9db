namespace Ixvera.Gs
{
    /// <summary>
    /// Carries the piece to the partner terrain's cell, when that cell is free.
    /// </summary>
    public class TMoveTwo : TColliderEffect
    {
        public override bool Trigger(Combat cob, BTerrainData terrain, BlockData data)
        {
            var partner = terrain.Partner;
            if (data == null || data.IsEmpty || partner == null || !partner.Enable || !partner.Block.IsEmpty)
            {
                return false;
            }
            var target = partner.Block;
            target.Copy(data, false);
            data.Clear();
            partner.HasProcessed = true;
            cob.OnTerrainElementMoveTwo(target, target, partner.Dir);
            cob.OnBlockRefresh(data);
            return true;
        }
    }
}
