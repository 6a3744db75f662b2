/*
 * Collectible weapon with the same rarity and naming layout as LootItem, plus a material, an
 * object color, ammunition, shot count, reach, speed, splash radius and effectOn stat modifiers.
 */
using System;
using UnityEngine;

/// <summary>
/// Loot weapon.
/// </summary>
[System.Serializable]
public class LootWeapon
{
	public float price;

	public string textureName;
	public string materialName;

	public float rareValue;
	public float rareColor_r;
	public float rareColor_g;
	public float rareColor_b;

	public float objectColor_r;
	public float objectColor_g;
	public float objectColor_b;

	public bool isNewCollected = true; 
	public string rareName = string.Empty;
	
	public string nameOfWeapon = "weapon name";
	public string descriptionOfWeapon = string.Empty;

	/// <summary>
	/// A new weapon starts full, with bullets equal to maxBullets at 50.
	/// </summary>
	public int bullets = 50;
	public int maxBullets = 50;

	/// <summary>
	/// Byte, so at most 255 simultaneous shots; the default is 5.
	/// </summary>
	public byte maxShotSimultaneous = 5;

	public float shootingSlashRadius;
	public float shootingLength = 4f;
	public float shootingSpeed = 1f;

	public float effectOnHealth;
	public float effectOnDamage;
	public float effectOnJump;
	public float effectOnCharisma;
	public float effectOnVisibility;
	public float effectOnSpeed;

	public bool canMakePickupObjects;
	public bool canMakeLootableObjects;
}
