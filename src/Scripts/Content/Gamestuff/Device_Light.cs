using UnityEngine;

/// <summary>
/// Device light.
/// </summary>
[System.Serializable]
public class Device_Light
{
	public LightType LightType { get; set; }

	public LightType lightType;
	public float lightIntensity;
	public float heatToRoom;
	/// <summary>
	/// Stored as a byte, so the radius is a whole number from 0 to 255.
	/// </summary>
	public byte lightRadius;
	/// <summary>
	/// Initializes a new instance of the <see cref="Device_Light"/> class.
	/// </summary>
	/// <param name="t">Type.</param>
	public Device_Light(LightType t) 
	{
		// Only the property is set. The serialized field lightType keeps its default value.
		this.LightType = t;
	}

	public Device_Light()
	{
		
	}
}
