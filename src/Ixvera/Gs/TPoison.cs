namespace Ixvera.Gs
{
    /// <summary>
    /// Poison acts on heroes only.
    /// </summary>
    public class TPoison : TCondition
    {
        public override bool Check(Combat cob, BTerrainData terrain, BlockData data)
        {
            return data != null && !data.IsEmpty && (data.IsHero || data.IsHeroSword);
        }
    }
}
