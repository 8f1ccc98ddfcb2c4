/*
 * Builds a sphere mesh from an octahedron. DrawSphere grows one shared vertex list and one index
 * list level by level, and Midpoint adds each edge's midpoint only once through a dictionary
 * cache. Every vertex is then projected onto the sphere to fill positions, normals and UVs before
 * the mesh is assigned to the MeshFilter.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Builds a sphere mesh into this object's MeshFilter by subdividing an octahedron: each level splits
/// every triangle into four, then all vertices are pushed out to the radius.
/// </summary>
[RequireComponent(typeof(MeshFilter))]
public class DrawOctahedronSphere : MonoBehaviour
{
    public void DrawSphere(int subdivisions, float radius)
    {
        // Six unit axis points. The top four triangles fan around index 0 (up) and the bottom four
        // around index 5 (down).
        List<Vector3> vertices = new List<Vector3>
        {
            Vector3.up, Vector3.forward, Vector3.left, Vector3.back, Vector3.right, Vector3.down
        };
        List<int> triangles = new List<int>
        {
            0, 1, 4,  0, 2, 1,  0, 3, 2,  0, 4, 3,
            5, 4, 1,  5, 1, 2,  5, 2, 3,  5, 3, 4
        };
        // The cache lives across all levels and is keyed by unordered index pairs, so an edge
        // shared by two triangles gets one midpoint vertex.
        Dictionary<long, int> midpoints = new Dictionary<long, int>();
        for (int level = 0; level < subdivisions; ++level)
        {
            List<int> next = new List<int>(triangles.Count * 4);
            for (int i = 0; i < triangles.Count; i += 3)
            {
                int a = triangles[i], b = triangles[i + 1], c = triangles[i + 2];
                int ab = Midpoint(vertices, midpoints, a, b);
                int bc = Midpoint(vertices, midpoints, b, c);
                int ca = Midpoint(vertices, midpoints, c, a);
                // Three corner triangles plus the central one (ab, bc, ca), keeping the parent's
                // winding. Level 0 has 8 triangles and 6 vertices; one level gives 32 triangles
                // and 18 vertices (6 plus one per each of the 12 edges).
                next.AddRange(new int[] { a, ab, ca, ab, b, bc, ca, bc, c, ab, bc, ca });
            }
            triangles = next;
        }

        Vector3[] positions = new Vector3[vertices.Count];
        Vector3[] normals = new Vector3[vertices.Count];
        Vector2[] uv = new Vector2[vertices.Count];
        for (int i = 0; i < vertices.Count; ++i)
        {
            Vector3 n = vertices[i].normalized;
            normals[i] = n;
            positions[i] = n * radius;
            // Longitude maps to u and latitude to v, both within 0 to 1. For example, forward
            // (0,0,1) gives (0.5, 0.5), and up gives v = asin(1)/π + 0.5 = 1.
            uv[i] = new Vector2(Mathf.Atan2(n.x, n.z) / (2f * Mathf.PI) + 0.5f, Mathf.Asin(n.y) / Mathf.PI + 0.5f);
        }

        Mesh mesh = new Mesh();
        mesh.name = "OctahedronSphere";
        mesh.vertices = positions;
        mesh.normals = normals;
        mesh.uv = uv;
        mesh.triangles = triangles.ToArray();
        mesh.RecalculateBounds();
        GetComponent<MeshFilter>().mesh = mesh;
    }

    static int Midpoint(List<Vector3> vertices, Dictionary<long, int> cache, int a, int b)
    {
        // The smaller index goes in the upper 32 bits and the (uint) cast stops sign extension, so
        // the pair (3,7) yields the same key in either order.
        long key = a < b ? ((long)a << 32) | (uint)b : ((long)b << 32) | (uint)a;
        int index;
        if (!cache.TryGetValue(key, out index))
        {
            index = vertices.Count;
            vertices.Add((vertices[a] + vertices[b]).normalized);
            cache[key] = index;
        }
        return index;
    }
}
