using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A triangle mesh in half-edge form: each triangle is a face whose three half edges run around
/// it (next), and a half edge's pair is the opposite half edge of the triangle across that side
/// (null on the mesh's border). Faces are numbered as the mesh's triangles.
/// </summary>
public class HalfMesh
{
    public List<HalfFace> faces = new List<HalfFace>();
    private List<HalfVert> verts = new List<HalfVert>();
    private Vector3[] vertices;

    // The face each half edge belongs to.
    private Dictionary<HalfEdge, int> edgeFaces = new Dictionary<HalfEdge, int>();

    /// <summary>
    /// Builds the half edges of the mesh's triangles and pairs the ones that join the same two
    /// vertices in opposite directions.
    /// </summary>
    public HalfMesh(Mesh mesh)
    {
        vertices = mesh.vertices;
        int[] triangles = mesh.triangles;
        for (int i = 0; i < vertices.Length; i++)
        {
            HalfVert vert = new HalfVert();
            vert.vertexID = i;
            verts.Add(vert);
        }

        Dictionary<long, HalfEdge> byVerts = new Dictionary<long, HalfEdge>();
        for (int f = 0; f + 2 < triangles.Length; f += 3)
        {
            HalfFace face = new HalfFace();
            HalfEdge[] edges = new HalfEdge[3];
            for (int k = 0; k < 3; k++)
            {
                edges[k] = new HalfEdge();
                edges[k].srcVert = verts[triangles[f + k]];
                edges[k].dstVert = verts[triangles[f + (k + 1) % 3]];
                if (null == edges[k].srcVert.edge)
                {
                    edges[k].srcVert.edge = edges[k];
                }
            }
            for (int k = 0; k < 3; k++)
            {
                edges[k].next = edges[(k + 1) % 3];
                edgeFaces[edges[k]] = faces.Count;

                HalfEdge other;
                if (byVerts.TryGetValue(Key(edges[k].dstVert.vertexID, edges[k].srcVert.vertexID), out other) && null == other.pair)
                {
                    edges[k].pair = other;
                    other.pair = edges[k];
                }
                byVerts[Key(edges[k].srcVert.vertexID, edges[k].dstVert.vertexID)] = edges[k];
            }
            face.edge = edges[0];
            faces.Add(face);
        }
    }

    /// <summary>
    /// The number of the face the half edge belongs to; -1 for an edge of no face here.
    /// </summary>
    public int ComputeAdjoin(HalfEdge edge)
    {
        int face;
        if (null != edge && edgeFaces.TryGetValue(edge, out face))
        {
            return face;
        }
        return -1;
    }

    /// <summary>
    /// The centre (mean of the three corners) of the face the half edge belongs to.
    /// </summary>
    public Vector3 ComputeCenter(HalfEdge edge)
    {
        Vector3 a = vertices[edge.srcVert.vertexID];
        Vector3 b = vertices[edge.next.srcVert.vertexID];
        Vector3 c = vertices[edge.next.next.srcVert.vertexID];
        return (a + b + c) / 3f;
    }

    static long Key(int src, int dst)
    {
        return ((long)src << 32) | (uint)dst;
    }
}
