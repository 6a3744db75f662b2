using UnityEngine;

/// <summary>
/// Modifier.
/// </summary>
[System.Serializable]
public class Modifier
{
	public ModifierType ModifierType { get; set; }
	/// <summary>
	/// standard modifier data
	/// </summary>
	[Header("Standard Modifier Data")]
	public string modifierName;
	public string description = string.Empty;
	
	public float price;
	public float harvestPoints;
	public float discount;
	
	public bool displayedInTheShop = true;
	
	public string typeDesignation = string.Empty;
	public string typeAdditive = string.Empty;
	
	public string placeHolder01Manufactorer = string.Empty;
	public string placeHolder02Manufactorer = string.Empty;

	public ModifierType modifierType;

	[Header("Manufacturer Specials")]
	public DeviceManufacturer deviceManufacturer;
	
	/// <summary>
	/// Quantity is in milliliters here, while Fertilizer counts grams.
	/// </summary>
	[Header("Modifier Specials")]
	public int amountInMilliliter;
	public int dosage;
	
	public float effectPerLiterWater;

	/// <summary>
	/// Initializes a new instance of the <see cref="Modifier"/> class.
	/// </summary>
	/// <param name="t">Type.</param>
	public Modifier(ModifierType t) 
	{
		// Only the property is set. The serialized field modifierType keeps its default value.
		this.ModifierType = t;
	}

	public Modifier()
	{
		
	}
}
