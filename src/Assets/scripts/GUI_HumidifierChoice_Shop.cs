/*
 * Shows a scrollable shop list of humidifier devices with Unity's immediate-mode GUI and lets the
 * player buy one. Awake fills the list from tagged scene objects when the inspector left it empty.
 * Update scrolls the list by touch swipe. OnGUI draws either the catalogue with three sort buttons
 * or, once an affordable device is tapped, a buy/cancel dialog. The flag makeTheHumidifierMenue
 * and the index theChoice carry the selection from the list pass to the dialog pass. A purchase
 * deducts money and harvest points and adds a device with quartered prices to the player's
 * inventory.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;

public class GUI_HumidifierChoice_Shop : MonoBehaviour {

	// -----------------------
	// Variablen
	// -----------------------

	[Header("Required - GFX")]
	public GUISkin mySkin;
	/// <summary>
	/// Skin used only for the three sort buttons; mySkin is switched in for the list box, its rows
	/// and the purchase dialog.
	/// </summary>
	public GUISkin myInfoSkin;
	[Header("Required - Game Data")]
	private Vector2 scrollPositionHumidifierChoice = new Vector2(0,0);
	/// <summary>
	/// Order matters: theChoice is an index into this list, and the sort and shuffle buttons
	/// reorder it in place.
	/// </summary>
	public List<GameObject> humidifierList;
	/// <summary>
	/// Switches OnGUI between the catalogue (false) and the purchase dialog (true). The sort
	/// buttons are drawn only while it is false, so the list cannot be reordered while theChoice is
	/// pending.
	/// </summary>
	private bool makeTheHumidifierMenue = false;
	private int theChoice = 0;
    [Header("Images Infoscreen-Device")]
    public Texture2D humidifiingImage;
    /// <summary>
    /// Icons drawn in front of the water stock and water intensity values in each row.
    /// </summary>
    public Texture2D waterStockImage;
    public Texture2D waterIntensityImage;


    // -----------------------
    // Standard Methoden
    // -----------------------

    void OnDisable()
    {
        // Resetting here means the component comes back showing the catalogue rather than a
        // half-finished purchase dialog.
        makeTheHumidifierMenue = false;
    }

	void Awake(){
		// The scene is searched only when no devices were assigned in the inspector; a filled list
		// is used as given.
		if(humidifierList.Count == 0){
			GameObject[] humidifierings = GameObject.FindGameObjectsWithTag("Humidifier");
			foreach(GameObject humidifiers in humidifierings){
                // Only tagged objects whose device is marked displayedInTheShop enter the list.
                if (humidifiers.GetComponent<Script_Device> ().device.displayedInTheShop == true)
                {
                    humidifierList.Add (humidifiers);
                }
			}
			// Sorting by GameObject name gives a fixed starting order, e.g. "HumidifierB",
			// "HumidifierA" becomes A then B.
			humidifierList = humidifierList.OrderBy(tile => tile.name).ToList();
		}
	}

	void Update() 
	{
        // Only the first touch is read; further fingers are ignored.
        if (Input.touchCount > 0) // if there is any touch
        {
            Touch cur_touch = Input.touches[0];

            float verticalDelta = cur_touch.deltaPosition.y;

            if (cur_touch.phase == TouchPhase.Moved) // if its a swipe
            {
                // The vertical swipe delta is scaled by the shared scroll speed, e.g. a delta of
                // 12 px with speed 2 moves the scroll view 24 px.
                scrollPositionHumidifierChoice.y += verticalDelta * GameData.current.scrollSpeedSrollviews;
            }
        }
	}

	// -----------------------
	// GUI-Layout
	// -----------------------

	void OnGUI()
	{
		// Nothing is drawn while the list is empty or while GameData.informationOn is set.
		if(humidifierList.Count > 0 && GameData.informationOn == false){
			GUI.skin = myInfoSkin;
			if(!makeTheHumidifierMenue)
			{
				float width = Screen.width * 0.75f;
				// Height is used only to place the sort buttons vertically; the list box below
				// takes its height from the screen and button sizes.
				float height = Screen.height * 0.6f;

                // The three square sort buttons (side buttonSmall/1.5) are placed from the right
                // by subtracting 3, 2 and 1 steps of side plus padding from the width. With width
                // 750, buttonSmall 60 and padding 10 the step is 50, so they start at x = 610, 660
                // and 710.
                if(GUI.Button(new Rect(GameData.paddingSettingsWindow + width-3*(GameData.buttonSmall/1.5f+GameData.paddingSettingsWindow), Screen.height/2 - height/2 - Screen.height*0.05f - GameData.paddingSettingsWindow+GameData.buttonSmall/3.0f, GameData.buttonSmall/1.5f, GameData.buttonSmall/1.5f), GetComponent<GUI_ShopScreen>().imageSortAscending)){
					GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(0);
					// The ascending button passes true and the descending button passes false.
					ListSpecialFunctions.SortDeviceListInDirection(humidifierList, true);
				}
				if(GUI.Button(new Rect(GameData.paddingSettingsWindow + width-2*(GameData.buttonSmall/1.5f+GameData.paddingSettingsWindow), Screen.height/2 - height/2 - Screen.height*0.05f - GameData.paddingSettingsWindow+GameData.buttonSmall/3.0f, GameData.buttonSmall/1.5f, GameData.buttonSmall/1.5f), GetComponent<GUI_ShopScreen>().imageSortDescending)){
					GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(0);
					ListSpecialFunctions.SortDeviceListInDirection(humidifierList, false);
				}
				if(GUI.Button(new Rect(GameData.paddingSettingsWindow + width-1*(GameData.buttonSmall/1.5f+GameData.paddingSettingsWindow), Screen.height/2 - height/2 - Screen.height*0.05f - GameData.paddingSettingsWindow+GameData.buttonSmall/3.0f, GameData.buttonSmall/1.5f, GameData.buttonSmall/1.5f), GetComponent<GUI_ShopScreen>().imageSortShuffle)){
					GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(0);
					humidifierList.Shuffle();
				}

				GUI.skin = mySkin;
				// The box starts below a top band of 2.5 × buttonSmall and reaches to one padding
				// above the bottom of the screen.
				GUI.Box(new Rect(GameData.paddingSettingsWindow, GameData.buttonSmall*1.5f+GameData.buttonSmall, width, Screen.height-GameData.buttonSmall*1.5f-GameData.buttonSmall-2*GameData.paddingSettingsWindow),"");
				// The layout area is inset by one padding inside the box on each side.
				GUILayout.BeginArea(new Rect(2*GameData.paddingSettingsWindow, GameData.buttonSmall*1.5f+GameData.buttonSmall+GameData.paddingSettingsWindow, width-2*GameData.paddingSettingsWindow, Screen.height-GameData.buttonSmall*1.5f-GameData.buttonSmall-4*GameData.paddingSettingsWindow)); 
				scrollPositionHumidifierChoice = GUILayout.BeginScrollView(scrollPositionHumidifierChoice);
				float maximalWidth = width;
				int zaehl;
				// Set after the first row so a divider is drawn between rows but not above the
				// first.
				bool nichtFormat = false;
				for(zaehl = 0;zaehl < humidifierList.Count;zaehl++){
					if(nichtFormat){
						GUILayout.Space(GameData.buttonSmall/4);
						GUILayout.BeginHorizontal();
						GUILayout.Label(GameData.dividerTexture, GameData.current.style);
						GUILayout.EndHorizontal();
						GUILayout.Space(GameData.buttonSmall/4);
					}
					nichtFormat = true;
					GUILayout.BeginHorizontal();
					// Inside this branch the flag starts false. If a row's button sets it during
					// this pass, the rows drawn after it in the same pass show a plain image
					// instead of a button.
					if(!makeTheHumidifierMenue ){
						if(GUILayout.Button(humidifierList[zaehl].GetComponent<Script_Device>().deviceImage, GUILayout.Width(2*GameData.buttonSmall), GUILayout.Height(2*GameData.buttonSmall))){
							GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(0);
							// Both money and harvest points must cover the amount left after
							// subtracting GetPlayerEkRabatt. The buy button later deducts exactly
							// these amounts.
							if(GameData.current.activePlayerData.money >= humidifierList[zaehl].GetComponent<Script_Device>().device.price - PlayerManager.GetPlayerEkRabatt(humidifierList[zaehl].GetComponent<Script_Device>().device.price) && GameData.current.activePlayerData.harvestpoints >= humidifierList[zaehl].GetComponent<Script_Device>().device.harvestPoints - PlayerManager.GetPlayerEkRabatt(humidifierList[zaehl].GetComponent<Script_Device>().device.harvestPoints)){
								theChoice = zaehl;
								makeTheHumidifierMenue = true;
							} else {
								// When the device is unaffordable, the message text is set for the
								// current language and isMessage is raised instead of opening the
								// dialog.
								switch(GameData.language){
								case Language.EN:
										GameData.messageText = "Sorry, you don´t have enough money to buy this de/humidifier.";
										break;
								case Language.DE:
										GameData.messageText = "Du hast nicht genug Geld für dieses Gerät.";
										break;
								}
								GameData.current.isMessage = true;
							}
						}
					} else {
						GUILayout.Label(humidifierList[zaehl].GetComponent<Script_Device>().deviceImage, GUILayout.Width(2*GameData.buttonSmall), GUILayout.Height(2*GameData.buttonSmall));
					}
					GUILayout.BeginVertical();
					switch(GameData.language){
					case Language.EN:
						// Power is formatted with no decimals, e.g. 1234.6 is shown as "1235 W".
						GUILayout.Label(humidifierList[zaehl].GetComponent<Script_Device>().device.deviceName + " " + humidifierList[zaehl].GetComponent<Script_Device>().device.devicePower.ToString("0") + " W", GameData.current.style);
						break;
					case Language.DE:
						GUILayout.Label(humidifierList[zaehl].GetComponent<Script_Device>().nameDE + " " + humidifierList[zaehl].GetComponent<Script_Device>().device.devicePower.ToString("0") + " W", GameData.current.style);
						break;
					}
					// With no discount the price string uses styleNoDiscount. Otherwise it is
					// prefixed with the percentage, e.g. "-15% | ", and drawn with styleDiscount.
					if(humidifierList[zaehl].GetComponent<Script_Device>().device.discount == 0){
						GUILayout.Label(GUIFunctions.makeShorterMoneyStringShop(humidifierList[zaehl].GetComponent<Script_Device>().device.price, humidifierList[zaehl].GetComponent<Script_Device>().device.harvestPoints), GameData.current.styleNoDiscount);						
					} else {
						switch(GameData.language){
						case Language.EN:
							GUILayout.Label("-" + humidifierList[zaehl].GetComponent<Script_Device>().device.discount + "% | " + GUIFunctions.makeShorterMoneyStringShop(humidifierList[zaehl].GetComponent<Script_Device>().device.price, humidifierList[zaehl].GetComponent<Script_Device>().device.harvestPoints), GameData.current.styleDiscount);						
							break;
						case Language.DE:
							GUILayout.Label("-" + humidifierList[zaehl].GetComponent<Script_Device>().device.discount + "% | " + GUIFunctions.makeShorterMoneyStringShop(humidifierList[zaehl].GetComponent<Script_Device>().device.price, humidifierList[zaehl].GetComponent<Script_Device>().device.harvestPoints), GameData.current.styleDiscount);						
							break;
						}
					}

                    // The manufacturer block (divider, name, type fields, logo, product button,
                    // divider) appears only for devices whose manufacturer is not none.
                    if (humidifierList [zaehl].GetComponent<Script_Device> ().deviceManufacturer != DeviceManufacturer.none) {

                        GUILayout.Space (GameData.buttonSmall / 4);
                        GUILayout.BeginHorizontal ();
                        // The divider width is two thirds of the list width minus one small
                        // button, matching the closing divider below.
                        GUILayout.Label (GetComponent<GUI_ApartmentScreen> ().dividerTexture, GameData.current.style, GUILayout.Height (GameData.paddingSettingsWindow), GUILayout.Width ((maximalWidth / 3 * 2) - (GameData.buttonSmall)));
                        GUILayout.EndHorizontal ();

                        GUILayout.BeginHorizontal ();

                        GUILayout.BeginVertical ();
                        GUILayout.Label (humidifierList [zaehl].GetComponent<Script_Device> ().deviceManufacturerName, GameData.current.styleWhiteLeftSmall);
                        GUILayout.EndVertical ();
                        GUILayout.BeginVertical ();
                        GUILayout.Label (humidifierList [zaehl].GetComponent<Script_Device> ().typeDesignation, GameData.current.styleWhiteLeftSmall);
                        GUILayout.EndVertical ();
                        GUILayout.BeginVertical ();
                        GUILayout.Label (humidifierList [zaehl].GetComponent<Script_Device> ().typeAdditive, GameData.current.styleWhiteLeftSmall);
                        GUILayout.EndVertical ();

                        GUILayout.EndHorizontal ();

                        GUILayout.Space (GameData.paddingSettingsWindow);

                        GUILayout.BeginHorizontal ();
                        if (humidifierList [zaehl].GetComponent<Script_Device> ().Logo != null) {

                            GUILayout.BeginVertical ();
                            // The logo becomes a button that opens URL only when URL is non-empty
                            // and linkLogo is set; otherwise it is a plain label.
                            if (humidifierList [zaehl].GetComponent<Script_Device> ().URL != string.Empty && humidifierList [zaehl].GetComponent<Script_Device> ().linkLogo == true) {
                                if (GUILayout.Button (humidifierList [zaehl].GetComponent<Script_Device> ().Logo, GameData.current.style, GUILayout.Height (GameData.buttonSmall / 2))) {
                                    Application.OpenURL (humidifierList [zaehl].GetComponent<Script_Device> ().URL);
                                }
                            } else {
                                GUILayout.Label (humidifierList [zaehl].GetComponent<Script_Device> ().Logo, GameData.current.style, GUILayout.Height (GameData.buttonSmall / 2));
                            }

                            GUILayout.EndVertical ();

                        }
                        if (humidifierList [zaehl].GetComponent<Script_Device> ().showToProductButton == true) {

                            GUILayout.BeginVertical ();
                            // The product button appears only when productURL is non-empty;
                            // otherwise this vertical group stays empty.
                            if (humidifierList [zaehl].GetComponent<Script_Device> ().productURL != string.Empty && humidifierList [zaehl].GetComponent<Script_Device> ().showToProductButton == true) {
                                if (GUILayout.Button (GetComponent<GUI_RoomScreen> ().informationButtonOff, GameData.current.style, GUILayout.Height (GameData.buttonSmall / 2))) {
                                    Application.OpenURL (humidifierList [zaehl].GetComponent<Script_Device> ().productURL);
                                }
                            }
                            GUILayout.EndVertical ();


                        }
                        GUILayout.EndHorizontal ();

                        GUILayout.Space (GameData.paddingSettingsWindow);

                        GUILayout.BeginHorizontal ();
                        GUILayout.Label (GetComponent<GUI_ApartmentScreen> ().dividerTexture, GameData.current.style, GUILayout.Height (GameData.paddingSettingsWindow), GUILayout.Width ((maximalWidth / 3 * 2) - (GameData.buttonSmall)));
                        GUILayout.EndHorizontal ();

                    }

					GUILayout.Space(GameData.paddingSettingsWindow);
					// The description is chosen by language: description for EN, descriptionDE for
					// DE.
					switch(GameData.language){
					case Language.EN:
						GUILayout.BeginHorizontal();
						GUILayout.Label(humidifierList[zaehl].GetComponent<Script_Device>().description, GameData.current.styleWhiteLeftSmall);
						GUILayout.EndHorizontal();
						break;
					case Language.DE:
						GUILayout.BeginHorizontal();
						GUILayout.Label(humidifierList[zaehl].GetComponent<Script_Device>().descriptionDE, GameData.current.styleWhiteLeftSmall);
						GUILayout.EndHorizontal();
						break;
					}
					GUILayout.EndVertical();
				
					GUILayout.EndHorizontal();

					GUILayout.Space(GameData.buttonSmall/4);
					GUILayout.BeginHorizontal();
					// The stats row pairs each icon with its value: water stock in litres with two
					// decimals, and intensity in ml/h with no decimals.
					GUILayout.BeginVertical(GUILayout.Width(GameData.buttonSmall),GUILayout.Height(GameData.buttonSmall));
					GUILayout.Label(waterStockImage, GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall));
					GUILayout.EndVertical();
					GUILayout.BeginVertical();
					GUILayout.Label(humidifierList[zaehl].GetComponent<Script_Device>().device.waterSupply.maximalWaterStock.ToString("0.00") + " l");
					GUILayout.EndVertical();
					GUILayout.BeginVertical(GUILayout.Width(GameData.buttonSmall),GUILayout.Height(GameData.buttonSmall));
					GUILayout.Label(waterIntensityImage, GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall));
					GUILayout.EndVertical();
					GUILayout.BeginVertical();
					GUILayout.Label(humidifierList[zaehl].GetComponent<Script_Device>().device.humidifierSettings.floatingWaterIntensityRoomspace.ToString("0") + " ml/h");
					GUILayout.EndVertical();
					GUILayout.EndHorizontal();

				}

				// The scroll view and area are closed in the reverse order of opening, as
				// GUILayout requires.
				GUILayout.EndScrollView();
				GUILayout.EndArea(); 
			} else {
				GUI.skin = mySkin;
				// The dialog is centred at half the screen width and a quarter of its height, and
				// the box around it is padded outward.
				float width = Screen.width/2;
				float height = Screen.height/4;
				float gLeft = Screen.width/2 - width/2;
				float gTop = Screen.height/2 - height/2;
				
				GUI.Box(new Rect(gLeft - GameData.paddingSettingsWindow, gTop - 2*GameData.paddingSettingsWindow, width + 2*GameData.paddingSettingsWindow, height + 4*GameData.paddingSettingsWindow),"");
				Rect theRect = new Rect(gLeft,gTop,width,height);
				GUILayout.BeginArea(theRect); 
				GUILayout.BeginHorizontal();
				
				string buttonBuyText = string.Empty;
				
				switch(GameData.language){
				case Language.EN:
					buttonBuyText = "Buy";
					break;
				case Language.DE:
					buttonBuyText = "Kaufen";
					break;
				}
				GUILayout.BeginVertical();
				// GUI.Button takes a Rect relative to the enclosing area, so the surrounding
				// layout groups do not position it. The buy button fills the left half and the
				// cancel button starts at width/2 + padding.
				if(GUI.Button(new Rect(GameData.paddingSettingsWindow,0,width/2 - 2*GameData.paddingSettingsWindow, height), buttonBuyText)){
					GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(2);
					// The charge is the price minus GetPlayerEkRabatt of the price, as in the
					// affordability check. For example, a price of 400 with a rebate of 40 deducts
					// 360.
					GameData.current.activePlayerData.money = GameData.current.activePlayerData.money - (humidifierList[theChoice].GetComponent<Script_Device>().device.price - PlayerManager.GetPlayerEkRabatt(humidifierList[theChoice].GetComponent<Script_Device>().device.price));
					GameData.current.activePlayerData.harvestpoints = GameData.current.activePlayerData.harvestpoints - (humidifierList[theChoice].GetComponent<Script_Device>().device.harvestPoints - PlayerManager.GetPlayerEkRabatt(humidifierList[theChoice].GetComponent<Script_Device>().device.harvestPoints));
					string erhaltenerPlayerRabatt = string.Empty;
					// When SetPlayerEinkaufStat returns true, a note about the +0.01 purchase stat
					// is appended to the confirmation message.
					if(PlayerManager.SetPlayerEinkaufStat(0.01f) == true){
						if(GameData.language == Language.DE){
							erhaltenerPlayerRabatt = "Du bekommst +0.01 Einkauf";
						} else {
							erhaltenerPlayerRabatt = "You get + 0.01 Purchase.";
						}
					}
                    Device humidifierCopy = DeviceManager.DeepCopyDevice (humidifierList [theChoice].GetComponent<Script_Device> ().device);
                    // The inventory device's price and harvest points are set to a quarter of the
                    // shop values. Mathf.RoundToInt rounds halves to even, so 310 becomes 77.5 and
                    // then 78.
                    humidifierCopy.price = Mathf.RoundToInt(humidifierCopy.price/4.0f);
                    humidifierCopy.harvestPoints = Mathf.RoundToInt(humidifierCopy.harvestPoints/4.0f);
                    GameData.current.activePlayerData.inventory.humidifier.Add(humidifierCopy);
					switch(GameData.language){
					case Language.EN:
						GameData.messageText = "This is your humidifier." + erhaltenerPlayerRabatt;
						break;
					case Language.DE:
						GameData.messageText = "Jetzt ist es dein Luftbe- und entfeuchter" + erhaltenerPlayerRabatt;
						break;
					}
					GameData.current.isMessage = true;
					// Clearing the flag returns the next OnGUI pass to the catalogue.
					makeTheHumidifierMenue = false;
				}
				GUILayout.EndVertical();
				
				switch(GameData.language){
				case Language.EN:
					buttonBuyText = "Break";
					break;
				case Language.DE:
					buttonBuyText = "Abbruch";
					break;
				}
				GUILayout.BeginVertical();
				// Cancel plays a different effect and closes the dialog without charging anything.
				if(GUI.Button(new Rect(GameData.paddingSettingsWindow+width/2,0,width/2 - 2*GameData.paddingSettingsWindow, height), buttonBuyText)){
					GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(3);
					makeTheHumidifierMenue = false;
				}
				GUILayout.EndVertical();
				
				GUILayout.EndHorizontal();
				GUILayout.EndArea(); 
			}
		}
	}
}
