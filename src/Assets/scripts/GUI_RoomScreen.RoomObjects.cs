/*
 * Handles the scene side of the room screen: it loads a room's 3D objects over several frames,
 * clears them again, places the marker figure on the selected grow slot and reads input every
 * frame. LoadTheRoomObjects borrows the shared GameData.current.actualRoomSpaceNumber as a cursor.
 * It calls setTheMarker for each entry before starting that entry's LoadManager call, then
 * restores the saved value at the end. Update routes touches: a drag moves or turns the selected
 * objects inside the room bounds, and a tap on a marker enables the plant, pot or device screen
 * and disables this one. The Cancel button swaps between this screen and GameGUI, and shared state
 * lives in GameData's static fields.
 */
using System;
using System.Collections;

using UnityEngine;

public partial class GUI_RoomScreen : MonoBehaviour
{
	/// <summary>
	/// Coroutine that builds a room's objects in three phases: room-level devices, then roof slots,
	/// then room slots with their device, pot and plant. It waits for the end of the frame between
	/// phases. GameData.loadingProgress grows as each entry is started, and a phase with entries
	/// splits its share evenly; for example, four room devices add 0.0625 each, 0.25 in all. The
	/// room-slot phase adds 0.25 spread over its slots, or a flat 0.5 when there are none.
	/// changeValues is passed on to the device and pot loaders.
	/// </summary>
	public IEnumerator LoadTheRoomObjects (RoomMap room, bool changeValues)
	{
		// GameData.isLoadingRoomObjects guards against re-entry: while one load runs, a second
		// call skips all loading, yields once and ends. The flag is cleared only after the third
		// phase has finished.
		if (!GameData.isLoadingRoomObjects)
		{
			GameData.isLoadingRoomObjects = true;
			GameData.loadingProgress = 0f;
			// The selected slot index is saved because the loops below overwrite it for every
			// entry; it is written back, and the marker moved there, after the last phase.
			int oldRoomspaceNumber = GameData.current.actualRoomSpaceNumber;
			if (room.roomDevice != null && room.roomDevice.Count > 0)
			{
				foreach (Device device in room.roomDevice)
				{
					GameData.loadingProgress += 0.25f / (float)room.roomDevice.Count;
					// Room-level devices carry their own slot number, so the cursor and the marker
					// are set to that slot, not to the loop position, before the loader starts.
					GameData.current.actualRoomSpaceNumber = device.roomSpaceNumberPlacing;
					this.setTheMarker();
					// LoadRoomDevice runs as its own coroutine, so this loop does not wait for it;
					// only its code up to the first yield has run when the next device is handled.
					base.StartCoroutine(LoadManager.LoadRoomDevice(device));
				}
			}
			else
			{
				GameData.loadingProgress += 0.25f;
			}
			// Waiting for the end of the frame puts each phase on a later frame than the one
			// before, so the three phases are spread over separate frames.
			yield return new WaitForEndOfFrame();
			if (room.roofspace != null && room.roofspace.Count > 0)
			{
				int roofspaceNumber = 0;
				foreach (RoofSpace roofspace in room.roofspace)
				{
					GameData.loadingProgress += 0.25f / (float)room.roofspace.Count;
					// Roof slots are indexed by their position in room.roofspace. setTheMarker
					// compares that index with the room-slot count of the room selected in
					// GameData.current, not of room, and leaves the marker in place when the index
					// is out of that range.
					GameData.current.actualRoomSpaceNumber = roofspaceNumber;
					this.setTheMarker();
					// Roof and room-slot devices go through LoadManager.LoadDevice as a plain
					// call, which returns before the loop continues, unlike the coroutine loaders.
					LoadManager.LoadDevice(roofspace.device, changeValues);
					roofspaceNumber++;
				}
			}
			else
			{
				GameData.loadingProgress += 0.25f;
			}
			yield return new WaitForEndOfFrame();
			if (room.roomspace != null && room.roomspace.Count > 0)
			{
				int roomspaceNumber2 = 0;
				foreach (RoomSpace roomspace in room.roomspace)
				{
					GameData.loadingProgress += 0.25f / (float)room.roomspace.Count;
					GameData.current.actualRoomSpaceNumber = roomspaceNumber2;
					this.setTheMarker();
					LoadManager.LoadDevice(roomspace.device, changeValues);
					// The pot and plant loaders for the same slot are started as separate
					// coroutines, so they run side by side rather than one after the other.
					base.StartCoroutine(LoadManager.LoadPot(roomspace, changeValues));
					base.StartCoroutine(LoadManager.LoadPlant(roomspace));
					roomspaceNumber2++;
				}
			}
			else
			{
				GameData.loadingProgress += 0.5f;
			}
			yield return new WaitForEndOfFrame();
			// Restores the slot the player had selected, so code that reads the cursor afterwards
			// sees the same slot as before loading.
			GameData.current.actualRoomSpaceNumber = oldRoomspaceNumber;
			this.setTheMarker();
			GameData.isLoadingRoomObjects = false;
		}
		// Reached whether or not the load ran, so the coroutine always lasts at least one frame
		// before it ends.
		yield return null;
		yield break;
	}

	/// <summary>
	/// Clears the loaded room. It first moves the marker figure under the scene object named
	/// "Player", then passes every child of GameData.activePlayer except the first to
	/// LoadSaveManager.ClearChild, and finally destroys GameData.RoomObject. Unity carries out
	/// Destroy at the end of the current frame, not at the call.
	/// </summary>
	public void KillTheRoomObjects ()
	{
		this.markerBot.transform.parent = GameObject.Find("Player").transform;
		int i = 0;
		foreach (Transform child in GameData.activePlayer.transform)
		{
			// The counter skips only the first child in iteration order (index 0); every later
			// child is cleared.
			if (i != 0)
			{
				LoadSaveManager.ClearChild(child);
			}
			i++;
		}
		UnityEngine.Object.Destroy(GameData.RoomObject);
	}

	/// <summary>
	/// Places the marker figure over grow slot GameData.current.actualRoomSpaceNumber on a
	/// 0.25-unit grid anchored at the apartment's positionX and positionZ, at height 0.25. The row
	/// y is the slot number divided by roomGrowSpacesSizeX, and x is the column. Example with sizeX
	/// 3: slot 7 gives y = 2 and x = 7 - 2 * 3 = 1, so the marker sits 0.25 along X and 0.5 along Z
	/// from the anchor.
	/// </summary>
	public void setTheMarker ()
	{
		int roomSpaceCount = GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace.Count;
		// An index at or past the slot count leaves the marker where it was, so roof-slot numbers
		// above the count do not move it.
		if (GameData.current.actualRoomSpaceNumber < roomSpaceCount)
		{
			float y = 0f;
			float x = 0f;
			if (GameData.current.actualRoomSpaceNumber > 0)
			{
				byte roomGrowSpacesSizeX = GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomGrowSpacesSizeX;
				byte roomGrowSpacesSizeZ = GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomGrowSpacesSizeZ;
				// Both branches use the same formula and divide by roomGrowSpacesSizeX whichever
				// size is larger, so the layout always uses rows of sizeX slots.
				if (roomGrowSpacesSizeX > roomGrowSpacesSizeZ)
				{
					// The slot number is divided as integers before CeilToInt, so the value is
					// already the whole row number and the ceiling does not change it; slot 5 with
					// sizeX 3 gives row 1.
					y = (int)Mathf.CeilToInt((float)(GameData.current.actualRoomSpaceNumber / (int)roomGrowSpacesSizeX));
					if (GameData.current.actualRoomSpaceNumber < (int)roomGrowSpacesSizeX)
					{
						// Here the slot lies in the first row, so y is 0 and this division gives x
						// equal to the slot number; slot 2 with sizeX 3 gives x = 2 / 1 = 2.
						x = (float)GameData.current.actualRoomSpaceNumber / (y + 1f);
					}
					else
					{
						x = (float)GameData.current.actualRoomSpaceNumber - y * (float)roomGrowSpacesSizeX;
					}
				}
				else
				{
					y = (int)Mathf.CeilToInt((float)(GameData.current.actualRoomSpaceNumber / (int)roomGrowSpacesSizeX));
					if (GameData.current.actualRoomSpaceNumber < (int)roomGrowSpacesSizeX)
					{
						x = (float)GameData.current.actualRoomSpaceNumber / (y + 1f);
					}
					else
					{
						x = (float)GameData.current.actualRoomSpaceNumber - y * (float)roomGrowSpacesSizeX;
					}
				}
			}
			else
			{
				// Slot 0 sits directly on the apartment anchor.
				y = 0f;
				x = 0f;
			}
			this.markerBot.transform.position = new Vector3(GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].positionX + x * 0.25f, 0.25f, GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].positionZ + y * 0.25f);
		}
	}

	/// <summary>
	/// Runs every frame while this component is enabled. Outside move and turn modes it restarts
	/// ResetTheRoom, so the room totals are recomputed each frame; in those modes, with
	/// isSettingProcess set, it keeps calling SetMovedObjectToRoomSpace. Touches are then routed by
	/// priority: first the update-notes scroll, then the information scroll, and only after that
	/// object moving, turning and marker taps.
	/// </summary>
	private void Update ()
	{
		if (!GameData.isMoveObject && !GameData.isTurnObject)
		{
			// ResetTheRoom does all its work before its first yield, so StartCoroutine finishes
			// computing the totals within this frame.
			base.StartCoroutine(this.ResetTheRoom());
		}
		else if (this.isSettingProcess)
		{
			this.SetMovedObjectToRoomSpace();
		}
		if (Input.GetMouseButtonUp(0))
		{
			// Releasing the left mouse button clears repeatbuttonPressed on every frame, whatever
			// state the screen is in.
			this.repeatbuttonPressed = false;
		}
		// During first-time play, while update notes are shown, or before the first information
		// has been shown, the only input handled is a vertical drag of the update-notes scroll;
		// Cancel and taps on the room are ignored.
		if (GameData.current.isFirstTime || this.isUpdate || !GameData.firstInformationsShown)
		{
			if (Input.touchCount > 0)
			{
				Touch touch = Input.touches[0];
				if (touch.phase == TouchPhase.Moved && this.isUpdate)
				{
					// The scroll moves by the drag distance times scrollSpeedSrollviews; a
					// 20-pixel drag at speed 1.5 moves it 30.
					this.scrollPositionUpdateInformations.y = this.scrollPositionUpdateInformations.y + touch.deltaPosition.y * GameData.current.scrollSpeedSrollviews;
				}
			}
		}
		else
		{
			// Cancel first closes an open update or information panel, then flips windowIsOpen and
			// swaps screens.
			if (Input.GetButtonDown("Cancel"))
			{
				base.GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(3);
				if (this.isUpdate)
				{
					this.isUpdate = false;
					GameData.informationOn = false;
				}
				else if (GameData.informationOn)
				{
					GameData.informationOn = false;
				}
				this.windowIsOpen = !this.windowIsOpen;
				// If GameGUI is shown, it is turned off and the marker shown, leaving this room
				// view active. Otherwise GameGUI is turned on and the GUI_RoomScreen on this
				// object is disabled, which runs its OnDisable.
				if (base.GetComponent<GameGUI>().enabled)
				{
					this.markerBot.gameObject.SetActive(true);
					base.GetComponent<GameGUI>().enabled = false;
				}
				else
				{
					base.GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(0);
					this.markerBot.gameObject.SetActive(false);
					base.GetComponent<GameGUI>().enabled = true;
					base.GetComponent<GUI_RoomScreen>().enabled = false;
				}
			}
			// Touches on the room are read only while the camera settings panel is closed; while
			// it is open, only the camera-information scroll in the last branch reacts.
			if (!base.GetComponent<AdvancedCameraMovings>().cameraSettingsActive)
			{
				if (Input.touchCount > 0)
				{
					Touch touch2 = Input.touches[0];
					if (this.isUpdate)
					{
						if (touch2.phase == TouchPhase.Moved)
						{
							this.scrollPositionUpdateInformations.y = this.scrollPositionUpdateInformations.y + touch2.deltaPosition.y * GameData.current.scrollSpeedSrollviews;
						}
					}
					else if (GameData.informationOn)
					{
						if (touch2.phase == TouchPhase.Moved)
						{
							this.scrollPositionInformations.y = this.scrollPositionInformations.y + touch2.deltaPosition.y * GameData.current.scrollSpeedSrollviews;
						}
					}
					else if (!this.windowIsOpen && GameData.firstInformationsShown)
					{
						// Screen y grows upward from the bottom, so these tests drop touches in
						// the bottom sixth and in the right fifth of the screen. On a 1920×1080
						// screen, only touches with y at or above 180 and x below 1536 pass.
						if (touch2.position.y >= (float)(Screen.height / 6))
						{
							if (touch2.position.x < (float)(Screen.width - Screen.width / 5))
							{
								// With any of the three selected objects set, the touch moves or
								// turns them; with none selected, a fresh touch is treated as a
								// tap that may open a slot screen.
								if (GameData.currentSpaceObject != null || GameData.currentSpaceObjectPot != null || GameData.currentSpaceObjectPotDevice != null)
								{
									if (GameData.isMoveObject)
									{
										// At touch start the current positions of the selected
										// objects are stored in GameData; the pot device's
										// position is stored only when a pot is also selected.
										if (touch2.phase == TouchPhase.Began)
										{
											if (GameData.currentSpaceObject != null) GameData.savePositionMoving = GameData.currentSpaceObject.position;
											if (GameData.currentSpaceObjectPot != null)
											{
												GameData.savePositionMovingPot = GameData.currentSpaceObjectPot.position;
												if (GameData.currentSpaceObjectPotDevice != null)
												{
													GameData.savePositionMovingPotDevice = GameData.currentSpaceObjectPotDevice.position;
												}
											}
										}
										if (touch2.phase == TouchPhase.Moved)
										{
											// This local transform is the "TheRoom" child of
											// "Player", whose ProcRoom component supplies the
											// bounds; inside this block it hides the component's
											// own transform.
											Transform transform = GameObject.Find("Player").transform.Find("TheRoom").transform;
											Vector3 origin = new Vector3(GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].positionX, 0f, GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].positionZ);
											// The drag is scaled down by touchSpeedObjecMovement,
											// so a 40-pixel drag at speed 80 moves 0.5 units;
											// vertical screen drag maps to world Z.
											float x = touch2.deltaPosition.x / GameData.current.touchSpeedObjecMovement;
											float z = touch2.deltaPosition.y / GameData.current.touchSpeedObjecMovement;
											bool flag = false;
											if (GameData.currentSpaceObject != null)
											{
												// A step is taken only if the object's new offset
												// from the apartment origin stays within 0 to
												// m_Width / 2 along X and 0 to m_Length - 0.5 along
												// Z. With m_Width 6 and m_Length 4 that is 0–3 and
												// 0–3.5. A step that would leave the bounds is
												// dropped whole, not clamped.
												if (GameData.currentSpaceObject.position.x - origin.x + x >= 0f)
												{
													if (GameData.currentSpaceObject.position.z - origin.z + z >= 0f)
													{
														if (GameData.currentSpaceObject.position.x - origin.x + x <= transform.GetComponent<ProcRoom>().m_Width / 2f)
														{
															if (GameData.currentSpaceObject.position.z - origin.z + z <= transform.GetComponent<ProcRoom>().m_Length - 0.5f)
															{
																GameData.currentSpaceObject.position += new Vector3(x, 0f, z);
																flag = true;
															}
														}
													}
												}
											}
											if (GameData.currentSpaceObjectPot != null)
											{
												// When the main object moved, the pot and its device
												// follow by the same step without their own bounds
												// test; otherwise the pot is tested against the same
												// bounds using its own position.
												if (flag)
												{
													GameData.currentSpaceObjectPot.position += new Vector3(x, 0f, z);
													if (GameData.currentSpaceObjectPotDevice != null)
													{
														GameData.currentSpaceObjectPotDevice.position += new Vector3(x, 0f, z);
													}
												}
												else if (GameData.currentSpaceObjectPot.position.x - origin.x + x >= 0f)
												{
													if (GameData.currentSpaceObjectPot.position.z - origin.z + z >= 0f)
													{
														if (GameData.currentSpaceObjectPot.position.x - origin.x + x <= transform.GetComponent<ProcRoom>().m_Width / 2f)
														{
															if (GameData.currentSpaceObjectPot.position.z - origin.z + z <= transform.GetComponent<ProcRoom>().m_Length - 0.5f)
															{
																GameData.currentSpaceObjectPot.position += new Vector3(x, 0f, z);
																flag = true;
																if (GameData.currentSpaceObjectPotDevice != null)
																{
																	GameData.currentSpaceObjectPotDevice.position += new Vector3(x, 0f, z);
																}
															}
														}
													}
												}
											}
											if (flag)
											{
												// Called only after an accepted step, so a drag
												// rejected by the bounds does not trigger it.
												this.GetPositionAndSetMoverToEmptySpace();
											}
										}
										if (touch2.phase == TouchPhase.Ended)
										{
											// Lifting the finger hands over to
											// SetMovedObjectToRoomSpace, the same call Update
											// makes each frame while isSettingProcess is set.
											this.SetMovedObjectToRoomSpace();
										}
									}
									else if (GameData.isTurnObject)
									{
										if (touch2.phase == TouchPhase.Moved)
										{
											// Each object turns about its own up axis by the
											// negated horizontal drag times
											// touchSpeedObjectRotation, so a 10-pixel drag to the
											// right at speed 2 turns it by -20 degrees.
											if (GameData.currentSpaceObject != null) GameData.currentSpaceObject.rotation *= Quaternion.Euler(0f, -touch2.deltaPosition.x * GameData.current.touchSpeedObjectRotation, 0f);
											if (GameData.currentSpaceObjectPot != null)
											{
												GameData.currentSpaceObjectPot.rotation *= Quaternion.Euler(0f, -touch2.deltaPosition.x * GameData.current.touchSpeedObjectRotation, 0f);
												if (GameData.currentSpaceObjectPotDevice != null)
												{
													GameData.currentSpaceObjectPotDevice.rotation *= Quaternion.Euler(0f, -touch2.deltaPosition.x * GameData.current.touchSpeedObjectRotation, 0f);
												}
											}
										}
										if (touch2.phase == TouchPhase.Ended)
										{
											this.SetCurrentSpaceObjectRotation();
										}
									}
								}
								else if (!base.GetComponent<AdvancedCameraMovings>().bottomViewLogged && touch2.phase == TouchPhase.Began && !base.GetComponent<GUI_InventoryBag>().enabled)
								{
									// A tap must fall between a top and a bottom strip, each 2 *
									// paddingSettingsWindow + buttonSmall high; on a 1920-wide
									// screen that is 2 * 5.3 + 106 = 116.6 pixels.
									if ((float)touch2.position.y < (float)Screen.height - (2f * GameData.paddingSettingsWindow + GameData.buttonSmall))
									{
										if ((float)touch2.position.y > 2f * GameData.paddingSettingsWindow + GameData.buttonSmall)
										{
											// The ray is cast from this object's camera through
											// the touch point and reaches 100 units; any hit plays
											// sound effect 1, even when no marker tag matches.
											Ray ray = base.GetComponent<Camera>().ScreenPointToRay(touch2.position);
											RaycastHit hit;
											if (Physics.Raycast(ray, out hit, 100f))
											{
												base.GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(1);
												// A marker tap does not pick a slot by itself: the
												// slot read is roomspace[actualRoomSpaceNumber], the
												// one the marker figure stands on.
												if (hit.collider.tag == "MarkerPlant")
												{
													// Plant is tested before pot. A slot whose
													// roomSpaceObject is plant, or that holds a plant
													// and is not marked none, opens the plant screen, so
													// a slot with a plant and roomSpaceObject pot still
													// opens the plant screen.
													if (GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].roomSpaceObject == RoomSpaceObject.plant || (GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].plant != null && GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].roomSpaceObject != RoomSpaceObject.none))
													{
														// Plant and pot screens need punishmentLevel below
														// 1, while device screens need it below 2; at 1.5
														// only device screens open and the others show the
														// penalty message.
														if (GameData.current.activePlayerData.punishmentLevel < 1f)
														{
															GameData.activeScreenName = "RoomSpace";
															if (GameData.isMoveObject)
															{
																// A pending move or turn is passed to
																// SetMoveObjectPosition or SetTurnObjectPosition
																// before the screen switch.
																this.SetMoveObjectPosition();
															}
															if (GameData.isTurnObject)
															{
																this.SetTurnObjectPosition();
															}
															// Only the plant screen hides the marker and resets
															// its own view before it is shown.
															this.markerBot.gameObject.SetActive(false);
															base.GetComponent<GUI_PlantScreen>().enabled = true;
															base.GetComponent<GUI_PlantScreen>().ResetPlantScreen();
															base.GetComponent<GUI_RoomScreen>().enabled = false;
														}
														else
														{
															// The message is German when the language is DE and
															// English for any other value.
															string text = GameData.language.ToString();
															if (text != null && text == "DE")
															{
																GameData.messageText = "Bezahle vorher die Strafe in der Polizeistation!";
															}
															else
															{
																GameData.messageText = "Pay the penalty in the police station!";
															}
															GameData.current.isMessage = true;
														}
													}
													else if (GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].roomSpaceObject == RoomSpaceObject.pot || (GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].pot != null && GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].roomSpaceObject != RoomSpaceObject.none))
													{
														if (GameData.current.activePlayerData.punishmentLevel < 1f)
														{
															GameData.activeScreenName = "RoomSpace";
															if (GameData.isMoveObject)
															{
																this.SetMoveObjectPosition();
															}
															if (GameData.isTurnObject)
															{
																this.SetTurnObjectPosition();
															}
															base.GetComponent<GUI_PotScreen>().enabled = true;
															base.GetComponent<GUI_RoomScreen>().enabled = false;
														}
														else
														{
															string text2 = GameData.language.ToString();
															if (text2 != null && text2 == "DE")
															{
																GameData.messageText = "Bezahle vorher die Strafe in der Polizeistation!";
															}
															else
															{
																GameData.messageText = "Pay the penalty in the police station!";
															}
															GameData.current.isMessage = true;
														}
													}
													else if (GameData.current.activePlayerData.punishmentLevel < 2f)
													{
														// A slot that is neither plant nor pot opens the
														// device screen under the screen name "RoomSpace".
														GameData.activeScreenName = "RoomSpace";
														if (GameData.isMoveObject)
														{
															this.SetMoveObjectPosition();
														}
														if (GameData.isTurnObject)
														{
															this.SetTurnObjectPosition();
														}
														base.GetComponent<GUI_DeviceScreen>().enabled = true;
														base.GetComponent<GUI_RoomScreen>().enabled = false;
													}
													else
													{
														string text3 = GameData.language.ToString();
														if (text3 != null && text3 == "DE")
														{
															GameData.messageText = "Bezahle vorher die Strafe in der Polizeistation!";
														}
														else
														{
															GameData.messageText = "Pay the penalty in the police station!";
														}
														GameData.current.isMessage = true;
													}
												}
												if (hit.collider.tag == "MarkerDevice")
												{
													if (GameData.current.activePlayerData.punishmentLevel < 2f)
													{
														// Roof markers open the same device screen, but
														// under the screen name "RoofSpace".
														GameData.activeScreenName = "RoofSpace";
														if (GameData.isMoveObject)
														{
															this.SetMoveObjectPosition();
														}
														if (GameData.isTurnObject)
														{
															this.SetTurnObjectPosition();
														}
														base.GetComponent<GUI_DeviceScreen>().enabled = true;
														base.GetComponent<GUI_RoomScreen>().enabled = false;
													}
													else
													{
														string text4 = GameData.language.ToString();
														if (text4 != null && text4 == "DE")
														{
															GameData.messageText = "Bezahle vorher die Strafe in der Polizeistation!";
														}
														else
														{
															GameData.messageText = "Pay the penalty in the police station!";
														}
														GameData.current.isMessage = true;
													}
												}
												if (hit.collider.tag == "MarkerPot")
												{
													// On a pot marker, a room that
													// findRoomDeviceInRoomDevices accepts gets the
													// device screen with the looser limit of 2;
													// otherwise the pot screen opens as "PotSpace" with
													// the limit of 1.
													if (DeviceManager.findRoomDeviceInRoomDevices(GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber]))
													{
														if (GameData.current.activePlayerData.punishmentLevel < 2f)
														{
															GameData.activeScreenName = "RoomSpace";
															if (GameData.isMoveObject)
															{
																this.SetMoveObjectPosition();
															}
															if (GameData.isTurnObject)
															{
																this.SetTurnObjectPosition();
															}
															base.GetComponent<GUI_DeviceScreen>().enabled = true;
															base.GetComponent<GUI_RoomScreen>().enabled = false;
														}
														else
														{
															string text5 = GameData.language.ToString();
															if (text5 != null && text5 == "DE")
															{
																GameData.messageText = "Bezahle vorher die Strafe in der Polizeistation!";
															}
															else
															{
																GameData.messageText = "Pay the penalty in the police station!";
															}
															GameData.current.isMessage = true;
														}
													}
													else if (GameData.current.activePlayerData.punishmentLevel < 1f)
													{
														GameData.activeScreenName = "PotSpace";
														if (GameData.isMoveObject)
														{
															this.SetMoveObjectPosition();
														}
														if (GameData.isTurnObject)
														{
															this.SetTurnObjectPosition();
														}
														base.GetComponent<GUI_PotScreen>().enabled = true;
														base.GetComponent<GUI_RoomScreen>().enabled = false;
													}
													else
													{
														string text6 = GameData.language.ToString();
														if (text6 != null && text6 == "DE")
														{
															GameData.messageText = "Bezahle vorher die Strafe in der Polizeistation!";
														}
														else
														{
															GameData.messageText = "Pay the penalty in the police station!";
														}
														GameData.current.isMessage = true;
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
			else if (GameData.informationOn && Input.touchCount > 0 && !this.windowIsOpen)
			{
				Touch touch3 = Input.touches[0];
				if (touch3.phase == TouchPhase.Moved)
				{
					// With the camera settings panel open, a drag scrolls the camera information
					// while the information view is on and no window is open.
					this.scrollPositionCamInformations.y = this.scrollPositionCamInformations.y + touch3.deltaPosition.y * GameData.current.scrollSpeedSrollviews;
				}
			}
		}
	}
}
