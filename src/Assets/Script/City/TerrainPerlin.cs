/*
 * Builds the ground mesh once in Awake and again in any Update where the width or segment count no
 * longer matches the values of the last build. Each build hands the same new mesh to the object's
 * MeshFilter and MeshCollider, each only when that component exists.
 */
using UnityEngine;

// A square ground mesh of m_Width, centred on the object, with m_SegmentCount segments a side; the heights come from Perlin noise.
public class TerrainPerlin : MonoBehaviour
{
	public float m_Width = 200.0f;
	public int m_SegmentCount = 40;

	private float m_Height = 1.0f;
	private float m_NoiseScale = 0.05f;

	/// <summary>
	/// Both are set at the start of each build to the values it used, so Update rebuilds only after
	/// one of the two public fields changes.
	/// </summary>
	private float builtWidth = -1.0f;
	private int builtSegmentCount = -1;

	void Awake()
	{
		BuildMesh();
	}

	void Update()
	{
		if (builtWidth != m_Width || builtSegmentCount != m_SegmentCount)
		{
			BuildMesh();
		}
	}

	void BuildMesh()
	{
		builtWidth = m_Width;
		builtSegmentCount = m_SegmentCount;

		// A count of zero or below still builds one segment. For example, width 200 with 40
		// segments gives 41 × 41 = 1681 vertices, cells 5 units wide, and corners at ±100.
		int segments = Mathf.Max(1, m_SegmentCount);
		float segmentSize = m_Width / segments;
		float offset = m_Width / 2.0f;

		Vector3[] vertices = new Vector3[(segments + 1) * (segments + 1)];
		Vector2[] uvs = new Vector2[vertices.Length];
		int[] triangles = new int[segments * segments * 6];

		for (int z = 0; z <= segments; z++)
		{
			for (int x = 0; x <= segments; x++)
			{
				float posX = x * segmentSize;
				float posZ = z * segmentSize;
				float posY = Mathf.PerlinNoise(posX * m_NoiseScale, posZ * m_NoiseScale) * m_Height;

				vertices[z * (segments + 1) + x] = new Vector3(posX - offset, posY, posZ - offset);
				uvs[z * (segments + 1) + x] = new Vector2((float)x / segments, (float)z / segments);
			}
		}

		int t = 0;
		for (int z = 0; z < segments; z++)
		{
			for (int x = 0; x < segments; x++)
			{
				// above is the vertex one row further in z. Each cell becomes two triangles:
				// first, above, above+1, and first, above+1, first+1.
				int first = z * (segments + 1) + x;
				int above = first + segments + 1;

				triangles[t++] = first;
				triangles[t++] = above;
				triangles[t++] = above + 1;
				triangles[t++] = first;
				triangles[t++] = above + 1;
				triangles[t++] = first + 1;
			}
		}

		Mesh mesh = new Mesh();
		mesh.name = "TerrainPerlin";
		mesh.vertices = vertices;
		mesh.uv = uvs;
		mesh.triangles = triangles;
		mesh.RecalculateNormals();

		MeshFilter filter = GetComponent<MeshFilter>();
		if (filter != null)
		{
			filter.mesh = mesh;
		}

		MeshCollider meshCollider = GetComponent<MeshCollider>();
		if (meshCollider != null)
		{
			meshCollider.sharedMesh = mesh;
		}
	}
}
