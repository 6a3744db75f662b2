using UnityEngine;

/// <summary>
/// Class for a package.
/// </summary>
[System.Serializable]
public class Package
{
	/// <summary>
	/// standard package data
	/// </summary>
	[Header("Standard Package Data")]
	public string packageName;
	public string description;

	public float discount;
	
	public bool displayedInTheShop = true;

	/// <summary>
	/// A new package gives zero harvest points and no discount until set.
	/// </summary>
	[Header("Package Settings")]
	public float valueHarvestPointsGet;
}
