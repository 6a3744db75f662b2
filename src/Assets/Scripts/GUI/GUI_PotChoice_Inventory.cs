/*
 * Shows the player's pot inventory as a scrollable on-screen list and lets them place a chosen pot
 * on the current room space or sell it. OnGUI works as a small state machine driven by three
 * flags. It moves from the list to a place, sell or cancel menu for the picked index. From there
 * it goes to either a sale confirmation or a confirmation to destroy the plant in a pot being
 * replaced. Placing calls makeANewPot, which clones the matching prefab from GUI_PotChoice_Shop
 * under the player's "Pot" child prepared in Start. Finished actions post a message through
 * GameData and disable this component, and OnDisable clears the flags so the next opening starts
 * at the list.
 */
using UnityEngine;

using UnityEngine.Advertisements;

public class GUI_PotChoice_Inventory : MonoBehaviour 
{
	
	[Header("Required - GFX")]
	public GUISkin mySkin;
	public GUISkin myInfoSkin;
	
	[Header("Required - Game Data")]
	
	Vector2 scrollPositionPotChoice;
	/// <summary>
	/// Parent for placed pot objects. It is assigned in Start, so makeANewPot relies on Start
	/// having run first.
	/// </summary>
	GameObject goPath = null;
	
	/// <summary>
	/// While true, OnGUI draws the action menu for theChoice instead of the list. The sale question
	/// and the plant question below are drawn in place of that menu while they are set.
	/// </summary>
	bool makeThePotMenue = false;
	bool additionalQuestion = false;
	bool additionalQuestionPlantKill = false;
	
	/// <summary>
	/// Index into the inventory pot list picked in the list view; the menu and both confirmations
	/// read this entry and remove it when an action completes.
	/// </summary>
	int theChoice;
	
	/// <summary>
	/// Pot already on the current room space, kept from the place click so the plant-destroy
	/// confirmation can still remove it on a later GUI pass.
	/// </summary>
	Pot foundPot;
	
	/// <summary>
	/// Shop prefab matching an inventory pot. The list loop stops right after a click and is not
	/// run while a menu is open, so go keeps pointing at the chosen pot's prefab for the menu's
	/// German name and sell label.
	/// </summary>
	GameObject go = null;
	
	/// <summary>
	/// Every path that finishes an action disables this component, so clearing the flags here makes
	/// the next opening start at the list.
	/// </summary>
	void OnDisable()
	{
		makeThePotMenue = false;
		additionalQuestion = false;
		additionalQuestionPlantKill = false;
	}
	
	/// <summary>
	/// Finds or creates a child named "Pot" under the active player so placed pots are grouped
	/// there; when it already exists it is reused instead of a second one being made.
	/// </summary>
	void Start()
	{
		Transform t = GameData.activePlayer.transform.Find("Pot");
		if (!t) 
		{
			goPath = new GameObject();
			goPath.name = "Pot";
			goPath.transform.parent = GameData.activePlayer.transform;
		}
		else
		{
			goPath = GameData.activePlayer.transform.Find("Pot").gameObject;
		}
	}
	
	void Update()
	{
		// Only the first touch scrolls. A vertical drag delta of 10 with a scroll speed of 2 moves
		// the view by 20.
		if (Input.touchCount > 0)
		{
			Touch touch = Input.touches[0];
			
			if (touch.phase == TouchPhase.Moved) 
			{
				scrollPositionPotChoice.y += touch.deltaPosition.y * GameData.current.scrollSpeedSrollviews;
			}
		}
	}
	
	void OnGUI()
	{
		GUI.skin = mySkin;
		// The list is drawn only while neither the menu nor the plant question is open; otherwise
		// the dialogs in the else branch take over.
		if (!makeThePotMenue && !additionalQuestionPlantKill)
		{
			// On a 1000 by 800 screen with padding 10, the box is 750 by 480 at y 160, and the
			// inner area sits at 20, 170 with a size of 730 by 460.
			float whidth =(Screen.width * 0.75f);
			float height =(Screen.height * 0.60f);
			GUI.Box(new Rect(GameData.paddingSettingsWindow, (Screen.height/2)-(height/2), whidth , height),string.Empty);		
			GUILayout.BeginArea(new Rect(GameData.paddingSettingsWindow * 2, (Screen.height/2)-(height/2) + GameData.paddingSettingsWindow, whidth - GameData.paddingSettingsWindow * 2, height - GameData.paddingSettingsWindow * 2));
			
			scrollPositionPotChoice = GUILayout.BeginScrollView(scrollPositionPotChoice, GUILayout.Width(whidth- GameData.paddingSettingsWindow * 2), GUILayout.Height(height - GameData.paddingSettingsWindow * 2));
			
			for (int i = 0; i < GameData.current.activePlayerData.inventory.pots.Count; i++)
			{
				go = null;
				
				// Pairs the inventory pot with its shop prefab by potName, taking the first match,
				// to get its image, German name, descriptions and manufacturer data.
				foreach(GameObject g in GetComponent<GUI_PotChoice_Shop>().potList)
				{
					if (GameData.current.activePlayerData.inventory.pots[i].potName == g.GetComponent<Script_Pot>().pot.potName)
					{
						go = g;
						break;
					}
				}
				
				GUILayout.BeginHorizontal();
			
				if ((makeThePotMenue == false) && (additionalQuestion == false))
				{
					// A click records the index, plays the sound, opens the menu and leaves the
					// loop. The horizontal group is closed here because break skips the close at
					// the end of the loop body.
					if(GUILayout.Button(go.GetComponent<Script_Pot>().potImage, GUILayout.Width(whidth / 3f), GUILayout.Height(whidth / 3f)))
					{
						GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(0);
						theChoice = i;
						makeThePotMenue = true;
						GUILayout.EndHorizontal();
						break;
					}
				}
				else
				{
					GUILayout.Label(go.GetComponent<Script_Pot>().potImage, GUILayout.Width(whidth / 3f), GUILayout.Height(whidth / 3f));
				}
							
				// Text column beside the square image, half the box width wide.
				GUILayout.BeginVertical(GUILayout.Width(whidth - whidth / 2f));
				
				switch(GameData.language)
				{
					case Language.EN:
					GUILayout.Label(GameData.current.activePlayerData.inventory.pots[i].potName + " " + GameData.current.activePlayerData.inventory.pots[i].SoilCapacity.ToString("0") + " g",GameData.current.style);
					// The shown resale value is a quarter of the pot's price and harvest points,
					// the same base amounts the sale confirmation pays before the player's bonus.
					GUILayout.Label(GUIFunctions.makeShorterMoneyStringSelling((GameData.current.activePlayerData.inventory.pots[i].price / 4),
					                                                           (GameData.current.activePlayerData.inventory.pots[i].harvestPoints / 4)), GameData.current.style);
					GUILayout.Label("This is a Pot for " + GameData.current.activePlayerData.inventory.pots[i].neededSubstrateType.ToString() + " substrate.",GameData.current.style);
					break;
						
					
					case Language.DE:
					GUILayout.Label(go.GetComponent<Script_Pot>().nameDE + " " + GameData.current.activePlayerData.inventory.pots[i].SoilCapacity.ToString("0") + " g",GameData.current.style);
					GUILayout.Label(GUIFunctions.makeShorterMoneyStringSelling((GameData.current.activePlayerData.inventory.pots[i].price / 4),
					                                                           (GameData.current.activePlayerData.inventory.pots[i].harvestPoints / 4)), GameData.current.style);
					// The substrate enum value is cast to SubstrateTypeDE so its German name is
					// shown.
					GUILayout.Label("Dieser Topf ist für " + ((SubstrateTypeDE)GameData.current.activePlayerData.inventory.pots[i].neededSubstrateType).ToString() + ".",GameData.current.style);
					break;
					
					default:
					break;
				}
				
				// Manufacturer details, logo and product link appear only for pots whose prefab
				// names a manufacturer; dividers frame that block.
				if (go.GetComponent<Script_Pot>().deviceManufacturer != DeviceManufacturer.none)
				{
					GUILayout.Space(GameData.buttonSmall / 4f);
					GUILayout.BeginHorizontal();
					GUILayout.Label(GetComponent<GUI_ApartmentScreen>().dividerTexture,GameData.current.style,GUILayout.Height(GameData.paddingSettingsWindow), GUILayout.Width(whidth / 3f * 2f - GameData.buttonSmall));
					GUILayout.EndHorizontal();
					
					GUILayout.BeginHorizontal();			
					GUILayout.BeginVertical();
					GUILayout.Label(go.GetComponent<Script_Pot>().deviceManufacturerName, GameData.current.styleWhiteLeftSmall);
					GUILayout.EndVertical();
					GUILayout.BeginVertical();					
					GUILayout.Label(go.GetComponent<Script_Pot>().typeDesignation, GameData.current.styleWhiteLeftSmall);
					GUILayout.EndVertical();					
					GUILayout.BeginVertical();					
					GUILayout.Label(go.GetComponent<Script_Pot>().typeAdditive, GameData.current.styleWhiteLeftSmall);	
					GUILayout.EndVertical();
					GUILayout.EndHorizontal();
					
					GUILayout.Space(GameData.paddingSettingsWindow);
					GUILayout.BeginHorizontal();
					
					if (go.GetComponent<Script_Pot>().Logo != null)
					{
						GUILayout.BeginVertical();
						// The logo becomes a link only when a URL is set and linkLogo allows it;
						// otherwise it is drawn as a plain label.
						if ((go.GetComponent<Script_Pot>().URL != string.Empty) && (go.GetComponent<Script_Pot>().linkLogo))
						{
							if(GUILayout.Button(go.GetComponent<Script_Pot>().Logo,GameData.current.style,GUILayout.Height(GameData.buttonSmall / 2f))) 
							{
								Application.OpenURL(go.GetComponent<Script_Pot>().URL);
							}
						}
						else
						{
							GUILayout.Label(go.GetComponent<Script_Pot>().Logo,GameData.current.style,GUILayout.Height(GameData.buttonSmall / 2f));
						}
						GUILayout.EndVertical();
					}
					
					if (go.GetComponent<Script_Pot>().showToProductButton)
					{
						GUILayout.BeginVertical();
						// The product button is drawn only when a product URL is set.
						if ((go.GetComponent<Script_Pot>().productURL != string.Empty)&&(go.GetComponent<Script_Pot>().showToProductButton))
						if(GUILayout.Button(GetComponent<GUI_RoomScreen>().informationButtonOff,GameData.current.style,GUILayout.Height(GameData.buttonSmall / 2f))) 
						{
							Application.OpenURL(go.GetComponent<Script_Pot>().productURL);
						}
						GUILayout.EndVertical();
					}
					GUILayout.EndHorizontal();
					
					GUILayout.Space(GameData.paddingSettingsWindow);
					GUILayout.BeginHorizontal();
					GUILayout.Label(GetComponent<GUI_ApartmentScreen>().dividerTexture,GameData.current.style,GUILayout.Height(GameData.paddingSettingsWindow), GUILayout.Width(whidth / 3f * 2f - GameData.buttonSmall));
					GUILayout.EndHorizontal();
				}
				GUILayout.Space(GameData.paddingSettingsWindow);
				
				switch(GameData.language)
				{
					case Language.EN:
					GUILayout.BeginHorizontal();
					GUILayout.Label(go.GetComponent<Script_Pot>().description);
					GUILayout.EndHorizontal();
					break;
						
					
					case Language.DE:
					GUILayout.BeginHorizontal();
					GUILayout.Label(go.GetComponent<Script_Pot>().descriptionDE);
					GUILayout.EndHorizontal();
					break;
					
					default:
					break;
				}	
				GUILayout.EndVertical();
				GUILayout.EndHorizontal();
				// Spacing goes between entries only, not after the last one.
				if (i < GameData.current.activePlayerData.inventory.pots.Count-1)
				{
					GUILayout.Space(Screen.height / 8);
				}
			}
			GUILayout.EndScrollView();
			
			GUILayout.EndArea();
		}
		else
		{
			if (!additionalQuestion && !additionalQuestionPlantKill)
			{
				GUI.skin = mySkin;
				// The menu is half the screen wide and a third high, centred. Place and Sell share
				// the top half, and Cancel spans the bottom half.
				float whidth = Screen.width/2;
				float height = Screen.height/3;
				float x = Screen.width/2-whidth/2;
				float y = Screen.height/2-height/2;
				
				GUI.Box(new Rect(x-GameData.paddingSettingsWindow, y-GameData.paddingSettingsWindow, whidth, height+2*GameData.paddingSettingsWindow),string.Empty);
				
				Rect windowRect = new Rect (x,y, whidth,height);
				GUILayout.BeginArea(windowRect);
				
				// English text uses the inventory entry's potName, while German text uses the
				// prefab's nameDE.
				string gotext = string.Empty;
				switch(GameData.language)
				{
					case Language.EN:
					gotext = "Place " + GameData.current.activePlayerData.inventory.pots[theChoice].potName;
					break;
						
					
					case Language.DE:
					gotext = "Platziere " + go.GetComponent<Script_Pot>().nameDE;
					break;
					
					default:
					break;
				}
				
				if(GUI.Button(new Rect(0,0, (whidth/2)-2*GameData.paddingSettingsWindow, height/2), gotext)) 
				{				
					foundPot = null;
					
					bool potOnTheSpace = false;
					bool spaceTaken = false;
					bool supplyInTheRoom = false;								
					
					// Reads the current room space from GameData. A pot there means replacing it;
					// on an empty space, a device on the space or a supply that DeviceManager
					// finds for the room blocks placing.
					if (GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].pot != null)
					{
						potOnTheSpace = true;
						foundPot = GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].pot;								
					}
					
					if (!potOnTheSpace)
					{
						if (GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].device != null)
						{
							spaceTaken = true;								
						}
						if (DeviceManager.findRoomDeviceInRoomDevices(GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber]))
						{
							supplyInTheRoom = true;
							spaceTaken = true;
						}
					}
					else
					{
						// With a pot already present, only a room supply is checked; the space's
						// device field plays no part in this case.
						if (DeviceManager.findRoomDeviceInRoomDevices(GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber]))
						{
							supplyInTheRoom = true;
						}
					}
					
					if (!spaceTaken)
					{
						// Empty space: the new pot is built from the inventory entry before that
						// entry is removed, because removal shifts the later indices.
						if (!potOnTheSpace)
						{
							GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(2);
							makeANewPot(GameData.current.activePlayerData.inventory.pots[theChoice]);
							GameData.current.activePlayerData.inventory.pots.RemoveAt(theChoice);
							
							switch(GameData.language)
							{
								case Language.EN:
								GameData.messageText = "The pot is on space.";
								break;
									
								
								case Language.DE:
								GameData.messageText = "Der Topf ist auf seinem Platz.";
								break;
								
								default:
								break;
							}
							GameData.current.isMessage = true;
							GetComponent<GUI_PotScreen>().windowIsOpen = false;
							GetComponent<GUI_PotChoice_Inventory>().enabled = false;
							makeThePotMenue = false;
						}
						else
						{
							// Replacing: a room supply must be removed first, a plant on the space
							// needs confirmation, and otherwise the old pot is removed and the new
							// one placed at once.
							if (supplyInTheRoom)
							{
								GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(3);
								
								switch(GameData.language)
								{
									case Language.EN:
									GameData.messageText = "Please remove the supply before you do this.";
									break;
										
									
									case Language.DE:
									GameData.messageText = "Bitte entferne vorher das Gerät vom Topf.";
									break;
									
									default:
									break;
								}
								// The menu stays open here, so the player can still sell or
								// cancel.
								GameData.current.isMessage = true;
							}
							else
							{
								if (GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].plant != null)
								{
									// Switches to the plant-destroy confirmation; foundPot still
									// holds the old pot for it.
									additionalQuestionPlantKill = true;
									makeThePotMenue = false;								
								}
								else
								{
									GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(2);
									DeviceManager.KillThePot(foundPot, true);										
									makeANewPot(GameData.current.activePlayerData.inventory.pots[theChoice]);
									GameData.current.activePlayerData.inventory.pots.RemoveAt(theChoice);
									
									switch(GameData.language)
									{
										case Language.EN:
										GameData.messageText = "The pot was replaced.";
										break;
											
										
										case Language.DE:
										GameData.messageText = "Der Topf wurde getauscht.";
										break;
										
										default:
										break;
									}
									GameData.current.isMessage = true;
									GetComponent<GUI_PotScreen>().windowIsOpen = false;
									GetComponent<GUI_PotChoice_Inventory>().enabled = false;
									makeThePotMenue = false;								
								}
							}
						}
					}
					else
					{
						// Blocked placement shows a message and closes the whole window.
						GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(3);
						
						switch(GameData.language)
						{
							case Language.EN:
							GameData.messageText = "Please remove the Device on Space.";
							break;
								
							
							case Language.DE:
							GameData.messageText = "Bitte entferne vorher das Gerät von dem Platz.";
							break;
							
							default:
							break;
						}
						GameData.current.isMessage = true;
						
						GetComponent<GUI_PotScreen>().windowIsOpen = false;
						GetComponent<GUI_PotChoice_Inventory>().enabled = false;
						makeThePotMenue = false;
					}				
				}
				
				switch(GameData.language)
				{
					case Language.EN:
					gotext = "Sell " + go.GetComponent<Script_Pot>().pot.potName;
					break;
						
					
					case Language.DE:
					gotext = "Verkaufe " + go.GetComponent<Script_Pot>().nameDE;
					break;
					
					default:
					break;
				}
				
				// Selling goes through a confirmation first; nothing changes until it is accepted.
				if(GUI.Button(new Rect(whidth/2, 0, (whidth/2)-2*GameData.paddingSettingsWindow, height/2), gotext)) 
				{				
					additionalQuestion = true;
				}
				
				switch(GameData.language)
				{
					case Language.EN:
					gotext = "Break";
					break;
						
					
					case Language.DE:
					gotext = "Abbruch";
					break;
					
					default:
					break;
				}
				// Cancel returns to the list, because clearing makeThePotMenue re-enables the
				// first branch.
				if(GUI.Button(new Rect(0, height/2 + GameData.paddingSettingsWindow, whidth - 2 * GameData.paddingSettingsWindow, height/2 -GameData.paddingSettingsWindow), gotext)) 
				{				
					GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(3);
					makeThePotMenue = false;
				}			
				
				GUILayout.EndArea();
			}
			else if (additionalQuestion)
			{
				// The info skin is used and no background box is drawn for this dialog.
				GUI.skin = myInfoSkin;
				float whidth = Screen.width/2f;
				float height = Screen.height/3f;
				float x = Screen.width/2-whidth/2;
				float y = Screen.height/2-height/2;	
				
				Rect windowRect = new Rect (x,y, whidth,height);
				GUILayout.BeginArea(windowRect);					
				GUILayout.BeginHorizontal();
				
				switch(GameData.language)
				{
					case Language.EN:
					GUILayout.Label("Sell for " + GUIFunctions.makeShorterMoneyStringSelling((GameData.current.activePlayerData.inventory.pots[theChoice].price / 4),
					                                                                         (GameData.current.activePlayerData.inventory.pots[theChoice].harvestPoints / 4)), GameData.current.stylePurchase);
					break;
						
					
					case Language.DE:
					GUILayout.Label("Für " + GUIFunctions.makeShorterMoneyStringSelling((GameData.current.activePlayerData.inventory.pots[theChoice].price / 4),
					                                                                    (GameData.current.activePlayerData.inventory.pots[theChoice].harvestPoints / 4)) + " verkaufen?", GameData.current.stylePurchase);
					break;
					
					default:
					break;
				}
				
				GUILayout.BeginVertical();
				// The thumbs-up and thumbs-down buttons split the lower half of the area between
				// them.
				if(GUI.Button(new Rect(GameData.paddingSettingsWindow,height/2, (whidth/2)-2*GameData.paddingSettingsWindow, height/2),GetComponent<GameGUI>().buttonDaumenHoch)) 
				{	
					GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(2);
					// Pays a quarter of the price plus the bonus PlayerManager derives from that
					// quarter. For a price of 100, the base is 25 plus GetPlayerVkRabatt(25).
					// Harvest points follow the same rule.
					GameData.current.activePlayerData.money += GameData.current.activePlayerData.inventory.pots[theChoice].price / 4 + PlayerManager.GetPlayerVkRabatt(GameData.current.activePlayerData.inventory.pots[theChoice].price / 4);
					GameData.current.activePlayerData.harvestpoints += GameData.current.activePlayerData.inventory.pots[theChoice].harvestPoints / 4 + PlayerManager.GetPlayerVkRabatt(GameData.current.activePlayerData.inventory.pots[theChoice].harvestPoints / 4);
					
					
					string salesStatString = string.Empty;
					
					// The stat text is appended only when SetPlayerVerkaufStat reports success;
					// the switch below is the body of this if.
					if (PlayerManager.SetPlayerVerkaufStat(0.01f))
					switch(GameData.language)
					{
						case Language.EN:
						salesStatString = "You get + 0.01 Selling";
						break;
							
						
						case Language.DE:
						salesStatString = "Du bekommst +0.01 Verkauf";
						break;
						
						default:
						break;
					}
					
					// Removed only after both payouts, which read this entry.
					GameData.current.activePlayerData.inventory.pots.RemoveAt(theChoice);
					
					switch(GameData.language)
					{
						case Language.EN:
						GameData.messageText = "The pot is sold." + salesStatString;
						break;
							
						
						case Language.DE:
						GameData.messageText = "Du hast den Topf verkauft." + salesStatString;
						break;
						
						default:
						break;
					}
					
					GameData.current.isMessage = true;
					additionalQuestion = false;
					GetComponent<GUI_PotScreen>().windowIsOpen = false;
					GetComponent<GUI_PotChoice_Inventory>().enabled = false;
					
				}	
				GUILayout.EndVertical();
				
				GUILayout.BeginVertical();
				if(GUI.Button(new Rect(GameData.paddingSettingsWindow + (whidth/2),height/2, (whidth/2)-2*GameData.paddingSettingsWindow, height/2),GetComponent<GameGUI>().buttonDaumenRunter)) 
				{				
					GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(3);
					additionalQuestion = false;
				}	
				GUILayout.EndVertical();
				GUILayout.EndHorizontal();
				GUILayout.EndArea();			
			}
			
			if (additionalQuestionPlantKill)
			{
				float whidth = Screen.width/2f;
				float height = Screen.height/3f;
				float x = Screen.width/2-whidth/2;
				float y = Screen.height/2-height/2;	
				
				// Background box drawn larger than the area, with two paddings above and below.
				GUI.Box(new Rect(x-GameData.paddingSettingsWindow, y-GameData.paddingSettingsWindow*2, whidth+2*GameData.paddingSettingsWindow, height+4*GameData.paddingSettingsWindow),string.Empty);
				
				Rect windowRect = new Rect (x,y, whidth,height);
				GUILayout.BeginArea(windowRect);					
				GUILayout.BeginHorizontal();
				
				switch(GameData.language)
				{
					case Language.EN:
					GUILayout.Label("Are you sure you want to destroy the plant?", GameData.current.stylePurchase);
					break;
						
					
					case Language.DE:
					GUILayout.Label("Bist du dir sicher, dass du die Pflanze zerstören möchtest?", GameData.current.stylePurchase);
					break;
					
					default:
					break;
				}
				
				GUILayout.BeginVertical();
				if(GUI.Button(new Rect(GameData.paddingSettingsWindow,height/2, (whidth/2)-2*GameData.paddingSettingsWindow, height/2),GetComponent<GameGUI>().buttonDaumenHoch)) 
				{	
					GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(2);
					// The new pot is placed and the inventory entry used up only if removing the
					// old pot succeeds. Either result shows a message and closes the window.
					if (DeviceManager.KillThePot(foundPot, true))
					{
						makeANewPot(GameData.current.activePlayerData.inventory.pots[theChoice]);
						GameData.current.activePlayerData.inventory.pots.RemoveAt(theChoice);
						
						switch(GameData.language)
						{
							case Language.EN:
							GameData.messageText = "The pot was replaced.";
							break;
								
							
							case Language.DE:
							GameData.messageText = "Der Topf wurde ausgetauscht.";
							break;
							
							default:
							break;
						}
						GameData.current.isMessage = true;
					}
					else
					{
						switch(GameData.language)
						{
							case Language.EN:
							GameData.messageText = "Error in replacing the pot.";
							break;
								
							
							case Language.DE:
							GameData.messageText = "Fehler beim Topftausch.";
							break;
							
							default:
							break;
						}
						GameData.current.isMessage = true;
					}						
					additionalQuestionPlantKill = false;
					GetComponent<GUI_PotScreen>().windowIsOpen = false;
					GetComponent<GUI_PotChoice_Inventory>().enabled = false;
				}	
				GUILayout.EndVertical();
				
				GUILayout.BeginVertical();
				// Declining closes the whole window rather than returning to the menu.
				if(GUI.Button(new Rect(GameData.paddingSettingsWindow + (whidth/2),height/2, (whidth/2)-2*GameData.paddingSettingsWindow, height/2),GetComponent<GameGUI>().buttonDaumenRunter)) 
				{				
					GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(3);
					additionalQuestionPlantKill = false;
					GetComponent<GUI_PotScreen>().windowIsOpen = false;
					GetComponent<GUI_PotChoice_Inventory>().enabled = false;
				}	
				GUILayout.EndVertical();
				GUILayout.EndHorizontal();
				GUILayout.EndArea();				
			}
			
		}
	}
	
	/// <summary>
	/// Clones the first shop prefab whose Script_Pot has the same potName as pot, at the
	/// markerBotPot object's position and rotation, under goPath, and untags and renames it. When
	/// no prefab matches, nothing is placed and the room space is left as it was.
	/// </summary>
	public void makeANewPot(Pot pot)
	{
		foreach(GameObject go in GetComponent<GUI_PotChoice_Shop>().potList)
		{
			if (pot.potName == go.GetComponent<Script_Pot>().pot.potName)
			{
				
				GameObject copy = (GameObject)Instantiate(go,GameObject.Find("markerBotPot").transform.position,GameObject.Find("markerBotPot").transform.rotation);
				copy.transform.parent = goPath.transform;
				copy.tag = "Untagged";
				copy.name = go.GetComponent<Script_Pot>().pot.potName;
				
				// The clone's Script_Pot gets the DeepCopyPot result of the inventory pot, stamped
				// with the current room space number.
				copy.GetComponent<Script_Pot>().pot = DeviceManager.DeepCopyPot(pot);
				
				copy.GetComponent<Script_Pot>().pot.roomSpaceNumberPlacing = GameData.current.actualRoomSpaceNumber;
				
				// Only the direct children are activated; deeper descendants keep their own active
				// setting.
				foreach (Transform child in copy.transform)
				{
					child.gameObject.SetActive(true);
				}

				// The room space receives a separate DeepCopyPot result of the clone's pot rather
				// than the same instance, and is marked as holding a pot.
				GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].pot = DeviceManager.DeepCopyPot(copy.GetComponent<Script_Pot>().pot);
				GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].roomSpaceObject = RoomSpaceObject.pot;
				
				break;
			}
		}
	}
}
