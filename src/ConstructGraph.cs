/*
 * Builds a face adjacency graph from a half-edge mesh. The constructor sizes every matrix by face
 * count and fills distance with float.MaxValue as the "no link yet" marker before calling
 * Construct. Construct walks each face's three half-edges. For every edge with a pair, it takes
 * the face index from halfmesh.ComputeAdjoin and records four things: the center-to-center
 * distance in both directions, the shared edge's vertex IDs, both faces' centers, and each face in
 * the other's Joinface list. The distance matrix doubles as the visited check, so each adjacent
 * pair is linked exactly once.
 */
using System.Collections.Generic;
using UnityEngine;


public class ConstructGraph
{
    
    /// <summary>
    /// distance[a, b] is the distance between the centers of faces a and b; it stays float.MaxValue
    /// when no paired edge joins them, and FindPath treats that as "no link".
    /// </summary>
    public float[,] distance;
    public Vector3[] centerpoints;
    /// <summary>
    /// joinedgeid1 and joinedgeid2 hold the source and destination vertexID of the shared
    /// half-edge. Both [a, b] and [b, a] get the same orientation, and pairs with no link keep 0.
    /// </summary>
    public int[,] joinedgeid1;
    public int[,] joinedgeid2;

    /// <summary>
    /// Neighbor lists keyed by face index; a face none of whose edges has a pair never gets a key
    /// here.
    /// </summary>
    public Dictionary<int, List<int>> Joinface = new Dictionary<int, List<int>>();

    public ConstructGraph(HalfMesh halfmesh)
    {
        int faceCount = halfmesh.faces.Count;
        distance = new float[faceCount , faceCount];
        centerpoints = new Vector3[faceCount];
        joinedgeid1 = new int[faceCount, faceCount];
        joinedgeid2 = new int[faceCount, faceCount];

        // InitDistance must run first, because Construct relies on float.MaxValue to tell an
        // unhandled pair from a handled one.
        InitDistance(faceCount);
        Construct(halfmesh);
    }

    // Initialize the distance between faces
    void InitDistance(int length)
    {
        // Covers the whole faceCount by faceCount matrix, including the diagonal, which no later
        // step writes.
        for(int i = 0; i < length; i++)
        {
            for(int j = 0; j < length; j++)
            {
                distance[i, j] = float.MaxValue;
            }
        }
    }

    /*
     * parameter: EdgeList, VertList, FaceList
     * halfmesh traversal, create distance array between each face
     * find all the joining faces of current face
     * examine the distance between each joining faces of current face is exists or not
     * and look at two joining edges of current face, compare their next half edge(reverse dir)
     */
    public void Construct(HalfMesh halfmesh) 
    {
        int faceCount = halfmesh.faces.Count;
        
        
        // compute distance between each face
        // faces traversal, not halfEdge
        for (int i = 0; i < faceCount; ++i)      
        {
            // Reads edge, next and next.next, so each face is treated as a triangle; a face with
            // more sides would have its extra edges ignored.
            HalfEdge currentface = halfmesh.faces[i].edge;
            // The center for face i is computed here and written again below whenever a neighbor's
            // pair edge leads back to face i.
            Vector3 temp1_center = halfmesh.ComputeCenter(currentface);
            centerpoints[i] = temp1_center;

            // A null pair means the edge lies on the mesh border, so no neighbor is recorded
            // across it.
            HalfEdge currentface1 = currentface.pair;
            HalfEdge currentface2 = currentface.next.pair;
            HalfEdge currentface3 = currentface.next.next.pair;
            if (currentface1 != null)
            {
                // join face compute        
                int face1 = halfmesh.ComputeAdjoin(currentface1);

                // if join face not been handled
                if (distance[i, face1] == float.MaxValue)
                {
                    // join face compute
                    Vector3 temp2_center = halfmesh.ComputeCenter(currentface1);
                    // centerpoints is indexed by the neighbor's face index, so this slot is filled
                    // even before the outer loop reaches that face.
                    centerpoints[face1] = temp2_center;
                    float distance_value = Vector3.Distance(temp1_center, temp2_center);
                    // Writing both directions is what prevents duplicates: if faces 0 and 3 share
                    // an edge, i = 0 sets distance[0,3] and distance[3,0]. Later, at i = 3,
                    // distance[3,0] is already finite, so that branch is skipped and neither
                    // Joinface list gets 3 or 0 twice.
                    distance[i, face1] = distance_value;
                    distance[face1, i] = distance_value;
                    // The pair edge's src and dst are stored unchanged for both orderings, so [i,
                    // face1] and [face1, i] describe the same direction.
                    joinedgeid1[i, face1] = currentface1.srcVert.vertexID;
                    joinedgeid2[i, face1] = currentface1.dstVert.vertexID;
                    joinedgeid1[face1, i] = currentface1.srcVert.vertexID;
                    joinedgeid2[face1, i] = currentface1.dstVert.vertexID;
                    // Creates the list on first use, then appends; the mirrored block below does
                    // the same for face i.
                    if (Joinface.ContainsKey(face1))
                    {
                        Joinface[face1].Add(i);
                    }
                    else
                    {
                        Joinface.Add(face1, new List<int>(new int[] { i }));
                    }
                    if (Joinface.ContainsKey(i))
                    {
                        Joinface[i].Add(face1);
                    }
                    else
                    {
                        Joinface.Add(i, new List<int>(new int[] { face1 }));
                    }
                }
            }
            // Same steps as above for the second edge of the face.
            if (currentface2 != null)
            {
                // join face compute
                int face2 = halfmesh.ComputeAdjoin(currentface2);
                // if join face not been handled
                if (distance[i, face2] == float.MaxValue)
                {
                    Vector3 temp2_center = halfmesh.ComputeCenter(currentface2);
                    centerpoints[face2] = temp2_center;
                    float distance_value2 = Vector3.Distance(temp1_center, temp2_center);
                    distance[i, face2] = distance_value2;
                    distance[face2, i] = distance_value2;
                    joinedgeid1[i, face2] = currentface2.srcVert.vertexID;
                    joinedgeid2[i, face2] = currentface2.dstVert.vertexID;
                    joinedgeid1[face2, i] = currentface2.srcVert.vertexID;
                    joinedgeid2[face2, i] = currentface2.dstVert.vertexID; 
                    if (Joinface.ContainsKey(face2))
                    {
                        Joinface[face2].Add(i);
                    }
                    else
                    {
                        Joinface.Add(face2, new List<int>(new int[] { i }));
                    }
                    if (Joinface.ContainsKey(i))
                    {
                        Joinface[i].Add(face2);
                    }
                    else
                    {
                        Joinface.Add(i, new List<int>(new int[] { face2 }));
                    }
                }
            }
            // Same steps for the third edge.
            if (currentface3 != null)
            {
                // join face compute
                int face3 = halfmesh.ComputeAdjoin(currentface3);

                // if join face not been handled
                if (distance[i, face3] == float.MaxValue)
                {
                    // join face compute
                    Vector3 temp2_center = halfmesh.ComputeCenter(currentface3);
                    centerpoints[face3] = temp2_center;
                    float distance_value3 = Vector3.Distance(temp1_center, temp2_center);
                    distance[i, face3] = distance_value3;
                    distance[face3, i] = distance_value3;
                    joinedgeid1[i, face3] = currentface3.srcVert.vertexID;
                    joinedgeid2[i, face3] = currentface3.dstVert.vertexID;
                    joinedgeid1[face3, i] = currentface3.srcVert.vertexID;
                    joinedgeid2[face3, i] = currentface3.dstVert.vertexID;
                    if (Joinface.ContainsKey(face3))
                    {
                        Joinface[face3].Add(i);
                    }
                    else
                    {
                        Joinface.Add(face3, new List<int>(new int[] { i }));
                    }
                    if (Joinface.ContainsKey(i))
                    {
                        Joinface[i].Add(face3);
                    }
                    else
                    {
                        Joinface.Add(i, new List<int>(new int[] { face3 }));
                    }
                }
            }
        }

    }
}
