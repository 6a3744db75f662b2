/*
 * Builds a box mesh for the object's MeshFilter on Awake, and again in any frame where length,
 * width or height changed, always centred on the object. BoxMesh has BuildQuad add six faces to
 * shared vertex, UV and triangle lists, and ToMesh turns those lists into a Mesh with normals.
 */
using UnityEngine;
using System.Collections.Generic;

// A box mesh centred on the object: length along x, width along y, height along z.
public class ProcCube : MonoBehaviour
{
    public float length = 1.0f;
    public float width = 1.0f;
    public float height = 1.0f;

    private Vector3 builtSize = -Vector3.one;

    void Awake()
    {
        BuildMesh();
    }

    void Update()
    {
        // Unity's Vector3 inequality tolerates differences below about 0.00001, so smaller edits
        // to the fields don't rebuild.
        if (builtSize != new Vector3(length, width, height))
        {
            BuildMesh();
        }
    }

    void BuildMesh()
    {
        builtSize = new Vector3(length, width, height);
        // Minus half the size is the lowest corner: for 2×1×4 the box runs from (-1,-0.5,-2) to
        // (1,0.5,2).
        SetMesh(gameObject, BoxMesh("ProcCube", -builtSize / 2.0f, builtSize));
    }

    // A box from the corner, size.x along x, size.y along y, size.z along z; its faces look out.
    public static Mesh BoxMesh(string name, Vector3 corner, Vector3 size)
    {
        List<Vector3> vertices = new List<Vector3>();
        List<Vector2> uvs = new List<Vector2>();
        List<int> triangles = new List<int>();

        Vector3 right = Vector3.right * size.x;
        Vector3 up = Vector3.up * size.y;
        Vector3 forward = Vector3.forward * size.z;
        Vector3 farCorner = corner + size;

        // Three faces start at the lowest corner and three at the far one. The first lies on the
        // bottom and looks along Cross(right, forward) = (0,-1,0). Each face has its own four
        // vertices (24 vertices and 36 indices in all), so RecalculateNormals keeps the edges
        // sharp.
        BuildQuad(vertices, uvs, triangles, corner, forward, right);
        BuildQuad(vertices, uvs, triangles, corner, right, up);
        BuildQuad(vertices, uvs, triangles, corner, up, forward);
        BuildQuad(vertices, uvs, triangles, farCorner, -right, -forward);
        BuildQuad(vertices, uvs, triangles, farCorner, -up, -right);
        BuildQuad(vertices, uvs, triangles, farCorner, -forward, -up);

        return ToMesh(name, vertices, uvs, triangles);
    }

    public static Mesh ToMesh(string name, List<Vector3> vertices, List<Vector2> uvs, List<int> triangles)
    {
        Mesh mesh = new Mesh();
        mesh.name = name;
        mesh.vertices = vertices.ToArray();
        mesh.uv = uvs.ToArray();
        mesh.triangles = triangles.ToArray();
        mesh.RecalculateNormals();
        return mesh;
    }

    public static void SetMesh(GameObject go, Mesh mesh)
    {
        MeshFilter filter = go.GetComponent<MeshFilter>();
        // Without a MeshFilter the mesh is built but never shown.
        if (filter != null)
        {
            filter.mesh = mesh;
        }
    }

    // One face: the corner, then along both directions; the face looks along Cross(lengthDir, widthDir).
    public static void BuildQuad(List<Vector3> vertices, List<Vector2> uvs, List<int> triangles, Vector3 corner, Vector3 widthDir, Vector3 lengthDir)
    {
        // Indices are offset by the vertices already added, so many quads can fill the same lists.
        int first = vertices.Count;

        vertices.Add(corner);
        vertices.Add(corner + lengthDir);
        vertices.Add(corner + lengthDir + widthDir);
        vertices.Add(corner + widthDir);

        uvs.Add(new Vector2(0.0f, 0.0f));
        uvs.Add(new Vector2(0.0f, 1.0f));
        uvs.Add(new Vector2(1.0f, 1.0f));
        uvs.Add(new Vector2(1.0f, 0.0f));

        // The triangles (0,1,2) and (0,2,3) split the face along the diagonal from the corner.
        triangles.Add(first);
        triangles.Add(first + 1);
        triangles.Add(first + 2);
        triangles.Add(first);
        triangles.Add(first + 2);
        triangles.Add(first + 3);
    }
}
