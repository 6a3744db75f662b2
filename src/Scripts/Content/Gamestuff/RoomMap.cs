/*
 * Serializable data for one room of an apartment: its type, grow-space grid, climate, power and
 * sound, and the spaces and devices it holds.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Map class for a room of an apartment.
/// </summary>
[System.Serializable]
public class RoomMap
{
	[Header("Standard Room Data")]
	public RoomType roomType;

	/// <summary>
	/// ProcRoom.CurrentRoomSize scales these counts by the pot marker's length (x) or height (z),
	/// plus 0.5: 4 spaces at a length of 1.5 give 6.5. As bytes they range 0 to 255.
	/// </summary>
	public byte roomGrowSpacesSizeX;
	public byte roomGrowSpacesSizeZ;
	public byte maxRoomSizeX;
	public byte maxRoomSizeZ;

	[Header("Actual Climate")]
	public float temperature;
	public float humidity;
	public byte wind;
	public float lightIntensity;
	public LightType dominantLightType;

	[Header("Power And Sound")]
	public float powerSupply;
	public float currentPower;
	public float soundInsulation;

	[Header("Room Contents")]
	public List<RoomSpace> roomspace;
	public List<RoofSpace> roofspace;
	public List<Device> roomDevice;
	public Device_WaterSupply actualWaterSupply;

	public RoomMap()
	{
	
	}
}
