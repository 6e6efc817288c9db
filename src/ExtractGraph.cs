/*
 * Rebuilds the face graph fields that ConstructGraph computes, plus a cluster list, from
 * line-based text. Each non-empty line is dispatched on its first character: 'N' face count, 'd'
 * distance, 'c' center, 'b' and 'e' edge vertex IDs, 'f' neighbor list, 'v' cluster values; any
 * other line is skipped. Values start after the first two characters and are split on single
 * spaces, so extra spaces yield empty tokens that fail to parse. The 'N' line must come before any
 * 'd', 'c', 'b' or 'e' line, since the arrays they write into are created there.
 */
using System;
using System.Globalization;
using System.Collections.Generic;
using UnityEngine;

public class ExtractGraph
{
    public float[,] distance;
    public Vector3[] centerpoints;
    public int[,] joinedgeid1;
    public int[,] joinedgeid2;
    // Get all the joining face index for each face;
    public Dictionary<int, List<int>> Joinface = new Dictionary<int, List<int>>();
    /// <summary>
    /// Collects the integers from every 'v' line in file order.
    /// </summary>
    public List<int> cluster = new List<int>();

    public ExtractGraph(string content)
    {

        // Splits on "\n" only; empty lines are skipped by the length check below.
        string[] lines = content.Split(new string[] { "\n" }, System.StringSplitOptions.None);
        // Counts 'c' lines, so the nth center line fills centerpoints[n-1]; an 'N' line does not
        // reset it.
        int j = 0;
        foreach(string line in lines)
        {
            char[] symbols = line.ToCharArray();
            if (symbols.Length == 0 ) continue;
            if (symbols[0] == 'N')
            {
                string limitline = line.Substring(2);
                string[] line_array = limitline.Split(new char[] { ' ' });
                // Allocation happens here and distances reset to float.MaxValue, matching
                // ConstructGraph's "no link" marker.
                int facecount = int.Parse(line_array[0]);
                distance = new float [facecount, facecount];
                for(int i = 0; i < facecount; i++)
                {
                    for(int j1 = 0; j1 < facecount; j1++)
                    {
                        distance[i, j1] = float.MaxValue;
                    }
                }
                centerpoints = new Vector3[facecount];
                joinedgeid1 = new int[facecount, facecount];
                joinedgeid2 = new int[facecount, facecount];
            }
            else if(symbols[0] == 'd')
            {
                string limitline = line.Substring(2);
                string[] line_array = limitline.Split(new char[] { ' ' });
                int first = int.Parse(line_array[0]);
                int second = int.Parse(line_array[1]);
                float distance_value = float.Parse(line_array[2], CultureInfo.InvariantCulture);
                // Only [first, second] is written, so a symmetric matrix needs the file to list
                // both directions.
                distance[first, second] = distance_value;
            }
            else if(symbols[0] == 'c')
            {
                string limitline = line.Substring(2);
                string[] line_array = limitline.Split(new char[] { ' ' });
                float x = float.Parse(line_array[0], CultureInfo.InvariantCulture);
                float y = float.Parse(line_array[1], CultureInfo.InvariantCulture);
                float z = float.Parse(line_array[2], CultureInfo.InvariantCulture);
                // Centers are stored by order of appearance, not by an index read from the line.
                centerpoints[j++] = new Vector3(x, y, z);
            }
            else if(symbols[0] == 'b')
            {
                string limitline = line.Substring(2);
                string[] line_array = limitline.Split(new char[] { ' ' });
                int first = int.Parse(line_array[0]);
                int second = int.Parse(line_array[1]);
                int id1 = int.Parse(line_array[2]);
                // 'b' lines fill joinedgeid1 and 'e' lines fill joinedgeid2; pairs not listed keep
                // 0.
                joinedgeid1[first, second] = id1;
            }
            else if(symbols[0] == 'e')
            {
                string limitline = line.Substring(2);
                string[] line_array = limitline.Split(new char[] { ' ' });
                int first = int.Parse(line_array[0]);
                int second = int.Parse(line_array[1]);
                int id1 = int.Parse(line_array[2]);
                joinedgeid2[first, second] = id1;
            }
            else if(symbols[0] == 'f')
            {
                string limitline = line.Substring(2);
                string[] line_array = limitline.Split(new char[] { ' ' });
                int first = int.Parse(line_array[0]);
                int joinindex;
                // The first token is the face, every later token is one neighbor of it, e.g. "f 2
                // 5 7" gives Joinface[2] = [5, 7].
                for(int i = 1; i < line_array.Length; i++)
                {
                    joinindex = int.Parse(line_array[i]);
                    // Repeated 'f' lines for the same face append to its existing list.
                    if (Joinface.ContainsKey(first))
                    {
                        if(Joinface[first].Count == 0)
                            Joinface.Add(first, new List<int>(new int[] { joinindex }));
                        else
                            Joinface[first].Add(joinindex);
                    }
                    else
                    {
                        Joinface.Add(first, new List<int>( new int[] { joinindex } ));
                    }
                }
            }
            else if (symbols[0] == 'v')
            {
                string limitline = line.Substring(2);
                string[] line_array = limitline.Split(new char[] { ' ' });
                // Every token on a 'v' line becomes one cluster entry.
                for(int i = 0; i < line_array.Length; i++)
                {
                    cluster.Add(int.Parse(line_array[i]));
                }
            }
            else
            {
                continue;
            }
            
        }
    }
}
