/*
 * At start, replaces the mesh's UVs with each vertex's local x and z, so a vertex at (2, 5, 3)
 * gets UV (2, 3).
 */
using UnityEngine;


public class ReInitMeshUV : MonoBehaviour
{
    void Start()
    {
        Mesh mesh = GetComponent<MeshFilter>().mesh;
        Vector3[] vertices = mesh.vertices;
        Vector2[] uvs = new Vector2[vertices.Length];

        for (int i = 0; i < uvs.Length; i++)
        {
            uvs[i] = new Vector2(vertices[i].x, vertices[i].z);
        }
        mesh.uv = uvs;
    }
}
