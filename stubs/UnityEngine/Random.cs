// Stand-in for the Unity engine (UnityEngine.Random): the engine's global random numbers.
namespace UnityEngine {
    public static class Random {
        static System.Random s_Random = new System.Random();

        // Maximum excluded; returns min when max <= min.
        public static int Range(int min, int max) {
            if (max <= min) return min;
            return s_Random.Next(min, max);
        }

        // Both ends included.
        public static float Range(float min, float max) {
            return min + (float)s_Random.NextDouble() * (max - min);
        }

        // A uniformly distributed point inside the circle of radius 1.
        public static Vector2 insideUnitCircle {
            get {
                double angle = s_Random.NextDouble() * 2.0 * System.Math.PI;
                double radius = System.Math.Sqrt(s_Random.NextDouble());
                return new Vector2((float)(radius * System.Math.Cos(angle)), (float)(radius * System.Math.Sin(angle)));
            }
        }
    }
}
