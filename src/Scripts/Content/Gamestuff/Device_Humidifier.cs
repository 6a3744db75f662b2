using UnityEngine;

/// <summary>
/// Device humidifier.
/// </summary>
[System.Serializable]
public class Device_Humidifier
{
	public HumidifierType HumidifierType { get; set; }

	public HumidifierType humidifierType;
	public float floatingWaterIntensityRoomspace;
	public float currentFloatingWaterIntensity;
	/// <summary>
	/// Initializes a new instance of the <see cref="Device_Humidifier"/> class.
	/// </summary>
	/// <param name="t">Type.</param>
	public Device_Humidifier(HumidifierType t) 
	{
		// Only the property is set. The serialized field humidifierType keeps its default, because
		// Unity does not serialize auto-properties.
		this.HumidifierType = t;
	}

	public Device_Humidifier()
	{
		
	}
}
