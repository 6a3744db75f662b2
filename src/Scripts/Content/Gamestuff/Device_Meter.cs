using UnityEngine;

/// <summary>
/// Device meter.
/// </summary>
[System.Serializable]
public class Device_Meter
{
	public MeterType MeterType { get; set; }

	public MeterType meterType;
	/// <summary>
	/// Initializes a new instance of the <see cref="Device_Meter"/> class.
	/// </summary>
	/// <param name="t">Type.</param>
	public Device_Meter(MeterType t) 
	{
		// Only the property is set. The serialized field meterType keeps its default value.
		this.MeterType = t;
	}

	public Device_Meter()
	{
		
	}
}
