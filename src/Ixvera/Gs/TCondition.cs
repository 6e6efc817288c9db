namespace Ixvera.Gs
{
    /// <summary>
    /// A test a terrain makes of a piece: whether it may enter the cell (TerrainInfo
    /// crossCondtions), whether the terrain's trigger acts on it (triggerConditions) or whether the
    /// terrain grows (growCondtions, asked of the piece on the cell). Written in the row as the
    /// class name, with arguments after colons ("TNeedElement:3:2").
    /// </summary>
    public abstract class TCondition
    {
        public virtual void Init(string[] args)
        {
        }

        /// <summary>
        /// data is the piece concerned; it may be empty.
        /// </summary>
        public abstract bool Check(Combat cob, BTerrainData terrain, BlockData data);

        protected static int ArgInt(string[] args, int index, int defaultValue)
        {
            int value;
            if (args == null || index >= args.Length || !int.TryParse(args[index], out value))
            {
                return defaultValue;
            }
            return value;
        }
    }
}
