/*
 * Tests the id pool: Add gives an object the lowest free id, Get returns the object or null,
 * Remove frees an id for reuse, and a full pool grows. Each pool is used only after Init.
 */
using Xunit;

namespace MileTro.Tests
{
    // The short id pool.
    public class IdComTests
    {
        [Fact]
        public void HandsOutLowestFreeIdAndReusesRemovedOnes()
        {
            var pool = new UIIdCom("ui", 4, 2);
            pool.Init();
            object a = new object(), b = new object(), c = new object();
            Assert.Equal(0, pool.Add(a));
            Assert.Equal(1, pool.Add(b));
            pool.Remove(0);
            Assert.Null(pool.Get(0));
            // Id 0 was freed, so it comes back before the unused id 2.
            Assert.Equal(0, pool.Add(c));
            Assert.Same(c, pool.Get(0));
            Assert.Same(b, pool.Get(1));
        }

        [Fact]
        public void GrowsByIncreaseWhenFullAndKeepsWhatItHolds()
        {
            // Room for two and an increase of three: the third Add finds no free id, so the pool
            // grows while keeping the first object at 0.
            var pool = new IdCom("grow", 2, 3);
            pool.Init();
            object first = new object();
            pool.Add(first);
            pool.Add(new object());
            Assert.Equal(2, pool.Add(new object()));
            Assert.Equal(3, pool.Add(new object()));
            Assert.Same(first, pool.Get(0));
            // Get of an id never handed out gives null.
            Assert.Null(pool.Get(5));
        }

        [Fact]
        public void RemovingTwiceOrOutOfRangeFreesNothingMore()
        {
            var pool = new IdCom("twice", 2, 1);
            pool.Init();
            pool.Add(new object());
            pool.Add(new object());
            pool.Remove(1);
            // Freeing id 1 twice must not list it twice as free, or the next two Adds would both
            // return 1; -1 and 7 are ignored.
            pool.Remove(1);
            pool.Remove(-1);
            pool.Remove(7);
            Assert.Equal(1, pool.Add(new object()));
            Assert.Equal(2, pool.Add(new object()));
        }
    }
}
