namespace Ixvera.Gs
{
    /// <summary>
    /// What a terrain does to a piece when its trigger fires (TerrainInfo triggerEffects) or when
    /// a new piece is put on it (triggerNewBorn). Written like the conditions ("TTranslate:4:1").
    /// </summary>
    public abstract class TColliderEffect
    {
        public virtual void Init(string[] args)
        {
        }

        /// <summary>
        /// Returns whether the piece left the terrain's cell (destroyed or carried away).
        /// </summary>
        public abstract bool Trigger(Combat cob, BTerrainData terrain, BlockData data);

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
