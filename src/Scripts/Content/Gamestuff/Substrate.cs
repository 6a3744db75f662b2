/*
 * Serializable data for one substrate: its shop data, manufacturer details, water, quality and
 * disease properties, its water supply and fertilizer, and the room space it is placed in.
 */
using UnityEngine;

/// <summary>
/// Substrate.
/// </summary>
[System.Serializable]
public class Substrate
{
	/// <summary>
	/// standard substrate data
	/// </summary>
	[Header("Standard Substrate Data")]
	public string substrateName;
	/// <summary>
	/// Starts as an empty string rather than null, as do the other text fields except
	/// substrateName.
	/// </summary>
	public string description = string.Empty;

	public float price;
	public float harvestPoints;
	public float discount;

	/// <summary>
	/// New substrates are shown in the shop unless this is set to false.
	/// </summary>
	public bool displayedInTheShop = true;

	public SubstrateType substrateType;
	public PlantType planttype;

	[Header("Manufacturer Specials")]
	public DeviceManufacturer deviceManufacturer;

	public string typeDesignation = string.Empty;
	public string typeAdditive = string.Empty;

	public string placeHolder01Manufactorer = string.Empty;
	public string placeHolder02Manufactorer = string.Empty;

	[Header("Substrate Specials")]
	public float maxWaterIntakePerKilogram;
	public float quality;
	public float amountInGramm;

	public Plant_Disease diseaseSusceptibility;
	public float susceptibilityFactor;

	[Header("Substrate Contents")]
	public Device_WaterSupply waterSupply;
	public Fertilizer fertilizer;

	[Header("Placement Mark Save/Load")]
	public int roomSpaceNumberPlacing;

	public Substrate()
	{
		
	}
}
