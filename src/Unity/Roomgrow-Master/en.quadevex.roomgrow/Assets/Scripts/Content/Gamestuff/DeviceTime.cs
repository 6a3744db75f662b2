using UnityEngine;

/// <summary>
/// Device time.
/// </summary>
[System.Serializable]
public class DeviceTime
{
	/// <summary>
	/// TimeSpan is a struct, so a new DeviceTime starts with a zero duration.
	/// </summary>
	public System.TimeSpan runTimeDevice;
	public float deviceValue;
}
