using UnityEngine;
using System.Collections.Generic;

// The four walls of the current room, seen from inside: m_Width along x, m_Height along y, m_Length along z, from the object's origin.
// It takes its size from the current room (its spaces times the pot marker's size, as LoadManager places them).
public class ProcRoom : MonoBehaviour
{
    public float m_Width;
    public float m_Length;
    public float m_Height = 1.0f;

    private Vector3 builtSize = -Vector3.one;

    void Awake()
    {
        Vector2 size = CurrentRoomSize();
        m_Width = size.x;
        m_Length = size.y;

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
        Vector3 farCorner = right + forward;

        ProcCube.BuildQuad(vertices, uvs, triangles, Vector3.zero, up, right);
        ProcCube.BuildQuad(vertices, uvs, triangles, Vector3.zero, forward, up);
        ProcCube.BuildQuad(vertices, uvs, triangles, farCorner, up, -right);
        ProcCube.BuildQuad(vertices, uvs, triangles, farCorner, -forward, up);

        ProcCube.SetMesh(gameObject, ProcCube.ToMesh("ProcRoom", vertices, uvs, triangles));
    }

    // The current room's floor: its spaces times the pot marker's size, as LoadManager places them (x = width, y = length).
    public static Vector2 CurrentRoomSize()
    {
        RoomMap room = GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber];
        ProcCube markerPot = GameObject.FindGameObjectWithTag("MarkerPot").GetComponent<ProcCube>();
        return new Vector2(room.roomGrowSpacesSizeX * markerPot.length + 0.5f, room.roomGrowSpacesSizeZ * markerPot.height + 0.5f);
    }
}
