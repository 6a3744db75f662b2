using UnityEngine;

/// <summary>
/// Roof space.
/// </summary>
[System.Serializable]
public class RoofSpace
{
	/// <summary>
	/// Holds a single Device, which is null until assigned.
	/// </summary>
	public Device device;
}
