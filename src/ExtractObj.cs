/*
 * Builds a Unity Mesh from OBJ text. Lines starting with "v " become vertex positions. Each token
 * on an 'f' line contributes the vertex number before its first slash, so texture and normal
 * indices are dropped. All face indices go flat into the triangle list, so each face is expected
 * to list exactly three vertices.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

public class ExtractObj
{
    /// <summary>
    /// Only positions and triangles are assigned; normals and UVs are left unset.
    /// </summary>
    public Mesh mesh;  // Mesh t obtain from obj file;
    // vertices and indices are temp container for convinence;
    private List<Vector3> vertices;
    private List<int> indices;


    /*
     * description: create a mesh according obj file;
     * parameter:   string content stores all obj file information;
     */ 
    public ExtractObj(string content)
    {
        mesh = new Mesh();
        vertices = new List<Vector3>();
        indices = new List<int>();
        
        string[] lines = content.Split(new string[] { "\n" }, StringSplitOptions.None);
        foreach(string line in lines)
        {
            char[] symbols = line.ToCharArray();
            if (symbols.Length == 0) continue;
            // Requiring a space after 'v' keeps "vn" and "vt" lines out of the position list.
            if (symbols[0] == 'v' && symbols.Length > 1 && symbols[1] == ' ')
            {
                string limitline = line.Substring(2);
                string[] linedouble = limitline.Split(new char[] { ' ' });
                float x = float.Parse(linedouble[0], CultureInfo.InvariantCulture);
                float y = float.Parse(linedouble[1], CultureInfo.InvariantCulture);
                float z = float.Parse(linedouble[2], CultureInfo.InvariantCulture);
                vertices.Add(new Vector3(x, y, z));
            }
            if(symbols[0] == 'f')
            {
                int index;
                string limitline = line.Substring(2);
                string[] lineint = limitline.Split(new char[] { ' ' });
                for(int i = 0; i < lineint.Length; ++i)
                {
                    
                    // A face entry such as 1/1/1 names the vertex first.
                    index = int.Parse(lineint[i].Split('/')[0]);
                    indices.Add(index);
                }
            }
        }

        Vector3[] _vertices = new Vector3[vertices.Count];
        int[] _indices = new int[indices.Count];
        for(int i = 0; i < vertices.Count; ++i)
        {
            _vertices[i] = vertices[i];
        }
        for(int i = 0; i < indices.Count; ++i)
        {
            // OBJ vertex numbers start at 1 while Unity's start at 0, so "f 1 2 3" becomes
            // triangle 0, 1, 2.
            _indices[i] = indices[i] - 1;
        }

        // Vertices are assigned before triangles so the triangle indices refer to an array that
        // already exists.
        mesh.vertices = _vertices;
        mesh.triangles = _indices;
    }
}
