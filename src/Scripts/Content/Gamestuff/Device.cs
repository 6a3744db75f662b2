/*
 * Serializable record of one placeable device, kept in the player's inventory lists and inside
 * pots. It holds shop data, type and manufacturer, placement, one nested settings object per kind
 * of device, runtime counters and the current switch state. The enum-typed auto-properties are set
 * only by the constructors; the matching public fields are separate and are the ones Unity
 * serializes.
 */
using UnityEngine;

/// <summary>
/// Device class.
/// </summary>
[System.Serializable]
public class Device
{
	public DeviceType DeviceType { get; set; }
	public DeviceRoomSpace DeviceRoomSpace { get; set; }
	public DeviceManufacturer DeviceManufacturer { get; set; }

	[Header("Standard Device Data")]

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

	public DeviceType deviceType;

	[Header("Manufacturer Specials")]
	public DeviceManufacturer deviceManufacturer;

	public int devicePower;

	[Header("Actual Marks")]
	public int roomSpaceNumberPlacing = 99;
	/// <summary>
	/// The switch-on moment is kept as text, and nothing here parses or checks its format.
	/// </summary>
	public string startDateSwitch = string.Empty;

	[Header("Placement")]
	public DeviceRoomSpace deviceRoomSpace;

	/// <summary>
	/// Each kind of device has its own settings reference, and each of these is null in an instance
	/// built with new.
	/// </summary>
	[Header("Device Settings")]
	public Device_Fan fanSettings;
	public Device_Irrigation irrigationSettings;
	public Device_Humidifier humidifierSettings;
	public Device_Light lightSettings;
	public Device_Meter meterSettings;
	public Device_WaterSupply waterSupply;
	public Device_Holder holderSettings;

	public int maxRuntimeDeviceHours;
	public int currentRuntimeDeviceHours;

	[Header("Actual Stats")]
	public float currentLoudnessDevices;
	public float intensity;
	public float currentIntensity;
	public bool switchStat;

	public Device_Timer Timer;

	public float objectRotation;
	/// <summary>
	/// Initializes a new instance of the <see cref="Device"/> class.
	/// </summary>
	/// <param name="t">Type.</param>
	public Device(DeviceType t) 
	{
		this.DeviceType = t;
	}

	public Device(DeviceRoomSpace t) 
	{
		this.DeviceRoomSpace = t;
	}
	
	public Device(DeviceManufacturer t) 
	{
		this.DeviceManufacturer = t;
	}
	
	public Device()
	{
	
	}
}
