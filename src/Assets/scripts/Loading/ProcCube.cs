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
        if (builtSize != new Vector3(length, width, height))
        {
            BuildMesh();
        }
    }

    void BuildMesh()
    {
        builtSize = new Vector3(length, width, height);

        List<Vector3> vertices = new List<Vector3>();
        List<Vector2> uvs = new List<Vector2>();
        List<int> triangles = new List<int>();

        Vector3 right = Vector3.right * length;
        Vector3 up = Vector3.up * width;
        Vector3 forward = Vector3.forward * height;
        Vector3 nearCorner = -(right + up + forward) / 2.0f;
        Vector3 farCorner = (right + up + forward) / 2.0f;

        BuildQuad(vertices, uvs, triangles, nearCorner, forward, right);
        BuildQuad(vertices, uvs, triangles, nearCorner, right, up);
        BuildQuad(vertices, uvs, triangles, nearCorner, up, forward);
        BuildQuad(vertices, uvs, triangles, farCorner, -right, -forward);
        BuildQuad(vertices, uvs, triangles, farCorner, -up, -right);
        BuildQuad(vertices, uvs, triangles, farCorner, -forward, -up);

        Mesh mesh = new Mesh();
        mesh.name = "ProcCube";
        mesh.vertices = vertices.ToArray();
        mesh.uv = uvs.ToArray();
        mesh.triangles = triangles.ToArray();

        MeshFilter filter = GetComponent<MeshFilter>();
        if (filter != null)
        {
            filter.mesh = mesh;
        }
    }

    // One face: the corner, then along both directions; the face looks along Cross(lengthDir, widthDir).
    static void BuildQuad(List<Vector3> vertices, List<Vector2> uvs, List<int> triangles, Vector3 corner, Vector3 widthDir, Vector3 lengthDir)
    {
        int first = vertices.Count;

        vertices.Add(corner);
        vertices.Add(corner + lengthDir);
        vertices.Add(corner + lengthDir + widthDir);
        vertices.Add(corner + widthDir);

        uvs.Add(new Vector2(0.0f, 0.0f));
        uvs.Add(new Vector2(0.0f, 1.0f));
        uvs.Add(new Vector2(1.0f, 1.0f));
        uvs.Add(new Vector2(1.0f, 0.0f));

        triangles.Add(first);
        triangles.Add(first + 1);
        triangles.Add(first + 2);
        triangles.Add(first);
        triangles.Add(first + 2);
        triangles.Add(first + 3);
    }
}
