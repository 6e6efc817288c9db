/*
 * Reads a 2D grid over the x-z plane whose cells each hold a list of integers. An 'M' line gives
 * the cell sizes, an 'S' line gives the z and x bounds and allocates the grid, and each 'I' line
 * names a cell by row and column and appends the rest of its values. The 'M' line must precede the
 * 'S' line, because the grid dimensions are divided by blockXsize and blockZsize at allocation
 * time.
 */
using System;
using System.Globalization;
using System.Collections.Generic;
using UnityEngine;

public class ExtractRectMesh 
{
    /// <summary>
    /// First index is the z row, second the x column, matching the allocation order below.
    /// </summary>
    public List<int> [,] rectmesh;
    public float xmin;
    public float xmax;
    public float zmin;
    public float zmax;
    public float blockXsize;
    public float blockZsize;

    public ExtractRectMesh(string content)
    {
        string[] lines = content.Split(new string[] { "\n" }, StringSplitOptions.None);
        foreach(string line in lines)
        {
            char[] symbols = line.ToCharArray();
            if (symbols.Length == 0) continue;
            if(symbols[0] == 'S')
            {
                string limitline = line.Substring(2);
                string[] line_array = limitline.Split(new char[] { ' ' });
                // The 'S' line lists z bounds first, then x bounds.
                zmin = float.Parse(line_array[0], CultureInfo.InvariantCulture); zmax = float.Parse(line_array[1], CultureInfo.InvariantCulture);
                xmin = float.Parse(line_array[2], CultureInfo.InvariantCulture); xmax = float.Parse(line_array[3], CultureInfo.InvariantCulture);
                // Minimums are truncated toward zero and maximums get +0.5 before truncation, e.g.
                // zmin 0.3 becomes 0 and zmax 9.6 becomes 10.
                int xminint = (int)xmin;
                int xmaxint = (int)(xmax + 0.5);
                int zminint = (int)zmin;
                int zmaxint = (int)(zmax + 0.5);
                // Rows are (zmaxint - zminint) / blockZsize plus 20 spare cells, e.g. z from 0 to
                // 10 with blockZsize 2 gives 5 + 20 = 25 rows; columns follow the same rule on x.
                rectmesh = new List<int>[(int)((zmaxint-zminint)/blockZsize + 20), (int)((xmaxint-xminint)/blockXsize + 20)];
                for (int i = 0; i < rectmesh.GetLength(0); i++)
                {
                    for (int j = 0; j < rectmesh.GetLength(1); j++)
                    {
                        // Every cell starts as an empty list so 'I' lines can append without null
                        // checks.
                        rectmesh[i, j] = new List<int>();
                    }
                }
                
            }
            else if (symbols[0] == 'M')
            {
                string limitline = line.Substring(2);
                string[] line_array = limitline.Split(new char[] { ' ' });
                blockXsize = float.Parse(line_array[0], CultureInfo.InvariantCulture);
                blockZsize = float.Parse(line_array[1], CultureInfo.InvariantCulture);
            }
            else if(symbols[0] == 'I')
            {
                string limitline = line.Substring(2);
                string[] line_array = limitline.Split(new char[] { ' ' });
                // Row then column, matching rectmesh's dimension order.
                int firstindex = int.Parse(line_array[0]);
                int secondindex = int.Parse(line_array[1]);
                for(int i = 2; i < line_array.Length; ++i)
                {
                    
                    int insertelem = int.Parse(line_array[i]);
                    // Both branches leave the cell holding the new value.
                    if (rectmesh[firstindex, secondindex].Count == 0)
                    {
                        rectmesh[firstindex, secondindex] = new List<int>( new int[] { insertelem });
                    }
                    else
                    {
                        rectmesh[firstindex, secondindex].Add(insertelem);
                    }
                }
            }
            else
            {
                continue;
            }
            


            

        }
    }

}
