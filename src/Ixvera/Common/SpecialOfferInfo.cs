using Swift.Lib;

namespace Ixvera.Common
{
    /// <summary>
    /// A special offer (SCShare/SpecialOffer_json, keyed by offer key). condition may hold
    /// "normalStage", the campaign stage the player must have passed.
    /// </summary>
    public class SpecialOfferInfo
    {
        public Dbase condition;
        public string panel;
        public Dbase reward;
        public float money;

        public SpecialOfferInfo()
        {
        }
    }
}
