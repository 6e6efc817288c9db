namespace Ixvera.Common
{
    /// <summary>
    /// CombatInput.Type of the rules' own modes. Pvp is 5 (the client treats input type 5 as pvp);
    /// a campaign combat is the hero's own combat, where coin and exp are earned; a self test has
    /// no mode set.
    /// </summary>
    public class CombatType
    {
        public const int SelfTest = 0;
        public const int Campaign = 1;
        public const int Hero = Campaign;
        public const int PVP = 5;

        public CombatType()
        {
        }
    }
}
