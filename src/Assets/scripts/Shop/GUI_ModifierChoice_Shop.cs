/*
 * Shows a scrollable shop catalogue of water modifiers built with Unity's immediate-mode GUI, and
 * handles buying one. Awake fills modifierList from tagged scene objects when the inspector left
 * it empty. Update adds touch-drag scrolling. OnGUI draws one of two modes each frame, chosen by
 * makeTheMenue: the catalogue with sort and shuffle buttons, or a centred Buy/Cancel dialog for
 * the entry whose index is held in theChoice. Buying takes the discounted money and harvest-point
 * cost from the active player and adds a deep copy of the modifier to their inventory.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using System.Collections.Generic;
using System.Linq;

//##########################################################################################
//
//                              Beginning of GUI_ModifierChoice_Shop

public class GUI_ModifierChoice_Shop : MonoBehaviour {
	// GFX
	[Header ("Required - GFX")]
	public 	GUISkin 	mySkin;
	/// <summary>
	/// Skin set for the three sort buttons; mySkin replaces it for the catalogue box, the list and
	/// the purchase dialog.
	/// </summary>
	public 	GUISkin 	myInfoSkin;
	// Game Data
	[Header ("Required - Game Data")]
	private Vector2 scrollPositionModifierChoice;
	/// <summary>
	/// Awake only collects entries when this list is empty, so entries assigned in the inspector
	/// are kept as they are. The sort and shuffle buttons reorder this same list.
	/// </summary>
	public 	List<GameObject> 	modifierList;
	//Local variables
	private bool makeTheMenue = false;
	/// <summary>
	/// Index into modifierList of the entry being bought. It stays valid while the dialog is open
	/// because the sort and shuffle buttons are drawn only in catalogue mode.
	/// </summary>
	private int theChoice = 0;

//------------------------------------------------------------------------------------------
	void OnDisable() {
		// Clears any pending purchase, so the screen reopens on the catalogue instead of on a
		// half-finished Buy dialog.
		makeTheMenue = false;
		}

//------------------------------------------------------------------------------------------
	void Awake() {
		// Skipped when the list was already filled, so running Awake again adds no duplicates.
		if(modifierList.Count == 0) {
			foreach (GameObject item in GameObject.FindGameObjectsWithTag("Modifier")) {
				// Only modifiers flagged displayedInTheShop are offered; other objects tagged
				// "Modifier" are ignored.
				if(item.GetComponent<Script_Modifier>().modifier.displayedInTheShop == true) {
					modifierList.Add(item);
					}
				}
			// Sorts alphabetically by GameObject name to give a stable starting order, since the
			// tag search returns objects in no defined order.
			modifierList = modifierList.OrderBy(tile => tile.name).ToList();
			}
		}
	
//------------------------------------------------------------------------------------------
	void Update() {			
	// Scroll by touch
			if(Input.touchCount > 0) {
				// Only the first touch scrolls; other fingers are ignored.
				Touch touch = Input.touches[0];
				if(touch.phase == TouchPhase.Moved) {
					// Only drag frames count. The finger's vertical delta times the configured
					// scroll speed is added to the same scroll position that OnGUI passes to
					// BeginScrollView.
					scrollPositionModifierChoice.y += touch.deltaPosition.y * GameData.current.scrollSpeedSrollviews;
					}
				}		
		}

//------------------------------------------------------------------------------------------
	void OnGUI() {
		// Nothing is drawn while the list is empty or while the information overlay is active.
		if(modifierList.Count > 0 && GameData.informationOn == false) {
			//###################################################################			
			GUI.skin = myInfoSkin;
			if(makeTheMenue == false) {
				// The catalogue spans 75% of the screen width. logedHeight is used only to place
				// the sort buttons vertically.
				float logedWidth = Screen.width * 0.75f;
				float logedHeight = Screen.height * 0.6f;
				
				// The three square buttons, each buttonSmall/1.5 wide, end at the right edge of
				// the list: x = padding + logedWidth − n·(size + padding), with n = 3, 2, 1.
				// Example: width 800, buttonSmall 60, padding 10 gives logedWidth 600, size 40,
				// step 50, so x = 460, 510, 560.
				if(GUI.Button(new Rect(GameData.paddingSettingsWindow + logedWidth - (3 * (GameData.buttonSmall / 1.5f + GameData.paddingSettingsWindow)) , Screen.height / 2 - logedHeight / 2 - Screen.height * 0.05f - GameData.paddingSettingsWindow + GameData.buttonSmall / 3, GameData.buttonSmall / 1.5f, GameData.buttonSmall / 1.5f), GetComponent<GUI_ShopScreen>().imageSortAscending)) {
					GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(0);
					// Passes true for the button showing imageSortAscending and false for the one
					// showing imageSortDescending.
					ListSpecialFunctions.SortModifierListInDirection(modifierList, true);
					}
				if(GUI.Button(new Rect(GameData.paddingSettingsWindow + logedWidth - (2 * (GameData.buttonSmall / 1.5f + GameData.paddingSettingsWindow)) , Screen.height / 2 - logedHeight / 2 - Screen.height * 0.05f - GameData.paddingSettingsWindow + GameData.buttonSmall / 3, GameData.buttonSmall / 1.5f, GameData.buttonSmall / 1.5f), GetComponent<GUI_ShopScreen>().imageSortDescending)) {
					GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(0);
					ListSpecialFunctions.SortModifierListInDirection(modifierList, false);
					}
				if(GUI.Button(new Rect(GameData.paddingSettingsWindow + logedWidth - (1 * (GameData.buttonSmall / 1.5f + GameData.paddingSettingsWindow)) , Screen.height / 2 - logedHeight / 2 - Screen.height * 0.05f - GameData.paddingSettingsWindow + GameData.buttonSmall / 3, GameData.buttonSmall / 1.5f, GameData.buttonSmall / 1.5f), GetComponent<GUI_ShopScreen>().imageSortShuffle)) {
					GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(0);
					// The result is not assigned, so Shuffle reorders modifierList itself.
					modifierList.Shuffle();
					}

				GUI.skin = mySkin;				
				// The frame starts below the header area at 2.5·buttonSmall and runs to one
				// padding above the bottom of the screen.
				GUI.Box(new Rect(GameData.paddingSettingsWindow, GameData.buttonSmall * 1.5f + GameData.buttonSmall, logedWidth, Screen.height - GameData.buttonSmall * 1.5f - GameData.buttonSmall - (2 * GameData.paddingSettingsWindow)), string.Empty);
				
				// The layout area is inset by padding inside the box, so the scroll view stays
				// within the frame.
				GUILayout.BeginArea(new Rect(2 * GameData.paddingSettingsWindow, (GameData.buttonSmall * 1.5f + GameData.buttonSmall) + GameData.paddingSettingsWindow, logedWidth - (2 * GameData.paddingSettingsWindow), Screen.height - GameData.buttonSmall * 1.5f - GameData.buttonSmall - (4 * GameData.paddingSettingsWindow)));
				// The scroll position is kept in a field, so it survives between frames and is
				// shared with touch scrolling in Update.
				scrollPositionModifierChoice = GUILayout.BeginScrollView(scrollPositionModifierChoice);
				
				// Puts a divider before every entry except the first.
				bool makeTheDivide = false;
				for (int i = 0; i < modifierList.Count; i++) {
					if (makeTheDivide == true) {
						GUILayout.Space(GameData.buttonSmall / 4);
						GUILayout.BeginHorizontal();
						GUILayout.Label(GameData.dividerTexture, GameData.current.style);
						GUILayout.EndHorizontal();
						GUILayout.Space(GameData.buttonSmall / 4);
						}
					makeTheDivide = true;

					GUILayout.BeginHorizontal();
								
					if (!makeTheMenue) {
						if(GUILayout.Button(modifierList[i].GetComponent<Script_Modifier>().modifierImage, GUILayout.Width(GameData.buttonSmall * 2), GUILayout.Height (GameData.buttonSmall * 2))) {
							GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(0);
						
							// Both currencies must cover the cost after the player's rebate.
							// Example: price 100, with GetPlayerEkRabatt(100) returning 5, needs
							// at least 95 money; harvest points are checked the same way. The Buy
							// button later subtracts these same amounts.
							if(GameData.current.activePlayerData.money >= modifierList[i].GetComponent<Script_Modifier>().modifier.price - PlayerManager.GetPlayerEkRabatt(modifierList[i].GetComponent<Script_Modifier>().modifier.price) && GameData.current.activePlayerData.harvestpoints >= modifierList[i].GetComponent<Script_Modifier>().modifier.harvestPoints - PlayerManager.GetPlayerEkRabatt(modifierList[i].GetComponent<Script_Modifier>().modifier.harvestPoints)) {
								// Stores the index and switches OnGUI to the dialog on the next
								// frame.
								theChoice = i;
								makeTheMenue = true;
								}
							else {
								// When the player can't afford the item, a language-specific
								// message is shown through the shared message flag instead.
								switch(GameData.language) {
									case Language.EN:
										GameData.messageText = "Sorry you don´t have enough money to buy this water modifier.";
										break;
									case Language.DE:
										GameData.messageText = "Du hast nicht genug Geld für diesen Wasser-Modifikator.";
										break;									
									}
								GameData.current.isMessage = true;
								}
							}
						}
					else {
						GUILayout.Label(modifierList[i].GetComponent<Script_Modifier>().modifierImage, GUILayout.Width(GameData.buttonSmall * 2), GUILayout.Height (GameData.buttonSmall * 2));
						}
					
					GUILayout.BeginVertical();					
					switch(GameData.language) {
						case Language.EN:
							// The "0" format rounds the amount to whole millilitres, so 250.4
							// displays as "250 ml".
							GUILayout.Label(modifierList[i].GetComponent<Script_Modifier>().modifier.modifierName + " " + modifierList[i].GetComponent<Script_Modifier>().modifier.amountInMilliliter.ToString("0") + " ml", GameData.current.style);
							break;
						case Language.DE:
							GUILayout.Label(modifierList[i].GetComponent<Script_Modifier>().nameDE + " " + modifierList[i].GetComponent<Script_Modifier>().modifier.amountInMilliliter.ToString("0") + " ml", GameData.current.style);
							break;									
						}

					// With no discount the price is drawn in the plain style; otherwise it is
					// prefixed with "-N% | " and drawn in the discount style.
					if(modifierList[i].GetComponent<Script_Modifier>().modifier.discount == 0) {
						GUILayout.Label(GUIFunctions.makeShorterMoneyStringShop(modifierList[i].GetComponent<Script_Modifier>().modifier.price, modifierList[i].GetComponent<Script_Modifier>().modifier.harvestPoints), GameData.current.styleNoDiscount);
						}
					else {
						switch(GameData.language) {
							case Language.EN:
								GUILayout.Label("-" + modifierList[i].GetComponent<Script_Modifier>().modifier.discount + "% | " + GUIFunctions.makeShorterMoneyStringShop(modifierList[i].GetComponent<Script_Modifier>().modifier.price, modifierList[i].GetComponent<Script_Modifier>().modifier.harvestPoints), GameData.current.styleDiscount);
								break;
							case Language.DE:
								GUILayout.Label("-" + modifierList[i].GetComponent<Script_Modifier>().modifier.discount + "% | " + GUIFunctions.makeShorterMoneyStringShop(modifierList[i].GetComponent<Script_Modifier>().modifier.price, modifierList[i].GetComponent<Script_Modifier>().modifier.harvestPoints), GameData.current.styleDiscount);
								break;									
							}
						}
					switch(GameData.language) {
						case Language.EN:
							// Shows the dose used per application and the effect per litre of
							// water, labelled with the modifierType enum name.
							GUILayout.Label(modifierList[i].GetComponent<Script_Modifier>().modifier.dosage.ToString("0") + " ml/ use | " + modifierList[i].GetComponent<Script_Modifier>().modifier.effectPerLiterWater.ToString("0") + " " + modifierList[i].GetComponent<Script_Modifier>().modifier.modifierType.ToString() + "/l", GameData.current.styleWhiteLeftSmall);
							break;
						case Language.DE:
							GUILayout.Label(modifierList[i].GetComponent<Script_Modifier>().modifier.dosage.ToString("0") + " ml/ Benutzung | " + modifierList[i].GetComponent<Script_Modifier>().modifier.effectPerLiterWater.ToString("0") + " " + modifierList[i].GetComponent<Script_Modifier>().modifier.modifierType.ToString() + "/l", GameData.current.styleWhiteLeftSmall);
							break;									
						}
					// The manufacturer block is drawn only for modifiers that have a manufacturer
					// set.
					if(modifierList[i].GetComponent<Script_Modifier>().deviceManufacturer != DeviceManufacturer.none) {
						GUILayout.Space(GameData.buttonSmall / 4);
						
						GUILayout.BeginHorizontal();
						// The divider is two-thirds of the list width minus buttonSmall; with
						// logedWidth 600 and buttonSmall 60 that is 340.
						GUILayout.Label(GetComponent<GUI_ApartmentScreen>().dividerTexture, GameData.current.style, GUILayout.Height(GameData.paddingSettingsWindow), GUILayout.Width((logedWidth / 3 * 2) - GameData.buttonSmall));
						GUILayout.EndHorizontal();
						
						GUILayout.BeginHorizontal();				
						GUILayout.BeginVertical();
						GUILayout.Label(modifierList[i].GetComponent<Script_Modifier>().deviceManufacturerName, GameData.current.styleWhiteLeftSmall);
						GUILayout.EndVertical();
						GUILayout.BeginVertical();
						GUILayout.Label(modifierList[i].GetComponent<Script_Modifier>().typeDesignation, GameData.current.styleWhiteLeftSmall);
						GUILayout.EndVertical();
						GUILayout.BeginVertical();
						GUILayout.Label(modifierList[i].GetComponent<Script_Modifier>().typeAdditive, GameData.current.styleWhiteLeftSmall);
						GUILayout.EndVertical();
						GUILayout.EndHorizontal();
						
						GUILayout.Space(GameData.paddingSettingsWindow);
						GUILayout.BeginHorizontal();				
						if(modifierList[i].GetComponent<Script_Modifier>().Logo != null) {
							GUILayout.BeginVertical();
							// The logo is a clickable link only when a URL is set and linkLogo is
							// on; otherwise it is drawn as a plain image.
							if(modifierList[i].GetComponent<Script_Modifier>().URL != string.Empty && modifierList[i].GetComponent<Script_Modifier>().linkLogo) {
								if(GUILayout.Button(modifierList[i].GetComponent<Script_Modifier>().Logo, GameData.current.style, GUILayout.Height (GameData.buttonSmall / 2))) {
									Application.OpenURL(modifierList[i].GetComponent<Script_Modifier>().URL);
									}
								}
							else {
								GUILayout.Label(modifierList[i].GetComponent<Script_Modifier>().Logo, GameData.current.style, GUILayout.Height (GameData.buttonSmall / 2));
								}
							GUILayout.EndVertical();
							}			
						// The product button reuses the information icon from GUI_RoomScreen and
						// is drawn only when productURL is not empty.
						if(modifierList[i].GetComponent<Script_Modifier>().showToProductButton) {
							GUILayout.BeginVertical();
							if(modifierList[i].GetComponent<Script_Modifier>().productURL != string.Empty && modifierList[i].GetComponent<Script_Modifier>().showToProductButton) {
								if(GUILayout.Button(GetComponent<GUI_RoomScreen>().informationButtonOff, GameData.current.style, GUILayout.Height (GameData.buttonSmall / 2))) {
									Application.OpenURL(modifierList[i].GetComponent<Script_Modifier>().productURL);
									}
								}
							GUILayout.EndVertical();
							}
						GUILayout.EndHorizontal();

						GUILayout.Space(GameData.paddingSettingsWindow);
						GUILayout.BeginHorizontal();
						GUILayout.Label(GetComponent<GUI_ApartmentScreen>().dividerTexture, GameData.current.style, GUILayout.Height(GameData.paddingSettingsWindow), GUILayout.Width((logedWidth / 3 * 2) - GameData.buttonSmall));
						GUILayout.EndHorizontal();
						}
					GUILayout.Space(GameData.paddingSettingsWindow);
					
					switch(GameData.language) {
						case Language.EN:
							GUILayout.BeginHorizontal();
							// The description text follows the selected language, like the name
							// above.
							GUILayout.Label(modifierList[i].GetComponent<Script_Modifier>().description, GameData.current.styleWhiteLeftSmall);
							GUILayout.EndHorizontal();
							break;
						case Language.DE:
							GUILayout.BeginHorizontal();
							GUILayout.Label(modifierList[i].GetComponent<Script_Modifier>().descriptionDE, GameData.current.styleWhiteLeftSmall);
							GUILayout.EndHorizontal();
							break;
						}
					
					GUILayout.EndVertical();
					GUILayout.EndHorizontal();
					}
				
				GUILayout.EndScrollView();
				GUILayout.EndArea();
				}
			else {
				GUI.skin = mySkin;
				
				// The dialog is half the screen wide and a quarter high, centred on the screen.
				// Screen.width / 2 is integer division, so 1281 gives 640.
				float logedWidth = Screen.width / 2;
				float logedHeight = Screen.height / 4;
				float logedPositionX = Screen.width / 2 - logedWidth / 2;
				float logedPositionY = Screen.height / 2 - logedHeight / 2;
				// The backing box extends one padding to the sides and two paddings above and
				// below the dialog area.
				GUI.Box(new Rect(logedPositionX - GameData.paddingSettingsWindow,  logedPositionY - (2 * GameData.paddingSettingsWindow), logedWidth + (2 * GameData.paddingSettingsWindow), logedHeight + (4 * GameData.paddingSettingsWindow)), string.Empty);
				
				Rect logedPosition = new Rect(logedPositionX, logedPositionY, logedWidth, logedHeight);
				GUILayout.BeginArea(logedPosition);
				
				GUILayout.BeginHorizontal();
				string caption = string.Empty;
				switch(GameData.language) {
					case Language.EN:
						caption = "Buy";
						break;
					case Language.DE:
						caption = "Kaufen";
						break;									
					}
				GUILayout.BeginVertical();
				// BeginArea opens a GUI group, so this absolute Rect is measured from the area's
				// corner and fills its left half.
				if(GUI.Button(new Rect(GameData.paddingSettingsWindow, 0, logedWidth / 2 - 2 * GameData.paddingSettingsWindow, logedHeight), caption)) {
					GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(2);
					// Deducts the same rebated costs that the affordability check used when the
					// entry was chosen.
					GameData.current.activePlayerData.money -= modifierList[theChoice].GetComponent<Script_Modifier>().modifier.price - PlayerManager.GetPlayerEkRabatt(modifierList[theChoice].GetComponent<Script_Modifier>().modifier.price);
					GameData.current.activePlayerData.harvestpoints -= modifierList[theChoice].GetComponent<Script_Modifier>().modifier.harvestPoints - PlayerManager.GetPlayerEkRabatt(modifierList[theChoice].GetComponent<Script_Modifier>().modifier.harvestPoints);

					string msg = string.Empty;
					// The extra note is added to the message only when SetPlayerEinkaufStat
					// reports true.
					if(PlayerManager.SetPlayerEinkaufStat(0.01f)) {
						switch(GameData.language) {
							case Language.DE:
								msg = "Du bekommst +0.01 Einkauf";
								break;
							default:
								msg = "You get + 0.01 Purchase.";
								break;
							}							
						}

					// A deep copy is stored, so later changes to the owned item leave the shop's
					// template modifier unchanged.
					Modifier copyOfModifier = PlantManager.DeepCopyModifier(modifierList[theChoice].GetComponent<Script_Modifier>().modifier);
                    GameData.current.activePlayerData.inventory.modifiers.Add(copyOfModifier);
					switch(GameData.language) {
						case Language.EN:
							GameData.messageText = "Now this is your own." + msg;
							break;
						case Language.DE:
							GameData.messageText = "Nun ist es deins." + msg;
							break;									
						}
					GameData.current.isMessage = true;
					// Returns to the catalogue after a purchase.
					makeTheMenue = false;
					}
				GUILayout.EndVertical();
				
				switch(GameData.language) {
					case Language.EN:
						caption = "Break";
						break;
					case Language.DE:
						caption = "Abbruch";
						break;									
					}
				GUILayout.BeginVertical();
				// Fills the right half of the dialog next to Buy.
				if(GUI.Button(new Rect(GameData.paddingSettingsWindow + logedWidth / 2, 0, logedWidth / 2 - 2 * GameData.paddingSettingsWindow, logedHeight), caption)) {
					GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(3);
					// Cancelling returns to the catalogue without touching money, harvest points
					// or inventory.
					makeTheMenue = false;
					}
				GUILayout.EndVertical();
				
				GUILayout.EndHorizontal();
				GUILayout.EndArea();
				}
			}
		}
	}
	
//                                Ending of GUI_ModifierChoice_Shop
//
//##########################################################################################
