/*
 * Static helpers that switch, time and remove the devices, pots and plants of the room selected by
 * GameData.current through actualApartmentNumber, actualRoomNumber and actualRoomSpaceNumber. Each
 * helper keeps the saved game data and the scene objects under GameData.activePlayer in step.
 * Scene objects are found under a child of the active player named after the device type, "Pot" or
 * "Plant", and are matched to data objects by name and roomSpaceNumberPlacing. Switching checks
 * power against the room's supply and writes start dates that GetRuntimeDevice later reads back;
 * TimerStarter wraps DeviceSwitcher for devices with a timer. The Kill methods destroy the scene
 * object, clear the room slot, set the placement to 99 and put a new object made by the DeepCopy
 * methods into the player's inventory. Callers must point the actual indices at the slot being
 * changed, since most writes go through them rather than through the item's own placement.
 */
using UnityEngine;
using System;

/// <summary>
/// Has no instance members; every method is static and reads the current selection from GameData.
/// </summary>
public class DeviceManager : MonoBehaviour
{
	/// <summary>
	/// Turns a room space number into a grid position, returned as a 1x2 array with the column at
	/// [0,0] and the row at [0,1]. The grid width is the current room's roomGrowSpacesSizeX, and
	/// numbers of zero or below give 0,0. Example with sizeX 4: number 10 gives row 10/4 = 2 and
	/// column 10 - 2*4 = 2, while number 3 gives row 0 and column 3.
	/// </summary>
	public static byte[,] GetPositionInRoom (int roomSpaceNumber)
	{
		byte[,] position = new byte[1, 2];

		float row;
		float column;

		if (roomSpaceNumber > 0) {
			byte sizeX = GameData.current.activePlayerData.apartment [GameData.current.actualApartmentNumber].room [GameData.current.actualRoomNumber].roomGrowSpacesSizeX;
			byte sizeZ = GameData.current.activePlayerData.apartment [GameData.current.actualApartmentNumber].room [GameData.current.actualRoomNumber].roomGrowSpacesSizeZ;

			// Both branches use sizeX as the row width, so sizeZ only selects between identical
			// computations.
			if (sizeX > sizeZ) {
				// roomSpaceNumber / sizeX is integer division, so the value is already whole and
				// CeilToInt does not round it up; row is the floor of the quotient.
				row = Mathf.CeilToInt (roomSpaceNumber / sizeX);
				if (roomSpaceNumber < sizeX) {
					// Here row is 0, so this divides by 1 and the column equals roomSpaceNumber.
					column = roomSpaceNumber / (row + 1);
				} else {
					// The remainder after the full rows of sizeX, that is, roomSpaceNumber modulo
					// sizeX.
					column = roomSpaceNumber - (row * sizeX);
				}
			} else {
				row = Mathf.CeilToInt (roomSpaceNumber / sizeX);
				if (roomSpaceNumber < sizeX) {
					column = roomSpaceNumber / (row + 1);
				} else {
					column = roomSpaceNumber - (row * sizeX);
				}
			}	
		} else {
			row = 0;
			column = 0;
		}

		// The values are already whole, so RoundToInt only converts them for the byte cast.
		position [0, 0] = (byte)Mathf.RoundToInt ((float)column);
		position [0, 1] = (byte)Mathf.RoundToInt ((float)row);

		return position;
	}

	/// <summary>
	/// Sets a device on or off in the data and shows or hides the parts of its matching scene
	/// object. Returns true only when a scene object under the child named after the device type
	/// matched by name and roomSpaceNumberPlacing; a null device or empty name returns false with
	/// nothing changed. Switching on needs currentPower plus devicePower to be at most powerSupply:
	/// 300 + 150 against 500 passes, 400 + 150 fails with a message. Switching off is always
	/// allowed, and currentPower is not changed here.
	/// </summary>
	public static bool DeviceSwitcher (Device device, bool switchStat)
	{
		bool b = false;

		if (device != null) {
			if (!string.IsNullOrEmpty (device.deviceName)) {
				if (!switchStat || GameData.current.activePlayerData.apartment [GameData.current.actualApartmentNumber].room [GameData.current.actualRoomNumber].currentPower + device.devicePower <= GameData.current.activePlayerData.apartment [GameData.current.actualApartmentNumber].room [GameData.current.actualRoomNumber].powerSupply) {
					device.switchStat = switchStat;

					if (switchStat) {
						// Only an empty string counts as unset, so an existing start time survives
						// repeated switch-ons and runtime keeps counting from the first one; a
						// null date is not replaced.
						if (device.startDateSwitch == string.Empty) {
							string dateTimeFormat = "dd/MM/yy HH:mm:ss";
							device.startDateSwitch = DateTime.Now.ToString (dateTimeFormat);
						}
					} else {
						// A device whose timer has switchStatOnOff true keeps its start time when
						// switched off; without a timer, or with that flag false, the start time
						// is cleared.
						if (device.Timer != null) {
							if (!device.Timer.switchStatOnOff) {
								device.startDateSwitch = string.Empty;
							}
						} else {
							device.startDateSwitch = string.Empty;
						}
					}

					Transform lookDevicesInTheGameData = null;
					lookDevicesInTheGameData = GameData.activePlayer.transform.Find (device.deviceType.ToString ());

					if (lookDevicesInTheGameData != null) {			
						// Every matching child is switched, because the loop does not stop at the
						// first match. The four room space cases run the same steps; a
						// deviceRoomSpace outside them matches nothing, and false is returned
						// although switchStat was already set.
						foreach (Transform deviceInTheGameData in lookDevicesInTheGameData) {						
							switch (device.deviceRoomSpace) {
							case DeviceRoomSpace.RoofSpace:
								if (deviceInTheGameData.GetComponent<Script_Device> () != null) {
									if (deviceInTheGameData.GetComponent<Script_Device> ().device.deviceName == device.deviceName && deviceInTheGameData.GetComponent<Script_Device> ().device.roomSpaceNumberPlacing == device.roomSpaceNumberPlacing) {
										// The toggled parts sit three levels below the matched
										// object: the children of its children have their own
										// children set active or inactive, and the levels above
										// keep their state.
										foreach (Transform deviceInTheGameDataChild in deviceInTheGameData) {
											foreach (Transform deviceInTheGameDataChildChild in deviceInTheGameDataChild) {
												switchAllTransformChild (deviceInTheGameDataChildChild, switchStat);
											}
										}

										b = true;
									}
								}

								break;
							case DeviceRoomSpace.RoomSpace:
								if (deviceInTheGameData.GetComponent<Script_Device> () != null) {
									if (deviceInTheGameData.GetComponent<Script_Device> ().device.deviceName == device.deviceName && deviceInTheGameData.GetComponent<Script_Device> ().device.roomSpaceNumberPlacing == device.roomSpaceNumberPlacing) {
										foreach (Transform deviceInTheGameDataChild in deviceInTheGameData) {
											foreach (Transform deviceInTheGameDataChildChild in deviceInTheGameDataChild) {
												switchAllTransformChild (deviceInTheGameDataChildChild, switchStat);
											}
										}

										b = true;
									}
								}

								break;
							case DeviceRoomSpace.Pot:
								if (deviceInTheGameData.GetComponent<Script_Device> () != null) {
									if (deviceInTheGameData.GetComponent<Script_Device> ().device.deviceName == device.deviceName && deviceInTheGameData.GetComponent<Script_Device> ().device.roomSpaceNumberPlacing == device.roomSpaceNumberPlacing) {
										foreach (Transform deviceInTheGameDataChild in deviceInTheGameData) {
											foreach (Transform deviceInTheGameDataChildChild in deviceInTheGameDataChild) {
												switchAllTransformChild (deviceInTheGameDataChildChild, switchStat);
											}
										}

										b = true;
									}
								}

								break;
							case DeviceRoomSpace.Room:
								if (deviceInTheGameData.GetComponent<Script_Device> () != null) {
									if (deviceInTheGameData.GetComponent<Script_Device> ().device.deviceName == device.deviceName && deviceInTheGameData.GetComponent<Script_Device> ().device.roomSpaceNumberPlacing == device.roomSpaceNumberPlacing) {
										foreach (Transform deviceInTheGameDataChild in deviceInTheGameData) {
											foreach (Transform deviceInTheGameDataChildChild in deviceInTheGameDataChild) {
												switchAllTransformChild (deviceInTheGameDataChildChild, switchStat);
											}
										}

										b = true;
									}
								}

								break;
							}
						}
					}
				} else {
					// The device is left unchanged; only the message text in the chosen language
					// and the isMessage flag are set, and false is returned.
					switch (GameData.language) {
					case Language.DE:
						GameData.messageText = "Nicht genug Energie um das Gerät zu betreiben.";
						GameData.current.isMessage = true;
						break;
					default:
						GameData.messageText = "Not enougth power to operate the unit.";
						GameData.current.isMessage = true;
						break;
					}
				}
			}
		}
		return b;
	}


	/// <summary>
	/// Starts or stops a device through its timer, using the same power check as DeviceSwitcher.
	/// device.Timer must not be null, because both paths read it. On start, the timer's start date
	/// is set once and then copied over startDateSwitch after DeviceSwitcher ran, so both dates are
	/// equal and runtime is measured from the timer start.
	/// </summary>
	public static void TimerStarter (Device device, bool switchStat)
	{
		if (device != null) {
			if (!switchStat || GameData.current.activePlayerData.apartment [GameData.current.actualApartmentNumber].room [GameData.current.actualRoomNumber].currentPower + device.devicePower <= GameData.current.activePlayerData.apartment [GameData.current.actualApartmentNumber].room [GameData.current.actualRoomNumber].powerSupply) {
				if (switchStat) {
					if (device.Timer.timerStartTimeDate == string.Empty) {
						string dateTimeFormat = "dd/MM/yy HH:mm:ss";
						device.Timer.timerStartTimeDate = DateTime.Now.ToString (dateTimeFormat);
					}

					// The return value is ignored; DeviceSwitcher repeats the power check, which
					// passes here because the same condition was just checked.
					DeviceManager.DeviceSwitcher (device, true);
					device.startDateSwitch = device.Timer.timerStartTimeDate;
				} else {
					// Whether startDateSwitch is cleared depends on Timer.switchStatOnOff inside
					// DeviceSwitcher; the timer's own start date is always cleared on the next
					// line.
					DeviceManager.DeviceSwitcher (device, false);
					device.Timer.timerStartTimeDate = string.Empty;
				}
			} else {
				switch (GameData.language) {
				case Language.DE:
					GameData.messageText = "Nicht genug Energie um das Gerät zu betreiben.";
					GameData.current.isMessage = true;
					break;
				default:
					GameData.messageText = "Not enougth power to operate the unit.";
					GameData.current.isMessage = true;
					break;
				}
			}
		}
	}


	/// <summary>
	/// Returns how long a device has been running, or TimeSpan.Zero for null. Without a timer it is
	/// now minus startDateSwitch while switchStat is on, and zero otherwise. With a timer,
	/// switchStat is not checked: the time since timerStartTimeDate is returned while it is under
	/// one day, and the configured timeSpanTimerOn after that. PlantTimeFormatManager parses both
	/// dates from the format written by DeviceSwitcher and TimerStarter.
	/// </summary>
	public static TimeSpan GetRuntimeDevice (Device device)
	{
		TimeSpan timespanRuntime = TimeSpan.Zero;

		if (device != null) {
			DateTime dateTimStartSwitch = PlantTimeFormatManager.DateStringToDateTime (device.startDateSwitch);
			DateTime dateTimeActualDate = DateTime.Now;

			if (device.Timer == null) {
				if (device.switchStat) {
					timespanRuntime = dateTimeActualDate.Subtract (dateTimStartSwitch);
				}

			} else {
				TimeSpan timespanTimerRuntime = PlantTimeFormatManager.TimeStringToTimeSpan (device.Timer.timeSpanTimerOn);
				DateTime date1 = PlantTimeFormatManager.DateStringToDateTime (device.Timer.timerStartTimeDate);

				TimeSpan timespanRuntimeTimer = dateTimeActualDate.Subtract (date1);

				// 864000000000 ticks of 100 ns each make 24 hours. A timer started 5 hours ago
				// returns 5 hours; one started 30 hours ago returns the parsed timeSpanTimerOn
				// instead.
				if (timespanRuntimeTimer.Ticks < 864000000000) {
					timespanRuntime = timespanRuntimeTimer;
				} else {
					timespanRuntime = timespanTimerRuntime;
				}
			}
		}

		return timespanRuntime;
	}

	/// <summary>
	/// Sets the active state of the direct children only; the given transform itself and deeper
	/// levels are not touched.
	/// </summary>
	public static void switchAllTransformChild (Transform transform, bool switchStat)
	{
		foreach (Transform transformChild in transform) {
			transformChild.gameObject.SetActive (switchStat);
		}
	}

	/// <summary>
	/// Reports whether the given room already holds a non-meter device at
	/// GameData.current.actualRoomSpaceNumber, stopping at the first hit. Meters are skipped, so a
	/// space holding only a meter counts as free. The space number comes from GameData, not from
	/// the room passed in.
	/// </summary>
	public static bool findRoomDeviceInRoomDevices (RoomMap room)
	{
		bool devicefounded = false;

		foreach (Device roomDevice in room.roomDevice) {
			if (roomDevice.deviceType != DeviceType.meter) {
				if (roomDevice.roomSpaceNumberPlacing == GameData.current.actualRoomSpaceNumber) {
					devicefounded = true;
					break;
				}
			}
		}
		return devicefounded;
	}

	/// <summary>
	/// Removes a device from the current room's roomDevice list, matched by name, type, room space
	/// and placement, and destroys the first matching scene object. Meter and water supply devices
	/// go back to the inventory as copies; other types are removed without an inventory entry.
	/// Returns true when a list entry matched, whether or not a scene object was found. The
	/// roomSpaceObject cleared is the one at actualRoomSpaceNumber, not at the device's placement.
	/// </summary>
	public static bool KillTheRoomDevice (Device device)
	{
		bool devicefounded = false;

		foreach (Device roomDevice in GameData.current.activePlayerData.apartment [GameData.current.actualApartmentNumber].room [GameData.current.actualRoomNumber].roomDevice) {
			if (roomDevice.deviceName == device.deviceName && roomDevice.deviceType == device.deviceType && roomDevice.deviceRoomSpace == device.deviceRoomSpace && roomDevice.roomSpaceNumberPlacing == device.roomSpaceNumberPlacing) {
				Transform lookDevicesInTheGameData = null;
				lookDevicesInTheGameData = GameData.activePlayer.transform.Find (device.deviceType.ToString ());

				// The scene search compares device.roomSpaceNumberPlacing, so it has to run before
				// that value is set to 99 further down.
				foreach (Transform deviceInTheGameData in lookDevicesInTheGameData) {
					if (deviceInTheGameData.GetComponent<Script_Device> ().device.deviceName == device.deviceName && deviceInTheGameData.GetComponent<Script_Device> ().device.deviceType == device.deviceType && deviceInTheGameData.GetComponent<Script_Device> ().device.deviceRoomSpace == device.deviceRoomSpace && deviceInTheGameData.GetComponent<Script_Device> ().device.roomSpaceNumberPlacing == device.roomSpaceNumberPlacing) {
						GameObject.Destroy (deviceInTheGameData.gameObject);
						break;
					}
				}

				// Removing a water supply lowers the room's capacity by its maximalWaterStock and
				// takes the same amount from the stored water, floored at 0. Stock 80 minus 50
				// leaves 30; stock 30 minus 50 would be -20, so it becomes 0.
				if (device.deviceType == DeviceType.watersupply) {
					GameData.current.activePlayerData.apartment [GameData.current.actualApartmentNumber].room [GameData.current.actualRoomNumber].actualWaterSupply.maximalWaterStock -= device.waterSupply.maximalWaterStock;

					if (GameData.current.activePlayerData.apartment [GameData.current.actualApartmentNumber].room [GameData.current.actualRoomNumber].actualWaterSupply.actualWaterStock - device.waterSupply.maximalWaterStock > 0) {
						GameData.current.activePlayerData.apartment [GameData.current.actualApartmentNumber].room [GameData.current.actualRoomNumber].actualWaterSupply.actualWaterStock -= device.waterSupply.maximalWaterStock;
					} else {
						GameData.current.activePlayerData.apartment [GameData.current.actualApartmentNumber].room [GameData.current.actualRoomNumber].actualWaterSupply.actualWaterStock = 0;
					}
				}
						
				GameData.current.activePlayerData.apartment [GameData.current.actualApartmentNumber].room [GameData.current.actualRoomNumber].roomspace [GameData.current.actualRoomSpaceNumber].roomSpaceObject = RoomSpaceObject.none;

				// The loop breaks right after this removal, so enumeration does not continue over
				// the changed list.
				GameData.current.activePlayerData.apartment [GameData.current.actualApartmentNumber].room [GameData.current.actualRoomNumber].roomDevice.Remove (roomDevice);
				// Written before the copy below, so the inventory copy carries 99 as its
				// placement, as in KillThePot and KillTheDevice.
				device.roomSpaceNumberPlacing = 99;

				switch (device.deviceType) {
				case DeviceType.meter:
					GameData.current.activePlayerData.inventory.meter.Add (DeviceManager.DeepCopyDevice (device));
					break;
				case DeviceType.watersupply:
					//Saving water params, to be sure that the price is without water params from the plant
					device.waterSupply.actualPhValue = 8.5f;
					device.waterSupply.actualEcValue = 0.65f;

					GameData.current.activePlayerData.inventory.watersupply.Add (DeviceManager.DeepCopyDevice (device));
					break;
				default:
					break;
				}

				devicefounded = true;
				break;
			}
		}
		// This only clears the local parameter; the caller's reference still points to the device.
		device = null;
		return devicefounded;		
	}

	/// <summary>
	/// Takes a pot out of the current room space: its device goes through KillTheDevice, its scene
	/// object under "Pot" is destroyed, and when plantkill is true the plant on the current space
	/// is removed too. A copy of the pot goes to the inventory and the space's pot is set to null.
	/// Returns true only when a scene pot matched by name, type and placement, but the data changes
	/// run even without one.
	/// </summary>
	public static bool KillThePot (Pot pot, bool plantkill)
	{
		bool killsucessfull = false;

		if (pot != null) {
			//Detroy the pot device in the gameobject
			if (pot.potDevice != null && pot.potDevice.deviceName != null && pot.potDevice.deviceName != string.Empty) {
				// KillTheDevice returns the pot's device to the inventory and, when its placement
				// equals actualRoomSpaceNumber, clears the device from the pot in the current
				// space.
				KillTheDevice (pot.potDevice);
			}

			Transform lookPotsInTheGameData = null;
			lookPotsInTheGameData = GameData.activePlayer.transform.Find ("Pot");

			// The match includes the pot's placement, so this search must run before the placement
			// becomes 99 below.
			if (lookPotsInTheGameData != null) {
				foreach (Transform potInTheGameData in lookPotsInTheGameData.transform) {
					if (potInTheGameData.GetComponent<Script_Pot> ().pot.potName == pot.potName && potInTheGameData.GetComponent<Script_Pot> ().pot.potType == pot.potType && potInTheGameData.GetComponent<Script_Pot> ().pot.roomSpaceNumberPlacing == pot.roomSpaceNumberPlacing) {
						GameObject.Destroy (potInTheGameData.gameObject);
						killsucessfull = true;
						break;
					}
				}
			}

			if (plantkill) {
				// KillThePlant sets roomSpaceObject to none; the check after the pot is removed
				// sets it again from whether a plant is still there.
				KillThePlant (GameData.current.activePlayerData.apartment [GameData.current.actualApartmentNumber].room [GameData.current.actualRoomNumber].roomspace [GameData.current.actualRoomSpaceNumber].plant);
			}

			pot.roomSpaceNumberPlacing = 99;		

			//Add this pot to the inventory
			GameData.current.activePlayerData.inventory.pots.Add (DeviceManager.DeepCopyPot (pot));

			GameData.current.activePlayerData.apartment [GameData.current.actualApartmentNumber].room [GameData.current.actualRoomNumber].roomspace [GameData.current.actualRoomSpaceNumber].pot = null;

			// With plantkill false, a remaining plant keeps the space marked as plant; otherwise
			// the space becomes empty.
			if (GameData.current.activePlayerData.apartment [GameData.current.actualApartmentNumber].room [GameData.current.actualRoomNumber].roomspace [GameData.current.actualRoomSpaceNumber].plant == null) {
				GameData.current.activePlayerData.apartment [GameData.current.actualApartmentNumber].room [GameData.current.actualRoomNumber].roomspace [GameData.current.actualRoomSpaceNumber].roomSpaceObject = RoomSpaceObject.none;
			} else {
				GameData.current.activePlayerData.apartment [GameData.current.actualApartmentNumber].room [GameData.current.actualRoomNumber].roomspace [GameData.current.actualRoomSpaceNumber].roomSpaceObject = RoomSpaceObject.plant;
			}
		}

		pot = null;
		return killsucessfull;
	}

	/// <summary>
	/// Destroys the first scene plant under "Plant" that matches name, startGrowthTimeAndDate and
	/// placement, clears the plant from the room space data and sets the active screen name to
	/// "RoomSpace". Returns true only when a scene object matched; a null plant does nothing and
	/// returns false. roomSpaceObject is reset at actualRoomSpaceNumber, while the plant reference
	/// is cleared at the plant's own roomSpaceNumberPlacing; the two indices differ unless the
	/// current space is the plant's own.
	/// </summary>
	public static bool KillThePlant (Plant plant)
	{
		bool killsucessfull = false;

		if (plant != null) {
			// The start date is part of the match, so two plants of the same name at the same
			// placement are told apart by when they started growing.
			foreach (Transform plantInTheGameData in GameData.activePlayer.transform.Find ("Plant").transform) {
				if (plantInTheGameData.GetComponent<Script_Plant> ().plant.plantName == plant.plantName && plantInTheGameData.GetComponent<Script_Plant> ().plant.startGrowthTimeAndDate == plant.startGrowthTimeAndDate && plantInTheGameData.GetComponent<Script_Plant> ().plant.roomSpaceNumberPlacing == plant.roomSpaceNumberPlacing) {
					
					GameObject.Destroy (plantInTheGameData.gameObject);
					killsucessfull = true;
					break;
				}
			}

			GameData.current.activePlayerData.apartment [GameData.current.actualApartmentNumber].room [GameData.current.actualRoomNumber].roomspace [GameData.current.actualRoomSpaceNumber].roomSpaceObject = RoomSpaceObject.none;

			GameData.current.activePlayerData.apartment [GameData.current.actualApartmentNumber].room [GameData.current.actualRoomNumber].roomspace [plant.roomSpaceNumberPlacing].plant = null;

			GameData.activeScreenName = "RoomSpace";

		}

		plant = null;
		return killsucessfull;
	}

	/// <summary>
	/// Switches a device off, destroys its scene object, removes its timer and clears it from its
	/// slot, then returns a copy to the inventory for the lamp, fan, humidifier and irrigation
	/// types. A device of type none is left untouched and false is returned; device must not be
	/// null. Returns true only when a scene object under the child named after the type matched by
	/// name, room space and placement.
	/// </summary>
	public static bool KillTheDevice (Device device)
	{
		bool killsucessfull = false;

		if (device.deviceType != DeviceType.none) {
			// Set directly rather than through DeviceSwitcher, so no power check or scene toggling
			// runs; the scene object is destroyed next.
			device.switchStat = false;
			device.startDateSwitch = string.Empty;

			foreach (Transform deviceInTheGameData in GameData.activePlayer.transform.Find (device.deviceType.ToString ())) {
				if (deviceInTheGameData.GetComponent<Script_Device> ().device.deviceName == device.deviceName && deviceInTheGameData.GetComponent<Script_Device> ().device.deviceRoomSpace == device.deviceRoomSpace && deviceInTheGameData.GetComponent<Script_Device> ().device.roomSpaceNumberPlacing == device.roomSpaceNumberPlacing) {
					GameObject.Destroy (deviceInTheGameData.gameObject);
					killsucessfull = true;
					break;
				}
			}


			//Device Timer modul
			if (device.Timer != null) {
				// KillTheTimerDevice reaches the timer through the slot's device, so it must run
				// before the slot is set to null below.
				KillTheTimerDevice (device);
			}

			// Each slot is cleared only when the device sits on the currently selected space;
			// otherwise the slot data stays as it is.
			if (device.deviceRoomSpace == DeviceRoomSpace.RoofSpace) {
				if (device.roomSpaceNumberPlacing == GameData.current.actualRoomSpaceNumber) {
					GameData.current.activePlayerData.apartment [GameData.current.actualApartmentNumber].room [GameData.current.actualRoomNumber].roofspace [GameData.current.actualRoomSpaceNumber].device = null;
				}
			}
			if (device.deviceRoomSpace == DeviceRoomSpace.RoomSpace) {
				if (device.roomSpaceNumberPlacing == GameData.current.actualRoomSpaceNumber) {
					GameData.current.activePlayerData.apartment [GameData.current.actualApartmentNumber].room [GameData.current.actualRoomNumber].roomspace [GameData.current.actualRoomSpaceNumber].device = null;
				}
			}
			if (device.deviceRoomSpace == DeviceRoomSpace.Pot) {
				if (device.roomSpaceNumberPlacing == GameData.current.actualRoomSpaceNumber) {
					GameData.current.activePlayerData.apartment [GameData.current.actualApartmentNumber].room [GameData.current.actualRoomNumber].roomspace [GameData.current.actualRoomSpaceNumber].pot.potDevice = null;
				}
			}

			// Unlike the slot clearing above, this runs without the placement check.
			if (device.deviceRoomSpace == DeviceRoomSpace.RoomSpace) {
				GameData.current.activePlayerData.apartment [GameData.current.actualApartmentNumber].room [GameData.current.actualRoomNumber].roomspace [GameData.current.actualRoomSpaceNumber].roomSpaceObject = RoomSpaceObject.none;
			}

			// Set after the slot checks, which compare the old placement, so the inventory copy
			// carries 99.
			device.roomSpaceNumberPlacing = 99;

			// Other types, such as meter and watersupply, get no inventory entry here;
			// KillTheRoomDevice is the method that adds those two types.
			switch (device.deviceType) {
			case DeviceType.lamp:
				GameData.current.activePlayerData.inventory.lamp.Add (DeviceManager.DeepCopyDevice (device));
				break;
			case DeviceType.fan:
				GameData.current.activePlayerData.inventory.fan.Add (DeviceManager.DeepCopyDevice (device));
				break;
			case DeviceType.humidifier:
				GameData.current.activePlayerData.inventory.humidifier.Add (DeviceManager.DeepCopyDevice (device));
				break;
			case DeviceType.irrigation:
				GameData.current.activePlayerData.inventory.irrigation.Add (DeviceManager.DeepCopyDevice (device));
				break;
			default:
				break;
			}

			// Clears the local parameter only.
			device = null;
		}

		return killsucessfull;
	}

	/// <summary>
	/// Moves a device's timer to the inventory. A copy with its on switch, on span and start date
	/// reset is added to the timer list, and the timer is removed from the device and from the slot
	/// at actualRoomSpaceNumber chosen by deviceRoomSpace. device.Timer must be set because
	/// DeepCopyTimer reads it, and the slot's device or pot device must exist. For Room or any
	/// other room space, only the device's own reference is cleared.
	/// </summary>
	public static void KillTheTimerDevice (Device device)
	{
		if (device != null) {			
			// The copy is reset rather than the original, so the inventory timer starts idle while
			// the original is dropped.
			Device_Timer deviceTimerOld = DeviceManager.DeepCopyTimer (device.Timer);

			deviceTimerOld.switchStatOnOff = false;
			deviceTimerOld.timeSpanTimerOn = string.Empty;
			deviceTimerOld.timerStartTimeDate = string.Empty;

			switch (device.deviceRoomSpace) {
			case DeviceRoomSpace.RoofSpace:
				GameData.current.activePlayerData.apartment [GameData.current.actualApartmentNumber].room [GameData.current.actualRoomNumber].roofspace [GameData.current.actualRoomSpaceNumber].device.Timer = null;
				break;
			case DeviceRoomSpace.RoomSpace:
				GameData.current.activePlayerData.apartment [GameData.current.actualApartmentNumber].room [GameData.current.actualRoomNumber].roomspace [GameData.current.actualRoomSpaceNumber].device.Timer = null;
				break;
			case DeviceRoomSpace.Pot:
				GameData.current.activePlayerData.apartment [GameData.current.actualApartmentNumber].room [GameData.current.actualRoomNumber].roomspace [GameData.current.actualRoomSpaceNumber].pot.potDevice.Timer = null;
				break;
			default:
				break;
			}

			GameData.current.activePlayerData.inventory.timer.Add (deviceTimerOld);
			device.Timer = null;
		}
	}

	/// <summary>
	/// Builds a new Device_Timer with the source's fields, including its running state; only
	/// description is emptied. Expects a non-null timer; unlike DeepCopyDevice, it has no null
	/// check.
	/// </summary>
	public static Device_Timer DeepCopyTimer (Device_Timer deviceTimer)
	{
		Device_Timer timer = new Device_Timer ();

		timer.deviceName = deviceTimer.deviceName;
		timer.description = string.Empty;

		timer.price = deviceTimer.price;
		timer.harvestPoints = deviceTimer.harvestPoints;
		timer.discount = deviceTimer.discount;
		timer.displayedInTheShop = deviceTimer.displayedInTheShop;
		timer.deviceType = DeviceType.none; //QualityControle
		timer.deviceType = deviceTimer.deviceType;
		timer.maxPower = deviceTimer.maxPower;
		timer.deviceManufacturer = deviceTimer.deviceManufacturer;
		timer.typeDesignation = deviceTimer.typeDesignation;
		timer.typeAdditive = deviceTimer.typeAdditive;
		timer.placeHolder01Manufactorer = deviceTimer.placeHolder01Manufactorer;
		timer.placeHolder02Manufactorer = deviceTimer.placeHolder02Manufactorer;
		timer.deviceRoomSpace = DeviceRoomSpace.none; //QualityControle
		timer.deviceRoomSpace = deviceTimer.deviceRoomSpace;

		timer.maxRuntimeDeviceHours = deviceTimer.maxRuntimeDeviceHours;	
		timer.currentRuntimeDeviceHours = deviceTimer.currentRuntimeDeviceHours;
		timer.switchStatOnOff = deviceTimer.switchStatOnOff;
		timer.timeSpanTimerOn = deviceTimer.timeSpanTimerOn;
		timer.timerStartTimeDate = deviceTimer.timerStartTimeDate;

		return timer;
	}


	/// <summary>
	/// Returns a new Device with the source's fields, or null for a null source. description is
	/// emptied and Timer is always null, so a timer never travels with a device copy;
	/// KillTheTimerDevice stores timers separately.
	/// </summary>
	public static Device DeepCopyDevice (Device device)
	{
		if (device != null) {
			Device newDevice = new Device ();
		
			newDevice.deviceName = device.deviceName;
			newDevice.description = string.Empty;

			newDevice.price = device.price;
			newDevice.harvestPoints = device.harvestPoints;
			newDevice.discount = device.discount;			
			newDevice.displayedInTheShop = device.displayedInTheShop;
			newDevice.deviceType = DeviceType.none; //QualityControle
			newDevice.deviceType = device.deviceType;
			newDevice.deviceManufacturer = device.deviceManufacturer;
			newDevice.typeDesignation = device.typeDesignation;
			newDevice.typeAdditive = device.typeAdditive;
			newDevice.placeHolder01Manufactorer = device.placeHolder01Manufactorer;
			newDevice.placeHolder02Manufactorer = device.placeHolder02Manufactorer;
			newDevice.devicePower = device.devicePower;
			newDevice.deviceRoomSpace = DeviceRoomSpace.none; //QualityControle
			newDevice.deviceRoomSpace = device.deviceRoomSpace;

			// Only waterSupply goes through a copy method; the other settings are assigned
			// straight from the source, replacing the instance created on the line before each.
			newDevice.fanSettings = new Device_Fan ();
			newDevice.fanSettings = device.fanSettings;

			newDevice.irrigationSettings = new Device_Irrigation ();
			newDevice.irrigationSettings = device.irrigationSettings;

			newDevice.humidifierSettings = new Device_Humidifier ();
			newDevice.humidifierSettings = device.humidifierSettings;

			newDevice.lightSettings = new Device_Light ();
			newDevice.lightSettings = device.lightSettings;

			newDevice.meterSettings = new Device_Meter ();
			newDevice.meterSettings = device.meterSettings;

			newDevice.waterSupply = new Device_WaterSupply ();
			// DeepCopyWaterSupply reads its argument's fields, so the source waterSupply must be
			// set.
			newDevice.waterSupply = DeviceManager.DeepCopyWaterSupply (device.waterSupply);

			newDevice.holderSettings = new Device_Holder ();
			newDevice.holderSettings = device.holderSettings;

			newDevice.roomSpaceNumberPlacing = device.roomSpaceNumberPlacing;
			newDevice.maxRuntimeDeviceHours = device.maxRuntimeDeviceHours;	
			newDevice.currentRuntimeDeviceHours = device.currentRuntimeDeviceHours;
			newDevice.currentLoudnessDevices = device.currentLoudnessDevices;

			newDevice.intensity = device.intensity;
			newDevice.currentIntensity = device.currentIntensity;
			newDevice.switchStat = device.switchStat;
			newDevice.startDateSwitch = device.startDateSwitch;
			newDevice.Timer = null;

			return newDevice;
		}

		return null;
	}

	/// <summary>
	/// Builds a new Pot from the source with description emptied. The substrate is copied through
	/// PlantManager.DeepCopySubstrate, and the pot device through DeepCopyDevice, which yields null
	/// when the pot has no device. The pot itself must not be null.
	/// </summary>
	public static Pot DeepCopyPot (Pot pot)
	{
		Pot newPot = new Pot ();

		newPot.potName = pot.potName;
		newPot.description = string.Empty;
		newPot.harvestPoints = pot.harvestPoints;

		newPot.price = pot.price;
		newPot.discount = pot.discount;
		newPot.displayedInTheShop = pot.displayedInTheShop;
		newPot.SoilCapacity = pot.SoilCapacity;

		newPot.neededSubstrateType = SubstrateType.none; //QualityControle
		newPot.neededSubstrateType = pot.neededSubstrateType;
		newPot.potType = PotType.soilPot; //QualityControle
		newPot.potType = pot.potType;
		newPot.deviceManufacturer = pot.deviceManufacturer;
		newPot.typeAdditive = pot.typeAdditive;
		newPot.typeDesignation = pot.typeDesignation;
		newPot.placeHolder01Manufactorer = pot.placeHolder01Manufactorer;
		newPot.placeHolder02Manufactorer = pot.placeHolder02Manufactorer;

		newPot.substrate = new Substrate ();
		newPot.substrate = PlantManager.DeepCopySubstrate (pot.substrate);

		newPot.potDevice = new Device ();
		newPot.potDevice = DeviceManager.DeepCopyDevice (pot.potDevice);

		newPot.roomSpaceNumberPlacing = pot.roomSpaceNumberPlacing;

		return newPot;
	}

	/// <summary>
	/// Copies the five water values into a new object; supply must not be null.
	/// </summary>
	public static Device_WaterSupply DeepCopyWaterSupply (Device_WaterSupply supply)
	{
		Device_WaterSupply newSupply = new Device_WaterSupply ()
		{
			maximalWaterStock = supply.maximalWaterStock,
			actualWaterStock = supply.actualWaterStock,
			actualPhValue = supply.actualPhValue,
			actualEcValue = supply.actualEcValue,
			actualWaterTemperature = supply.actualWaterTemperature
		};

		return newSupply;
	}

	/// <summary>
	/// Copies a device booster field by field with description emptied; the source must not be
	/// null.
	/// </summary>
	public static DeviceBooster DeepCopyDeviceBooster (DeviceBooster deviceBooster)
	{
		DeviceBooster newDeviceBooster = new DeviceBooster ();
		newDeviceBooster.boosterName = deviceBooster.boosterName;
		newDeviceBooster.description = string.Empty;
		newDeviceBooster.price = deviceBooster.price;
		newDeviceBooster.harvestPoints = deviceBooster.harvestPoints;
		newDeviceBooster.discount = deviceBooster.discount;	
		newDeviceBooster.displayedInTheShop = deviceBooster.displayedInTheShop;


		newDeviceBooster.deviceBoosterType = DeviceBoosterType.none; //QualityControle
		newDeviceBooster.deviceBoosterType = deviceBooster.deviceBoosterType;
		newDeviceBooster.boostValue = deviceBooster.boostValue;

		newDeviceBooster.siteOfAction = SiteOfAction.space; //QualityControle
		newDeviceBooster.siteOfAction = deviceBooster.siteOfAction;		

		return newDeviceBooster;
	}

	/// <summary>
	/// Copies a room booster field by field, including numberOfTheAction and apartmentTypeChange,
	/// with description emptied.
	/// </summary>
	public static RoomBooster DeepCopyRoomBooster (RoomBooster roomBooster)
	{
		RoomBooster newRoomBooster = new RoomBooster ();
		newRoomBooster.name = roomBooster.name;
		newRoomBooster.description = string.Empty;
		newRoomBooster.price = roomBooster.price;
		newRoomBooster.harvestPoints = roomBooster.harvestPoints;
		newRoomBooster.discount = roomBooster.discount;	
		newRoomBooster.displayedInTheShop = roomBooster.displayedInTheShop;
		newRoomBooster.numberOfTheAction = roomBooster.numberOfTheAction;

		newRoomBooster.siteOfAction = SiteOfAction.space; //QualityControle
		newRoomBooster.siteOfAction = roomBooster.siteOfAction;	
		newRoomBooster.apartmentTypeChange = roomBooster.apartmentTypeChange;

		return newRoomBooster;
	}
}
