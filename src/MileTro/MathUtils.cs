namespace MileTro
{
    /// <summary>
    /// Numeric helpers the views need beyond Mathf (which works on float and int only).
    /// </summary>
    public static class MathUtils
    {
        public static long Clamp(long value, long min, long max)
        {
            if (value < min)
            {
                return min;
            }
            if (value > max)
            {
                return max;
            }
            return value;
        }
    }
}
