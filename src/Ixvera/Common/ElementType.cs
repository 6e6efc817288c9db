namespace Ixvera.Common
{
    /// <summary>
    /// Block types on the board (BlockData.Type).
    /// </summary>
    public class ElementType
    {
        public const int HERO = 1;

        public ElementType()
        {
        }
    }
}
