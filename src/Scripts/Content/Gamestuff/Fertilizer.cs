/*
 * One class serves both fertilizers and protectors: the inventory keeps them in two
 * List<Fertilizer> lists, and fertilizerType or protectorType tells which kind an entry is.
 * Besides shop and manufacturer data, it holds quality, amount, dosage, the plant-stage window in
 * which it may be used and how it shifts pH or EC.
 */
using UnityEngine;

/// <summary>
/// fertilizer and Protector.
/// </summary>
[System.Serializable]
public class Fertilizer
{
	public FertilizerType FertilizerType { get; set; }
	public ProtectorType ProtectorType { get; set; }


	/// <summary>
	/// standard fertilizer data
	/// </summary>
	[Header("Standard Fertilizer&Protector Data")]
	public string fertilizerName;
	public string description = string.Empty;

	public float price;
	public float harvestPoints;
	public float discount;
	
	public bool displayedInTheShop = true;
	
	public string typeDesignation = string.Empty;
	public string typeAdditive = string.Empty;
	
	public string placeHolder01Manufactorer = string.Empty;
	public string placeHolder02Manufactorer = string.Empty;

	public FertilizerType fertilizerType;
	public ProtectorType protectorType;

	public DeviceManufacturer deviceManufacturer;
	/// <summary>
	/// Range only bounds the inspector field, so code that assigns quality directly is limited only
	/// by the byte type, 0 to 255.
	/// </summary>
	[Range(0, 100)]
	public byte quality;
	public int amountInGramm;
	public int dosage;
	
	public PlantStage usableFromPlantstage;
	public PlantStage usableToPlantstage;

	public ModifierType modType;
	public float changeValuePhEc;
	public bool changeToPerfectValue;

	public SiteOfAction siteOfAction;

	/// <summary>
	/// Initializes a new instance of the <see cref="Fertilizer"/> class.
	/// </summary>
	/// <param name="t">Type.</param>
	public Fertilizer(FertilizerType t) 
	{
		this.FertilizerType = t;
	}

	public Fertilizer(ProtectorType t) 
	{
		this.ProtectorType = t;
	}
	
	public Fertilizer()
	{
		
	}
}
