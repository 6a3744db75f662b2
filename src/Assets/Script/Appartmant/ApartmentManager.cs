/*
 * Copies apartment data from an ApartmentMap down to its rooms and from each room to its roof and
 * room spaces. DeepCopyApartment copies the apartment's own fields and builds a new room array
 * filled by DeepCopyRoom. DeepCopyRoom in turn builds new roofspace and roomspace lists through
 * DeepCopyRoofSpace and DeepCopyRoomSpace and passes the water supply to DeviceManager. All four
 * methods are static, and a null room array or list in the source throws a NullReferenceException.
 */
using UnityEngine;
using System.Collections.Generic;
using TypeSaveGame;

public class ApartmentManager : MonoBehaviour {

	// Deep Copys
	public static ApartmentMap DeepCopyApartment(ApartmentMap apartment)
	{
		ApartmentMap apartmentCopy = new ApartmentMap ();
		
		apartmentCopy.apartmentAdress = apartment.apartmentAdress;
		apartmentCopy.apartmentName = apartment.apartmentName;
		apartmentCopy.apartmentSize = apartment.apartmentSize;
		apartmentCopy.apartmentType = apartment.apartmentType;
		
		apartmentCopy.apartmentSize = new apartmentSize ();
		apartmentCopy.apartmentSize.width = apartment.apartmentSize.width;
		apartmentCopy.apartmentSize.height = apartment.apartmentSize.height;
		
		
		apartmentCopy.temperatureStandard = apartment.temperatureStandard;
		apartmentCopy.humidityStandard = apartment.humidityStandard;
		apartmentCopy.powerSupply = apartment.powerSupply;
		apartmentCopy.soundInsulation = apartment.soundInsulation;
		
		
		apartmentCopy.temperatureStandard = apartment.temperatureStandard;
		
		// The copy's array matches the source length, and each slot gets its own RoomMap, so
		// replacing a room in the copy leaves the source array unchanged.
		apartmentCopy.room = new RoomMap[apartment.room.Length];
		
		for (int i=0; i<apartment.room.Length; i++) 
		{
			apartmentCopy.room [i] = ApartmentManager.DeepCopyRoom (apartment.room[i]);
		}
		
		return apartmentCopy; 
	}
	public static RoomMap DeepCopyRoom(RoomMap room)
	{
		RoomMap newRoom = new RoomMap ();
		
		newRoom.maxRoomSizeX = room.maxRoomSizeX;
		newRoom.maxRoomSizeZ = room.maxRoomSizeZ;
		newRoom.roomGrowSpacesSizeX = room.roomGrowSpacesSizeX;
		newRoom.roomGrowSpacesSizeZ = room.roomGrowSpacesSizeZ;
		newRoom.roomType = room.roomType;
		newRoom.soundInsulation = room.soundInsulation;
		
		// Copying the water supply is handed to DeviceManager rather than sharing the source
		// room's instance.
		newRoom.actualWaterSupply = DeviceManager.DeepCopyWaterSupply (room.actualWaterSupply);
		
		// Fresh lists mean adding or removing entries on the copied room leaves the source room's
		// lists unchanged.
		newRoom.roofspace = new List<RoofSpace>();
		for (int i=0; i<room.roofspace.Count; i++)
		{
			newRoom.roofspace.Add(ApartmentManager.DeepCopyRoofSpace(room.roofspace[i]));
		}
		
		newRoom.roomspace = new List<RoomSpace>();
		for (int i=0; i<room.roomspace.Count; i++)
		{
			newRoom.roomspace.Add(ApartmentManager.DeepCopyRoomSpace(room.roomspace[i]));
		}
	

		
		return newRoom; 
	}
	public static RoofSpace DeepCopyRoofSpace(RoofSpace roofSpace)
	{
		RoofSpace newRoofSpace = new RoofSpace ();
		
		return newRoofSpace; 
	}
	public static RoomSpace DeepCopyRoomSpace(RoomSpace roomSpace)
	{
		RoomSpace newRoomSpace = new RoomSpace ();
		
		return newRoomSpace; 
	}
}
