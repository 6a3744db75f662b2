/*
 * Draws the immediate-mode GUI for a single grow room on every OnGUI call, and turns clicks into
 * changes of shared GameData state and into switching which GUI component on this GameObject is
 * enabled. Each of the three top-right navigation buttons changes screen in the same order: set
 * GameData.activeScreenName, rerun any active move or turn positioning, enable the target screen
 * component, then disable this one. Most screen changes are gated by
 * activePlayerData.punishmentLevel; a blocked click instead queues a localized penalty text in
 * GameData.messageText and raises isMessage. While GameData.informationOn is set, a scrolling help
 * page replaces the room controls. Otherwise the room-space stepper, the move and turn toggles,
 * the money and harvest counters and the hold-to-show sensor panels are drawn.
 */
using UnityEngine;
using System;

public partial class GUI_RoomScreen : MonoBehaviour
{
	/// <summary>
	/// Unity calls OnGUI several times per frame, once per GUI event such as Layout, Repaint or a
	/// mouse event. Every rectangle and label is therefore rebuilt from shared state on each call,
	/// and a GUI.Button returns true only during the event that completes its click. Because sizes
	/// derive from Screen.width and Screen.height on each call, resizing the window moves every
	/// control at once.
	/// </summary>
	void OnGUI ()
	{
		// Later branches switch GUI.skin to myInfoSkin. Setting mySkin first makes every control
		// drawn before those switches use the room skin instead of whichever skin the previous
		// call left behind.
		GUI.skin = mySkin;

		// Screen.width is an int, so the division happens on integers before the result widens to
		// float. A 1283 px wide screen gives 256, not 256.6. tempWidth is one of five columns; the
		// resource counters sit in the fifth column, at 4 * tempWidth.
		float tempWidth = Screen.width / 5;
		// tempHeight is a third of a column, so 256 gives 85.33. The top-right navigation buttons
		// use it minus two paddings as their height.
		float tempHeight = tempWidth / 3f;

		// When the info overlay is on, the navigation buttons are skipped entirely and only the
		// room caption is drawn at the bottom left. The else-if below shows them only while no
		// message is pending, and the final else shows them without that check when message
		// display is off.
		if (GameData.informationOn) {
			switch (GameData.language) {
			case Language.EN:
				// Room numbers are zero-based, so actualRoomNumber 0 is shown as "1. GrowRoom: "
				// followed by the enum name of that room's roomType.
				GUI.Label (new Rect (GameData.paddingSettingsWindow, Screen.height - GameData.buttonSmall - GameData.paddingSettingsWindow, Screen.width, GameData.buttonSmall), (GameData.current.actualRoomNumber + 1).ToString () + ". GrowRoom: " + GameData.current.activePlayerData.apartment [GameData.current.actualApartmentNumber].room [GameData.current.actualRoomNumber].roomType.ToString (), GameData.current.style);
				break;
			case Language.DE:
				// For German, the roomType value is cast to RoomTypeDE and that enum's name is
				// printed. Both enums must keep matching underlying values, or the caption names a
				// different room type than the English one.
				GUI.Label (new Rect (GameData.paddingSettingsWindow, Screen.height - GameData.buttonSmall - GameData.paddingSettingsWindow, Screen.width, GameData.buttonSmall), (GameData.current.actualRoomNumber + 1).ToString () + ". Zuchtraum: " + ((RoomTypeDE)GameData.current.activePlayerData.apartment [GameData.current.actualApartmentNumber].room [GameData.current.actualRoomNumber].roomType).ToString (), GameData.current.style);
				break;
			}
		} else if (GameData.displayMessages)

		// Display all the messages at the screen
		{
			// A pending message (isMessage) hides the navigation buttons so they cannot be clicked
			// while it is up. Nothing in this block clears the flag.
			if (!GameData.current.isMessage)
			// Buttons of simple navigation
			{
				// Go the RoofSpaceScreen
				if (GUI.Button (new Rect (Screen.width - Screen.width / 6, GameData.paddingSettingsWindow, Screen.width / 6 / 3, tempHeight - 2 * GameData.paddingSettingsWindow), toRoofSpace)) {
					// The roof-space button requires punishmentLevel below 2. At 2 or higher, a
					// localized penalty message is queued instead and this screen stays active.
					if (GameData.current.activePlayerData.punishmentLevel < 2) {
						// activeScreenName lives in GameData. The checkmark switch at the end of
						// this block reads it to mark which of the three buttons was chosen last.
						GameData.activeScreenName = "RoofSpace";
						// If move or turn mode is active, its positioning routine runs again
						// before the screen changes. The mode flags themselves are left set.
						if (GameData.isMoveObject)
							SetMoveObjectPosition ();
						if (GameData.isTurnObject)
							SetTurnObjectPosition ();
						// Both screens are components on this GameObject. Enabling the target and
						// disabling this one hands drawing over, because a disabled MonoBehaviour
						// receives no further OnGUI calls. The rest of the current call still
						// runs.
						GetComponent<GUI_DeviceScreen>().enabled = true;
						GetComponent<GUI_RoomScreen>().enabled = false;
					} else {
						// Only EN and DE set a text. For any other language value, messageText
						// keeps its previous content while isMessage is still raised.
						switch (GameData.language) {
						case Language.EN:
							GameData.messageText = "Pay the penalty in the police station!";
							break;
						case Language.DE:
							GameData.messageText = "Bezahle vorher die Strafe in der Polizeistation!";
							break;
						}
						// Raising isMessage also hides these navigation buttons on later calls,
						// through the check at the top of this block, until some other code clears
						// it.
						GameData.current.isMessage = true;
					}
				}

				// Once punishmentLevel reaches 2, the police-blocked icon is drawn in the same
				// rectangle as the roof button, matching the click threshold above. It is a Label
				// drawn after the Button, so it covers the button image, but clicks still reach
				// the button and produce the penalty message.
				if (GameData.current.activePlayerData.punishmentLevel >= 2) {
					GUI.Label (new Rect (Screen.width - Screen.width / 6, GameData.paddingSettingsWindow, Screen.width / 6 / 3, tempHeight - 2 * GameData.paddingSettingsWindow), GetComponent<AdvancedCameraMovings>().policeBlocked, GameData.current.style);
				}

				// Go the RoomSpaceScreen
				if (GUI.Button (new Rect (Screen.width - Screen.width / 6 + Screen.width / 6 / 3, GameData.paddingSettingsWindow, Screen.width / 6 / 3, tempHeight - 2 * GameData.paddingSettingsWindow), toRoomSpace)) {
					// The selected room space is classified in a fixed order. It counts as a plant
					// space if its roomSpaceObject is plant, or if it holds a non-null plant while
					// not marked none. Failing that, the pot test below applies, and anything else
					// goes to the device screen. A space marked none that still references a plant
					// or pot therefore falls through to the device screen.
					if (GameData.current.activePlayerData.apartment [GameData.current.actualApartmentNumber].room [GameData.current.actualRoomNumber].roomspace [GameData.current.actualRoomSpaceNumber].roomSpaceObject == RoomSpaceObject.plant || (GameData.current.activePlayerData.apartment [GameData.current.actualApartmentNumber].room [GameData.current.actualRoomNumber].roomspace [GameData.current.actualRoomSpaceNumber].plant != null && GameData.current.activePlayerData.apartment [GameData.current.actualApartmentNumber].room [GameData.current.actualRoomNumber].roomspace [GameData.current.actualRoomSpaceNumber].roomSpaceObject != RoomSpaceObject.none)) {
						// Plant and pot spaces are blocked from punishmentLevel 1. That is
						// stricter than the level-2 limit used for the roof and for device spaces.
						if (GameData.current.activePlayerData.punishmentLevel < 1) {
							// Both the plant route and the pot route record "RoomSpace", so the
							// checkmark lands on the middle button whichever screen opens.
							GameData.activeScreenName = "RoomSpace";
							if (GameData.isMoveObject)
								SetMoveObjectPosition ();
							if (GameData.isTurnObject)
								SetTurnObjectPosition ();
							// Entering the plant screen hides the marker object. ResetPlantScreen
							// is called on every entry, right after the component is enabled.
							markerBot.gameObject.SetActive (false);
							GetComponent<GUI_PlantScreen> ().enabled = true;
							GetComponent<GUI_PlantScreen> ().ResetPlantScreen ();
							GetComponent<GUI_RoomScreen>().enabled = false;
						} else {
							switch (GameData.language) {
							case Language.EN:
								GameData.messageText = "Pay the penalty in the police station!";
								break;
							case Language.DE:
								GameData.messageText = "Bezahle vorher die Strafe in der Polizeistation!";
								break;
							}
							GameData.current.isMessage = true;
						}
					} else if (GameData.current.activePlayerData.apartment [GameData.current.actualApartmentNumber].room [GameData.current.actualRoomNumber].roomspace [GameData.current.actualRoomSpaceNumber].roomSpaceObject == RoomSpaceObject.pot || (GameData.current.activePlayerData.apartment [GameData.current.actualApartmentNumber].room [GameData.current.actualRoomNumber].roomspace [GameData.current.actualRoomSpaceNumber].pot != null && GameData.current.activePlayerData.apartment [GameData.current.actualApartmentNumber].room [GameData.current.actualRoomNumber].roomspace [GameData.current.actualRoomSpaceNumber].roomSpaceObject != RoomSpaceObject.none)) {
						if (GameData.current.activePlayerData.punishmentLevel < 1) {
							GameData.activeScreenName = "RoomSpace";
							if (GameData.isMoveObject)
								SetMoveObjectPosition ();
							if (GameData.isTurnObject)
								SetTurnObjectPosition ();
							// Pot spaces open GUI_PotScreen, the same component the third button
							// uses, without any reset call.
							GetComponent<GUI_PotScreen> ().enabled = true;
							GetComponent<GUI_RoomScreen>().enabled = false;
						} else {
							switch (GameData.language) {
							case Language.EN:
								GameData.messageText = "Pay the penalty in the police station!";
								break;
							case Language.DE:
								GameData.messageText = "Bezahle vorher die Strafe in der Polizeistation!";
								break;
							}
							GameData.current.isMessage = true;
						}
					} else {
						// The remaining spaces are device or empty spaces. They open
						// GUI_DeviceScreen under the looser level-2 limit.
						if (GameData.current.activePlayerData.punishmentLevel < 2) {
							GameData.activeScreenName = "RoomSpace";
							if (GameData.isMoveObject)
								SetMoveObjectPosition ();
							if (GameData.isTurnObject)
								SetTurnObjectPosition ();
							GetComponent<GUI_DeviceScreen> ().enabled = true;
							GetComponent<GUI_RoomScreen>().enabled = false;
						} else {
							switch (GameData.language) {
							case Language.EN:
								GameData.messageText = "Pay the penalty in the police station!";
								break;
							case Language.DE:
								GameData.messageText = "Bezahle vorher die Strafe in der Polizeistation!";
								break;
							}
							GameData.current.isMessage = true;
						}
					}
				}

				// The overlay on the middle button appears from punishmentLevel 1, the limit used
				// for plant and pot spaces.
				if (GameData.current.activePlayerData.punishmentLevel >= 1) {
					GUI.Label (new Rect (Screen.width - Screen.width / 6 + Screen.width / 6 / 3, GameData.paddingSettingsWindow, Screen.width / 6 / 3, tempHeight - 2 * GameData.paddingSettingsWindow), GetComponent<AdvancedCameraMovings>().policeBlocked, GameData.current.style);
				}
						
				// Go the PotSpaceScreen
				if (GUI.Button (new Rect (Screen.width - Screen.width / 6 + 2 * (Screen.width / 6) / 3, GameData.paddingSettingsWindow, Screen.width / 6 / 3, tempHeight - 2 * GameData.paddingSettingsWindow), toPotSpace)) {
					// findRoomDeviceInRoomDevices receives the whole current room. When it returns
					// true, the button opens the device screen and still records "RoomSpace";
					// otherwise it opens the pot screen and records "PotSpace".
					if (DeviceManager.findRoomDeviceInRoomDevices (GameData.current.activePlayerData.apartment [GameData.current.actualApartmentNumber].room [GameData.current.actualRoomNumber])) {
						// The device route keeps the level-2 limit. The pot route below is blocked
						// from level 1.
						if (GameData.current.activePlayerData.punishmentLevel < 2) {
							GameData.activeScreenName = "RoomSpace";
							if (GameData.isMoveObject)
								SetMoveObjectPosition ();
							if (GameData.isTurnObject)
								SetTurnObjectPosition ();
							GetComponent<GUI_DeviceScreen>().enabled = true;
							GetComponent<GUI_RoomScreen>().enabled = false;
						} else {
							switch (GameData.language) {
							case Language.EN:
								GameData.messageText = "Pay the penalty in the police station!";
								break;
							case Language.DE:
								GameData.messageText = "Bezahle vorher die Strafe in der Polizeistation!";
								break;
							}
							GameData.current.isMessage = true;
						}
					} else {
						if (GameData.current.activePlayerData.punishmentLevel < 1) {
							// Only this route sets "PotSpace", so the third button's checkmark
							// appears only after a click that reached the pot screen this way.
							GameData.activeScreenName = "PotSpace";
							if (GameData.isMoveObject)
								SetMoveObjectPosition ();
							if (GameData.isTurnObject)
								SetTurnObjectPosition ();
							GetComponent<GUI_PotScreen> ().enabled = true;
							GetComponent<GUI_RoomScreen>().enabled = false;
						} else {
							switch (GameData.language) {
							case Language.EN:
								GameData.messageText = "Pay the penalty in the police station!";
								break;
							case Language.DE:
								GameData.messageText = "Bezahle vorher die Strafe in der Polizeistation!";
								break;
							}
							GameData.current.isMessage = true;
						}
					}
				}

				// The overlay on the third button uses the level-1 threshold of its pot route.
				if (GameData.current.activePlayerData.punishmentLevel >= 1) {
					GUI.Label (new Rect (Screen.width - Screen.width / 6 + 2 * (Screen.width / 6) / 3, GameData.paddingSettingsWindow, Screen.width / 6 / 3, tempHeight - 2 * GameData.paddingSettingsWindow), GetComponent<AdvancedCameraMovings>().policeBlocked, GameData.current.style);
				}

				// Graphically represent the position of the screen you are in
				switch (GameData.activeScreenName) {
				// The checkmark is drawn over the button that matches activeScreenName, and only
				// while that button's threshold is not reached. A checkmark and a police overlay
				// never share a button: 1 against 1 for the middle and third buttons, 2 against 2
				// for the roof. Any other screen name draws no checkmark.
				case "RoomSpace":
						if (GameData.current.activePlayerData.punishmentLevel < 1) {
							GUI.Label (new Rect (Screen.width - Screen.width / 6 + Screen.width / 6 / 3, GameData.paddingSettingsWindow, Screen.width / 6 / 3, tempHeight - 2 * GameData.paddingSettingsWindow), checkmarkTextureCubes, GameData.current.style);
						}
					break;
				case "RoofSpace":
						if (GameData.current.activePlayerData.punishmentLevel < 2) {
							GUI.Label (new Rect (Screen.width - Screen.width / 6, GameData.paddingSettingsWindow, Screen.width / 6 / 3, tempHeight - 2 * GameData.paddingSettingsWindow), checkmarkTextureCubes, GameData.current.style);
						}
					break;
				case "PotSpace":
						if (GameData.current.activePlayerData.punishmentLevel < 1) {
							GUI.Label (new Rect (Screen.width - Screen.width / 6 + 2 * (Screen.width / 6) / 3, GameData.paddingSettingsWindow, Screen.width / 6 / 3, tempHeight - 2 * GameData.paddingSettingsWindow), checkmarkTextureCubes, GameData.current.style);
						}
					break;
				}
			}
		}
		else
		{
			// Buttons of simple navigation
				// Go the RoofSpaceScreen
				if (GUI.Button (new Rect (Screen.width - Screen.width / 6, GameData.paddingSettingsWindow, Screen.width / 6 / 3, tempHeight - 2 * GameData.paddingSettingsWindow), toRoofSpace)) {
					// This branch runs when GameData.displayMessages is off. It repeats the
					// navigation block above without the isMessage check, so the buttons stay
					// clickable even while a message flag is set. Thresholds, targets and overlays
					// are the same.
					if (GameData.current.activePlayerData.punishmentLevel < 2) {
						GameData.activeScreenName = "RoofSpace";
						if (GameData.isMoveObject)
							SetMoveObjectPosition ();
						if (GameData.isTurnObject)
							SetTurnObjectPosition ();
						GetComponent<GUI_DeviceScreen>().enabled = true;
						GetComponent<GUI_RoomScreen>().enabled = false;
					} else {
						switch (GameData.language) {
						case Language.EN:
							GameData.messageText = "Pay the penalty in the police station!";
							break;
						case Language.DE:
							GameData.messageText = "Bezahle vorher die Strafe in der Polizeistation!";
							break;
						}
						GameData.current.isMessage = true;
					}
				}

				if (GameData.current.activePlayerData.punishmentLevel >= 2) {
					GUI.Label (new Rect (Screen.width - Screen.width / 6, GameData.paddingSettingsWindow, Screen.width / 6 / 3, tempHeight - 2 * GameData.paddingSettingsWindow), GetComponent<AdvancedCameraMovings>().policeBlocked, GameData.current.style);
				}

				// Go the RoomSpaceScreen
				if (GUI.Button (new Rect (Screen.width - Screen.width / 6 + Screen.width / 6 / 3, GameData.paddingSettingsWindow, Screen.width / 6 / 3, tempHeight - 2 * GameData.paddingSettingsWindow), toRoomSpace)) {
					// This is the same plant, then pot, then device classification as the
					// message-enabled branch. A change to either copy must be made in both, or the
					// two display modes route the same space differently.
					if (GameData.current.activePlayerData.apartment [GameData.current.actualApartmentNumber].room [GameData.current.actualRoomNumber].roomspace [GameData.current.actualRoomSpaceNumber].roomSpaceObject == RoomSpaceObject.plant || (GameData.current.activePlayerData.apartment [GameData.current.actualApartmentNumber].room [GameData.current.actualRoomNumber].roomspace [GameData.current.actualRoomSpaceNumber].plant != null && GameData.current.activePlayerData.apartment [GameData.current.actualApartmentNumber].room [GameData.current.actualRoomNumber].roomspace [GameData.current.actualRoomSpaceNumber].roomSpaceObject != RoomSpaceObject.none)) {
						if (GameData.current.activePlayerData.punishmentLevel < 1) {
							GameData.activeScreenName = "RoomSpace";
							if (GameData.isMoveObject)
								SetMoveObjectPosition ();
							if (GameData.isTurnObject)
								SetTurnObjectPosition ();
							// As in the other branch, entering the plant screen hides the marker
							// and calls ResetPlantScreen after enabling the component.
							markerBot.gameObject.SetActive (false);
							GetComponent<GUI_PlantScreen> ().enabled = true;
							GetComponent<GUI_PlantScreen> ().ResetPlantScreen ();
							GetComponent<GUI_RoomScreen>().enabled = false;
						} else {
							switch (GameData.language) {
							case Language.EN:
								GameData.messageText = "Pay the penalty in the police station!";
								break;
							case Language.DE:
								GameData.messageText = "Bezahle vorher die Strafe in der Polizeistation!";
								break;
							}
							GameData.current.isMessage = true;
						}
					} else if (GameData.current.activePlayerData.apartment [GameData.current.actualApartmentNumber].room [GameData.current.actualRoomNumber].roomspace [GameData.current.actualRoomSpaceNumber].roomSpaceObject == RoomSpaceObject.pot || (GameData.current.activePlayerData.apartment [GameData.current.actualApartmentNumber].room [GameData.current.actualRoomNumber].roomspace [GameData.current.actualRoomSpaceNumber].pot != null && GameData.current.activePlayerData.apartment [GameData.current.actualApartmentNumber].room [GameData.current.actualRoomNumber].roomspace [GameData.current.actualRoomSpaceNumber].roomSpaceObject != RoomSpaceObject.none)) {
						if (GameData.current.activePlayerData.punishmentLevel < 1) {
							GameData.activeScreenName = "RoomSpace";
							if (GameData.isMoveObject)
								SetMoveObjectPosition ();
							if (GameData.isTurnObject)
								SetTurnObjectPosition ();
							GetComponent<GUI_PotScreen> ().enabled = true;
							GetComponent<GUI_RoomScreen>().enabled = false;
						} else {
							switch (GameData.language) {
							case Language.EN:
								GameData.messageText = "Pay the penalty in the police station!";
								break;
							case Language.DE:
								GameData.messageText = "Bezahle vorher die Strafe in der Polizeistation!";
								break;
							}
							GameData.current.isMessage = true;
						}
					} else {
						if (GameData.current.activePlayerData.punishmentLevel < 2) {
							GameData.activeScreenName = "RoomSpace";
							if (GameData.isMoveObject)
								SetMoveObjectPosition ();
							if (GameData.isTurnObject)
								SetTurnObjectPosition ();
							GetComponent<GUI_DeviceScreen> ().enabled = true;
							GetComponent<GUI_RoomScreen>().enabled = false;
						} else {
							switch (GameData.language) {
							case Language.EN:
								GameData.messageText = "Pay the penalty in the police station!";
								break;
							case Language.DE:
								GameData.messageText = "Bezahle vorher die Strafe in der Polizeistation!";
								break;
							}
							GameData.current.isMessage = true;
						}
					}
				}

				if (GameData.current.activePlayerData.punishmentLevel >= 1) {
					GUI.Label (new Rect (Screen.width - Screen.width / 6 + Screen.width / 6 / 3, GameData.paddingSettingsWindow, Screen.width / 6 / 3, tempHeight - 2 * GameData.paddingSettingsWindow), GetComponent<AdvancedCameraMovings>().policeBlocked, GameData.current.style);
				}
						
				// Go the PotSpaceScreen
				if (GUI.Button (new Rect (Screen.width - Screen.width / 6 + 2 * (Screen.width / 6) / 3, GameData.paddingSettingsWindow, Screen.width / 6 / 3, tempHeight - 2 * GameData.paddingSettingsWindow), toPotSpace)) {
					// The device lookup on the current room decides between the device screen,
					// under limit 2, and the pot screen, under limit 1, exactly as above.
					if (DeviceManager.findRoomDeviceInRoomDevices (GameData.current.activePlayerData.apartment [GameData.current.actualApartmentNumber].room [GameData.current.actualRoomNumber])) {
						if (GameData.current.activePlayerData.punishmentLevel < 2) {
							GameData.activeScreenName = "RoomSpace";
							if (GameData.isMoveObject)
								SetMoveObjectPosition ();
							if (GameData.isTurnObject)
								SetTurnObjectPosition ();
							GetComponent<GUI_DeviceScreen>().enabled = true;
							GetComponent<GUI_RoomScreen>().enabled = false;
						} else {
							switch (GameData.language) {
							case Language.EN:
								GameData.messageText = "Pay the penalty in the police station!";
								break;
							case Language.DE:
								GameData.messageText = "Bezahle vorher die Strafe in der Polizeistation!";
								break;
							}
							GameData.current.isMessage = true;
						}
					} else {
						if (GameData.current.activePlayerData.punishmentLevel < 1) {
							GameData.activeScreenName = "PotSpace";
							if (GameData.isMoveObject)
								SetMoveObjectPosition ();
							if (GameData.isTurnObject)
								SetTurnObjectPosition ();
							GetComponent<GUI_PotScreen> ().enabled = true;
							GetComponent<GUI_RoomScreen>().enabled = false;
						} else {
							switch (GameData.language) {
							case Language.EN:
								GameData.messageText = "Pay the penalty in the police station!";
								break;
							case Language.DE:
								GameData.messageText = "Bezahle vorher die Strafe in der Polizeistation!";
								break;
							}
							GameData.current.isMessage = true;
						}
					}
				}

				if (GameData.current.activePlayerData.punishmentLevel >= 1) {
					GUI.Label (new Rect (Screen.width - Screen.width / 6 + 2 * (Screen.width / 6) / 3, GameData.paddingSettingsWindow, Screen.width / 6 / 3, tempHeight - 2 * GameData.paddingSettingsWindow), GetComponent<AdvancedCameraMovings>().policeBlocked, GameData.current.style);
				}

				// Graphically represent the position of the screen you are in
				switch (GameData.activeScreenName) {
				// Checkmark drawing mirrors the message-enabled branch, with the same mutual
				// exclusion against the police overlays.
				case "RoomSpace":
						if (GameData.current.activePlayerData.punishmentLevel < 1) {
							GUI.Label (new Rect (Screen.width - Screen.width / 6 + Screen.width / 6 / 3, GameData.paddingSettingsWindow, Screen.width / 6 / 3, tempHeight - 2 * GameData.paddingSettingsWindow), checkmarkTextureCubes, GameData.current.style);
						}
					break;
				case "RoofSpace":
						if (GameData.current.activePlayerData.punishmentLevel < 2) {
							GUI.Label (new Rect (Screen.width - Screen.width / 6, GameData.paddingSettingsWindow, Screen.width / 6 / 3, tempHeight - 2 * GameData.paddingSettingsWindow), checkmarkTextureCubes, GameData.current.style);
						}
					break;
				case "PotSpace":
						if (GameData.current.activePlayerData.punishmentLevel < 1) {
							GUI.Label (new Rect (Screen.width - Screen.width / 6 + 2 * (Screen.width / 6) / 3, GameData.paddingSettingsWindow, Screen.width / 6 / 3, tempHeight - 2 * GameData.paddingSettingsWindow), checkmarkTextureCubes, GameData.current.style);
						}
					break;
				}
		}
		
		// Go to the information screen
		if (GUI.Button (new Rect (16 * GameData.buttonSmall - 2 * GameData.paddingSettingsWindow, Screen.height - GameData.buttonSmall - GameData.paddingSettingsWindow, GameData.buttonSmall, GameData.buttonSmall), informationButtonOff)) {
			// Audio effect 0 plays for this toggle, as it does for the other screen-change buttons
			// in this method.
			GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect (0);
			// Each click flips informationOn. Turning it off reactivates the marker, which the
			// info pages hide on every call while they are shown.
			GameData.informationOn = !GameData.informationOn;
			if (!GameData.informationOn) {
				markerBot.gameObject.SetActive(true);
			}
		}

		// Graphically represent whether the screen is displayed or not
		if (GameData.informationOn) {
			// The green round frame over the info button marks the overlay as on. It is drawn as a
			// Label after the button, so clicks still reach the button underneath.
			GUI.Label (new Rect (16 * GameData.buttonSmall - 2 * GameData.paddingSettingsWindow, Screen.height - GameData.buttonSmall - GameData.paddingSettingsWindow, GameData.buttonSmall, GameData.buttonSmall), GameData.ButtonFrameRound_green, GameData.current.style);
		}

		// Show information page
		if (GameData.informationOn && !GetComponent<AdvancedCameraMovings>().cameraSettingsActive) {
			// The room help page appears only while the camera-settings mode of
			// AdvancedCameraMovings is off. With that mode on, the camera-controls page below is
			// shown instead.
			GUI.skin = myInfoSkin;
			// The marker is hidden again on every call while the page is up, not only when the
			// page opens.
			markerBot.gameObject.SetActive(false);
			// The box spans the screen minus one padding on each side and leaves room at the
			// bottom for the button row. With a 720 px screen, buttonSmall 60 and padding 10, its
			// height is 720 - 60 - 30 = 630.
			GUI.Box (new Rect (GameData.paddingSettingsWindow, GameData.paddingSettingsWindow, Screen.width - 2 * GameData.paddingSettingsWindow, Screen.height - GameData.buttonSmall - 3 * GameData.paddingSettingsWindow), "");

			// The layout area starts one padding inside the box, and the scroll view is a further
			// two paddings narrower and shorter. Long help text scrolls inside this view instead
			// of running under the bottom buttons.
			GUILayout.BeginArea (new Rect (2 * GameData.paddingSettingsWindow, 2 * GameData.paddingSettingsWindow, Screen.width - 2 * GameData.paddingSettingsWindow, Screen.height - GameData.buttonSmall - 3 * GameData.paddingSettingsWindow));
			// The scroll offset is kept in a field so it survives between OnGUI calls. Assigning
			// the return value back is what makes dragging the view stick.
			scrollPositionInformations = GUILayout.BeginScrollView (scrollPositionInformations, GUILayout.Width (Screen.width - 4 * GameData.paddingSettingsWindow), GUILayout.Height (Screen.height - GameData.buttonSmall - 5 * GameData.paddingSettingsWindow));

			// Each language case opens and closes its own horizontal groups, so the GUILayout
			// group stack stays balanced whichever case runs.
			switch (GameData.language) {
			case Language.EN:
				GUILayout.BeginHorizontal ();
				GUILayout.Label ("Your Room", GameData.current.styleHeadline);
				GUILayout.EndHorizontal ();
				GUILayout.BeginHorizontal ();
				GUILayout.Label ("This is all about plant breeding. You can place appliances and pots, set all values \u200B\u200Band control all values. However, to see all the values, you should install gauges in the room inventory.", GameData.current.styleWhiteLeft);
				GUILayout.EndHorizontal ();
				break;
			case Language.DE:
				GUILayout.BeginHorizontal ();
				GUILayout.Label ("Dein Raum", GameData.current.styleHeadline);
				GUILayout.EndHorizontal ();
				GUILayout.BeginHorizontal ();
				GUILayout.Label ("Hier dreht sich alles um deine Pflanzenzucht. Du kannst Geräte und Töpfe platzieren, alle Werte einstellen und alle Werte kontrollieren. Damit du jedoch alle Werte siehst, solltest du im Rauminventar Messgeräte installieren.", GameData.current.styleWhiteLeft);
				GUILayout.EndHorizontal ();
				break;
			}

			// Every help row below has the same shape: a half-button gap, then a horizontal group
			// holding an icon column fixed to a buttonSmall square and a text column with the
			// localized description. Begin and End calls must stay paired, or GUILayout reports
			// mismatched groups on the next layout pass.
			GUILayout.Space (GameData.buttonSmall);
			GUILayout.BeginHorizontal ();
			switch (GameData.language) {
			case Language.EN:
				GUILayout.Label ("Buttons", GameData.current.styleHeadline, GUILayout.Height (GameData.buttonSmall));
				break;
			case Language.DE:
				GUILayout.Label ("Tasten", GameData.current.styleHeadline, GUILayout.Height (GameData.buttonSmall));
				break;
			}
			GUILayout.EndHorizontal ();

			GUILayout.Space (GameData.buttonSmall / 2f);
			GUILayout.BeginHorizontal ();
			GUILayout.BeginVertical ();
						// Textures owned by AdvancedCameraMovings are shown here as plain labels.
						// The icons depict buttons but react to no clicks.
						GUILayout.Label (GetComponent<AdvancedCameraMovings>().inventoryBag_Off, GameData.current.style, GUILayout.Width (GameData.buttonSmall), GUILayout.Height (GameData.buttonSmall));
			GUILayout.EndVertical ();
			GUILayout.BeginVertical ();
			switch (GameData.language) {
			case Language.EN:
				GUILayout.Label ("Open your inventory and get an overview of all your items.", GameData.current.styleWhiteLeft);
				break;
			case Language.DE:
				GUILayout.Label ("Öffne dein Inventar und bekomme Überblick über alle deine Gegenstände.", GameData.current.styleWhiteLeft);
				break;
			}
			GUILayout.EndVertical ();
			GUILayout.EndHorizontal ();

			GUILayout.Space (GameData.buttonSmall / 2f);
			GUILayout.BeginHorizontal ();
			GUILayout.BeginVertical ();
						// The achievements and drug-test entries also take their icons from
						// AdvancedCameraMovings, so changing those textures there changes this
						// page too.
						GUILayout.Label (GetComponent<AdvancedCameraMovings>().Archivements_Off, GameData.current.style, GUILayout.Width (GameData.buttonSmall), GUILayout.Height (GameData.buttonSmall));
			GUILayout.EndVertical ();
			GUILayout.BeginVertical ();
			switch (GameData.language) {
			case Language.EN:
				GUILayout.Label ("Open your archivements.", GameData.current.styleWhiteLeft);
				break;
			case Language.DE:
				GUILayout.Label ("Öffne deine Archivements.", GameData.current.styleWhiteLeft);
				break;
			}
			GUILayout.EndVertical ();
			GUILayout.EndHorizontal ();

			GUILayout.Space (GameData.buttonSmall / 2f);
			GUILayout.BeginHorizontal ();
			GUILayout.BeginVertical ();
						GUILayout.Label (GetComponent<AdvancedCameraMovings>().TestDrugs_Off, GameData.current.style, GUILayout.Width (GameData.buttonSmall), GUILayout.Height (GameData.buttonSmall));
			GUILayout.EndVertical ();
			GUILayout.BeginVertical ();
			switch (GameData.language) {
			case Language.EN:
				GUILayout.Label ("Test your drugs.", GameData.current.styleWhiteLeft);
				break;
			case Language.DE:
				GUILayout.Label ("Teste deine Drogen.", GameData.current.styleWhiteLeft);
				break;
			}
			GUILayout.EndVertical ();
			GUILayout.EndHorizontal ();

			GUILayout.Space (GameData.buttonSmall / 2f);
			GUILayout.BeginHorizontal ();
			GUILayout.BeginVertical ();
						// The stats entry uses the playerInformations texture of
						// AdvancedCameraMovings in the same label-only way.
						GUILayout.Label (GetComponent<AdvancedCameraMovings>().playerInformations, GameData.current.style, GUILayout.Width (GameData.buttonSmall), GUILayout.Height (GameData.buttonSmall));
			GUILayout.EndVertical ();
			GUILayout.BeginVertical ();
			switch (GameData.language) {
			case Language.EN:
				GUILayout.Label ("Your Stats.", GameData.current.styleWhiteLeft);
				break;
			case Language.DE:
				GUILayout.Label ("Deine Statistiken.", GameData.current.styleWhiteLeft);
				break;
			}
			GUILayout.EndVertical ();
			GUILayout.EndHorizontal ();

			GUILayout.Space (GameData.buttonSmall / 2f);
			GUILayout.BeginHorizontal ();
			GUILayout.BeginVertical ();
			// The navigation rows reuse the textures of the live top-right buttons, so the help
			// shows the same images the player clicks.
			GUILayout.Label (toRoofSpace, GameData.current.style, GUILayout.Width (GameData.buttonSmall), GUILayout.Height (GameData.buttonSmall));
			GUILayout.EndVertical ();
			GUILayout.BeginVertical ();
			switch (GameData.language) {
			case Language.EN:
				GUILayout.Label ("Hang devices on the ceiling.", GameData.current.styleWhiteLeft);
				break;
			case Language.DE:
				GUILayout.Label ("Hänge Geräte an die Decke.", GameData.current.styleWhiteLeft);
				break;
			}
			GUILayout.EndVertical ();
			GUILayout.EndHorizontal ();

			GUILayout.Space (GameData.buttonSmall / 2f);
			GUILayout.BeginHorizontal ();
			GUILayout.BeginVertical ();
			// The middle navigation icon, toRoomSpace, covers both floor devices and plant care
			// because that button can open the device screen, the plant screen or the pot screen.
			GUILayout.Label (toRoomSpace, GameData.current.style, GUILayout.Width (GameData.buttonSmall), GUILayout.Height (GameData.buttonSmall));
			GUILayout.EndVertical ();
			GUILayout.BeginVertical ();
			switch (GameData.language) {
			case Language.EN:
				GUILayout.Label ("Place equipment on the ground or care for your plants.", GameData.current.styleWhiteLeft);
				break;
			case Language.DE:
				GUILayout.Label ("Stelle Geräte auf den Boden oder pflege deine Pflanzen.", GameData.current.styleWhiteLeft);
				break;
			}
			GUILayout.EndVertical ();
			GUILayout.EndHorizontal ();

			GUILayout.Space (GameData.buttonSmall / 2f);
			GUILayout.BeginHorizontal ();
			GUILayout.BeginVertical ();
			GUILayout.Label (toPotSpace, GameData.current.style, GUILayout.Width (GameData.buttonSmall), GUILayout.Height (GameData.buttonSmall));
			GUILayout.EndVertical ();
			GUILayout.BeginVertical ();
			switch (GameData.language) {
			case Language.EN:
				GUILayout.Label ("Place plants on the ground and administer your pots.", GameData.current.styleWhiteLeft);
				break;
			case Language.DE:
				GUILayout.Label ("Stelle Pflanzen auf den Boden und administriere deine Töpfe.", GameData.current.styleWhiteLeft);
				break;
			}
			GUILayout.EndVertical ();
			GUILayout.EndHorizontal ();

			GUILayout.Space (GameData.buttonSmall / 2f);
			GUILayout.BeginHorizontal ();
			GUILayout.BeginVertical ();
			// toApartmentScreenButton is the texture of the bottom-left apartment button, which is
			// never blocked by punishment.
			GUILayout.Label (toApartmentScreenButton, GameData.current.style, GUILayout.Width (GameData.buttonSmall), GUILayout.Height (GameData.buttonSmall));
			GUILayout.EndVertical ();
			GUILayout.BeginVertical ();
			switch (GameData.language) {
			case Language.EN:
				GUILayout.Label ("Back to the apartment overview.", GameData.current.styleWhiteLeft);
				break;
			case Language.DE:
				GUILayout.Label ("Zurück zur Hausübersicht.", GameData.current.styleWhiteLeft);
				break;
			}
			GUILayout.EndVertical ();
			GUILayout.EndHorizontal ();

			GUILayout.Space (GameData.buttonSmall / 2f);
			GUILayout.BeginHorizontal ();
			GUILayout.BeginVertical ();
			// inventoryButtonTexture is the same texture as the room-inventory button drawn next
			// to the apartment button.
			GUILayout.Label (inventoryButtonTexture, GameData.current.style, GUILayout.Width (GameData.buttonSmall), GUILayout.Height (GameData.buttonSmall));
			GUILayout.EndVertical ();
			GUILayout.BeginVertical ();
			switch (GameData.language) {
			case Language.EN:
				GUILayout.Label ("In your room inventory, you can perform all global room actions and install gauges.", GameData.current.styleWhiteLeft);
				break;
			case Language.DE:
				GUILayout.Label ("In deinem Rauminventar kannst du alle globalen Raumaktionen durchführen und Messgeräte installieren.", GameData.current.styleWhiteLeft);
				break;
			}
			GUILayout.EndVertical ();
			GUILayout.EndHorizontal ();

			GUILayout.Space (GameData.buttonSmall / 2f);
			GUILayout.BeginHorizontal ();
			GUILayout.BeginVertical ();
			// The turn and move icons match the two mode toggles drawn left of screen centre when
			// no overlay is shown.
			GUILayout.Label (turnObjectButton_Off, GameData.current.style, GUILayout.Width (GameData.buttonSmall), GUILayout.Height (GameData.buttonSmall));
			GUILayout.EndVertical ();
			GUILayout.BeginVertical ();
			switch (GameData.language) {
			case Language.EN:
				GUILayout.Label ("Rotate the selected object.", GameData.current.styleWhiteLeft);
				break;
			case Language.DE:
				GUILayout.Label ("Drehe das gewählte Objekt.", GameData.current.styleWhiteLeft);
				break;
			}
			GUILayout.EndVertical ();
			GUILayout.EndHorizontal ();

			GUILayout.Space (GameData.buttonSmall / 2f);
			GUILayout.BeginHorizontal ();
			GUILayout.BeginVertical ();
			GUILayout.Label (moveObjectButton_Off, GameData.current.style, GUILayout.Width (GameData.buttonSmall), GUILayout.Height (GameData.buttonSmall));
			GUILayout.EndVertical ();
			GUILayout.BeginVertical ();
			switch (GameData.language) {
			case Language.EN:
				GUILayout.Label ("Move the selected object.", GameData.current.styleWhiteLeft);
				break;
			case Language.DE:
				GUILayout.Label ("Bewege das gewählte Objekt.", GameData.current.styleWhiteLeft);
				break;
			}
			GUILayout.EndVertical ();
			GUILayout.EndHorizontal ();

			GUILayout.Space (GameData.buttonSmall / 2);
			GUILayout.BeginHorizontal ();
			GUILayout.BeginVertical ();
						// The bottom-view texture comes from AdvancedCameraMovings, as do the
						// camera-related icons further down.
						GUILayout.Label (GetComponent<AdvancedCameraMovings>().bottomViewTexture_Off, GameData.current.style, GUILayout.Width (GameData.buttonSmall), GUILayout.Height (GameData.buttonSmall));
			GUILayout.EndVertical ();
			GUILayout.BeginVertical ();
			switch (GameData.language) {
			case Language.EN:
				GUILayout.Label ("To the Top view.", GameData.current.styleWhiteLeft);
				break;
			case Language.DE:
				GUILayout.Label ("Zur Ansicht von oben.", GameData.current.styleWhiteLeft);
				break;
			}
			GUILayout.EndVertical ();
			GUILayout.EndHorizontal ();

			GUILayout.Space (GameData.buttonSmall / 2f);
			GUILayout.BeginHorizontal ();
			GUILayout.BeginVertical ();
			// Four stepper textures sit side by side, covering the normal and Z-direction versions
			// of both the back and the forward arrows that the stepper switches between.
			GUILayout.Label (forwardRoomSpaceNumber, GameData.current.style, GUILayout.Width (GameData.buttonSmall), GUILayout.Height (GameData.buttonSmall));
			GUILayout.EndVertical ();
			GUILayout.BeginVertical ();
			GUILayout.Label (forwardRoomSpaceNumberZ, GameData.current.style, GUILayout.Width (GameData.buttonSmall), GUILayout.Height (GameData.buttonSmall));
			GUILayout.EndVertical ();
			GUILayout.BeginVertical ();
			GUILayout.Label (backwardRoomSpaceNumber, GameData.current.style, GUILayout.Width (GameData.buttonSmall), GUILayout.Height (GameData.buttonSmall));
			GUILayout.EndVertical ();
			GUILayout.BeginVertical ();
			GUILayout.Label (backwardRoomSpaceNumberZ, GameData.current.style, GUILayout.Width (GameData.buttonSmall), GUILayout.Height (GameData.buttonSmall));
			GUILayout.EndVertical ();
			GUILayout.BeginVertical ();
			switch (GameData.language) {
			case Language.EN:
				GUILayout.Label ("Navigate through your room spaces.", GameData.current.styleWhiteLeft);
				break;
			case Language.DE:
				GUILayout.Label ("Navigiere durch deine Raumplätze.", GameData.current.styleWhiteLeft);
				break;
			}
			GUILayout.EndVertical ();
			GUILayout.EndHorizontal ();

			GUILayout.Space (GameData.buttonSmall / 2f);
			GUILayout.BeginHorizontal ();
			GUILayout.BeginVertical ();
			// toShareScreenButtonOff is the texture of the picture-sharing button, which is
			// blocked only from punishment level 3.
			GUILayout.Label (toShareScreenButtonOff, GameData.current.style, GUILayout.Width (GameData.buttonSmall), GUILayout.Height (GameData.buttonSmall));
			GUILayout.EndVertical ();
			GUILayout.BeginVertical ();
			switch (GameData.language) {
			case Language.EN:
				GUILayout.Label ("Take photos and share pictures.", GameData.current.styleWhiteLeft);
				break;
			case Language.DE:
				GUILayout.Label ("Fotografiere und teile Bilder.", GameData.current.styleWhiteLeft);
				break;
			}
			GUILayout.EndVertical ();
			GUILayout.EndHorizontal ();

			GUILayout.Space (GameData.buttonSmall / 2);
			GUILayout.BeginHorizontal ();
			GUILayout.BeginVertical ();
						GUILayout.Label (GetComponent<AdvancedCameraMovings>().imageCameraMenueOff, GameData.current.style, GUILayout.Width (GameData.buttonSmall), GUILayout.Height (GameData.buttonSmall));
			GUILayout.EndVertical ();
			GUILayout.BeginVertical ();
			switch (GameData.language) {
			case Language.EN:
				GUILayout.Label ("Change to the camera settings.", GameData.current.styleWhiteLeft);
				break;
			case Language.DE:
				GUILayout.Label ("Wechsel zu den Kameraeinstellungen.", GameData.current.styleWhiteLeft);
				break;
			}
			GUILayout.EndVertical ();
			GUILayout.EndHorizontal ();

			GUILayout.Space (GameData.buttonSmall / 2);
			GUILayout.BeginHorizontal ();
			GUILayout.BeginVertical ();
			// settingButtonTextureOff is the texture of the button that hands over to GameGUI.
			GUILayout.Label (settingButtonTextureOff, GameData.current.style, GUILayout.Width (GameData.buttonSmall), GUILayout.Height (GameData.buttonSmall));
			GUILayout.EndVertical ();
			GUILayout.BeginVertical ();
			switch (GameData.language) {
			case Language.EN:
				GUILayout.Label ("Open the settings menu or finish the game.", GameData.current.styleWhiteLeft);
				break;
			case Language.DE:
				GUILayout.Label ("Öffne das Einstellungsmenü oder beende das Spiel.", GameData.current.styleWhiteLeft);
				break;
			}
			GUILayout.EndVertical ();
			GUILayout.EndHorizontal ();

			GUILayout.Space (GameData.buttonSmall / 2);
			GUILayout.BeginHorizontal ();
			GUILayout.BeginVertical ();
			// The remaining rows describe the hold-to-show counters in the fifth column, using the
			// same icon textures as those repeat buttons.
			GUILayout.Label (plantNumberIconTexture, GameData.current.style, GUILayout.Width (GameData.buttonSmall), GUILayout.Height (GameData.buttonSmall));
			GUILayout.EndVertical ();
			GUILayout.BeginVertical ();
			switch (GameData.language) {
			case Language.EN:
				GUILayout.Label ("Shows you the number of plants in your room.", GameData.current.styleWhiteLeft);
				break;
			case Language.DE:
				GUILayout.Label ("Zeigt dir die Anzahl der Pflanzen in deinem Raum.", GameData.current.styleWhiteLeft);
				break;
			}
			GUILayout.EndVertical ();
			GUILayout.EndHorizontal ();

			GUILayout.Space (GameData.buttonSmall / 2);
			GUILayout.BeginHorizontal ();
			GUILayout.BeginVertical ();
			GUILayout.Label (lightIntensityIconTextureOff, GameData.current.style, GUILayout.Width (GameData.buttonSmall), GUILayout.Height (GameData.buttonSmall));
			GUILayout.EndVertical ();
			GUILayout.BeginVertical ();
			switch (GameData.language) {
			case Language.EN:
				GUILayout.Label ("Get all the information about the light in the room.", GameData.current.styleWhiteLeft);
				break;
			case Language.DE:
				GUILayout.Label ("Erhalte alle Informationen über das Licht im Raum.", GameData.current.styleWhiteLeft);
				break;
			}
			GUILayout.EndVertical ();
			GUILayout.EndHorizontal ();

			GUILayout.Space (GameData.buttonSmall / 2);
			GUILayout.BeginHorizontal ();
			GUILayout.BeginVertical ();
			GUILayout.Label (waterIconTextureOff, GameData.current.style, GUILayout.Width (GameData.buttonSmall), GUILayout.Height (GameData.buttonSmall));
			GUILayout.EndVertical ();
			GUILayout.BeginVertical ();
			switch (GameData.language) {
			case Language.EN:
				GUILayout.Label ("Get all the information about the water supply of the room.", GameData.current.styleWhiteLeft);
				break;
			case Language.DE:
				GUILayout.Label ("Erhalte alle Informationen über das Wasserversorgung des Raumes.", GameData.current.styleWhiteLeft);
				break;
			}
			GUILayout.EndVertical ();
			GUILayout.EndHorizontal ();

			GUILayout.Space (GameData.buttonSmall / 2);
			GUILayout.BeginHorizontal ();
			GUILayout.BeginVertical ();
			GUILayout.Label (temperatureIconTexture, GameData.current.style, GUILayout.Width (GameData.buttonSmall), GUILayout.Height (GameData.buttonSmall));
			GUILayout.EndVertical ();
			GUILayout.BeginVertical ();
			switch (GameData.language) {
			case Language.EN:
				GUILayout.Label ("Get all the information about the room temperature and its influences.", GameData.current.styleWhiteLeft);
				break;
			case Language.DE:
				GUILayout.Label ("Erhalte alle Informationen über die Raumtemperatur und ihre Einflüsse.", GameData.current.styleWhiteLeft);
				break;
			}
			GUILayout.EndVertical ();
			GUILayout.EndHorizontal ();

			GUILayout.Space (GameData.buttonSmall / 2);
			GUILayout.BeginHorizontal ();
			GUILayout.BeginVertical ();
			GUILayout.Label (humidityIconTexture, GameData.current.style, GUILayout.Width (GameData.buttonSmall), GUILayout.Height (GameData.buttonSmall));
			GUILayout.EndVertical ();
			GUILayout.BeginVertical ();
			switch (GameData.language) {
			case Language.EN:
				GUILayout.Label ("Get all the information about the humidity in this room.", GameData.current.styleWhiteLeft);
				break;
			case Language.DE:
				GUILayout.Label ("Bekomme alle Informationen über die Luftfeuchtigkeit des Raumes.", GameData.current.styleWhiteLeft);
				break;
			}
			GUILayout.EndVertical ();
			GUILayout.EndHorizontal ();

			GUILayout.Space (GameData.buttonSmall / 2);
			GUILayout.BeginHorizontal ();
			GUILayout.BeginVertical ();
			GUILayout.Label (fanIconTextureOff, GameData.current.style, GUILayout.Width (GameData.buttonSmall), GUILayout.Height (GameData.buttonSmall));
			GUILayout.EndVertical ();
			GUILayout.BeginVertical ();
			switch (GameData.language) {
			case Language.EN:
				GUILayout.Label ("Get all the information about the wind in this room.", GameData.current.styleWhiteLeft);
				break;
			case Language.DE:
				GUILayout.Label ("Bekomme alle Informationen über den Wind in diesem Raum.", GameData.current.styleWhiteLeft);
				break;
			}
			GUILayout.EndVertical ();
			GUILayout.EndHorizontal ();

			// The trailing space keeps the last row off the bottom edge. The scroll view and the
			// area must then close in reverse order of opening.
			GUILayout.Space (GameData.buttonSmall / 2);
			GUILayout.EndScrollView ();
			GUILayout.EndArea ();
		} else if (GameData.informationOn && GetComponent<AdvancedCameraMovings> ().cameraSettingsActive) {
			// On the camera help page, tempInfoWidth is the screen width minus two paddings and
			// tempInfoHeight leaves one button height at the bottom.
			GUI.skin = myInfoSkin;
			markerBot.gameObject.SetActive(false);
			float tempInfoWidth = Screen.width - 2 * GameData.paddingSettingsWindow;
			float tempInfoHeight = Screen.height - GameData.buttonSmall;
			// With a 1280 x 720 screen, padding 10 and buttonSmall 60, tempInfoWidth is 1260,
			// tempInfoHeight is 660 and the box is 630 tall.
			GUI.Box (new Rect (GameData.paddingSettingsWindow, GameData.paddingSettingsWindow, tempInfoWidth, tempInfoHeight - 3 * GameData.paddingSettingsWindow), "");

			GUILayout.BeginArea (new Rect (2 * GameData.paddingSettingsWindow, 2 * GameData.paddingSettingsWindow, tempInfoWidth - 2 * GameData.paddingSettingsWindow, tempInfoHeight - 3 * GameData.paddingSettingsWindow));
			// This page keeps its scroll offset in a separate field from the room help page, so
			// each page remembers its own position.
			scrollPositionCamInformations = GUILayout.BeginScrollView (scrollPositionCamInformations, GUILayout.Width (tempInfoWidth - 2 * GameData.paddingSettingsWindow), GUILayout.Height (tempInfoHeight - 3 * GameData.paddingSettingsWindow));

			GUILayout.Space (GameData.buttonSmall);
			GUILayout.BeginHorizontal ();
			switch (GameData.language) {
			case Language.EN:
				GUILayout.BeginVertical ();
				// Each cell is a third of tempInfoWidth wide, and its picture is that third minus
				// one button height tall. With tempInfoWidth 1260 and buttonSmall 60, each picture
				// is 420 x 360 with its caption below. Three cells fill the row, so a wider fixed
				// width would overflow into the scroll view.
				GUILayout.Label (camDescription1, GameData.current.styleHeadline, GUILayout.Width (tempInfoWidth / 3), GUILayout.Height (tempInfoWidth / 3 - GameData.buttonSmall));
				GUILayout.Label ("left & right", GameData.current.styleHeadline, GUILayout.Width (tempInfoWidth / 3));
				GUILayout.EndVertical ();

				GUILayout.BeginVertical ();
				GUILayout.Label (camDescription2, GameData.current.styleHeadline, GUILayout.Width (tempInfoWidth / 3), GUILayout.Height (tempInfoWidth / 3 - GameData.buttonSmall));
				GUILayout.Label ("up & down", GameData.current.styleHeadline, GUILayout.Width (tempInfoWidth / 3));
				GUILayout.EndVertical ();

				GUILayout.BeginVertical ();
				GUILayout.Label (camDescription3, GameData.current.styleHeadline, GUILayout.Width (tempInfoWidth / 3), GUILayout.Height (tempInfoWidth / 3 - GameData.buttonSmall));
				GUILayout.Label ("diagonal", GameData.current.styleHeadline, GUILayout.Width (tempInfoWidth / 3));
				GUILayout.EndVertical ();
				// The first horizontal row opens before the language switch and is closed inside
				// each case. The second row is opened and closed within the case.
				GUILayout.EndHorizontal ();
				
				GUILayout.Space (GameData.buttonSmall);
				GUILayout.BeginHorizontal ();
				GUILayout.BeginVertical ();
				GUILayout.Label (camDescription4, GameData.current.styleHeadline, GUILayout.Width (tempInfoWidth / 3), GUILayout.Height (tempInfoWidth / 3 - GameData.buttonSmall));
				GUILayout.Label ("zoom in", GameData.current.styleHeadline, GUILayout.Width (tempInfoWidth / 3));
				GUILayout.EndVertical ();
				
				GUILayout.BeginVertical ();
				GUILayout.Label (camDescription5, GameData.current.styleHeadline, GUILayout.Width (tempInfoWidth / 3), GUILayout.Height (tempInfoWidth / 3 - GameData.buttonSmall));
				GUILayout.Label ("zoom out", GameData.current.styleHeadline, GUILayout.Width (tempInfoWidth / 3));
				GUILayout.EndVertical ();
				
				GUILayout.BeginVertical ();
				GUILayout.Label (camDescription6, GameData.current.styleHeadline, GUILayout.Width (tempInfoWidth / 3), GUILayout.Height (tempInfoWidth / 3 - GameData.buttonSmall));
				GUILayout.Label ("tilt up & down", GameData.current.styleHeadline, GUILayout.Width (tempInfoWidth / 3));
				GUILayout.EndVertical ();
				GUILayout.EndHorizontal ();
				break;
			case Language.DE:
				GUILayout.BeginVertical ();
				GUILayout.Label (camDescription1, GameData.current.styleHeadline, GUILayout.Width (tempInfoWidth / 3), GUILayout.Height (tempInfoWidth / 3 - GameData.buttonSmall));
				GUILayout.Label ("links & rechts", GameData.current.styleHeadline, GUILayout.Width (tempInfoWidth / 3));
				GUILayout.EndVertical ();

				GUILayout.BeginVertical ();
				GUILayout.Label (camDescription2, GameData.current.styleHeadline, GUILayout.Width (tempInfoWidth / 3), GUILayout.Height (tempInfoWidth / 3 - GameData.buttonSmall));
				GUILayout.Label ("hoch & runter", GameData.current.styleHeadline, GUILayout.Width (tempInfoWidth / 3));
				GUILayout.EndVertical ();

				GUILayout.BeginVertical ();
				GUILayout.Label (camDescription3, GameData.current.styleHeadline, GUILayout.Width (tempInfoWidth / 3), GUILayout.Height (tempInfoWidth / 3 - GameData.buttonSmall));
				GUILayout.Label ("diagonal", GameData.current.styleHeadline, GUILayout.Width (tempInfoWidth / 3));
				GUILayout.EndVertical ();
				GUILayout.EndHorizontal ();
				
				GUILayout.Space (GameData.buttonSmall);
				GUILayout.BeginHorizontal ();
				GUILayout.BeginVertical ();
				GUILayout.Label (camDescription4, GameData.current.styleHeadline, GUILayout.Width (tempInfoWidth / 3), GUILayout.Height (tempInfoWidth / 3 - GameData.buttonSmall));
				GUILayout.Label ("vergrößern", GameData.current.styleHeadline, GUILayout.Width (tempInfoWidth / 3));
				GUILayout.EndVertical ();
				
				GUILayout.BeginVertical ();
				GUILayout.Label (camDescription5, GameData.current.styleHeadline, GUILayout.Width (tempInfoWidth / 3), GUILayout.Height (tempInfoWidth / 3 - GameData.buttonSmall));
				GUILayout.Label ("verkleinern", GameData.current.styleHeadline, GUILayout.Width (tempInfoWidth / 3));
				GUILayout.EndVertical ();
				
				GUILayout.BeginVertical ();
				GUILayout.Label (camDescription6, GameData.current.styleHeadline, GUILayout.Width (tempInfoWidth / 3), GUILayout.Height (tempInfoWidth / 3 - GameData.buttonSmall));
				GUILayout.Label ("neigen hoch & runter", GameData.current.styleHeadline, GUILayout.Width (tempInfoWidth / 3));
				GUILayout.EndVertical ();
				GUILayout.EndHorizontal ();
				break;
			}
			
			// The final gap and the End calls run after either language case has closed its rows.
			GUILayout.Space (GameData.buttonSmall);
			
			GUILayout.EndScrollView ();
			GUILayout.EndArea ();
			
		} else {
		
			// Without an info overlay, the room controls are drawn only while camera-settings mode
			// is off. The counters and bottom buttons further down are drawn in both cases.
			if (!GetComponent<AdvancedCameraMovings>().cameraSettingsActive) {
				// Move the object that is selected
				if (GUI.Button (new Rect (Screen.width / 2 - 3 * GameData.buttonSmall + GameData.paddingSettingsWindow, Screen.height - GameData.buttonSmall - GameData.paddingSettingsWindow, GameData.buttonSmall, GameData.buttonSmall), moveObjectButton_Off)) {
					// Move and turn modes exclude each other. Switching one on clears the other
					// flag and hides its arrows.
					GameData.isMoveObject = !GameData.isMoveObject;
					if (GameData.isTurnObject) {
						GameData.isTurnObject = false;
						turnArrowsObject.SetActive (false);
					}

					// Positioning runs before the arrows are activated. Turning the mode off only
					// hides the arrows.
					if (GameData.isMoveObject) {
						SetMoveObjectPosition ();
						moveArrowsObject.SetActive (true);
					} else
						moveArrowsObject.SetActive (false);
				}

				// The green frame marks an active mode. It is drawn as a Label after the button so
				// it does not take the button's clicks.
				if (GameData.isMoveObject) {
					GUI.Label (new Rect (Screen.width / 2 - 3 * GameData.buttonSmall + GameData.paddingSettingsWindow, Screen.height - GameData.buttonSmall - GameData.paddingSettingsWindow, GameData.buttonSmall, GameData.buttonSmall), GameData.ButtonFrameRound_green, GameData.current.style);
				}

				// Turn the object that is selected
				if (GUI.Button (new Rect (Screen.width / 2 - 4 * GameData.buttonSmall - GameData.paddingSettingsWindow, Screen.height - GameData.buttonSmall - GameData.paddingSettingsWindow, GameData.buttonSmall, GameData.buttonSmall), turnObjectButton_Off)) {
					// This mirrors the move toggle. The turn button sits one button further left,
					// at Screen.width / 2 - 4 * buttonSmall - padding.
					GameData.isTurnObject = !GameData.isTurnObject;
					if (GameData.isMoveObject) {
						GameData.isMoveObject = false;
						moveArrowsObject.SetActive (false);
					}
					if (GameData.isTurnObject) {
						SetTurnObjectPosition ();
						turnArrowsObject.SetActive (true);
					} else
						turnArrowsObject.SetActive (false);
				}

				if (GameData.isTurnObject) {
					GUI.Label (new Rect (Screen.width / 2 - 4 * GameData.buttonSmall - GameData.paddingSettingsWindow, Screen.height - GameData.buttonSmall - GameData.paddingSettingsWindow, GameData.buttonSmall, GameData.buttonSmall), GameData.ButtonFrameRound_green, GameData.current.style);
				}

				// Go to the next room space to the left
				if (GameData.current.activePlayerData.apartment [GameData.current.actualApartmentNumber].room [GameData.current.actualRoomNumber].roomGrowSpacesSizeZ > 1 && GUI.Button (new Rect (12 * GameData.buttonSmall, Screen.height - GameData.buttonSmall / 2 - GameData.buttonSmall / 4 - GameData.paddingSettingsWindow, GameData.buttonSmall / 2, GameData.buttonSmall / 2), changeDirectionSwitcher)) {
					// The direction switch appears only when the room has more than one grow space
					// along Z. Because && short-circuits, the button is neither drawn nor
					// clickable otherwise, and isNormalDirectionRoomspace keeps its last value.
					isNormalDirectionRoomspace = !isNormalDirectionRoomspace;
				}
				// toggleTex is reassigned before each stepper button so one field serves both
				// arrows. The Z-style texture is shown while the stepper moves by
				// roomGrowSpacesSizeX.
				if (isNormalDirectionRoomspace) {
					toggleTex = backwardRoomSpaceNumber;
				} else {
					toggleTex = backwardRoomSpaceNumberZ;
				}
				if (GUI.Button (new Rect (7.5f * GameData.buttonSmall, Screen.height - GameData.buttonSmall - GameData.paddingSettingsWindow, GameData.buttonSmall, GameData.buttonSmall), toggleTex)) {
					// Audio effect 4 plays for every step.
					GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(4);
					if (!isNormalDirectionRoomspace) {
						// In Z mode, a step moves by roomGrowSpacesSizeX indices through the flat
						// roomspace list instead of by one.
						int growSpaceSizeX = GameData.current.activePlayerData.apartment [GameData.current.actualApartmentNumber].room [GameData.current.actualRoomNumber].roomGrowSpacesSizeX;
												
						if (GameData.current.actualRoomSpaceNumber - growSpaceSizeX >= 0) {
							GameData.current.actualRoomSpaceNumber -= growSpaceSizeX;
							// setTheMarker is called after every change of actualRoomSpaceNumber,
							// in the wrap branches as well.
							setTheMarker ();
						} else {
							// On underflow, the index wraps from the end by the shortfall. With
							// Count 12, sizeX 4 and index 1, 1 - 4 = -3, so the new index is 12 -
							// 3 = 9. When Count is a multiple of sizeX, that keeps the same
							// position within a row: 1 mod 4 = 9 mod 4.
							GameData.current.actualRoomSpaceNumber = GameData.current.activePlayerData.apartment [GameData.current.actualApartmentNumber].room [GameData.current.actualRoomNumber].roomspace.Count - Mathf.Abs (GameData.current.actualRoomSpaceNumber - growSpaceSizeX);
							setTheMarker ();
						}
					} else if (GameData.current.actualRoomSpaceNumber > 0) {
						// In normal mode the stepper moves back one index and wraps from 0 to
						// Count - 1. With an empty roomspace list, the wrap gives -1.
						GameData.current.actualRoomSpaceNumber--;
						setTheMarker ();
					} else {
						GameData.current.actualRoomSpaceNumber = GameData.current.activePlayerData.apartment [GameData.current.actualApartmentNumber].room [GameData.current.actualRoomNumber].roomspace.Count - 1;
						setTheMarker ();
					}
					// After any step, an active move or turn mode reruns its positioning for the
					// new index.
					if (GameData.isMoveObject)
						SetMoveObjectPosition ();
					if (GameData.isTurnObject)
						SetTurnObjectPosition ();
				}
						
				// Information label of the room space number
				GUI.Label (new Rect (8.5f * GameData.buttonSmall, Screen.height - GameData.buttonSmall - GameData.paddingSettingsWindow, 2 * GameData.buttonSmall, GameData.buttonSmall), (GameData.current.actualRoomSpaceNumber + 1).ToString ("0") + " / " + GameData.current.activePlayerData.apartment [GameData.current.actualApartmentNumber].room [GameData.current.actualRoomNumber].roomspace.Count.ToString ("0"), GameData.current.style);
						
				// Go to the next room space to the right
				if (isNormalDirectionRoomspace) {
					// The label drawn just before this shows the one-based index over the list
					// size, so index 2 of 12 spaces reads "3 / 12".
					toggleTex = forwardRoomSpaceNumber;
				} else {
					toggleTex = forwardRoomSpaceNumberZ;
				}
				if (GUI.Button (new Rect (10.5f * GameData.buttonSmall, Screen.height - GameData.buttonSmall - GameData.paddingSettingsWindow, GameData.buttonSmall, GameData.buttonSmall), toggleTex)) {
					GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(4);
					if (!isNormalDirectionRoomspace) {
						int growSpaceSizeX = GameData.current.activePlayerData.apartment [GameData.current.actualApartmentNumber].room [GameData.current.actualRoomNumber].roomGrowSpacesSizeX;
						// Forward in Z mode adds sizeX while the result stays below Count.
						if (GameData.current.actualRoomSpaceNumber + growSpaceSizeX < GameData.current.activePlayerData.apartment [GameData.current.actualApartmentNumber].room [GameData.current.actualRoomNumber].roomspace.Count) {
							GameData.current.actualRoomSpaceNumber += growSpaceSizeX;
							setTheMarker ();
						} else {
							// On overflow, the index wraps to the start by the overshoot. With
							// Count 12, sizeX 4 and index 9, 9 + 4 = 13, so the new index is |12 -
							// 9 - 4| = 1, the same position within a row. Mathf.Abs turns the
							// negative remainder into the number of steps past the end.
							GameData.current.actualRoomSpaceNumber = Mathf.Abs (GameData.current.activePlayerData.apartment [GameData.current.actualApartmentNumber].room [GameData.current.actualRoomNumber].roomspace.Count - GameData.current.actualRoomSpaceNumber - growSpaceSizeX);
							setTheMarker ();
						}
					} else if (GameData.current.actualRoomSpaceNumber + 1 < GameData.current.activePlayerData.apartment [GameData.current.actualApartmentNumber].room [GameData.current.actualRoomNumber].roomspace.Count) {
						// The normal forward step adds one and wraps from the last index to 0.
						GameData.current.actualRoomSpaceNumber ++;
						setTheMarker ();
					} else {
						GameData.current.actualRoomSpaceNumber = 0;
						setTheMarker ();
					}
					if (GameData.isMoveObject)
						SetMoveObjectPosition ();
					if (GameData.isTurnObject)
						SetTurnObjectPosition ();
				}

				// Go to the picture sharing screen
				if (GUI.Button (new Rect (14 * GameData.buttonSmall - 4 * GameData.paddingSettingsWindow, Screen.height - GameData.buttonSmall - GameData.paddingSettingsWindow, GameData.buttonSmall, GameData.buttonSmall), toShareScreenButtonOff)) {
					// The share-pictures screen is allowed up to punishmentLevel 2 and blocked
					// from 3, the loosest limit in this method. It leaves activeScreenName
					// unchanged.
					if (GameData.current.activePlayerData.punishmentLevel < 3) {
						GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect (0);
						GetComponent<GUI_SharePictures>().enabled = true;
						GetComponent<GUI_RoomScreen>().enabled = false;
					} else {
						switch (GameData.language) {
						case Language.EN:
							GameData.messageText = "Pay the penalty in the police station!";
							break;
						case Language.DE:
							GameData.messageText = "Bezahle vorher die Strafe in der Polizeistation!";
							break;
						}
						GameData.current.isMessage = true;
					}
				}
				// The police overlay for the share limit is drawn once punishmentLevel reaches 3.
				if (GameData.current.activePlayerData.punishmentLevel >= 3) {
					GUI.Label (new Rect (Screen.width - Screen.width / 6, GameData.paddingSettingsWindow, Screen.width / 6 / 3, tempHeight - 2 * GameData.paddingSettingsWindow), GetComponent<AdvancedCameraMovings>().policeBlocked, GameData.current.style);
				}
			}
			// These counters sit outside the camera-settings check, so they show in camera mode
			// too. With message display on, they hide while a message is pending.
			if (GameData.displayMessages) {
				
				if (!GameData.current.isMessage)
				// Money and harvest points display 
				{
					// GUI.Button is used only to draw the icon with button styling. Its result is
					// ignored, so clicking it does nothing.
					GUI.Button (new Rect (0, GameData.paddingSettingsWindow, 1.2f * GameData.buttonSmall, 1.2f * GameData.buttonSmall), moneyIconTexture);
					// Money is formatted by GUIFunctions.makeMoneyString and suffixed with MP. The
					// harvest points one column to the right use the same formatter with WP.
					GUI.Label (new Rect (1.2f * GameData.buttonSmall + GameData.paddingSettingsWindow, GameData.paddingSettingsWindow, tempWidth - 1.2f * GameData.buttonSmall - 2 * GameData.paddingSettingsWindow, 1.2f * GameData.buttonSmall), GUIFunctions.makeMoneyString (GameData.current.activePlayerData.money) + " MP", GameData.current.style);
					
					GUI.Button (new Rect (GameData.paddingSettingsWindow + tempWidth, GameData.paddingSettingsWindow, 1.2f * GameData.buttonSmall, 1.2f * GameData.buttonSmall), harvestPointsIconTexture);
					GUI.Label (new Rect (2 * GameData.paddingSettingsWindow + tempWidth + 1.2f * GameData.buttonSmall, GameData.paddingSettingsWindow, tempWidth - 1.2f * GameData.buttonSmall - 2 * GameData.paddingSettingsWindow, 1.2f * GameData.buttonSmall), GUIFunctions.makeMoneyString (GameData.current.activePlayerData.harvestpoints) + " WP", GameData.current.style);
				}
				
			} else {
				
				// When message display is off, the same money and harvest display is drawn without
				// the isMessage check.
				GUI.Button (new Rect (0, GameData.paddingSettingsWindow, 1.2f * GameData.buttonSmall, 1.2f * GameData.buttonSmall), moneyIconTexture);
				GUI.Label (new Rect (1.2f * GameData.buttonSmall + GameData.paddingSettingsWindow, GameData.paddingSettingsWindow, tempWidth - 1.2f * GameData.buttonSmall - 2 * GameData.paddingSettingsWindow, 1.2f * GameData.buttonSmall), GUIFunctions.makeMoneyString (GameData.current.activePlayerData.money) + " MP", GameData.current.style);
				
				GUI.Button (new Rect (GameData.paddingSettingsWindow + tempWidth, GameData.paddingSettingsWindow, 1.2f * GameData.buttonSmall, 1.2f * GameData.buttonSmall), harvestPointsIconTexture);
				GUI.Label (new Rect (2 * GameData.paddingSettingsWindow + tempWidth + 1.2f * GameData.buttonSmall, GameData.paddingSettingsWindow, tempWidth - 1.2f * GameData.buttonSmall - 2 * GameData.paddingSettingsWindow, 1.2f * GameData.buttonSmall), GUIFunctions.makeMoneyString (GameData.current.activePlayerData.harvestpoints) + " WP", GameData.current.style);
			}
			
			// The inventory button sits right of the apartment button, at 2 * padding + 1.8 *
			// buttonSmall, and is 1.5 buttons square.
			if (GUI.Button (new Rect (2 * GameData.paddingSettingsWindow + GameData.buttonSmall * 1.8f, Screen.height - GameData.buttonSmall * 1.5f - GameData.paddingSettingsWindow, GameData.buttonSmall * 1.5f, GameData.buttonSmall * 1.5f), inventoryButtonTexture)) {
				// The room inventory is blocked from punishmentLevel 2. On entry, cameraBottomView
				// is set to true only when bottomViewLogged is true.
				if (GameData.current.activePlayerData.punishmentLevel < 2) {
					GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(0);
					GetComponent<GUI_InventoryScreen>().enabled = true;
					if (GetComponent<AdvancedCameraMovings>().bottomViewLogged) {
						GetComponent<AdvancedCameraMovings> ().cameraBottomView = true;
					}
					GetComponent<GUI_RoomScreen>().enabled = false;
				} else {
					switch (GameData.language) {
					case Language.EN:
						GameData.messageText = "Pay the penalty in the police station!";
						break;
					case Language.DE:
						GameData.messageText = "Bezahle vorher die Strafe in der Polizeistation!";
						break;
					}
					GameData.current.isMessage = true;
				}
			}
			// The police overlay for the inventory limit uses the button's own rectangle and
			// level-2 threshold.
			if (GameData.current.activePlayerData.punishmentLevel >= 2) {
				GUI.Label (new Rect (2 * GameData.paddingSettingsWindow + GameData.buttonSmall * 1.8f, Screen.height - GameData.buttonSmall * 1.5f - GameData.paddingSettingsWindow, GameData.buttonSmall * 1.5f, GameData.buttonSmall * 1.5f), GetComponent<AdvancedCameraMovings>().policeBlocked, GameData.current.style);
			}
			
			// The apartment button is never gated by punishment. It sets cameraBottomView only
			// when bottomViewLogged is false, the opposite condition from the inventory button.
			if (GUI.Button (new Rect (GameData.paddingSettingsWindow, Screen.height - GameData.buttonSmall * 1.8f - GameData.paddingSettingsWindow, GameData.buttonSmall * 1.8f, GameData.buttonSmall * 1.8f), toApartmentScreenButton)) {
				GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect (0);
				if (!GetComponent<AdvancedCameraMovings> ().bottomViewLogged) {
					GetComponent<AdvancedCameraMovings> ().cameraBottomView = true;
				}
				GetComponent<GUI_ApartmentScreen>().enabled = true;
				GetComponent<GUI_RoomScreen>().enabled = false;
			}
			
			// Back to the GameGUI 
			if (GUI.Button (new Rect (17 * GameData.buttonSmall - GameData.paddingSettingsWindow, Screen.height - GameData.buttonSmall - GameData.paddingSettingsWindow, GameData.buttonSmall, GameData.buttonSmall), settingButtonTextureOff)) {
				// Leaving for GameGUI hides the marker and clears both of GameGUI's
				// fromApartmentScreen and fromCityScreen flags before enabling it.
				GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect (0);
				markerBot.gameObject.SetActive(false);
				GetComponent<GameGUI> ().fromApartmentScreen = false;
				GetComponent<GameGUI> ().fromCityScreen = false;
				GetComponent<GameGUI>().enabled = true;
				GetComponent<GUI_RoomScreen>().enabled = false;
			}
			// The frame shows only while GameGUI is enabled, for example for the rest of the call
			// right after the settings click above: this component is disabled by then, but the
			// current OnGUI still finishes.
			if (GetComponent<GameGUI>().enabled) {
				// Graphically represent whether the screen is displayed or not
				GUI.Label (new Rect (17 * GameData.buttonSmall - GameData.paddingSettingsWindow + 3, Screen.height - GameData.buttonSmall - GameData.paddingSettingsWindow, GameData.buttonSmall, GameData.buttonSmall), GameData.ButtonFrameRound_green);
				
			}				
			
			// This is the unit suffix for every count below. It stays empty for any language other
			// than EN or DE.
			string pieceCounter = String.Empty;
			switch (GameData.language) {
			case Language.EN:
				pieceCounter = "pcs";
				break;
			case Language.DE:
				pieceCounter = "stk";
				break;
			}
			
			// Displays the number of plants
			if (GUI.RepeatButton (new Rect (4 * tempWidth, 1 * (1.2f * GameData.buttonSmall + GameData.paddingSettingsWindow) + GameData.paddingSettingsWindow, tempWidth, 1.2f * GameData.buttonSmall), plantNumberIconTexture, GameData.current.styleWhiteLeft)) {
				// RepeatButton returns true on each event while it is held. The detail labels in
				// the left column therefore exist only while the player keeps pressing and
				// disappear on the first call after release. repeatbuttonPressed records that a
				// hold happened.
				repeatbuttonPressed = true;
				// Detail rows stack at y = n * (1.2 * buttonSmall + padding) + padding. With
				// buttonSmall 50 and padding 10, the row step is 70, so rows 1, 2 and 3 sit at 80,
				// 150 and 220.
				GUI.Label (new Rect (GameData.paddingSettingsWindow, 1 * (1.2f * GameData.buttonSmall + GameData.paddingSettingsWindow) + GameData.paddingSettingsWindow, 1.2f * GameData.buttonSmall, 1.2f * GameData.buttonSmall), hempNumber, GameData.current.styleWhiteLeft);
				GUI.Label (new Rect (GameData.paddingSettingsWindow + (1.2f * GameData.buttonSmall + GameData.paddingSettingsWindow), 1 * (1.2f * GameData.buttonSmall + GameData.paddingSettingsWindow) + GameData.paddingSettingsWindow, tempWidth - (1.2f * GameData.buttonSmall + GameData.paddingSettingsWindow), 1.2f * GameData.buttonSmall), counterHemp.ToString ("0") + " " + pieceCounter + ".");
				
				GUI.Label (new Rect (GameData.paddingSettingsWindow, 2 * (1.2f * GameData.buttonSmall + GameData.paddingSettingsWindow) + GameData.paddingSettingsWindow, 1.2f * GameData.buttonSmall, 1.2f * GameData.buttonSmall), mushroomNumber, GameData.current.styleWhiteLeft);
				GUI.Label (new Rect (GameData.paddingSettingsWindow + (1.2f * GameData.buttonSmall + GameData.paddingSettingsWindow), 2 * (1.2f * GameData.buttonSmall + GameData.paddingSettingsWindow) + GameData.paddingSettingsWindow, tempWidth - (1.2f * GameData.buttonSmall + GameData.paddingSettingsWindow), 1.2f * GameData.buttonSmall), counterMushroom.ToString ("0") + " " + pieceCounter + ".");
				
				GUI.Label (new Rect (GameData.paddingSettingsWindow, 3 * (1.2f * GameData.buttonSmall + GameData.paddingSettingsWindow) + GameData.paddingSettingsWindow, 1.2f * GameData.buttonSmall, 1.2f * GameData.buttonSmall), poppyNumber, GameData.current.styleWhiteLeft);
				GUI.Label (new Rect (GameData.paddingSettingsWindow + (1.2f * GameData.buttonSmall + GameData.paddingSettingsWindow), 3 * (1.2f * GameData.buttonSmall + GameData.paddingSettingsWindow) + GameData.paddingSettingsWindow, tempWidth - (1.2f * GameData.buttonSmall + GameData.paddingSettingsWindow), 1.2f * GameData.buttonSmall), counterPoppy.ToString ("0") + " " + pieceCounter + ".");
			}
			// The summary beside the plant icon is the sum of the three per-kind counters, so 2 +
			// 0 + 3 is shown as "5 pcs.".
			GUI.Label (new Rect (4 * tempWidth + 1.2f * GameData.buttonSmall + GameData.paddingSettingsWindow, 1 * (1.2f * GameData.buttonSmall + GameData.paddingSettingsWindow) + GameData.paddingSettingsWindow, tempWidth - (1.2f * GameData.buttonSmall + GameData.paddingSettingsWindow), 1.2f * GameData.buttonSmall), (counterHemp + counterMushroom + counterPoppy).ToString ("0") + " " + pieceCounter + ".");
			
			// Displays the information about the lamps
			if (GUI.RepeatButton (new Rect (4 * tempWidth, 2 * (1.2f * GameData.buttonSmall + GameData.paddingSettingsWindow) + GameData.paddingSettingsWindow, tempWidth, 1.2f * GameData.buttonSmall), lightIntensityIconTextureOff, GameData.current.styleWhiteLeft)) {
				// The light panel lists the lamp count. Only with at least one lamp does it add
				// the lamp heat, per-space light and light type rows.
				repeatbuttonPressed = true;
				GUI.Label (new Rect (GameData.paddingSettingsWindow, 1 * (1.2f * GameData.buttonSmall + GameData.paddingSettingsWindow) + GameData.paddingSettingsWindow, 1.2f * GameData.buttonSmall, 1.2f * GameData.buttonSmall), lightIntensityIconTextureOff, GameData.current.styleWhiteLeft);
				GUI.Label (new Rect (GameData.paddingSettingsWindow + (1.2f * GameData.buttonSmall + GameData.paddingSettingsWindow), 1 * (1.2f * GameData.buttonSmall + GameData.paddingSettingsWindow) + GameData.paddingSettingsWindow, tempWidth - (1.2f * GameData.buttonSmall + GameData.paddingSettingsWindow), 1.2f * GameData.buttonSmall), counterLamps.ToString ("0") + " " + pieceCounter + ".");
				// Each value needs its instrument flag: lamp heat needs the thermometer and
				// per-space light needs the luxmeter. The icon beside each value is drawn either
				// way.
				if (counterLamps > 0) {
					GUI.Label (new Rect (GameData.paddingSettingsWindow, 2 * (1.2f * GameData.buttonSmall + GameData.paddingSettingsWindow) + GameData.paddingSettingsWindow, 1.2f * GameData.buttonSmall, 1.2f * GameData.buttonSmall), temperatureIconTexture, GameData.current.styleWhiteLeft);
					if (activeThermometer) {
						GUI.Label (new Rect (GameData.paddingSettingsWindow + (1.2f * GameData.buttonSmall + GameData.paddingSettingsWindow), 2 * (1.2f * GameData.buttonSmall + GameData.paddingSettingsWindow) + GameData.paddingSettingsWindow, tempWidth - (1.2f * GameData.buttonSmall + GameData.paddingSettingsWindow), 1.2f * GameData.buttonSmall), "+ " + actualLampTemperature.ToString ("0.00") + " °C");
					}
					GUI.Label (new Rect (GameData.paddingSettingsWindow, 3 * (1.2f * GameData.buttonSmall + GameData.paddingSettingsWindow) + GameData.paddingSettingsWindow, 1.2f * GameData.buttonSmall, 1.2f * GameData.buttonSmall), lightIntensityIconTextureOff, GameData.current.styleWhiteLeft);
					if (activeLuxmeter) {
						// The per-space intensity comes from LoadManager for the currently
						// selected index. The summary below shows the room's stored lightIntensity
						// instead.
						GUI.Label (new Rect (GameData.paddingSettingsWindow + (1.2f * GameData.buttonSmall + GameData.paddingSettingsWindow), 3 * (1.2f * GameData.buttonSmall + GameData.paddingSettingsWindow) + GameData.paddingSettingsWindow, tempWidth - (1.2f * GameData.buttonSmall + GameData.paddingSettingsWindow), 1.2f * GameData.buttonSmall), LoadManager.GetLightIntensityOnRoomSpace (GameData.current.actualRoomSpaceNumber).ToString ("0") + " lm");
                    }
					GUI.Label (new Rect (GameData.paddingSettingsWindow, 4 * (1.2f * GameData.buttonSmall + GameData.paddingSettingsWindow) + GameData.paddingSettingsWindow, 1.2f * GameData.buttonSmall, 1.2f * GameData.buttonSmall), lightIntensityIconTextureOff, GameData.current.styleWhiteLeft);
					GUI.Label (new Rect (GameData.paddingSettingsWindow + (1.2f * GameData.buttonSmall + GameData.paddingSettingsWindow), 4 * (1.2f * GameData.buttonSmall + GameData.paddingSettingsWindow) + GameData.paddingSettingsWindow, tempWidth - (1.2f * GameData.buttonSmall + GameData.paddingSettingsWindow), 1.2f * GameData.buttonSmall), actualLightType.ToString ());
				}
			}
			// A red frame marks a room with no lamps, offset 3 px like the green settings frame.
			if (counterLamps == 0) {
				GUI.Label (new Rect (4 * tempWidth + 3, 2 * (1.2f * GameData.buttonSmall + GameData.paddingSettingsWindow) + GameData.paddingSettingsWindow, tempWidth, 1.2f * GameData.buttonSmall), GameData.ButtonFrameRound_red, GameData.current.styleWhiteLeft);
			}
			// The room-wide light summary next to the lamp icon needs the luxmeter as well.
			if (activeLuxmeter) {
				GUI.Label (new Rect (4 * tempWidth + 1.2f * GameData.buttonSmall + GameData.paddingSettingsWindow, 2 * (1.2f * GameData.buttonSmall + GameData.paddingSettingsWindow) + GameData.paddingSettingsWindow, tempWidth - (1.2f * GameData.buttonSmall + GameData.paddingSettingsWindow), 1.2f * GameData.buttonSmall), GameData.current.activePlayerData.apartment [GameData.current.actualApartmentNumber].room [GameData.current.actualRoomNumber].lightIntensity.ToString ("0") + " lm");
			}
			
			// Display the information about the water supply
			if (GUI.RepeatButton (new Rect (4 * tempWidth, 3 * (1.2f * GameData.buttonSmall + GameData.paddingSettingsWindow) + GameData.paddingSettingsWindow, tempWidth, 1.2f * GameData.buttonSmall), waterIconTextureOff, GameData.current.styleWhiteLeft)) {
				// The water panel shows the supply count, then stock in litres, pH and EC. Each
				// value is gated by its own meter flag and appears only when at least one supply
				// exists.
				repeatbuttonPressed = true;
				GUI.Label (new Rect (GameData.paddingSettingsWindow, 1 * (1.2f * GameData.buttonSmall + GameData.paddingSettingsWindow) + GameData.paddingSettingsWindow, tempWidth, 1.2f * GameData.buttonSmall), waterIconTextureOff, GameData.current.styleWhiteLeft);
				GUI.Label (new Rect (GameData.paddingSettingsWindow + (1.2f * GameData.buttonSmall + GameData.paddingSettingsWindow), 1 * (1.2f * GameData.buttonSmall + GameData.paddingSettingsWindow) + GameData.paddingSettingsWindow, tempWidth - (1.2f * GameData.buttonSmall + GameData.paddingSettingsWindow), 1.2f * GameData.buttonSmall), counterWaterSupplys.ToString ("0") + " " + pieceCounter + ".");
				if (counterWaterSupplys > 0) {
					GUI.Label (new Rect (GameData.paddingSettingsWindow, 2 * (1.2f * GameData.buttonSmall + GameData.paddingSettingsWindow) + GameData.paddingSettingsWindow, 1.2f * GameData.buttonSmall, 1.2f * GameData.buttonSmall), waterIconTextureOff, GameData.current.styleWhiteLeft);
					if (activeLiterWater) {
						// The detail row shows the current stock with two decimals. The summary
						// beside the icon shows the maximal stock with one.
						GUI.Label (new Rect (GameData.paddingSettingsWindow + (1.2f * GameData.buttonSmall + GameData.paddingSettingsWindow), 2 * (1.2f * GameData.buttonSmall + GameData.paddingSettingsWindow) + GameData.paddingSettingsWindow, tempWidth - (1.2f * GameData.buttonSmall + GameData.paddingSettingsWindow), 1.2f * GameData.buttonSmall), GameData.current.activePlayerData.apartment [GameData.current.actualApartmentNumber].room [GameData.current.actualRoomNumber].actualWaterSupply.actualWaterStock.ToString ("0.00") + "l");
					}
					GUI.Label (new Rect (GameData.paddingSettingsWindow, 3 * (1.2f * GameData.buttonSmall + GameData.paddingSettingsWindow) + GameData.paddingSettingsWindow, 1.2f * GameData.buttonSmall, 1.2f * GameData.buttonSmall), phValueIconTexture, GameData.current.styleWhiteLeft);
					if (activePhMeter) {
						GUI.Label (new Rect (GameData.paddingSettingsWindow + (1.2f * GameData.buttonSmall + GameData.paddingSettingsWindow), 3 * (1.2f * GameData.buttonSmall + GameData.paddingSettingsWindow) + GameData.paddingSettingsWindow, tempWidth - (1.2f * GameData.buttonSmall + GameData.paddingSettingsWindow), 1.2f * GameData.buttonSmall), "pH " + GameData.current.activePlayerData.apartment [GameData.current.actualApartmentNumber].room [GameData.current.actualRoomNumber].actualWaterSupply.actualPhValue.ToString ("0.0"));
					}
					GUI.Label (new Rect (GameData.paddingSettingsWindow, 4 * (1.2f * GameData.buttonSmall + GameData.paddingSettingsWindow) + GameData.paddingSettingsWindow, 1.2f * GameData.buttonSmall, 1.2f * GameData.buttonSmall), ecValueIconTexture, GameData.current.styleWhiteLeft);
					if (activeEcMeter) {
						GUI.Label (new Rect (GameData.paddingSettingsWindow + (1.2f * GameData.buttonSmall + GameData.paddingSettingsWindow), 4 * (1.2f * GameData.buttonSmall + GameData.paddingSettingsWindow) + GameData.paddingSettingsWindow, tempWidth - (1.2f * GameData.buttonSmall + GameData.paddingSettingsWindow), 1.2f * GameData.buttonSmall), "eC " + GameData.current.activePlayerData.apartment [GameData.current.actualApartmentNumber].room [GameData.current.actualRoomNumber].actualWaterSupply.actualEcValue.ToString ("0.0"));
					}
				}
			}
			// A red frame marks a room without any water supply.
			if (counterWaterSupplys == 0) {
				GUI.Label (new Rect (4 * tempWidth + 3, 3 * (1.2f * GameData.buttonSmall + GameData.paddingSettingsWindow) + GameData.paddingSettingsWindow, tempWidth, 1.2f * GameData.buttonSmall), GameData.ButtonFrameRound_red, GameData.current.styleWhiteLeft);
			}
			// The maximal stock summary is gated by activeLiterWater, the same flag as the
			// current-stock detail row.
			if (activeLiterWater) {
				GUI.Label (new Rect (4 * tempWidth + 1.2f * GameData.buttonSmall + GameData.paddingSettingsWindow, 3 * (1.2f * GameData.buttonSmall + GameData.paddingSettingsWindow) + GameData.paddingSettingsWindow, tempWidth - (1.2f * GameData.buttonSmall + GameData.paddingSettingsWindow), 1.2f * GameData.buttonSmall), GameData.current.activePlayerData.apartment [GameData.current.actualApartmentNumber].room [GameData.current.actualRoomNumber].actualWaterSupply.maximalWaterStock.ToString ("0.0") + " l");
			}
			
			// Display the information about the temperature
			if (GUI.RepeatButton (new Rect (4 * tempWidth, 4 * (1.2f * GameData.buttonSmall + GameData.paddingSettingsWindow) + GameData.paddingSettingsWindow, tempWidth, 1.2f * GameData.buttonSmall), temperatureIconTexture, GameData.current.styleWhiteLeft)) {
				// The temperature panel combines lamp heat (+) and fan cooling (-). Unlike the
				// light panel, its lamp row requires both lamps and a thermometer.
				repeatbuttonPressed = true;
				GUI.Label (new Rect (GameData.paddingSettingsWindow, 1 * (1.2f * GameData.buttonSmall + GameData.paddingSettingsWindow) + GameData.paddingSettingsWindow, 1.2f * GameData.buttonSmall, 1.2f * GameData.buttonSmall), lightIntensityIconTextureOff, GameData.current.styleWhiteLeft);
				GUI.Label (new Rect (GameData.paddingSettingsWindow + (1.2f * GameData.buttonSmall + GameData.paddingSettingsWindow), 1 * (1.2f * GameData.buttonSmall + GameData.paddingSettingsWindow) + GameData.paddingSettingsWindow, tempWidth - (1.2f * GameData.buttonSmall + GameData.paddingSettingsWindow), 1.2f * GameData.buttonSmall), counterLamps.ToString ("0") + " " + pieceCounter + ".");
				if (counterLamps > 0 && activeThermometer) {
					GUI.Label (new Rect (GameData.paddingSettingsWindow, 2 * (1.2f * GameData.buttonSmall + GameData.paddingSettingsWindow) + GameData.paddingSettingsWindow, 1.2f * GameData.buttonSmall, 1.2f * GameData.buttonSmall), temperatureIconTexture, GameData.current.styleWhiteLeft);
					GUI.Label (new Rect (GameData.paddingSettingsWindow + (1.2f * GameData.buttonSmall + GameData.paddingSettingsWindow), 2 * (1.2f * GameData.buttonSmall + GameData.paddingSettingsWindow) + GameData.paddingSettingsWindow, tempWidth - (1.2f * GameData.buttonSmall + GameData.paddingSettingsWindow), 1.2f * GameData.buttonSmall), "+ " + actualLampTemperature.ToString ("0.00") + " °C");
				}
				GUI.Label (new Rect (GameData.paddingSettingsWindow, 3 * (1.2f * GameData.buttonSmall + GameData.paddingSettingsWindow) + GameData.paddingSettingsWindow, 1.2f * GameData.buttonSmall, 1.2f * GameData.buttonSmall), fanIconTextureOff, GameData.current.styleWhiteLeft);
				GUI.Label (new Rect (GameData.paddingSettingsWindow + (1.2f * GameData.buttonSmall + GameData.paddingSettingsWindow), 3 * (1.2f * GameData.buttonSmall + GameData.paddingSettingsWindow) + GameData.paddingSettingsWindow, tempWidth - (1.2f * GameData.buttonSmall + GameData.paddingSettingsWindow), 1.2f * GameData.buttonSmall), counterFans.ToString ("0") + " " + pieceCounter + ".");
				// The fan cooling row needs at least one fan and a thermometer. Only the fan count
				// row is shown without them.
				if (counterFans > 0 && activeThermometer) {
					GUI.Label (new Rect (GameData.paddingSettingsWindow, 4 * (1.2f * GameData.buttonSmall + GameData.paddingSettingsWindow) + GameData.paddingSettingsWindow, 1.2f * GameData.buttonSmall, 1.2f * GameData.buttonSmall), temperatureIconTexture, GameData.current.styleWhiteLeft);
					GUI.Label (new Rect (GameData.paddingSettingsWindow + (1.2f * GameData.buttonSmall + GameData.paddingSettingsWindow), 4 * (1.2f * GameData.buttonSmall + GameData.paddingSettingsWindow) + GameData.paddingSettingsWindow, tempWidth - (1.2f * GameData.buttonSmall + GameData.paddingSettingsWindow), 1.2f * GameData.buttonSmall), "- " + actualFanTemperature.ToString ("0.00") + " °C");
				}
			}
			// The room temperature summary, rounded to whole degrees, needs a thermometer.
			if (activeThermometer) {
				GUI.Label (new Rect (4 * tempWidth + 1.2f * GameData.buttonSmall + GameData.paddingSettingsWindow, 4 * (1.2f * GameData.buttonSmall + GameData.paddingSettingsWindow) + GameData.paddingSettingsWindow, tempWidth - (1.2f * GameData.buttonSmall + GameData.paddingSettingsWindow), 1.2f * GameData.buttonSmall), GameData.current.activePlayerData.apartment [GameData.current.actualApartmentNumber].room [GameData.current.actualRoomNumber].temperature.ToString ("0") + " °C");
			}
			
			// Display the information about the air humidity
			if (GUI.RepeatButton (new Rect (4 * tempWidth, 5 * (1.2f * GameData.buttonSmall + GameData.paddingSettingsWindow) + GameData.paddingSettingsWindow, tempWidth, 1.2f * GameData.buttonSmall), humidityIconTexture, GameData.current.styleWhiteLeft)) {
				// The humidity panel shows the humidifier count and, when activeLiterWater is set,
				// the humidifier water output per hour.
				repeatbuttonPressed = true;
				GUI.Label (new Rect (GameData.paddingSettingsWindow, 1 * (1.2f * GameData.buttonSmall + GameData.paddingSettingsWindow) + GameData.paddingSettingsWindow, 1.2f * GameData.buttonSmall, 1.2f * GameData.buttonSmall), humidifireIconTexture, GameData.current.styleWhiteLeft);
				GUI.Label (new Rect (GameData.paddingSettingsWindow + (1.2f * GameData.buttonSmall + GameData.paddingSettingsWindow), 1 * (1.2f * GameData.buttonSmall + GameData.paddingSettingsWindow) + GameData.paddingSettingsWindow, tempWidth - (1.2f * GameData.buttonSmall + GameData.paddingSettingsWindow), 1.2f * GameData.buttonSmall), counterHumidifier.ToString ("0") + " " + pieceCounter + ".");
				if (counterHumidifier > 0) {
					GUI.Label (new Rect (GameData.paddingSettingsWindow, 2 * (1.2f * GameData.buttonSmall + GameData.paddingSettingsWindow) + GameData.paddingSettingsWindow, 1.2f * GameData.buttonSmall, 1.2f * GameData.buttonSmall), humidityIconTexture, GameData.current.styleWhiteLeft);
					if (activeLiterWater) {
						GUI.Label (new Rect (GameData.paddingSettingsWindow + (1.2f * GameData.buttonSmall + GameData.paddingSettingsWindow), 2 * (1.2f * GameData.buttonSmall + GameData.paddingSettingsWindow) + GameData.paddingSettingsWindow, tempWidth - (1.2f * GameData.buttonSmall + GameData.paddingSettingsWindow), 1.2f * GameData.buttonSmall), actualHumidifierFloatingWaterIntensity.ToString ("0") + " ml/h");
					}
				}
			}
			// The room humidity summary depends on activeHumidity, a separate flag from the
			// liter-water flag used in the panel.
			if (activeHumidity) {
				GUI.Label (new Rect (4 * tempWidth + 1.2f * GameData.buttonSmall + GameData.paddingSettingsWindow, 5 * (1.2f * GameData.buttonSmall + GameData.paddingSettingsWindow) + GameData.paddingSettingsWindow, tempWidth - (1.2f * GameData.buttonSmall + GameData.paddingSettingsWindow), 1.2f * GameData.buttonSmall), GameData.current.activePlayerData.apartment [GameData.current.actualApartmentNumber].room [GameData.current.actualRoomNumber].humidity.ToString ("0") + " %");
			}
			
			// Display the information about the wind
			if (GUI.RepeatButton (new Rect (4 * tempWidth, 6 * (1.2f * GameData.buttonSmall + GameData.paddingSettingsWindow) + GameData.paddingSettingsWindow, tempWidth, 1.2f * GameData.buttonSmall), fanIconTextureOff, GameData.current.styleWhiteLeft)) {
				// The wind panel shows the fan count, fan cooling when a thermometer is present
				// and fan intensity when a windmeter is present.
				repeatbuttonPressed = true;
				GUI.Label (new Rect (GameData.paddingSettingsWindow, 1 * (1.2f * GameData.buttonSmall + GameData.paddingSettingsWindow) + GameData.paddingSettingsWindow, 1.2f * GameData.buttonSmall, 1.2f * GameData.buttonSmall), fanIconTextureOff, GameData.current.styleWhiteLeft);
				GUI.Label (new Rect (GameData.paddingSettingsWindow + (1.2f * GameData.buttonSmall + GameData.paddingSettingsWindow), 1 * (1.2f * GameData.buttonSmall + GameData.paddingSettingsWindow) + GameData.paddingSettingsWindow, tempWidth - (1.2f * GameData.buttonSmall + GameData.paddingSettingsWindow), 1.2f * GameData.buttonSmall), counterFans.ToString ("0") + " " + pieceCounter + ".");
				if (counterFans > 0) {
					GUI.Label (new Rect (GameData.paddingSettingsWindow, 2 * (1.2f * GameData.buttonSmall + GameData.paddingSettingsWindow) + GameData.paddingSettingsWindow, 1.2f * GameData.buttonSmall, 1.2f * GameData.buttonSmall), temperatureIconTexture, GameData.current.styleWhiteLeft);
					if (activeThermometer) {
						GUI.Label (new Rect (GameData.paddingSettingsWindow + (1.2f * GameData.buttonSmall + GameData.paddingSettingsWindow), 2 * (tempHeight + GameData.paddingSettingsWindow) + GameData.paddingSettingsWindow, tempWidth - (1.2f * GameData.buttonSmall + GameData.paddingSettingsWindow), tempHeight), "- " + actualFanTemperature.ToString ("0.00") + " °C");
                    }
					GUI.Label (new Rect (GameData.paddingSettingsWindow, 3 * (tempHeight + GameData.paddingSettingsWindow) + GameData.paddingSettingsWindow, 1.2f * GameData.buttonSmall, tempHeight), fanIconTextureOff, GameData.current.styleWhiteLeft);
					if (activeWindmeter) {
						GUI.Label (new Rect (GameData.paddingSettingsWindow + (1.2f * GameData.buttonSmall + GameData.paddingSettingsWindow), 3 * (tempHeight + GameData.paddingSettingsWindow) + GameData.paddingSettingsWindow, tempWidth - (1.2f * GameData.buttonSmall + GameData.paddingSettingsWindow), tempHeight), actualFanIntensity.ToString ("0") + " mph");
                	}
				}
			}
			// A red frame marks a room with no fans.
			if (counterFans == 0) {
				GUI.Label (new Rect (4 * tempWidth, 6 * (1.2f * GameData.buttonSmall + GameData.paddingSettingsWindow) + GameData.paddingSettingsWindow, tempWidth, 1.2f * GameData.buttonSmall), GameData.ButtonFrameRound_red, GameData.current.styleWhiteLeft);
			}
			// The room wind summary is shown with one decimal and needs a windmeter.
			if (activeWindmeter) {
				GUI.Label (new Rect (4 * tempWidth + 1.2f * GameData.buttonSmall + GameData.paddingSettingsWindow, 6 * (tempHeight + GameData.paddingSettingsWindow) + GameData.paddingSettingsWindow, tempWidth - (1.2f * GameData.buttonSmall + GameData.paddingSettingsWindow), tempHeight), GameData.current.activePlayerData.apartment [GameData.current.actualApartmentNumber].room [GameData.current.actualRoomNumber].wind.ToString ("0.0") + " mph");
			}
		}
		// INFORMATIONTEXTS
		if (isUpdate) {
			// The update notice is drawn after all other branches, whichever ran, so it sits on
			// top of the room controls and the help pages.
			GUI.skin = myInfoSkin;
			// The box is placed at one fifth of the screen width and 1.5 buttons down, sized
			// Screen.width / 1.5 by Screen.height / 1.8. A 1280 x 720 screen gives an 853 x 400
			// box at x 256.
			GUI.Box (new Rect (Screen.width / 5, GameData.buttonSmall * 1.5f, Screen.width / 1.5f, Screen.height / 1.8f), "");
			GUILayout.BeginArea (new Rect (Screen.width / 5 + 2 * GameData.paddingSettingsWindow, GameData.buttonSmall * 1.5f + 2 * GameData.paddingSettingsWindow, Screen.width / 1.5f - 4 * GameData.paddingSettingsWindow, Screen.height / 1.8f - 4 * GameData.paddingSettingsWindow));
			// The update scroll view keeps its own offset field and fills the area.
			scrollPositionUpdateInformations = GUILayout.BeginScrollView (scrollPositionUpdateInformations);
			switch (GameData.language) {
			case Language.EN:
				GUILayout.BeginHorizontal ();
				GUILayout.Label ("Text", GameData.current.styleWhiteLeft);
				GUILayout.EndHorizontal ();
				GUILayout.Space (GameData.buttonSmall / 2);
				GUILayout.BeginHorizontal ();
				if (GUILayout.Button (GetComponent<GameGUI>().buttonDaumenHoch, GameData.current.style, GUILayout.Height (GameData.buttonSmall * 2f))) {
					// The thumbs-up texture comes from GameGUI. In this case, clicking it clears
					// isUpdate and informationOn.
					isUpdate = false;
					GameData.informationOn = false;
				}
				GUILayout.EndHorizontal ();
				GUILayout.Space (GameData.buttonSmall / 4);
				// The scroll view and the area close inside each language case rather than after
				// the switch.
				GUILayout.EndScrollView ();
				GUILayout.EndArea ();
				break;
			case Language.DE:
				GUILayout.BeginHorizontal ();
				GUILayout.Label ("Text", GameData.current.styleWhiteLeft);
				GUILayout.EndHorizontal ();
				GUILayout.BeginHorizontal ();
				if (GUILayout.Button (GetComponent<GameGUI>().buttonDaumenHoch, GameData.current.style, GUILayout.Height (GameData.buttonSmall * 2f))) {
					// In this case, the button clears isUpdate only.
					isUpdate = false;
				}
				GUILayout.EndHorizontal ();
				GUILayout.Space (GameData.buttonSmall / 4);
				GUILayout.EndScrollView ();
				GUILayout.EndArea ();
				break;
			}
		}
	}
}
