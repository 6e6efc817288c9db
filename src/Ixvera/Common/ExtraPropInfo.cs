namespace Ixvera.Common
{
    /// <summary>
    /// A block extra prop (SCShare/ExtraProp_json, keyed by prop id), handed to
    /// BlockExtraData.SetProp.
    /// </summary>
    public class ExtraPropInfo
    {
        public ExtraPropInfo()
        {
        }
    }
}
