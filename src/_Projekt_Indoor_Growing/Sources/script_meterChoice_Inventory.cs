/*
 * Lists the active player's stored meter devices and lets the player either install one in the
 * current room or sell it. OnGUI works as a three-state screen driven by two flags: a scrollable
 * list while makeTheMeterMenue is false, an install/sell/cancel dialog once an entry is picked,
 * and a sell confirmation when additionalQuestion is also set. Each inventory entry is matched by
 * deviceName to a prefab in the GUI_MeterChoice_Shop meterList on the same GameObject, and images,
 * German names, manufacturer data and descriptions come from that prefab. Update turns touch drags
 * into the shared scroll offset.
 */
using UnityEngine;
using System.Xml.Serialization;

public class GUI_MeterChoice_Inventory : MonoBehaviour
{
	#region VARIABLES
	[Header("Required - GFX")]
	public GUISkin mySkin;
	public GUISkin myInfoSkin;
	[Header("Required - Game Data")]
	private Vector2 scrollPositionMeterChoice;
	/// <summary>
	/// Child of the active player named after DeviceType.meter; Start finds it or creates it.
	/// </summary>
	private GameObject goPath;
	/// <summary>
	/// True once a list entry is picked; switches OnGUI from the list to the action dialog.
	/// </summary>
	private bool makeTheMeterMenue = false;
	/// <summary>
	/// True while the sell confirmation is shown; it only has effect when makeTheMeterMenue is also
	/// true.
	/// </summary>
	private bool additionalQuestion = false;
	/// <summary>
	/// Index into inventory.meter of the picked entry, read by both dialogs and by the install and
	/// sell removals.
	/// </summary>
	private int theChoice;
	/// <summary>
	/// Prefab matched for the row being drawn. The list loop breaks right after a pick, so it keeps
	/// the picked row's prefab, and the dialogs later read nameDE from it.
	/// </summary>
	private GameObject go;
	#endregion VARIABLES

	#region MAIN_FUNCTIONS
	/// <summary>
	/// Resets the state so that enabling the component again starts on the list view.
	/// </summary>
	void OnDisable()
	{
		makeTheMeterMenue = false;
	}

	void Start()
	{
		// Looks up the child by name and creates an empty GameObject under the player only when
		// none exists, so repeated Starts don't add duplicates.
		if (!GameData.activePlayer.transform.Find(DeviceType.meter.ToString()))
		{
			goPath = new GameObject();
			goPath.name = DeviceType.meter.ToString();
			goPath.transform.parent = GameData.activePlayer.transform;
		}
		else
		{
			goPath = GameData.activePlayer.transform.Find(DeviceType.meter.ToString()).gameObject;
		}
	}

	void Update()
	{
		if (Input.touchCount > 0)
		{
			Touch touch = Input.touches[0];
			
			if (touch.phase == TouchPhase.Moved)
			{
				// Vertical drag is scaled by the game's scroll speed; for example, a delta of 10
				// px at speed 2 moves the view 20.
				scrollPositionMeterChoice.y += touch.deltaPosition.y * GameData.current.scrollSpeedSrollviews;
			}
		}
		
	}
	
	void OnGUI()
	{	
		GUI.skin = mySkin;
		if (!makeTheMeterMenue)
		{
			// The window is 75% of the screen width and 60% of its height, centred vertically. On
			// a 1920x1080 screen that gives 1440x648 with the top at 540 - 324 = 216.
			float windowWidth = Screen.width * 0.75f;
			float windowHeight = Screen.height * 0.6f;
		
			GUI.Box(new Rect(GameData.paddingSettingsWindow, Screen.height / 2 - windowHeight / 2, windowWidth, windowHeight), string.Empty);

			GUILayout.BeginArea(new Rect(GameData.paddingSettingsWindow * 2, Screen.height / 2 - windowHeight / 2 + GameData.paddingSettingsWindow, windowWidth - GameData.paddingSettingsWindow * 2, windowHeight - GameData.paddingSettingsWindow * 2));
			scrollPositionMeterChoice = GUILayout.BeginScrollView(scrollPositionMeterChoice, GUILayout.Width(windowWidth - GameData.paddingSettingsWindow * 2), GUILayout.Height(windowHeight - GameData.paddingSettingsWindow * 2));
			for (int i = 0; i < GameData.current.activePlayerData.inventory.meter.Count; i++)
			{
				go = null;
				// Name lookup against the shop prefabs. go is left null when no name matches, and
				// the rest of the row reads components from go.
				foreach(GameObject find in GetComponent<GUI_MeterChoice_Shop>().meterList)
				{
					if (GameData.current.activePlayerData.inventory.meter[i].deviceName == find.GetComponent<Script_Device>().device.deviceName)
					{
						go = find;
						break;
					}
				}
				GUILayout.BeginHorizontal();
				
				// A pick in this frame breaks the loop, so the label branch below only runs while
				// additionalQuestion is set.
				if (!makeTheMeterMenue && !additionalQuestion)
				{
					if (GUILayout.Button(go.GetComponent<Script_Device>().deviceImage, GUILayout.Width(windowWidth / 3f), GUILayout.Height(windowWidth / 3f)))
					{		
						// Audio
						GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(0);
						
						theChoice = i;
						makeTheMeterMenue = true;

						// Closes the row's horizontal group by hand, because the break skips the
						// EndHorizontal at the end of the loop. EndScrollView and EndArea still
						// run, which keeps the layout groups balanced.
						GUILayout.EndHorizontal();
						break;
					}
				}
				else
				{
					GUILayout.Label(go.GetComponent<Script_Device>().deviceImage, GUILayout.Width(windowWidth / 3f), GUILayout.Height(windowWidth / 3f));
				}  
				GUILayout.BeginVertical(GUILayout.Width(windowWidth - windowWidth / 2f));
				switch (GameData.language)
				{
				case Language.EN:
					GUILayout.Label(GameData.current.activePlayerData.inventory.meter[i].deviceName, GameData.current.style);
					// The sale value shown is a quarter of the stored price and harvest points; a
					// price of 400 shows 100.
					GUILayout.Label(GUIFunctions.makeShorterMoneyStringSelling(GameData.current.activePlayerData.inventory.meter[i].price / 4, GameData.current.activePlayerData.inventory.meter[i].harvestPoints / 4));
					break;
				case Language.DE:
					GUILayout.Label(go.GetComponent<Script_Device>().nameDE, GameData.current.style);
					GUILayout.Label(GUIFunctions.makeShorterMoneyStringSelling(GameData.current.activePlayerData.inventory.meter[i].price / 4, GameData.current.activePlayerData.inventory.meter[i].harvestPoints / 4));
					break;
				}
				// The manufacturer block, with dividers, name, type fields, logo and product
				// button, is drawn only for devices whose manufacturer isn't none.
				if (go.GetComponent<Script_Device>().deviceManufacturer != DeviceManufacturer.none)
				{
					GUILayout.Space(GameData.buttonSmall / 4);
					
					GUILayout.BeginHorizontal();
					// The divider is two thirds of the window width minus one small button; with
					// windowWidth 1440 and buttonSmall 100 it is 860 wide.
					GUILayout.Label(GetComponent<GUI_ApartmentScreen>().dividerTexture, GameData.current.style, GUILayout.Height(GameData.paddingSettingsWindow), GUILayout.Width(((windowWidth / 3 * 2) - GameData.buttonSmall)));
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
						// The logo becomes a clickable link only when a URL is set and linkLogo is
						// on; otherwise it is a plain label.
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
						// Opens the product page; with an empty productURL the column stays empty.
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
					GUILayout.Label(GetComponent<GUI_ApartmentScreen>().dividerTexture, GameData.current.style, GUILayout.Height(GameData.paddingSettingsWindow), GUILayout.Width(((windowWidth / 3 * 2) - GameData.buttonSmall)));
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

				GUILayout.EndVertical();
				GUILayout.EndHorizontal();
				// Adds spacing between rows but not after the last one.
				if (i < GameData.current.activePlayerData.inventory.meter.Count - 1)
				{
					GUILayout.Space(Screen.height / 8);
				}
			}
			GUILayout.EndScrollView();
			GUILayout.EndArea();
		}
		else
		{
			if (!additionalQuestion)
			{
				GUI.skin = mySkin;
				// The dialog is half the screen width and a third of its height, centred. These
				// are integer divisions, so a width of 1921 gives 960.
				float windowWidth = Screen.width / 2;
				float windowHeight = Screen.height / 3;
				
				float posX = (Screen.width / 2) - (windowWidth / 2);
				float posY = (Screen.height / 2) - (windowHeight / 2);
				
				// The background box starts one padding left of and above the layout area and is
				// two paddings taller, so it frames the buttons.
				GUI.Box(new Rect(posX - GameData.paddingSettingsWindow, posY - GameData.paddingSettingsWindow, windowWidth, windowHeight + 2 * GameData.paddingSettingsWindow), string.Empty);
				
				Rect windowRect = new Rect(posX, posY, windowWidth, windowHeight);
				GUILayout.BeginArea(windowRect);
				
				string text = string.Empty;
				
				switch (GameData.language)
				{
				case Language.EN:
					// The English text takes the name from the inventory entry, while the German
					// text takes nameDE from the prefab in go.
					text = "Install " + GameData.current.activePlayerData.inventory.meter[theChoice].deviceName + " in Room";
					break;
				case Language.DE:
					text = "Installiere " + go.GetComponent<Script_Device>().nameDE + " im Raum";
					break;
				}
				if (GUI.Button (new Rect(0, 0, windowWidth / 2 - 2 * GameData.paddingSettingsWindow, windowHeight / 2), text))
				{
					// Audio
					GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(2);
					
					// Installs before RemoveAt, because makeANewMeter still reads the inventory
					// entry. The entry is removed either way, whether or not a matching prefab was
					// found.
					makeANewMeter(GameData.current.activePlayerData.inventory.meter[theChoice]);
					
					GameData.current.activePlayerData.inventory.meter.RemoveAt(theChoice);
					
					switch (GameData.language)
					{
					case Language.EN:
						GameData.messageText = "You set meter to place.";
						break;
					case Language.DE:
						GameData.messageText = "Anzeigegerät installiert.";
						break;
					}
					GameData.current.isMessage = true;
					// Closes the inventory window and disables this component; OnDisable then also
					// clears makeTheMeterMenue.
					GetComponent<GUI_InventoryScreen>().windowIsOpen = false;
					GetComponent<GUI_MeterChoice_Inventory>().enabled = false;
					makeTheMeterMenue = false;
				}
				
				switch (GameData.language)
				{
				case Language.EN:
					text = "Sell " + go.GetComponent<Script_Device>().device.deviceName;
					break;
				case Language.DE:
					text = "Verkaufe " + go.GetComponent<Script_Device>().nameDE;
					break;
				}
				// Only opens the confirmation. Money and inventory stay unchanged until the
				// confirm button is pressed.
				if (GUI.Button(new Rect(GameData.paddingSettingsWindow + windowWidth / 2, 0, windowWidth / 2 - 2 * GameData.paddingSettingsWindow, windowHeight / 2), text))
				{
					additionalQuestion = true;
				}
				
				switch (GameData.language)
				{
				case Language.EN:
					text = "Break";
					break;
				case Language.DE:
					text = "Abbruch";
					break;
				}
				// Cancel returns to the list and leaves the inventory untouched.
				if (GUI.Button(new Rect(0 , windowHeight / 2 + GameData.paddingSettingsWindow, windowWidth - 2 * GameData.paddingSettingsWindow, windowHeight / 2 - GameData.paddingSettingsWindow), text))
				{
					// Audio
					GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(3);
					
					makeTheMeterMenue = false;
				}
				
				GUILayout.EndArea();
			}
			else
			{
				// The confirmation uses the info skin; its buttons are placed with absolute Rects
				// relative to the layout area.
				GUI.skin = myInfoSkin;
				
				float windowWidth = Screen.width / 2f;
				float windowHeight = Screen.height / 3f;
				
				float posX = (Screen.width / 2) - (windowWidth / 2);
				float posY = (Screen.height / 2) - (windowHeight / 2);
				
				Rect windowRect = new Rect(posX, posY, windowWidth, windowHeight);
				GUILayout.BeginArea(windowRect);
				
				GUILayout.BeginHorizontal();
				switch (GameData.language)
				{
				case Language.EN:
					GUILayout.Label("Sell for " + GUIFunctions.makeShorterMoneyStringSelling(GameData.current.activePlayerData.inventory.meter[theChoice].price / 4, GameData.current.activePlayerData.inventory.meter[theChoice].harvestPoints / 4), GameData.current.stylePurchase);
					break;
				case Language.DE:
					GUILayout.Label("Für " + GUIFunctions.makeShorterMoneyStringSelling(GameData.current.activePlayerData.inventory.meter[theChoice].price / 4, GameData.current.activePlayerData.inventory.meter[theChoice].harvestPoints / 4) + " verkaufen?", GameData.current.stylePurchase);
					break;
				}
				
				GUILayout.BeginVertical();	
				if (GUI.Button (new Rect(GameData.paddingSettingsWindow, windowHeight / 2, windowWidth / 2 - 2 * GameData.paddingSettingsWindow, windowHeight / 2), GetComponent<GameGUI>().buttonDaumenHoch))
				{
					// Audio
					GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(2);
					
					// The payout is a quarter of the price plus the amount GetPlayerVkRabatt
					// returns for that quarter. With a price of 400 the player gets 100 plus that
					// amount; harvest points follow the same rule on the next line.
					GameData.current.activePlayerData.money += GameData.current.activePlayerData.inventory.meter[theChoice].price / 4 + PlayerManager.GetPlayerVkRabatt(GameData.current.activePlayerData.inventory.meter[theChoice].price / 4);
					GameData.current.activePlayerData.harvestpoints += GameData.current.activePlayerData.inventory.meter[theChoice].harvestPoints / 4 + PlayerManager.GetPlayerVkRabatt(GameData.current.activePlayerData.inventory.meter[theChoice].harvestPoints / 4);
					string additional = string.Empty;
					// The extra message text is added only when SetPlayerVerkaufStat reports that
					// the 0.01 increase was applied.
					if (PlayerManager.SetPlayerVerkaufStat(0.01f))
					{
						switch (GameData.language)
						{
						case Language.DE:
							additional = "Du bekommst +0.01 Verkauf";
							break;
						default:
							additional = "You get + 0.01 Selling";
							break;
						}
					}
					// Removed only after both payouts, because those read the entry's price and
					// harvest points.
					GameData.current.activePlayerData.inventory.meter.RemoveAt(theChoice);
					switch (GameData.language)
					{
					case Language.EN:
						GameData.messageText = "The meter was sold." + additional;
						break;
					case Language.DE:
						GameData.messageText = "Das Gerät wurde verkauft." + additional;
						break;
					}
					GameData.current.isMessage = true;
					GetComponent<GUI_InventoryScreen>().windowIsOpen = false;
					GetComponent<GUI_MeterChoice_Inventory>().enabled = false;
					additionalQuestion = false;
				}	
				GUILayout.EndVertical();	
				
				GUILayout.BeginVertical();	
				if (GUI.Button (new Rect(GameData.paddingSettingsWindow + windowWidth / 2, windowHeight / 2, windowWidth / 2 - 2 * GameData.paddingSettingsWindow, windowHeight / 2), GetComponent<GameGUI>().buttonDaumenRunter))
				{
					// Audio
					GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(3);
					
					additionalQuestion = false;
				}
				GUILayout.EndVertical();	
				
				GUILayout.EndHorizontal();
				GUILayout.EndArea();
			}
		}
	}
	#endregion MAIN_FUNCTIONS

	#region OTHER_FUNCTIONS	
	/// <summary>
	/// Finds the shop prefab whose device name matches the given device. On a match it marks the
	/// current room space as holding a room device and adds DeviceManager.DeepCopyDevice(device) to
	/// the current room's device list. The apartment, room and room-space indices come from
	/// GameData.current. Without a match nothing changes.
	/// </summary>
	public void makeANewMeter(Device device)
	{
		foreach (GameObject mS in GetComponent<GUI_MeterChoice_Shop>().meterList)
		{
			if (device.deviceName == mS.GetComponent<Script_Device>().device.deviceName)
			{	
				GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].roomSpaceObject = RoomSpaceObject.roomDevice;
				GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomDevice.Add(DeviceManager.DeepCopyDevice(device));
				break;
			}
		}
	}
	#endregion OTHER_FUNCTIONS
}
