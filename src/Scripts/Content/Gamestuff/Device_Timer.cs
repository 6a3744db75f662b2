/*
 * Timer device record that repeats the shop, type, manufacturer and runtime fields of Device
 * rather than deriving from it, adding a maximum power, a manufacturer name and an on/off state.
 * It is held both in Device.Timer and in the inventory's timer list.
 */
using UnityEngine;

/// <summary>
/// Device timer.
/// </summary>
[System.Serializable]
public class Device_Timer
{
	[Header("Device Normals")]
	public string deviceName;
	public string description = string.Empty;
	
	public float price;
	public float harvestPoints;
	public float discount;

	public bool displayedInTheShop = true;
	
	public string typeDesignation = string.Empty;
	public string typeAdditive = string.Empty;

	public string placeHolder01Manufactorer = string.Empty;
	public string placeHolder02Manufactorer = string.Empty;
	
	[Header("Device Specific")]
	public DeviceType deviceType;

	public float maxPower;

	[Header("Manufacturer Specific")]
	public DeviceManufacturer deviceManufacturer;
	public string deviceManufacturerName;

	[Header("Dock and Acual Data")]
	public DeviceRoomSpace deviceRoomSpace;
	
	public int maxRuntimeDeviceHours;
	public int currentRuntimeDeviceHours;

	[Header("Actual Stats")]
	public bool switchStatOnOff;

	/// <summary>
	/// Duration and start moment are kept as strings, and nothing in this class parses them.
	/// </summary>
	public string timeSpanTimerOn = string.Empty;
	public string timerStartTimeDate = string.Empty;
}
