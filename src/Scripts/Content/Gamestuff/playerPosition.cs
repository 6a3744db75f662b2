using UnityEngine;

/// <summary>
/// Player position.
/// </summary>
[System.Serializable]
public class playerPosition
{
	/// <summary>
	/// Only x, z and the Y rotation are stored; height is not saved.
	/// </summary>
	public float x;
	public float z;
	public float rotY;

	public bool isInCity;
}
