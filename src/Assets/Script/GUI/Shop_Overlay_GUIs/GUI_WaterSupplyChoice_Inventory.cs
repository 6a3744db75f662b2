/*
 * Lets the player pick one water supply from their inventory and either place it on the current
 * room space or sell it. The overlay has three screens, and two flags choose which one OnGUI
 * draws. With both flags false it shows the scrollable inventory list. makeTheWaterSupplyMenue set
 * to true shows the place, sell and cancel options, and additionalQuestion set to true shows the
 * sell confirmation. Placing goes through makeANewSupply, which needs the parent object that Start
 * finds or creates. Both placing and selling remove the chosen entry from the inventory list, then
 * disable this component and the device screen window.
 */
using UnityEngine;

public class GUI_WaterSupplyChoice_Inventory : MonoBehaviour
{
	[Header("Required - GFX")]
	public GUISkin mySkin;
	public GUISkin myInfoSkin;
	
	[Header("Required - Game Data")]
	private Vector2 scrollPositionSupplyChoice;
	/// <summary>
	/// Parent transform under the active player that every placed supply is attached to; Start
	/// fills it, so makeANewSupply relies on Start having run first.
	/// </summary>
	private GameObject goPath;
	/// <summary>
	/// When true, the options screen replaces the inventory list; OnDisable clears it so the list
	/// comes back on the next enable.
	/// </summary>
	private bool makeTheWaterSupplyMenue;
	/// <summary>
	/// When true, the sell confirmation is drawn instead of the options; it takes priority over
	/// makeTheWaterSupplyMenue only once that flag is already true.
	/// </summary>
	private bool additionalQuestion;
	/// <summary>
	/// Index into the inventory's watersupply list of the row the player clicked; the options and
	/// sell screens read the entry at this index.
	/// </summary>
	private int theChoice;
	/// <summary>
	/// Shop prefab matching the current inventory row; after a row is clicked it keeps that row's
	/// prefab, because the loop breaks on the click and the list is not drawn again while the
	/// options are open.
	/// </summary>
	private GameObject go;

	void OnDisable()
	{
		makeTheWaterSupplyMenue = false;
	}

	void Start()
	{
		// Reuses a child of the active player named after the watersupply device type if there is
		// one, otherwise creates it, so placed supplies share one parent.
		if(!GameData.activePlayer.transform.Find(DeviceType.watersupply.ToString()))
		{
			goPath = new GameObject();
			goPath.name = DeviceType.watersupply.ToString();
			goPath.transform.parent = GameData.activePlayer.transform;
		}else{
			goPath = GameData.activePlayer.transform.Find(DeviceType.watersupply.ToString()).gameObject;
		}
	}

	void Update()
	{
		// swipe to scroll the scroll view down and up
		if (Input.touchCount > 0)
		{
			// Only the first touch is read; each Moved phase adds its vertical delta times the
			// scroll speed, e.g. a delta of 10 with a speed of 2 moves the view down by 20.
			Touch touch = Input.touches[0];
			
			if (touch.phase == TouchPhase.Moved)
			{
				scrollPositionSupplyChoice.y = scrollPositionSupplyChoice.y +  touch.deltaPosition.y * GameData.current.scrollSpeedSrollviews;
			}
		}
	}
	
	void OnGUI()
	{
		GUI.skin = mySkin;
		// List screen: a box that is 75% of the screen wide and 60% high, e.g. 750x480 on a
		// 1000x800 screen, vertically centred with its top at 400 - 240 = 160.
		if(!makeTheWaterSupplyMenue)
		{
			// Calculating the Width
			float w = Screen.width * 0.75f;
			// Calculating the height
			float h = Screen.height * 0.6f;
			
			GUI.Box(new Rect(GameData.paddingSettingsWindow,
			                 Screen.height/2 - h/2,
			                 w,
			                 h),
			        string.Empty);
			
			// Start writing on the Screen
			GUILayout.BeginArea(new Rect(2*GameData.paddingSettingsWindow,
			                             Screen.height/2 - h/2 + GameData.paddingSettingsWindow,
			                             w - 2*GameData.paddingSettingsWindow,
			                             h - 2*GameData.paddingSettingsWindow));


			scrollPositionSupplyChoice = GUILayout.BeginScrollView(scrollPositionSupplyChoice,
			                                                       GUILayout.Width(w - 2*GameData.paddingSettingsWindow),
			                                                       GUILayout.Height(h - 2*GameData.paddingSettingsWindow));
			
			// Draws one row per inventory entry, looking up the shop prefab with the same
			// deviceName to get the image, texts and links the Device data does not hold.
			for(int i = 0; i<GameData.current.activePlayerData.inventory.watersupply.Count;i++)
			{
				go = null;
				foreach (GameObject g in GetComponent<GUI_WaterSupplyChoice_Shop>().watersupplyList) 
				{
					if (GameData.current.activePlayerData.inventory.watersupply[i].deviceName == g.GetComponent<Script_Device>().device.deviceName) 
					{
						go = g;
						break;
					}
				}
				GUILayout.BeginHorizontal ();
					// Only the image of a row is clickable, and only while no other screen is
					// active; in any other state it is drawn as a plain label.
					if (!makeTheWaterSupplyMenue && !additionalQuestion)
					{
						if(GUILayout.Button(go.GetComponent<Script_Device>().deviceImage, 
						                    GUILayout.Width(w/3), GUILayout.Height(w/3)))
						{
							//play Audio
							GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(Script_AudioEffectManager.AudioEffect.Buttonclick);
							// Remembers the row, switches to the options screen and closes the
							// open horizontal group before leaving the loop early, so the layout
							// groups stay balanced for EndScrollView and EndArea.
							theChoice = i;
							makeTheWaterSupplyMenue = true;
							GUILayout.EndHorizontal ();
							break;
						}
					} else {
						GUILayout.Label(go.GetComponent<Script_Device>().deviceImage, 
						                    GUILayout.Width(w/3), GUILayout.Height(w/3));
					}
					GUILayout.BeginVertical (GUILayout.Width(w-w/2)); 
						// The title shows the name and the maximal water stock in litres with no
						// decimals; the line under it shows a quarter of the price and harvest
						// points, which are the same values the sell screen pays out.
						switch (GameData.language)
						{
						case Language.EN:
							GUILayout.Label(GameData.current.activePlayerData.inventory.watersupply[i].deviceName+" "+
					                GameData.current.activePlayerData.inventory.watersupply[i].waterSupply.maximalWaterStock.ToString("0")+
					                " l",
							                 GameData.current.style);
						GUILayout.Label(GUIFunctions.makeShorterMoneyStringSelling(GameData.current.activePlayerData.inventory.watersupply[i].price/4f,
						                         GameData.current.activePlayerData.inventory.watersupply[i].harvestPoints/4f),
						                GameData.current.styleNoDiscount);
							break;
						case Language.DE:
							// The German branch takes the name from the prefab's nameDE instead of
							// the inventory entry's deviceName.
							GUILayout.Label(go.GetComponent<Script_Device>().nameDE+" "+
					                GameData.current.activePlayerData.inventory.watersupply[i].waterSupply.maximalWaterStock.ToString("0")+
					                " l",
							                 GameData.current.style);
						GUILayout.Label(GUIFunctions.makeShorterMoneyStringSelling(GameData.current.activePlayerData.inventory.watersupply[i].price/4f,
						                                                           GameData.current.activePlayerData.inventory.watersupply[i].harvestPoints/4f),
						                GameData.current.styleNoDiscount);
							break;
						}
					// Manufacturer details, logo, product link and the dividers around them appear
					// only for devices whose manufacturer is not none.
					if(go.GetComponent<Script_Device>().deviceManufacturer != DeviceManufacturer.none)
					{
						GUILayout.Space(GameData.buttonSmall/4);
						GUILayout.BeginHorizontal();
						
						GUILayout.Label(GetComponent<GUI_ApartmentScreen>().dividerTexture, GameData.current.style, 
						                GUILayout.Height(GameData.paddingSettingsWindow),
						                GUILayout.Width(w/3*2 - GameData.buttonSmall));
						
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
						if(go.GetComponent<Script_Device>().Logo != null)
						{
							GUILayout.BeginVertical();
							// The logo becomes a button that opens URL only when a URL is set and
							// linkLogo is on; in every other case it is just a label.
							if(go.GetComponent<Script_Device>().URL != string.Empty && go.GetComponent<Script_Device>().linkLogo)
							{
								if(GUILayout.Button(go.GetComponent<Script_Device>().Logo, 
								                    GameData.current.style, 
								                    GUILayout.Height(GameData.buttonSmall/2)))
								{
									Application.OpenURL(go.GetComponent<Script_Device>().URL);
								}
							} else {
								GUILayout.Label(go.GetComponent<Script_Device>().Logo,
							                 	GameData.current.style,
							                 	GUILayout.Height(GameData.buttonSmall/2));
							}
							GUILayout.EndVertical();
						}
						if(go.GetComponent<Script_Device>().showToProductButton)
						{
							GUILayout.BeginVertical();
							// The information button opens productURL and is drawn only when that
							// address is not empty, inside the showToProductButton block.
							if(go.GetComponent<Script_Device>().productURL != string.Empty && go.GetComponent<Script_Device>().showToProductButton)
							{
								if(GUILayout.Button(GetComponent<GUI_RoomScreen>().informationButtonOff, 
								                    GameData.current.style, 
								                    GUILayout.Height(GameData.buttonSmall/2)))
								{
									Application.OpenURL(go.GetComponent<Script_Device>().productURL);		
								}
							}
							GUILayout.EndVertical();
						}
						GUILayout.EndHorizontal();
						
						GUILayout.Space(GameData.paddingSettingsWindow);
						
						GUILayout.BeginHorizontal();
						
						GUILayout.Label(GetComponent<GUI_ApartmentScreen>().dividerTexture, GameData.current.style, 
						                GUILayout.Height(GameData.paddingSettingsWindow),
						                GUILayout.Width(w/3*2 - GameData.buttonSmall)); 
						
						GUILayout.EndHorizontal();
					} 
					GUILayout.Space(GameData.paddingSettingsWindow);
					// The description text is picked by language from the prefab, description for
					// EN and descriptionDE for DE.
					switch (GameData.language)
					{
					case Language.EN:
						GUILayout.BeginHorizontal (); 
						GUILayout.Label(go.GetComponent<Script_Device>().description); 
						GUILayout.EndHorizontal ();
						break;
					case Language.DE:
						GUILayout.BeginHorizontal (); 
						GUILayout.Label(go.GetComponent<Script_Device>().descriptionDE); 
						GUILayout.EndHorizontal ();
						break;
					}
					GUILayout.EndVertical();
				GUILayout.EndHorizontal();
			
				// Adds vertical space between rows but not after the last one.
				if(i < GameData.current.activePlayerData.inventory.watersupply.Count-1)
				{
					GUILayout.Space(Screen.height/8);
				}
			}
				
				// End Scrollview
			GUILayout.EndScrollView();
				
			// End window
			GUILayout.EndArea();
				// END supplyChoice Overview
				//---------------------------------------------------
				//---------------------------------------------------
		} else if(!additionalQuestion)
		{
			// START supplyChoice Options
			GUI.skin = mySkin;
			// Calculating the Width
			float w = Screen.width/2;
			// Calculating the height
			float h = Screen.height/3;

			// Options screen: w and h come from integer division of the screen size, e.g. a width
			// of 1001 gives w = 500; the box sits one padding to the left of and above the button
			// area and is two paddings taller.
			GUI.Box(new Rect((Screen.width/2 - w/2) - GameData.paddingSettingsWindow,
			                 (Screen.height/2 - h/2) - GameData.paddingSettingsWindow,
			                 w,
			                 h+(GameData.paddingSettingsWindow*2)),
			        string.Empty);

			Rect Window = new Rect(Screen.width/2 - w/2,
			                       Screen.height/2 - h/2,
			                       w,
			                       h);

			// Start writing on the Screen
			GUILayout.BeginArea(Window);

			string myText = string.Empty;
			switch (GameData.language)
			{
			case Language.EN:
				// English text names the inventory entry at theChoice, while German uses nameDE
				// from the prefab kept in go.
				myText = "Place "+GameData.current.activePlayerData.inventory.watersupply[theChoice].deviceName+" in the room";
				break;
			case Language.DE:
				myText = "Platziere "+go.GetComponent<Script_Device>().nameDE+" im Raum";
				break;
			}
			if(GUI.Button(new Rect(0,
			                       0,
			                       w/2-2*GameData.paddingSettingsWindow,
			                       h/2),myText))
			{
					
				bool searchingMode = false;
				Device roomDevice = null;
				bool conflictDevice = false;
				bool conflictPot = false;
				
				// The selected room space blocks placing if it already holds a device; only when
				// it holds none is it checked for a pot.
				if(GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].device != null)
				{
					conflictDevice = true;
				}
				else if(GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].pot != null)
				{
					conflictPot = true;
				}
					
				if(!conflictDevice && !conflictPot)
				{
					// Looks for a room-level water supply already placed on this space number; if
					// there are several, the last one found is the one replaced.
					foreach(Device device in GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomDevice)
					{
						if(device.deviceRoomSpace == DeviceRoomSpace.Room && device.deviceType == DeviceType.watersupply && device.roomSpaceNumberPlacing == GameData.current.actualRoomSpaceNumber)
						{
							searchingMode = true;
							roomDevice = device;
						}
					}
						
					if(!searchingMode)
					{
						// start Menu close Window
						//play Audio
						GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(Script_AudioEffectManager.AudioEffect.Confirm);
							
						// Spawns the supply and adds it to the room before the inventory entry is
						// removed, because makeANewSupply is given the entry at theChoice.
						makeANewSupply(GameData.current.activePlayerData.inventory.watersupply[theChoice]);
							
						GameData.current.activePlayerData.inventory.watersupply.RemoveAt(theChoice);
							
						switch (GameData.language)
						{
						case Language.EN:
							GameData.messageText = "The supply is on space.";
							break;
						case Language.DE:
							GameData.messageText = "Die Wasserversorgung ist auf den Platz.";
							break;
						}
						GameData.current.isMessage = true;
						GetComponent<GUI_DeviceScreen>().windowIsOpen = false;
						enabled = false;
					} else {
						// start Menu close Window
						//play Audio
						GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(Script_AudioEffectManager.AudioEffect.Confirm);
							
						// Replacing removes the existing supply first, then places the new one
						// exactly as on a free space.
						DeviceManager.KillTheRoomDevice(roomDevice);
						makeANewSupply(GameData.current.activePlayerData.inventory.watersupply[theChoice]);
							
						GameData.current.activePlayerData.inventory.watersupply.RemoveAt(theChoice);
							
						switch (GameData.language)
						{
						case Language.EN:
							GameData.messageText = "The supply was replaced.";
							break;
						case Language.DE:
							GameData.messageText = "Die Wasserversorgung wurde getauscht.";
							break;
						}
						GameData.current.isMessage = true;
						GetComponent<GUI_DeviceScreen>().windowIsOpen = false;
						enabled = false;
					}
				} else {
						
					// A device conflict and a pot conflict are never both set, so at most one
					// cancel sound and message is produced.
					if(conflictDevice == true)
					{
						//play Audio
						GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(Script_AudioEffectManager.AudioEffect.Cancel);
							
						switch (GameData.language)
						{
						case Language.EN:
							GameData.messageText = "Please remove the Device on this space.";
							break;
						case Language.DE:
							GameData.messageText = "Bitte entferne vorher das Gerät auf dem Platz.";
							break;
						}
						GameData.current.isMessage = true;
					}
						
					if(conflictPot == true)
					{
						//play Audio
						GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(Script_AudioEffectManager.AudioEffect.Cancel);
							
						switch (GameData.language)
						{
						case Language.EN:
							GameData.messageText = "Please remove the Pot to do this.";
							break;
						case Language.DE:
							GameData.messageText = "Bitte entferne vorher den Topf auf dem Platz.";
							break;
						}
						GameData.current.isMessage = true;
					}
				}
				// Runs after every click on the place button, including conflicts, so the overlay
				// always closes and the options flag is reset for the next time it opens.
				GetComponent<GUI_DeviceScreen>().windowIsOpen = false;
				enabled = false;
				makeTheWaterSupplyMenue = false;
			}
				
			switch (GameData.language)
			{
			case Language.EN:
				myText = "Sell "+go.GetComponent<Script_Device>().device.deviceName;
				break;
			case Language.DE:
				myText = "Verkaufe "+go.GetComponent<Script_Device>().nameDE;
				break;
			}
			// The sell button does not sell yet; it only opens the confirmation screen.
			if(GUI.Button(new Rect(w/2,
			                       0,
			                       w/2-2*GameData.paddingSettingsWindow,
			                       h/2),myText)){
				additionalQuestion = true;
			}
			
			switch (GameData.language)
			{
			case Language.EN:
				myText = "Break";
				break;
			case Language.DE:
				myText = "Abbruch";
				break;
			}
			// Cancel goes back to the inventory list without changing any data.
			if(GUI.Button(new Rect(0,
			                       h/2+GameData.paddingSettingsWindow,
			                       w-2*GameData.paddingSettingsWindow,
			                       h/2-GameData.paddingSettingsWindow),myText))
			{
				//play Audio
				GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(Script_AudioEffectManager.AudioEffect.Cancel);
					
				makeTheWaterSupplyMenue = false;
			}
			GUILayout.EndArea();
		} else {
			// START supplyChoice AdditionalMenue Overview
			GUI.skin = myInfoSkin;
			// Calculating the Width
			float w = Screen.width/2f;
			// Calculating the height
			float h = Screen.height/3f;
			
			Rect Window = new Rect(Screen.width/2 - w/2,
			                       Screen.height/2 - h/2,
			                       w,
			                       h);
			
			// Start writing on the Screen
			GUILayout.BeginArea(Window);
			
			GUILayout.BeginHorizontal();
			switch (GameData.language)
			{
			case Language.EN:
				// E.g. a price of 100 is shown as 25, built from price/4f and harvestPoints/4f.
				GUILayout.Label("Sell for "+GUIFunctions.makeShorterMoneyStringSelling(GameData.current.activePlayerData.inventory.watersupply[theChoice].price/4f,
				                                                                   GameData.current.activePlayerData.inventory.watersupply[theChoice].harvestPoints/4f),
				                GameData.current.stylePurchase);
				break;
			case Language.DE:
				GUILayout.Label("Für "+GUIFunctions.makeShorterMoneyStringSelling(GameData.current.activePlayerData.inventory.watersupply[theChoice].price/4f,
				                                                               GameData.current.activePlayerData.inventory.watersupply[theChoice].harvestPoints/4f)+" verkaufen?",
				                GameData.current.stylePurchase);
				break;
			}
			
			GUILayout.BeginVertical();
			// Thumbs-up button confirms the sale; its Rect is relative to the layout area, so it
			// sits in the lower half of the window.
			if(GUI.Button(new Rect(GameData.paddingSettingsWindow,
			                       h/2,
			                       w/2 - 2*GameData.paddingSettingsWindow,
			                       h/2),
			              GetComponent<GameGUI>().buttonDaumenHoch))
			{
				//play Audio
				GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(Script_AudioEffectManager.AudioEffect.Confirm);
				
				// Money and harvest points each get a quarter of the stored value plus what
				// PlayerManager.GetPlayerVkRabatt returns for that quarter, e.g. 25 plus the
				// returned bonus for a price of 100.
				GameData.current.activePlayerData.money += (GameData.current.activePlayerData.inventory.watersupply[theChoice].price/4f + 
				                                            PlayerManager.GetPlayerVkRabatt(GameData.current.activePlayerData.inventory.watersupply[theChoice].price/4f));
				GameData.current.activePlayerData.harvestpoints += (GameData.current.activePlayerData.inventory.watersupply[theChoice].harvestPoints/4f + 
				                                               PlayerManager.GetPlayerVkRabatt(GameData.current.activePlayerData.inventory.watersupply[theChoice].harvestPoints/4f));
				string myText = string.Empty;
				// When the call reports true, a note about +0.01 selling is appended to the sale
				// message.
				if(PlayerManager.SetPlayerVerkaufStat(0.01f))
				{
					switch (GameData.language)
					{
						case Language.EN:
							myText = "You get + 0.01 Selling";
							break;
						case Language.DE:
							myText = "Du bekommst +0.01 Verkauf";
							break;
					}
				}
				// The entry is removed only after both payouts have read it, so theChoice still
				// points at the sold item up to this line.
				GameData.current.activePlayerData.inventory.watersupply.RemoveAt(theChoice);
				
				switch (GameData.language)
				{
				case Language.EN:
					GameData.messageText = "You sold the supply."+myText;
					break;
				case Language.DE:
					GameData.messageText = "Du hast die Wasserversorgung verkauft."+myText;
					break;
				}
				GameData.current.isMessage = true;
				GetComponent<GUI_DeviceScreen>().windowIsOpen = false;
				// Disables the component of this type on the object, which closes the overlay;
				// additionalQuestion is cleared so the next opening does not start on this screen.
				GetComponent<GUI_WaterSupplyChoice_Inventory>().enabled = false;
				additionalQuestion = false;
			}
			GUILayout.EndVertical();
				
			GUILayout.BeginVertical();
			// Thumbs-down button returns to the options screen and keeps the item.
			if(GUI.Button(new Rect(GameData.paddingSettingsWindow+w/2,
			                       h/2,
			                       w/2-2*GameData.paddingSettingsWindow,
			                       h/2),
			              GetComponent<GameGUI>().buttonDaumenRunter))
			{
				//play Audio
				GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(Script_AudioEffectManager.AudioEffect.Cancel);
				
				additionalQuestion = false;
			}
			GUILayout.EndVertical();
			GUILayout.EndHorizontal();
			GUILayout.EndArea();
			// END supplyChoice AdditionalMenue Overview
			//---------------------------------------------------
			//---------------------------------------------------
		}
	}

	/// <summary>
	/// Places a copy of the shop prefab whose deviceName matches the given device and records it in
	/// the current room's data; if no prefab matches, nothing happens.
	/// </summary>
	public void makeANewSupply(Device device)
	{
		foreach (GameObject g in GetComponent<GUI_WaterSupplyChoice_Shop>().watersupplyList) 
		{
			if (device.deviceName == g.GetComponent<Script_Device>().device.deviceName) 
			{
				// The new object is placed at the position and rotation of the scene object named
				// markerBotPot, and all of its direct children are then activated.
				GameObject go = Instantiate(g,GameObject.Find("markerBotPot").transform.position,GameObject.Find("markerBotPot").transform.rotation) as GameObject;
				foreach (Transform child in go.transform) 
				{
					child.gameObject.SetActive(true);
				}	
				go.transform.parent = goPath.transform;
				go.tag = "Untagged";
				go.name = g.GetComponent<Script_Device>().device.deviceName;
				go.GetComponent<Script_Device>().deviceImage = g.GetComponent<Script_Device>().deviceImage;
				// The spawned object gets its own deep copy of the Device, with
				// roomSpaceNumberPlacing set to the selected space; the room list below gets a
				// second, separate copy.
				go.GetComponent<Script_Device>().device = DeviceManager.DeepCopyDevice(device);
				go.GetComponent<Script_Device>().device.roomSpaceNumberPlacing = GameData.current.actualRoomSpaceNumber;
					
				// write the device on the roomspace ... 
				GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].roomSpaceObject = RoomSpaceObject.roomDevice;
				// Marks the space as holding a room device and adds the device to the room's
				// roomDevice list, which is where the replace search looks for existing supplies.
				GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomDevice.Add(DeviceManager.DeepCopyDevice(go.GetComponent<Script_Device>().device));
					
				// save the waterstock
				GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].actualWaterSupply.maximalWaterStock += go.GetComponent<Script_Device>().device.waterSupply.maximalWaterStock;
				GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].actualWaterSupply.actualWaterStock += go.GetComponent<Script_Device>().device.waterSupply.actualWaterStock;
				GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].actualWaterSupply.actualEcValue = go.GetComponent<Script_Device>().device.waterSupply.actualEcValue;
				GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].actualWaterSupply.actualPhValue = go.GetComponent<Script_Device>().device.waterSupply.actualPhValue;
				GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].actualWaterSupply.actualWaterTemperature = go.GetComponent<Script_Device>().device.waterSupply.actualWaterTemperature;
				// Stops after the first matching prefab, so a name that several prefabs share is
				// spawned only once.
				break;
			}
		}
	}
}
