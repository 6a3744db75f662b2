/*
 * Fan settings held by Device, where each effect has a configured value and a separate current
 * value: wind, cooling of the room space and filtering.
 */
using UnityEngine;

/// <summary>
/// Device fan.
/// </summary>
[System.Serializable]
public class Device_Fan
{
	public float windIntensity;
	public float currentWindIntensity;
	public float coolingEffectTempRoomspace;
	public float currentCoolingEffectTemp;
	public float filteringEffectRoom;
	public float currentFilteringEffectRoom;
}
