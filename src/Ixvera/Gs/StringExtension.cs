namespace Ixvera.Gs
{
    public static class StringExtension
    {
        /// <summary>
        /// The width the text takes on screen: 1 for a character below 256, 2 for any other (CJK
        /// is twice as wide), so "ab中" is 4.
        /// </summary>
        public static int GetStringDisplayLength(this string text)
        {
            if (text == null)
                return 0;
            int length = 0;
            for (int i = 0; i < text.Length; i++)
                length += text[i] < 256 ? 1 : 2;
            return length;
        }
    }
}
