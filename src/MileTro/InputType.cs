namespace MileTro
{
    /// <summary>
    /// Combat types the views lay out apart: TestComplex is the pvp combat (type 5), scored by the
    /// damage dealt.
    /// </summary>
    public class InputType
    {
        public const int TestComplex = 5;
    }
}
