// Stand-in for the Swift framework (Swift.RandomUtil.RandomGen): a seeded, repeatable random number generator.
namespace Swift.RandomUtil
{
    /// <summary>
    /// SplitMix64: the same seed always gives the same sequence, on every machine and runtime.
    /// </summary>
    public class RandomGen
    {
        ulong state;

        public RandomGen(long seed)
        {
            state = unchecked((ulong)seed);
        }

        ulong Next()
        {
            unchecked
            {
                state += 0x9E3779B97F4A7C15UL;
                ulong z = state;
                z = (z ^ (z >> 30)) * 0xBF58476D1CE4E5B9UL;
                z = (z ^ (z >> 27)) * 0x94D049BB133111EBUL;
                return z ^ (z >> 31);
            }
        }

        /// <summary>A number in [0, n); 0 when n is 0 or less.</summary>
        public int Random(int n)
        {
            if (n <= 0)
                return 0;
            return (int)(((Next() >> 32) * (ulong)n) >> 32);
        }

        /// <summary>A number in [min, max); min when max is not above min.</summary>
        public int RandomRange(int min, int max)
        {
            if (max <= min)
                return min;
            return min + (int)(((Next() >> 32) * (ulong)((long)max - min)) >> 32);
        }

        /// <summary>
        /// n distinct indices out of 0..m-1, in random order (callers pass the pool size first,
        /// then how many to pick). n is capped at m.
        /// </summary>
        public int[] SelectNFromM(int m, int n)
        {
            if (m < 0)
                m = 0;
            if (n > m)
                n = m;
            if (n < 0)
                n = 0;
            int[] pool = new int[m];
            for (int i = 0; i < m; i++)
                pool[i] = i;
            int[] selected = new int[n];
            for (int i = 0; i < n; i++)
            {
                int j = i + Random(m - i);
                int t = pool[i];
                pool[i] = pool[j];
                pool[j] = t;
                selected[i] = pool[i];
            }
            return selected;
        }
    }
}
