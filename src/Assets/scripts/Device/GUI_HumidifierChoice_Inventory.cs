using System.Security.Cryptography.X509Certificates;
using UnityEngine;

public class GUI_HumidifierChoice_Inventory : MonoBehaviour
{
		[Header ("Required - GFX")]
		public GUISkin mySkin;
		public GUISkin myInfoSkin;
		[Header ("Required - Game Data")]
		Vector2 scrollPositionHumidifierChoice;
		private GameObject goPath;
		private bool makeTheHumidifierMenue;

		private bool additionalQuestion;

		private int theChoice;
		[Header ("Images Infoscreen-Device")]
		public Texture2D humidifiingImage;
		public Texture2D waterStockImage;
		public Texture2D waterIntensityImage;

		private GameObject go;

		void OnDisable ()
		{
				makeTheHumidifierMenue = false;
		}

		void Start ()
		{
				if (!GameData.activePlayer.transform.Find (DeviceType.humidifier.ToString ())) {
						goPath = new GameObject ();
						goPath.name = DeviceType.humidifier.ToString ();
						goPath.transform.parent = GameData.activePlayer.transform;
				} else {
						goPath = GameData.activePlayer.transform.Find (DeviceType.humidifier.ToString ()).gameObject;
				}
		}

		void Update ()
		{
				#if UNITY_IPHONE || UNITY_ANDROID
				if (Input.touchCount > 0) {

						Touch touch = Input.touches [0];
						if (touch.phase == TouchPhase.Moved) {
								scrollPositionHumidifierChoice.y += touch.deltaPosition.y * GameData.current.scrollSpeedSrollviews;					
						}
				}
				#endif
		}

		void OnGUI ()
		{
				GUI.skin = mySkin;
				if (!makeTheHumidifierMenue) {
						float width = Screen.width * 0.75f;
						float height = Screen.height * 0.6f;

						GUI.Box (new Rect (GameData.paddingSettingsWindow, Screen.height / 2 - height / 2, width, height), string.Empty);

						GUILayout.BeginArea (new Rect (2 * GameData.paddingSettingsWindow, Screen.height / 2 - height / 2 + GameData.paddingSettingsWindow, width - 2 * GameData.paddingSettingsWindow, height - 2 * GameData.paddingSettingsWindow));
						scrollPositionHumidifierChoice = GUILayout.BeginScrollView (scrollPositionHumidifierChoice, 
		                                                                  GUILayout.Width (width - 2 * GameData.paddingSettingsWindow), GUILayout.Height (height - 2 * GameData.paddingSettingsWindow));
		
						for (int i = 0; i < GameData.current.activePlayerData.inventory.humidifier.Count; i++) {

								go = null;
								foreach (GameObject goDevice in GetComponent<GUI_HumidifierChoice_Shop>().humidifierList) {
										if (GameData.current.activePlayerData.inventory.humidifier [i].deviceName == goDevice.GetComponent<Script_Device> ().device.deviceName) {
												go = goDevice;
												break;
										}
								}

								GUILayout.BeginHorizontal ();
	
								if (!makeTheHumidifierMenue && !additionalQuestion) {
										if (GUILayout.Button (go.GetComponent<Script_Device> ().deviceImage, GUILayout.Width (width / 3), GUILayout.Height (width / 3))) {
												GetComponent<Script_AudioEffectManager> ().PlayAnAudioEffect (0);
												theChoice = i;
												makeTheHumidifierMenue = true;
												GUILayout.EndHorizontal ();
												break;
										}					
								} else {
										GUILayout.Label (go.GetComponent<Script_Device> ().deviceImage, GUILayout.Width (width / 3), GUILayout.Height (width / 3));
								}

								GUILayout.BeginVertical (GUILayout.Width (width - width / 2));
			
								switch (GameData.language) {
				
								case Language.EN:
										GUILayout.Label (GameData.current.activePlayerData.inventory.humidifier [i].deviceName + " " + GameData.current.activePlayerData.inventory.humidifier [i].devicePower.ToString ("0") + " W", GameData.current.style); 
										GUILayout.Label (GUIFunctions.makeShorterMoneyStringSelling (GameData.current.activePlayerData.inventory.humidifier [i].price / 4, GameData.current.activePlayerData.inventory.humidifier [i].harvestPoints / 4));
										break;
				
								case Language.DE:
										GUILayout.Label (go.GetComponent<Script_Device> ().nameDE + " " + GameData.current.activePlayerData.inventory.humidifier [i].devicePower.ToString ("0") + " W", GameData.current.style);
										GUILayout.Label (GUIFunctions.makeShorterMoneyStringSelling (GameData.current.activePlayerData.inventory.humidifier [i].price / 4, GameData.current.activePlayerData.inventory.humidifier [i].harvestPoints / 4));
										break;
								}

								if (go.GetComponent<Script_Device> ().deviceManufacturer != DeviceManufacturer.none) {
						
										GUILayout.Space (GameData.buttonSmall / 4);
										GUILayout.BeginHorizontal ();
										GUILayout.Label (GetComponent <GUI_ApartmentScreen> ().dividerTexture, GameData.current.style, GUILayout.Height (GameData.paddingSettingsWindow), GUILayout.Width (width / 3 * 2 - GameData.buttonSmall));
										GUILayout.EndHorizontal ();
								
										GUILayout.BeginHorizontal ();
										GUILayout.BeginVertical ();	
										GUILayout.Label (go.GetComponent<Script_Device> ().deviceManufacturerName, GameData.current.styleWhiteLeftSmall);
										GUILayout.EndVertical ();	
					
										GUILayout.BeginVertical ();	
										GUILayout.Label (go.GetComponent<Script_Device> ().typeDesignation, GameData.current.styleWhiteLeftSmall);
										GUILayout.EndVertical ();	
					
										GUILayout.BeginVertical ();	
										GUILayout.Label (go.GetComponent<Script_Device> ().typeAdditive, GameData.current.styleWhiteLeftSmall);
										GUILayout.EndVertical ();	
		
										GUILayout.EndHorizontal ();	
					
										GUILayout.Space (GameData.paddingSettingsWindow);
	
										GUILayout.BeginHorizontal ();
										if (go.GetComponent<Script_Device> ().Logo != null) {
												GUILayout.BeginVertical ();	
					
												if (go.GetComponent<Script_Device> ().URL != string.Empty && go.GetComponent<Script_Device> ().linkLogo) {
														if (GUILayout.Button (go.GetComponent<Script_Device> ().Logo, GameData.current.style, GUILayout.Height (GameData.buttonSmall / 2))) {
																Application.OpenURL (go.GetComponent<Script_Device> ().URL);
														}					
												} else {
														GUILayout.Label (go.GetComponent<Script_Device> ().Logo, GameData.current.style, GUILayout.Height (GameData.buttonSmall / 2));
												}
					
												GUILayout.EndVertical ();	
										}
					
				
										if (go.GetComponent<Script_Device> ().showToProductButton) {
												GUILayout.BeginVertical ();	
				
												if (go.GetComponent<Script_Device> ().productURL != string.Empty && go.GetComponent<Script_Device> ().showToProductButton) {
														if (GUILayout.Button (GetComponent <GUI_RoomScreen> ().informationButtonOff, GameData.current.style, GUILayout.Height (GameData.buttonSmall / 2))) {
																Application.OpenURL (go.GetComponent<Script_Device> ().productURL);
														}
												}
				
												GUILayout.EndVertical ();	
										}
				
										GUILayout.EndHorizontal ();
										
										GUILayout.Space (GameData.paddingSettingsWindow);
					
										GUILayout.BeginHorizontal ();
										GUILayout.Label (GetComponent <GUI_ApartmentScreen> ().dividerTexture, GameData.current.style, GUILayout.Height (GameData.paddingSettingsWindow), GUILayout.Width (width / 3 * 2 - GameData.buttonSmall));
										GUILayout.EndHorizontal ();
								}
								GUILayout.Space (GameData.paddingSettingsWindow);
		
								switch (GameData.language) {
				
								// get the information text in your chosen language
								case Language.EN:			
										GUILayout.BeginHorizontal ();
										GUILayout.Label (go.GetComponent<Script_Device> ().description);
										GUILayout.EndHorizontal ();
										break;
					
								case Language.DE:
										GUILayout.BeginHorizontal ();
										GUILayout.Label (go.GetComponent<Script_Device> ().descriptionDE); 
										GUILayout.EndHorizontal ();
										break;
								}
								GUILayout.EndVertical ();		
								GUILayout.EndHorizontal ();
				
								GUILayout.Space (GameData.buttonSmall / 2);
				
								GUILayout.BeginHorizontal ();
								GUILayout.BeginVertical (GUILayout.Width (GameData.buttonSmall), GUILayout.Height (GameData.buttonSmall));
								GUILayout.Label (waterStockImage, GUILayout.Width (GameData.buttonSmall), GUILayout.Height (GameData.buttonSmall));
								GUILayout.EndVertical ();
								GUILayout.BeginVertical ();
								GUILayout.Label (GameData.current.activePlayerData.inventory.humidifier [i].waterSupply.maximalWaterStock.ToString ("0.00") + " l");
								GUILayout.EndVertical ();
				
								GUILayout.BeginVertical (GUILayout.Width (GameData.buttonSmall), GUILayout.Height (GameData.buttonSmall));
								GUILayout.Label (waterIntensityImage, GUILayout.Width (GameData.buttonSmall), GUILayout.Height (GameData.buttonSmall));
								GUILayout.EndVertical ();
								GUILayout.BeginVertical ();
								GUILayout.Label (GameData.current.activePlayerData.inventory.humidifier [i].humidifierSettings.floatingWaterIntensityRoomspace.ToString ("0") + " ml/h");
								GUILayout.EndVertical ();
								GUILayout.EndHorizontal ();
				
								if (i < GameData.current.activePlayerData.inventory.humidifier.Count - 1) {
										GUILayout.Space (Screen.height / 8);
								}
						}
						GUILayout.EndScrollView ();
						GUILayout.EndArea ();
				} else {
						if (!additionalQuestion) {
								GUI.skin = mySkin;
		
								float width = Screen.width / 2;
								float height = Screen.height / 3;
								float rect0 = (Screen.width / 2 - width / 2);
								float rect1 = (Screen.height / 2 - height / 2);

								GUI.Box (new Rect (rect0 - GameData.paddingSettingsWindow, rect1 - GameData.paddingSettingsWindow, width, height + 2 * GameData.paddingSettingsWindow), string.Empty);

								Rect mlrect = new Rect (rect0, rect1, width, height);
								GUILayout.BeginArea (mlrect);
								string textContent = string.Empty;
								switch (GameData.language) {
				
								// get the information text in your chosen language
								case Language.EN:
										textContent = "Place " + go.GetComponent<Script_Device> ().device.deviceName;
										break;
				
								case Language.DE:
										textContent = "Platziere " + go.GetComponent<Script_Device> ().nameDE;
										break;
								}

								if (GUI.Button (new Rect (0, 0, width / 2 - 2 * GameData.paddingSettingsWindow, height / 2), textContent)) {				
										GetComponent<Script_AudioEffectManager> ().PlayAnAudioEffect (2);
					
										Device actDevice = null;
										bool isRoofspaceDevice = false;
										bool isRoomSpaceDevice = false;
										bool isPot = false;

										// device is Roof
										if (GameData.current.activePlayerData.inventory.humidifier [theChoice].deviceRoomSpace == DeviceRoomSpace.RoofSpace) {
												if (GameData.current.activePlayerData.apartment [GameData.current.actualApartmentNumber].room [GameData.current.actualRoomNumber].roofspace [GameData.current.actualRoomSpaceNumber].device != null) {
														isRoomSpaceDevice = true;
														actDevice = GameData.current.activePlayerData.apartment [GameData.current.actualApartmentNumber].room [GameData.current.actualRoomNumber].roofspace [GameData.current.actualRoomSpaceNumber].device;
												}
										}
	
										//device is RoomSpaceDevice
										if (GameData.current.activePlayerData.inventory.humidifier [theChoice].deviceRoomSpace == DeviceRoomSpace.RoomSpace) {
												if (GameData.current.activePlayerData.apartment [GameData.current.actualApartmentNumber].room [GameData.current.actualRoomNumber].roomspace [GameData.current.actualRoomSpaceNumber].device != null) {
														isRoomSpaceDevice = true;
														actDevice = GameData.current.activePlayerData.apartment [GameData.current.actualApartmentNumber].room [GameData.current.actualRoomNumber].roomspace [GameData.current.actualRoomSpaceNumber].device;										
												}
	
												if (DeviceManager.findRoomDeviceInRoomDevices (GameData.current.activePlayerData.apartment [GameData.current.actualApartmentNumber].room [GameData.current.actualRoomNumber])) {			
														isRoofspaceDevice = true;
														isRoomSpaceDevice = true;
												}
		
												if (GameData.current.activePlayerData.apartment [GameData.current.actualApartmentNumber].room [GameData.current.actualRoomNumber].roomspace [GameData.current.actualRoomSpaceNumber].pot != null) {
														isPot = true;
												}			
										}
	
										if ((!isRoomSpaceDevice && !isPot)) {
												makeANewHumidifier (GameData.current.activePlayerData.inventory.humidifier [theChoice]);		
												GameData.current.activePlayerData.inventory.humidifier.RemoveAt (theChoice);
												switch (GameData.language) {
				
												// get the information text in your chosen language
												case Language.EN:			
														GameData.messageText = "You placed the humidifier.";
														break;
				
												case Language.DE:
														GameData.messageText = "Der Be-/Entfeuchter wurde positioniert.";
														break;
												}
												GameData.current.isMessage = true;	
										} else {
												if (!isPot) {
														if (isRoofspaceDevice) {
																switch (GameData.language) {
				
																// get the information text in your chosen language
																case Language.EN:			
																		GameData.messageText = "Please remove the water supply before you do this!";
																		break;
				
																case Language.DE:
																		GameData.messageText = "Entferne vorher die Wasserversorgung!";
																		break;
																}
																GameData.current.isMessage = true;
														} else {
																if (actDevice.Timer == null) {
																		DeviceManager.KillTheDevice (actDevice); 
																		makeANewHumidifier (GameData.current.activePlayerData.inventory.humidifier [theChoice]);		
						
																		GameData.current.activePlayerData.inventory.humidifier.RemoveAt (theChoice);
																		switch (GameData.language) {
				
																		// get the information text in your chosen language
																		case Language.EN:			
																				GameData.messageText = "You placed the humidifier, the old device is set to inventory!";
																				break;
				
																		case Language.DE:
																				GameData.messageText = "Der Be-/Entfeuchter wurde mit einem Gerät ausgetauscht!";
																				break;
																		}
																		GameData.current.isMessage = true;		
																} else {
																		if (actDevice.Timer != null) {
																				switch (GameData.language) {
									
																				// get the information text in your chosen language
																				case Language.EN:			
																						GameData.messageText = "Remove teh Timer before!";
										
																						break;
									
																				case Language.DE:
																						GameData.messageText = "Entferne vorher den Timer!";
																						break;
																				}
																				GameData.current.isMessage = true;
																		}
																}
														}
												} else {
														switch (GameData.language) {
				
														// get the information text in your chosen language
														case Language.EN:			
																GameData.messageText = "Please remove the pot before you do this!";
																break;
				
														case Language.DE:
																GameData.messageText = "Entferne vorher den Topf!";
																break;
														}
														GameData.current.isMessage = true;
												}
										}
					
										GetComponent <GUI_DeviceScreen> ().windowIsOpen = false;
										GetComponent <GUI_HumidifierChoice_Inventory> ().enabled = false;
										makeTheHumidifierMenue = false;
								}
				
								switch (GameData.language) {
		
								// get the information text in your chosen language
								case Language.EN:
										textContent = "Sell " + go.GetComponent<Script_Device> ().device.deviceName;
										break;
			
								case Language.DE:
										textContent = "Verkaufe " + go.GetComponent<Script_Device> ().nameDE;
										break;
								}
				
								if (GUI.Button (new Rect (width / 2, 0, width / 2 - 2 * GameData.paddingSettingsWindow, height / 2), textContent))
										additionalQuestion = true;
		
								switch (GameData.language) {
		
								// get the information text in your chosen language
								case Language.EN:
										textContent = "Break";
										break;
		
								case Language.DE:
										textContent = "Abbruch";
										break;
								}
				
								if (GUI.Button (new Rect (0, height / 2 + GameData.paddingSettingsWindow, width - 2 * GameData.paddingSettingsWindow, height / 2 - GameData.paddingSettingsWindow), textContent)) {
										GetComponent<Script_AudioEffectManager> ().PlayAnAudioEffect (3);
										makeTheHumidifierMenue = false;
								}
				
								GUILayout.EndArea ();
						} else {
								GUI.skin = myInfoSkin;
								float width1 = Screen.width / 2f;
								float height1 = Screen.height / 3f;
								float rect01 = (Screen.width / 2 - width1 / 2);
								float rect11 = (Screen.height / 2 - height1 / 2);
 
								Rect mlrect1 = new Rect (rect01, rect11, width1, height1);
								GUILayout.BeginArea (mlrect1);

								GUILayout.BeginHorizontal ();
								switch (GameData.language) {
		
								// get the information text in your chosen language
								case Language.EN:
										GUILayout.Label ("Sell for " + GUIFunctions.makeShorterMoneyStringSelling (GameData.current.activePlayerData.inventory.humidifier [theChoice].price / 4, GameData.current.activePlayerData.inventory.humidifier [theChoice].harvestPoints / 4), GameData.current.stylePurchase);	
										break;
		
								case Language.DE:
										GUILayout.Label ("Für " + GUIFunctions.makeShorterMoneyStringSelling (GameData.current.activePlayerData.inventory.humidifier [theChoice].price / 4, GameData.current.activePlayerData.inventory.humidifier [theChoice].harvestPoints / 4) + " verkaufen?", GameData.current.stylePurchase);	
										break;
								}
		
								GUILayout.BeginVertical ();
		
								if (GUI.Button (new Rect (GameData.paddingSettingsWindow, height1 / 2, width1 / 2 - 2 * GameData.paddingSettingsWindow, height1 / 2), GetComponent<GameGUI> ().buttonDaumenHoch)) {
										GetComponent<Script_AudioEffectManager> ().PlayAnAudioEffect (2);
				
										GameData.current.activePlayerData.money += GameData.current.activePlayerData.inventory.humidifier [theChoice].price / 4 + PlayerManager.GetPlayerVkRabatt (GameData.current.activePlayerData.inventory.humidifier [theChoice].price / 4);
										GameData.current.activePlayerData.harvestpoints += GameData.current.activePlayerData.inventory.humidifier [theChoice].harvestPoints / 4 + PlayerManager.GetPlayerVkRabatt (GameData.current.activePlayerData.inventory.humidifier [theChoice].harvestPoints / 4);
		
										// set selling stat

										/* Anruf bei der PlayerManager.SetPlayerVerkaufStat() Funktion, die einen booleschen Werte zurück gibt. 
										 * Des weiteren benötigt sie einen Wert der dem player Stat hinzugefügt werden soll. Dies ist zurzeit "0.01" */
										string strExp = string.Empty;
										if (PlayerManager.SetPlayerVerkaufStat (0.01f)) {
												switch (GameData.language) {
					
												// get the displayed language
												case Language.EN:								
														strExp = "You get + 0.01 Selling";
														break;
					
												case Language.DE:
														strExp = "Du bekommst +0.01 Verkauf";
														break;
												}
										}
		
										GameData.current.activePlayerData.inventory.humidifier.RemoveAt (theChoice);
										switch (GameData.language) {
		
										// get the information text in your chosen language
										case Language.EN:			
												GameData.messageText = "Humidifier sold." + strExp;
												break;
		
										case Language.DE:
												GameData.messageText = "Der Be-/Entfeuchter verkauft."  + strExp;
												break;
										}
										GameData.current.isMessage = true;		
										GetComponent <GUI_DeviceScreen> ().windowIsOpen = false;
										GetComponent <GUI_HumidifierChoice_Inventory> ().enabled = false;
										additionalQuestion = false;
								}
		
								GUILayout.EndVertical ();
		
								GUILayout.BeginVertical ();
		
								if (GUI.Button (new Rect (GameData.paddingSettingsWindow + width1 / 2, height1 / 2, width1 / 2 - 2 * GameData.paddingSettingsWindow, height1 / 2), GetComponent<GameGUI> ().buttonDaumenRunter)) {
										GetComponent<Script_AudioEffectManager> ().PlayAnAudioEffect (3);
										additionalQuestion = false;
								}
		
								GUILayout.EndVertical ();
								GUILayout.EndHorizontal ();
								GUILayout.EndArea ();
						}
				}
		}

		public void makeANewHumidifier (Device device)
		{
				GameObject go;
				foreach (GameObject goDevice in GetComponent<GUI_HumidifierChoice_Shop>().humidifierList) {
						if (device.deviceName == goDevice.GetComponent<Script_Device> ().device.deviceName && device.devicePower == goDevice.GetComponent<Script_Device> ().device.devicePower) {
			
								if (goDevice.GetComponent<Script_Device> ().device.deviceRoomSpace == DeviceRoomSpace.RoofSpace) {
										go = Instantiate (goDevice, GameObject.Find ("markerBotDevice").transform.position, goDevice.transform.rotation) as GameObject;
										foreach (Transform goChild in go.transform) {
												goChild.gameObject.SetActive (true);
										}
								} else {
										go = Instantiate (goDevice, GameObject.Find ("markerBotPot").transform.position, goDevice.transform.rotation) as GameObject;
										foreach (Transform goChild in go.transform) {
												goChild.gameObject.SetActive (true);
										}
								}
			
								go.transform.parent = goPath.transform;
								go.tag = "Untagged";
								go.name = goDevice.GetComponent<Script_Device> ().device.deviceName;
			
								go.GetComponent<Script_Device> ().device.roomSpaceNumberPlacing = GameData.current.actualRoomSpaceNumber;
								go.GetComponent<Script_Device> ().deviceImage = goDevice.GetComponent<Script_Device> ().deviceImage;
			
								// roof
								if (goDevice.GetComponent<Script_Device> ().device.deviceRoomSpace == DeviceRoomSpace.RoofSpace) {
										GameData.current.activePlayerData.apartment [GameData.current.actualApartmentNumber].room [GameData.current.actualRoomNumber].roofspace [GameData.current.actualRoomSpaceNumber].device = DeviceManager.DeepCopyDevice (go.GetComponent<Script_Device> ().device);
										GameData.current.activePlayerData.apartment [GameData.current.actualApartmentNumber].room [GameData.current.actualRoomNumber].roomspace [GameData.current.actualRoomSpaceNumber].roomSpaceObject = RoomSpaceObject.device; 
										GameData.current.activePlayerData.apartment [GameData.current.actualApartmentNumber].room [GameData.current.actualRoomNumber].roofspace [GameData.current.actualRoomSpaceNumber].device.roomSpaceNumberPlacing = GameData.current.actualRoomSpaceNumber;
								}
			
								// Room
								if (goDevice.GetComponent<Script_Device> ().device.deviceRoomSpace == DeviceRoomSpace.RoomSpace) {
										GameData.current.activePlayerData.apartment [GameData.current.actualApartmentNumber].room [GameData.current.actualRoomNumber].roomspace [GameData.current.actualRoomSpaceNumber].device = DeviceManager.DeepCopyDevice (go.GetComponent<Script_Device> ().device);
										GameData.current.activePlayerData.apartment [GameData.current.actualApartmentNumber].room [GameData.current.actualRoomNumber].roomspace [GameData.current.actualRoomSpaceNumber].roomSpaceObject = RoomSpaceObject.device; 
										GameData.current.activePlayerData.apartment [GameData.current.actualApartmentNumber].room [GameData.current.actualRoomNumber].roomspace [GameData.current.actualRoomSpaceNumber].device.roomSpaceNumberPlacing = GameData.current.actualRoomSpaceNumber;
								}

								if (device.Timer != null && device.Timer.deviceName != " ") {
										device.Timer = null;
								}

								switch (GameData.language) {
					
								// get the information text in your chosen language
								case Language.EN:			
										GameData.messageText = "The de/humidifier is on her place.";
										break;
					
								case Language.DE:
										GameData.messageText = "Der Be-/Entfeuchter ist auf seinem Platz";
										break;
								}
								GameData.current.isMessage = true;		
			
								break;
						}
				}
		}
}
