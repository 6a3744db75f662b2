/*
 * Draws a three-state Unity IMGUI window for lamps in the active player's inventory: a scrollable
 * list, a place/sell/cancel dialog for the chosen lamp, and a sell confirmation. Each inventory
 * lamp is matched by device name to a prefab in GUI_LampChoice_Shop.lampList, and that prefab
 * supplies the image, German name, manufacturer details and descriptions. The flags
 * makeTheLampMenue and additionalQuestion select the state, and theChoice and go carry the chosen
 * row between frames. Placing calls makeANewLamp, which instantiates the prefab under a per-player
 * "lamp" container and writes the device into the current room slot. Both placing and selling
 * remove the record from inventory and disable this component.
 */
#region UnityEngine and System

using UnityEngine;

#endregion


/// <summary>
/// Sibling components used on this GameObject: GUI_LampChoice_Shop, Script_AudioEffectManager,
/// GUI_ApartmentScreen, GUI_RoomScreen, GUI_DeviceScreen and GameGUI.
/// </summary>
public class GUI_LampChoice_Inventory : MonoBehaviour {

    #region Variables

	[Header("Required - GFX")]
    public GUISkin mySkin;
    public GUISkin myInfoSkin;

	[Header("Required - Game Data")]
    Vector2 scrollPositionLampChoice= Vector2.zero;
    GameObject goPath;

    /// <summary>
    /// True while the place/sell/cancel dialog or the sell confirmation is showing; false shows the
    /// inventory list.
    /// </summary>
    bool makeTheLampMenue = false;
    /// <summary>
    /// True only while the sell confirmation is showing. It is set from the dialog, so
    /// makeTheLampMenue is also true in that state.
    /// </summary>
    bool additionalQuestion = false;
    /// <summary>
    /// Index into inventory.lamp of the row the player tapped. It is read by the dialog and the
    /// sell confirmation until the record is removed.
    /// </summary>
    int theChoice = 0;


    [Header("Images Infoscreen-Device")]
    public Texture2D heatingImage;
    public Texture2D lightIntensityImage;
    public Texture2D lightAngleImage;

    public Texture2D DaylightIconOff, growIconOff, budIconOff, uvIconOff, irIconOff;

    /// <summary>
    /// Icon for the current row's light type. It is reassigned per row inside OnGUI.
    /// </summary>
    Texture2D toggleTex;
    /// <summary>
    /// Prefab matched to the current list row. After a row is tapped, the loop breaks and the list
    /// is no longer drawn, so go keeps pointing at the chosen lamp's prefab for the dialog's German
    /// and sell labels.
    /// </summary>
    GameObject go;

    #endregion


    #region Functions

    /// <summary>
    /// Drops back to the list state, so the next time the component is enabled it opens on the
    /// inventory list rather than the last dialog.
    /// </summary>
    void OnDisable(){
		
		makeTheLampMenue=false;

	}

    /// <summary>
    /// Finds the child of the active player named after DeviceType.lamp, or creates it if absent.
    /// goPath then holds the container that placed lamp instances are parented to.
    /// </summary>
    void Start ()
    {
        if (!GameData.activePlayer.transform.Find(DeviceType.lamp.ToString()))
        {
            goPath = new GameObject();
            goPath.name = DeviceType.lamp.ToString();
            goPath.transform.parent = GameData.activePlayer.transform;
        }
        else
        {
            goPath = GameData.activePlayer.transform.Find(DeviceType.lamp.ToString()).gameObject;
        }
    }

    /// <summary>
    /// Same lookup-or-create as Start. It is called from makeANewLamp just before parenting, so
    /// goPath is resolved at placement time rather than relying on the reference from Start.
    /// </summary>
    void makeThePath ()
    {
        if (!GameData.activePlayer.transform.Find(DeviceType.lamp.ToString()))
        {
            goPath = new GameObject();
            goPath.name = DeviceType.lamp.ToString();
            goPath.transform.parent = GameData.activePlayer.transform;
        }
        else
        {
            goPath = GameData.activePlayer.transform.Find(DeviceType.lamp.ToString()).gameObject;
        }
    }

    /// <summary>
    /// Touch scrolling for the list: each frame the first finger is moving, its vertical delta
    /// times GameData.current.scrollSpeedSrollviews is added to the scroll offset. For example, a
    /// 10-pixel move at speed 2 scrolls by 20.
    /// </summary>
    void Update ()
    {
        if (Input.touchCount > 0)
        {
            Touch touch = Input.touches[0];
            if (touch.phase == TouchPhase.Moved)
            {
                scrollPositionLampChoice.y += touch.deltaPosition.y * GameData.current.scrollSpeedSrollviews;
            }
        }
    }
    void OnGUI ()
    {
        GUI.skin = mySkin;

        // State 1, the inventory list.
        if (makeTheLampMenue == false)
        {

			// Window is 75% by 60% of the screen and vertically centred. On 1920x1080 that is
			// 1440x648, and the box top sits at 540 - 324 = 216. The layout area and scroll view
			// are inset by paddingSettingsWindow on each side.
			float width = Screen.width * .75f;
			float height = Screen.height * .6f;
			GUI.Box (new Rect (GameData.paddingSettingsWindow, Screen.height / 2 - height / 2, width, height), string.Empty);
			GUILayout.BeginArea (new Rect (2 * GameData.paddingSettingsWindow, Screen.height / 2 - height / 2 + GameData.paddingSettingsWindow, width - 2 * GameData.paddingSettingsWindow, height - 2 * GameData.paddingSettingsWindow));
			scrollPositionLampChoice = GUILayout.BeginScrollView (scrollPositionLampChoice, GUILayout.Width (width - 2 * GameData.paddingSettingsWindow), GUILayout.Height (height - 2 * GameData.paddingSettingsWindow));

			for (int i = 0; i < GameData.current.activePlayerData.inventory.lamp.Count; i++) {
                
                // Resets go for each row, then takes the first shop prefab whose device name
                // equals the inventory record's name. The rest of the row reads images and texts
                // from that prefab.
                go = null;
                foreach (GameObject loopGo in GetComponent<GUI_LampChoice_Shop>().lampList)
                {

                    if (GameData.current.activePlayerData.inventory.lamp[i].deviceName == loopGo.GetComponent<Script_Device>().device.deviceName)
                    {
                        go = loopGo;
                        break;
                    }
                }

                GUILayout.BeginHorizontal ();

				// Inside this branch makeTheLampMenue is already false, so only additionalQuestion
				// decides whether the image is a tappable button or a plain label.
				if (!makeTheLampMenue && !additionalQuestion) {
					
					if (GUILayout.Button ((Texture)go.GetComponent<Script_Device>().deviceImage, GUILayout.Width (width / 3), GUILayout.Height (width / 3))) {
						GetComponent<Script_AudioEffectManager> ().PlayAnAudioEffect (0);
						// Tapping stores the row index and switches to the dialog. EndHorizontal
						// closes the group opened above before breaking out of the loop, and the
						// scroll view and area are still closed after the loop.
						theChoice = i;
						makeTheLampMenue=true;
						GUILayout.EndHorizontal ();
						break;
					}
				} else {
                    GUILayout.Label((Texture)go.GetComponent<Script_Device>().deviceImage, GUILayout.Width(width / 3), GUILayout.Height(width / 3));
                }

				GUILayout.BeginVertical (GUILayout.Width (width - width / 2));


				switch (GameData.language) {

				case Language.EN:
					GUILayout.Label (GameData.current.activePlayerData.inventory.lamp[i].deviceName + " " + GameData.current.activePlayerData.inventory.lamp[i].devicePower.ToString ("0.00") + " W", GameData.current.style);
					// The list shows a quarter of the record's price and harvest points. This is
					// the same base the sell confirmation credits.
					GUILayout.Label(GUIFunctions.makeShorterMoneyStringSelling(GameData.current.activePlayerData.inventory.lamp[i].price/4f, GameData.current.activePlayerData.inventory.lamp[i].harvestPoints/4f));
                    break;


				case Language.DE:
					// The German row takes its name from the prefab's nameDE, while the English
					// row uses the inventory record's own deviceName. Power is printed with two
					// decimals in both.
					GUILayout.Label (go.GetComponent<Script_Device> ().nameDE + " " + GameData.current.activePlayerData.inventory.lamp[i].devicePower.ToString ("0.00") + " W", GameData.current.style);
					GUILayout.Label(GUIFunctions.makeShorterMoneyStringSelling(GameData.current.activePlayerData.inventory.lamp[i].price/4f, GameData.current.activePlayerData.inventory.lamp[i].harvestPoints/4f));
					break;
							
				}
                // The manufacturer block appears only for prefabs whose manufacturer is not none.
                // It shows a divider, then manufacturer name, type designation and type additive
                // in three columns, then an optional logo and product button, then a closing
                // divider.
                if (go.GetComponent<Script_Device>().deviceManufacturer!=DeviceManufacturer.none)
                {
                    GUILayout.Space(GameData.buttonSmall / 4f);
                    GUILayout.BeginHorizontal();
                    GUILayout.Label(GetComponent<GUI_ApartmentScreen>().dividerTexture, GameData.current.style, GUILayout.Height(GameData.paddingSettingsWindow), GUILayout.Width(width / 3 * 2 - GameData.buttonSmall));
                    GUILayout.EndHorizontal();

                    GUILayout.BeginHorizontal();

                    GUILayout.BeginVertical();
                    GUILayout.Label(go.GetComponent<Script_Device>().deviceManufacturerName, GameData.current.styleWhiteLeftSmall);

                    GUILayout.EndVertical();
                    GUILayout.BeginVertical();
                    GUILayout.Label(go.GetComponent<Script_Device>().typeDesignation, GameData.current.styleWhiteLeftSmall);
                    GUILayout.EndVertical();

                    GUILayout.BeginVertical();
                    GUILayout.Label(go.GetComponent<Script_Device>().typeAdditive, GameData.current.styleWhiteLeftSmall);

                    GUILayout.EndVertical();

                    GUILayout.EndHorizontal();
                    GUILayout.Space(GameData.paddingSettingsWindow);
                    GUILayout.BeginHorizontal();
                    if (go.GetComponent<Script_Device>().Logo != null)
                    {
                        GUILayout.BeginVertical();
                        // The logo becomes a button that opens URL only when URL is non-empty and
                        // linkLogo is set; otherwise it is drawn as a plain label.
                        if (go.GetComponent<Script_Device>().URL != string.Empty && go.GetComponent<Script_Device>().linkLogo)
                        {
                            if (GUILayout.Button((Texture)go.GetComponent<Script_Device>().Logo,GameData.current.style, GUILayout.Height(GameData.buttonSmall / 2f)))
                            {
                                Application.OpenURL(go.GetComponent<Script_Device>().URL);
                            }
                        }
                        else
                        {
                            GUILayout.Label((Texture)go.GetComponent<Script_Device>().Logo, GameData.current.style, GUILayout.Height(GameData.buttonSmall / 2f));
                        }
                        GUILayout.EndVertical();
                    }
                    
                    if(go.GetComponent<Script_Device>().showToProductButton)
                    {
                        GUILayout.BeginVertical();
                        // The information button opens productURL and is drawn only when that
                        // string is non-empty.
                        if (go.GetComponent<Script_Device>().productURL != string.Empty && go.GetComponent<Script_Device>().showToProductButton)
                        {
                            if (GUILayout.Button((Texture)GetComponent<GUI_RoomScreen>().informationButtonOff, GameData.current.style, GUILayout.Height(GameData.buttonSmall / 2f)))
                            {
                                Application.OpenURL(go.GetComponent<Script_Device>().productURL);
                            }
                        }
                        GUILayout.EndVertical();
                    }
                    GUILayout.EndHorizontal();
                    GUILayout.Space(GameData.paddingSettingsWindow);
                    GUILayout.BeginHorizontal();
                    GUILayout.Label(GetComponent<GUI_ApartmentScreen>().dividerTexture, GameData.current.style, GUILayout.Height(GameData.paddingSettingsWindow), GUILayout.Width(width / 3 * 2 - GameData.buttonSmall));
                    GUILayout.EndHorizontal();
                }
                
                GUILayout.Space(GameData.paddingSettingsWindow);
                switch (GameData.language)
                {

                    case Language.EN:
                        GUILayout.BeginHorizontal();
                        GUILayout.Label(go.GetComponent<Script_Device>().description);
                        GUILayout.EndHorizontal();
                        break;

                    case Language.DE:
                        GUILayout.BeginHorizontal();
                        GUILayout.Label(go.GetComponent<Script_Device>().descriptionDE);
                        GUILayout.EndHorizontal();
                        break;

                }
                GUILayout.EndVertical ();
				GUILayout.EndHorizontal ();
				GUILayout.Space (GameData.buttonSmall / 2);

				GUILayout.BeginHorizontal ();
				GUILayout.BeginVertical (GUILayout.Width (GameData.buttonSmall), GUILayout.Height (GameData.buttonSmall));

                // Picks the icon for the record's light type. A type not listed here leaves
                // toggleTex as the icon from the previous row or frame.
                switch (GameData.current.activePlayerData.inventory.lamp[i].lightSettings.lightType)
                {
                    case LightType.Butt:
                        toggleTex = budIconOff;
                        break;
                    case LightType.Grow:
                        toggleTex = growIconOff;
                        break;
                    case LightType.Daylight:
                        toggleTex = DaylightIconOff;
                        break;
                    case LightType.UV:
                        toggleTex = uvIconOff;
                        break;
                    case LightType.IR:
                        toggleTex = irIconOff;
                        break;

                }
                GUILayout.Label((Texture)toggleTex, GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall));
				GUILayout.EndVertical ();

				GUILayout.BeginVertical ();
				switch (GameData.language) {
				case Language.EN:
					GUILayout.Label (GameData.current.activePlayerData.inventory.lamp[i].lightSettings.lightType.ToString());
					break;
				case Language.DE:
					// Casting the light type to LightTypeDE prints the German enum member with the
					// same underlying value.
					GUILayout.Label (((LightTypeDE)GameData.current.activePlayerData.inventory.lamp[i].lightSettings.lightType).ToString());
					break;
				}
				GUILayout.EndVertical ();

				GUILayout.BeginVertical (GUILayout.Width (GameData.buttonSmall), GUILayout.Height (GameData.buttonSmall));
                GUILayout.Label(lightIntensityImage, GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall));
				GUILayout.EndVertical ();

				GUILayout.BeginVertical ();
				// Intensity and radius are rounded to whole numbers; heat to room is shown with
				// two decimals.
				GUILayout.Label (GameData.current.activePlayerData.inventory.lamp[i].lightSettings.lightIntensity.ToString("0") + " lm");
				GUILayout.EndVertical ();

				GUILayout.BeginVertical ( GUILayout.Width (GameData.buttonSmall), GUILayout.Height (GameData.buttonSmall));
				GUILayout.Label (lightAngleImage, GUILayout.Width (GameData.buttonSmall), GUILayout.Height (GameData.buttonSmall));
				GUILayout.EndVertical ();

				GUILayout.BeginVertical ();
				GUILayout.Label (GameData.current.activePlayerData.inventory.lamp[i].lightSettings.lightRadius.ToString("0"));
				GUILayout.EndVertical ();

				GUILayout.BeginVertical ( GUILayout.Width (GameData.buttonSmall), GUILayout.Height (GameData.buttonSmall));
				GUILayout.Label (heatingImage, GUILayout.Width (GameData.buttonSmall), GUILayout.Height (GameData.buttonSmall));
				GUILayout.EndVertical ();

				GUILayout.BeginVertical ();
				GUILayout.Label (GameData.current.activePlayerData.inventory.lamp[i].lightSettings.heatToRoom.ToString("0.00") + " °C");
				GUILayout.EndVertical ();

				GUILayout.EndHorizontal ();

				// Adds a gap of an eighth of the screen height between rows, but not after the
				// last row.
				if (i < GameData.current.activePlayerData.inventory.lamp.Count - 1) {
					GUILayout.Space (Screen.height/8);
				}
            }

            GUILayout.EndScrollView();
			GUILayout.EndArea ();
		} else if (additionalQuestion == false) {
			
			GUI.skin = mySkin;
			float width = Screen.width / 2;
			float height = Screen.height / 3;
			float X = Screen.width / 2 - width / 2;
			float Y = Screen.height / 2 - height / 2;
			GUI.Box (new Rect (X - GameData.paddingSettingsWindow, Y - GameData.paddingSettingsWindow, width, height + 2 * GameData.paddingSettingsWindow), string.Empty);
            Rect startPos = new Rect(X, Y, width, height);

			GUILayout.BeginArea (startPos);

			string text = string.Empty;

			switch (GameData.language) {
			case Language.EN:
				text = "Place " + GameData.current.activePlayerData.inventory.lamp [theChoice].deviceName;
				break;
			case Language.DE:
                    // German text uses go, which still references the chosen lamp's prefab from
                    // the list pass.
                    text = "Platziere " + go.GetComponent<Script_Device>().nameDE;
				break;
			}

			if (GUI.Button (new Rect (0, 0, width / 2 - 2 * GameData.paddingSettingsWindow, height / 2), text)) {
				GetComponent<Script_AudioEffectManager> ().PlayAnAudioEffect (2);

				// Decides whether the target slot is free. The slot list (roofspace or roomspace)
				// comes from the lamp's deviceRoomSpace and is indexed by the current apartment,
				// room and room space numbers. isDevice means something must go first; isSupply
				// means placement is refused.
				Device d = null;
				bool isDevice = false;
				bool isSupply = false;
				if (GameData.current.activePlayerData.inventory.lamp [theChoice].deviceRoomSpace == DeviceRoomSpace.RoofSpace) {
					if (GameData.current.activePlayerData.apartment [GameData.current.actualApartmentNumber].room [GameData.current.actualRoomNumber].roofspace [GameData.current.actualRoomSpaceNumber].device != null) {
						isDevice = true;
						d = GameData.current.activePlayerData.apartment [GameData.current.actualApartmentNumber].room [GameData.current.actualRoomNumber].roofspace [GameData.current.actualRoomSpaceNumber].device;
					}
				}

				if (GameData.current.activePlayerData.inventory.lamp [theChoice].deviceRoomSpace == DeviceRoomSpace.RoomSpace) {
					if (GameData.current.activePlayerData.apartment [GameData.current.actualApartmentNumber].room [GameData.current.actualRoomNumber].roomspace [GameData.current.actualRoomSpaceNumber].device != null) {
						isDevice = true;
						d = GameData.current.activePlayerData.apartment [GameData.current.actualApartmentNumber].room [GameData.current.actualRoomNumber].roomspace [GameData.current.actualRoomSpaceNumber].device;
					}
					// Only room-space lamps check the whole room with findRoomDeviceInRoomDevices.
					// A true result is treated as a supply in the room and blocks placement with a
					// message.
					bool isSupplyInRoomDevices=DeviceManager.findRoomDeviceInRoomDevices(GameData.current.activePlayerData.apartment [GameData.current.actualApartmentNumber].room [GameData.current.actualRoomNumber]);
					if(isSupplyInRoomDevices==true){
						isDevice = true;
						isSupply = true;
					}
				}

				// Free slot: place the lamp, then remove the record. makeANewLamp reads the
				// record, so the removal has to come after it.
				if (isDevice == false) {
					makeANewLamp (GameData.current.activePlayerData.inventory . lamp [theChoice]);
					GameData.current . activePlayerData . inventory . lamp . RemoveAt (theChoice);
				} else {
					if (isSupply) {
						switch (GameData.language) {
						case Language.EN:
							GameData.messageText = "Please remove the supply before you do this.";
							break;
						case Language.DE:
							GameData.messageText = "Bitte entferne vorher die Wasserversorgung.";
							break;
						}
						GameData.current.isMessage = true;

					} else {

						// Occupied slot without a supply: the existing device goes through
						// DeviceManager.KillTheDevice before the new lamp is placed into that
						// slot.
						DeviceManager.KillTheDevice (d);
						makeANewLamp (GameData.current.activePlayerData.inventory . lamp [theChoice]);
						GameData.current . activePlayerData . inventory . lamp . RemoveAt (theChoice);
					}



				}

				// Runs for every outcome of the place button, including the refused supply case.
				// It closes the device window and disables this component, and OnDisable also
				// resets makeTheLampMenue.
				GetComponent<GUI_DeviceScreen> ().windowIsOpen=false;
				GetComponent <GUI_LampChoice_Inventory>().enabled=false;
				makeTheLampMenue=false;
			}

			switch (GameData.language) {
			case Language.EN:
			// English sell label uses the prefab's device name, German uses its nameDE.
			text = "Sell " + go.GetComponent<Script_Device>().device.deviceName;
				break;
			case Language.DE:
                    text = "Verkaufe " + go.GetComponent<Script_Device>().nameDE;
				break;
			}

			// Moves to the sell confirmation and leaves makeTheLampMenue true, so cancelling there
			// returns to this dialog.
			if (GUI.Button (new Rect (width / 2 , 0, width / 2 - 2 * GameData.paddingSettingsWindow, height / 2), text)) {
				additionalQuestion=true;
			}
			switch (GameData.language) {
			case Language.EN:
				text = "Break";
				break;
			case Language.DE:
				text = "Abbruch";
				break;
			}
			// Cancel returns to the list and keeps the inventory unchanged.
			if (GUI.Button (new Rect (0, height / 2+GameData.paddingSettingsWindow, width - 2 * GameData.paddingSettingsWindow, height / 2-GameData.paddingSettingsWindow), text)) {
				GetComponent<Script_AudioEffectManager> ().PlayAnAudioEffect (3);
				makeTheLampMenue=false;
			}
			GUILayout.EndArea();

		}else {
			
			GUI.skin = myInfoSkin;

			float width = Screen.width / 2f;
			float height = Screen.height / 3f;
			float X = Screen.width / 2 - width / 2;
			float Y = Screen.height / 2 - height / 2;
			Rect startPosition=new Rect (X, Y, width, height);
			GUILayout.BeginArea (startPosition);
			GUILayout.BeginHorizontal ();
			

			switch (GameData.language) {
			case Language.EN:
				GUILayout.Label ("Sell for " + GUIFunctions.makeShorterMoneyStringSelling(GameData.current.activePlayerData.inventory.lamp [theChoice].price/4f, GameData.current.activePlayerData.inventory.lamp [theChoice].harvestPoints/4f), GameData.current.stylePurchase);

				break;
			case Language.DE:
				GUILayout.Label ("Für " + GUIFunctions.makeShorterMoneyStringSelling(GameData.current.activePlayerData.inventory.lamp [theChoice].price/4f, GameData.current.activePlayerData.inventory.lamp [theChoice].harvestPoints/4f) + " verkaufen?", GameData.current.stylePurchase);
				break;			
			}

			GUILayout.BeginVertical ();
			// Thumbs-up confirms the sale. Both buttons use absolute rects in the lower half of
			// the area, split into left and right halves.
			if (GUI.Button (new Rect (GameData.paddingSettingsWindow, height / 2, width / 2 - 2 * GameData.paddingSettingsWindow, height / 2), (Texture)GetComponent<GameGUI>().buttonDaumenHoch)) {
				GetComponent<Script_AudioEffectManager> ().PlayAnAudioEffect (2);

				// Credits a quarter of the price plus whatever PlayerManager.GetPlayerVkRabatt
				// returns for that quarter. For a price of 100 the base is 25 plus that bonus;
				// harvest points follow the same rule.
				GameData.current.activePlayerData.money +=GameData.current.activePlayerData.inventory.lamp [theChoice].price/4f+PlayerManager.GetPlayerVkRabatt(GameData.current.activePlayerData.inventory.lamp [theChoice].price/4f);
				GameData.current.activePlayerData.harvestpoints += GameData.current.activePlayerData.inventory.lamp [theChoice].harvestPoints/4f+PlayerManager.GetPlayerVkRabatt(GameData.current.activePlayerData.inventory.lamp [theChoice].harvestPoints/4f);
				string add=string.Empty;
				// SetPlayerVerkaufStat(0.01f) returns a bool, and only when it is true is the
				// +0.01 selling note appended to the message.
				if(PlayerManager.SetPlayerVerkaufStat(0.01f)){
					if (GameData.language != Language.DE) {
						add="You get + 0.01 Selling";
					} else {
						add="Du bekommst +0.01 Verkauf";
					}
				}
				// The record is removed only after price and harvest points have been read from
				// it.
				GameData.current.activePlayerData.inventory.lamp.RemoveAt (theChoice);
				switch (GameData.language) {
				case Language.EN:
                    GameData.messageText ="You sold the lamp."+add;
					break;
				case Language.DE:
                    GameData.messageText = "Du hast die lampe verkauft." +add;
					break;
				}
				GameData.current.isMessage=true;
				// Closes the device window and disables this component. OnDisable resets
				// makeTheLampMenue, and additionalQuestion is cleared here.
				GetComponent<GUI_DeviceScreen>().windowIsOpen=false;
				GetComponent <GUI_LampChoice_Inventory>().enabled=false;  
				additionalQuestion=false;
			}
			GUILayout.EndVertical ();
			GUILayout.BeginVertical ();
			// Thumbs-down leaves the sale and goes back to the place/sell/cancel dialog.
			if (GUI.Button (new Rect (GameData.paddingSettingsWindow + width / 2, height / 2, width / 2 - 2 * GameData.paddingSettingsWindow, height / 2), (Texture)GetComponent<GameGUI>().buttonDaumenRunter)) {
				GetComponent<Script_AudioEffectManager> ().PlayAnAudioEffect (3);
				additionalQuestion=false;
			}
			GUILayout.EndVertical ();
			GUILayout.EndHorizontal ();
			GUILayout.EndArea ();
		
		}


    }
    /// <summary>
    /// Instantiates the first shop prefab whose device name, power and light type all equal the
    /// given inventory record. It places the instance at a scene marker and parents it under the
    /// player's lamp container. It then writes a device into the current roof or room slot and sets
    /// the placement message. If no prefab matches, nothing is instantiated and no message is set.
    /// </summary>
    public void makeANewLamp(Device device)
    {
        foreach (GameObject shopDevice in GetComponent<GUI_LampChoice_Shop>().lampList)
        {
            if (device.deviceName == shopDevice.GetComponent<Script_Device>().device.deviceName &&
                device.devicePower == shopDevice.GetComponent<Script_Device>().device.devicePower &&
                device.lightSettings.lightType == shopDevice.GetComponent<Script_Device>().device.lightSettings.lightType)
            {
                GameObject go;
                // Roof-space lamps are placed at the markerBotDevice object, all others at
                // markerBotPot. Both markers are found by name in the scene, and every direct
                // child of the instance is activated.
                if (shopDevice.GetComponent<Script_Device>().device.deviceRoomSpace == DeviceRoomSpace.RoofSpace)
                {
                    go = Instantiate(shopDevice, GameObject.Find("markerBotDevice").transform.position, GameObject.Find("markerBotDevice").transform.rotation) as GameObject;
                    foreach (Transform t in go.transform)
                    {
                        t.gameObject.SetActive(true);
                    }
                }

                else
                {
                    go = Instantiate(shopDevice, GameObject.Find("markerBotPot").transform.position, GameObject.Find("markerBotPot").transform.rotation) as GameObject;
                    foreach (Transform t in go.transform)
                    {
                        t.gameObject.SetActive(true);
                    }
                }
				makeThePath ();
				go.transform.parent = goPath.transform;
                go.tag = "Untagged";
                go.name = shopDevice.GetComponent<Script_Device>().device.deviceName;
                // The slot number is stamped both on the instance's device and on the slot's
                // stored device, so scene object and saved room data agree on where the lamp sits.
                go.GetComponent<Script_Device>().device.roomSpaceNumberPlacing = GameData.current.actualRoomSpaceNumber;
                go.GetComponent<Script_Device>().deviceImage = shopDevice.GetComponent<Script_Device>().deviceImage;
                if (shopDevice.GetComponent<Script_Device>().device.deviceRoomSpace == DeviceRoomSpace.RoofSpace)
                {
                    // The slot receives what DeviceManager.DeepCopyDevice returns for the
                    // instance's device, not the inventory record passed in.
                    GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roofspace[GameData.current.actualRoomSpaceNumber].device = DeviceManager.DeepCopyDevice(go.GetComponent<Script_Device>().device);
                    GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].roomSpaceObject = RoomSpaceObject.device;
                    GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roofspace[GameData.current.actualRoomSpaceNumber].device.roomSpaceNumberPlacing = GameData.current.actualRoomSpaceNumber;
                }
                else if (shopDevice.GetComponent<Script_Device>().device.deviceRoomSpace == DeviceRoomSpace.RoomSpace)
                {
                    GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].device = DeviceManager.DeepCopyDevice(go.GetComponent<Script_Device>().device);
                    GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].roomSpaceObject = RoomSpaceObject.device;
                    GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].device.roomSpaceNumberPlacing = GameData.current.actualRoomSpaceNumber;
                }
                // When the passed record has a timer whose deviceName is not a single space, that
                // timer reference is cleared on the record.
                if (device.Timer != null && device.Timer.deviceName != " ")
				{
					device.Timer=null;
                }

				switch (GameData.language) {
				case Language.EN:
					GameData.messageText = "The lamp is on her place.";
					break;
				case Language.DE:
					GameData.messageText = "Die Lampe ist an ihrem Platz.";
					break;
				}
				GameData.current.isMessage=true;
				// Stops after the first matching prefab, so one call places at most one lamp.
				break;
            }
        }
    }

    #endregion        
        
}
