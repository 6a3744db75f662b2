/*
 * An on-screen GUI panel that lists the fans in the active player's inventory and lets the player
 * place one into the current room or roof slot, or sell it. OnGUI runs a three-step flow driven by
 * makeTheFanMenue and additionalQuestion: the scrollable list, then a place/sell/cancel popup,
 * then a sell confirmation. theChoice and go carry the picked entry across frames. Each entry's
 * picture, texts and links come from the prefab in GUI_FanChoice_Shop.fanList with the same
 * deviceName. Start finds or creates the parent object that makeANewFan puts placed fans under,
 * and Update lets touch drags scroll the list.
 */
using UnityEngine;

public class GUI_FanChoice_Inventory : MonoBehaviour {
	
	[Header("Required - GFX")]
	public GUISkin mySkin;
	public GUISkin myInfoSkin;
	[Header("Required - Game Data")]
	Vector2 scrollPositionFanChoice;
	/// <summary>
	/// Parent for fans spawned by makeANewFan. It is only assigned in Start, so placing a fan needs
	/// Start to have run first.
	/// </summary>
	GameObject goPath;
	/// <summary>
	/// Becomes true once a list entry is clicked. It switches OnGUI from the list to the place/sell
	/// popup.
	/// </summary>
	bool makeTheFanMenue = false;
	/// <summary>
	/// Becomes true when Sell is pressed in the popup. OnGUI then shows the confirmation, so this
	/// is only set while makeTheFanMenue is also true.
	/// </summary>
	bool additionalQuestion = false;
	/// <summary>
	/// Index into inventory.fan picked in the list. Place and sell both read it on later frames, so
	/// the inventory must not be reordered while the popup is open.
	/// </summary>
	int theChoice;
	[Header("Images Infoscreen-Device")]
	public Texture2D windImage;
	public Texture2D coolingImage;
	public Texture2D humidifiingImage;
	public Texture2D loudnessImage;
	public Texture2D filterImage;

	/// <summary>
	/// Shop prefab found for the current list entry. After a click the loop breaks at that entry,
	/// so the popup branches keep reading the prefab that matches theChoice.
	/// </summary>
	GameObject go;	

	/// <summary>
	/// Clearing both flags makes the panel reopen on the list, not halfway through a popup,
	/// whenever this component is disabled, including by CloseAllWindows.
	/// </summary>
	void OnDisable(){
		makeTheFanMenue = false;
		additionalQuestion = false;
	}

	/// <summary>
	/// Start runs once per component, so goPath stays bound to the player that was active at that
	/// moment. A child named after DeviceType.fan is reused if it exists, otherwise it is created.
	/// </summary>
	void Start () {
		if(!GameData.activePlayer.transform.Find(DeviceType.fan.ToString())) {
			goPath = new GameObject();
			goPath.name = DeviceType.fan.ToString();
			goPath.transform.parent = GameData.activePlayer.transform;
		}
		else {
			goPath = GameData.activePlayer.transform.Find(DeviceType.fan.ToString()).gameObject;
		}
	}

	/// <summary>
	/// Only the first touch counts, and only while it is moving. For example, a delta y of 10 with
	/// a scroll speed of 2 moves the list offset by 20.
	/// </summary>
	void Update () {
		if (Input.touchCount > 0)
		{
			Touch touch = Input.touches[0];
			if(touch.phase == TouchPhase.Moved){
				scrollPositionFanChoice.y += touch.deltaPosition.y * GameData.current.scrollSpeedSrollviews;
			}
		}
	}

	/// <summary>
	/// OnGUI can run several times per frame for layout and repaint events. Every Begin call must
	/// meet its End in the same pass, or Unity reports a layout mismatch.
	/// </summary>
	void OnGUI () {

		
		GUI.skin = mySkin;				

		// List view. It is shown until an entry is clicked.
		if(!makeTheFanMenue) {
			// On a 1920x1080 screen this gives a 1440x648 window whose top edge sits at 540 - 324
			// = 216.
			float windowWidth = Screen.width * 0.75f;
			float windowHeight = Screen.height * 0.6f;
			GUI.Box(new Rect(GameData.paddingSettingsWindow, Screen.height/2 - windowHeight / 2, windowWidth, windowHeight),"");
			
			// The layout area is inset by one padding inside the box, which itself starts one
			// padding from the left edge, hence 2 * padding for x.
			GUILayout.BeginArea(new Rect(2* GameData.paddingSettingsWindow, Screen.height/2 - windowHeight / 2 + GameData.paddingSettingsWindow, windowWidth - 2*GameData.paddingSettingsWindow, windowHeight - 2 * GameData.paddingSettingsWindow));	
			scrollPositionFanChoice = GUILayout.BeginScrollView(scrollPositionFanChoice, GUILayout.Width(windowWidth - 2*GameData.paddingSettingsWindow), GUILayout.Height(windowHeight - 2 * GameData.paddingSettingsWindow));
			for (int i = 0; i < GameData.current.activePlayerData.inventory.fan.Count; i++) {	
				// find the correct GO
				go = null;
				foreach(GameObject device in GetComponent<GUI_FanChoice_Shop>().fanList){
					if(GameData.current.activePlayerData.inventory.fan[i].deviceName == device.GetComponent<Script_Device>().device.deviceName) {
						go = device;
						break;
					}
				}
				
				GUILayout.BeginHorizontal();
				if(!makeTheFanMenue && !additionalQuestion){
					if(GUILayout.Button(go.GetComponent<Script_Device>().deviceImage,GUILayout.Width(windowWidth/3),GUILayout.Height(windowWidth / 3))){
						GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(0);
						// The picked index and the mode switch are stored here. The popup appears
						// on the next OnGUI pass.
						theChoice = i;
						makeTheFanMenue = true;
						// The horizontal group opened above is closed here because the break skips
						// the normal EndHorizontal at the end of the loop body.
						GUILayout.EndHorizontal();
						break;
					}
				}
				else {
					GUILayout.Label(go.GetComponent<Script_Device>().deviceImage,GUILayout.Width(windowWidth/3),GUILayout.Height(windowWidth / 3));
				}
				GUILayout.BeginVertical(GUILayout.Width(windowWidth - windowWidth / 2));
					switch(GameData.language) {
					case Language.EN:
						// The shown sale value is a quarter of price and harvestPoints. For
						// example, price 200 shows 50, the same amount the confirmation step pays
						// out.
						GUILayout.Label(GameData.current.activePlayerData.inventory.fan[i].deviceName + " " + GameData.current.activePlayerData.inventory.fan[i].devicePower.ToString("0") + " W",GameData.current.style);
						GUILayout.Label(GUIFunctions.makeShorterMoneyStringSelling((GameData.current.activePlayerData.inventory.fan[i].price / 4), (GameData.current.activePlayerData.inventory.fan[i].harvestPoints / 4)));
						break;
					case Language.DE:
						// The German branch takes its name from the prefab's nameDE, while the
						// English branch uses the inventory entry's deviceName.
						GUILayout.Label(go.GetComponent<Script_Device>().nameDE + " " + GameData.current.activePlayerData.inventory.fan[i].devicePower.ToString("0") + " W",GameData.current.style);
						GUILayout.Label(GUIFunctions.makeShorterMoneyStringSelling((GameData.current.activePlayerData.inventory.fan[i].price / 4), (GameData.current.activePlayerData.inventory.fan[i].harvestPoints / 4)));
						break;
					}
					// The manufacturer block, with its dividers, names, logo and product link, is
					// drawn only for devices that have a manufacturer set.
					if(go.GetComponent<Script_Device>().deviceManufacturer != DeviceManufacturer.none) {
						GUILayout.Space(GameData.buttonSmall / 4);
						GUILayout.BeginHorizontal();
							// The divider is two thirds of the window width minus one small
							// button. On a 1440-wide window with buttonSmall 100 that is 860.
							GUILayout.Label(GetComponent<GUI_ApartmentScreen>().dividerTexture,GameData.current.style,GUILayout.Height(GameData.paddingSettingsWindow),GUILayout.Width(windowWidth / 3 * 2 - GameData.buttonSmall));
						GUILayout.EndHorizontal();
						GUILayout.BeginHorizontal();
							GUILayout.BeginVertical();
								GUILayout.Label(go.GetComponent<Script_Device>().deviceManufacturerName,GameData.current.styleWhiteLeftSmall);
							GUILayout.EndVertical();
							GUILayout.BeginVertical();
								GUILayout.Label(go.GetComponent<Script_Device>().typeDesignation,GameData.current.styleWhiteLeftSmall);
							GUILayout.EndVertical();
							GUILayout.BeginVertical();
								GUILayout.Label(go.GetComponent<Script_Device>().typeAdditive,GameData.current.styleWhiteLeftSmall);
							GUILayout.EndVertical();
						GUILayout.EndHorizontal();
						GUILayout.Space(GameData.paddingSettingsWindow);
						GUILayout.BeginHorizontal();
						if(go.GetComponent<Script_Device>().Logo != null){
							GUILayout.BeginVertical();
							// The logo opens URL only when URL is non-empty and linkLogo is set.
							// Otherwise it is drawn as a plain label.
							if(go.GetComponent<Script_Device>().URL != string.Empty && go.GetComponent<Script_Device>().linkLogo){
								if(GUILayout.Button(go.GetComponent<Script_Device>().Logo,GameData.current.style,GUILayout.Height(GameData.buttonSmall / 2))){
									Application.OpenURL(go.GetComponent<Script_Device>().URL);
								}
							}
							else{
								GUILayout.Label(go.GetComponent<Script_Device>().Logo,GameData.current.style,GUILayout.Height(GameData.buttonSmall / 2));
							}
							GUILayout.EndVertical();
						}
						if(go.GetComponent<Script_Device>().showToProductButton){
							GUILayout.BeginVertical();
								// The product button uses GUI_RoomScreen's information texture and
								// opens productURL only when that string is non-empty.
								if(go.GetComponent<Script_Device>().productURL != string.Empty && go.GetComponent<Script_Device>().showToProductButton && GUILayout.Button(GetComponent<GUI_RoomScreen>().informationButtonOff, GameData.current.style,GUILayout.Height(GameData.buttonSmall / 2))){
									Application.OpenURL(go.GetComponent<Script_Device>().productURL);
								}
							GUILayout.EndVertical();
						}
						GUILayout.EndHorizontal();
						GUILayout.Space(GameData.paddingSettingsWindow);
						GUILayout.BeginHorizontal();
							GUILayout.Label(GetComponent<GUI_ApartmentScreen>().dividerTexture,GameData.current.style,GUILayout.Height(GameData.paddingSettingsWindow),GUILayout.Width(windowWidth / 3 * 2 - GameData.buttonSmall));
						GUILayout.EndHorizontal();
					}
					GUILayout.Space(GameData.paddingSettingsWindow);
					switch(GameData.language) {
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
				GUILayout.EndVertical();
				GUILayout.EndHorizontal();
				GUILayout.Space(GameData.buttonSmall / 2);
				GUILayout.BeginHorizontal();
					// Each stat icon and value is drawn only when its value is above zero, so
					// zero-valued stats take no space in the row.
					if(GameData.current.activePlayerData.inventory.fan[i].fanSettings.windIntensity > 0) {
						GUILayout.BeginVertical(GUILayout.Width(GameData.buttonSmall),GUILayout.Height(GameData.buttonSmall));
							GUILayout.Label(windImage,GUILayout.Width(GameData.buttonSmall),GUILayout.Height(GameData.buttonSmall));
						GUILayout.EndVertical();
						GUILayout.BeginVertical();
							GUILayout.Label(GameData.current.activePlayerData.inventory.fan[i].fanSettings.windIntensity.ToString("0.00") + " mph", GUILayout.Width(GameData.buttonSmall * 2));
						GUILayout.EndVertical();
					}
					if(GameData.current.activePlayerData.inventory.fan[i].fanSettings.coolingEffectTempRoomspace > 0) {
						GUILayout.BeginVertical(GUILayout.Width(GameData.buttonSmall),GUILayout.Height(GameData.buttonSmall));
							GUILayout.Label(coolingImage,GUILayout.Width(GameData.buttonSmall),GUILayout.Height(GameData.buttonSmall));
						GUILayout.EndVertical();
						GUILayout.BeginVertical();
							GUILayout.Label(GameData.current.activePlayerData.inventory.fan[i].fanSettings.coolingEffectTempRoomspace.ToString("0.00") + " °C");
						GUILayout.EndVertical();
					}
					// The humidity figure comes from humidifierSettings on the fan entry, not from
					// fanSettings.
					if(GameData.current.activePlayerData.inventory.fan[i].humidifierSettings.floatingWaterIntensityRoomspace > 0) {
						GUILayout.BeginVertical(GUILayout.Width(GameData.buttonSmall),GUILayout.Height(GameData.buttonSmall));
							GUILayout.Label(humidifiingImage,GUILayout.Width(GameData.buttonSmall),GUILayout.Height(GameData.buttonSmall));
						GUILayout.EndVertical();
						GUILayout.BeginVertical();
							GUILayout.Label(GameData.current.activePlayerData.inventory.fan[i].humidifierSettings.floatingWaterIntensityRoomspace.ToString("0") + " ml/h");
						GUILayout.EndVertical();
					}
					if(GameData.current.activePlayerData.inventory.fan[i].fanSettings.filteringEffectRoom > 0) {
						GUILayout.BeginVertical(GUILayout.Width(GameData.buttonSmall),GUILayout.Height(GameData.buttonSmall));
							GUILayout.Label(filterImage,GUILayout.Width(GameData.buttonSmall),GUILayout.Height(GameData.buttonSmall));
						GUILayout.EndVertical();
						GUILayout.BeginVertical();
							GUILayout.Label(GameData.current.activePlayerData.inventory.fan[i].fanSettings.filteringEffectRoom.ToString("0") + " m³/h");
						GUILayout.EndVertical();
					}
					if(GameData.current.activePlayerData.inventory.fan[i].currentLoudnessDevices > 0) {
						GUILayout.BeginVertical(GUILayout.Width(GameData.buttonSmall),GUILayout.Height(GameData.buttonSmall));
							GUILayout.Label(loudnessImage,GUILayout.Width(GameData.buttonSmall),GUILayout.Height(GameData.buttonSmall));
						GUILayout.EndVertical();
						GUILayout.BeginVertical();
							GUILayout.Label(GameData.current.activePlayerData.inventory.fan[i].currentLoudnessDevices.ToString("0") + " db");
						GUILayout.EndVertical();
					}
				GUILayout.EndHorizontal();
				// space
					if(i < GameData.current.activePlayerData.inventory.fan.Count - 1) {
						GUILayout.Space(Screen.height / 8 );
					}
				
			}
			GUILayout.EndScrollView();
			GUILayout.EndArea();
		}

		else if(!additionalQuestion) {
			GUI.skin = mySkin;
			// Screen.width / 2 is integer division before the conversion to float. At 1920x1080
			// this gives popW 960, popH 360, popX 480 and popY 360.
			float popW = Screen.width / 2;
			float popH = Screen.height / 3;
			float popX = Screen.width/2 - popW / 2;
			float popY = Screen.height/2 - popH / 2;
			GUI.Box(new Rect(popX - GameData.paddingSettingsWindow, popY - GameData.paddingSettingsWindow, popW, popH + 2 * GameData.paddingSettingsWindow),"");
			Rect popupRect = new Rect (popX, popY, popW, popH);
			GUILayout.BeginArea(popupRect);
			
			string placeText = string.Empty;
			switch(GameData.language) {
			case Language.EN:
				placeText = "Place " + go.GetComponent<Script_Device>().device.deviceName;
				break;
			case Language.DE:
				placeText = "Platziere " + go.GetComponent<Script_Device>().nameDE;
				break;
			}
			// GUI.Button rectangles inside BeginArea are measured from the area's top-left corner,
			// so this is the upper-left half of the popup.
			if(GUI.Button(new Rect(0, 0, popW / 2 - 2 * GameData.paddingSettingsWindow, popH / 2),placeText)){
				GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(2);

				bool findRoomSpaceDevice = false;
				Device deviceForRoomSpace = null;
				bool findRoomSpacePot = false;
				bool findRoomDevice = false;

				// A roof-space fan checks only the roof slot for an occupying device. Pots and
				// room devices are not looked at for it.
				if(GameData.current.activePlayerData.inventory.fan[theChoice].deviceRoomSpace == DeviceRoomSpace.RoofSpace && GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roofspace[GameData.current.actualRoomSpaceNumber].device != null) {
					findRoomSpaceDevice = true;
					deviceForRoomSpace = GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roofspace[GameData.current.actualRoomSpaceNumber].device;
				}

				// A room-space fan checks three things: the slot's device, a device at room level
				// via DeviceManager.findRoomDeviceInRoomDevices, and a pot in the slot.
				if(GameData.current.activePlayerData.inventory.fan[theChoice].deviceRoomSpace == DeviceRoomSpace.RoomSpace) {
					if(GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].device != null) {
						findRoomSpaceDevice = true;
						deviceForRoomSpace = GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].device;
					}
					// A room-level device sets both flags so the else branch below is taken.
					// deviceForRoomSpace may still be null then, but it is not read because
					// findRoomDevice is tested first.
					if(DeviceManager.findRoomDeviceInRoomDevices(GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber])){
						findRoomDevice = true;
						findRoomSpaceDevice = true;
					}
					if(GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].pot != null) {
						findRoomSpacePot = true;
					}
				}

				// Free slot: the fan is placed, then removed from the inventory. makeANewFan reads
				// fan[theChoice] before the RemoveAt, so this order must stay.
				if(!findRoomSpaceDevice && !findRoomSpacePot) {
					makeANewFan(GameData.current.activePlayerData.inventory.fan[theChoice]);
					switch(GameData.language) {
					case Language.EN:
						GameData.messageText = "You placed a Fan.";
						break;
					case Language.DE:
						GameData.messageText = "Du hast einen Lüfter platziert.";
						break;
					}
					GameData.current.isMessage = true;
					GameData.current.activePlayerData.inventory.fan.RemoveAt(theChoice);
				}

				else {
					// A pot takes priority over everything, then a room-level device. Only a plain
					// slot device can be swapped out.
					if(!findRoomSpacePot) {
						if(findRoomDevice) {
							switch(GameData.language) {
							case Language.EN:
								GameData.messageText = "Please remove the supply before you do this.";
								break;
							case Language.DE:
								GameData.messageText = "Bitte entferne vorher die Wasserversorgung.";
								break;
							}
							GameData.current.isMessage = true;
						}
						else {
							// An occupying device is replaced only if it has no Timer. It is
							// passed to DeviceManager.KillTheDevice before the new fan is spawned
							// and the entry removed.
							if(deviceForRoomSpace.Timer == null){
								DeviceManager.KillTheDevice(deviceForRoomSpace);
								makeANewFan(GameData.current.activePlayerData.inventory.fan[theChoice]);
								switch(GameData.language) {
								case Language.EN:
									GameData.messageText = "The existing Device is placed to your Inventory.";
									break;
								case Language.DE:
									GameData.messageText = "Das Gerät auf dem Platz wurde ausgetauscht";
									break;
								}
								GameData.current.isMessage = true;
								GameData.current.activePlayerData.inventory.fan.RemoveAt(theChoice);

							}
							else {
								switch(GameData.language) {
								case Language.EN:
									GameData.messageText = "Remove the timer before!";
									break;
								case Language.DE:
									GameData.messageText = "Entferne vorher den Timer!";
									break;
								}
								GameData.current.isMessage = true;
							}
						}
					}
					else {
						switch(GameData.language) {
						case Language.EN:
							GameData.messageText = "Please remove the pot before you do this.";
							break;
						case Language.DE:
							GameData.messageText = "Bitte entferne vorher den Topf.";
							break;
						}
						GameData.current.isMessage = true;
					}
				}
				// Whatever the outcome, the panel closes here. Disabling this component also fires
				// OnDisable, which resets both flags.
				GetComponent<GUI_DeviceScreen>().windowIsOpen = false;
				GetComponent<GUI_FanChoice_Inventory>().enabled = false;
				makeTheFanMenue= false;
			}
			string ls = string.Empty;
			switch(GameData.language) {
			case Language.EN:
				ls = "Sell " + go.GetComponent<Script_Device>().device.deviceName;
				break;
			case Language.DE:
				ls = "Verkaufe " + go.GetComponent<Script_Device>().nameDE;
				break;
			}

			// Sell changes nothing yet; it only switches to the confirmation step.
			if(GUI.Button(new Rect(popW / 2, 0, popW / 2 - 2 * GameData.paddingSettingsWindow, popH / 2),ls)){
				additionalQuestion = true;
			}

			switch(GameData.language) {
			case Language.EN:
				ls = "Break";
				break;
			case Language.DE:
				ls = "Abbruch";
				break;
			}
			// Cancel leaves the inventory as it is and returns to the list.
			if(GUI.Button(new Rect(0, popH / 2 +  GameData.paddingSettingsWindow, popW - 2 * GameData.paddingSettingsWindow, popH / 2 - GameData.paddingSettingsWindow),ls)){
				GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(3);
				makeTheFanMenue = false;
			}
			GUILayout.EndArea();
		}


		else {
			// The confirmation uses the info skin instead of mySkin.
			GUI.skin = myInfoSkin;
			float popW = Screen.width / 2f;
			float popH = Screen.height / 3f;
			float popX = Screen.width/2 - popW / 2;
			float popY = Screen.height/2 - popH / 2;
			Rect popupRect = new Rect (popX, popY, popW, popH);
			GUILayout.BeginArea(popupRect);
			
			GUILayout.BeginHorizontal();
			switch(GameData.language) {
			case Language.EN:
				GUILayout.Label("Sell for " + GUIFunctions.makeShorterMoneyStringSelling((GameData.current.activePlayerData.inventory.fan[theChoice].price / 4), (GameData.current.activePlayerData.inventory.fan[theChoice].harvestPoints / 4)) ,GameData.current.style);
				break;
			case Language.DE:
				GUILayout.Label("Für " + GUIFunctions.makeShorterMoneyStringSelling((GameData.current.activePlayerData.inventory.fan[theChoice].price / 4), (GameData.current.activePlayerData.inventory.fan[theChoice].harvestPoints / 4)) + " verkaufen?" ,GameData.current.style);
				break;
			}
			
			GUILayout.BeginVertical();
			
			// This GUI.Button uses a fixed rectangle inside the area, so the layout groups around
			// it do not affect where it is drawn.
			if(GUI.Button(new Rect(GameData.paddingSettingsWindow, popH / 2, popW / 2 - 2 * GameData.paddingSettingsWindow, popH / 2),GetComponent<GameGUI>().buttonDaumenHoch)){
				GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(2);
				// The payout is a quarter of the price plus PlayerManager.GetPlayerVkRabatt of
				// that quarter. For example, price 200 pays 50 plus GetPlayerVkRabatt(50).
				// harvestPoints are paid out the same way.
				GameData.current.activePlayerData.money += (GameData.current.activePlayerData.inventory.fan[theChoice].price / 4) + PlayerManager.GetPlayerVkRabatt(GameData.current.activePlayerData.inventory.fan[theChoice].price / 4);
				GameData.current.activePlayerData.harvestpoints += (GameData.current.activePlayerData.inventory.fan[theChoice].harvestPoints / 4) + PlayerManager.GetPlayerVkRabatt(GameData.current.activePlayerData.inventory.fan[theChoice].harvestPoints / 4);
				string bonusText = string.Empty;
				// When SetPlayerVerkaufStat(0.01f) returns true, a note about the stat gain is
				// appended to the sale message.
				if(PlayerManager.SetPlayerVerkaufStat(0.01f)){
					switch(GameData.language) {
					case Language.EN:
						bonusText = "You get + 0.01 Selling";
						break;
					case Language.DE:
						bonusText = "Du bekommst +0.01 Verkauf";
						break;
					}
				}
				// The entry is removed only after the reads above, since they index fan with
				// theChoice.
				GameData.current.activePlayerData.inventory.fan.RemoveAt(theChoice);
				switch(GameData.language) {
				case Language.EN:
					GameData.messageText = "You sold the fan." + bonusText;
					break;
				case Language.DE:
					GameData.messageText = "Du hast den Lüfter verkauft." + bonusText;
					break;
				}
				GameData.current.isMessage = true;
				GetComponent<GUI_DeviceScreen>().windowIsOpen = false;
				GetComponent<GUI_FanChoice_Inventory>().enabled = false;
				additionalQuestion = false;
			}
			
			GUILayout.EndVertical();
			GUILayout.BeginVertical();
			
			// Thumbs-down clears both flags and goes back to the list, not to the place/sell
			// popup.
			if(GUI.Button(new Rect(GameData.paddingSettingsWindow + popW / 2, popH / 2 , popW / 2 - 2 * GameData.paddingSettingsWindow, popH / 2),GetComponent<GameGUI>().buttonDaumenRunter)){
				GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(3);
				additionalQuestion = false;
				makeTheFanMenue = false;
			}
			GUILayout.EndVertical();
			
			GUILayout.EndHorizontal();
			
			GUILayout.EndArea();
		}
	}

	/// <summary>
	/// Spawns the first shop prefab whose deviceName and devicePower match the given device, at a
	/// scene marker, under goPath. It also writes a copy of the prefab's device data into the
	/// current slot of the save data. If no prefab matches, nothing happens.
	/// </summary>
	public void makeANewFan(Device device) {
		foreach(GameObject go in GetComponent<GUI_FanChoice_Shop>().fanList) {
			if(device.deviceName == go.GetComponent<Script_Device>().device.deviceName && device.devicePower == go.GetComponent<Script_Device>().device.devicePower) {
				GameObject instantiatedDevice;
				if(go.GetComponent<Script_Device>().device.deviceRoomSpace == DeviceRoomSpace.RoofSpace) {
					// Roof fans spawn at the object named markerBotDevice and all others at
					// markerBotPot. That object has to exist in the scene, because GameObject.Find
					// is used without a check.
					instantiatedDevice = (GameObject)Instantiate(go,GameObject.Find("markerBotDevice").transform.position,GameObject.Find("markerBotDevice").transform.rotation);
					// Only direct children are activated; deeper descendants keep their prefab
					// state.
					foreach(Transform innerDeviceTransform in instantiatedDevice.transform) {
						innerDeviceTransform.gameObject.SetActive(true);
					}
				}
				else {
					instantiatedDevice = (GameObject)Instantiate(go,GameObject.Find("markerBotPot").transform.position,GameObject.Find("markerBotPot").transform.rotation);
					foreach(Transform innerDeviceTransform in instantiatedDevice.transform) {
						innerDeviceTransform.gameObject.SetActive(true);
					}
				}
				instantiatedDevice.transform.parent = goPath.transform;

				instantiatedDevice.tag = "Untagged";
				// The clone takes the prefab's deviceName instead of Unity's "(Clone)" name.
				instantiatedDevice.name = go.GetComponent<Script_Device>().device.deviceName;
				// The slot number is set on the scene instance before its device is copied into
				// the save data below.
				instantiatedDevice.GetComponent<Script_Device>().device.roomSpaceNumberPlacing = GameData.current.actualRoomSpaceNumber;
				instantiatedDevice.GetComponent<Script_Device>().deviceImage = go.GetComponent<Script_Device>().deviceImage;

				if(go.GetComponent<Script_Device>().device.deviceRoomSpace == DeviceRoomSpace.RoofSpace) {
					// A roof fan is stored in the roofspace slot, but the roomSpaceObject marker
					// is set on the roomspace entry with the same index.
					GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roofspace[GameData.current.actualRoomSpaceNumber].device = DeviceManager.DeepCopyDevice(instantiatedDevice.GetComponent<Script_Device>().device);
					GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].roomSpaceObject = RoomSpaceObject.device;
					// The slot number is set again on the stored copy itself.
					GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roofspace[GameData.current.actualRoomSpaceNumber].device.roomSpaceNumberPlacing = GameData.current.actualRoomSpaceNumber;
				}
				if(go.GetComponent<Script_Device>().device.deviceRoomSpace == DeviceRoomSpace.RoomSpace) {
					GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].device = DeviceManager.DeepCopyDevice(instantiatedDevice.GetComponent<Script_Device>().device);
					GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].roomSpaceObject = RoomSpaceObject.device;
					GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].device.roomSpaceNumberPlacing = GameData.current.actualRoomSpaceNumber;
				}

				// This clears Timer on the inventory entry that was passed in, not on the placed
				// copy, unless the timer's deviceName is a single space.
				if(device.Timer != null && device.Timer.deviceName != " ") {
					device.Timer = null;
				}
				break;
			}
		}
	}
}
