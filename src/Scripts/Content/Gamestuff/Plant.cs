/*
 * Serializable record of one plant, used alike for shop entries, inventory, placed plants and
 * harvested plants. Required fields describe the species' needs and limits, with separate light,
 * humidity, temperature, pH and EC targets for the growth phase and the Butt phase. The Monitor
 * fields hold the live state of a growing plant, with times and dates stored as strings. The Range
 * attributes only bound the Unity inspector, and values set from code are not clamped.
 */
using UnityEngine;

/// <summary>
/// The Plant.
/// </summary>
[System.Serializable]
public class Plant
{
	/// <summary>
	/// Set only by the constructors; the serialized plantType and plantStage fields further down
	/// are separate and keep their defaults.
	/// </summary>
	public PlantType PlantType { get; set; }
	public PlantStage PlantStage { get; set; }

	/// <summary>
	/// standard plant data
	/// </summary>
	[Header("Required - Standard Plant Data")]
	public string plantName;
	public string plantDescription = string.Empty;
	public string plantSmokingDescription = string.Empty;
	
	public float price;
	public float harvestPoints;
	public float discount;

	public float sellingCostsPerGramm;

	public bool displayedInTheShop = true;
	
	public PlantType plantType;

	[Header("Required - Requirements of the Plant")]
	public bool isSmelling;
	public SubstrateType neededSubstrateType;

	[Range(0, 100)]
	public float insectResistance;
	[Range(0, 100)]
	public float requiredWind;
	[Range(0, 100)]
	public float requiredMilliliterWaterInTheHour;
	[Range(0, 650000)]
	public int HoursToDeathWithoutWater;
	[Range(0, 100)]
	public float substrateQualityReductionPerDayInPercent;
	[Range(0, 100)]
	public float humidityIncreaseMaximalInPercent;
	[Range(0, 250000)]
	public float requiredLightIntensity;

	[Header("Plant - Accelleration")]
	[Range(1f, 199)]
	public float growStrength;
	public PlantStage startAccelerationBooster;

	[Header("Plant - Phase 1 Growth")]
	public LightType lightTypeGrow;
	[Range(0, 24)]
	public float requiredLightGrowthHoursADay;
	[Range(0, 100)]
	public float requiredHumidityGrowth;
	[Range(0, 100)]
	public float requiredTemperatureGrowth;
	[Range(-7, 10)]
	public float requiredPhValueGrowth;
	[Range(0, 100)]
	public float requiredEcValueGrowth;

	[Header("Plant - Phase 2 Butt")]
	public LightType lightTypeButt;
	[Range(0, 24)]
	public float requiredLightFlowerHoursADay;
	[Range(0, 100)]
	public float requiredHumidityButt;
	[Range(0, 100)]
	public float requiredTemperatureButt;
	[Range(-7, 10)]
	public float requiredPhValueButt;
	[Range(0, 100)]
	public float requiredEcValueButt;

	[Header("Required - Plant Maxima")]
	public string maxGrowTime;
	public string maxDryTime;
	[Range(0, 100)]
	public float maxHarvestMass;
	[Range(0, 1000)]
	public float maxSubstanceShare;
	
	[Header("Monitor - Active Plant Data")]
	public PlantStage plantStage;
	/// <summary>
	/// Growth and remaining time are strings, and nothing in this class converts them.
	/// </summary>
	public string plantGrowthTime;
	public string plantRemainingTime;
	public string plantDryToDate;
	public string remainingDrytime;
	public Plant_Disease plantDisease;
	[Range(0, 100)]
	public float plantAgeTimer;
	/// <summary>
	/// New plants start at power 100, strength 100 and health 100, with an acceleration factor of
	/// 1.1.
	/// </summary>
	[Range(1f, 199)]
	public float plantPower = 100;
	[Range(0.01f, 10)]
	public float accelerationFactor = 1.1f;
	[Range(0, 100)]
	public float plantStrength = 100;
	[Range(0, 100)]
	public float plantGrowth;
	[Range(0, 100)]
	public float plantDryTimer;
	[Range(0, 100)]
	public float plantDryness;
	[Range(0, 100)]
	public float plantHarvestMass;
	[Range(0, 100)]
	public float plantActiveSubstanceShare;
	[Range(0, 100)]
	public float plantHealth = 100;

	[Header("Monitor - Plant Start Data")]
	public string startGrowthTimeAndDate;
	public string endGrowthTimeAndDate;
	public string allGrowthTimeAndDate;

	[Header("Placement Mark Save/Load")]
	public int roomSpaceNumberPlacing;
	/// <summary>
	/// Starts as an empty array, not null, so a new plant can be iterated without a null check;
	/// numberOfCuttings is a separate byte count, 0 to 255.
	/// </summary>
	public int[] cuttedSubmeshesList = new int[0];
	[Header("Cutted submeshes")]
	public byte numberOfCuttings;
	public float objectRotation;

	/// <summary>
	/// Initializes a new instance of the <see cref="Plant"/> class.
	/// </summary>
	/// <param name="t">Type.</param>
	public Plant(PlantType t) 
	{
		this.PlantType = t;
	}

	public Plant(PlantStage t) 
	{
		this.PlantStage = t;
	}
	
	public Plant()
	{
		
	}
	
}
