namespace Ixvera.Common
{
    /// <summary>
    /// A block extra prop (SCShare/ExtraProp_json, keyed by prop id), handed to
    /// BlockExtraData.SetProp: how many rounds it lasts, the effect run when it runs out (with its
    /// parameters), and whether the block gives no energy or cannot combine meanwhile.
    /// </summary>
    public class ExtraPropInfo
    {
        public int lifeTime;
        public string effect;
        public string[] paras;
        public bool noEnergy;
        public bool noCombine;
    }
}
