/*
 * Finds the triangle of a walkable mesh that lies nearest to a world position, using a grid of
 * cells (rectmesh) that lists the triangle indices in each cell. The constructor turns the
 * position into a cell and searches outward cell by cell. It stops at the first non-empty cell
 * where ComputeNear accepts a triangle, and that call stores the result in isfind, nearestindex
 * and nearestpoint. The static ComputeLocation finds which triangle in the position's own cell
 * contains the point, and can also project a destination onto that triangle's plane.
 * ComputeNearPoint moves a point to the nearest spot on one triangle's edges.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public partial class ComputeNearest
{
    /// <summary>
    /// One queued grid cell: x holds the first (z) index of rectmesh and y the second (x) index.
    /// </summary>
    public struct note
    {
        public int x, y;
    }

    /// <summary>
    /// These three stay at their defaults (false, zero vector, -1) unless ComputeNear accepts a
    /// triangle, for example when the position maps outside the grid.
    /// </summary>
    public bool isfind;
    public Vector3 nearestpoint=new Vector3();
    public int nearestindex = -1;

    /// <summary>
    /// Breadth-first search over the grid from the position's cell. When isstart is false, only
    /// triangles in the same cluster as start count.
    /// </summary>
    public ComputeNearest(ref ExtractGraph g, ref Mesh mesh, ref List<int>[,] rectmesh, 
                        ref Vector3 position, ref int z1,ref int x1,ref float blockZsize,ref float blockXsize,ref int start,bool isstart)
    {
        // Cell index is the offset divided by cell size, truncated: with z1 = 0 and blockZsize =
        // 2, z = 5 gives row 2; z = -1 gives -0.5, which truncates to row 0.
        int nowzindex = (int)((position.z - z1) / blockZsize);
        int nowxindex = (int)((position.x - x1) / blockXsize);
        int zindex = rectmesh.GetLength(0);
        int xindex = rectmesh.GetLength(1);
        if (nowzindex < 0 || nowzindex >= zindex || nowxindex < 0 || nowxindex >= xindex)
        {
            return;
        }
        int[,] dir = { { 0, 1 }, { 1, 0 }, { 0, -1 }, { -1, 0 } };//up、right、down、left
        // Each cell is queued at most once because done marks it first, so zindex * xindex slots
        // are enough.
        note[] q = new note[xindex * zindex + 1];
        int headqueue, tailqueue, x, y;
        int[,] done = new int[zindex, xindex];
        for (int i = 0; i < zindex; i++)
        {
            for (int j = 0; j < xindex; j++)
            {
                done[i, j] = 0;
            }
        }
        headqueue = 0;
        tailqueue = 0;
        q[tailqueue].x = nowzindex;
        q[tailqueue].y = nowxindex;
        tailqueue++;
        done[nowzindex, nowxindex] = 1;
        // The start cell is checked before any neighbour, so a hit there ends the search at
        // distance zero.
        if (rectmesh[nowzindex, nowxindex].Count > 0)
            if (ComputeNear(ref g, ref mesh, ref rectmesh, ref position, ref nowzindex, ref nowxindex, ref start, ref isstart))
                return;
        // Cells come off the queue in order of 4-neighbour steps from the start, so the first
        // non-empty cell with an accepted triangle wins, even if a farther cell holds a closer
        // triangle.
        while (headqueue < tailqueue)
        {
            for (int i = 0; i <= 3; i++)
            {
                x = q[headqueue].x + dir[i, 0];
                y = q[headqueue].y + dir[i, 1];
                if (x < 0 || x >= zindex || y < 0 || y >= xindex)
                    continue;
                if (done[x, y] == 0)
                {
                    done[x, y] = 1;
                    q[tailqueue].x = x;
                    q[tailqueue].y = y;
                    tailqueue++;
                    // Only neighbours are tested here; the starting cell is tested before the
                    // loop.
                    if (rectmesh[x, y].Count > 0)
                        if (ComputeNear(ref g, ref mesh, ref rectmesh, ref position, ref x, ref y,ref start,ref isstart))
                            return;
                }
            }
            headqueue++;
        }
    }
    /// <summary>
    /// Picks the triangle in cell (x, y) whose centre point is closest to position. It then takes
    /// the closest of three edge results from PointToSegDist as nearestpoint and returns true. It
    /// returns false if the cell is out of range or no triangle passes the cluster filter.
    /// </summary>
    public bool ComputeNear(ref ExtractGraph g, ref Mesh m, ref List<int>[,] rectmesh, ref Vector3 position, ref int x, ref int y,ref int start,ref bool isstart)//计算出位置在哪个/哪些三角面片上
    {
        List<Vector3> nearpoint = new List<Vector3>();
        if (x < 0 || x >= rectmesh.GetLength(0) || y < 0 || y >= rectmesh.GetLength(1))
            return false;
        int count = rectmesh[x, y].Count;
        float min = float.MaxValue;
        int pointtriangleindex = -1;
        for (int i = 0; i < count; i++)
        {
            int nowindex = rectmesh[x, y][i];
            // With isstart set every triangle qualifies; otherwise the triangle's cluster must
            // equal the cluster of triangle start.
            if ((!isstart && g.cluster[nowindex] == g.cluster[start])||isstart)
            {
                float dis = Vector3.Distance(position, g.centerpoints[nowindex]);
                if (dis < min)
                {
                    min = dis;
                    pointtriangleindex = nowindex;
                }
            }
        }
        if (pointtriangleindex != -1)
        {
            isfind = true;
            Vector3 p = new Vector3();
            float minp = float.MaxValue;
            List<float> mindis = new List<float>();
            nearestindex = pointtriangleindex;
            
            // Triangle i uses the three vertex indices at m.triangles[3 * i] to [3 * i + 2].
            Vector3 v0 = m.vertices[m.triangles[3 * nearestindex]];
            Vector3 v1 = m.vertices[m.triangles[3 * nearestindex + 1]];
            Vector3 v2 = m.vertices[m.triangles[3 * nearestindex + 2]];
            PointToSegDist(ref position, ref v0, ref v1, ref v2, ref minp, ref p);//p点不在三角面片上。如果找到面片，所求的最近的点都在三角面片上。
            mindis.Add(minp);
            nearpoint.Add(p);
            PointToSegDist(ref position, ref v1, ref v2, ref v0, ref minp, ref p);
            mindis.Add(minp);
            nearpoint.Add(p);
            PointToSegDist(ref position, ref v0, ref v2, ref v1, ref minp, ref p);
            mindis.Add(minp);
            nearpoint.Add(p);

            // Strict less-than keeps the first of equal distances, so edge v0-v1 wins a tie.
            min = float.MaxValue;
            pointtriangleindex = 0;
            for (int i = 0; i < mindis.Count; i++)
            {
                if (mindis[i] < min)
                {
                    pointtriangleindex = i;
                    min = mindis[i];
                }
            }
            nearestpoint = nearpoint[pointtriangleindex];
            return true;
        }
        return false;
    }

    /*返回：找位置在哪个三角面片上。根据y坐标在所有找到的面片中找到最近的一个，以防找到不可走区域，或者走到了不该去的面片上。
     * des:如果目标点都没有三角面片对应,计算出目标点所在三角面片位置。
     * 注意：当目标点需要重新找的时候，起始点的位置可能会和目标点在同一个三角面片上   */
    public static int ComputeLocation(ref Vector3 position,int x1, int z1,ref ExtractRectMesh rm, ref Mesh m,ref ExtractGraph g,bool isdes,ref Vector3 des,int start)
    {
        // Same cell mapping as the constructor, but only the one cell is examined; -1 means the
        // position is outside the grid or no triangle there contains it.
        int nowzindex = (int)((position.z - z1) / rm.blockZsize);
        int nowxindex = (int)((position.x - x1) / rm.blockXsize);
        if (nowzindex < 0 || nowzindex >= rm.rectmesh.GetLength(0) || nowxindex < 0 || nowxindex >= rm.rectmesh.GetLength(1))
        {
            return -1;
        }
        int count = rm.rectmesh[nowzindex, nowxindex].Count;
        List<int> findtriangle = new List<int>();
        for (int i = 0; i < count; i++)
        {
            int nowindex = rm.rectmesh[nowzindex, nowxindex][i];
            // Here the cluster filter applies when isdes is true, which is the reverse of
            // ComputeNear's isstart flag.
            if ((isdes && g.cluster[nowindex] == g.cluster[start]) || !isdes)
            {
                Vector3 v0 = m.vertices[m.triangles[3 * nowindex]];
                Vector3 v1 = m.vertices[m.triangles[3 * nowindex + 1]];
                Vector3 v2 = m.vertices[m.triangles[3 * nowindex + 2]];
                if(FindPath.PointinTriangle(ref v0,ref  v1,ref v2,ref position))
                {
                    findtriangle.Add(nowindex);
                }
            }
        }
        if (findtriangle.Count == 0)
        {
            return -1;
        }
        else if (findtriangle.Count == 1)
        {
            if (isdes)
            {
                int id = findtriangle[0];
                Vector3 v0 = m.vertices[m.triangles[3 * id]];
                Vector3 v1 = m.vertices[m.triangles[3 * id + 1]];
                Vector3 v2 = m.vertices[m.triangles[3 * id + 2]];
                Vector3 n = Vector3.Cross(v1 - v0, v2 - v0);
                // Projects position onto the triangle's plane along the normal n: n·des equals
                // n·v0. Example: v0 = (0,0,0), v1 = (0,0,1), v2 = (1,0,0) gives n = (0,1,0);
                // position (0.2,3,0.3) gives d = -3 and des = (0.2,0,0.3).
                float d = (Vector3.Dot(n, v0) - Vector3.Dot(n, position)) / (n.x * n.x + n.y * n.y + n.z * n.z);
                des = position + d * n;
            }
            return findtriangle[0];
        }
        else
        {
            // With several containing triangles, such as stacked floors, the one whose centre
            // height is closest to the position's y is kept; ties keep the earlier triangle.
            float mindis = Math.Abs(g.centerpoints[findtriangle[0]].y - position.y);
            int area = findtriangle[0];
            for (int i =1; i < findtriangle.Count; i++)
            {
                if (Math.Abs(g.centerpoints[findtriangle[i]].y -position.y ) < mindis) 
                {
                    area = findtriangle[i];
                    mindis = Math.Abs(g.centerpoints[findtriangle[i]].y - position.y);
                }
            }
            if(isdes)
            {
                Vector3 v0 = m.vertices[m.triangles[3 * area]];
                Vector3 v1 = m.vertices[m.triangles[3 * area + 1]];
                Vector3 v2 = m.vertices[m.triangles[3 * area + 2]];
                Vector3 n = Vector3.Cross(v1 - v0, v2 - v0);
                float d = (Vector3.Dot(n, v0) - Vector3.Dot(n, position)) / (n.x * n.x + n.y * n.y + n.z * n.z);
                des = position + d * n;
            }
            return area;
        }
    }
    //计算某点到某个三角面片最近的点在三边的那条边，用于寻路时起始点与目标点不在同一个三角面片上

    public static void ComputeNearPoint(ref Vector3 des, ref Mesh m, int id)
    {
        // id is used directly as the offset into m.triangles, with no multiplication by 3.
        Vector3 v0 = m.vertices[m.triangles[id]];
        Vector3 v1 = m.vertices[m.triangles[id + 1]];
        Vector3 v2 = m.vertices[m.triangles[id + 2]];
        List<Vector3> nearpoint = new List<Vector3>();
        List<float> mindis = new List<float>();
        float min = float.MaxValue;
        Vector3 p = new Vector3();
        PointToSegDist(ref des, ref v0, ref v1, ref v2, ref min, ref p);
        mindis.Add(min);
        nearpoint.Add(p);
        PointToSegDist(ref des, ref v1, ref v2, ref v0, ref min, ref p);
        mindis.Add(min);
        nearpoint.Add(p);
        PointToSegDist(ref des, ref v0,ref v2, ref v1, ref min, ref p);
        mindis.Add(min);
        nearpoint.Add(p);
         // The three edge results are compared as in ComputeNear, and des is overwritten with the
         // winning point.
         min=float.MaxValue;
         int index=0;
        for(int i=0;i<mindis.Count;i++)
        {
            if (mindis[i] < min)
            {
                index = i;
                min = mindis[i];
            }
        }
        des = nearpoint[index];
    }
	
}
