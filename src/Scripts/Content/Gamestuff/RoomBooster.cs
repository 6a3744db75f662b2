using UnityEngine;

/// <summary>
/// Room booster.
/// </summary>
[System.Serializable]
public class RoomBooster
{
	/// <summary>
	/// standard room booster data
	/// </summary>
	[Header("Standard Data")]
	public string name;
	public string description = string.Empty;
	
	public float price;
	public float harvestPoints;
	public float discount;

	public bool displayedInTheShop = true;
	[Header("Specific Settings")]
	public SiteOfAction siteOfAction;
	/// <summary>
	/// A byte, so the value is limited to 0 to 255.
	/// </summary>
	public byte numberOfTheAction;
	
	public bool apartmentTypeChange;
}
