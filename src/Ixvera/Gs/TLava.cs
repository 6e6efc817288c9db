namespace Ixvera.Gs
{
    /// <summary>
    /// Lava burns every piece but fire ones.
    /// </summary>
    public class TLava : TCondition
    {
        public override bool Check(Combat cob, BTerrainData terrain, BlockData data)
        {
            if (data == null || data.IsEmpty)
            {
                return false;
            }
            return !(data.IsFire || data.IsFireSword || data.IsFireStone);
        }
    }
}
