/*
 * Handles touch and back-button input while the device screen is active. Each frame Update may ask
 * the room screen to reset, then reads only the first touch. A drag scrolls the information panel,
 * and touches above the bottom sixth of the screen either drag or rotate the selected room, pot
 * and pot-device objects, or raycast into the scene to open the plant or pot screen or to change
 * the active space name. Moving and turning hand off to GUI_RoomScreen when the touch ends. State
 * is shared with the sibling screen components through static GameData fields.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.EventSystems;
using UnityEngine.Purchasing;

public partial class GUI_DeviceScreen : MonoBehaviour {

	private bool isNormalDirectionRoomspace=true;

	[Header ("Required - Graphics")]
	public GUISkin mySkin;
	public GUISkin myInfoSkin;

	[Header ("Standard Icons Room")]
	public Texture2D moneyIconTexture;
	public Texture2D harvestPointsIconTexture;
	public Texture2D toPotSpace;
	public Texture2D toRoomSpace;
	public Texture2D toRoofSpace;
	public Texture2D checkmarkTextureCubes;
	public Texture2D turnObjectButton_Off;
	public Texture2D moveObjectButton_Off;
	[Header ("Buttons")]
	public Texture2D switchOnOffDeviceButtonOff;
	public Texture2D refillWaterDeviceButtonOff;


	public Texture2D forwardRoomSpaceNumber;
	public Texture2D backwardRoomSpaceNumber;
	public Texture2D changeDirectionSwitcher;
	public Texture2D forwardRoomSpaceNumberZ;
	public Texture2D backwardRoomSpaceNumberZ;

	public Texture2D backButtonIconTextureOff;
	private Texture2D toggleTex;
	public Texture2D lampsButtonTextureOff;
	public Texture2D fansButtonTextureOff;
	public Texture2D irrigationsButtonTextureOff;
	public Texture2D humidifiersButtonTextureOff;
	public Texture2D supplysButtonTextureOff;
	public Texture2D timersButtonTextureOff;
	public Texture2D timerPlusButton;
	public Texture2D timersMinusButton;
	public Texture2D deviceBackToInvOff;
	public Texture2D humiditieButtonTextureOff;
	public Texture2D temperatureButtonTextureOff;
	public Texture2D informationButtonOff;
	/// <summary>
	/// Vertical scroll offset of the information panel; Update adds each moving touch's vertical
	/// delta, scaled by scrollSpeedSrollviews, while GameData.informationOn is set.
	/// </summary>
	private Vector2 scrollPositionInformations;
	public string timeString = string.Empty;
	[Header ("Images Infoscreen-Device")]
	public Texture2D windImage;
	public Texture2D coolingImage;
	public Texture2D heatingImage;
	public Texture2D humidifiingImage;
	public Texture2D lightIntensityImage;
	public Texture2D lightAngleImage;
	public Texture2D waterStockImage;
	public Texture2D waterIntensityImage;
	public Texture2D loudnessImage;
	public Texture2D filterImage;

	public Texture2D DaylightIconOff;
	public Texture2D growIconOff;
	public Texture2D budIconOff;
	public Texture2D uvIconOff;
	public Texture2D irIconOff;
	/// <summary>
	/// While true, Update ignores touches for moving, turning and marker selection; OnDisable
	/// clears it.
	/// </summary>
	public bool windowIsOpen; 


	/// <summary>
	/// Clears the information and window flags and closes all windows, so no panel is left open for
	/// whichever screen is enabled next.
	/// </summary>
	void OnDisable(){
		GameData.informationOn = false;
		windowIsOpen = false;
		CloseAllWindows ();
		// If the bottom view was recorded on the camera component, bottom view is switched back on
		// when this screen turns off.
		if (GetComponent<AdvancedCameraMovings> ().bottomViewLogged) {
			GetComponent<AdvancedCameraMovings> ().cameraBottomView = true;
		}
	}

	/// <summary>
	/// Runs every frame from Update and starts a new ResetTheRoom coroutine each frame, except
	/// while an object is being moved or turned.
	/// </summary>
	void ResetRoomScreen(){
		if (!GameData.isMoveObject && !GameData.isTurnObject) {
			StartCoroutine (GetComponent<GUI_RoomScreen> ().ResetTheRoom ());
		}
	}

	private GameObject theDeviceObject;


	void Update(){

		ResetRoomScreen ();

		if (Input.touchCount > 0) {
			
			// Only the first touch is read; other fingers are ignored.
			Touch myTouch = Input.touches[0];

			if (GameData.informationOn && (myTouch.phase == TouchPhase.Moved)) {
				
				scrollPositionInformations.y += myTouch.deltaPosition.y * GameData.current.scrollSpeedSrollviews;
			}

		
			// Unity measures touch y from the bottom, so touches in the lowest sixth are skipped.
			// For example, on a 1080-pixel-high screen anything below y = 180 does nothing here.
			// Touches are also skipped while a window is open or the timer GUI is enabled.
			if ((myTouch.position.y >= Screen.height/6)&&(!windowIsOpen)&&!GetComponent<GUI_Timer_Use>().enabled) {

				if (GameData.isMoveObject) {
					
					if ((GameData.currentSpaceObject != null) || (GameData.currentSpaceObjectPot != null)) {

						// The start positions of the selected objects are stored in GameData when
						// the touch begins, before any movement in the gesture.
						if (myTouch.phase == TouchPhase.Began) {
							if (GameData.currentSpaceObject != null) GameData.savePositionMoving = GameData.currentSpaceObject.position;
							if (GameData.currentSpaceObjectPot != null) {
								GameData.savePositionMovingPot = GameData.currentSpaceObjectPot.position;
								if (GameData.currentSpaceObjectPotDevice != null) {
									GameData.savePositionMovingPotDevice = GameData.currentSpaceObjectPotDevice.position;
								}
							}
						}


						if (myTouch.phase == TouchPhase.Moved) {
							
							// The room transform is looked up by name on every moving frame so
							// that the ProcRoom bounds can be read.
							Transform theRoom = GameObject.Find ("Player").transform.Find ("TheRoom").transform;

							// The pixel delta is divided by 6 to get world units, and vertical
							// screen drag maps to z. A 12-pixel drag to the right moves 2 units in
							// x.
							float deltaPosX = myTouch.deltaPosition.x / 6;
							float deltaPosZ = myTouch.deltaPosition.y / 6;

							// An object moves only if its new position stays within x from 0 to
							// m_Width/2 and z from 0 to m_Length-0.5. With a width of 10 and a
							// length of 8, x stops at 5 and z at 7.5. Each object is checked on
							// its own, so one can stop at a bound while another keeps moving.
							if ((GameData.currentSpaceObject!=null)&&(GameData.currentSpaceObject.position.x + deltaPosX >= 0)) {
								if ((GameData.currentSpaceObject.position.z + deltaPosZ >= 0)) {
									if (GameData.currentSpaceObject.position.x + deltaPosX <= theRoom.GetComponent<ProcRoom> ().m_Width/2) {
										if (GameData.currentSpaceObject.position.z + deltaPosZ <= theRoom.GetComponent<ProcRoom> ().m_Length-0.5f) {
											GameData.currentSpaceObject.position += new Vector3 (deltaPosX, 0, deltaPosZ); 
										}
									}
								}
							}

							if ((GameData.currentSpaceObjectPot!=null) && (GameData.currentSpaceObjectPot.position.x + deltaPosX >= 0)) {
								if ((GameData.currentSpaceObjectPot.position.z + deltaPosZ >= 0)) {
									if (GameData.currentSpaceObjectPot.position.x + deltaPosX <= theRoom.GetComponent<ProcRoom> ().m_Width/2) {
										if (GameData.currentSpaceObjectPot.position.z + deltaPosZ <= theRoom.GetComponent<ProcRoom> ().m_Length-0.5f) {
											GameData.currentSpaceObjectPot.position += new Vector3 (deltaPosX, 0, deltaPosZ); 
										}
									}
								}
							}
							// The pot device is bounded the same way and moves whenever it is set,
							// whether or not a pot is selected.
							if ((GameData.currentSpaceObjectPotDevice!=null) && (GameData.currentSpaceObjectPotDevice.position.x + deltaPosX >= 0)) {
								if ((GameData.currentSpaceObjectPotDevice.position.z + deltaPosZ >= 0)) {
									if (GameData.currentSpaceObjectPotDevice.position.x + deltaPosX <= theRoom.GetComponent<ProcRoom> ().m_Width/2) {
										if (GameData.currentSpaceObjectPotDevice.position.z + deltaPosZ <= theRoom.GetComponent<ProcRoom> ().m_Length-0.5f) {
											GameData.currentSpaceObjectPotDevice.position += new Vector3 (deltaPosX, 0, deltaPosZ); 
										}
									}
								}
							}
							// Called after every moving frame so GUI_RoomScreen can update its
							// mover from the new positions.
							GetComponent<GUI_RoomScreen> ().GetPositionAndSetMoverToEmptySpace ();
						}

						// Lifting the finger hands the moved object to GUI_RoomScreen to place it
						// in the room space.
						if (myTouch.phase == TouchPhase.Ended) {
							GetComponent<GUI_RoomScreen> ().SetMovedObjectToRoomSpace ();
						}
					}
				} 


				else if (GameData.isTurnObject) {

						// Rotation is about the world-up axis by the negated horizontal delta
						// times touchSpeedObjectRotation. With a delta of 10 and a speed of 0.5,
						// the object turns by -5 degrees. The pot device turns only when a pot is
						// also selected.
						if (myTouch.phase == TouchPhase.Moved) {
							if ((GameData.currentSpaceObject != null)||(GameData.currentSpaceObjectPot != null)) {
								if (GameData.currentSpaceObject != null) GameData.currentSpaceObject.rotation *= Quaternion.Euler (0, -myTouch.deltaPosition.x * GameData.current.touchSpeedObjectRotation, 0);
								if (GameData.currentSpaceObjectPot != null) {
									GameData.currentSpaceObjectPot.rotation *= Quaternion.Euler (0, -myTouch.deltaPosition.x * GameData.current.touchSpeedObjectRotation, 0);
									if (GameData.currentSpaceObjectPotDevice != null) {
										GameData.currentSpaceObjectPotDevice.rotation *= Quaternion.Euler (0, -myTouch.deltaPosition.x * GameData.current.touchSpeedObjectRotation, 0);
									}
								}
							}
						}
					// Runs on every touch end in turn mode, even when no object is selected.
					if (myTouch.phase == TouchPhase.Ended) {
						GetComponent<GUI_RoomScreen> ().SetCurrentSpaceObjectRotation ();
					}
				}


				else if ((!GetComponent<AdvancedCameraMovings> ().bottomViewLogged)&&(myTouch.phase == TouchPhase.Began)&&(!GetComponent<GUI_InventoryBag>().enabled)) {
				// Selection happens only on touch begin. The touch must fall in the band between
				// strips of height 2*paddingSettingsWindow+buttonSmall at the top and the bottom
				// of the screen. For example, a padding of 10 and a button size of 60 give
				// 80-pixel strips.
				if (myTouch.position.y < Screen.height - (2f * GameData.paddingSettingsWindow + GameData.buttonSmall)) {
						if (myTouch.position.y >  (2f*GameData.paddingSettingsWindow+GameData.buttonSmall)) {
							Ray ray = GetComponent<Camera> ().ScreenPointToRay (myTouch.position);
							RaycastHit hit;
							// The ray reaches 100 units, and any hit plays click effect 1,
							// whatever its tag.
							if (Physics.Raycast (ray, out hit, 100)) {
								GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(1);
								if (hit.collider.tag == "MarkerPlant") {
									// The plant screen opens when the current room space is marked
									// as a plant, or holds a plant while its object type is not
									// none.
									if ((GameData.current.activePlayerData.apartment [GameData.current.actualApartmentNumber].room [GameData.current.actualRoomNumber].roomspace [GameData.current.actualRoomSpaceNumber].roomSpaceObject == RoomSpaceObject.plant)
									    || (((GameData.current.activePlayerData.apartment [GameData.current.actualApartmentNumber].room [GameData.current.actualRoomNumber].roomspace [GameData.current.actualRoomSpaceNumber].plant != null)) && (GameData.current.activePlayerData.apartment [GameData.current.actualApartmentNumber].room [GameData.current.actualRoomNumber].roomspace [GameData.current.actualRoomSpaceNumber].roomSpaceObject != RoomSpaceObject.none))) { 
										// A punishment level of 1 or more blocks the switch and
										// shows a message instead.
										if (GameData.current.activePlayerData.punishmentLevel < 1) {
											// The marker is hidden and control passes to the plant
											// screen, which is reset before this component
											// disables itself.
											GetComponent<GUI_RoomScreen> ().markerBot.gameObject.SetActive (false);
											GameData.activeScreenName = "RoomSpace";
											CloseAllWindows ();
											GetComponent<GUI_PlantScreen> ().enabled = true;
											GetComponent<GUI_PlantScreen> ().ResetPlantScreen ();
											GetComponent<GUI_DeviceScreen> ().enabled = false;
											if (GameData.isMoveObject) {
												GetComponent<GUI_RoomScreen> ().SetMoveObjectPosition ();
											}
											if (GameData.isTurnObject) {
												GetComponent<GUI_RoomScreen> ().SetTurnObjectPosition ();
											}
										} else {
											// Any language other than German falls back to the
											// English message.
											switch (GameData.language) {
											case Language.EN:
												GameData.messageText = "Pay the penalty in the police station!";
												break;
											case Language.DE:
												GameData.messageText = "Bezahle vorher die Strafe in der Polizeistation!";
												break;
											default:
												GameData.messageText = "Pay the penalty in the police station!";
												break;
										
											}
											GameData.current.isMessage = true;
										}
									} else if ((GameData.current.activePlayerData.apartment [GameData.current.actualApartmentNumber].room [GameData.current.actualRoomNumber].roomspace [GameData.current.actualRoomSpaceNumber].roomSpaceObject == RoomSpaceObject.pot)
									           || (((GameData.current.activePlayerData.apartment [GameData.current.actualApartmentNumber].room [GameData.current.actualRoomNumber].roomspace [GameData.current.actualRoomSpaceNumber].pot != null)) && (GameData.current.activePlayerData.apartment [GameData.current.actualApartmentNumber].room [GameData.current.actualRoomNumber].roomspace [GameData.current.actualRoomSpaceNumber].roomSpaceObject != RoomSpaceObject.none))) {
										if (GameData.current.activePlayerData.punishmentLevel < 1) {
											GameData.activeScreenName = "PotSpace";
											CloseAllWindows ();
											GetComponent<GUI_PotScreen> ().enabled = true;
											GetComponent<GUI_DeviceScreen> ().enabled = false;
											if (GameData.isMoveObject) {
												GetComponent<GUI_RoomScreen> ().SetMoveObjectPosition ();
											}
											if (GameData.isTurnObject) {
												GetComponent<GUI_RoomScreen> ().SetTurnObjectPosition ();
											}
										} else {
											switch (GameData.language) {
											case Language.EN:
												GameData.messageText = "Pay the penalty in the police station!";
												break;
											case Language.DE:
												GameData.messageText = "Bezahle vorher die Strafe in der Polizeistation!";
												break;
											default:
												GameData.messageText = "Pay the penalty in the police station!";
												break;

											}
											GameData.current.isMessage = true;
										}
									} else {
										// If the space holds neither, only the screen name changes
										// and the device screen stays active.
										GameData.activeScreenName = "RoomSpace";
										if (GameData.isMoveObject) {
											GetComponent<GUI_RoomScreen> ().SetMoveObjectPosition ();
										}
										if (GameData.isTurnObject) {
											GetComponent<GUI_RoomScreen> ().SetTurnObjectPosition ();
										}
									}


								}
								// The pot marker opens the pot screen only with no penalty and
								// when findRoomDeviceInRoomDevices returns false for the current
								// room. If it returns true, nothing happens.
								if (hit.collider.tag == "MarkerPot") {
									if ((GameData.current.activePlayerData.punishmentLevel < 1)) {
									if (!DeviceManager.findRoomDeviceInRoomDevices (GameData.current.activePlayerData.apartment [GameData.current.actualApartmentNumber].room [GameData.current.actualRoomNumber])) {
											GameData.activeScreenName = "PotSpace";
											CloseAllWindows ();
											GetComponent<GUI_PotScreen> ().enabled = true;
											GetComponent<GUI_DeviceScreen> ().enabled = false;
											if (GameData.isMoveObject) {
												GetComponent<GUI_RoomScreen> ().SetMoveObjectPosition ();
											}
											if (GameData.isTurnObject) {
												GetComponent<GUI_RoomScreen> ().SetTurnObjectPosition ();
											}
									
							}
						} else {
									// This message belongs to the penalty check; it is shown only
									// when the punishment level is 1 or more.
									switch (GameData.language) {
									case Language.EN:
										GameData.messageText = "Pay the penalty in the police station!";
										break;
									case Language.DE:
										GameData.messageText = "Bezahle vorher die Strafe in der Polizeistation!";
										break;
									default:
										GameData.messageText = "Pay the penalty in the police station!";
										break;

									}
									GameData.current.isMessage = true;
							}
									}
								// The device marker has no penalty check and only sets the active
								// space name, without switching screens.
								if (hit.collider.tag == "MarkerDevice") {
									GameData.activeScreenName = "RoofSpace";
									if (GameData.isMoveObject) {
										GetComponent<GUI_RoomScreen> ().SetMoveObjectPosition ();
									}
									if (GameData.isTurnObject) {
										GetComponent<GUI_RoomScreen> ().SetTurnObjectPosition ();
									}
								
								}
							}
						}
					}

				}


		}
		}

		// The first Cancel press closes only the information panel and shows the marker again. A
		// press with no panel open closes every window and hands control back to the room screen.
		if(Input.GetButtonDown("Cancel")){
			GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(3);
			if (GameData.informationOn) {
				GameData.informationOn = false;
				GetComponent<GUI_RoomScreen> ().markerBot.gameObject.SetActive (true);
			} else {
					CloseAllWindows ();
					GetComponent<GUI_RoomScreen> ().enabled = true;
					GetComponent<GUI_RoomScreen> ().markerBot.gameObject.SetActive (true);
					GetComponent<GUI_DeviceScreen> ().enabled = false;
			}
		}
	}
}
