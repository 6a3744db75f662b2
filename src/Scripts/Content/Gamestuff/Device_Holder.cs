using UnityEngine;

/// <summary>
/// Device holder.
/// </summary>
[System.Serializable]
public class Device_Holder
{
	/// <summary>
	/// This is the only field, and a new holder has zero capacity.
	/// </summary>
	public float capacity;
}
