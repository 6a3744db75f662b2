/*
 * Reads and changes the active player's talent stats, and grows the saved apartment, room and
 * room-space structure. The stat setters cap each talent at 100, and the discount getters return
 * half the price scaled by a talent percentage. New apartments and rooms take defaults from
 * GameData.actualWeather and from the apartment at GameData.current.actualApartmentNumber.
 * AddOneToApartmentArray therefore corrects its first room afterwards, and AddOneRoomSpaceToRoom
 * grows a room's grid within its maximum size.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using System.Linq;
using System.Timers;

public class PlayerManager {

	/////////////////////////////////////////////////////////////////////
	//	new PlayerManager functions					                   //
	/////////////////////////////////////////////////////////////////////


	//------------------------------------------------------------------
	//PlayerRelated
	//------------------------------------------------------------------


	//etalent stats ..
	public static float GetPlayerEkRabatt( float preis )
	{
		if (preis > 0) {
			// Half the price scaled by the buying talent in percent: price 80 with talent 50 gives
			// 40 × 0.5 = 20. A zero or negative price gives 0.
			float rabatt = (preis / 2f) * (GameData.current.activePlayerData.einkaufstallent / 100f);
			
			return rabatt;
		} else {
			return 0;
		}
	}

	public static bool SetPlayerEinkaufStat( float stat )
	{
		// The talent is capped at 100: 95 plus 10 sets it to 100 and returns false, so true means
		// the whole amount was added.
		if (GameData.current.activePlayerData.einkaufstallent + stat <= 100) {
			GameData.current.activePlayerData.einkaufstallent += stat;
			return true;
		} else {
			GameData.current.activePlayerData.einkaufstallent = 100;
			return false;
		}


	}

	public static float GetPlayerVkRabatt( float preis )
	{
		if (preis > 0) {
			// Same rule as the buying discount, using the selling talent.
			float rRabatt = (preis / 2) * (GameData.current.activePlayerData.verkaufstalent / 100f);
			
			return rRabatt;
		} else {
			return 0;
		}
		
	}

	public static bool SetPlayerVerkaufStat( float stat )
	{
		if (GameData.current.activePlayerData.verkaufstalent + stat <= 100) {
			GameData.current.activePlayerData.verkaufstalent += stat;
			return true;
		} else {
			GameData.current.activePlayerData.verkaufstalent = 100;
			return false;
		}
	}

	//utalent stats ...
	public static bool SetPlayerHealingStat( float stat )
	{
		// The healing and growing talents follow the same cap at 100 as the trading talents.
		if (GameData.current.activePlayerData.healfähigkeit + stat <= 100) {
			GameData.current.activePlayerData.healfähigkeit += stat;
			return true;
		} else {
			GameData.current.activePlayerData.healfähigkeit = 100;
			return false;
		}
		
	}

	public static bool SetPlayerGrowingStat( float stat )
	{
		if (GameData.current.activePlayerData.growfähigkeit + stat <= 100) {
			GameData.current.activePlayerData.growfähigkeit += stat;
			return true;
		} else {
			GameData.current.activePlayerData.growfähigkeit = 100;
			return false;
		}
		
	}

	public static string GetPlantGrowingStatReduction( Plant plant )
	{
		// Half of the plant's maxGrowTime, scaled by the growing talent in percent. maxGrowTime
		// 10.00:00:00 with talent 40 gives 5 × 0.4 = 2, shown as "2.00" with the current culture's
		// decimal separator. SetPlantGrowingStatReduction returns the same value as a double.
		TimeSpan timeSpan = new TimeSpan (PlantTimeFormatManager.TimeStringToTimeSpan (plant.maxGrowTime).Ticks / 2);
		string reduction = (timeSpan.TotalDays * (GameData.current.activePlayerData.growfähigkeit / 100)).ToString ("0.00");

		return reduction;
	}

	public static double SetPlantGrowingStatReduction( Plant plant )
	{
		TimeSpan timeSpan = new TimeSpan (PlantTimeFormatManager.TimeStringToTimeSpan (plant.maxGrowTime).Ticks / 2);
		double reduction = (timeSpan.TotalDays * (GameData.current.activePlayerData.growfähigkeit / 100));
		
		return reduction;
	}


	/////////////////////////////////////////////////////////////////////
	//	old plant functions										       //
	/////////////////////////////////////////////////////////////////////

	//------------------------------------------------------------------
	//PlayerRelated
	//------------------------------------------------------------------

	public static void ResetPlayerTimer( Player player )
	{
		// Stores the time since the player's start in TimeSpan text form, such as 2.03:15:00.
		player.pastTime = PlayerTimeFormatManager.GetPastTimeOfPlayer ( player ).ToString ();
	}


	//------------------------------------------------------------------
	//AparmentRelated
	//------------------------------------------------------------------
	public static void ResetPlayerStatus( Player player ){
		if (GameData.activePlayer != null) {
			// The status is recomputed only while it is below playerStatus.Max(). It is the
			// experience points divided by the Script_Player increaseStatAfterExpPointNumber and
			// floored, so 250 points with a step of 100 give status 2.
			if ( (int)GameData.current.activePlayerData.playerStatus != GameData.current.activePlayerData.playerStatus.Max())
				GameData.current.activePlayerData.playerStatus = (PlayerStat)Mathf.FloorToInt (GameData.current.activePlayerData.experiencePoints / GameData.activePlayer.GetComponent<Script_Player> ().increaseStatAfterExpPointNumber);
		}
	}

	public static bool AddOneToApartmentType ( ApartmentMap apartment )
	{
		// Raising the apartment type also lets every room grow by one space in both directions. At
		// the top type nothing changes and false is returned.
		if ((int)apartment.apartmentType < apartment.apartmentType.Max()) {
			apartment.apartmentType = apartment.apartmentType.Next();
			foreach (RoomMap room in apartment.room) {
				room.maxRoomSizeX++;
				room.maxRoomSizeZ++;
			}
			return true;
		}

		return false;
	}

	public static void AddOneToApartmentArray ( List<ApartmentMap> apartment )
	{
		apartment.Add (new ApartmentMap ());
		string name = string.Empty;
		switch(GameData.language){
		case Language.EN:
			name = "Plantation";
			break;
		default:
			name = "Plantage ";
			break;
			
		}	
		// The number is the new list length, so in English the second apartment is named
		// "Plantation 2".
		apartment [apartment.Count - 1].apartmentName = name + " " + apartment.Count.ToString ("0");
		apartment [apartment.Count - 1].apartmentType = ApartmentType.LowerWorkingClass;
		apartment [apartment.Count - 1].livingSourroundings = SurroundingType.criminal;
		apartment [apartment.Count - 1].temperatureStandard = GameData.actualWeather.temperatureWeather;
		apartment [apartment.Count - 1].humidityStandard = GameData.actualWeather.humidityWeather;
		apartment [apartment.Count - 1].powerSupply = 17500;
		apartment [apartment.Count - 1].soundInsulation = 0;
		apartment [apartment.Count - 1].currentLoudnessDevices = 0f;
		apartment [apartment.Count - 1].currentSmell = 0f;
		// AddOneToRoomArray sets the room's power and size from the apartment at
		// actualApartmentNumber, not from this new apartment.
		apartment [apartment.Count - 1].room = AddOneToRoomArray (apartment [apartment.Count - 1].room);
		ApartmentMap newApartment = apartment [apartment.Count - 1];
		RoomMap firstRoom = newApartment.room [newApartment.room.Length - 1];
		// So the first room's values are recomputed from the new apartment: power is its supply
		// divided by roomType.Max(), the X size is its type's numeric value plus the room's index,
		// and the Z size is one more.
		firstRoom.powerSupply = ((int)newApartment.powerSupply / firstRoom.roomType.Max());
		firstRoom.maxRoomSizeX = (byte)((int)newApartment.apartmentType + (newApartment.room.Length - 1));
		firstRoom.maxRoomSizeZ = (byte)(firstRoom.maxRoomSizeX + 1);
	}


	//------------------------------------------------------------------
	//RoomRelated
	//------------------------------------------------------------------

	public static RoomMap[] AddOneToRoomArray ( RoomMap[] oldArray )
	{
		List<RoomMap> list = new List<RoomMap> ();
		if(oldArray != null)
			list.AddRange (oldArray);

		list.Add (new RoomMap ());

		// The room type is the room's index, so the first room gets RoomType 0, the next one 1,
		// and so on.
		list [list.Count - 1].roomType = (RoomType)(list.Count - 1);
		list [list.Count - 1].temperature = GameData.actualWeather.temperatureWeather;
		list [list.Count - 1].humidity = GameData.actualWeather.humidityWeather;
		list [list.Count - 1].powerSupply = ((int)GameData.current.activePlayerData.apartment [GameData.current.actualApartmentNumber].powerSupply / list [list.Count - 1].roomType.Max());
		list [list.Count - 1].roomGrowSpacesSizeX = 4;
		list [list.Count - 1].roomGrowSpacesSizeZ = 2;
		list [list.Count - 1].maxRoomSizeX = (byte)((int)GameData.current.activePlayerData.apartment [GameData.current.actualApartmentNumber].apartmentType + (list.Count - 1));
		list [list.Count - 1].maxRoomSizeZ = (byte)(list [list.Count - 1].maxRoomSizeX + 1);
		list [list.Count - 1].roomDevice = new List<Device> ();
		list [list.Count - 1].roomspace = new List<RoomSpace> ();
		list [list.Count - 1].roofspace = new List<RoofSpace> ();
		list [list.Count - 1].actualWaterSupply = new Device_WaterSupply ();

		// A new room starts with a 4 × 2 grid, giving eight room spaces and eight roof spaces,
		// kept at the same length.
		for (int i = 0; i < (list [list.Count - 1].roomGrowSpacesSizeX * list [list.Count - 1].roomGrowSpacesSizeZ); i++) {
			list [list.Count - 1].roomspace.Add (new RoomSpace ());
			list [list.Count - 1].roofspace.Add (new RoofSpace ());
		}

		RoomMap[] newArray = list.ToArray ();
		return newArray;
	}

	public static bool AddOneRoomSpaceToRoom ( RoomMap room )
	{
		bool isAdded = false;

		// Widens X while it is below maxRoomSizeX. Once X is at its maximum, a Z row is added only
		// when the integer quotient Count / X / Z is 1, that is once Count has reached X × Z.
		// Otherwise a space is appended without resizing, while Count is below the maximum grid.
		// Example with X at its maximum of 4 and Z at 2: Count 8 gives 8/4/2 = 1, so Z becomes 3
		// and Count 9. Then 9/4/3 = 0, so spaces are appended until Count 12 lets Z become 4.
		if (room.roomGrowSpacesSizeX + 1 <= room.maxRoomSizeX) {
			room.roomGrowSpacesSizeX++;

			//alte variante ... neue variante => einsetzen an aktueller position (list.count), da sonst unsichtbare RoomSpaces zwischen die sichtbaren Räume eingefügt wurden...
			room.roomspace.Insert(room.roomspace.Count, new RoomSpace ());
			// Roof spaces are added alongside, so both lists stay the same length.
			room.roofspace.Insert(room.roofspace.Count, new RoofSpace ());

			LoadManager.ResetRoomObject ();

			isAdded = true;
		} else if (room.roomGrowSpacesSizeZ + 1 <= room.maxRoomSizeZ && room.roomGrowSpacesSizeX == room.maxRoomSizeX && room.roomspace.Count / room.roomGrowSpacesSizeX / room.roomGrowSpacesSizeZ == 1) {
			room.roomGrowSpacesSizeZ++;

			room.roomspace.Insert(room.roomspace.Count, new RoomSpace ());
			room.roofspace.Insert(room.roofspace.Count, new RoofSpace ());

			LoadManager.ResetRoomObject ();

			isAdded = true;
		} else if(room.roomspace.Count < (room.maxRoomSizeX * room.maxRoomSizeZ) ){

			// This branch leaves the grid size and the room object unchanged; only the two
			// resizing branches call LoadManager.ResetRoomObject.
			room.roomspace.Insert(room.roomspace.Count, new RoomSpace ());
			room.roofspace.Insert(room.roofspace.Count, new RoofSpace ());
			
			isAdded = true;
		}

		return isAdded;

	}




}
