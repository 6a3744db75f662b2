using UnityEngine;

/// <summary>
/// Ads product.
/// </summary>
[System.Serializable]
public class AdProduct
{
	/// <summary>
	/// standard ad data
	/// </summary>
	[Header("Standard Ad Data")]
	public string adName;
	public string description;
	public float discount;
	[Header("Ad Settings")]
	public bool allGame = false;
	public bool displayedInTheShop = true;
	
}
