/*
 * Runs the inventory screen: a top bar with money and WP totals, three buttons that jump to the
 * roof, room or pot views, a list of the current room's installed meters, four toggles that open
 * the meter, modifier, device booster and room booster panels, and a help overlay. Update handles
 * touch: it scrolls whichever scroll view is showing and raycasts taps on 3D markers to switch
 * screens. OnGUI draws the controls and reacts to clicks. Switching screens means enabling a
 * sibling component on the same GameObject and disabling this one. The state shared with those
 * components is GameData's static fields, such as activeScreenName, informationOn and the current
 * message.
 */
using UnityEngine;

/// <summary>
/// Lives on the same GameObject as the other GUI_* screen components, the Camera, the audio manager
/// and GUI_InventoryBag, and reaches all of them through GetComponent. A missing one throws when
/// its branch runs.
/// </summary>
public class GUI_InventoryScreen : MonoBehaviour
{
	/// <summary>
	/// mySkin is set as GUI.skin at the start of every OnGUI pass. myInfoSkin replaces it only
	/// while the help overlay is drawn, so the switch never lasts past one pass.
	/// </summary>
	[HeaderAttribute("Required - Graphics")]
	public GUISkin mySkin;
    public GUISkin myInfoSkin;

    [HeaderAttribute("Standard Icons Room")]
	public Texture2D moneyIconTexture;
	public Texture2D harvestPointsIconTexture;

	[HeaderAttribute("Buttons")]
    public Texture2D toPotSpace;
    public Texture2D toRoomSpace;
    public Texture2D toRoofSpace;
    /// <summary>
    /// Drawn over whichever switch button matches GameData.activeScreenName, which marks the view
    /// in use.
    /// </summary>
    public Texture2D checkmarkTextureCubes;
	public Texture2D refillWaterDeviceButton;
	public Texture2D backButtonIconTextureOff;
	/// <summary>
	/// Icon for the per-meter button in the meter list that takes a room meter down and returns it
	/// to the inventory.
	/// </summary>
	public Texture2D backToInventoryButtonIconTextureOff;
	Texture2D toggleTex;
	public Texture2D inventoryButtonTexture;
	public Texture2D packagesButtonTextureOff;
	/// <summary>
	/// These four textures are used both for the toggle buttons in the right-hand grid and as the
	/// icons beside the matching paragraphs in the help overlay.
	/// </summary>
	public Texture2D metersButtonTextureOff;
	public Texture2D modifierButtonTextureOff;
	public Texture2D roomBoostersButtonTextureOff;
	public Texture2D deviceBoostersButtonTextureOff;
    public Texture2D informationButtonOff;

	/// <summary>
	/// Two separate scroll offsets: one for the help text and one for the meter list. Both are
	/// written by touch drags in Update and by GUILayout.BeginScrollView in OnGUI, so a drag and a
	/// mouse scroll add to the same value.
	/// </summary>
	Vector2 scrollPositionInformations;
    Vector2 scrollPositionMeterDisplay;

	/// <summary>
	/// True while the help overlay or one of the four inventory panels is open. While set, Update
	/// ignores marker taps and OnGUI hides the meter list. The toggle buttons and CloseAllWindows
	/// keep it in step.
	/// </summary>
	public bool windowIsOpen;

	/// <summary>
	/// If GameData says an object is being moved or turned, GUI_RoomScreen is told to set that
	/// position again when this screen opens.
	/// </summary>
	void OnEnable()
	{
		if (GameData.isMoveObject == true) {
			gameObject.GetComponent<GUI_RoomScreen> ().SetMoveObjectPosition ();
		}
		if (GameData.isTurnObject == true) {
			gameObject.GetComponent<GUI_RoomScreen> ().SetTurnObjectPosition ();
		}
	}

	/// <summary>
	/// Repeats the move and turn handling done on enable, then closes every child panel. Any path
	/// that disables this component therefore also clears the message flag, the help overlay and
	/// windowIsOpen.
	/// </summary>
	void OnDisable()
	{
		if (GameData.isMoveObject == true) {
			gameObject.GetComponent<GUI_RoomScreen> ().SetMoveObjectPosition ();
		}
		if (GameData.isTurnObject == true) {
			gameObject.GetComponent<GUI_RoomScreen> ().SetTurnObjectPosition ();
		}
		CloseAllWindows ();
	}
	
    /// <summary>
    /// Reads only the first touch. A drag scrolls the visible list. A new tap in the open 3D area
    /// raycasts from this object's camera, and a hit on a marker switches screens. The Cancel
    /// button closes the help overlay, or else leaves for the room screen.
    /// </summary>
    void Update()
    {
        //********		TOUCH INPUT 	********************	START
        if (Input.touchCount > 0)
		{
			// Only touch 0 is read, so extra fingers are ignored.
			Touch touch0 = Input.touches[0];
			
			//*****		INFORMATION window is open	---> scrolling	START
			if (GameData.informationOn == true) 
			{
				
				if (touch0.phase == TouchPhase.Moved) 
				{
					// Adds the finger's vertical movement this frame, times the user's scroll
					// speed, to the help overlay's offset. For example, a delta of 12 px at speed
					// 2 moves it 24.
					scrollPositionInformations.y += touch0.deltaPosition.y * GameData.current.scrollSpeedSrollviews;
				}
			}
			//*****		INFORMATION window is open	---> scrolling	END

			//*****		MATERIAL window is open	---> scrolling	START
			else 
			{
				if (touch0.phase == TouchPhase.Moved) 
				{
					// Runs whenever the help overlay is off, even if the meter list is hidden, so
					// the list's offset can change while it is not visible.
					scrollPositionMeterDisplay.y += touch0.deltaPosition.y * GameData.current.scrollSpeedSrollviews;
				}
			}
			//*****		MATERIAL window is open	---> scrolling	END
			if(touch0.phase == TouchPhase.Began)
			{
				// Screen.width is an int, so the division truncates before the float is stored.
				// For example, 1000 / 18 gives 55, not 55.55.
				float height = Screen.width/18;	//control height for mark screen
				// Touch y counts up from the bottom of the screen. With a 1000 px wide screen, a
				// tap must be above y = 82.5 to count.
				if(touch0.position.y > height*1.5)
				{
					float width = Screen.width/5;		//control width for mark screen
					// Screen.width / 5 is also an integer division: 200 at a width of 1000. Taps
					// in the rightmost 200 px, where the toggle grid sits, are ignored.
					if(touch0.position.x < Screen.width - width)
					{
                        // A marker tap is ignored while any panel or the help overlay is open, so
                        // a tap meant for the panel does not also switch screens.
                        if(windowIsOpen == false)
						{
                            if (!GetComponent<GUI_InventoryBag>().enabled)
                            {
                                // Together with the next check, keeps the tap out of a band of
                                // height paddingSettingsWindow * 2 + buttonSmall at the top and
                                // bottom edges. With padding 10 and buttonSmall 50, that is 70 px
                                // at each end.
                                if (touch0.position.y < Screen.height - (GameData.paddingSettingsWindow * 2 + GameData.buttonSmall))
                                {
                                    if (touch0.position.y > GameData.paddingSettingsWindow * 2 + GameData.buttonSmall)
                                    {
                                        // Uses the Camera on this same GameObject to turn the
                                        // touch point into a world ray.
                                        Ray ray = GetComponent<Camera>().ScreenPointToRay(touch0.position);
                                        RaycastHit hit;
                                        // Only colliders within 100 units are hit. A tap on empty
                                        // space plays no sound and changes nothing.
                                        if (Physics.Raycast(ray, out hit, 100))
                                        {
                                            // Sound effect 1 plays for any hit, even if the
                                            // collider has none of the three marker tags.
                                            GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(1);

                                            //                                ***********                                *****************           START
                                            if (hit.collider.tag == "MarkerPlant")
                                            {
                                                // Opens the plant screen when the current room space
                                                // is typed as a plant, or when it holds a plant
                                                // object and its type is not none. Otherwise the pot
                                                // test runs, and if that also fails the device
                                                // screen opens. GameData.current's apartment, room
                                                // and room-space indices must be valid, or the
                                                // indexing throws.
                                                if (GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].roomSpaceObject == RoomSpaceObject.plant || (GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].plant != null && GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].roomSpaceObject != RoomSpaceObject.none))
                                                {
                                                    GameData.activeScreenName = "RoomSpace";
                                                    gameObject.GetComponent<GUI_RoomScreen>().markerBot.gameObject.SetActive(false);
                                                    gameObject.GetComponent<GUI_PlantScreen>().enabled = true;
                                                    gameObject.GetComponent<GUI_PlantScreen>().ResetPlantScreen();
                                                    // Disabling this component runs OnDisable, which
                                                    // closes the inventory panels. The three tag checks
                                                    // are separate ifs, but one collider has only one
                                                    // tag, so at most one branch runs.
                                                    gameObject.GetComponent<GUI_InventoryScreen>().enabled = false;
                                                }
                                                else if (GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].roomSpaceObject == RoomSpaceObject.pot || (GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].pot != null && GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].roomSpaceObject != RoomSpaceObject.none))
                                                {
                                                    // Same test as the plant case but for a pot: either
                                                    // the space is typed pot, or it holds a pot and is
                                                    // not typed none.
                                                    GameData.activeScreenName = "RoomSpace";
                                                    gameObject.GetComponent<GUI_PotScreen>().enabled = true;
                                                    gameObject.GetComponent<GUI_InventoryScreen>().enabled = false;
                                                }
                                                else
                                                {
                                                    // A space with neither a plant nor a pot falls
                                                    // through to the device screen, and activeScreenName
                                                    // still stays "RoomSpace".
                                                    GameData.activeScreenName = "RoomSpace";
                                                    gameObject.GetComponent<GUI_DeviceScreen>().enabled = true;
                                                    gameObject.GetComponent<GUI_InventoryScreen>().enabled = false;
                                                }
                                            }
                                            //                                ***********                                *****************           END
                                            //                                ***********                                *****************           START
                                            if (hit.collider.tag == "MarkerDevice")
                                            {
                                                // A device marker always goes to the device screen
                                                // with the roof name set, and checks nothing about
                                                // the room.
                                                GameData.activeScreenName = "RoofSpace";
                                                gameObject.GetComponent<GUI_DeviceScreen>().enabled = true;
                                                gameObject.GetComponent<GUI_InventoryScreen>().enabled = false;
                                            }
                                            //                                ***********                                *****************           END

                                            //                                ***********                                *****************           START
                                            if (hit.collider.tag == "MarkerPot")
                                            {
                                                // If DeviceManager.findRoomDeviceInRoomDevices
                                                // returns true for the current room, the device
                                                // screen opens under "RoomSpace". Otherwise the pot
                                                // screen opens under "PotSpace". The top-right pot
                                                // button makes the same choice.
                                                if (DeviceManager.findRoomDeviceInRoomDevices(GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber]) == true)
                                                {
                                                    GameData.activeScreenName = "RoomSpace";
                                                    gameObject.GetComponent<GUI_DeviceScreen>().enabled = true;
                                                    gameObject.GetComponent<GUI_InventoryScreen>().enabled = false;
                                                }
                                                else
                                                {
                                                    GameData.activeScreenName = "PotSpace";
                                                    gameObject.GetComponent<GUI_PotScreen>().enabled = true;
                                                    gameObject.GetComponent<GUI_InventoryScreen>().enabled = false;
                                                }
                                            }
                                            //                                ***********                                *****************           END
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
		//********		TOUCH INPUT 	********************	END

		//********		KEY INPUT 	********************	Start
		if (Input.GetButtonDown("Cancel"))
		{
            // Sound effect 3 plays on every Cancel press, before the code decides what to close.
            GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(3);
            // With the help overlay open, Cancel closes only the overlay and stays on this screen.
            // Any inventory panel stays disabled, because opening the overlay turned those off.
            if (GameData.informationOn == true) 
			{
				GameData.informationOn = false;
				windowIsOpen = false;
			}
			else 
			{
				// Closes everything first, then enables the room screen before disabling this one.
				// The disable runs OnDisable, which calls CloseAllWindows a second time with the
				// same result.
				CloseAllWindows ();
				gameObject.GetComponent<GUI_RoomScreen>().enabled = true;
				gameObject.GetComponent<GUI_InventoryScreen>().enabled = false;
			}
		}
		//********		KEY INPUT 	********************	END
	}

	/// <summary>
	/// Unity IMGUI calls this one or more times per frame, so every control is drawn and every
	/// click handled here on each pass. GUI.Button returns true only on the pass where the click is
	/// released.
	/// </summary>
	void OnGUI()
	{
		// Resets the skin at the start of each pass, because the help overlay switches to
		// myInfoSkin later in the same method.
		GUI.skin = mySkin;

		// markR is an integer division (for example 1920 / 5 = 384), and button is a third of it
		// (128). markR sizes the top bar slots, and button sets the height of the switch buttons.
		float markR = (Screen.width/5);
		float button = markR/3;

		//-------	INFO TEXT ON TOP	------------------------	START

		if (GameData.informationOn == true) 
		{
			// While the help overlay is open, a label in the bottom-left corner names the current
			// room. The number is 1-based, so index 0 shows "1.". Neither language sets a default,
			// so any other language shows no label.
			switch(GameData.language)
			{
			case Language.EN:
				GUI.Label(new Rect(GameData.paddingSettingsWindow,Screen.height-GameData.buttonSmall-GameData.paddingSettingsWindow,Screen.width,GameData.buttonSmall),(GameData.current.actualRoomNumber+1).ToString()+ ". GrowRoom: " + GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomType.ToString(),GameData.current.style);
				break;
			case Language.DE:
				// The German label casts the same roomType value to RoomTypeDE, so the German enum
				// member with the same underlying number supplies the name.
				GUI.Label(new Rect(GameData.paddingSettingsWindow,Screen.height-GameData.buttonSmall-GameData.paddingSettingsWindow,Screen.width,GameData.buttonSmall),(GameData.current.actualRoomNumber+1).ToString()+ ". Zuchtraum: " + ((RoomTypeDE)GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomType).ToString(),GameData.current.style);
				break;
				
			}

		}
		//-------	INFO TEXT ON TOP	------------------------	END	


		//-------	INFO BUTTON	--------------------------------	START
		if (GUI.Button(new Rect(GameData.buttonSmall*16-(2*GameData.paddingSettingsWindow), Screen.height-GameData.buttonSmall-GameData.paddingSettingsWindow,GameData.buttonSmall,GameData.buttonSmall),informationButtonOff))
		{
			// The help button is drawn at x = buttonSmall * 16 - 2 * padding on the bottom row, in
			// both modes. With buttonSmall 50 and padding 10, that is x = 780. Sound effect 0
			// plays and the overlay flag flips.
			GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(0);
			GameData.informationOn = !GameData.informationOn;
			if (GameData.informationOn == true) 
			{
			// Turning the overlay on disables the meter, modifier and selling panels and sets
			// windowIsOpen. The two booster panels are not in this list.
			gameObject.GetComponent<GUI_ModifierChoice_Inventory>().enabled = false;
			gameObject.GetComponent<GUI_MeterChoice_Inventory>().enabled = false;
			gameObject.GetComponent<GUI_PlantChoice_Selling>().enabled = false;
				windowIsOpen = true;
			}
			else 
			{
				// Turning the overlay off only clears windowIsOpen. Panels that were disabled when
				// it opened stay closed.
				windowIsOpen = false;
			}
		}
		if (GameData.informationOn == true) 
		{
			// A green ring drawn 3 px right of the help button shows that the overlay is on.
			GUI.Label(new Rect((GameData.buttonSmall*16)-(2*GameData.paddingSettingsWindow)+3, Screen.height-GameData.buttonSmall-GameData.paddingSettingsWindow,GameData.buttonSmall,GameData.buttonSmall),GameData.ButtonFrameRound_green);
		}
		//-------	INFO BUTTON	--------------------------------	END
		if (GameData.informationOn == true) 
		{

			// The overlay uses its own skin for the rest of this pass, until the next pass resets
			// it.
			GUI.skin = myInfoSkin;
			// Background box sized to the screen minus padding, stopping above the bottom button
			// row. At 1920x1080 with padding 10 and buttonSmall 50, it is 1900x1000 at (10,10).
			GUI.Box (new Rect (GameData.paddingSettingsWindow, GameData.paddingSettingsWindow, Screen.width - (2 * GameData.paddingSettingsWindow), Screen.height - GameData.buttonSmall - (3 * GameData.paddingSettingsWindow)), string.Empty);	

			GUILayout.BeginArea (new Rect (GameData.paddingSettingsWindow*2, GameData.paddingSettingsWindow*2, Screen.width -(2*GameData.paddingSettingsWindow), Screen.height - GameData.buttonSmall -(3 * GameData.paddingSettingsWindow)));
			// The scroll view is 2 × padding narrower and shorter than the area it sits in. With
			// the numbers above, that gives 1880x980. Its offset is the same field Update changes
			// on touch drags.
			scrollPositionInformations = GUILayout.BeginScrollView(scrollPositionInformations,GUILayout.Width(Screen.width - (4 * GameData.paddingSettingsWindow)), GUILayout.Height(Screen.height- GameData.buttonSmall -(5 * GameData.paddingSettingsWindow)));

			// The help content changes with the language: one welcome line, then one icon-and-text
			// row for each inventory toggle. Every Begin call is paired with an End in each case,
			// which GUILayout needs to avoid layout errors.
			switch(GameData.language)
			{
			case Language.EN:

				//    ????????????????          Welcome          ????????????????         START
				GUILayout.BeginHorizontal ();
				// Adds the player's name from the active save to the welcome text.
				GUILayout.Label ("Hi " + GameData.current.activePlayerData.playerName + ", here you can manage your inventory, set meters, redeem packages or sell your crops. To be able to estimate the quality of your weed, make a field-test before selling it and get real opinions of our users.");
				GUILayout.EndHorizontal ();

				// A quarter of buttonSmall of empty space separates the rows, for example 12.5 px
				// when buttonSmall is 50.
				GUILayout.Space(GameData.buttonSmall/4);
				//    ????????????????          Welcome          ????????????????         END



				//    ????????????????          meter          ????????????????         START
				GUILayout.BeginHorizontal ();
				GUILayout.BeginVertical ();
				// The icon is drawn as a label at twice buttonSmall on each side, so it cannot be
				// clicked here.
				GUILayout.Label (metersButtonTextureOff, GUILayout.Width(GameData.buttonSmall*2), GUILayout.Height(GameData.buttonSmall*2));
				GUILayout.EndVertical ();

				GUILayout.BeginVertical ();
				GUILayout.Label ("You need meters to measure the actual values. You can set up a variety of meters in your room.");
				GUILayout.EndVertical ();
				GUILayout.EndHorizontal ();

				GUILayout.Space(GameData.buttonSmall/4);
			//    ????????????????          meter          ????????????????         END

			//    ????????????????          modify          ????????????????         START
			
			GUILayout.BeginHorizontal ();
			GUILayout.BeginVertical ();
			GUILayout.Label (modifierButtonTextureOff, GUILayout.Width(GameData.buttonSmall*2), GUILayout.Height(GameData.buttonSmall*2));
			GUILayout.EndVertical ();
			
			GUILayout.BeginVertical ();
			GUILayout.Label ("Modifiers regulate the PH- and EC-values of the water supply in your room. Here you can sell your crops for money points (MP)and weed points(WP) and you can also test the goods.");
			GUILayout.EndVertical ();
			GUILayout.EndHorizontal ();
			
			GUILayout.Space(GameData.buttonSmall/4);
			//    ????????????????          modify          ????????????????         END

			//    ????????????????          devices       ????????????????         START
			
			GUILayout.BeginHorizontal ();
			GUILayout.BeginVertical ();
			GUILayout.Label (deviceBoostersButtonTextureOff, GUILayout.Width(GameData.buttonSmall*2), GUILayout.Height(GameData.buttonSmall*2));
			GUILayout.EndVertical ();
			
			GUILayout.BeginVertical ();
			GUILayout.Label ("Buy power packages to increase the maximum power of your room. You can see your current power limit in the room info screen.");
			GUILayout.EndVertical ();
			GUILayout.EndHorizontal ();
			
			GUILayout.Space(GameData.buttonSmall/4);
			//    ????????????????          devices          ????????????????         END

			//    ????????????????          expansion          ????????????????         START
			
			GUILayout.BeginHorizontal ();
			GUILayout.BeginVertical ();
			GUILayout.Label (roomBoostersButtonTextureOff, GUILayout.Width(GameData.buttonSmall*2), GUILayout.Height(GameData.buttonSmall*2));
			GUILayout.EndVertical ();
			
			GUILayout.BeginVertical ();
			GUILayout.Label ("Get more planting spaces.");
			GUILayout.EndVertical ();
			GUILayout.EndHorizontal ();

			//    ????????????????          expansion          ????????????????         END

			break;
			case Language.DE:

					//    ????????????????          Welcome          ????????????????         START
					GUILayout.BeginHorizontal ();
					// The German rows follow the same layout as the English ones with translated
					// text.
					GUILayout.Label ("Hallo " + GameData.current.activePlayerData.playerName + ", hier kannst du dein Inventar managen, Anzeigegeräte für den Raum installieren, Weedpoint-Pakete einlösen oder deine Ernte testen und verkaufen.");
					GUILayout.EndHorizontal ();

					GUILayout.Space(GameData.buttonSmall/4);
					//    ????????????????          Welcome          ????????????????         END

					
					
					//    ????????????????          meter          ????????????????         START
					GUILayout.BeginHorizontal ();
					GUILayout.BeginVertical ();
					GUILayout.Label (metersButtonTextureOff, GUILayout.Width(GameData.buttonSmall*2), GUILayout.Height(GameData.buttonSmall*2));
					GUILayout.EndVertical ();
					
					GUILayout.BeginVertical ();
					GUILayout.Label ("Um aktuelle Raumwerte anzuzeigen benötigst du die jeweiligen Anzeigegeräte im jeweiligen Raum. Du kannst mehrere Anzeigeelemente installieren.");
					GUILayout.EndVertical ();
					GUILayout.EndHorizontal ();
					
					GUILayout.Space(GameData.buttonSmall/4);
					//    ????????????????          meter          ????????????????         END
					
					//    ????????????????          modify          ????????????????         START
					
					GUILayout.BeginHorizontal ();
					GUILayout.BeginVertical ();
					GUILayout.Label (modifierButtonTextureOff, GUILayout.Width(GameData.buttonSmall*2), GUILayout.Height(GameData.buttonSmall*2));
					GUILayout.EndVertical ();
					
					GUILayout.BeginVertical ();
					GUILayout.Label ("Modifikatoren regulieren den PH- und EC-Wert deines wassers. Anwenden kannst du sie nur im Rauminventar auf dein gesamtes Wasser.");
					GUILayout.EndVertical ();
					GUILayout.EndHorizontal ();
					
					GUILayout.Space(GameData.buttonSmall/4);
					//    ????????????????          modify          ????????????????         END
					
					//    ????????????????          devices       ????????????????         START
					
					GUILayout.BeginHorizontal ();
					GUILayout.BeginVertical ();
					GUILayout.Label (deviceBoostersButtonTextureOff, GUILayout.Width(GameData.buttonSmall*2), GUILayout.Height(GameData.buttonSmall*2));
					GUILayout.EndVertical ();
					
					GUILayout.BeginVertical ();
					GUILayout.Label ("Kaufe Energiepakete und erhöhe die Energieleistung deines Raumes. Deine Energieleistung findest du in deinem Raumbildschirm in der Information.");
					GUILayout.EndVertical ();
					GUILayout.EndHorizontal ();
					
					GUILayout.Space(GameData.buttonSmall/4);
					//    ????????????????          devices          ????????????????         END
					
					//    ????????????????          expansion          ????????????????         START
					
					GUILayout.BeginHorizontal ();
					GUILayout.BeginVertical ();
					GUILayout.Label (roomBoostersButtonTextureOff, GUILayout.Width(GameData.buttonSmall*2), GUILayout.Height(GameData.buttonSmall*2));
					GUILayout.EndVertical ();
					
					GUILayout.BeginVertical ();
					GUILayout.Label ("Erhalte mehr Platz. Du kannst Räume und Apartments vergrößern und neue Apartments erwerben.");
					GUILayout.EndVertical ();
					GUILayout.EndHorizontal ();
					
					//    ????????????????          expansion          ????????????????         END

				break;
				
			}

			// Closes the scroll view and area in reverse order of opening, once for either
			// language.
			GUILayout.EndScrollView ();
			GUILayout.EndArea ();
		}
		//-------	INFORMATION AREA		------------------------	END	
		//-------	NO INFORMATION		-----------------------------	START		
		else
		{
			//-------	SELLING BAR	------------------------	START
			if (GameData.displayMessages == true) 
			{
				// When messages are enabled, the top bar and the screen-switch buttons are hidden
				// while a message is pending. When messages are disabled, the else branch below
				// draws them every time.
				if (GameData.current.isMessage == false) 
				{
					// The icon is drawn as a button, but its return value is unused, so clicking
					// it does nothing.
					GUI.Button (new Rect (0, GameData.paddingSettingsWindow, GameData.buttonSmall * 1.2f, GameData.buttonSmall * 1.2f), moneyIconTexture);
					// The label fills the rest of a markR-wide slot after the icon and two
					// paddings. With markR 384, buttonSmall 50 and padding 10, it is 384 - 60 - 20
					// = 304 px wide. GUIFunctions.makeMoneyString formats the value.
					GUI.Label (new Rect (GameData.buttonSmall * 1.2f + GameData.paddingSettingsWindow, GameData.paddingSettingsWindow, markR - GameData.buttonSmall * 1.2f - 2 * GameData.paddingSettingsWindow, GameData.buttonSmall * 1.2f), GUIFunctions.makeMoneyString (GameData.current.activePlayerData.money) + " MP", GameData.current.style);
					GUI.Button (new Rect (GameData.paddingSettingsWindow + markR, GameData.paddingSettingsWindow, GameData.buttonSmall * 1.2f, GameData.buttonSmall * 1.2f), harvestPointsIconTexture);
					GUI.Label (new Rect (2 * GameData.paddingSettingsWindow + markR + GameData.buttonSmall * 1.2f, GameData.paddingSettingsWindow, markR - GameData.buttonSmall * 1.2f - 2 * GameData.paddingSettingsWindow, GameData.buttonSmall * 1.2f), GUIFunctions.makeMoneyString (GameData.current.activePlayerData.harvestpoints) + " WP", GameData.current.style);

					//-------	TO SCREENS	-----------------	START

					//-------	TO ROOF 	-----------------	START
					if (GUI.Button (new Rect ((Screen.width - (Screen.width / 6)), GameData.paddingSettingsWindow, (((Screen.width / 6) / 3)), (button - 2 * GameData.paddingSettingsWindow)), toRoofSpace)) {
						// The roof button sits at Screen.width - Screen.width/6, with a width of a
						// third of that sixth, using integer division. At 1920 wide that is x =
						// 1600 and width 106. The height is button minus two paddings.
						GameData.activeScreenName = "RoofSpace";
						gameObject.GetComponent<GUI_DeviceScreen> ().enabled = true;
						gameObject.GetComponent<GUI_InventoryScreen> ().enabled = false;
					}
					//-------	TO ROOF 	-----------------	END

					//-------	TO ROOM 	-----------------	START
					if (GUI.Button (new Rect ((Screen.width - (Screen.width / 6) + ((Screen.width / 6) / 3)), GameData.paddingSettingsWindow, (((Screen.width / 6) / 3)), (button - 2 * GameData.paddingSettingsWindow)), toRoomSpace)) {
						// The room button is the next third to the right (x = 1706 at 1920 wide).
						// It uses the same plant, then pot, then device choice as a tap on a plant
						// marker in Update.
						if (GameData.current.activePlayerData.apartment [GameData.current.actualApartmentNumber].room [GameData.current.actualRoomNumber].roomspace [GameData.current.actualRoomSpaceNumber].roomSpaceObject == RoomSpaceObject.plant || (GameData.current.activePlayerData.apartment [GameData.current.actualApartmentNumber].room [GameData.current.actualRoomNumber].roomspace [GameData.current.actualRoomSpaceNumber].plant != null && GameData.current.activePlayerData.apartment [GameData.current.actualApartmentNumber].room [GameData.current.actualRoomNumber].roomspace [GameData.current.actualRoomSpaceNumber].roomSpaceObject != RoomSpaceObject.none)) {
							GameData.activeScreenName = "RoomSpace";
							gameObject.GetComponent<GUI_RoomScreen> ().markerBot.gameObject.SetActive (false);
							gameObject.GetComponent<GUI_PlantScreen> ().enabled = true;
							gameObject.GetComponent<GUI_PlantScreen> ().ResetPlantScreen ();
							gameObject.GetComponent<GUI_InventoryScreen> ().enabled = false;
						} else if (GameData.current.activePlayerData.apartment [GameData.current.actualApartmentNumber].room [GameData.current.actualRoomNumber].roomspace [GameData.current.actualRoomSpaceNumber].roomSpaceObject == RoomSpaceObject.pot || (GameData.current.activePlayerData.apartment [GameData.current.actualApartmentNumber].room [GameData.current.actualRoomNumber].roomspace [GameData.current.actualRoomSpaceNumber].pot != null && GameData.current.activePlayerData.apartment [GameData.current.actualApartmentNumber].room [GameData.current.actualRoomNumber].roomspace [GameData.current.actualRoomSpaceNumber].roomSpaceObject != RoomSpaceObject.none)) {
							GameData.activeScreenName = "RoomSpace";
							gameObject.GetComponent<GUI_PotScreen> ().enabled = true;
							gameObject.GetComponent<GUI_InventoryScreen> ().enabled = false;
						} else {
							GameData.activeScreenName = "RoomSpace";
							gameObject.GetComponent<GUI_DeviceScreen> ().enabled = true;
							gameObject.GetComponent<GUI_InventoryScreen> ().enabled = false;
						}

					}
					//-------	TO ROOM 	-----------------	END

					//-------	TO POT BUTTON 	-------		START

					if (GUI.Button (new Rect ((Screen.width - (Screen.width / 6) + (2 * ((Screen.width / 6))) / 3), GameData.paddingSettingsWindow, (((Screen.width / 6) / 3)), (button - 2 * GameData.paddingSettingsWindow)), toPotSpace)) {
						// The pot button's x is Screen.width - sixth + (2 * sixth) / 3, which is
						// 1600 + 213 = 1813 at 1920 wide. If findRoomDeviceInRoomDevices is true,
						// it opens the device screen instead.
						if (DeviceManager.findRoomDeviceInRoomDevices (GameData.current.activePlayerData.apartment [GameData.current.actualApartmentNumber].room [GameData.current.actualRoomNumber])) {
							GameData.activeScreenName = "RoomSpace";
							gameObject.GetComponent<GUI_DeviceScreen> ().enabled = true;
							gameObject.GetComponent<GUI_InventoryScreen> ().enabled = false;
						} else {
							GameData.activeScreenName = "PotSpace";
							gameObject.GetComponent<GUI_PotScreen> ().enabled = true;
							gameObject.GetComponent<GUI_InventoryScreen> ().enabled = false;
						}

					}
					//-------	TO POT BUTTON		-------		END

					//-------	check for activeScreen	-----	START
					switch (GameData.activeScreenName) {
					// Draws the checkmark over the button whose view name matches
					// GameData.activeScreenName. Any other value draws no checkmark.
					case "RoomSpace":
						//-------	checkmark TO ROOM 	-----------------	START
						GUI.Label (new Rect ((Screen.width - (Screen.width / 6) + ((Screen.width / 6) / 3)), GameData.paddingSettingsWindow, (((Screen.width / 6) / 3)), (button - 2 * GameData.paddingSettingsWindow)), checkmarkTextureCubes, GameData.current.style);	
						//-------	checkmark TO ROOM 	-----------------	END
						break;
					case "RoofSpace":
						//-------	checkmark TO ROOF 	-----------------	START
						GUI.Label (new Rect ((Screen.width - (Screen.width / 6)), GameData.paddingSettingsWindow, (((Screen.width / 6) / 3)), (button - 2 * GameData.paddingSettingsWindow)), checkmarkTextureCubes, GameData.current.style);	
						//-------	checkmark TO ROOF 	-----------------	END

						break;
					case "PotSpace":
						//-------	checkmark TO POT 	-------		START
						GUI.Label (new Rect ((Screen.width - (Screen.width / 6) + (2 * ((Screen.width / 6))) / 3), GameData.paddingSettingsWindow, (((Screen.width / 6) / 3)), (button - 2 * GameData.paddingSettingsWindow)), checkmarkTextureCubes, GameData.current.style);	
						//-------	checkmark TO POT		-------		END

						break;

					}
					//-------	check for activeScreen	-----	ENDE			
					//-------	TO SCREENS	-----------------	END

				}
			}
			else 
			{
				// This branch copies the bar and switch buttons above. It is used when messages
				// are turned off, so a pending message does not hide them.
				GUI.Button (new Rect (0, GameData.paddingSettingsWindow, GameData.buttonSmall * 1.2f, GameData.buttonSmall * 1.2f), moneyIconTexture);
				GUI.Label (new Rect (GameData.buttonSmall * 1.2f + GameData.paddingSettingsWindow, GameData.paddingSettingsWindow, markR - GameData.buttonSmall * 1.2f - 2 * GameData.paddingSettingsWindow, GameData.buttonSmall * 1.2f), GUIFunctions.makeMoneyString (GameData.current.activePlayerData.money) + " MP", GameData.current.style);
				GUI.Button (new Rect (GameData.paddingSettingsWindow + markR, GameData.paddingSettingsWindow, GameData.buttonSmall * 1.2f, GameData.buttonSmall * 1.2f), harvestPointsIconTexture);
				GUI.Label (new Rect (2 * GameData.paddingSettingsWindow + markR + GameData.buttonSmall * 1.2f, GameData.paddingSettingsWindow, markR - GameData.buttonSmall * 1.2f - 2 * GameData.paddingSettingsWindow, GameData.buttonSmall * 1.2f), GUIFunctions.makeMoneyString (GameData.current.activePlayerData.harvestpoints) + " WP", GameData.current.style);
				
				//-------	TO SCREENS	-----------------	START
				
				//-------	TO ROOF 	-----------------	START
				if (GUI.Button (new Rect ((Screen.width - (Screen.width / 6)), GameData.paddingSettingsWindow, (((Screen.width / 6) / 3)), (button - 2 * GameData.paddingSettingsWindow)), toRoofSpace)) {
					// Same roof button as above. It sets the view name before handing over to the
					// device screen.
					GameData.activeScreenName = "RoofSpace";
					gameObject.GetComponent<GUI_DeviceScreen> ().enabled = true;
					gameObject.GetComponent<GUI_InventoryScreen> ().enabled = false;
				}
				//-------	TO ROOF 	-----------------	END
				
				//-------	TO ROOM 	-----------------	START
				if (GUI.Button (new Rect ((Screen.width - (Screen.width / 6) + ((Screen.width / 6) / 3)), GameData.paddingSettingsWindow, (((Screen.width / 6) / 3)), (button - 2 * GameData.paddingSettingsWindow)), toRoomSpace)) {
					// Same room-space choice as the message-enabled branch. Any change to that
					// choice has to be made in all three places, including Update.
					if (GameData.current.activePlayerData.apartment [GameData.current.actualApartmentNumber].room [GameData.current.actualRoomNumber].roomspace [GameData.current.actualRoomSpaceNumber].roomSpaceObject == RoomSpaceObject.plant || (GameData.current.activePlayerData.apartment [GameData.current.actualApartmentNumber].room [GameData.current.actualRoomNumber].roomspace [GameData.current.actualRoomSpaceNumber].plant != null && GameData.current.activePlayerData.apartment [GameData.current.actualApartmentNumber].room [GameData.current.actualRoomNumber].roomspace [GameData.current.actualRoomSpaceNumber].roomSpaceObject != RoomSpaceObject.none)) {
						GameData.activeScreenName = "RoomSpace";
						gameObject.GetComponent<GUI_RoomScreen> ().markerBot.gameObject.SetActive (false);
						gameObject.GetComponent<GUI_PlantScreen> ().enabled = true;
						gameObject.GetComponent<GUI_PlantScreen> ().ResetPlantScreen ();
						gameObject.GetComponent<GUI_InventoryScreen> ().enabled = false;
					} else if (GameData.current.activePlayerData.apartment [GameData.current.actualApartmentNumber].room [GameData.current.actualRoomNumber].roomspace [GameData.current.actualRoomSpaceNumber].roomSpaceObject == RoomSpaceObject.pot || (GameData.current.activePlayerData.apartment [GameData.current.actualApartmentNumber].room [GameData.current.actualRoomNumber].roomspace [GameData.current.actualRoomSpaceNumber].pot != null && GameData.current.activePlayerData.apartment [GameData.current.actualApartmentNumber].room [GameData.current.actualRoomNumber].roomspace [GameData.current.actualRoomSpaceNumber].roomSpaceObject != RoomSpaceObject.none)) {
						GameData.activeScreenName = "RoomSpace";
						gameObject.GetComponent<GUI_PotScreen> ().enabled = true;
						gameObject.GetComponent<GUI_InventoryScreen> ().enabled = false;
					} else {
						GameData.activeScreenName = "RoomSpace";
						gameObject.GetComponent<GUI_DeviceScreen> ().enabled = true;
						gameObject.GetComponent<GUI_InventoryScreen> ().enabled = false;
					}
					
				}
				//-------	TO ROOM 	-----------------	END
				
				//-------	TO POT BUTTON 	-------		START
				
				if (GUI.Button (new Rect ((Screen.width - (Screen.width / 6) + (2 * ((Screen.width / 6))) / 3), GameData.paddingSettingsWindow, (((Screen.width / 6) / 3)), (button - 2 * GameData.paddingSettingsWindow)), toPotSpace)) {
					// Same pot-button rule as above.
					if (DeviceManager.findRoomDeviceInRoomDevices (GameData.current.activePlayerData.apartment [GameData.current.actualApartmentNumber].room [GameData.current.actualRoomNumber])) {
						GameData.activeScreenName = "RoomSpace";
						gameObject.GetComponent<GUI_DeviceScreen> ().enabled = true;
						gameObject.GetComponent<GUI_InventoryScreen> ().enabled = false;
					} else {
						GameData.activeScreenName = "PotSpace";
						gameObject.GetComponent<GUI_PotScreen> ().enabled = true;
						gameObject.GetComponent<GUI_InventoryScreen> ().enabled = false;
					}
					
				}
				//-------	TO POT BUTTON		-------		END
				
				//-------	check for activeScreen	-----	START
				switch (GameData.activeScreenName) {
				// Same checkmark lookup as the message-enabled branch.
				case "RoomSpace":
					//-------	checkmark TO ROOM 	-----------------	START
					GUI.Label (new Rect ((Screen.width - (Screen.width / 6) + ((Screen.width / 6) / 3)), GameData.paddingSettingsWindow, (((Screen.width / 6) / 3)), (button - 2 * GameData.paddingSettingsWindow)), checkmarkTextureCubes, GameData.current.style);	
					//-------	checkmark TO ROOM 	-----------------	END
					break;
				case "RoofSpace":
					//-------	checkmark TO ROOF 	-----------------	START
					GUI.Label (new Rect ((Screen.width - (Screen.width / 6)), GameData.paddingSettingsWindow, (((Screen.width / 6) / 3)), (button - 2 * GameData.paddingSettingsWindow)), checkmarkTextureCubes, GameData.current.style);	
					//-------	checkmark TO ROOF 	-----------------	END
					
					break;
				case "PotSpace":
					//-------	checkmark TO POT 	-------		START
					GUI.Label (new Rect ((Screen.width - (Screen.width / 6) + (2 * ((Screen.width / 6))) / 3), GameData.paddingSettingsWindow, (((Screen.width / 6) / 3)), (button - 2 * GameData.paddingSettingsWindow)), checkmarkTextureCubes, GameData.current.style);	
					//-------	checkmark TO POT		-------		END
					
					break;
					
				}
				//-------	check for activeScreen	-----	ENDE			
				//-------	TO SCREENS	-----------------	END
			}
			//-------	SELLING BAR	------------------------	END	
			//-------	MATERIAL BAR	------------------------	START	
			if (windowIsOpen == false) 
			{
				//Size of MaterialManagement Window
				float w = (Screen.width*0.4f) - GameData.paddingSettingsWindow;
				// The list box is 40% of the screen width minus a padding, and 55% of its height.
				// At 1920x1080 with padding 10, that is w = 758 and h = 594. Vertically it is
				// centred at (1080/2) - 297 = 243.
				float h = (Screen.height*0.55f);
				// With no devices in the current room, no area or scroll view is opened.
				if (GameData.current.activePlayerData.apartment [GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomDevice.Count > 0) 
				{
					GUILayout.BeginArea (new Rect (GameData.paddingSettingsWindow, (Screen.height/2)-(h/2), w-GameData.paddingSettingsWindow, h-GameData.paddingSettingsWindow));
					scrollPositionMeterDisplay = GUILayout.BeginScrollView(scrollPositionMeterDisplay,GUILayout.Width(w-GameData.paddingSettingsWindow), GUILayout.Height(h-GameData.paddingSettingsWindow));
					// Walks every device in the current room but draws rows only for meters. Each
					// row gets a return button, the device name and a padding gap.
					foreach (Device device in GameData.current.activePlayerData.apartment [GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomDevice)	//get all devices from roomDevice
					{
						if(device.deviceType == DeviceType.meter)
						{
							//---------	kill devices ---- INVENTORY		START
							GUILayout.BeginHorizontal();
							// The return button is drawn for every meter, but a click only acts on
							// meters placed in the room space. For others it does nothing.
							if (GUILayout.Button(backToInventoryButtonIconTextureOff, GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall))) 
							{
								if(device.deviceRoomSpace == DeviceRoomSpace.Room)
								{
									GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(4);
									// Sound effect 4 plays before the call. A message is set only
									// when DeviceManager.KillTheRoomDevice returns true. On false,
									// nothing is shown and the loop goes on.
									if(DeviceManager.KillTheRoomDevice(device) == true)
									{
										switch (GameData.language) 
										{
										case Language.EN:
											GameData.messageText = "Meter is back to inventory.";	
											break;
										case Language.DE:
											GameData.messageText = "Das Gerät ist wieder im Inventar.";	
											break;
										}
										GameData.current.isMessage = true;
										// The row's horizontal group is closed before leaving the
										// loop, because the break skips the normal EndHorizontal
										// below. The rows after this one are not drawn on this
										// pass.
										GUILayout.EndHorizontal();
										break;
									}
								}
							}
							//---------	kill devices ---- INVENTORY		END
							GUILayout.Label (device.deviceName, GameData.current.style);
							// Closes the row opened for this meter and adds a gap of one padding
							// before the next one.
							GUILayout.EndHorizontal();
							GUILayout.Space(GameData.paddingSettingsWindow);
						}
					}
					// Reached after a normal end or after the break, so the scroll view and area
					// always close.
					GUILayout.EndScrollView ();
					GUILayout.EndArea ();
				}
			}


			//-------	MATERIAL BAR	------------------------	END	
			//-------	METER BUTTON	--------------------------------	START
			if (GUI.Button (new Rect ((GameData.buttonSmall * 14) + (5 * GameData.paddingSettingsWindow), (GameData.buttonSmall * 1.4f + GameData.paddingSettingsWindow) + GameData.paddingSettingsWindow, GameData.buttonSmall * 1.4f, GameData.buttonSmall * 1.4f), metersButtonTextureOff)) {
				// The meter toggle sits in the left column, top row, at x = buttonSmall*14 +
				// 5*padding and y = buttonSmall*1.4 + 2*padding. With 50 and 10 that is (750, 90),
				// and it is 70 px square. A click flips the panel and then checks whether it
				// should stay open.
				GetComponent<Script_AudioEffectManager> ().PlayAnAudioEffect (0);
				// The four toggles share one pattern. First flip the panel. If it is now on and
				// the matching inventory list has items, disable the other panels and set
				// windowIsOpen. If the list is empty, show a message and switch the panel back
				// off. If the click closed it, clear windowIsOpen.
				gameObject.GetComponent<GUI_MeterChoice_Inventory> ().enabled = !gameObject.GetComponent<GUI_MeterChoice_Inventory> ().enabled;
				if (gameObject.GetComponent<GUI_MeterChoice_Inventory> ().enabled == true) {
					// An empty meter list keeps the panel closed. windowIsOpen is not changed, so
					// any state left from before stays.
					if (GameData.current.activePlayerData.inventory.meter.Count > 0) {
						gameObject.GetComponent<GUI_ModifierChoice_Inventory> ().enabled = false;
						gameObject.GetComponent<GUI_PlantChoice_Selling> ().enabled = false;
						gameObject.GetComponent<GUI_RoomBooster_Use> ().enabled = false;
						gameObject.GetComponent<GUI_DeviceBooster_Use> ().enabled = false;
						windowIsOpen = true;
					} else {
						// Puts the message text in the current language and raises isMessage.
						// While messages are enabled, this also hides the top bar until the
						// message clears.
						switch (GameData.language) {
						case Language.EN:
							GameData.messageText = "No meters for selling!";		
							break;
						case Language.DE:
							GameData.messageText = "Keine Anzeigegeräte zum Verkauf!";		
							break;
						}
						GameData.current.isMessage = true;
						// Undoes the flip from above, so the panel never stays open with nothing
						// to show.
						gameObject.GetComponent<GUI_MeterChoice_Inventory> ().enabled = false;
					}
				} else {
					// Reached when the click closed the panel. windowIsOpen is cleared here, which
					// brings back the meter list and marker taps.
					gameObject.GetComponent<GUI_MeterChoice_Inventory> ().enabled = false;
					windowIsOpen = false;
				}



			}
			// Green ring drawn 3 px right of the button while the panel is enabled, whether it was
			// opened here or elsewhere.
			if (gameObject.GetComponent<GUI_MeterChoice_Inventory>().enabled == true) {
				GUI.Label (new Rect ((GameData.buttonSmall * 14) + (5 * GameData.paddingSettingsWindow) + 3, (GameData.buttonSmall * 1.4f + GameData.paddingSettingsWindow) + GameData.paddingSettingsWindow, GameData.buttonSmall * 1.4f, GameData.buttonSmall * 1.4f), GameData.ButtonFrameRound_green);
			}
			// Puts the inventory meter count over the button, formatted as a whole number. Nothing
			// is drawn when the count is zero.
			if (GameData.current.activePlayerData.inventory.meter.Count > 0) {
				GUI.Label (new Rect ((GameData.buttonSmall * 14) + (5 * GameData.paddingSettingsWindow), (GameData.buttonSmall * 1.4f + GameData.paddingSettingsWindow) + GameData.paddingSettingsWindow, GameData.buttonSmall * 1.4f, GameData.buttonSmall * 1.4f), GameData.current.activePlayerData.inventory.meter.Count.ToString ("0"), GameData.current.styleInventoryCounterGood);
			}
			//-------	METER BUTTON 		--------------------------------	END

			//-------	MODIFIER BUTTON	--------------------------------	START
			if (GUI.Button (new Rect ((GameData.buttonSmall * 16) + (3 * GameData.paddingSettingsWindow), (GameData.buttonSmall * 1.4f + GameData.paddingSettingsWindow) + GameData.paddingSettingsWindow, GameData.buttonSmall * 1.4f, GameData.buttonSmall * 1.4f), modifierButtonTextureOff)) {
				// The modifier toggle is in the right column, top row, at x = buttonSmall*16 +
				// 3*padding. With 50 and 10 that is x = 830, a 10 px gap right of the 70 px meter
				// button.
				GetComponent<Script_AudioEffectManager> ().PlayAnAudioEffect (0);
				gameObject.GetComponent<GUI_ModifierChoice_Inventory> ().enabled = !gameObject.GetComponent<GUI_ModifierChoice_Inventory> ().enabled;
				if (gameObject.GetComponent<GUI_ModifierChoice_Inventory> ().enabled == true) {
					// Follows the meter toggle: the panel stays open only when the modifier list
					// has items. Opening it disables the other four panels.
					if (GameData.current.activePlayerData.inventory.modifiers.Count > 0) {
						gameObject.GetComponent<GUI_MeterChoice_Inventory> ().enabled = false;
						gameObject.GetComponent<GUI_PlantChoice_Selling> ().enabled = false;
						gameObject.GetComponent<GUI_RoomBooster_Use> ().enabled = false;
						gameObject.GetComponent<GUI_DeviceBooster_Use> ().enabled = false;
						windowIsOpen = true;
					} else {
						switch (GameData.language) {
						case Language.EN:
							GameData.messageText = "No modifiers in inventory.";		
							break;
						case Language.DE:
							GameData.messageText = "Keine Modifikatoren gefunden.";		
							break;
						}
						GameData.current.isMessage = true;
						gameObject.GetComponent<GUI_ModifierChoice_Inventory> ().enabled = false;
					}
				} else {
					gameObject.GetComponent<GUI_ModifierChoice_Inventory> ().enabled = false;
					windowIsOpen = false;
				}



			}
			if (gameObject.GetComponent<GUI_ModifierChoice_Inventory>().enabled == true) {
				GUI.Label (new Rect ((GameData.buttonSmall * 16) + (3 * GameData.paddingSettingsWindow) + 3, (GameData.buttonSmall * 1.4f + GameData.paddingSettingsWindow) + GameData.paddingSettingsWindow, GameData.buttonSmall * 1.4f, GameData.buttonSmall * 1.4f), GameData.ButtonFrameRound_green);
			}
			// Modifier count badge, hidden when the list is empty.
			if (GameData.current.activePlayerData.inventory.modifiers.Count > 0) {
				GUI.Label (new Rect ((GameData.buttonSmall * 16) + (3 * GameData.paddingSettingsWindow), (GameData.buttonSmall * 1.4f + GameData.paddingSettingsWindow) + GameData.paddingSettingsWindow, GameData.buttonSmall * 1.4f, GameData.buttonSmall * 1.4f), GameData.current.activePlayerData.inventory.modifiers.Count.ToString ("0"), GameData.current.styleInventoryCounterGood);
			}
			//-------	MODIFIER BUTTON 	--------------------------------	END

			//-------	DEVICE BUTTON	--------------------------------	START
			if (GUI.Button (new Rect ((GameData.buttonSmall * 14) + (5 * GameData.paddingSettingsWindow), (2 * (GameData.buttonSmall * 1.4f + GameData.paddingSettingsWindow)) + (2 * GameData.paddingSettingsWindow), GameData.buttonSmall * 1.4f, GameData.buttonSmall * 1.4f), deviceBoostersButtonTextureOff)) {
				// The device booster toggle is in the left column, second row, at y =
				// 2*(buttonSmall*1.4 + padding) + 2*padding. With 50 and 10 that is 160, right
				// below the first row, which ends at 90 + 70.
				GetComponent<Script_AudioEffectManager> ().PlayAnAudioEffect (0);
				gameObject.GetComponent<GUI_DeviceBooster_Use> ().enabled = !gameObject.GetComponent<GUI_DeviceBooster_Use> ().enabled;
				if (gameObject.GetComponent<GUI_DeviceBooster_Use> ().enabled == true) {
					// Stays open only if the inventory has device boosters. Opening it disables
					// the meter, selling, room booster and modifier panels.
					if (GameData.current.activePlayerData.inventory.deviceBoosters.Count > 0) {
						gameObject.GetComponent<GUI_MeterChoice_Inventory> ().enabled = false;
						gameObject.GetComponent<GUI_PlantChoice_Selling> ().enabled = false;
						gameObject.GetComponent<GUI_RoomBooster_Use> ().enabled = false;
						gameObject.GetComponent<GUI_ModifierChoice_Inventory> ().enabled = false;
						windowIsOpen = true;
					} else {
						switch (GameData.language) {
						case Language.EN:
							GameData.messageText = "No Device-Booster in inventory.";		
							break;
						case Language.DE:
							GameData.messageText = "Keine Gerätebooster gefunden.";		
							break;
						}
						GameData.current.isMessage = true;
						gameObject.GetComponent<GUI_DeviceBooster_Use> ().enabled = false;
					}
				} else {
					gameObject.GetComponent<GUI_DeviceBooster_Use> ().enabled = false;
					windowIsOpen = false;
				}



			}
			if (gameObject.GetComponent<GUI_DeviceBooster_Use>().enabled == true) {
				GUI.Label (new Rect ((GameData.buttonSmall * 14) + (5 * GameData.paddingSettingsWindow)+3, (2 * (GameData.buttonSmall * 1.4f + GameData.paddingSettingsWindow)) + (2 * GameData.paddingSettingsWindow), GameData.buttonSmall * 1.4f, GameData.buttonSmall * 1.4f), GameData.ButtonFrameRound_green);
			}
			// Device booster count badge, drawn only above zero.
			if (GameData.current.activePlayerData.inventory.deviceBoosters.Count > 0) {
				GUI.Label (new Rect ((GameData.buttonSmall * 14) + (5 * GameData.paddingSettingsWindow), (2 * (GameData.buttonSmall * 1.4f + GameData.paddingSettingsWindow)) + (2 * GameData.paddingSettingsWindow), GameData.buttonSmall * 1.4f, GameData.buttonSmall * 1.4f), GameData.current.activePlayerData.inventory.deviceBoosters.Count.ToString ("0"), GameData.current.styleInventoryCounterGood);
			}
			//-------	DEVICE BUTTON 	--------------------------------	END

			//-------	ROOM BUTTON		--------------------------------	START
			if (GUI.Button (new Rect ((GameData.buttonSmall * 16) + (3 * GameData.paddingSettingsWindow), (2 * (GameData.buttonSmall * 1.4f + GameData.paddingSettingsWindow)) + (2 * GameData.paddingSettingsWindow), GameData.buttonSmall * 1.4f, GameData.buttonSmall * 1.4f), roomBoostersButtonTextureOff)) {
				// The room booster toggle is in the right column, second row, at (830, 160) with
				// the example numbers.
				GetComponent<Script_AudioEffectManager> ().PlayAnAudioEffect (0);
				gameObject.GetComponent<GUI_RoomBooster_Use> ().enabled = !gameObject.GetComponent<GUI_RoomBooster_Use> ().enabled;
				if (gameObject.GetComponent<GUI_RoomBooster_Use> ().enabled == true) {
					// Stays open only if room boosters are in the inventory. Opening it disables
					// the meter, selling, device booster and modifier panels.
					if (GameData.current.activePlayerData.inventory.roomBoosters.Count > 0) {
						gameObject.GetComponent<GUI_MeterChoice_Inventory> ().enabled = false;
						gameObject.GetComponent<GUI_PlantChoice_Selling> ().enabled = false;
						gameObject.GetComponent<GUI_DeviceBooster_Use> ().enabled = false;
						gameObject.GetComponent<GUI_ModifierChoice_Inventory> ().enabled = false;
						windowIsOpen = true;
					} else {
						switch (GameData.language) {
						case Language.EN:
							GameData.messageText = "No Room-Booster in inventory.";		
							break;
						case Language.DE:
							GameData.messageText = "Keine Raumbooster gefunden.";		
							break;
						}
						GameData.current.isMessage = true;
						gameObject.GetComponent<GUI_RoomBooster_Use> ().enabled = false;
					}
				} else {
					gameObject.GetComponent<GUI_RoomBooster_Use> ().enabled = false;
					windowIsOpen = false;
				}



			}
			if (gameObject.GetComponent<GUI_RoomBooster_Use>().enabled == true) {
				// The green ring over this toggle is drawn with GUI.Button rather than GUI.Label,
				// and the return value is ignored.
				GUI.Button (new Rect ((GameData.buttonSmall * 16) + (3 * GameData.paddingSettingsWindow), (2 * (GameData.buttonSmall * 1.4f + GameData.paddingSettingsWindow)) + (2 * GameData.paddingSettingsWindow), GameData.buttonSmall * 1.4f, GameData.buttonSmall * 1.4f), GameData.ButtonFrameRound_green);
			}
			if (GameData.current.activePlayerData.inventory.roomBoosters.Count > 0) {
				// Room booster count badge, drawn only above zero.
				GUI.Label (new Rect ((GameData.buttonSmall * 16) + (3 * GameData.paddingSettingsWindow), (2 * (GameData.buttonSmall * 1.4f + GameData.paddingSettingsWindow)) + (2 * GameData.paddingSettingsWindow), GameData.buttonSmall * 1.4f, GameData.buttonSmall * 1.4f), GameData.current.activePlayerData.inventory.roomBoosters.Count.ToString ("0"), GameData.current.styleInventoryCounterGood);
			}
			//-------	ROOM BUTTON 	--------------------------------	END
			

			//-------	BACK BUTTON	--------------------------------	START
			if (GUI.Button (new Rect ((GameData.buttonSmall * 17) - GameData.paddingSettingsWindow, Screen.height - GameData.buttonSmall - GameData.paddingSettingsWindow, GameData.buttonSmall, GameData.buttonSmall), backButtonIconTextureOff)) {
				// The back button sits at x = buttonSmall*17 - padding on the bottom row (840 with
				// 50 and 10), next to the help button. It exists only while the overlay is off.
				// Sound effect 3 plays, then the room screen is enabled before this one is
				// disabled.
				GetComponent<Script_AudioEffectManager> ().PlayAnAudioEffect (3);
				gameObject.GetComponent<GUI_RoomScreen> ().enabled = true;
				gameObject.GetComponent<GUI_InventoryScreen> ().enabled = false;
			}
			//-------	BACK BUTTON	--------------------------------	END		
		}
		//-------	NO INFORMATION		-----------------------------	END
	}

	/// <summary>
	/// Resets the screen to its base state: all five child panels disabled, any pending message
	/// cleared, the help overlay off and windowIsOpen false. OnDisable and the Cancel key use it.
	/// It is public, so other components can call it too.
	/// </summary>
	public void CloseAllWindows()
	{
		gameObject.GetComponent<GUI_ModifierChoice_Inventory>().enabled = false;
		gameObject.GetComponent<GUI_MeterChoice_Inventory>().enabled = false;
		gameObject.GetComponent<GUI_PlantChoice_Selling>().enabled = false;
		gameObject.GetComponent<GUI_RoomBooster_Use>().enabled = false;
		gameObject.GetComponent<GUI_DeviceBooster_Use>().enabled = false;
		// Clearing isMessage also brings the top bar back while messages are enabled, because the
		// bar is hidden while this flag is set.
		GameData.current.isMessage = false;
		// informationOn is a static GameData field, so this also clears the overlay flag for every
		// other reader of GameData.
		GameData.informationOn = false;
		windowIsOpen = false;

	}
}
