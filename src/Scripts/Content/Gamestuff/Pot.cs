/*
 * Pot record with shop and manufacturer data, soil capacity, the substrate type it needs, its
 * placement and its contents, a Substrate and a Device.
 */
using System;
using UnityEngine;

/// <summary>
/// Pot.
/// </summary>
[System.Serializable]
public class Pot
{
	public PotType PotType { get; set; }

	[Header("Standard Pot Data")]
	public string potName;
	public string description = string.Empty;
	
	public float price;
	public float harvestPoints;
	public float discount;

	public bool displayedInTheShop = true;
	
	public string typeDesignation = string.Empty;
	public string typeAdditive = string.Empty;
	
	public string placeHolder01Manufactorer = string.Empty;
	public string placeHolder02Manufactorer = string.Empty;
	
	public float SoilCapacity;
	public SubstrateType neededSubstrateType;
	public PotType potType;

	[Header("Manufacturer Specials")]
	public DeviceManufacturer deviceManufacturer;

	[Header("Placement Mark Save/Load")]
	public int roomSpaceNumberPlacing;
	public float objectRotation;

	[Header("Pot Contents")]
	public Substrate substrate;
	public Device potDevice;

	/// <summary>
	/// Sets only the PotType property, and the serialized potType field keeps its default.
	/// </summary>
	public Pot(PotType t) 
	{
		this.PotType = t;
	}

	public Pot()
	{
		
	}
}
