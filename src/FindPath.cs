/*
 * Runs an A* search over the face graph when constructed. Nodes are face indices, neighbors come
 * from Joinface, step cost from distance, and the heuristic is 10 times the straight-line distance
 * between face centers. A found path runs from start to finish inclusive. Out-of-range faces or
 * start equal to finish give null. If finish is never reached, the path leads to the visited face
 * whose center lies nearest the goal, isreach stays false and mindisindex names that face.
 * PointinTriangle is a separate static helper.
 */
using System.Collections.Generic;
using UnityEngine;

public class FindPath
{
    /// <summary>
    /// Face indices from start to the reached face; null for the rejected inputs described above.
    /// </summary>
    public int[] path;
    public bool isreach;
    /// <summary>
    /// Set only when the goal is not reached: the face the fallback path ends at.
    /// </summary>
    public int mindisindex;

    public FindPath(ref float[,] distance, ref Dictionary<int, List<int>> Joinface, ref Vector3[] centerpoints, 
        int start, int finish)
    {
        path = As(ref distance, ref Joinface, ref centerpoints, start, finish);
    }

    // griditself class to store elem detail
    private class Grid
    {
        /// <summary>
        /// Links back toward the start; BuildPath follows this chain.
        /// </summary>
        public Grid parent;      // pre
        public float g_val;
        public float h_val;
        public int index;
    }

    // Barycentric Coordinate
    public static bool PointinTriangle(ref Vector3 A, ref Vector3 B, ref Vector3 C, ref Vector3 P)
    {
        Vector3 v0 = C - A;
        Vector3 v1 = B - A;
        Vector3 v2 = P - A;
        // Only x and z are used, so the test runs on the triangle projected onto the horizontal
        // plane and y is ignored.
        float dot00 = v0.x * v0.x + v0.z * v0.z;
        float dot01 = v0.x * v1.x + v0.z * v1.z;
        float dot02 = v0.x * v2.x + v0.z * v2.z;
        float dot11 = v1.x * v1.x + v1.z * v1.z;
        float dot12 = v1.x * v2.x + v1.z * v2.z;
        float temp = dot00 * dot11 - dot01 * dot01;
        // A near-zero determinant means a degenerate triangle, which is reported as not containing
        // P.
        if(temp < 0.0001f)
        {
            return false;
        }
        float inverDeno = 1 / temp;
        // u weighs the C - A direction and v the B - A direction; P is inside when both are
        // non-negative and u + v <= 1, edges included, e.g. P equal to A gives u = v = 0 and
        // returns true.
        float u = (dot11 * dot02 - dot01 * dot12) * inverDeno;
        if (u < 0 || u > 1) return false;
        float v = (dot00 * dot12 - dot01 * dot02) * inverDeno;
        if (v < 0 || v > 1) return false;
        return u + v <= 1;
    }

    // A star path finding algorithm
    private int[] As (ref float[,] distance, ref Dictionary<int, List<int>> Joinface, ref Vector3[] centerpoints,
        int start, int finish)
    {
        int faceCount = distance.GetLength(0);
        if (start < 0 || start >= faceCount)
        {
            return null;
        }
        if (finish < 0 || finish >= faceCount)
        {
            return null;
        }
        if (finish == start)
        {
            return null;
        }
        Dictionary<int, Grid> closedstate = new Dictionary<int, Grid>();
        Dictionary<int, Grid> opentab = new Dictionary<int, Grid>();
        Dictionary<int, Grid> fartest = new Dictionary<int, Grid>();
        // start node
        Grid start_grid = new Grid();
        Grid parent = null;
        start_grid.g_val = 0;
        // The heuristic is weighted 10 times against the raw center distances summed in g_val, so
        // it pulls the search toward the goal more strongly.
        start_grid.h_val = 10 * Vector3.Distance(centerpoints[start], centerpoints[finish]);
        start_grid.index = start;
        start_grid.parent = parent;
        opentab.Add(start,start_grid);
        // fartest keeps every node ever opened, including start, for the unreachable fallback.
        fartest.Add(start, start_grid);

        while (opentab.Count != 0)
        {
            // find min F in the opentab;
            float Min_F = float.MaxValue;
            Grid MinFgrid = new Grid();
            // Linear scan for the lowest g + h; on a tie the first entry in dictionary order wins.
            foreach (KeyValuePair<int, Grid> entry in opentab)
            {
                float temp_F = entry.Value.g_val + entry.Value.h_val;
                if (temp_F < Min_F)
                {
                    Min_F = temp_F;
                    MinFgrid = entry.Value;
                }
            } 
            if(MinFgrid == null)
            {
                return null;
            }
            // The goal is recognized when selected for expansion, not when first added.
            if (finish == MinFgrid.index)
            {
                isreach = true;
                return BuildPath(MinFgrid);
            }

            int RightIndex = MinFgrid.index;
            // Joinface is indexed directly, so every expanded face needs a key in it.
            for(int j = 0; j < Joinface[RightIndex].Count; j++)
            {
                int insert_elem = Joinface[RightIndex][j];
                if(insert_elem == RightIndex) continue;
                // Pairs still at float.MaxValue have no recorded link and are not expanded.
                if(distance[RightIndex, insert_elem] != float.MaxValue)
                {
                    Grid termgrid = new Grid();
                    termgrid.g_val = MinFgrid.g_val + distance[RightIndex, insert_elem];
                    termgrid.h_val = 10 * Vector3.Distance(centerpoints[insert_elem], centerpoints[finish]);
                    termgrid.index = insert_elem;
                    termgrid.parent = MinFgrid;
                    // For a face already open, h is the same, so a lower f here means a lower g
                    // and the cheaper route replaces the old one.
                    if (opentab.ContainsKey(insert_elem))
                    {
                        float temp1 = termgrid.g_val + termgrid.h_val;
                        float temp2 = opentab[insert_elem].g_val + opentab[insert_elem].h_val;
                        if (temp1 < temp2)
                        {
                            opentab[insert_elem] = termgrid;
                            fartest[insert_elem] = termgrid;
                        }                    
                    }
                    else
                    {
                        // Closed faces are never reopened.
                        if (closedstate.ContainsKey(insert_elem))
                        {
                            continue;
                        }
                        else
                        {
                            opentab.Add(insert_elem, termgrid);
                            fartest.Add(insert_elem, termgrid);
                        }
                    }
                }
            }
            // Expansion is done, so the face moves from open to closed.
            closedstate.Add(MinFgrid.index, MinFgrid);
            opentab.Remove(MinFgrid.index);
        }


        // not to reach target
        float maxG = float.MaxValue;
        // maxG tracks the smallest h seen, so the chosen face is the visited one whose center is
        // nearest the goal.
        foreach(KeyValuePair<int, Grid> entry in fartest)
        {
            if(entry.Value.h_val < maxG)
            {
                maxG = entry.Value.h_val;
                mindisindex = entry.Key;
                
            }
        }
        
        return BuildPath(fartest[mindisindex]);
    }

    private int[] BuildPath(Grid target)
    {
        List<int> path = new List<int>();
        // Walks parents and inserts at the front, so a chain 7 → 4 → 0 becomes [0, 4, 7].
        for (; target != null; target = target.parent)
        {
            int temp = target.index;
            path.Insert(0, temp);
        }
        return path.ToArray();
    }
}
