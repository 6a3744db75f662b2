using UnityEngine;

/// <summary>
/// Device booster.
/// </summary>
[System.Serializable]
public class DeviceBooster
{
	/// <summary>
	/// Gets or sets the type of the device booster.
	/// </summary>
	/// <value>The type.</value>
	public DeviceBoosterType DeviceBoosterType { get; set; }

	/// <summary>
	/// standard device booster data
	/// </summary>
	[Header("Standard Booster Data")]
	public string boosterName;
	public string description = string.Empty;

	public float price;
	public float harvestPoints;
	public float discount;

	/// <summary>
	/// A new booster is listed in the shop unless this is cleared.
	/// </summary>
	public bool displayedInTheShop = true;
	/// <summary>
	/// Boosters
	/// </summary>

	[Header("Booster Settings")]
	public DeviceBoosterType deviceBoosterType;

	/// <summary>
	/// The value starts at zero, so a booster left unset changes nothing by this amount.
	/// </summary>
	public float boostValue;

	public SiteOfAction siteOfAction;

	/// <summary>
	/// Initializes a new instance of the <see cref="DeviceBooster"/> class.
	/// </summary>
	/// <param name="t">Type.</param>
	public DeviceBooster(DeviceBoosterType t) 
	{
		// Only the property is set here. The serialized field deviceBoosterType keeps its default
		// enum value, because Unity does not serialize auto-properties.
		this.DeviceBoosterType = t;
	}

	public DeviceBooster()
	{
		
	}
	
}
