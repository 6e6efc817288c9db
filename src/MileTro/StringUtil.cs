namespace MileTro
{
    public static class StringUtil
    {
        /// <summary>
        /// Splits a config string such as "500#300#150#50" into exactly count numbers: missing or
        /// unreadable parts are 0 and parts past count are dropped, so callers may index 0..count-1.
        /// </summary>
        public static int[] SplitToIntArray(string str, char separator, int count)
        {
            int[] result = new int[count];
            if (string.IsNullOrEmpty(str))
            {
                return result;
            }
            string[] parts = str.Split(separator);
            for (int i = 0; i < parts.Length && i < count; i++)
            {
                int value;
                if (int.TryParse(parts[i].Trim(), out value))
                {
                    result[i] = value;
                }
            }
            return result;
        }
    }
}
