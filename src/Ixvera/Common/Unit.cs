namespace Ixvera.Common
{
    /// <summary>
    /// Number units used to shorten large values for display.
    /// </summary>
    public class Unit
    {
        public const int K = 1000;
        public const int _100K = 100000;
        public const int M = 1000000;
        public const int _100M = 100000000;
        public const int G = 1000000000;

        public Unit()
        {
        }
    }
}
