/*
 * Placement point with a Quaternion rotation, a radius and a PointType.
 */
using UnityEngine;

/// <summary>
/// Point.
/// </summary>
[System.Serializable]
public class Point
{
	public Vector3 position;
	public Quaternion rotation;
	public float radius;
	public PointType pointType;
}
