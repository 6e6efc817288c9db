namespace Ixvera.Gs
{
    /// <summary>
    /// Turns the piece into the type args[0], at the level args[1] or keeping its own.
    /// </summary>
    public class TTranslate : TColliderEffect
    {
        private int type;
        private int level;

        public override void Init(string[] args)
        {
            type = ArgInt(args, 0, 0);
            level = ArgInt(args, 1, 0);
        }

        public override bool Trigger(Combat cob, BTerrainData terrain, BlockData data)
        {
            if (data == null || data.IsEmpty || type <= 0 || data.Type == type)
            {
                return false;
            }
            int lv = level > 0 ? level : (data.IsSword ? data.SwordLv : data.Level);
            cob.ChangeBlock(data, type, lv < 1 ? 1 : lv, true);
            return false;
        }
    }
}
