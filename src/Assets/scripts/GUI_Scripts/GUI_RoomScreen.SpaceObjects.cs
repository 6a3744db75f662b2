/*
 * Links the saved layout data for the space on screen to the 3D objects under the active player in
 * the scene. FindCurrentSpaceObject clears three shared static references in GameData: the main
 * object, the pot and the pot's device. It then fills them by scanning the child group for each
 * category and matching data fields. SetCurrentSpaceObjectRotation searches the same groups again
 * and copies each match's rotation.y into the saved objectRotation. GameData.activeScreenName
 * chooses roof space, room space or pot space, and the actual apartment, room and room-space
 * numbers choose the record. FindCurrentSpaceObject must run first, because the rotation method's
 * room-space and pot-space branches act only when those references are non-null.
 */
using UnityEngine;

public partial class GUI_RoomScreen : MonoBehaviour {
	// Getting rotation for the positions in the given space objects
	public void SetCurrentSpaceObjectRotation()
	{
		// The screen name selects the kind of space. Any other name matches no case, so no saved
		// rotation is written.
		switch(GameData.activeScreenName)
		{
			case "RoofSpace":
			{
				// Only a roof-space slot with a saved device of a real type is considered. A null
				// device or DeviceType.none leaves the rotation unchanged. This branch never looks
				// at GameData.currentSpaceObject, so it works even when FindCurrentSpaceObject has
				// not been called.
				if(GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roofspace[GameData.current.actualRoomSpaceNumber].device != null && GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roofspace[GameData.current.actualRoomSpaceNumber].device.deviceType != DeviceType.none)
				{
					// The device type's enum member name is used as the name of a direct child of
					// the active player, and foreach over a Transform visits that child's direct
					// children. Find returns null when no child has that name, and iterating that
					// null throws.
					foreach(Transform device in GameData.activePlayer.transform.Find(GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roofspace[GameData.current.actualRoomSpaceNumber].device.deviceType.ToString()))
					{
						// A scene device counts as the saved one when its name, its room-space
						// kind and its placing number all match. Every child in the group needs a
						// Script_Device component, or reading .device throws.
						if(device.GetComponent<Script_Device>().device.deviceName == GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roofspace[GameData.current.actualRoomSpaceNumber].device.deviceName && device.GetComponent<Script_Device>().device.deviceRoomSpace == GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roofspace[GameData.current.actualRoomSpaceNumber].device.deviceRoomSpace && device.GetComponent<Script_Device>().device.roomSpaceNumberPlacing == GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roofspace[GameData.current.actualRoomSpaceNumber].device.roomSpaceNumberPlacing)
						{
							// Transform.rotation is a world-space quaternion, so the stored value
							// is its y component, not an angle in degrees.
							GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roofspace[GameData.current.actualRoomSpaceNumber].device.objectRotation = device.rotation.y;
							// Stops at the first match. If two children share all three keys, only
							// the earlier one in hierarchy order is read.
							break;
						}
					}
				}
			}
			break;
			// Room space can hold room-level water devices and a single slot's device, plant, pot
			// and pot device. Each is checked in turn below.
			case "RoomSpace":
			{
				// Needs a reference set by FindCurrentSpaceObject and at least one entry in the
				// room's device list.
				if(GameData.currentSpaceObject != null && GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomDevice.Count > 0)
				{
					// Scene water devices are the children of the watersupply child. This lookup
					// has no null check, so a missing group throws.
					foreach(Transform waterdevice in GameData.activePlayer.transform.Find("watersupply").transform)
					{
						// Every scene water device is compared with every room device, so the work
						// grows with the product of the two counts.
						foreach(Device roomDevice in GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomDevice)
						{
							// Matching uses the name and the placing number only, unlike
							// FindCurrentSpaceObject, which also requires the Room kind. Example:
							// with actualRoomSpaceNumber 2, a scene device at placing 2 whose name
							// equals a room device's matches, and one at placing 3 does not.
							if(waterdevice.GetComponent<Script_Device>().device.deviceName == roomDevice.deviceName && waterdevice.GetComponent<Script_Device>().device.roomSpaceNumberPlacing == GameData.current.actualRoomSpaceNumber)
							{
								// Assigning a field through the foreach variable compiles only
								// because Device is a class, so the list entry itself is updated.
								roomDevice.objectRotation = waterdevice.rotation.y;
								// Leaves only the inner loop. The outer loop goes on to the next
								// scene water device, which can write a room device's rotation
								// again.
								break;
							}
						}
					}
				}
				// This test does not depend on the water-device block above, so both blocks can
				// update rotations in one call. A typed device in the slot wins: the plant branch
				// runs only when the slot has no device or its type is none.
				if(GameData.currentSpaceObject != null && GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].device != null && GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].device.deviceType != DeviceType.none)
				{
					// The same type-named child lookup as the roof case, now reading the
					// room-space slot's device.
					foreach(Transform device in GameData.activePlayer.transform.Find(GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].device.deviceType.ToString()))
					{
						// The same three-key device match as in the roof case.
						if(device.GetComponent<Script_Device>().device.deviceName == GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].device.deviceName && device.GetComponent<Script_Device>().device.deviceRoomSpace == GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].device.deviceRoomSpace && device.GetComponent<Script_Device>().device.roomSpaceNumberPlacing == GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].device.roomSpaceNumberPlacing)
						{
							GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].device.objectRotation = device.rotation.y;
							break;
						}
					}
				}
				else if(GameData.currentSpaceObject != null && GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].plant != null)
				{
					// Plants are grouped under the Plant child. The lookup is not null-guarded
					// here, though FindCurrentSpaceObject guards it.
					foreach(Transform plant in GameData.activePlayer.transform.Find("Plant").transform)
					{
						// A plant is identified by name, growth start time and placing number. Two
						// plants of the same kind therefore stay distinct when they sit in
						// different slots or were started at different times.
						if(plant.GetComponent<Script_Plant>().plant.plantName == GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].plant.plantName && plant.GetComponent<Script_Plant>().plant.startGrowthTimeAndDate == GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].plant.startGrowthTimeAndDate && plant.GetComponent<Script_Plant>().plant.roomSpaceNumberPlacing == GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].plant.roomSpaceNumberPlacing)
						{
							GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].plant.objectRotation = plant.rotation.y;
							break;
						}
					}
					// The pot is handled only inside the plant branch, so on this screen a slot
					// with a pot but no saved plant keeps its old pot rotation. The gate uses the
					// pot reference stored by FindCurrentSpaceObject.
					if(GameData.currentSpaceObjectPot != null && GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].pot != null)
					{
						foreach(Transform pot in GameData.activePlayer.transform.Find("Pot").transform)
						{
							// Pots match on name, type and placing number.
							if(pot.GetComponent<Script_Pot>().pot.potName == GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].pot.potName && pot.GetComponent<Script_Pot>().pot.potType == GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].pot.potType && pot.GetComponent<Script_Pot>().pot.roomSpaceNumberPlacing == GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].pot.roomSpaceNumberPlacing)
							{
								GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].pot.objectRotation = pot.rotation.y;
								break;
							}
						}
						// The pot's device sits under the pot check. It needs its own stored
						// reference, a saved device and a type other than none.
						if(GameData.currentSpaceObjectPotDevice != null && GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].pot.potDevice != null && GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].pot.potDevice.deviceType != DeviceType.none)
						{
							// Pot devices are grouped by their type name, in the same way as slot
							// devices.
							foreach(Transform device in GameData.activePlayer.transform.Find(GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].pot.potDevice.deviceType.ToString()))
							{
								if(device.GetComponent<Script_Device>().device.deviceName == GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].pot.potDevice.deviceName && device.GetComponent<Script_Device>().device.deviceRoomSpace == GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].pot.potDevice.deviceRoomSpace && device.GetComponent<Script_Device>().device.roomSpaceNumberPlacing == GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].pot.potDevice.roomSpaceNumberPlacing)
								{
									GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].pot.potDevice.objectRotation = device.rotation.y;
									break;
								}
							}
						}
					}
				}
			}
			break;
			// Pot space reads the same room-space slot as room space, but it starts from the pot
			// and treats the plant as secondary.
			case "PotSpace":
			{
				// Everything in this case depends on the pot. Without a pot reference or a saved
				// pot, neither the pot device nor the plant is updated.
				if(GameData.currentSpaceObjectPot != null && GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].pot != null)
				{
					foreach(Transform pot in GameData.activePlayer.transform.Find("Pot").transform)
					{
						if(pot.GetComponent<Script_Pot>().pot.potName == GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].pot.potName && pot.GetComponent<Script_Pot>().pot.potType == GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].pot.potType && pot.GetComponent<Script_Pot>().pot.roomSpaceNumberPlacing == GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].pot.roomSpaceNumberPlacing)
						{
							GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].pot.objectRotation = pot.rotation.y;
							break;
						}
					}
					// The pot device is handled before the plant and uses its own reference and
					// type check.
					if(GameData.currentSpaceObjectPotDevice != null && GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].pot.potDevice != null && GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].pot.potDevice.deviceType != DeviceType.none)
					{
						// Again, the device type's name selects the group to scan, and there is no
						// null guard on it.
						foreach(Transform device in GameData.activePlayer.transform.Find(GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].pot.potDevice.deviceType.ToString()))
						{
							if(device.GetComponent<Script_Device>().device.deviceName == GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].pot.potDevice.deviceName && device.GetComponent<Script_Device>().device.deviceRoomSpace == GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].pot.potDevice.deviceRoomSpace && device.GetComponent<Script_Device>().device.roomSpaceNumberPlacing == GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].pot.potDevice.roomSpaceNumberPlacing)
							{
								GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].pot.potDevice.objectRotation = device.rotation.y;
								break;
							}
						}
					}
					// The plant is gated on GameData.currentSpaceObject, which
					// FindCurrentSpaceObject sets to the plant on this screen.
					if(GameData.currentSpaceObject != null && GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].plant != null)
					{
						foreach(Transform plant in GameData.activePlayer.transform.Find("Plant").transform)
						{
							// The same name, growth-start and placing match as in room space.
							if(plant.GetComponent<Script_Plant>().plant.plantName == GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].plant.plantName && plant.GetComponent<Script_Plant>().plant.startGrowthTimeAndDate == GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].plant.startGrowthTimeAndDate && plant.GetComponent<Script_Plant>().plant.roomSpaceNumberPlacing == GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].plant.roomSpaceNumberPlacing)
							{
								GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].plant.objectRotation = plant.rotation.y;
								break;
							}
						}
					}
				}
			}
			break;
		}
	}


	// Find the current 3D GameObject based on the the given space it is in and checking the existing room/plant/pot/device GameObjects findable in activePlayer hierarchy 
	public void FindCurrentSpaceObject()
	{
		// All three shared references are cleared first, so a result from a previously viewed
		// space never carries over. Anything not found below stays null, and the rotation method
		// tests exactly that.
		GameData.currentSpaceObject = null;
		GameData.currentSpaceObjectPot = null;
		GameData.currentSpaceObjectPotDevice = null;
		
		// A screen name other than the three cases leaves all three references null.
		switch(GameData.activeScreenName)
		{
			case "RoofSpace":
			{
				// currentSpaceObject was just cleared, so its null test always passes here. Only
				// the saved device and its type decide.
				if(GameData.currentSpaceObject == null && GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roofspace[GameData.current.actualRoomSpaceNumber].device != null && GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roofspace[GameData.current.actualRoomSpaceNumber].device.deviceType != DeviceType.none)
				{
					// The group child is named after the device type's enum member. A missing
					// group makes Find return null, and the loop then throws.
					foreach(Transform device in GameData.activePlayer.transform.Find(GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roofspace[GameData.current.actualRoomSpaceNumber].device.deviceType.ToString()))
					{
						// The first child whose name, room-space kind and placing all equal the
						// saved device's becomes the current object.
						if(device.GetComponent<Script_Device>().device.deviceName == GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roofspace[GameData.current.actualRoomSpaceNumber].device.deviceName && device.GetComponent<Script_Device>().device.deviceRoomSpace == GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roofspace[GameData.current.actualRoomSpaceNumber].device.deviceRoomSpace && device.GetComponent<Script_Device>().device.roomSpaceNumberPlacing == GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roofspace[GameData.current.actualRoomSpaceNumber].device.roomSpaceNumberPlacing)
						{
							GameData.currentSpaceObject = device;
							break;
						}
					}
				}
			}
			break;
			case "RoomSpace":
			{
				// Room-level water devices are tried first, and only when the room's device list
				// is non-empty.
				if(GameData.currentSpaceObject == null && GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomDevice.Count > 0)
				{
					// Candidates are the direct children of the watersupply child.
					foreach(Transform waterdevice in GameData.activePlayer.transform.Find("watersupply").transform)
					{
						foreach(Device roomDevice in GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomDevice)
						{
							// A scene water device qualifies when four things hold: its name
							// equals a room device's name, its kind is DeviceRoomSpace.Room, its
							// kind equals that room device's kind, and its placing equals the
							// current room-space number.
							if(waterdevice.GetComponent<Script_Device>().device.deviceName == roomDevice.deviceName && waterdevice.GetComponent<Script_Device>().device.deviceRoomSpace == DeviceRoomSpace.Room && waterdevice.GetComponent<Script_Device>().device.deviceRoomSpace == roomDevice.deviceRoomSpace && waterdevice.GetComponent<Script_Device>().device.roomSpaceNumberPlacing == GameData.current.actualRoomSpaceNumber)
							{
								GameData.currentSpaceObject = waterdevice;
								// Only the inner loop ends. Later scene water devices are still
								// checked, and a later match replaces this one.
								break;
							}
						}
					}
				}
				// Once a water device has been found, the reference is no longer null. This device
				// search and the plant branch below are then both skipped, so the slot's plant,
				// pot and pot device stay null.
				if(GameData.currentSpaceObject == null && GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].device != null && GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].device.deviceType != DeviceType.none)
				{
					foreach(Transform device in GameData.activePlayer.transform.Find(GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].device.deviceType.ToString()))
					{
						if(device.GetComponent<Script_Device>().device.deviceName == GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].device.deviceName && device.GetComponent<Script_Device>().device.deviceRoomSpace == GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].device.deviceRoomSpace && device.GetComponent<Script_Device>().device.roomSpaceNumberPlacing == GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].device.roomSpaceNumberPlacing)
						{
							GameData.currentSpaceObject = device;
							break;
						}
					}
				}
				else if(GameData.currentSpaceObject == null && GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].plant != null)
				{
					// If the Plant group is absent, the plant stays unresolved and nothing throws.
					if(GameData.activePlayer.transform.Find("Plant") != null)
					{
						foreach(Transform plant in GameData.activePlayer.transform.Find("Plant").transform)
						{
							// Plants match on name, growth start time and placing number.
							if(plant.GetComponent<Script_Plant>().plant.plantName == GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].plant.plantName && plant.GetComponent<Script_Plant>().plant.startGrowthTimeAndDate == GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].plant.startGrowthTimeAndDate && plant.GetComponent<Script_Plant>().plant.roomSpaceNumberPlacing == GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].plant.roomSpaceNumberPlacing)
							{
								// In room space the plant, not the pot, becomes the main current
								// object.
								GameData.currentSpaceObject = plant;
								break;
							}
						}
					}
					// The pot is looked up only inside the plant branch. Its reference was cleared
					// at the start, so this null test passes whenever the slot has a saved pot.
					if(GameData.currentSpaceObjectPot == null && GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].pot != null)
					{
						// A missing Pot group leaves the pot reference null. The pot-device search
						// below still runs, because it sits outside this guard.
						if(GameData.activePlayer.transform.Find("Pot") != null)
						{
							foreach(Transform pot in GameData.activePlayer.transform.Find("Pot").transform)
							{
								if(pot.GetComponent<Script_Pot>().pot.potName == GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].pot.potName && pot.GetComponent<Script_Pot>().pot.potType == GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].pot.potType && pot.GetComponent<Script_Pot>().pot.roomSpaceNumberPlacing == GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].pot.roomSpaceNumberPlacing)
								{
									GameData.currentSpaceObjectPot = pot;
									break;
								}
							}
						}
						// The pot device is searched for even when no scene pot was found, as long
						// as the saved pot has a typed device.
						if(GameData.currentSpaceObjectPotDevice == null && GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].pot.potDevice != null && GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].pot.potDevice.deviceType != DeviceType.none)
						{
							// This type-group lookup has no null guard, unlike the Plant and Pot
							// groups.
							foreach(Transform device in GameData.activePlayer.transform.Find(GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].pot.potDevice.deviceType.ToString()))
							{
								if(device.GetComponent<Script_Device>().device.deviceName == GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].pot.potDevice.deviceName && device.GetComponent<Script_Device>().device.deviceRoomSpace == GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].pot.potDevice.deviceRoomSpace && device.GetComponent<Script_Device>().device.roomSpaceNumberPlacing == GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].pot.potDevice.roomSpaceNumberPlacing)
								{
									// The pot device gets its own reference, so the main object
									// and the pot are available alongside it.
									GameData.currentSpaceObjectPotDevice = device;
									break;
								}
							}
						}
					}
				}
			}
			break;
			// Pot space resolves the pot first, then its device, then the plant, all from the same
			// room-space slot.
			case "PotSpace":
			{
				// Nothing is resolved in pot space unless the slot holds a saved pot.
				if(GameData.currentSpaceObjectPot == null && GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].pot != null)
				{
					if(GameData.activePlayer.transform.Find("Pot") != null)
					{
						foreach(Transform pot in GameData.activePlayer.transform.Find("Pot").transform)
						{
							// The same name, type and placing match as in room space.
							if(pot.GetComponent<Script_Pot>().pot.potName == GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].pot.potName && pot.GetComponent<Script_Pot>().pot.potType == GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].pot.potType && pot.GetComponent<Script_Pot>().pot.roomSpaceNumberPlacing == GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].pot.roomSpaceNumberPlacing)
							{
								GameData.currentSpaceObjectPot = pot;
								break;
							}
						}
					}
					// As in room space, the pot device is searched for whether or not a scene pot
					// was found.
					if(GameData.currentSpaceObjectPotDevice == null && GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].pot.potDevice != null && GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].pot.potDevice.deviceType != DeviceType.none)
					{
						foreach(Transform device in GameData.activePlayer.transform.Find(GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].pot.potDevice.deviceType.ToString()))
						{
							if(device.GetComponent<Script_Device>().device.deviceName == GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].pot.potDevice.deviceName && device.GetComponent<Script_Device>().device.deviceRoomSpace == GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].pot.potDevice.deviceRoomSpace && device.GetComponent<Script_Device>().device.roomSpaceNumberPlacing == GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].pot.potDevice.roomSpaceNumberPlacing)
							{
								GameData.currentSpaceObjectPotDevice = device;
								break;
							}
						}
					}
					// Here too the plant is stored as the main object. After this call, the
					// rotation method can update the pot, the pot device and the plant for the
					// slot.
					if(GameData.currentSpaceObject == null && GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].plant != null)
					{
						if(GameData.activePlayer.transform.Find("Plant") != null)
						{
							foreach(Transform plant in GameData.activePlayer.transform.Find("Plant").transform)
							{
								// The same name, growth-start and placing match as elsewhere.
								if(plant.GetComponent<Script_Plant>().plant.plantName == GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].plant.plantName && plant.GetComponent<Script_Plant>().plant.startGrowthTimeAndDate == GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].plant.startGrowthTimeAndDate && plant.GetComponent<Script_Plant>().plant.roomSpaceNumberPlacing == GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].plant.roomSpaceNumberPlacing)
								{
									GameData.currentSpaceObject = plant;
									break;
								}
							}
						}
					}
				}
			}
			break;
		}
	}
}
