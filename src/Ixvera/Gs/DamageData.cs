using Swift;

namespace Ixvera.Gs
{
    /// <summary>
    /// One hit on the monster. Owner names the monster effect that changed the hit, if any.
    /// </summary>
    public class DamageData
    {
        public DamageData(Float damage)
        {
            Damage = damage;
        }

        public DamageData(Float damage, bool critical)
        {
            Damage = damage;
            Critical = critical;
        }

        public Float Damage { get; set; }

        public bool Critical { get; set; }

        public string Owner { get; set; }

        public override string ToString()
        {
            return string.Format("[{0}{1}]", Damage.long_value, Critical ? "!" : string.Empty);
        }
    }
}
