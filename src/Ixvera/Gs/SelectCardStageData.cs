using Swift.Lib;

namespace Ixvera.Gs
{
    /// <summary>
    /// A running select-card activity, indexed by its id: "overTime", when it ends (server ms).
    /// Section "selectCardActivity".
    /// </summary>
    public class SelectCardStageData : PlayerEntity
    {
        public long OverTime { get { return data.QueryLong("overTime"); } set { Set("overTime", value); } }
    }
}
