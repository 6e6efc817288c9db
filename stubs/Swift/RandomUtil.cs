// Stand-in for the Swift framework (Swift.Lib.RandomUtil): the shared, time-seeded random source of the client.
using System;
using Swift.RandomUtil;

namespace Swift.Lib
{
    /// <summary>
    /// RandomUtil.Instance.Random(n) / RandomRange(min, max) as RandomGen has them, seeded from the
    /// clock on first use. It lives in Swift.Lib: a class named RandomUtil cannot sit in namespace
    /// Swift beside the namespace Swift.RandomUtil, and both callers see Swift.Lib.
    /// </summary>
    public class RandomUtil : RandomGen
    {
        static RandomUtil instance;

        RandomUtil(long seed) : base(seed)
        {
        }

        public static RandomUtil Instance
        {
            get
            {
                if (instance == null)
                    instance = new RandomUtil(DateTime.UtcNow.Ticks);
                return instance;
            }
        }
    }
}
