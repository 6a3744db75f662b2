/*
 * Collectible item: price, display texture, a rarity value whose color is split into three floats,
 * name and description, effectOn modifiers for player stats and capability flags. isNewCollected
 * starts true for every new item.
 */
using System;
using UnityEngine;

/// <summary>
/// Loot item.
/// </summary>
[System.Serializable]
public class LootItem
{
	public float price;

	public string textureName;
	/// <summary>
	/// The rarity color is kept as separate r, g and b floats rather than a Color, so it serializes
	/// as plain numbers.
	/// </summary>
	public float rareValue;
	public float rareColor_r;
	public float rareColor_g;
	public float rareColor_b;

	public bool isNewCollected = true; 
	public string rareName = string.Empty;
	
	public string nameOfItem = "item name";
	public string descriptionOfItem = string.Empty;

	public float effectOnHealth;
	public float effectOnDamage;
	public float effectOnJump;
	public float effectOnCharisma;
	public float effectOnVisibility;
	public float effectOnSpeed;
	public float effectOnShootingLength;
	public float effectOnShootingSpeed;
	public float effectOnShootingSplashRadius;
	public float effectOnMaxBullets;
	public float effectOnMaxShotSimultaneous;

	public bool canMakePickupObjects;
	public bool canMakeLootableObjects;
	public bool canDoSilkLines;
	public bool canWalkOnWalls;
	public bool canPickupObjects;
	public bool airControl;
	public bool canPushObjects;
	public bool canDive;
}
