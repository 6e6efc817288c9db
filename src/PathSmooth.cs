/*
 * Turns a start and end position on a triangle navigation mesh into a walkable polyline. The
 * constructor locates the start and end faces and gets a face sequence from a FindPath object. A
 * funnel pass, ComputeBreakPoints, then keeps only the corners where the straight line must bend.
 * ComputePasspoints adds a point on every shared edge crossed between two corners, each with a
 * height taken from that edge. Results stay in breakpoints, passpoints and passpointsfaces. start,
 * finish, srcisloc and moveface are static, so they are shared by every instance and carried from
 * one search to the next.
 */
using System.Collections.Generic;
using System;
using UnityEngine;


public class PathSmooth
{
    //得到漏斗最终的路径点
    public List<Vector3> breakpoints = new List<Vector3>();
    /// <summary>
    /// Corners plus one point per shared edge crossed between them; passpointsfaces gets one face
    /// per entry, so both lists keep the same length.
    /// </summary>
    public List<Vector3> passpoints = new List<Vector3>();
    public List<int> passpointsfaces = new List<int>();
    public static int start = -1; //开始点所在的多边形面ID
    public static int finish = -1; //结束点所在的多边形面ID
    /// <summary>
    /// Set once any path is produced; from then on FindPath takes the start face from moveface
    /// instead of locating src on the mesh, so the caller must keep moveface current as it walks.
    /// </summary>
    public static bool srcisloc = false;
    public static int moveface = -1;
    private FindPath pathFinder;//漏斗算法核心类
    

    //漏斗获得包围障碍物的那些线段
    private List<int> passfaces = new List<int>();
    private int x1;
    private int z1;
    public PathSmooth(ref ExtractObj r,ref ExtractGraph g,ref ExtractRectMesh rm, ref Vector3 src,ref Vector3 des)
    {
        // A cast truncates toward zero, so negative minimums are shifted by one first: 2.7 gives
        // 2, -2.5 gives -3, and an exact -2 also gives -3.
        if (rm.xmin < 0)
            x1 = (int)(rm.xmin - 1);
        else
            x1 = (int)rm.xmin;
        if (rm.zmin < 0)
            z1 = (int)(rm.zmin - 1);
        else
            z1 = (int)rm.zmin;
        // All work happens here; afterwards the object only holds the result lists.
        FindPath(ref r,ref g,ref rm, ref src, ref des);
    }

    //判断向量a是否比向量b正向逆时针偏转
    private int isleft(Vector3 a, Vector3 b)
    {
        // Only x and z are used: a=(1,0,0), b=(0,0,1) gives 1*1 - 0*0 = 1, and parallel or zero
        // vectors give 0.
        float result = a.x * b.z - a.z * b.x;  //叉积
        if (result > 0)
        {
            return 1;
        }
        else if (result < 0)
        {
            return -1;
        }
        else
        {
            return 0;
        }
    }
    //判断向量如何从v1旋转到v2的，取三个参数判断就可以了
    //第一个是判断（v1，v2）和（v1,v3）的关系，第二个是判断（v1，v2）和（v1，v4）的关系，第三个是判断（v3，v4）和d的关系
    private int BelongSituation(Vector3 v1, Vector3 v2, ref Vector3 v3, ref Vector3 v4)
    {
        // v1 and v2 are the current funnel sides and v3 and v4 the next portal's sides, all
        // measured from the newest corner; a1..a4 compare each new side with each old one.
        int a1 = isleft(v3, v1);
        int a2 = isleft(v3, v2);
        int a3 = isleft(v4, v1);
        int a4 = isleft(v4, v2);
        
        //返回1的情况有：
        //d和v1方向相反,v2和v3方向相反
        //两向量其中一个是0向量，共线的情况下可以解释为向量间的夹角为0
        if ((a1 < 0 && a4 > 0) || (a1 == 0 && a4 > 0) || (a1 < 0 && a4 == 0) || (a1 == 0 && a4 == 0))
        {
            return 1;
        }
        //返回2的情况有：
        //v2、v3共线且同方向（两向量点积大于0则同方向）
        else if (a4 >= 0 && a1 > 0 && a3 < 0)
        {
            return 2;
        }
        //返回3的情况有：
        //v1与v2方向相反
        else if (a1 <= 0 && a2 > 0 && a4 < 0)
        {
            return 3;
        }
        //返回4的情况有:
        //v1,v3;v2,v3同向
        else if (a1 >= 0 && a3 >= 0)
        {
            return 4;
        }
        //返回5的情况有:
        //v1与v2的旋转中v3;v2;v1的关系为一个三角形
        else if (a2 <= 0 && a4 <= 0)
        {
            return 5;
        }
        //返回8的时候就是两个向量相交时出现的情况
        else if (a1 > 0 && a4 < 0)
        {
            return 8;

        }
        // The caller treats 0 the same as 8: the funnel stays as it is and the scan moves to the
        // next portal.
        return 0;
    }

    private void ComputeBreakPoints(ref Vector3[] centerpoints, ref int[,] joinedgeid1, ref int[,] joinedgeid2, Vector3[] points, ref Vector3 srcpoint, ref Vector3 despoint, ref int[] path)
    {
        // path holds face indices, and joinedgeid1/2[f, g] hold the two vertex indices of the edge
        // shared by faces f and g. Portal k therefore lies between path[k] and path[k+1], giving
        // path.Length - 1 portals. path needs at least two entries, because portal 0 is read
        // before the loop.
        int nodeCount = path.Length - 1;

        // rightIndex is the portal being scanned. rightindex records where the leftpoint side last
        // tightened and leftindex where the rightpoint side did; emitting a corner rewinds the
        // scan to that portal.
        int rightIndex = 0;
        int rightindex = 0;
        int leftindex = 0;
        //最开始的目标点
        breakpoints.Add(srcpoint);
        passfaces.Add(0); //保存跨越每个端点的面
        // true means leftpoint and rightpoint form a live funnel from the newest corner; false
        // makes the next step rebuild both sides from portal rightIndex.
        bool isReset = true;

        int vertleft = 0; 
        int vertright = 0; 
        Vector3 leftpoint = new Vector3();
        Vector3 rightpoint = new Vector3();
        //从源点开始的线段法矢量
        vertleft = joinedgeid1[path[0], path[1]]; //左顶点
        vertright = joinedgeid2[path[0], path[1]]; //右顶点
        leftpoint = points[vertleft] - breakpoints[0]; //leftpoint[i]是从源点到左顶点的矢量
        rightpoint = points[vertright] - breakpoints[0]; //rightpoint[i]是从源点到右顶点的矢量

        Vector3 leftvertex = points[vertleft]; //记录下对应点
        Vector3 rightvertex = points[vertright];
        Vector3 leftvertexTemp = points[vertleft]; //记录上一个
        Vector3 rightvertexTemp = points[vertright];
        // The sides are swapped so that isleft(leftpoint, rightpoint) is never -1;
        // BelongSituation's tests depend on this order.
        if (isleft(leftpoint, rightpoint) == -1)
        {

            Vector3 temp = leftpoint;
            leftpoint = rightpoint;
            rightpoint = temp;
            leftvertex = points[vertright];
            rightvertex = points[vertleft];
        }

        
        while (rightIndex <= nodeCount)
        {
            // At the last portal the funnel is closed against des. If des lies beyond one side,
            // that side's vertex becomes a corner and the scan rewinds. Otherwise des is visible
            // from the newest corner and ends the list.
            if (rightIndex >= nodeCount - 1)
            {
                if (isReset)
                {
                    Vector3 tmp = despoint - breakpoints[breakpoints.Count - 1];
                    if (isleft(leftpoint, rightpoint) == 0)
                    {
                        // Collinear sides leave no opening, so the vertex of the shorter or equal
                        // side becomes the corner.
                        if (Vector3.Magnitude(leftpoint) <= Vector3.Magnitude(rightpoint))
                        {
                            breakpoints.Add(leftvertex);
                            passfaces.Add(rightindex);
                            rightIndex = rightindex;
                            isReset = false;
                            // If the rewind lands on the last portal itself, des follows at once;
                            // otherwise the loop resumes from that portal with isReset false.
                            if (rightIndex == nodeCount - 1)
                            {
                                breakpoints.Add(despoint);
                                passfaces.Add(nodeCount);
                                break;
                            }
                        }
                        else
                        {
                            breakpoints.Add(rightvertex);
                            passfaces.Add(leftindex);
                            rightIndex = leftindex;
                            isReset = false;
                            if (rightIndex == nodeCount - 1)
                            {
                                breakpoints.Add(despoint);
                                passfaces.Add(nodeCount);
                                break;
                            }
                        }
                    }
                    else if (isleft(tmp, leftpoint) == 1)
                    {
                        breakpoints.Add(leftvertex);
                        passfaces.Add(rightindex);
                        rightIndex = rightindex;
                        isReset = false;
                        if (rightIndex == nodeCount - 1)
                        {
                            breakpoints.Add(despoint);
                            passfaces.Add(nodeCount);
                            break;
                        }
                    }
                    else if (isleft(rightpoint, tmp) == 1)
                    {
                        breakpoints.Add(rightvertex);
                        passfaces.Add(leftindex);
                        rightIndex = leftindex;
                        isReset = false;
                        if (rightIndex == nodeCount - 1)
                        {
                            breakpoints.Add(despoint);
                            passfaces.Add(nodeCount);
                            break;
                        }
                    }
                    else
                    {
                        breakpoints.Add(despoint);
                        passfaces.Add(nodeCount);
                        break;
                    }
                }
                else
                {
                    // With no live funnel, des is joined straight to the newest corner.
                    breakpoints.Add(despoint);
                    passfaces.Add(nodeCount);
                    break;
                }
            }
            else
            {

                // After a corner or a skipped portal, both sides are rebuilt from portal
                // rightIndex relative to the newest corner.
                if (!isReset)
                {
                    vertleft = joinedgeid1[path[rightIndex], path[rightIndex + 1]];
                    vertright = joinedgeid2[path[rightIndex], path[rightIndex + 1]];

                    leftpoint = points[vertleft] - breakpoints[breakpoints.Count - 1];
                    rightpoint = points[vertright] - breakpoints[breakpoints.Count - 1];

                    leftvertex = points[vertleft];
                    rightvertex = points[vertright];

                }
                // A side with zero length in x and z means the corner sits on that portal vertex
                // and gives no direction, so the portal is skipped.
                if (leftpoint.x.Equals(0) && leftpoint.z.Equals(0))
                {
                    rightIndex++;
                    rightindex = rightIndex;
                    leftindex = rightIndex;
                    isReset = false;
                }
                else if (rightpoint.x.Equals(0) && rightpoint.z.Equals(0))
                {
                    rightIndex++;
                    rightindex = rightIndex;
                    leftindex = rightIndex;
                    isReset = false;
                }
                else
                {

                    if (isleft(leftpoint, rightpoint) == -1)
                    {
                        Vector3 temp = leftpoint;
                        leftpoint = rightpoint;
                        rightpoint = temp;
                        leftvertex = points[vertright];
                        rightvertex = points[vertleft];
                    }


                    // Collinear sides bound nothing, so the scan moves on and rebuilds from the
                    // next portal.
                    if (isleft(leftpoint, rightpoint) == 0)
                    {
                        rightIndex++;
                        rightindex = rightIndex;
                        leftindex = rightIndex;
                        isReset = false;
                        continue;
                    }
                    else
                    {
                        // This branch runs only while rightIndex < nodeCount - 1, so after the
                        // increment path[rightIndex + 1] is still in range.
                        rightIndex++;
                        vertleft = joinedgeid1[path[rightIndex], path[rightIndex + 1]];
                        vertright = joinedgeid2[path[rightIndex], path[rightIndex + 1]];
                        Vector3 tmpLeftpoint = points[vertleft] - breakpoints[breakpoints.Count - 1];
                        Vector3 tmprightpoint = points[vertright] - breakpoints[breakpoints.Count - 1];
                        leftvertexTemp = points[vertleft];
                        rightvertexTemp = points[vertright];


                        if (isleft(tmpLeftpoint, tmprightpoint) == -1)
                        {
                            Vector3 temp = tmpLeftpoint;
                            tmpLeftpoint = tmprightpoint;
                            tmprightpoint = temp;
                            leftvertexTemp = points[vertright];
                            rightvertexTemp = points[vertleft];
                        }

                        // 1 tightens both sides, 2 only rightpoint and 3 only leftpoint. 4 and 5
                        // emit the vertex behind leftpoint or rightpoint as a corner and rewind to
                        // the portal recorded for that side.
                        switch (BelongSituation(leftpoint, rightpoint, ref tmpLeftpoint, ref tmprightpoint))
                        {
                            case 1:
                                leftpoint = tmpLeftpoint;
                                rightpoint = tmprightpoint;
                                rightindex = rightIndex;
                                leftindex = rightIndex;
                                isReset = true;
                                leftvertex = leftvertexTemp;
                                rightvertex = rightvertexTemp;
                                break;
                            case 2:
                                rightpoint = tmprightpoint;
                                leftindex = rightIndex;
                                isReset = true;
                                rightvertex = rightvertexTemp;
                                break;
                            case 3:
                                leftpoint = tmpLeftpoint;
                                leftvertex = leftvertexTemp;
                                rightindex = rightIndex;
                                isReset = true;
                                break;
                            case 4:
                                breakpoints.Add(leftvertex);
                                passfaces.Add(rightindex);
                                rightIndex = rightindex;
                                isReset = false;
                                break;
                            case 5:
                                breakpoints.Add(rightvertex);
                                passfaces.Add(leftindex);
                                rightIndex = leftindex;
                                isReset = false;
                                break;
                            case 8:
                                break;
                            default:
                                break;
                        }
                    }
                }
            }
        }
    }

    private void ComputePasspoints(ref int[,] joinedgeid1, ref int[,] joinedgeid2, Vector3[] points, ref int[] path)
    {
        // passpoints starts at the first corner, tagged with face path[0]; each corner pair is
        // then filled in.
        passpoints.Add(breakpoints[0]); //拐点
        passpointsfaces.Add(path[0]);
        for (int i = 1; i < breakpoints.Count; i++)
        {
            //查找拐点和之前拐点的面集

            int passfacestemp1 = passfaces[i - 1];
            int passfacestemp2 = passfaces[i];
            for (int j = passfacestemp1; j < passfacestemp2; j++)
            {
                //根据面集的边以及两个拐点跟该边判断交点
                int index1 = path[j];
                int index2 = path[j + 1];
                int facetemp1 = joinedgeid1[index1, index2];
                int facetemp2 = joinedgeid2[index1, index2];
                Vector3 position1 = points[facetemp1];
                Vector3 position2 = points[facetemp2];

                Vector3 position3 = breakpoints[i - 1];
                Vector3 position4 = breakpoints[i];

                //参数化直线公式法 求直线相交
                float t1 = (position3.x - position1.x) * (position4.z - position1.z) - (position3.z - position1.z) * (position4.x - position1.x);
                float t2 = (position3.x - position2.x) * (position4.z - position2.z) - (position3.z - position2.z) * (position4.x - position2.x);
                if (t1 * t2 >= 0)
                {
                    continue;
                }
                // t3 and t4 do the same for the corner ends against the edge, with t4 derived from
                // the other three values instead of a fourth cross product.
                float t3 = (position1.x - position3.x) * (position2.z - position3.z) - (position1.z - position3.z) * (position2.x - position3.x);
                float t4 = t3 + t1 - t2;
                if (t3 * t4 >= 0)
                {
                    continue;
                }
                // t is the fraction along the corner segment. For corners (0,0)→(2,0) and edge
                // (1,-1)-(1,1) in (x, z): t1=-2, t2=2, t3=2, t4=-2, t=2/4=0.5, crossing (1,0).
                float t = t3 / (t2 - t1);
                float p1 = t * (position4.x - position3.x);
                float p2 = t * (position4.z - position3.z);

                float x = position3.x + p1;
                float z = position3.z + p2;

                // Height defaults to the edge midpoint. For an edge longer than 0.001 it is
                // interpolated by horizontal distance: ends at y=0 and y=2 with the crossing
                // halfway give y=1.
                float CrossVertex = (position1.y + position2.y) / 2;
                float distance1 = Mathf.Sqrt((position2.x - position1.x) * (position2.x - position1.x) + (position2.z - position1.z) * (position2.z - position1.z));//勾股定理求出三角形边长
                if (distance1 > 0.001)
                {
                    float distance2 = Mathf.Sqrt((x - position1.x) * (x - position1.x) + (z - position1.z) * (z - position1.z));
                    float proportion = distance2 / Mathf.Sqrt((position2.x - position1.x) * (position2.x - position1.x) + (position2.z - position1.z) * (position2.z - position1.z));
                    CrossVertex = position1.y + proportion * (position2.y - position1.y);
                }

                passpoints.Add(new Vector3(x, CrossVertex, z));
                // A crossing is tagged with the face before that portal, path[j]; the corner after
                // the loop gets path[passfaces[i]].
                passpointsfaces.Add(path[j]);
            }
            passpoints.Add(breakpoints[i]);
            passpointsfaces.Add(path[passfacestemp2]);
        }
    }

    private void AsAndSmooth(ref ExtractObj r, ref ExtractGraph g,ref ExtractRectMesh rm, Vector3 src, Vector3 des)
    {
        // Different faces need a face path; the same face gives the straight two-point result at
        // the bottom.
        if (start != finish)
        {

            pathFinder = new FindPath(ref g.distance, ref g.Joinface, ref g.centerpoints, start, finish);
            if (pathFinder.isreach)
            {
                ComputeBreakPoints(ref g.centerpoints, ref g.joinedgeid1, ref g.joinedgeid2, r.mesh.vertices, ref src, ref des, ref pathFinder.path);
                ComputePasspoints(ref g.joinedgeid1, ref g.joinedgeid2, r.mesh.vertices, ref pathFinder.path);
                srcisloc = true;
            }
            // If finish was not reached but a partial face path exists, finish becomes face
            // mindisindex and des is passed by reference to ComputeNearPoint for that face. If
            // nothing was reached and path has one face or none, no points are added and the lists
            // stay empty.
            if (!pathFinder.isreach && pathFinder.path.Length > 1)
            {
                ComputeNearest.ComputeNearPoint(ref des, ref r.mesh, 3 * pathFinder.mindisindex);
                finish = pathFinder.mindisindex;
                if (start != finish)
                {
                    ComputeBreakPoints(ref g.centerpoints, ref g.joinedgeid1, ref g.joinedgeid2, r.mesh.vertices, ref src, ref des, ref pathFinder.path);
                    ComputePasspoints(ref g.joinedgeid1, ref g.joinedgeid2, r.mesh.vertices, ref pathFinder.path);
                    srcisloc = true;
                }
                else
                {
                    breakpoints.Add(src);
                    breakpoints.Add(des);
                    passpoints.Add(src);
                    passpoints.Add(des);
                    passpointsfaces.Add(start);
                    passpointsfaces.Add(finish);
                    srcisloc = true;
                }
            }
        }
        else
        {
            // start equals finish: src and des are joined directly, tagged with that one face.
            breakpoints.Add(src);
            breakpoints.Add(des);
            passpoints.Add(src);
            passpoints.Add(des);
            passpointsfaces.Add(start);
            passpointsfaces.Add(finish);
            srcisloc = true;
        }
    }

    private void FindPath(ref ExtractObj r, ref ExtractGraph g,ref ExtractRectMesh rm,ref Vector3 src,ref Vector3 des)
    {

        // The start face comes from moveface, and is located from src only while srcisloc is still
        // false.
        start = moveface;
        if(!srcisloc)
        start =ComputeNearest.ComputeLocation(ref src, x1, z1, ref rm, ref r.mesh, ref g,false, ref des, start);
        // The destination is looked up in the start's cluster, so an unlocated start is moved to its nearest triangle first.
        if (start == -1)
        {
            // src is passed by reference down from the caller, so replacing it with the nearest
            // point also changes the caller's variable.
            ComputeNearest m = new ComputeNearest(ref g, ref r.mesh, ref rm.rectmesh, ref src, ref z1, ref x1, ref rm.blockZsize, ref rm.blockXsize,ref start,true);
            src = m.nearestpoint;
            start = m.nearestindex;
        }
        // With no start face the end is not looked up, and finish stays -1.
        finish = start == -1 ? -1 : ComputeNearest.ComputeLocation(ref des, x1, z1, ref rm, ref r.mesh, ref g,true, ref des, start);
        
        //如果极限情况找不到原点或者终点的最近点，本来想用暴力法求，碰到flat不起作用，算了
        if (start != -1 && finish != -1)
        {
            AsAndSmooth(ref r, ref g,ref rm, src, des);
        }
        else if (start != -1)
        {
            if (finish == -1)
            {
                // An end that was not found is moved to the nearest point and face in the same way
                // as the start.
                ComputeNearest n = new ComputeNearest(ref g, ref r.mesh, ref rm.rectmesh, ref des, ref z1, ref x1, ref rm.blockZsize, ref rm.blockXsize, ref start, false);
                des = n.nearestpoint;
                finish = n.nearestindex;

            }
            // If either face is still -1, nothing is computed and the result lists stay empty.
            if (start != -1 && finish != -1)
            {
                AsAndSmooth(ref r, ref g, ref rm, src, des);
            }
        }
    }
}
