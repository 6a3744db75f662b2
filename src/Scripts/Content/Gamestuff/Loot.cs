/*
 * Reward bundle: the experience, health, life, money, harvest points and bullets it carries, with
 * the scene object that represents it.
 */
using System;
using UnityEngine;

/// <summary>
/// Loot class.
/// </summary>
[System.Serializable]
public class Loot
{
	public string name;
	public string nameDE;
	public long expPoints;
	public float health;
	public int lifePoints;
	public float money;
	public float harvestPoints;
	public int bullets;

	public GameObject lootObject;
}
