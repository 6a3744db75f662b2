using UnityEngine;

/// <summary>
/// Device irrigation.
/// </summary>
[System.Serializable]
public class Device_Irrigation
{
	public IrrigationType IrrigationType { get; set; }

	public IrrigationType irrigationType;
	public float WaterIntensity;
	public float currentFlowRate;

	/// <summary>
	/// Initializes a new instance of the <see cref="Device_Irrigation"/> class.
	/// </summary>
	/// <param name="t">Type.</param>
	public Device_Irrigation(IrrigationType t) 
	{
		// Only the property is set. The serialized field irrigationType keeps its default value.
		this.IrrigationType = t;
	}

	public Device_Irrigation()
	{

	}
}
