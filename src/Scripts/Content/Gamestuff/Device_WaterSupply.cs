using UnityEngine;

/// <summary>
/// Device type of watersupply.
/// </summary>
[System.Serializable]
public class Device_WaterSupply
{
	public float maximalWaterStock;
	/// <summary>
	/// Nothing here keeps actualWaterStock at or below maximalWaterStock.
	/// </summary>
	public float actualWaterStock;

	public float actualPhValue;
	public float actualEcValue;
	public float actualWaterTemperature;
}
