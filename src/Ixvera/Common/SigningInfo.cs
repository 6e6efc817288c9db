namespace Ixvera.Common
{
    /// <summary>
    /// A daily sign-in reward (SCShare/Signing_json): type is a SigningType (first or later week),
    /// order the day of the week 1..7.
    /// </summary>
    public class SigningInfo
    {
        public int type;
        public int order;
        public string reward;

        public SigningInfo()
        {
        }
    }
}
