namespace Ixvera.Gs
{
    /// <summary>
    /// Raises the piece one level and lights it up.
    /// </summary>
    public class TBright : TColliderEffect
    {
        public override bool Trigger(Combat cob, BTerrainData terrain, BlockData data)
        {
            if (data == null || data.IsEmpty || data.IsMaxLevel)
            {
                return false;
            }
            cob.UpgradeBlock(data, 1, true);
            cob.OnBlockBright(data);
            return false;
        }
    }
}
