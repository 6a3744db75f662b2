/*
 * Draws an on-screen menu for the irrigation devices in the active player's inventory. The menu
 * has three states: a scrolling list, a place/sell/cancel dialog for the chosen entry, and a sell
 * confirmation. The makeTheIrrigationMenue and additionalQuestion flags decide which state OnGUI
 * draws, and theChoice carries the list index from the list into the other two states.
 * makeANewIrrigation instantiates the matching prefab from the shop component's irrigationList
 * under the goPath object that Start finds or creates. It then writes the device data into the
 * current room space's roof space or pot. Placing or selling removes the inventory entry, posts a
 * message through GameData.messageText and isMessage, and closes the window by clearing
 * GUI_PotScreen.windowIsOpen and disabling this component.
 */
using UnityEngine;
using System;
using System.IO;
using System.Security;

/// <summary>
/// GUI_Irrigation_Use.cs
/// 18.08.2018
/// Zeichnet den Gui Screen wenn der Spieler sich das Bewäserung-Menü anschaut.
/// Setzt die Bewässerung zu dem Topf wenn er es benutzt oder verkauft
/// </summary>
public class GUI_Irrigation_Use : MonoBehaviour 
{
	/*Public*******************************************/
	[Header("Required - GFX")]
	public GUISkin mySkin;					// BuyScreenSkin.

	/// <summary>
	/// Used only by the sell confirmation state; the list and the dialog draw with mySkin.
	/// </summary>
	public GUISkin myInfoSkin;				// GUI Skin with label for info.

	/// <summary>
	/// The scroll position is written both by the layout scroll view and by touch drags in Update.
	/// </summary>
	[Header("Required - Game Data")]
	private Vector2 scrollPositionIrrigationChoice;	// Scrollview.

	//Path
	private GameObject goPath;				// Path of the device
	/// <summary>
	/// With makeTheIrrigationMenue false the list is drawn. When it is true and additionalQuestion
	/// is false, the dialog is drawn. When both are true, the sell confirmation is drawn.
	/// </summary>
	private bool makeTheIrrigationMenue;	// If true the Irrigation selection menue is displayed.
	private bool additionalQuestion;		// If true an additional question will be displayed.
	/// <summary>
	/// Index into inventory.irrigation. It is set when a list button is pressed and read by both
	/// later states, so the inventory must not change in between.
	/// </summary>
	private int theChoice;					// Index number to identify the choice.

	[Header("Images Infoscreen-Device")]
	public Texture2D waterStockImage;
	public Texture2D waterIntensityImage;

	/// <summary>
	/// Holds the prefab matched for the last row the list loop reached. When the loop breaks on a
	/// click, that is the chosen row, and the German dialog caption reads nameDE from it.
	/// </summary>
	private GameObject go;

	/*Functions****************************************/
	//Window close
	void OnDisable()
	{
		// Disabling returns the menu to the list state for the next opening. additionalQuestion is
		// not cleared here, so the sell paths reset it themselves.
		makeTheIrrigationMenue = false;
	}
	//Search or make Irrigation-Path
	void Start()
	{
		//get or make the irrigation-Path
		if(!GameData.activePlayer.transform.Find(DeviceType.irrigation.ToString()))
		{
			// Start runs once per component, so goPath stays bound to whichever player was active
			// at that time.
			goPath = new GameObject();
			goPath.name = DeviceType.irrigation.ToString();
			// Parenting under the player lets the Find above locate this object instead of
			// creating a duplicate.
			goPath.transform.parent = GameData.activePlayer.transform;
		}
		else
		{
			goPath = GameData.activePlayer.transform.Find(DeviceType.irrigation.ToString()).gameObject;
		}
	}
	//Update
	void Update()
	{
		//Scrollview with Irrigationdevices.
		if(Input.touchCount > 0)
		{
			// Only the first touch scrolls. A Moved delta of 10 px with scrollSpeedSrollviews 2
			// moves the view by 20.
			Touch myTouch = Input.touches[0];
			if(myTouch.phase == TouchPhase.Moved)
				scrollPositionIrrigationChoice.y += myTouch.deltaPosition.y*GameData.current.scrollSpeedSrollviews;
		}
	}
	//Draw
	void OnGUI()
	{
		// The confirmation branch replaces this skin with myInfoSkin.
		GUI.skin = mySkin;

		if(!makeTheIrrigationMenue)
		{
			// Screen.width/3 is integer division before the float conversion. For example, 1000
			// gives 333, the button size is 200, and the small size is about 66.7, so the box
			// starts at x = 2*padding + 200.
			float fWidthWindow = Screen.width/3;				//Width
			float fHeightWindow = Screen.height*0.55f;					//Height
			float fMyButtonSize = Screen.width/5;				//Width button
			float fMyButtonSizeSmal = fMyButtonSize/3f;			//Height button

			//Box
			GUI.Box(new Rect(2*GameData.paddingSettingsWindow + fMyButtonSize,2*(fMyButtonSizeSmal + GameData.paddingSettingsWindow), fWidthWindow, fHeightWindow),String.Empty);
			//Area
			GUILayout.BeginArea(new Rect(3*GameData.paddingSettingsWindow + fMyButtonSize,2*(fMyButtonSizeSmal + GameData.paddingSettingsWindow) + GameData.paddingSettingsWindow, fWidthWindow - 2*GameData.paddingSettingsWindow, fHeightWindow - 2*GameData.paddingSettingsWindow));
			//Scrollview with all irrigations
			scrollPositionIrrigationChoice = GUILayout.BeginScrollView(scrollPositionIrrigationChoice,GUILayout.Width(fWidthWindow - 2*GameData.paddingSettingsWindow),GUILayout.Height(fHeightWindow - 2*GameData.paddingSettingsWindow));
			//Draw Buttons
			for(int i=0; i<GameData.current.activePlayerData.inventory.irrigation.Count;i++)
			{
				// Reset per row so a row without a matching prefab does not reuse the previous
				// row's match.
				go = null;
				//Search game device
				foreach(GameObject g in GetComponent<GUI_IrrigationChoice_Shop>().irrigationList)
				{
					// Rows match prefabs by deviceName only, whereas makeANewIrrigation also
					// compares devicePower.
					if(GameData.current.activePlayerData.inventory.irrigation[i].deviceName == g.GetComponent<Script_Device>().device.deviceName)
					{
						go = g;
						break;
					}
				}
				//Beginn horizontal
				GUILayout.BeginHorizontal();
					// English shows the inventory deviceName and German shows the prefab's nameDE,
					// both followed by the inventory power in watts. Any other language draws no
					// name label.
					switch (GameData.language)
					{
						case Language.EN:
							GUILayout.Label(GameData.current.activePlayerData.inventory.irrigation[i].deviceName + " " + GameData.current.activePlayerData.inventory.irrigation[i].devicePower + " W",GameData.current.style);
							break;
						case Language.DE:
							GUILayout.Label(go.GetComponent<Script_Device>().nameDE + " " + GameData.current.activePlayerData.inventory.irrigation[i].devicePower + " W",GameData.current.style);
							break;
					}
				GUILayout.EndHorizontal();
				//Infos
				GUILayout.BeginHorizontal();
					//Symbol water stock
					GUILayout.BeginVertical(GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall));
						GUILayout.Label(waterStockImage,GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall));
					GUILayout.EndVertical();
					//Water stock
					GUILayout.BeginVertical();
						// The "0" format rounds to a whole number, so 12.6 is shown as "13 l".
						GUILayout.Label(GameData.current.activePlayerData.inventory.irrigation[i].waterSupply.maximalWaterStock.ToString("0") + " l");
					GUILayout.EndVertical();
					//Symbol water intensity
					GUILayout.BeginVertical(GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall));
						GUILayout.Label(waterIntensityImage,GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall));
					GUILayout.EndVertical();
					//Water intensity
					GUILayout.BeginVertical();
						GUILayout.Label(GameData.current.activePlayerData.inventory.irrigation[i].irrigationSettings.WaterIntensity.ToString("0") + " ml/h");
					GUILayout.EndVertical();
				GUILayout.EndHorizontal();
				//Choice
				GUILayout.BeginHorizontal();
					if(!makeTheIrrigationMenue)
					{
						// The image button is a square of 0.8 times the window width, for example
						// 266.4 for a 333 wide window.
						if (GUILayout.Button (go.GetComponent<Script_Device>().deviceImage,GUILayout.Width (fWidthWindow*0.8f), GUILayout.Height (fWidthWindow*0.8f)))
						{
							GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(0);
							// The next frame draws the dialog for this index.
							theChoice = i;
							makeTheIrrigationMenue = true;
							// break skips the row's normal closing call, so the horizontal group
							// is closed here to keep the layout groups balanced.
							GUILayout.EndHorizontal();
							// Leaving the loop stops drawing the remaining rows for this frame.
							break;
						}
					}
					else
					{
						GUILayout.Label(go.GetComponent<Script_Device>().deviceImage,GUILayout.Width (fWidthWindow*0.8f), GUILayout.Height (fWidthWindow*0.8f));
					}
				GUILayout.EndHorizontal();
				//Lien
				if(i < GameData.current.activePlayerData.inventory.irrigation.Count-1)
					GUILayout.Space(Screen.height/8);
			}
			//Close Scrollview
			GUILayout.EndScrollView();
			//Close Area
			GUILayout.EndArea();
		}
		else if(!additionalQuestion)
		{
			GUI.skin = mySkin;

			// Integer division again: a 1000 by 600 screen gives a 500 by 200 window, started at x
			// 250 plus buttonSmall and y 200.
			float fWidthWindow = Screen.width/2;						//Width
			float fHeightWindow = Screen.height/3;						//Height
			float fStartX = Screen.width/2 - fWidthWindow/2 + GameData.buttonSmall;	//fStartX
			float fStartY = Screen.height/2 - fHeightWindow/2;						//fStartY

			//Box
			GUI.Box(new Rect(fStartX-GameData.paddingSettingsWindow,fStartY-GameData.paddingSettingsWindow,fWidthWindow,fHeightWindow+2*GameData.paddingSettingsWindow),String.Empty);

			//Area
			var equitmentChoice = new Rect(fStartX, fStartY, fWidthWindow, fHeightWindow);
			GUILayout.BeginArea(equitmentChoice);

			// The same string is reused as the caption of all three buttons.
			string name = string.Empty;

			switch(GameData.language)
			{
			case Language.EN:
				name = "Place " + GameData.current.activePlayerData.inventory.irrigation[theChoice].deviceName;
				break;
			case Language.DE:
				name = "Schließe " + go.GetComponent<Script_Device>().nameDE + " an";
				break;
			}

			// The Place button fills the top left half of the area and Sell fills the top right
			// half.
			if(GUI.Button(new Rect(0, 0, fWidthWindow/2f - 2*GameData.paddingSettingsWindow, fHeightWindow/2f),name))
			{
				GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(2);
				//---------------
				//Führe Kaufvorgang
				Device nowDevice = null;				//other device
				// Set when the target slot already holds a device that placing would replace.
				bool existNowDevice = false;			//Other device
				// Set when the device is meant for a pot but the slot has no auto-irrigated pot,
				// including when the pot is null.
				bool myExistPotIntensive = false;		//A need a autopot
				//If is selected roofspace.
				if(GameData.current.activePlayerData.inventory.irrigation[theChoice].deviceRoomSpace == DeviceRoomSpace.RoofSpace)
				{
					//Check the other device
					if(GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roofspace[GameData.current.actualRoomSpaceNumber].device != null)
					{
						// For roof-space devices, any non-null device in the current roof space
						// counts as occupying the slot.
						existNowDevice = true;
						nowDevice = GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roofspace[GameData.current.actualRoomSpaceNumber].device;
					}
				}
				//If it is a pot.
				if(GameData.current.activePlayerData.inventory.irrigation[theChoice].deviceRoomSpace == DeviceRoomSpace.Pot)
				{
					//Is an auto pot
					if(GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].pot != null && GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].pot.potType == PotType.autoIrrigatedPot)
					{
						//Exist an other device.
						if(GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].pot.potDevice != null)
						{
							//Not empty
							if(GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].pot.potDevice.deviceType != DeviceType.none)
							{
								// In an auto pot, the slot is occupied only when potDevice is set
								// and its deviceType is not none.
								existNowDevice = true;
								nowDevice = GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].pot.potDevice;
							}
						}
					}
					else	//No auto pot, need a autopot
					{
						myExistPotIntensive = true;
					}
				}

				//Pot intensive
				if(myExistPotIntensive == false)
				{	//No other choice or sell and add it.
					// If the slot is free, the device is placed. If it is occupied without a
					// timer, the old device is killed first and then the new one is placed. If it
					// has a timer, only a message is shown. Devices of any other room space are
					// treated as a free slot. RemoveAt comes after makeANewIrrigation because that
					// call receives the entry itself, and removing first would shift theChoice
					// onto another entry or out of range.
					if(existNowDevice == false)
					{
						//Build a new device
						makeANewIrrigation(GameData.current.activePlayerData.inventory.irrigation[theChoice]);

						//Remove choice
						GameData.current.activePlayerData.inventory.irrigation.RemoveAt(theChoice);
					}
					else
					{
						//Exist Timer.
						if(nowDevice.Timer == null)
						{
							//Delete the device.
							DeviceManager.KillTheDevice(nowDevice);	//Delete the device

							//Build a new device
							makeANewIrrigation(GameData.current.activePlayerData.inventory.irrigation[theChoice]);

							//Remove choice
							GameData.current.activePlayerData.inventory.irrigation.RemoveAt(theChoice);
						}
						else
						{
							//Timer found
							switch(GameData.language)
							{
							case Language.EN:
								GameData.messageText = "Remove the timer before.";
								break;
							case Language.DE:
								GameData.messageText = "Entferne vorher den Timer.";
								break;
							}

							//Start MessageBox
							GameData.current.isMessage = true;
						}
					}
				}
				else
				{
					switch(GameData.language)
					{
					case Language.EN:
						GameData.messageText = "This device need a special pot!";
						break;
					case Language.DE:
						GameData.messageText = "Dieses Gerät braucht einen speziellen Topf!";
						break;
					}
					//Start MessageBox
					GameData.current.isMessage = true;	
				}

				//Close menue
				GetComponent<GUI_PotScreen>().windowIsOpen = false;
				// Every Place outcome closes the window; disabling this component also triggers
				// OnDisable.
				GetComponent<GUI_Irrigation_Use>().enabled = false;
				makeTheIrrigationMenue = false;
			}
			
			switch(GameData.language)
			{
			case Language.EN:
				name = "Sell";
				break;
			case Language.DE:
				name = "Verkaufen";
				break;
			}

			// Sell changes only the state; the next frame draws the confirmation for the same
			// theChoice.
			if(GUI.Button(new Rect(fWidthWindow/2f, 0, fWidthWindow/2f-2*GameData.paddingSettingsWindow, fHeightWindow/2f), name))
			{
				//Tell player what kind of device will be sell
				additionalQuestion = true;
			}
			
			switch(GameData.language)
			{
			case Language.EN:
				name = "Break";
				break;
			case Language.DE:
				name = "Abbruch";
				break;
			}

			// Cancel spans the lower half and closes the window without touching the inventory.
			if(GUI.Button(new Rect(0, fHeightWindow/2f + GameData.paddingSettingsWindow, fWidthWindow - 2*GameData.paddingSettingsWindow, fHeightWindow/2f - GameData.paddingSettingsWindow),name))
			{
				GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(3);
				GetComponent<GUI_PotScreen>().windowIsOpen = false;
				GetComponent<GUI_Irrigation_Use>().enabled = false;
				makeTheIrrigationMenue = false;
			}
			//Close area
			GUILayout.EndArea();
		}
		else
		{
			GUI.skin = myInfoSkin;

			// Float division here, so a 1000 wide screen gives exactly 500, and unlike the dialog
			// no buttonSmall shift is applied.
			float fWidthWindow = Screen.width/2f;						//Width
			float fHeightWindow = Screen.height/3f;						//Height
			float fStartX = Screen.width/2 - fWidthWindow/2f;					//fStartX
			float fStartY = Screen.height/2 - fHeightWindow/2f;					//fStartY

			//Area
			var equitmentChoice = new Rect(fStartX, fStartY, fWidthWindow, fHeightWindow);
			GUILayout.BeginArea(equitmentChoice);

			//Horizontaler Beginn
			GUILayout.BeginHorizontal();

			switch(GameData.language)
			{
			case Language.EN:
				// The offer shown is a quarter of price and of harvestPoints, for example 400 and
				// 40 become 100 and 10; GUIFunctions formats the string.
				GUILayout.Label("Sell for " + GUIFunctions.makeShorterMoneyStringSelling(GameData.current.activePlayerData.inventory.irrigation[theChoice].price/4f,GameData.current.activePlayerData.inventory.irrigation[theChoice].harvestPoints/4f),GameData.current.stylePurchase);
				break;
			case Language.DE:
				GUILayout.Label("Für " + GUIFunctions.makeShorterMoneyStringSelling(GameData.current.activePlayerData.inventory.irrigation[theChoice].price/4f,GameData.current.activePlayerData.inventory.irrigation[theChoice].harvestPoints/4f) + " verkaufen?",GameData.current.stylePurchase);
				break;
			}
			
			GUILayout.BeginVertical();
			//Bestätigt den Verkauf
			if(GUI.Button(new Rect(GameData.paddingSettingsWindow, fHeightWindow/2f, fWidthWindow/2f - 2*GameData.paddingSettingsWindow, fHeightWindow/2f),GetComponent<GameGUI>().buttonDaumenHoch))
			{
				GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(2);
				// The player gets the quarter plus GetPlayerVkRabatt of that quarter. For a price
				// of 400, that is 100 plus the bonus computed for 100, and harvest points are
				// credited the same way.
				GameData.current.activePlayerData.money += GameData.current.activePlayerData.inventory.irrigation[theChoice].price/4f + PlayerManager.GetPlayerVkRabatt(GameData.current.activePlayerData.inventory.irrigation[theChoice].price/4f);
				GameData.current.activePlayerData.harvestpoints += GameData.current.activePlayerData.inventory.irrigation[theChoice].harvestPoints/4f + PlayerManager.GetPlayerVkRabatt(GameData.current.activePlayerData.inventory.irrigation[theChoice].harvestPoints/4f);
				//Add points
				string additionalStat = string.Empty;
				// When SetPlayerVerkaufStat reports true, a note about the stat gain is appended
				// to the message; any language other than German uses the English text.
				if(PlayerManager.SetPlayerVerkaufStat(0.01f))
				{
					switch(GameData.language)
					{
					case Language.DE:
						additionalStat = "Du bekommst +0.01 Verkauf";
						break;
					default:
						additionalStat = "You get + 0.01 Selling";
						break;
					}
				}
				//Remove choice
				GameData.current.activePlayerData.inventory.irrigation.RemoveAt(theChoice);

				//Info
				switch(GameData.language)
				{
				case Language.EN:
					// additionalStat is appended with no separator.
					GameData.messageText = "The irrigation was sold." + additionalStat;
					break;
				case Language.DE:
					GameData.messageText = "Du hast die Bewässerung verkauft."+ additionalStat;
					break;
				}
				//Start MessageBox
				GameData.current.isMessage = true;
				GetComponent<GUI_PotScreen>().windowIsOpen = false;
				// Disabling clears makeTheIrrigationMenue through OnDisable, so additionalQuestion
				// is reset explicitly on the next line.
				GetComponent<GUI_Irrigation_Use>().enabled = false;

				additionalQuestion = false;
			}
			GUILayout.EndVertical();

			GUILayout.BeginVertical();
			//Bricht den Verkauf ab
			if(GUI.Button(new Rect(GameData.paddingSettingsWindow + fWidthWindow/2f, fHeightWindow/2f, fWidthWindow/2f - 2*GameData.paddingSettingsWindow, fHeightWindow/2f),GetComponent<GameGUI>().buttonDaumenHoch))
			{
				// Cancelling leaves makeTheIrrigationMenue set, so the menu returns to the
				// place/sell dialog.
				GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(3);
				additionalQuestion = false;
			}
			GUILayout.EndVertical();
			//Horizontaler Abschluss
			GUILayout.EndHorizontal();
			//Close area
			GUILayout.EndArea();
		}
	}
	//Make a new Irrigation in the pot
	public void makeANewIrrigation(Device device)
	{
		// This local hides the go field, so the list's prefab match is not changed here.
		GameObject go;
		//Search game device
		foreach(GameObject gameDevice in GetComponent<GUI_IrrigationChoice_Shop>().irrigationList)
		{
			// Both name and power must match the inventory device; only the first matching prefab
			// is used, because of the break at the end of this block.
			if(device.deviceName == gameDevice.GetComponent<Script_Device>().device.deviceName && device.devicePower == gameDevice.GetComponent<Script_Device>().device.devicePower)
			{
				//The place the device.
				if(gameDevice.GetComponent<Script_Device>().device.deviceRoomSpace == DeviceRoomSpace.RoofSpace)
				{
					// Roof-space devices appear at the markerBotDevice scene object, and all
					// others at markerBotPot, each taking the marker's position and rotation.
					go = Instantiate(gameDevice,GameObject.Find("markerBotDevice").transform.position, GameObject.Find("markerBotDevice").transform.rotation);
					//Turn on the Model
					foreach(Transform t in go.transform)
					{
						// Only direct children of the instance are activated.
						t.gameObject.SetActive(true);
					}
				}
				else
				{
					go = Instantiate(gameDevice,GameObject.Find("markerBotPot").transform.position, GameObject.Find("markerBotPot").transform.rotation);
					//Turn on the Model
					foreach(Transform t in go.transform)
					{
						t.gameObject.SetActive(true);
					}
				}

				//Set parent and tag
				go.transform.parent = goPath.transform;
				go.tag = "Untagged";

				//Set name
				go.name = gameDevice.GetComponent<Script_Device>().device.deviceName;

				//Set Number of roomSpace in the device
				go.GetComponent<Script_Device>().device.roomSpaceNumberPlacing = GameData.current.actualRoomSpaceNumber;

				//Set device-Image
				go.GetComponent<Script_Device>().deviceImage = gameDevice.GetComponent<Script_Device>().deviceImage;

				//Set on the place the object if is a device
				if(gameDevice.GetComponent<Script_Device>().device.deviceRoomSpace == DeviceRoomSpace.RoofSpace)
				{
					// The roof space stores the DeepCopyDevice result of the instance's device
					// data, the room space is marked as holding a device, and the placement number
					// is written on the stored entry.
					GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roofspace[GameData.current.actualRoomSpaceNumber].device = DeviceManager.DeepCopyDevice(go.GetComponent<Script_Device>().device);
					GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].roomSpaceObject = RoomSpaceObject.device;
					GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roofspace[GameData.current.actualRoomSpaceNumber].device.roomSpaceNumberPlacing = GameData.current.actualRoomSpaceNumber;
				}

				if(gameDevice.GetComponent<Script_Device>().device.deviceRoomSpace == DeviceRoomSpace.Pot)
				{
					//A autopot
					if(GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].pot.potType == PotType.autoIrrigatedPot)
					{
						// For pot devices, the data goes into the pot's potDevice and the room
						// space stays marked as a pot.
						GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].pot.potDevice = DeviceManager.DeepCopyDevice(go.GetComponent<Script_Device>().device);
						GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].roomSpaceObject = RoomSpaceObject.pot;
						GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].pot.potDevice.roomSpaceNumberPlacing = GameData.current.actualRoomSpaceNumber;
					}
					else
					{
						//No possibility to choose this device.
						switch(GameData.language)
						{
						case Language.EN:
							GameData.messageText = "You need a Autopot!";
							break;
						case Language.DE:
							GameData.messageText = "Du brauchst einen automatischen Topf!";
							break;
						}
						//Start MessageBox
						GameData.current.isMessage = true;
						// Returning here skips the timer handling and the success message, so the
						// message shown is the auto-pot warning.
						return;
					}
				}

				//Darf kein Timer haben
				if(device.Timer != null && device.Timer.deviceName != " ")
				{
					// The timer is cleared on the passed device, which is the inventory entry,
					// when it is set and its deviceName is not a single space.
					device.Timer = null;
				}

				//Info
				switch(GameData.language)
				{
				case Language.EN:
					GameData.messageText = "The irrigation is on her place.";
					break;
				case Language.DE:
					GameData.messageText = "Die Bewässerung wurde angeschlossen.";
					break;
				}
				//Start MessageBox
				GameData.current.isMessage = true;
				// Stops after the first match; if no prefab matches, nothing is placed and no
				// message is set.
				break;
			}
		}
	}
}
