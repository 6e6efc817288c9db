namespace Ixvera.Gs
{
    /// <summary>
    /// A piece of the type args[0], at least at level args[1] when given (the sword level for
    /// swords).
    /// </summary>
    public class TNeedElement : TCondition
    {
        private int type;
        private int level;

        public override void Init(string[] args)
        {
            type = ArgInt(args, 0, 0);
            level = ArgInt(args, 1, 0);
        }

        public override bool Check(Combat cob, BTerrainData terrain, BlockData data)
        {
            if (data == null || data.IsEmpty || data.Type != type)
            {
                return false;
            }
            return (data.IsSword ? data.SwordLv : data.Level) >= level;
        }
    }
}
