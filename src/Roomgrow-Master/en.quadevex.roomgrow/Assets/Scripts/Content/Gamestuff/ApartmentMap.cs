/*
 * Serializable description of one apartment: its type and surroundings, name and address,
 * temperature, humidity, power, insulation, loudness and smell values, a placement pose, a size
 * and its rooms as an array of RoomMap.
 */
using System;
using UnityEngine;

/// <summary>
/// Map class for Room
/// </summary>
[System.Serializable]
public class ApartmentMap
{
	/// <summary>
	/// The constructors fill these auto-properties, not the public fields below, so a map built
	/// with a type argument still has its default field values.
	/// </summary>
	public ApartmentType ApartmentType { get; set; }
	public SurroundingType SurroundingType { get; set; }

	public ApartmentType apartmentType;
	public SurroundingType livingSourroundings;

	public string apartmentName = string.Empty;
	public string apartmentAdress = string.Empty;
	public float temperatureStandard;
	public float humidityStandard;
	public float powerSupply;
	public float soundInsulation;
	public float currentLoudnessDevices;
	public float currentSmell; 
	public float positionX = -24.1f;
	public float positionY = 7.45f;
	public float positionZ = -39.7f;
	public float rotationY = 140.000f;

	public apartmentSize apartmentSize = new apartmentSize();
	public RoomMap[] room;

	public ApartmentMap(ApartmentType t) 
	{
		this.ApartmentType = t;
	}

	public ApartmentMap(SurroundingType t) 
	{
		this.SurroundingType = t;
	}

	public ApartmentMap()
	{
	
	}
}
