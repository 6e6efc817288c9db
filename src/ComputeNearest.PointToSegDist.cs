using UnityEngine;

public partial class ComputeNearest
{
    /// <summary>
    /// The point of side a-b of triangle a-b-c nearest to p, and its distance from p: p projected
    /// on the line a-b, kept between a and b. c is the triangle's third corner, which the side's
    /// nearest point does not depend on.
    /// </summary>
    public static void PointToSegDist(ref Vector3 p, ref Vector3 a, ref Vector3 b, ref Vector3 c, ref float dist, ref Vector3 nearest)
    {
        Vector3 ab = b - a;
        float lengthSqr = Vector3.Dot(ab, ab);
        float t = lengthSqr > 0f ? Vector3.Dot(p - a, ab) / lengthSqr : 0f;
        t = Mathf.Clamp01(t);
        nearest = a + ab * t;
        dist = Vector3.Distance(p, nearest);
    }
}
