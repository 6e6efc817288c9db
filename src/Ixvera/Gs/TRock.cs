namespace Ixvera.Gs
{
    /// <summary>
    /// Nothing enters a rock.
    /// </summary>
    public class TRock : TCondition
    {
        public override bool Check(Combat cob, BTerrainData terrain, BlockData data)
        {
            return false;
        }
    }
}
