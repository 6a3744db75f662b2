/*
 * Draws an immediate-mode GUI window that lists the irrigation devices in the active player's
 * inventory, and lets the player install the chosen one into the current room space or sell it.
 * OnGUI acts as a three-state screen driven by two flags: the list (makeTheIrrigationMenue false),
 * the install/sell/cancel choice (makeTheIrrigationMenue true, additionalQuestion false), and the
 * sell confirmation (both true). Each inventory entry is matched by deviceName against the prefabs
 * in the sibling GUI_IrrigationChoice_Shop's irrigationList, which supplies the images, German
 * names, manufacturer data and descriptions. Installing goes through makeANewIrrigation, which
 * clones the matching prefab under the container found or created in Start, so Start must have run
 * first. It stores a deep copy in the save data for the current apartment, room and room space.
 */
using UnityEngine;

public class GUI_IrrigationChoice_Inventory : MonoBehaviour
{
    [Header("Required - GFX")]
    public GUISkin	mySkin;
    /// <summary>
    /// Skin used only for the sell confirmation state.
    /// </summary>
    public GUISkin myInfoSkin;

    [Header("Required - Game Data")]
	Vector2 scrollPositionIrrigationChoice;
	
	/// <summary>
	/// Container under the active player, named after DeviceType.irrigation; makeANewIrrigation
	/// parents every installed clone to it.
	/// </summary>
	GameObject goPath = null;

	/// <summary>
	/// True once a list entry was pressed; switches OnGUI from the list to the install/sell choice.
	/// </summary>
	bool makeTheIrrigationMenue=false;
	/// <summary>
	/// True while the sell confirmation is shown; only takes effect together with
	/// makeTheIrrigationMenue.
	/// </summary>
	bool additionalQuestion=false;
	/// <summary>
	/// Index into inventory.irrigation of the pressed entry, read by the install and sell branches
	/// until that entry is removed.
	/// </summary>
	int theChoice=0;

    [Header("Images Infoscreen-Device")]
    public Texture2D waterStockImage = null;
    public Texture2D waterIntensityImage = null;

    /// <summary>
    /// Prefab matched for the row being drawn. It is only reset inside the list loop, so after a
    /// press breaks that loop it keeps the chosen row's prefab, which the choice state reads for
    /// its button texts.
    /// </summary>
    GameObject go;
	
	/// <summary>
	/// Resets only the list/choice flag, so the next enable starts at the list; additionalQuestion
	/// is cleared by the sell branches instead.
	/// </summary>
	void OnDisable()
	{
		makeTheIrrigationMenue=false;
	}
	
	/// <summary>
	/// Reuses an existing child with the irrigation name so repeated Starts don't add a second
	/// container.
	/// </summary>
	void Start()
	{
		if(!GameData.activePlayer.transform.Find(DeviceType.irrigation.ToString()))
		{
			goPath = new GameObject();
			goPath.name = DeviceType.irrigation.ToString();
			goPath.transform.parent = GameData.activePlayer.transform;
		}
		else
		{
			goPath = GameData.activePlayer.transform.Find(DeviceType.irrigation.ToString()).gameObject;
		}
	}

	/// <summary>
	/// Only the first touch and only its Moved phase count. Touch y grows upward, so dragging a
	/// finger up raises the scroll offset and brings later entries into view.
	/// </summary>
	void Update()
	{
		if(Input.touches.Length>0)
		{
			Touch touch = Input.touches[0];
			if(touch.phase == TouchPhase.Moved)
			{
				scrollPositionIrrigationChoice.y+=touch.deltaPosition.y* GameData.current.scrollSpeedSrollviews;
			}
		}
	}
	
	void OnGUI()
	{
		// GUI.skin is global, so it is set again on every OnGUI call.
		GUI.skin = mySkin;
		// List state: one row per inventory irrigation device.
		if(!makeTheIrrigationMenue)
		{
			// Box is three quarters of the width and six tenths of the height, vertically centred;
			// on 1920x1080 that is 1440x648 with its top at 540-324=216.
			float boxWidthIrrigationChoice = (Screen.width/4f)*3f;
			float boxHeightIrrigationChoice = (Screen.height/10f)*6f;
			float boxPaddingPosition = GameData.paddingSettingsWindow;
			GUI.Box(new Rect(boxPaddingPosition,Screen.height/2-boxHeightIrrigationChoice/2,boxWidthIrrigationChoice,boxHeightIrrigationChoice),string.Empty);
			// The box starts at one padding from the left, so the area starts at two paddings and
			// is inset by one padding on each side.
			GUILayout.BeginArea(new Rect(2*boxPaddingPosition,Screen.height/2-boxHeightIrrigationChoice/2+boxPaddingPosition,boxWidthIrrigationChoice-2*boxPaddingPosition,boxHeightIrrigationChoice-2*boxPaddingPosition));
			scrollPositionIrrigationChoice = GUILayout.BeginScrollView(scrollPositionIrrigationChoice,GUILayout.Width(boxWidthIrrigationChoice-2*boxPaddingPosition),GUILayout.Height(boxHeightIrrigationChoice-2*boxPaddingPosition));
			for (int i = 0; i < GameData.current.activePlayerData.inventory.irrigation.Count; i++)
			{
				// First prefab whose device name equals the inventory entry's name wins; power is
				// not compared here.
				go = null;
				foreach(GameObject temp in GetComponent<GUI_IrrigationChoice_Shop>().irrigationList)
				{
					if(GameData.current.activePlayerData.inventory.irrigation[i].deviceName == temp.GetComponent<Script_Device>().device.deviceName)
					{
						go= temp;
						break;
					}
				}		
				
				GUILayout.BeginHorizontal();
                // The image is a button only while no choice is pending; otherwise it is drawn as
                // a plain label of the same size.
                if (!makeTheIrrigationMenue && !additionalQuestion)
                {
                    if (GUILayout.Button(go.GetComponent<Script_Device>().deviceImage, GUILayout.Width(boxWidthIrrigationChoice / 3), GUILayout.Height(boxWidthIrrigationChoice / 3)))
                    {
                        GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(Script_AudioEffectManager.AudioEffect.Buttonclick);
                        // Remembers the row, switches state, and closes the horizontal group
                        // opened above before leaving the loop, so the open groups match the
                        // EndScrollView and EndArea that still follow.
                        theChoice = i;
                        makeTheIrrigationMenue = true;
                        GUILayout.EndHorizontal();
                        break;
                    }
                }
                else
                {
                    GUILayout.Label(go.GetComponent<Script_Device>().deviceImage, GUILayout.Width(boxWidthIrrigationChoice / 3), GUILayout.Height(boxWidthIrrigationChoice / 3));
                }

                // Text column takes half the box width beside the image, which takes a third.
                GUILayout.BeginVertical(GUILayout.Width(boxWidthIrrigationChoice-boxWidthIrrigationChoice / 2));

                // English shows the inventory entry's name, German the prefab's nameDE; both show
                // the power rounded to whole watts. The money line is a quarter of price and
                // harvest points, the same quarter paid out when selling.
                switch (GameData.language)
                {
                    case Language.EN:
                        {
                            GUILayout.Label(GameData.current.activePlayerData.inventory.irrigation[i].deviceName + " " + GameData.current.activePlayerData.inventory.irrigation[i].devicePower.ToString("0") + " W",GameData.current.style);
                            GUILayout.Label(GUIFunctions.makeShorterMoneyStringSelling(GameData.current.activePlayerData.inventory.irrigation[i].price / 4f, GameData.current.activePlayerData.inventory.irrigation[i].harvestPoints / 4f));
                            break;
                        }
                    case Language.DE:
                        {
							GUILayout.Label(go.GetComponent<Script_Device>().nameDE + " " + GameData.current.activePlayerData.inventory.irrigation[i].devicePower.ToString("0") + " W",GameData.current.style);
                            GUILayout.Label(GUIFunctions.makeShorterMoneyStringSelling(GameData.current.activePlayerData.inventory.irrigation[i].price / 4f, GameData.current.activePlayerData.inventory.irrigation[i].harvestPoints / 4f));
                            break;
                        }
                    
                }
                // Manufacturer block, framed by two dividers, only for devices with a
                // manufacturer.
                if (go.GetComponent<Script_Device>().deviceManufacturer != DeviceManufacturer.none)
                {
                    GUILayout.Space(GameData.buttonSmall / 4f);
                    GUILayout.BeginHorizontal();
                    // Divider width is two thirds of the box minus one small-button size.
                    GUILayout.Label(GetComponent<GUI_ApartmentScreen>().dividerTexture, GameData.current.style, GUILayout.Height(GameData.paddingSettingsWindow), GUILayout.Width(boxWidthIrrigationChoice / 3 * 2 - GameData.buttonSmall));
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
                        // The logo is clickable only with a non-empty URL and linkLogo set;
                        // otherwise it is a plain label.
                        if (go.GetComponent<Script_Device>().URL != string.Empty && go.GetComponent<Script_Device>().linkLogo)
                        {
                            if (GUILayout.Button(go.GetComponent<Script_Device>().Logo, GameData.current.style, GUILayout.Height(GameData.buttonSmall / 2)))
                            {
                                Application.OpenURL(go.GetComponent<Script_Device>().URL);
                            }
                        }
                        else
                        {
                            GUILayout.Label(go.GetComponent<Script_Device>().Logo, GameData.current.style, GUILayout.Height(GameData.buttonSmall / 2));
                        }
                        GUILayout.EndVertical();
                    }
                    if (go.GetComponent<Script_Device>().showToProductButton)
                    {
                        GUILayout.BeginVertical();
                        // The product button appears only with a non-empty productURL; it reuses
                        // the information-button texture from GUI_RoomScreen.
                        if (go.GetComponent<Script_Device>().productURL != string.Empty && go.GetComponent<Script_Device>().showToProductButton)
                        {
                            if (GUILayout.Button(GetComponent<GUI_RoomScreen>().informationButtonOff, GameData.current.style, GUILayout.Height(GameData.buttonSmall / 2)))
                            {
                                Application.OpenURL(go.GetComponent<Script_Device>().productURL);
                            }
                        }
                        GUILayout.EndVertical();
                    }
                    GUILayout.EndHorizontal();

                    GUILayout.Space(GameData.paddingSettingsWindow);
                    GUILayout.BeginHorizontal();
                    GUILayout.Label(GetComponent<GUI_ApartmentScreen>().dividerTexture, GameData.current.style, GUILayout.Height(GameData.paddingSettingsWindow), GUILayout.Width(boxWidthIrrigationChoice / 3 * 2 - GameData.buttonSmall));
                    GUILayout.EndHorizontal();
                }
				GUILayout.Space(GameData.paddingSettingsWindow);
				// Description in the current language, below the name and price column.
				switch (GameData.language)
				{
				case Language.EN:
					{
						GUILayout.BeginHorizontal();
						GUILayout.Label(go.GetComponent<Script_Device>().description);
						GUILayout.EndHorizontal();
						break;
					}
				case Language.DE:
					{
						GUILayout.BeginHorizontal();
						GUILayout.Label(go.GetComponent<Script_Device>().descriptionDE);
						GUILayout.EndHorizontal();
						break;
					}
				}
                GUILayout.EndVertical();
                GUILayout.EndHorizontal();

                // Stats row: maximal water stock in litres and water intensity in ml/h, both
                // formatted without decimals.
                GUILayout.Space(GameData.buttonSmall/2);
                GUILayout.BeginHorizontal();
            
                GUILayout.BeginVertical(GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall));
                GUILayout.Label(waterStockImage, GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall));
                GUILayout.EndVertical();
                GUILayout.BeginVertical();
                GUILayout.Label(GameData.current.activePlayerData.inventory.irrigation[i].waterSupply.maximalWaterStock.ToString("0") + " l");
                GUILayout.EndVertical();

                GUILayout.BeginVertical(GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall));
                GUILayout.Label(waterIntensityImage, GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall));
                GUILayout.EndVertical();
                GUILayout.BeginVertical();
                GUILayout.Label(GameData.current.activePlayerData.inventory.irrigation[i].irrigationSettings.WaterIntensity.ToString("0") + " ml/h");
                GUILayout.EndVertical();

                GUILayout.EndHorizontal();
                // Vertical gap of one eighth of the screen height between rows, none after the
                // last.
                if (i < GameData.current.activePlayerData.inventory.irrigation.Count - 1)
                {
                    GUILayout.Space(Screen.height / 8);
                }				
			}
			// Also reached after a row press breaks the loop, closing the scroll view and area for
			// that frame.
			GUILayout.EndScrollView();
			GUILayout.EndArea();
		}
		else if(!additionalQuestion)
		{
			GUI.skin = mySkin;
			
			// Half the width by a third of the height, centred; on 1920x1080 that is 960x360 at
			// (480,360).
			float boxWidthIrrigationChoice = (Screen.width/2);
			float boxHeightIrrigationChoice = (Screen.height/3);
			float boxPaddingPosition = GameData.paddingSettingsWindow;
			
			// The background box is shifted up and left by one padding and is two paddings taller
			// than the button area.
			GUI.Box(new Rect(Screen.width/2-boxWidthIrrigationChoice/2-boxPaddingPosition,Screen.height/2-boxHeightIrrigationChoice/2-boxPaddingPosition,boxWidthIrrigationChoice,boxHeightIrrigationChoice+2*boxPaddingPosition),string.Empty);
								
			// GUI.Button rectangles below are relative to this area, not to the screen.
			Rect rectXIrrigationChoice = new Rect(Screen.width/2-boxWidthIrrigationChoice/2,Screen.height/2-boxHeightIrrigationChoice/2,boxWidthIrrigationChoice,boxHeightIrrigationChoice);
			GUILayout.BeginArea(rectXIrrigationChoice);				

			// Reused as the label for all three buttons.
			string text = string.Empty;;
			switch (GameData.language)
			{
			case Language.EN:
				{
					text = "Install " + go.GetComponent<Script_Device>().device.deviceName;
					break;
				}
			case Language.DE:
				{
					text = "Installiere " + go.GetComponent<Script_Device>().nameDE;
					break;
				}
			}
			// Install button in the top-left half of the area.
			if(GUI.Button(new Rect(0,0,boxWidthIrrigationChoice/2-2*boxPaddingPosition,boxHeightIrrigationChoice/2),text))
			{
				GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(Script_AudioEffectManager.AudioEffect.Confirm);
				
				// isSpecialPot blocks the install with a message; isAlreadyDevice means the target
				// slot is taken and deviceTemp holds the occupant.
				bool isAlreadyDevice=false;
				bool isSpecialPot=false;
                Device deviceTemp = null;

				// Roof devices use the roofspace slot with the same actualRoomSpaceNumber as the
				// roomspace array.
				if(GameData.current.activePlayerData.inventory.irrigation[theChoice].deviceRoomSpace == DeviceRoomSpace.RoofSpace
				   && GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roofspace[GameData.current.actualRoomSpaceNumber].device!=null)
				{
					isAlreadyDevice=true;
					deviceTemp = GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roofspace[GameData.current.actualRoomSpaceNumber].device;
				}
				
				// Pot devices need a pot of type autoIrrigatedPot; a missing pot or any other type
				// sets isSpecialPot.
				if(GameData.current.activePlayerData.inventory.irrigation[theChoice].deviceRoomSpace == DeviceRoomSpace.Pot)
				{
					if(GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].pot==null || GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].pot.potType!=PotType.autoIrrigatedPot)
					{
						isSpecialPot=true;
					}
					else
					{
						// Within an auto-irrigated pot, the slot only counts as taken if potDevice
						// exists and its type is not none.
						if(GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].pot.potDevice!=null &&
						   GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].pot.potDevice.deviceType != DeviceType.none)
						{
							isAlreadyDevice=true;
							deviceTemp = GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].pot.potDevice;
						}
					}
				}
				
				// Free slot: install. Taken slot without a timer: remove the old device, then
				// install. Taken slot with a timer: message only, nothing changes.
				if(!isSpecialPot)
				{
					if(!isAlreadyDevice)
					{
						// The entry is read by makeANewIrrigation before RemoveAt; removing first
						// would shift indices so theChoice would point at another device or past
						// the list end.
						makeANewIrrigation(GameData.current.activePlayerData.inventory.irrigation[theChoice]);
						GameData.current.activePlayerData.inventory.irrigation.RemoveAt(theChoice);
					}
					else
					{
						// Replacement is allowed only when the old device has no Timer attached.
						if(deviceTemp.Timer==null)
						{
                            DeviceManager.KillTheDevice(deviceTemp);
							makeANewIrrigation(GameData.current.activePlayerData.inventory.irrigation[theChoice]);
							GameData.current.activePlayerData.inventory.irrigation.RemoveAt(theChoice);
						}
						else
						{
							switch (GameData.language)
							{
							case Language.EN:
								{
									GameData.messageText = "Remove the timer before.";
                                    GameData.current.isMessage = true;
									break;
								}
							case Language.DE:
								{
									GameData.messageText = "Entferne vorher den Timer.";
                                    GameData.current.isMessage = true;
                                    break;
								}
							}
						}
					}
				}
				else
				{
					// Shown when a pot device has no auto-irrigated pot; the inventory is left
					// unchanged.
					switch (GameData.language)
					{
					case Language.EN:
						{
							GameData.messageText = "This device need a special pot!";
							break;
						}
					case Language.DE:
						{
							GameData.messageText = "Das Gerät braucht einen speziellen Topf!";
                            break;
						}
					}
                    GameData.current.isMessage = true;
                }
				
				// Whatever the outcome, the pot and device windows close and this component
				// disables itself; OnDisable then clears the flag as well.
				GetComponent<GUI_PotScreen>().windowIsOpen=false;
				GetComponent<GUI_DeviceScreen>().windowIsOpen=false;
				this.enabled=false;
				
				makeTheIrrigationMenue=false;
			}
			
			switch (GameData.language)
			{
			case Language.EN:
				{
					text = "Sell " + go.GetComponent<Script_Device>().device.deviceName;
					break;
				}
			case Language.DE:
				{
					text = "Verkaufe " + go.GetComponent<Script_Device>().nameDE;
					break;
				}
			}
			// Only switches to the confirmation state; the sale itself happens there.
			if(GUI.Button(new Rect(boxWidthIrrigationChoice/2,0,boxWidthIrrigationChoice/2-2*boxPaddingPosition,boxHeightIrrigationChoice/2),text))
			{
				additionalQuestion=true;
			}
			
			switch (GameData.language)
			{
			case Language.EN:
				{
					text = "Break";
					break;
				}
			case Language.DE:
				{
					text = "Abbruch";
					break;
				}
			}
			// Cancel spans the lower half at full width and returns to the list without changing
			// data.
			if(GUI.Button(new Rect(0,boxHeightIrrigationChoice/2+boxPaddingPosition,boxWidthIrrigationChoice-2*boxPaddingPosition,boxHeightIrrigationChoice/2-boxPaddingPosition),text))
			{
				GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(Script_AudioEffectManager.AudioEffect.Cancel);
				makeTheIrrigationMenue=false;
			}
			GUILayout.EndArea();
		}
		else
		{
			// Sell confirmation state, drawn with the info skin.
			GUI.skin = myInfoSkin;
			float boxWidthIrrigationChoice = (Screen.width/2f);
			float boxHeightIrrigationChoice = (Screen.height/3f);
			Rect rectXIrrigationChoice = new Rect(Screen.width/2-boxWidthIrrigationChoice/2,Screen.height/2-boxHeightIrrigationChoice/2,boxWidthIrrigationChoice,boxHeightIrrigationChoice);
			GUILayout.BeginArea(rectXIrrigationChoice);
			
			GUILayout.BeginHorizontal();

            switch (GameData.language)
            {
                case Language.EN:
                    {
                        // Shows the same quarter of price and harvest points that the list shows.
                        GUILayout.Label("Sell for " + GUIFunctions.makeShorterMoneyStringSelling(GameData.current.activePlayerData.inventory.irrigation[theChoice].price / 4f, GameData.current.activePlayerData.inventory.irrigation[theChoice].harvestPoints / 4f), GameData.current.stylePurchase);
                        break;
                    }
                case Language.DE:
                    {
						GUILayout.Label("Für " + GUIFunctions.makeShorterMoneyStringSelling(GameData.current.activePlayerData.inventory.irrigation[theChoice].price / 4f, GameData.current.activePlayerData.inventory.irrigation[theChoice].harvestPoints / 4f) + " verkaufen?", GameData.current.stylePurchase);
                        break;
                    }
            }

			GUILayout.BeginVertical();

			// Absolute GUI.Button inside the area: thumbs-up in the lower-left half.
			if(GUI.Button(new Rect(GameData.paddingSettingsWindow,boxHeightIrrigationChoice/2,boxWidthIrrigationChoice/2-2*GameData.paddingSettingsWindow,boxHeightIrrigationChoice/2),GetComponent<GameGUI>().buttonDaumenHoch))
			{
				GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(Script_AudioEffectManager.AudioEffect.Confirm);
				
				// Payout is a quarter of the price plus whatever PlayerManager.GetPlayerVkRabatt
				// returns for that quarter; a price of 200 gives 50 plus the bonus for 50. Harvest
				// points follow the same rule.
				GameData.current.activePlayerData.money +=GameData.current.activePlayerData.inventory.irrigation[theChoice].price / 4f + PlayerManager.GetPlayerVkRabatt(GameData.current.activePlayerData.inventory.irrigation[theChoice].price / 4f);
				GameData.current.activePlayerData.harvestpoints +=GameData.current.activePlayerData.inventory.irrigation[theChoice].harvestPoints / 4f + PlayerManager.GetPlayerVkRabatt(GameData.current.activePlayerData.inventory.irrigation[theChoice].harvestPoints / 4f);
				string verkaufStatInfoText = string.Empty;
                // When SetPlayerVerkaufStat reports true, the stat gain is appended to the sale
                // message.
                if (PlayerManager.SetPlayerVerkaufStat(0.01f))
                {
                    switch (GameData.language)
                    {
                        case Language.EN:
                            {
                                verkaufStatInfoText = "You get + 0.01 Selling";
                                break;
                            }
                        case Language.DE:
                            {
                                verkaufStatInfoText = "Du bekommst +0.01 Verkauf";
                                break;
                            }
                    }
                }
                // Removed only after both amounts were read through theChoice.
                GameData.current.activePlayerData.inventory.irrigation.RemoveAt(theChoice);

				switch (GameData.language)
                {
                    case Language.EN:
                        {
						GameData.messageText = "The irrigation was sold." + verkaufStatInfoText;
                            break;
                        }
                    case Language.DE:
                        {
						GameData.messageText = "Du hast die Bewässerung verkauft." + verkaufStatInfoText;
                            break;
                        }
                }
                GameData.current.isMessage = true;

				// Closes the related windows and disables this component, which also resets the
				// list flag via OnDisable.
				GetComponent<GUI_PotScreen>().windowIsOpen=false;
				GetComponent<GUI_DeviceScreen>().windowIsOpen=false;
				this.enabled=false;
				additionalQuestion=false;
			}
			
			GUILayout.EndVertical();
			
			GUILayout.BeginVertical();			
			// Thumbs-down clears only additionalQuestion, so the choice state shows again.
			if(GUI.Button(new Rect(GameData.paddingSettingsWindow+boxWidthIrrigationChoice/2,boxHeightIrrigationChoice/2,boxWidthIrrigationChoice/2-2*GameData.paddingSettingsWindow,boxHeightIrrigationChoice/2),GetComponent<GameGUI>().buttonDaumenRunter))
			{	
				GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(Script_AudioEffectManager.AudioEffect.Cancel);
				additionalQuestion=false;
			}
			
			GUILayout.EndVertical();
			GUILayout.EndHorizontal();
			GUILayout.EndArea();
		}
	}
	
	/// <summary>
	/// Finds the prefab whose name and power both match, clones it at a scene marker under goPath
	/// and writes a deep copy into the save data for the current slot. Only the first match is
	/// handled; with no match nothing happens.
	/// </summary>
	public void makeANewIrrigation(Device device)
	{
		foreach(GameObject temp in GetComponent<GUI_IrrigationChoice_Shop>().irrigationList)
		{
			if(device.deviceName == temp.GetComponent<Script_Device>().device.deviceName && device.devicePower == temp.GetComponent<Script_Device>().device.devicePower)
			{
				GameObject device4m;
				
				// Roof devices are placed at the "markerBotDevice" object, all others at
				// "markerBotPot", both looked up by name in the scene.
				if(temp.GetComponent<Script_Device>().device.deviceRoomSpace == DeviceRoomSpace.RoofSpace)
				{
					device4m = (GameObject)Instantiate(temp,GameObject.Find("markerBotDevice").transform.position,GameObject.Find("markerBotDevice").transform.rotation);
					// Activates only the direct children of the clone, not deeper descendants.
					foreach(Transform child in device4m.transform)
					{
						child.gameObject.SetActive(true);
					}
				}
				else
				{
						device4m = (GameObject)Instantiate(temp,GameObject.Find("markerBotPot").transform.position,GameObject.Find("markerBotPot").transform.rotation);
					foreach(Transform child in device4m.transform)
					{
						child.gameObject.SetActive(true);
					}
				}
				
				device4m.transform.parent = goPath.transform;
				// The clone drops the prefab's tag and takes the device name, without a "(Clone)"
				// suffix.
				device4m.tag = "Untagged";
				device4m.name = temp.GetComponent<Script_Device>().device.deviceName;
				
				// Stores the slot index on the scene instance and copies the prefab's image onto
				// it.
				device4m.GetComponent<Script_Device>().device.roomSpaceNumberPlacing = GameData.current.actualRoomSpaceNumber;
				device4m.GetComponent<Script_Device>().deviceImage = temp.GetComponent<Script_Device>().deviceImage;
				
				if(temp.GetComponent<Script_Device>().device.deviceRoomSpace == DeviceRoomSpace.RoofSpace)
				{
                    // The save data gets a deep copy, so the scene instance and the saved device
                    // are separate objects; the room space is marked as holding a device.
                    GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roofspace[GameData.current.actualRoomSpaceNumber].device = DeviceManager.DeepCopyDevice(device4m.GetComponent<Script_Device>().device);
                    GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].roomSpaceObject = RoomSpaceObject.device;
                    GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roofspace[GameData.current.actualRoomSpaceNumber].device.roomSpaceNumberPlacing = GameData.current.actualRoomSpaceNumber;
				}
				
				if(temp.GetComponent<Script_Device>().device.deviceRoomSpace == DeviceRoomSpace.Pot)
				{
					// The install button checks the pot type before calling. If it is not
					// auto-irrigated here, the message is set and break leaves the loop before the
					// success message; the clone made above stays under goPath.
					if(GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].pot.potType==PotType.autoIrrigatedPot )
					{
                        GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].pot.potDevice = DeviceManager.DeepCopyDevice(device4m.GetComponent<Script_Device>().device);
                        // The device lives inside the pot, so the room space stays marked as
                        // holding a pot.
                        GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].roomSpaceObject = RoomSpaceObject.pot;
                        GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].pot.potDevice.roomSpaceNumberPlacing = GameData.current.actualRoomSpaceNumber;
					}
					else
					{
						GameData.messageText = "You need a Autopot!";
                        GameData.current.isMessage = true;
                        break;
					}
				}
				
				// Clears the Timer on the passed-in inventory Device, not on the copies stored
				// above, unless the timer's name is a single space.
				if(device.Timer!=null && device.Timer.deviceName!=" ")
				{device.Timer =null;}
				
				switch (GameData.language)
				{
				case Language.EN:
					{
						GameData.messageText = "The irrigation is on her place.";
						break;
					}
				case Language.DE:
					{
						GameData.messageText = "Die Bewässerung ist auf ihrem Platz.";
						break;
					}
				}
                GameData.current.isMessage = true;
                GameData.current.isMessage = true;

                // Stops after the first matching prefab so only one device is installed.
                break;
			}
		}
	}
}
