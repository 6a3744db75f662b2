using UnityEngine;
using System.Collections.Generic;

// A box mesh from the object's origin: m_Width along x, m_Height along y, m_Length along z; with a fitting box collider if asked.
public class ProcRoomCube : MonoBehaviour
{
    public float m_Width = 1.0f;
    public float m_Length = 1.0f;
    public float m_Height = 1.0f;
    public bool addBoxCollider;

    private Vector3 builtSize = -Vector3.one;

    void Awake()
    {
        BuildMesh();
    }

    void Update()
    {
        if (builtSize != new Vector3(m_Width, m_Height, m_Length))
        {
            BuildMesh();
        }
    }

    void BuildMesh()
    {
        builtSize = new Vector3(m_Width, m_Height, m_Length);

        List<Vector3> vertices = new List<Vector3>();
        List<Vector2> uvs = new List<Vector2>();
        List<int> triangles = new List<int>();

        Vector3 right = Vector3.right * m_Width;
        Vector3 up = Vector3.up * m_Height;
        Vector3 forward = Vector3.forward * m_Length;
        Vector3 farCorner = right + up + forward;

        BuildQuad(vertices, uvs, triangles, Vector3.zero, forward, right);
        BuildQuad(vertices, uvs, triangles, Vector3.zero, right, up);
        BuildQuad(vertices, uvs, triangles, Vector3.zero, up, forward);
        BuildQuad(vertices, uvs, triangles, farCorner, -right, -forward);
        BuildQuad(vertices, uvs, triangles, farCorner, -up, -right);
        BuildQuad(vertices, uvs, triangles, farCorner, -forward, -up);

        Mesh mesh = new Mesh();
        mesh.name = "ProcRoomCube";
        mesh.vertices = vertices.ToArray();
        mesh.uv = uvs.ToArray();
        mesh.triangles = triangles.ToArray();

        MeshFilter filter = GetComponent<MeshFilter>();
        if (filter != null)
        {
            filter.mesh = mesh;
        }

        if (addBoxCollider)
        {
            BoxCollider boxCollider = GetComponent<BoxCollider>();
            if (boxCollider == null)
            {
                boxCollider = gameObject.AddComponent<BoxCollider>();
            }
            boxCollider.center = builtSize / 2.0f;
            boxCollider.size = builtSize;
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
