using UnityEngine;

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

        ProcCube.SetMesh(gameObject, ProcCube.BoxMesh("ProcRoomCube", Vector3.zero, builtSize));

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
}
