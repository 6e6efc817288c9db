namespace Ixvera.Gs
{
    /// <summary>
    /// One recorded player action. A Select carries the swipe direction (1..4) in paras[0]; the
    /// other kinds are numbered from 5 so that CombatUtil's record format, which writes a Select
    /// as its bare direction, can tell them apart. frame is the driver tick the action was taken
    /// on, -1 when it has none.
    /// </summary>
    public class UserOperate
    {
        public enum Type
        {
            Select = 1,
            Replace = 5,
            UseCard = 6,
            // More rounds or time bought after a loss; paras[0] is the gems it costs.
            Buy = 7,
        }

        public int type;
        public int[] paras;
        public int frame = -1;

        public UserOperate()
        {
        }

        public UserOperate(int type, int[] paras)
        {
            this.type = type;
            this.paras = paras;
        }
    }
}
