using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Player class
/// </summary>
[System.Serializable]
public class Player
{
	/// <summary>
	/// This auto-property is not serialized by Unity. The constructor sets it, and the playerStatus
	/// field keeps its default.
	/// </summary>
	public PlayerStat PlayerStatus { get; set; }


	[Header("Monitor - Logged Start Data")]
	public string actualVersionNumber;
	public string startTime;
	public string pastTime;
	public string lastLogoutTime;
	public string actualLoginTime;
	public PlayerStat playerStatus;

	/// <summary>
	/// Standard player data.
	/// </summary>
	[Header("Standard Player Data")]
	public string playerName;
	public string playerDiary;
	public bool isGuildMaster;

	/// <summary>
	/// Special player data.
	/// </summary>
	[Header("Special Player Data")]
	public float money;
	public float harvestpoints;
	/// <summary>
	/// A long, so experience can exceed the int range used elsewhere.
	/// </summary>
	public long experiencePoints;

	public float verkaufstalent;
	public float einkaufstallent;
	public float polizeiresistenz;
	public float policeDegree;
	public float punishmentLevel;
	public float numberOfPunishments;

	public float kontaktfähigkeit;
	public float growfähigkeit;
	public float healfähigkeit;
	public float glück;
	
	/// <summary>
	/// All equipt player.
	/// </summary>
	[Header("Equipment Player")]
	public List<ApartmentMap> apartment;

	/// <summary>
	/// apartment, inventory and moneyBank have no initializer, so new Player() leaves all three
	/// null.
	/// </summary>
	public Player_Inventory inventory;

	public List<MoneyPack> moneyBank;
	
	/// <summary>
	/// The name of the guild.
	/// </summary>
	[Header("CommunityData Data")]
	public string guildName = string.Empty;

	/// <summary>
	/// Initializes a new instance of the <see cref="Player"/> class.
	/// </summary>
	/// <param name="t">The player status.</param>
	public Player(PlayerStat t) 
	{
		// This sets only the property, and the serialized playerStatus field is not changed.
		PlayerStatus = t;
	}

	public Player()
	{
		
	}
}
