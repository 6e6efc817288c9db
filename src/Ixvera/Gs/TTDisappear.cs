namespace Ixvera.Gs
{
    /// <summary>
    /// The terrain itself goes away.
    /// </summary>
    public class TTDisappear : TColliderEffect
    {
        public override bool Trigger(Combat cob, BTerrainData terrain, BlockData data)
        {
            cob.DestroyTerrain(terrain.Block);
            return false;
        }
    }
}
