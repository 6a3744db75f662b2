/*
 * Everything the player owns, grouped into lists that are each created empty, so a new inventory
 * has no null lists. Categories come from the list, not the type: fertilizers and protectors both
 * hold Fertilizer, and meters, water supplies, lamps, fans, humidifiers, irrigation and general
 * devices all hold Device. Harvested plants sit in a list apart from plants, and achievement
 * progress is kept here as Archivement entries.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Player inventory class.
/// </summary>
[System.Serializable]
public class Player_Inventory
{
	/// <summary>
	/// Inventory items of plants
	/// </summary>
	[Header("All For Plants")]
	public List<Pot> pots = new List<Pot>();
	
	public List<Substrate> substrates = new List<Substrate>();
	
	public List<Plant> plants = new List<Plant>();
	
	public List<Fertilizer> fertilizers = new List<Fertilizer>();
	public List<Fertilizer> protectors = new List<Fertilizer>();
	
	public List<Booster> boosters = new List<Booster>();

	/// <summary>
	/// Player items of devices for the roomspaces
	/// </summary>
	[Header("All For Room Devices")]
	public List<RoomBooster> roomBoosters = new List<RoomBooster>();
	public List<Device> meter = new List<Device>();
	public List<Device> watersupply = new List<Device>();
	public List<Modifier> modifiers = new List<Modifier>();

	/// <summary>
	/// Player items of devices
	/// </summary>
	[Header("Standard Devices")]
	public List<DeviceBooster> deviceBoosters = new List<DeviceBooster>();
	public List<Device> devices = new List<Device>();
	public List<Device> lamp = new List<Device>();
	public List<Device> fan = new List<Device>();
	public List<Device> humidifier = new List<Device>();
	public List<Device> irrigation = new List<Device>();
	public List<Device_Timer> timer = new List<Device_Timer>();

	public List<Plant> harvestedPlants = new List<Plant>();

	public List<Archivement> archivements = new List<Archivement>();
}
