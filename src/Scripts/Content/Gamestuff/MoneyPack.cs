using UnityEngine;

/// <summary>
/// Money pack.
/// </summary>
[System.Serializable]
public class MoneyPack
{
	/// <summary>
	/// standard money pack data
	/// </summary>
	[Header("Standard Data")]
	public string name;
	public string description;
	
	/// <summary>
	/// Both change values default to zero, so an unset pack holds none of either.
	/// </summary>
	[Header("Change Values")]
	public float mp;
	public float wp;

}
