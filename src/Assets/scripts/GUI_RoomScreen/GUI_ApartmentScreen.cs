/*
 * Draws and drives the apartment overview screen with Unity's immediate-mode GUI, on the same
 * GameObject as the room, city, settings and popup screen components. Screens are switched by
 * flipping each component's enabled flag, and most shared state is static on GameData. OnEnable
 * reloads the room scene when the apartment has changed. Update turns touches into raycasts that
 * pick a room or enter it, turns finger drags into scroll offsets, and handles the Cancel button.
 * OnGUI draws either the first-run welcome page or the regular HUD with its info panels, buttons,
 * rename field, help overlay and update badges.
 */
using UnityEngine;
using System.Collections;

using System;
using System.Collections.Generic;

/// <summary>
/// Every sibling component is fetched with GetComponent and used without a null check. Each of them
/// must sit on this GameObject, or enabling, updating or drawing this screen throws a
/// NullReferenceException.
/// </summary>
public class GUI_ApartmentScreen : MonoBehaviour
{

	[Header("Required - Graphics")]
	public GUISkin mySkin;
	public GUISkin myInfoSkin;
	public Texture2D forwardApartmentNumber;
	public Texture2D backwardApartmentNumber;
	public Texture2D buttonBackgroundOff;
	public Texture2D informationButtonOff;
	public Texture2D weatherInfoButtonOff;
	public Texture2D roomInfoButtonOff;
	public Texture2D apartmentInfoButtonOff;
	public Texture2D roomBoostersButtonTextureOff;
	public Texture2D CityButtonTexture;
	public Texture2D settingButtonTextureOff;
	public Texture2D policeIcon_Off;
	/// <summary>
	/// The apartment, room and weather flags and the booster flag work as one radio group. Each
	/// button handler in OnGUI sets its own flag and clears the rest, Update blocks scene taps
	/// while any of them is set, and OnDisable clears all of them.
	/// </summary>
	public bool isWeatherInfo;
	public bool isRoomInfo;
	public bool isApartmentInfo;
	public bool isRoomboosterUse;
	[Header("Required - Icons")]
	public Texture2D reNameButtonOff;
	public Texture2D temperatueIcon;
	public Texture2D humidityIcon;
	public Texture2D powerIcon;
	public Texture2D roomIcon;
	public Texture2D roomSpaceIcon;
	public Texture2D hempIcon;
	public Texture2D mushroomIcon;
	public Texture2D poppyIcon;
	/// <summary>
	/// Each of the three scroll offsets belongs to one scroll view. Update adds finger drag deltas
	/// to the one whose view is showing, and OnGUI passes it back into BeginScrollView, which is
	/// how touch drags scroll the panels.
	/// </summary>
	Vector2 scrollPositionInformations;
	Vector2 scrollPositionFirstTime = Vector2.zero;
	Vector2 scrollPositionRoomScreenInfo;
	[Header("Standard Icons Room")]
	public Texture2D moneyIconTexture;
	public Texture2D harvestPointsIconTexture;
	/// <summary>
	/// While true, OnGUI draws a text field that writes straight into the current apartment's name.
	/// The rename button toggles it and OnDisable clears it.
	/// </summary>
	bool renameBox;
	/// <summary>
	/// Gates the whole badge section at the end of OnGUI. The Cancel button clears this flag before
	/// it closes anything else.
	/// </summary>
	public bool isUpdate;
	bool win01;
	bool win02;
	bool win03;
	[Header("Generation Textures")]
	public Texture2D dividerTexture;
	/// <summary>
	/// Holds the apartment index whose room OnEnable last loaded, so re-enabling for the same
	/// apartment keeps the existing room objects. It starts at 0, so a first enable on apartment 0
	/// with a RoomObject already present skips the reload.
	/// </summary>
	int loadedApartment;

	/// <summary>
	/// Runs every time this screen is switched on. It reloads the room when needed, shows the
	/// player's children except the first, sets the bottom camera, applies any pending move or
	/// turn, resets the room and turns the room object and its collider back on.
	/// </summary>
	void OnEnable ()
	{
		GetComponent<GUI_RoomScreen> ().markerBot.gameObject.SetActive (true);
		// Reloads when there is no room object yet or when the selected apartment differs from the
		// one loaded last. The room and space indexes go back to 0 so they point at the first room
		// of that apartment rather than at a number carried over from before.
		if (GameData.RoomObject == null || loadedApartment != GameData.current.actualApartmentNumber) {
			loadedApartment = GameData.current.actualApartmentNumber;
			GetComponent<GUI_RoomScreen> ().KillTheRoomObjects ();
			GameData.current.actualRoomNumber = 0;
			GameData.current.actualRoomSpaceNumber = 0;
			// The roomType enum, cast to int, indexes both the wall and ground material arrays, so
			// every RoomType value needs an entry in each. For example, a roomType whose value is
			// 2 picks roomWallMaterial[2] and roomGroundMaterial[2].
			int materialNumber = (int)GameData.current.activePlayerData.apartment [GameData.current.actualApartmentNumber].room [GameData.current.actualRoomNumber].roomType;
			// OnEnable cannot yield, so the shell load and the object load are started back to
			// back without waiting for each other. The lines after them run as soon as each
			// coroutine first yields. LoadNewRoom does the same work but waits on each step.
			StartCoroutine (LoadManager.LoadRoomObject (GetComponent<GUI_RoomScreen> ().basementMaterial,
				GetComponent<GUI_RoomScreen> ().roomWallMaterial [materialNumber],
				GetComponent<GUI_RoomScreen> ().roomGroundMaterial [materialNumber],
				GetComponent<GUI_RoomScreen> ().WindowMaterial,
				GetComponent<GUI_RoomScreen> ().DoorMaterial,
				GetComponent<GUI_RoomScreen> ().RoomShineMaterial));
			StartCoroutine (GetComponent<GUI_RoomScreen> ().LoadTheRoomObjects (GameData.current.activePlayerData.apartment [GameData.current.actualApartmentNumber].room [GameData.current.actualRoomNumber], false));
			GameData.current.actualRoomSpaceNumber = 0;
			GetComponent<GUI_RoomScreen> ().setTheMarker ();
			GameData.activeScreenName = "RoomSpace";
		}
		// The loop switches on every child of the active player, and only then is child 0 switched
		// off. In the other order the loop would switch child 0 back on. The player must have at
		// least one child, or GetChild(0) throws.
		foreach (Transform child in GameData.activePlayer.transform) {
			child.gameObject.SetActive (true);
		}
		GameData.activePlayer.transform.GetChild (0).gameObject.SetActive (false);

		// Once the bottom view has been logged, the bottom camera is repositioned for the current
		// room. Otherwise the bottom view flag is only switched on.
		if (GetComponent<AdvancedCameraMovings> ().bottomViewLogged) {
			GetComponent<AdvancedCameraMovings> ().resetBottomCamToNewRoom ();
		} else {
			GetComponent<AdvancedCameraMovings> ().cameraBottomView = true;
		}

		// A move or turn that is still in progress is passed to GUI_RoomScreen both here and in
		// OnDisable, so entering and leaving this screen call the same two methods.
		if (GameData.isMoveObject) {
			GetComponent<GUI_RoomScreen> ().SetMoveObjectPosition ();
		}

		if (GameData.isTurnObject) {
			GetComponent<GUI_RoomScreen> ().SetTurnObjectPosition ();
		}

		// The room object's collider is switched back on because OnDisable turns it off. Update's
		// raycast only hits enabled colliders.
		StartCoroutine (GetComponent<GUI_RoomScreen> ().ResetTheRoom ());
		if (GameData.RoomObject != null) {
			GameData.RoomObject.GetComponent<BoxCollider> ().enabled = true;
			GameData.RoomObject.SetActive (true);
		}
	}

	/// <summary>
	/// Leaves the screen with no panel, help overlay, rename box or booster window open, so the
	/// next OnEnable starts clean. The booster component is switched off here because this screen
	/// is what toggles it.
	/// </summary>
	void OnDisable ()
	{
		if (GameData.isMoveObject) {
			GetComponent<GUI_RoomScreen> ().SetMoveObjectPosition ();
		}
		if (GameData.isTurnObject) {
			GetComponent<GUI_RoomScreen> ().SetTurnObjectPosition ();
		}
		GameData.informationOn = false;
		renameBox = false;
		isWeatherInfo = false;
		isRoomInfo = false;
		isApartmentInfo = false;
		if (GetComponent<GUI_RoomBooster_Use> ().enabled) {
			GetComponent<GUI_RoomBooster_Use> ().enabled = false;
		}
		isRoomboosterUse = false;
		// The collider stays on while an exit is in progress. The null check covers the case where
		// no room object was ever loaded.
		if (!GameData.exitProgress && GameData.RoomObject != null) {
			GameData.RoomObject.GetComponent<BoxCollider> ().enabled = false;
		}
	}

	void Start ()
	{
		// The divider is built once from the screen size at start and does not follow later
		// resolution changes. For example, with a width of 1920 and buttonSmall 80 it is 1840
		// pixels wide and 2 pixels high.
		dividerTexture = GraphicExtensions.DrawQuad (new Vector2 (Screen.width - GameData.buttonSmall, 2), 2, Color.green);
	}

	void Update ()
	{
		// Touch input is ignored while the inventory, achievements, drug screen or player
		// information is open. Only the first touch is read.
		if (!GetComponent<GUI_InventoryBag> ().enabled && !GetComponent<GUI_Archivements> ().enabled && !GetComponent<GUI_GetDrugs> ().enabled && !GameData.playerInformationOn) {
			if (Input.touchCount > 0) {
				Touch touch = Input.touches [0];
				if (touch.phase == TouchPhase.Began) {
					// Touch positions have their origin at the bottom left, while the GUI rects
					// have theirs at the top left. With buttonSmall 100 and padding 10, a tap only
					// counts if its x lies between 200 and Screen.width - 200, which keeps the
					// left and right button columns clear.
					if (touch.position.x > GameData.buttonSmall * 1.8f + 2 * GameData.paddingSettingsWindow) {
						if (touch.position.x < Screen.width - (GameData.buttonSmall * 1.8f + 2 * GameData.paddingSettingsWindow)) {
							// Touch y grows upward, so this keeps out the top band of buttonSmall
							// + 2 × padding, for example the top 120 pixels of a 1080-high screen
							// with the numbers above.
							if (touch.position.y < Screen.height - (2 * GameData.paddingSettingsWindow + GameData.buttonSmall)) {
								// Scene taps only count after the first-run page is gone and while
								// no help overlay, info panel or booster window covers the scene.
								if (GameData.firstInformationsShown && !GameData.informationOn && !isWeatherInfo && !isRoomInfo && !isApartmentInfo && !isRoomboosterUse) {
									Ray ray = gameObject.GetComponent<Camera> ().ScreenPointToRay (touch.position);
									RaycastHit hit;

									// The ray starts at this GameObject's camera, and only
									// colliders within 10 world units of it are hit.
									if (Physics.Raycast (ray, out hit, 10)) {
										// Colliders named "0" to "5" select a room: the name,
										// converted to a number, becomes the room index passed to
										// LoadNewRoom, so that index must exist in the apartment's
										// room array. A hit on "TheRoom" enters the room screen,
										// and any other name is ignored.
										switch (hit.collider.name) {
										case "0":
										case "1":
										case "2":
										case "3":
										case "4":
										case "5":
											GetComponent<Script_AudioEffectManager> ().PlayAnAudioEffect (0);
											StartCoroutine (LoadNewRoom (Convert.ToInt16 (hit.collider.name), GameData.current.activePlayerData.apartment [GameData.current.actualApartmentNumber]));
											break;
										case "TheRoom":
											GetComponent<Script_AudioEffectManager> ().PlayAnAudioEffect (3);
											GetComponent<AdvancedCameraMovings> ().cameraBottomView = true;
											GetComponent<GUI_RoomScreen> ().enabled = true;
											// Disabling this component runs OnDisable right away,
											// which clears the panels and turns off the room
											// collider before the room screen takes over.
											GetComponent<GUI_ApartmentScreen> ().enabled = false;
											break;
										}
									}
								}
							}
						}
					}
				}
				// The drag check sits outside the tap bounds, so a drag anywhere on the screen
				// scrolls. Only one view moves per frame, chosen in order: first-run page, then
				// help overlay, then room info. For example, a delta of 20 at a scroll speed of
				// 1.5 adds 30 to the offset.
				if (touch.phase == TouchPhase.Moved) {
					if (GameData.current.isFirstTime) {
						scrollPositionFirstTime.y += touch.deltaPosition.y * GameData.current.scrollSpeedSrollviews;
					} else if (GameData.informationOn) {
						scrollPositionInformations.y += touch.deltaPosition.y * GameData.current.scrollSpeedSrollviews;
					} else if (isRoomInfo) {
						scrollPositionRoomScreenInfo.y += touch.deltaPosition.y * GameData.current.scrollSpeedSrollviews;
					}
				}
			}
		}
		// Checked outside the touch gate, so it also works while other popups are open. Each press
		// closes one layer: first the update badges, then the help overlay, and otherwise it goes
		// back to the room screen.
		if (Input.GetButtonDown ("Cancel")) {
			GetComponent<Script_AudioEffectManager> ().PlayAnAudioEffect (3);
			if (isUpdate) {
				isUpdate = false;
			} else if (GameData.informationOn) {
				GameData.informationOn = false;
			} else {
				GetComponent<GUI_RoomScreen> ().enabled = true;
				GetComponent<GUI_ApartmentScreen> ().enabled = false;
			}
		}
	}

	/// <summary>
	/// Switches to another room of the given apartment. actualRoomNumber is set first because every
	/// later step reads it. The old room objects are removed, then the shell and then the room's
	/// objects are loaded, each awaited in turn, before the space index and marker are reset. The
	/// last yield ends the coroutine one frame later.
	/// </summary>
	public IEnumerator LoadNewRoom (int roomNumber, ApartmentMap apartment)
	{
		GameData.current.actualRoomNumber = roomNumber;
		GetComponent<GUI_RoomScreen> ().KillTheRoomObjects ();
		int materialNumber = (int)apartment.room [GameData.current.actualRoomNumber].roomType;

		yield return StartCoroutine (LoadManager.LoadRoomObject (GetComponent<GUI_RoomScreen> ().basementMaterial,
			GetComponent<GUI_RoomScreen> ().roomWallMaterial [materialNumber],
			GetComponent<GUI_RoomScreen> ().roomGroundMaterial [materialNumber],
			GetComponent<GUI_RoomScreen> ().WindowMaterial,
			GetComponent<GUI_RoomScreen> ().DoorMaterial,
			GetComponent<GUI_RoomScreen> ().RoomShineMaterial));
		yield return StartCoroutine (GetComponent<GUI_RoomScreen> ().LoadTheRoomObjects (apartment.room [GameData.current.actualRoomNumber], false));
		GameData.current.actualRoomSpaceNumber = 0;
		GetComponent<GUI_RoomScreen> ().setTheMarker ();
		GameData.activeScreenName = "RoomSpace";

		yield return null;
	}


	/// <summary>
	/// Two modes, chosen each frame by isFirstTime: a full-screen welcome page, or the regular HUD.
	/// The HUD's buttons and panels are all computed from buttonSmall, paddingSettingsWindow and
	/// the screen size.
	/// </summary>
	void OnGUI ()
	{
		if (GameData.current.isFirstTime) {
			GUI.skin = myInfoSkin;
			// The box is inset by padding on every side, and the content area by a further 2 ×
			// padding. For example, with padding 10 on a 1920×1080 screen, the box is at (10,10)
			// and 1900×1060, and the area at (30,30) is 1860×1020.
			Rect displayInfoArea = new Rect (GameData.paddingSettingsWindow, GameData.paddingSettingsWindow, Screen.width - 2 * GameData.paddingSettingsWindow, Screen.height - 2 * GameData.paddingSettingsWindow);
			GUI.Box (displayInfoArea, string.Empty);
			displayInfoArea.x += 2 * GameData.paddingSettingsWindow;
			displayInfoArea.y += 2 * GameData.paddingSettingsWindow;
			displayInfoArea.width -= 4 * GameData.paddingSettingsWindow;
			displayInfoArea.height -= 4 * GameData.paddingSettingsWindow;
			GUILayout.BeginArea (displayInfoArea);
			scrollPositionFirstTime = GUILayout.BeginScrollView (scrollPositionFirstTime);
			// Each language has its own full copy of the layout, so a change to one block usually
			// needs the same change in the other.
			switch (GameData.language) {
			case Language.EN:	
				GUILayout.BeginHorizontal ();
				GUILayout.BeginVertical ();
				GUILayout.Label ("Hi " + GameData.current.activePlayerData.playerName + ",", GameData.current.styleHeadline);
				GUILayout.Label (string.Empty);
				GUILayout.Label ("'Plants & Flowers' - a realistic plant simulation", GameData.current.styleHeadline);
				GUILayout.Label ("Plants and Flowers is the first realistic plant simulation and you will never see the same plant twice. Use different devices and items to grow big and healthy plants. Get all the information you need to become a successful grower. Raise your level to get more spaces or rooms.");
				GUILayout.Label (string.Empty);
				GUILayout.Label ("This version of Plants and Flowers includes references to illegal drugs as violence and is subject to the provisions of the  +18 guidelines.", GameData.current.styleRedCenter);
				GUILayout.Label (string.Empty);
				GUILayout.EndVertical ();
				GUILayout.EndHorizontal ();
				GUILayout.Space (GameData.buttonSmall / 2);
				GUILayout.BeginHorizontal ();
				// GetComponent<GUI_ApartmentScreen>() finds a component on this GameObject. With a
				// single such component that is this instance, so this reads the divider built in
				// Start.
				GUILayout.Label (GetComponent<GUI_ApartmentScreen> ().dividerTexture, GameData.current.style);
				GUILayout.EndHorizontal ();
				GUILayout.BeginHorizontal ();
				GUILayout.BeginVertical ();
				GUILayout.Label (informationButtonOff, GUILayout.Width (GameData.buttonSmall), GUILayout.Height (GameData.buttonSmall));
				GUILayout.EndVertical ();
				GUILayout.BeginVertical ();
				GUILayout.Label ("The Information System", GameData.current.styleHeadline, GUILayout.Width (displayInfoArea.width / 2), GUILayout.Height (GameData.buttonSmall));
				GUILayout.EndVertical ();
				GUILayout.EndHorizontal ();
				GUILayout.BeginHorizontal ();
				GUILayout.BeginVertical ();
				GUILayout.Label ("The information system is interactive. It always displays the information depending on the screen you're currently on. For more information you have various buttons. Just try out everything.");
				GUILayout.EndVertical ();
				GUILayout.EndHorizontal ();
				GUILayout.Space (GameData.buttonSmall / 2);
				GUILayout.BeginHorizontal ();
				GUILayout.Label (GetComponent<GUI_ApartmentScreen> ().dividerTexture, GameData.current.style);
				GUILayout.EndHorizontal ();
				GUILayout.BeginHorizontal ();
				GUILayout.BeginVertical ();
				GUILayout.Label ("Now let's get started!", GameData.current.styleHeadline);
				GUILayout.Label ("Discover all the screens. In your inventory, you'll find all the equipment and materials you need to make a successful start. Choose the place in the current room and touch the respective cube for the distribution of your items. Do not forget to set and water plants (install and fill water supply).");
				GUILayout.EndVertical ();
				GUILayout.EndHorizontal ();
				GUILayout.Space (Screen.height / 12);
				GUILayout.BeginHorizontal ();
				GUILayout.BeginVertical ();			
				// The ranking texture is drawn as a label, so it does not react to presses.
				GUILayout.Label (GetComponent<GUI_RoomScreen> ().RankingButton, GUILayout.Width (GameData.buttonSmall * 2), GUILayout.Height (GameData.buttonSmall * 2));
				GUILayout.EndVertical ();
				GUILayout.BeginVertical ();
				GUILayout.Label ("Please don't forget to rank us!", GameData.current.styleHeadline, GUILayout.Width (displayInfoArea.width / 2), GUILayout.Height (GameData.buttonSmall));
				GUILayout.EndVertical ();
				GUILayout.EndHorizontal ();
				GUILayout.Space (Screen.height / 12);
				GUILayout.BeginHorizontal ();
				// Clearing isFirstTime on the current game data ends the welcome page, and from
				// the next OnGUI call the HUD is drawn instead. The sound plays through the active
				// camera's audio manager.
				if (GUILayout.Button (GetComponent<StartMenue> ().letsGrowButtonTexture, GUILayout.Height (GameData.buttonSmall * 2))) {
					GameData.activeCamera.GetComponent<Script_AudioEffectManager> ().PlayAnAudioEffect (0);
					GameData.current.isFirstTime = false;
				}
				GUILayout.EndHorizontal ();
				break;
			case Language.DE:
				GUILayout.BeginHorizontal ();
				GUILayout.BeginVertical ();
				GUILayout.Label ("Hallo " + GameData.current.activePlayerData.playerName + ",", GameData.current.styleHeadline);
				GUILayout.Label (string.Empty);
				GUILayout.Label ("'Plants & Flowers' -eine realistische Pflanzensimulation", GameData.current.styleHeadline);
				GUILayout.Label ("Plants and Flowers ist die erste realistische Pflanzensimulation in der du nie die gleichen Pflanzen siehst. Benutze unterschiedliche Geräte und Gegenstände um große, gesunde und starke Pflanzen zu züchten. Du bekommst alle Informationen um ein erfolgreicher Züchter zu werden. Erhöhe dein Level und bekomme mehr Platz in deinen Zuchträumen, neue Räume aber auch ganze Appartments.");
				GUILayout.Label (string.Empty);
				GUILayout.Label ("Diese Version von Plants & Flowers enthält Referenzen zu illegalen Substanzen sowie Gewalt und unterliegt damit den FSK 18+ Richtlinien.", GameData.current.styleRedCenter);
				GUILayout.Label (string.Empty);
				GUILayout.EndVertical ();
				GUILayout.EndHorizontal ();
				GUILayout.Space (GameData.buttonSmall / 2);
				GUILayout.BeginHorizontal ();
				GUILayout.Label (GetComponent<GUI_ApartmentScreen> ().dividerTexture, GameData.current.style);
				GUILayout.EndHorizontal ();
				GUILayout.BeginHorizontal ();
				GUILayout.BeginVertical ();
				GUILayout.Label (informationButtonOff, GUILayout.Width (GameData.buttonSmall), GUILayout.Height (GameData.buttonSmall));
				GUILayout.EndVertical ();
				GUILayout.BeginVertical ();
				GUILayout.Label ("Das Informationssystem: ", GameData.current.styleHeadline, GUILayout.Width (displayInfoArea.width / 2), GUILayout.Height (GameData.buttonSmall));
				GUILayout.EndVertical ();
				GUILayout.BeginVertical ();
				GUILayout.Label ("Das Informationssystem ist interaktiv. Es zeigt immer die Informatioen des gegenwärtigen Bildschirmes an.");
				GUILayout.EndVertical ();
				GUILayout.EndHorizontal ();
				GUILayout.Space (GameData.buttonSmall / 2);
				GUILayout.BeginHorizontal ();
				GUILayout.Label (GetComponent<GUI_ApartmentScreen> ().dividerTexture, GameData.current.style);
				GUILayout.EndHorizontal ();
				GUILayout.BeginHorizontal ();
				GUILayout.BeginVertical ();
				GUILayout.Label ("Nun kannst du anfangen.", GameData.current.styleHeadline);
				GUILayout.Label ("Erkunde alle Bildschirme und Menüs. In deinem Inventar findest du alle Geräte und Materialien, die du für einen erfolgreichen Anfang benötigst. Wähle den jeweiligen Platz im aktuellen Raum und berühren den jeweiligen Würfel für die Verteilung deiner Gegenstände. Vergiss nicht die Pflanzen zu setzen und zu gießen (Wasserversorgung installieren und füllen).");
				GUILayout.EndVertical ();
				GUILayout.EndHorizontal ();
				GUILayout.Space (Screen.height / 12);
				GUILayout.BeginHorizontal ();
				GUILayout.BeginVertical ();			
				GUILayout.Label (GetComponent<GUI_RoomScreen> ().RankingButton, GUILayout.Width (GameData.buttonSmall * 2), GUILayout.Height (GameData.buttonSmall * 2));
				GUILayout.EndVertical ();
				GUILayout.BeginVertical ();
				GUILayout.Label ("Vergiss uns bitte nicht zu bewerten!", GameData.current.styleHeadline, GUILayout.Width (displayInfoArea.width / 2), GUILayout.Height (GameData.buttonSmall));
				GUILayout.EndVertical ();
				GUILayout.EndHorizontal ();
				GUILayout.Space (Screen.height / 12);
				GUILayout.BeginHorizontal ();
				if (GUILayout.Button (GetComponent<StartMenue> ().letsGrowButtonTexture, GUILayout.Height (GameData.buttonSmall * 2))) {
					GameData.activeCamera.GetComponent<Script_AudioEffectManager> ().PlayAnAudioEffect (0);
					GameData.current.isFirstTime = false;
				}
				GUILayout.EndHorizontal ();
				break;
			}
			GUILayout.EndScrollView ();
			GUILayout.EndArea ();
		} else {
			GUI.skin = mySkin;
			// Column width is a fifth of the screen and row height a third of that. For example,
			// 1920 gives 384 and 128, and the right-hand button stack then starts at y = 2 × (128
			// + padding).
			float tempWidth = Screen.width / 5;
			float tempHeight = tempWidth / 3f;
			// The whole HUD, including the panels and the rename field, is hidden while the help
			// overlay is on.
			if (!GameData.informationOn) {
				// With messages enabled, the money and harvest counters hide while a message is
				// showing. With messages disabled they always show. Both branches draw the same
				// four elements.
				if (GameData.displayMessages) {
					if (!GameData.current.isMessage) {
						// The Button's return value is not used, so the icon only takes the button
						// style and pressing it does nothing.
						GUI.Button (new Rect (0, GameData.paddingSettingsWindow, 1.2f * GameData.buttonSmall, 1.2f * GameData.buttonSmall), moneyIconTexture);
						// With buttonSmall 100, padding 10 and a column width of 384, the money
						// icon is 120 wide at x 0 and its label starts at x 130 with width 244.
						// The harvest group is shifted by 394, putting its icon at x 394 and its
						// label at x 524.
						GUI.Label (new Rect (1.2f * GameData.buttonSmall + GameData.paddingSettingsWindow, GameData.paddingSettingsWindow, tempWidth - 1.2f * GameData.buttonSmall - 2 * GameData.paddingSettingsWindow, 1.2f * GameData.buttonSmall), GUIFunctions.makeMoneyString (GameData.current.activePlayerData.money) + " MP", GameData.current.style);
						GUI.Button (new Rect (GameData.paddingSettingsWindow + tempWidth, GameData.paddingSettingsWindow, 1.2f * GameData.buttonSmall, 1.2f * GameData.buttonSmall), harvestPointsIconTexture);
						GUI.Label (new Rect (2 * GameData.paddingSettingsWindow + tempWidth + 1.2f * GameData.buttonSmall, GameData.paddingSettingsWindow, tempWidth - 1.2f * GameData.buttonSmall - 2 * GameData.paddingSettingsWindow, 1.2f * GameData.buttonSmall), GUIFunctions.makeMoneyString (GameData.current.activePlayerData.harvestpoints) + " WP", GameData.current.style);
					}
				} else {
					GUI.Button (new Rect (0, GameData.paddingSettingsWindow, 1.2f * GameData.buttonSmall, 1.2f * GameData.buttonSmall), moneyIconTexture);
					GUI.Label (new Rect (1.2f * GameData.buttonSmall + GameData.paddingSettingsWindow, GameData.paddingSettingsWindow, tempWidth - 1.2f * GameData.buttonSmall - 2 * GameData.paddingSettingsWindow, 1.2f * GameData.buttonSmall), GUIFunctions.makeMoneyString (GameData.current.activePlayerData.money) + " MP", GameData.current.style);
					GUI.Button (new Rect (GameData.paddingSettingsWindow + tempWidth, GameData.paddingSettingsWindow, 1.2f * GameData.buttonSmall, 1.2f * GameData.buttonSmall), harvestPointsIconTexture);
					GUI.Label (new Rect (2 * GameData.paddingSettingsWindow + tempWidth + 1.2f * GameData.buttonSmall, GameData.paddingSettingsWindow, tempWidth - 1.2f * GameData.buttonSmall - 2 * GameData.paddingSettingsWindow, 1.2f * GameData.buttonSmall), GUIFunctions.makeMoneyString (GameData.current.activePlayerData.harvestpoints) + " WP", GameData.current.style);
				}
	
				// Three buttons of 1.5 × buttonSmall are stacked down the right edge, each one
				// padding + 1.5 × buttonSmall below the last. With the numbers above they sit at y
				// 276, 436 and 596. Pressing one toggles its panel and closes the other panels and
				// the booster window.
				if (GUI.Button (new Rect (Screen.width - GameData.buttonSmall * 1.5f - GameData.paddingSettingsWindow, 2 * (tempHeight + GameData.paddingSettingsWindow), GameData.buttonSmall * 1.5f, GameData.buttonSmall * 1.5f), apartmentInfoButtonOff)) {
					isApartmentInfo = !isApartmentInfo;
					isRoomInfo = false;
					isWeatherInfo = false;
					isRoomboosterUse = false;
					if (GetComponent<GUI_RoomBooster_Use> ().enabled) {
						// isRoomboosterUse has just been set to false, so this switches the
						// booster component off.
						GetComponent<GUI_RoomBooster_Use> ().enabled = isRoomboosterUse;
					}
					GetComponent<Script_AudioEffectManager> ().PlayAnAudioEffect (0);
				}
				if (isApartmentInfo) {
					// The active panel's button gets a green round frame, offset 3 pixels to the
					// right of the button.
					GUI.Label (new Rect (Screen.width - GameData.buttonSmall * 1.5f - GameData.paddingSettingsWindow + 3, 2 * (tempHeight + GameData.paddingSettingsWindow), GameData.buttonSmall * 1.5f, GameData.buttonSmall * 1.5f), GameData.ButtonFrameRound_green);
				}
				if (GUI.Button (new Rect (Screen.width - GameData.buttonSmall * 1.5f - GameData.paddingSettingsWindow, 2 * (tempHeight + GameData.paddingSettingsWindow) + 1 * (GameData.paddingSettingsWindow + GameData.buttonSmall * 1.5f), GameData.buttonSmall * 1.5f, GameData.buttonSmall * 1.5f), roomInfoButtonOff)) {
					isRoomInfo = !isRoomInfo;
					isApartmentInfo = false;
					isWeatherInfo = false;
					isRoomboosterUse = false;
					if (GetComponent<GUI_RoomBooster_Use> ().enabled) {
						GetComponent<GUI_RoomBooster_Use> ().enabled = isRoomboosterUse;
					}
					GetComponent<Script_AudioEffectManager> ().PlayAnAudioEffect (0);
				}
				if (isRoomInfo) {
					GUI.Label (new Rect (Screen.width - GameData.buttonSmall * 1.5f - GameData.paddingSettingsWindow + 3, 2 * (tempHeight + GameData.paddingSettingsWindow) + 1 * (GameData.paddingSettingsWindow + GameData.buttonSmall * 1.5f), GameData.buttonSmall * 1.5f, GameData.buttonSmall * 1.5f), GameData.ButtonFrameRound_green);
				}
				if (GUI.Button (new Rect (Screen.width - GameData.buttonSmall * 1.5f - GameData.paddingSettingsWindow, 2 * (tempHeight + GameData.paddingSettingsWindow) + 2 * (GameData.paddingSettingsWindow + GameData.buttonSmall * 1.5f), GameData.buttonSmall * 1.5f, GameData.buttonSmall * 1.5f), weatherInfoButtonOff)) {
					isWeatherInfo = !isWeatherInfo;
					isApartmentInfo = false;
					isRoomInfo = false;
					isRoomboosterUse = false;
					if (GetComponent<GUI_RoomBooster_Use> ().enabled) {
						GetComponent<GUI_RoomBooster_Use> ().enabled = isRoomboosterUse;
					}
					GetComponent<Script_AudioEffectManager> ().PlayAnAudioEffect (0);
				}
				if (isWeatherInfo) {
					GUI.Label (new Rect (Screen.width - GameData.buttonSmall * 1.5f - GameData.paddingSettingsWindow + 3, 2 * (tempHeight + GameData.paddingSettingsWindow) + 2 * (GameData.paddingSettingsWindow + GameData.buttonSmall * 1.5f), GameData.buttonSmall * 1.5f, GameData.buttonSmall * 1.5f), GameData.ButtonFrameRound_green);
				}

				// The apartment is looked up again every frame from the current apartment index,
				// so it always follows the latest selection. The rename field further down writes
				// into this same object.
				ApartmentMap displayApartment = GameData.current.activePlayerData.apartment [GameData.current.actualApartmentNumber];
				if (isApartmentInfo || isRoomInfo || isWeatherInfo) {
					// The panel sits to the right of two left button columns and leaves room for
					// the right stack. With buttonSmall 100, padding 10, a 1920×1080 screen and a
					// row height of 128, the box is at x 410, y 192, with width 1250 and height
					// 700.
					GUI.Box (new Rect (GameData.buttonSmall / 2 + 2 * (GameData.buttonSmall * 1.8f), (1.5f) * tempHeight, Screen.width - 3 * (GameData.buttonSmall * 1.8f + GameData.paddingSettingsWindow) - GameData.buttonSmall, Screen.height - 4 * GameData.buttonSmall + 2 * GameData.paddingSettingsWindow), string.Empty);
					GUILayout.BeginArea (new Rect (GameData.buttonSmall / 2 + GameData.paddingSettingsWindow + 2 * (GameData.buttonSmall * 1.8f), (1.5f) * (tempHeight + GameData.paddingSettingsWindow) + GameData.paddingSettingsWindow, Screen.width - 3 * (GameData.buttonSmall * 1.8f + GameData.paddingSettingsWindow) - GameData.buttonSmall - 2 * GameData.paddingSettingsWindow, Screen.height - 4 * GameData.buttonSmall));
					// Sections are drawn in the order weather, apartment, room. Since the flags
					// are public, more than one could be set, and then they stack in this area.
					if (isWeatherInfo) {
						GUILayout.BeginHorizontal ();
						switch (GameData.language) {
						case Language.EN:
							GUILayout.Label ("The actual weather", GameData.current.styleHeadline, GUILayout.Height (GameData.buttonSmall));
							break;
						case Language.DE:
							GUILayout.Label ("Das aktuelle Wetter", GameData.current.styleHeadline, GUILayout.Height (GameData.buttonSmall));
							break;
						}
						GUILayout.EndHorizontal ();
						GUILayout.Space (GameData.buttonSmall / 2);
						GUILayout.BeginHorizontal ();
						GUILayout.BeginVertical ();
						GUILayout.Label (temperatueIcon, GUILayout.Width (GameData.buttonSmall * 2), GUILayout.Height (GameData.buttonSmall));
						GUILayout.EndVertical ();
						GUILayout.BeginVertical ();
						// The temperature shown is the weather value minus
						// GetWeather.temperatureCorrector, rounded by the "0" format. For example,
						// 23.6 minus 3 gives 20.6, shown as "21 °C".
						GUILayout.Label ((GameData.actualWeather.temperatureWeather - GetWeather.temperatureCorrector).ToString ("0") + " °C", GameData.current.styleWhiteLeft, GUILayout.Width (tempWidth - GameData.buttonSmall / 2), GUILayout.Height (GameData.buttonSmall));
						GUILayout.EndVertical ();
						GUILayout.BeginVertical ();
						GUILayout.Label (humidityIcon, GUILayout.Width (GameData.buttonSmall * 2), GUILayout.Height (GameData.buttonSmall));
						GUILayout.EndVertical ();
						GUILayout.BeginVertical ();
						GUILayout.Label (GameData.actualWeather.humidityWeather.ToString ("0") + " %", GameData.current.styleWhiteLeft, GUILayout.Width (tempWidth - GameData.buttonSmall / 2), GUILayout.Height (GameData.buttonSmall));
						GUILayout.EndVertical ();
						GUILayout.EndHorizontal ();
						GUILayout.Space (GameData.buttonSmall);
						GUILayout.BeginHorizontal ();
						GUILayout.Label (GameData.actualWeather.weatherDescription, GameData.current.styleWhiteLeft, GUILayout.Height (GameData.buttonSmall));
						GUILayout.EndHorizontal ();
					}
					if (isApartmentInfo) {
						GUILayout.BeginHorizontal ();
						GUILayout.Label ("Name: " + displayApartment.apartmentName, GameData.current.styleWhiteLeft, GUILayout.Width (Screen.width * 0.5f - 2 * GameData.paddingSettingsWindow - GameData.buttonSmall), GUILayout.Height (GameData.buttonSmall));
						// Only toggles renameBox. The text field itself is drawn later, centred on
						// the screen and outside this panel's area.
						if (GUILayout.Button (reNameButtonOff, GUILayout.Width (GameData.buttonSmall), GUILayout.Height (GameData.buttonSmall))) {
							renameBox = !renameBox;
						}
						GUILayout.EndHorizontal ();
						GUILayout.Space (GameData.buttonSmall / 2);
						GUILayout.BeginHorizontal ();
						GUILayout.BeginVertical ();
						switch (GameData.language) {
						case Language.EN:
							GUILayout.Label ("Type: " + displayApartment.apartmentType.ToString (), GameData.current.styleWhiteLeft);
							break;
						case Language.DE:
							// The German name comes from casting the enum to a parallel German
							// enum, so both enums must give the same member the same number. The
							// number 1 prints whatever name ApartmentTypeDE gives to 1.
							GUILayout.Label ("Typ: " + ((ApartmentTypeDE)displayApartment.apartmentType).ToString (), GameData.current.styleWhiteLeft);
							break;
						}
						GUILayout.EndVertical ();
						GUILayout.Space (GameData.buttonSmall / 2);
						GUILayout.BeginVertical ();
						switch (GameData.language) {
						case Language.EN:
							GUILayout.Label ("Living Sourroundings: " + displayApartment.livingSourroundings.ToString (), GameData.current.styleWhiteLeft);
							break;
						case Language.DE:
							GUILayout.Label ("Wohnumgebung: " + ((SurroundingTypeDE)displayApartment.livingSourroundings).ToString (), GameData.current.styleWhiteLeft);
							break;
						}
						GUILayout.EndVertical ();
						GUILayout.EndHorizontal ();
						GUILayout.Space (GameData.buttonSmall / 2);
						GUILayout.BeginHorizontal ();
						GUILayout.BeginVertical ();
						GUILayout.Label (powerIcon, GUILayout.Width (GameData.buttonSmall * 2), GUILayout.Height (GameData.buttonSmall));
						GUILayout.EndVertical ();
						GUILayout.BeginVertical ();
						GUILayout.Label (displayApartment.powerSupply.ToString ("0") + " W", GameData.current.styleWhiteLeft, GUILayout.Width (tempWidth - GameData.buttonSmall / 2), GUILayout.Height (GameData.buttonSmall));
						GUILayout.EndVertical ();
						GUILayout.BeginVertical ();
						GUILayout.Label (roomIcon, GUILayout.Width (GameData.buttonSmall * 2), GUILayout.Height (GameData.buttonSmall));
						GUILayout.EndVertical ();
						GUILayout.BeginVertical ();
						switch (GameData.language) {
						case Language.EN:
							// The room count is shown against the highest RoomType value + 1. For
							// example, if the largest RoomType is 5, a three-room apartment shows
							// "3 / 6 rooms".
							GUILayout.Label (displayApartment.room.Length.ToString ("0") + " / " + ((int)Extensions.GetMaxValue<RoomType> () + 1).ToString ("0") + " rooms", GameData.current.styleWhiteLeft, GUILayout.Width (tempWidth - GameData.buttonSmall / 2), GUILayout.Height (GameData.buttonSmall));
							break;
						case Language.DE:
							GUILayout.Label (displayApartment.room.Length.ToString ("0") + " / " + ((int)Extensions.GetMaxValue<RoomType> () + 1).ToString ("0") + " Räume", GameData.current.styleWhiteLeft, GUILayout.Width (tempWidth - GameData.buttonSmall / 2), GUILayout.Height (GameData.buttonSmall));
							break;
						}
						GUILayout.EndVertical ();
						GUILayout.EndHorizontal ();
						GUILayout.Space (GameData.buttonSmall / 2);
						GUILayout.BeginHorizontal ();
						GUILayout.BeginVertical ();
						GUILayout.Label (temperatueIcon, GUILayout.Width (GameData.buttonSmall * 2), GUILayout.Height (GameData.buttonSmall));
						GUILayout.EndVertical ();
						GUILayout.BeginVertical ();
						GUILayout.Label (displayApartment.temperatureStandard.ToString ("0") + " °C", GameData.current.styleWhiteLeft, GUILayout.Width (tempWidth - GameData.buttonSmall / 2), GUILayout.Height (GameData.buttonSmall));
						GUILayout.EndVertical ();	
						GUILayout.BeginVertical ();
						GUILayout.Label (humidityIcon, GUILayout.Width (GameData.buttonSmall * 2), GUILayout.Height (GameData.buttonSmall));
						GUILayout.EndVertical ();
						GUILayout.BeginVertical ();
						GUILayout.Label (displayApartment.humidityStandard.ToString ("0") + " %", GameData.current.styleWhiteLeft, GUILayout.Width (tempWidth - GameData.buttonSmall / 2), GUILayout.Height (GameData.buttonSmall));
						GUILayout.EndVertical ();
						GUILayout.EndHorizontal ();
					}
					if (isRoomInfo) {
						// The room info has its own scroll view, whose offset Update also moves
						// with touch drags while isRoomInfo is set.
						scrollPositionRoomScreenInfo = GUILayout.BeginScrollView (scrollPositionRoomScreenInfo);
						GUILayout.BeginHorizontal ();
						switch (GameData.language) {
						case Language.EN:
							// Reads the room at actualRoomNumber, which LoadNewRoom and OnEnable
							// keep in step with the room shown in the scene.
							GUILayout.Label (displayApartment.room [GameData.current.actualRoomNumber].roomType.ToString (), GameData.current.styleHeadline);
							break;
						case Language.DE:
							GUILayout.Label (((RoomTypeDE)displayApartment.room [GameData.current.actualRoomNumber].roomType).ToString (), GameData.current.styleHeadline);
							break;
						}
						GUILayout.EndHorizontal ();
						GUILayout.Space (GameData.buttonSmall / 2);
						GUILayout.BeginHorizontal ();
						GUILayout.BeginVertical ();
						GUILayout.Label (roomSpaceIcon, GameData.current.style, GUILayout.Width (GameData.buttonSmall * 2), GUILayout.Height (GameData.buttonSmall));
						GUILayout.EndVertical ();
						GUILayout.BeginVertical ();
						switch (GameData.language) {
						case Language.EN:
							GUILayout.Label (displayApartment.room [GameData.current.actualRoomNumber].roomspace.Count.ToString ("0") + " spaces", GameData.current.styleWhiteLeft, GUILayout.Width (tempWidth - GameData.buttonSmall / 2), GUILayout.Height (GameData.buttonSmall));
							break;
						case Language.DE:
							GUILayout.Label (displayApartment.room [GameData.current.actualRoomNumber].roomspace.Count.ToString ("0") + " Plätze", GameData.current.styleWhiteLeft, GUILayout.Width (tempWidth - GameData.buttonSmall / 2), GUILayout.Height (GameData.buttonSmall));
							break;
						}
						GUILayout.EndVertical ();
						GUILayout.Space (GameData.buttonSmall / 2);
						GUILayout.BeginVertical ();
						GUILayout.Label (temperatueIcon, GameData.current.style, GUILayout.Width (GameData.buttonSmall * 2), GUILayout.Height (GameData.buttonSmall));
						GUILayout.EndVertical ();
						GUILayout.BeginVertical ();
						GUILayout.Label (displayApartment.room [GameData.current.actualRoomNumber].temperature.ToString ("0") + " °C", GameData.current.styleWhiteLeft, GUILayout.Width (tempWidth - GameData.buttonSmall / 2), GUILayout.Height (GameData.buttonSmall));
						GUILayout.EndVertical ();
						GUILayout.EndHorizontal ();
						GUILayout.Space (GameData.buttonSmall / 2);
						GUILayout.BeginHorizontal ();
						GUILayout.BeginVertical ();
						GUILayout.Label (humidityIcon, GameData.current.style, GUILayout.Width (GameData.buttonSmall * 2), GUILayout.Height (GameData.buttonSmall));
						GUILayout.EndVertical ();
						GUILayout.BeginVertical ();
						GUILayout.Label (displayApartment.room [GameData.current.actualRoomNumber].humidity.ToString ("0") + " %", GameData.current.styleWhiteLeft, GUILayout.Width (tempWidth - GameData.buttonSmall / 2), GUILayout.Height (GameData.buttonSmall));
						GUILayout.EndVertical ();
						GUILayout.Space (GameData.buttonSmall / 2);
						// The unit suffix is chosen once for the three plant counters and stays
						// empty for any language other than EN or DE.
						string screenText = string.Empty;
						switch (GameData.language) {
						case Language.EN:
							screenText = "pcs";
							break;
						case Language.DE:
							screenText = "stk";
							break;
						}
						GUILayout.BeginVertical ();
						GUILayout.Label (hempIcon, GameData.current.style, GUILayout.Width (GameData.buttonSmall * 2), GUILayout.Height (GameData.buttonSmall));
						GUILayout.EndVertical ();
						GUILayout.BeginVertical ();
						// The plant counts are read from fields on GUI_RoomScreen, not counted
						// here.
						GUILayout.Label (GetComponent<GUI_RoomScreen> ().counterHemp.ToString ("0") + " " + screenText, GameData.current.styleWhiteLeft, GUILayout.Width (tempWidth - GameData.buttonSmall / 2), GUILayout.Height (GameData.buttonSmall));
						GUILayout.EndVertical ();
						GUILayout.EndHorizontal ();
						GUILayout.Space (GameData.buttonSmall / 2);
						GUILayout.BeginHorizontal ();
						GUILayout.BeginVertical ();
						GUILayout.Label (mushroomIcon, GameData.current.style, GUILayout.Width (GameData.buttonSmall * 2), GUILayout.Height (GameData.buttonSmall));
						GUILayout.EndVertical ();
						GUILayout.BeginVertical ();
						GUILayout.Label (GetComponent<GUI_RoomScreen> ().counterMushroom.ToString ("0") + " " + screenText, GameData.current.styleWhiteLeft, GUILayout.Width (tempWidth - GameData.buttonSmall / 2), GUILayout.Height (GameData.buttonSmall));
						GUILayout.EndVertical ();
						GUILayout.Space (GameData.buttonSmall / 2);
						GUILayout.BeginVertical ();
						GUILayout.Label (poppyIcon, GameData.current.style, GUILayout.Width (GameData.buttonSmall * 2), GUILayout.Height (GameData.buttonSmall));
						GUILayout.EndVertical ();
						GUILayout.BeginVertical ();
						GUILayout.Label (GetComponent<GUI_RoomScreen> ().counterPoppy.ToString ("0") + " " + screenText, GameData.current.styleWhiteLeft, GUILayout.Width (tempWidth - GameData.buttonSmall / 2), GUILayout.Height (GameData.buttonSmall));
						GUILayout.EndVertical ();
						GUILayout.EndHorizontal ();
						GUILayout.EndScrollView ();
					}
					GUILayout.EndArea ();
				}

				// The bottom-left booster button only toggles the booster window when the
				// inventory holds at least one booster, and opening it closes the info panels.
				// With no boosters it sets GameData's message text and isMessage instead. The
				// click sound plays either way.
				if (GUI.Button (new Rect (GameData.paddingSettingsWindow, Screen.height - GameData.paddingSettingsWindow - GameData.buttonSmall * 1.8f, GameData.buttonSmall * 1.8f, GameData.buttonSmall * 1.8f), roomBoostersButtonTextureOff)) {
					if (GameData.current.activePlayerData.inventory.roomBoosters.Count > 0) {
						isRoomboosterUse = !isRoomboosterUse;
						GetComponent<GUI_RoomBooster_Use> ().enabled = isRoomboosterUse;
						isApartmentInfo = false;
						isRoomInfo = false;
						isWeatherInfo = false;
					} else {
						switch (GameData.language) {
						case Language.EN:
							GameData.messageText = "Sorry, no room booster available.";
							break;
						case Language.DE:
							GameData.messageText = "Keine Raumvergrößerung vorhanden.";
							break;
						}
						GameData.current.isMessage = true;
					}
					GetComponent<Script_AudioEffectManager> ().PlayAnAudioEffect (0);
				}
				// The green frame follows the booster component's own enabled state, not
				// isRoomboosterUse.
				if (GetComponent<GUI_RoomBooster_Use> ().enabled) {
					GUI.Label (new Rect (GameData.paddingSettingsWindow + 3, Screen.height - GameData.paddingSettingsWindow - GameData.buttonSmall * 1.8f, GameData.buttonSmall * 1.8f, GameData.buttonSmall * 1.8f), GameData.ButtonFrameRound_green);
				}
				// The count is drawn over the booster button in the same rect that the "+1" badge
				// below uses, and it is hidden while the booster component's isUpdate is set.
				if (GameData.current.activePlayerData.inventory.roomBoosters.Count > 0 && !GetComponent<GUI_RoomBooster_Use> ().isUpdate) {
					GUI.Label (new Rect (GameData.paddingSettingsWindow, Screen.height - GameData.paddingSettingsWindow - GameData.buttonSmall * 1.8f, GameData.buttonSmall * 1.8f, GameData.buttonSmall * 1.8f), GameData.current.activePlayerData.inventory.roomBoosters.Count.ToString ("0"), GameData.current.styleInventoryCounterGood);
				}
	
				// The city button sits on the left edge at half the screen height and hands
				// control to GUI_CityScreen by swapping enabled flags.
				if (GUI.Button (new Rect (GameData.paddingSettingsWindow, Screen.height / 2, GameData.buttonSmall * 1.8f, GameData.buttonSmall * 1.8f), CityButtonTexture)) {
					GetComponent<Script_AudioEffectManager> ().PlayAnAudioEffect (0);
					GetComponent<GUI_CityScreen> ().enabled = true;
					GetComponent<GUI_ApartmentScreen> ().enabled = false;
				}
	
				//Rename the active Apartment
				if (renameBox) {
					// The text field rewrites the apartment name on every GUI call, so edits take
					// effect at once. It stays open until the rename button is pressed again or
					// the screen is disabled.
					GUI.Box (new Rect (GameData.paddingSettingsWindow, Screen.height / 2 - GameData.buttonSmall, Screen.width - 2 * GameData.paddingSettingsWindow, GameData.buttonSmall * 2), string.Empty);
					displayApartment.apartmentName = GUI.TextField (new Rect (GameData.paddingSettingsWindow, Screen.height / 2 - GameData.buttonSmall / 2, Screen.width - 2 * GameData.paddingSettingsWindow, GameData.buttonSmall), displayApartment.apartmentName, GameData.current.styleHeadline);
				}

				// The settings button's x is a fixed multiple of buttonSmall rather than of the
				// screen width. For example, with buttonSmall 100 and padding 10 it sits at x
				// 1690. Before GameGUI is enabled, its two origin flags are set so that it is
				// marked as opened from this screen.
				if (GUI.Button (new Rect (17 * GameData.buttonSmall - GameData.paddingSettingsWindow, Screen.height - GameData.buttonSmall - GameData.paddingSettingsWindow, GameData.buttonSmall, GameData.buttonSmall), settingButtonTextureOff)) {
					GetComponent<Script_AudioEffectManager> ().PlayAnAudioEffect (0);
					GetComponent<GameGUI> ().fromApartmentScreen = true;
					GetComponent<GameGUI> ().fromCityScreen = false;
					GetComponent<GameGUI> ().enabled = true;
					GetComponent<GUI_ApartmentScreen> ().enabled = false;
				}
				if (GetComponent<GameGUI> ().enabled) {
					GUI.Label (new Rect (17 * GameData.buttonSmall - GameData.paddingSettingsWindow + 3, Screen.height - GameData.buttonSmall - GameData.paddingSettingsWindow, GameData.buttonSmall, GameData.buttonSmall), GameData.ButtonFrameRound_green);
				}
			}

			if (!GameData.informationOn) {
				switch (GameData.language) {
				case Language.EN:
					// The bottom caption shows the apartment name and the current room type. The
					// German branch prints the type through RoomTypeDE.
					GUI.Label (new Rect (Screen.width / 4, Screen.height - GameData.buttonSmall, Screen.width / 2, GameData.buttonSmall), GameData.current.activePlayerData.apartment [GameData.current.actualApartmentNumber].apartmentName + " - " + GameData.current.activePlayerData.apartment [GameData.current.actualApartmentNumber].room [GameData.current.actualRoomNumber].roomType.ToString (), GameData.current.style);
					break;
				case Language.DE:
					GUI.Label (new Rect (Screen.width / 4, Screen.height - GameData.buttonSmall, Screen.width / 2, GameData.buttonSmall), GameData.current.activePlayerData.apartment [GameData.current.actualApartmentNumber].apartmentName + " - " + ((RoomTypeDE)GameData.current.activePlayerData.apartment [GameData.current.actualApartmentNumber].room [GameData.current.actualRoomNumber].roomType).ToString (), GameData.current.style);
					break;
				}
			}

			// This button sits outside the HUD block, so it still shows and can close the help
			// overlay while that overlay hides the rest. It is one buttonSmall left of the
			// settings button, less an extra padding.
			if (GUI.Button (new Rect (16 * GameData.buttonSmall - 2 * GameData.paddingSettingsWindow, Screen.height - GameData.buttonSmall - GameData.paddingSettingsWindow, GameData.buttonSmall, GameData.buttonSmall), informationButtonOff)) {
				GetComponent<Script_AudioEffectManager> ().PlayAnAudioEffect (0);
				GameData.informationOn = !GameData.informationOn;
			}
			if (GameData.informationOn) {
				GUI.Label (new Rect (16 * GameData.buttonSmall - 2 * GameData.paddingSettingsWindow + 3, Screen.height - GameData.buttonSmall - GameData.paddingSettingsWindow, GameData.buttonSmall, GameData.buttonSmall), GameData.ButtonFrameRound_green);
			}
			// The help overlay is suppressed while the camera settings are active, even with
			// informationOn set.
			if (GameData.informationOn && !GetComponent<AdvancedCameraMovings> ().cameraSettingsActive) {
				GUI.Box (new Rect (GameData.paddingSettingsWindow, GameData.paddingSettingsWindow, Screen.width - 2 * GameData.paddingSettingsWindow, Screen.height - GameData.buttonSmall - 3 * GameData.paddingSettingsWindow), string.Empty);
				GUILayout.BeginArea (new Rect (2 * GameData.paddingSettingsWindow, 2 * GameData.paddingSettingsWindow, Screen.width - 2 * GameData.paddingSettingsWindow, Screen.height - GameData.buttonSmall - 3 * GameData.paddingSettingsWindow));
				// The area starts 2 × padding in, but the scroll view is limited to Screen.width -
				// 4 × padding so its content stays inside the box.
				scrollPositionInformations = GUILayout.BeginScrollView (scrollPositionInformations, GUILayout.Width (Screen.width - 4 * GameData.paddingSettingsWindow), GUILayout.Height (Screen.height - GameData.buttonSmall - 5 * GameData.paddingSettingsWindow));
				switch (GameData.language) {
				case Language.EN:
					GUILayout.BeginHorizontal ();
					GUILayout.Label ("Your Apartment", GameData.current.styleHeadline);
					GUILayout.EndHorizontal ();
					GUILayout.BeginHorizontal ();
					GUILayout.Label ("Here you get information about your apartment and the individual rooms. To change the actual room press the buttons on the right side of the screen. In order to possess more space you need special boosters that extend your apartment. In the information window are useful global informations to your apartment.", GameData.current.styleWhiteLeft);
					GUILayout.EndHorizontal ();
					GUILayout.Space (GameData.buttonSmall / 2);
					GUILayout.BeginHorizontal ();
					GUILayout.Label ("To change the current room, tap the room with your finger. The following menu items must be deactivated. If you click on the active room, you switch to the room. You can also use the back button.", GameData.current.styleWhiteLeft);
					GUILayout.EndHorizontal ();
					break;
				case Language.DE:
					GUILayout.BeginHorizontal ();
					GUILayout.Label ("Dein Haus", GameData.current.styleHeadline);
					GUILayout.EndHorizontal ();
					GUILayout.BeginHorizontal ();
					GUILayout.Label ("Hier bekommst du die Informationen über dein Haus und die einzelnen Räume. Du kannst in diesem Bildschirm die Räume deines Hauses wechseln indem du das jeweilige Icon an der rechten seite berüherst. Wenn du mehr Platz willst, dann kannst du deinem Haus einen neuen Raum hinzu fügen, oder ein ganz neues Haus erwerben.", GameData.current.styleWhiteLeft);
					GUILayout.EndHorizontal ();
					GUILayout.Space (GameData.buttonSmall / 2);
					GUILayout.BeginHorizontal ();
					GUILayout.Label ("Um den aktuellen Raum zu wechseln, tippe mit dem Finger auf den Raum. Dafür müssen die folgenden Menüpunkte deaktiviert sein. Tippst du auf den aktiven Raum, wechselst du zu dem Raum. Du kannst dafür auch den zurück Knopf benutzen.", GameData.current.styleWhiteLeft);
					GUILayout.EndHorizontal ();
					break;
				}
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
				GUILayout.Space (GameData.buttonSmall / 2);
				GUILayout.BeginHorizontal ();
				GUILayout.BeginVertical ();
				// The help rows reuse button textures held by AdvancedCameraMovings and by this
				// class, drawn as plain labels next to their descriptions.
				GUILayout.Label (GetComponent<AdvancedCameraMovings> ().inventoryBag_Off, GameData.current.style, GUILayout.Width (GameData.buttonSmall), GUILayout.Height (GameData.buttonSmall));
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
				GUILayout.Space (GameData.buttonSmall / 2);
				GUILayout.BeginHorizontal ();
				GUILayout.BeginVertical ();
				GUILayout.Label (GetComponent<AdvancedCameraMovings> ().Archivements_Off, GameData.current.style, GUILayout.Width (GameData.buttonSmall), GUILayout.Height (GameData.buttonSmall));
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
				GUILayout.Space (GameData.buttonSmall / 2);
				GUILayout.BeginHorizontal ();
				GUILayout.BeginVertical ();
				GUILayout.Label (GetComponent<AdvancedCameraMovings> ().TestDrugs_Off, GameData.current.style, GUILayout.Width (GameData.buttonSmall), GUILayout.Height (GameData.buttonSmall));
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
				GUILayout.Space (GameData.buttonSmall / 2);
				GUILayout.BeginHorizontal ();
				GUILayout.BeginVertical ();
				GUILayout.Label (GetComponent<AdvancedCameraMovings> ().playerInformations, GameData.current.style, GUILayout.Width (GameData.buttonSmall), GUILayout.Height (GameData.buttonSmall));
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
				GUILayout.Space (GameData.buttonSmall / 2);
				GUILayout.BeginHorizontal ();
				GUILayout.BeginVertical ();
				GUILayout.Label (CityButtonTexture, GameData.current.style, GUILayout.Width (GameData.buttonSmall), GUILayout.Height (GameData.buttonSmall));
				GUILayout.EndVertical ();
				GUILayout.BeginVertical ();
				switch (GameData.language) {
				case Language.EN:
					GUILayout.Label ("Exit the apartment building and enter Greenow.", GameData.current.styleWhiteLeft);
					break;
				case Language.DE:
					GUILayout.Label ("Verlasse das Wohnhaus und betrete Greenow.", GameData.current.styleWhiteLeft);
					break;
				}
				GUILayout.EndVertical ();
				GUILayout.EndHorizontal ();
				GUILayout.Space (GameData.buttonSmall / 2);
				GUILayout.BeginHorizontal ();
				GUILayout.BeginVertical ();
				GUILayout.Label (roomBoostersButtonTextureOff, GameData.current.style, GUILayout.Width (GameData.buttonSmall), GUILayout.Height (GameData.buttonSmall));
				GUILayout.EndVertical ();
				GUILayout.BeginVertical ();
				switch (GameData.language) {
				case Language.EN:
					GUILayout.Label ("Boost your room or the whole apartment. Change roomsizes, add rooms or update the apartment type to get more spaces in all rooms.", GameData.current.styleWhiteLeft);
					break;
				case Language.DE:
					GUILayout.Label ("Verbessere oder vergrößere deine Räume oder gleich das ganze Apartment. Du kannst Apartments auch Aufwerten, wenn du mehr Platz benötigst. Kaufe neue Apartments und lege komplett neue Plantagen an.", GameData.current.styleWhiteLeft);
					break;
				}
				GUILayout.EndVertical ();
				GUILayout.EndHorizontal ();
				GUILayout.Space (GameData.buttonSmall / 2);
				GUILayout.BeginHorizontal ();
				GUILayout.BeginVertical ();
				GUILayout.Label (apartmentInfoButtonOff, GameData.current.style, GUILayout.Width (GameData.buttonSmall), GUILayout.Height (GameData.buttonSmall));
				GUILayout.EndVertical ();
				GUILayout.BeginVertical ();
				switch (GameData.language) {
				case Language.EN:
					GUILayout.Label ("Get informations about the conditions of your apartment.", GameData.current.styleWhiteLeft);
					break;
				case Language.DE:
					GUILayout.Label ("Bekomme alle Informationen über die Growbedingungen deines Apartments.", GameData.current.styleWhiteLeft);
					break;
				}
				GUILayout.EndVertical ();
				GUILayout.EndHorizontal ();
				GUILayout.Space (GameData.buttonSmall / 2);
				GUILayout.BeginHorizontal ();
				GUILayout.BeginVertical ();
				GUILayout.Label (roomInfoButtonOff, GameData.current.style, GUILayout.Width (GameData.buttonSmall), GUILayout.Height (GameData.buttonSmall));
				GUILayout.EndVertical ();
				GUILayout.BeginVertical ();
				switch (GameData.language) {
				case Language.EN:
					GUILayout.Label ("Get informations about the actual room choice. You can change the room by touch the roomnames on the right side of the screen.", GameData.current.styleWhiteLeft);
					break;
				case Language.DE:
					GUILayout.Label ("Bekomme alle Informationen über den aktuellen Raum. An der rechten Seite kannst du den aktuellen Raum wählen.", GameData.current.styleWhiteLeft);
					break;
				}
				GUILayout.EndVertical ();
				GUILayout.EndHorizontal ();
				GUILayout.Space (GameData.buttonSmall / 2);
				GUILayout.BeginHorizontal ();
				GUILayout.BeginVertical ();
				GUILayout.Label (weatherInfoButtonOff, GameData.current.style, GUILayout.Width (GameData.buttonSmall), GUILayout.Height (GameData.buttonSmall));
				GUILayout.EndVertical ();
				GUILayout.BeginVertical ();
				switch (GameData.language) {
				case Language.EN:
					GUILayout.Label ("Get informations about the actual weather outside the apartment. The weather influence the temperature and the humidity of your apartment and with that the conditions in all rooms.", GameData.current.styleWhiteLeft);
					break;
				case Language.DE:
					GUILayout.Label ("Bekomme alle Informationen über das Wetter außerhalb des Apartments. Das Wetter beeinflusst die Temperatur und die Luftfeuchtigkeit in deinen Apartments und damit alle Räume.", GameData.current.styleWhiteLeft);
					break;
				}
				GUILayout.EndVertical ();
				GUILayout.EndHorizontal ();
				GUILayout.Space (GameData.buttonSmall / 2);
				GUILayout.BeginHorizontal ();
				GUILayout.BeginVertical ();
				GUILayout.Label (settingButtonTextureOff, GameData.current.style, GUILayout.Width (GameData.buttonSmall), GUILayout.Height (GameData.buttonSmall));
				GUILayout.EndVertical ();
				GUILayout.BeginVertical ();
				switch (GameData.language) {
				case Language.EN:
					GUILayout.Label ("Go to the game settings and change the music, messages and the graphic behavior of the game. Here you can get more information, can load other game stacks, but also leave the game.", GameData.current.styleWhiteLeft);
					break;
				case Language.DE:
					GUILayout.Label ("Gehe zu den Spieleinstellungen und verändere das Musik, Nachrichten und das grafische Verhalten des Spieles. Hier beommst du weitere Informationen, kannst andere Spielstände laden aber auch das Spiel verlassen.", GameData.current.styleWhiteLeft);
					break;
				}
				GUILayout.EndVertical ();
				GUILayout.EndHorizontal ();
				GUILayout.EndScrollView ();
				GUILayout.EndArea ();
			}
		
			// Shown while GUI_PlantChoice_Selling is rolling its gift but its own window is
			// disabled. The caption's size tag is the skin's button font size × 1.3, so a font
			// size of 20 gives "<size=26>".
			if (GetComponent<GUI_PlantChoice_Selling> ().isDicing && !GetComponent<GUI_PlantChoice_Selling> ().enabled) {			
				GUI.Label (new Rect (Screen.width / 2 - GameData.buttonSmall, Screen.height / 2 - GameData.buttonSmall, GameData.buttonSmall * 2, GameData.buttonSmall * 2), GetComponent<GUI_PlantChoice_Selling> ().randomGameObjectImage);
				switch (GameData.language) {
				case Language.DE:
					GUI.Label (new Rect (Screen.width / 2 - 2 * GameData.buttonSmall, Screen.height / 2 - 2 * GameData.buttonSmall, GameData.buttonSmall * 4, GameData.buttonSmall * 2), "<size=" + mySkin.button.fontSize * 1.3f + "><color=#ffa500ff>Tägliches Geschenk</color></size>");
					break;
				case Language.EN:	
					GUI.Label (new Rect (Screen.width / 2 - 2 * GameData.buttonSmall, Screen.height / 2 - 2 * GameData.buttonSmall, GameData.buttonSmall * 4, GameData.buttonSmall * 2), "<size=" + mySkin.button.fontSize * 1.3f + "><color=#ffa500ff>Daily Gift</color></size>");
					break;
				}
			}

			// Badges only appear when this screen's isUpdate and the other component's own
			// isUpdate are both set. Each one is a label over a fixed rect near the top centre, on
			// the left edge or at the bottom left.
			if (isUpdate) {
				string tempInfo = string.Empty;
				switch (GameData.language) {
				case Language.EN:
					tempInfo = "News";
					break;
				case Language.DE:
					tempInfo = "Neu";
					break;
				}
				if (GetComponent<GUI_RoomBooster_Use> ().isUpdate) {
					// Uses the same rect as the booster count badge, which is hidden while this
					// "+1" condition holds.
					GUI.Label (new Rect (GameData.paddingSettingsWindow, Screen.height - GameData.paddingSettingsWindow - GameData.buttonSmall * 1.8f, GameData.buttonSmall * 1.8f, GameData.buttonSmall * 1.8f), "+1", GameData.current.styleInventoryCounter);
				}
				if (GetComponent<GUI_CityScreen> ().isUpdate) {
					// GUI.depth sets the draw order of this script's GUI relative to other OnGUI
					// scripts. Here it is set to 0 before each badge.
					GUI.depth = 0;
					GUI.Label (new Rect (GameData.paddingSettingsWindow, Screen.height / 2, GameData.buttonSmall * 1.8f, GameData.buttonSmall * 1.8f), tempInfo, GameData.current.styleRedCenter);
				}
				if (GetComponent<GUI_InventoryBag> ().isUpdate) {
					GUI.depth = 0;
					GUI.Label (new Rect (Screen.width / 2 - GameData.buttonSmall * 1.2f - GameData.paddingSettingsWindow, GameData.paddingSettingsWindow, GameData.buttonSmall * 1.2f, GameData.buttonSmall * 1.2f), "+", GameData.current.styleInventoryCounter);
				}
				if (GetComponent<GUI_Archivements> ().isUpdate) {
					GUI.depth = 0;
					GUI.Label (new Rect (Screen.width / 2 + GameData.paddingSettingsWindow, GameData.paddingSettingsWindow, GameData.buttonSmall * 1.2f, GameData.buttonSmall * 1.2f), tempInfo, GameData.current.styleRedCenter);
				}
				if (GetComponent<GUI_GetDrugs> ().isUpdate) {
					GUI.depth = 0;
					GUI.Label (new Rect (Screen.width / 2 + 2 * GameData.paddingSettingsWindow + GameData.buttonSmall * 1.2f, GameData.paddingSettingsWindow, GameData.buttonSmall * 1.2f, GameData.buttonSmall * 1.2f), tempInfo, GameData.current.styleRedCenter);
				}
				if (GetComponent<AdvancedCameraMovings> ().isUpdate) {
					GUI.depth = 0;
					GUI.Label (new Rect (Screen.width / 2 + 2 * GameData.buttonSmall * 1.2f + 3 * GameData.paddingSettingsWindow, GameData.paddingSettingsWindow, GameData.buttonSmall * 1.2f, GameData.buttonSmall * 1.2f), tempInfo, GameData.current.styleRedCenter);
				}
			}
		}
	}
}
