/*
 * Shows a shop of meter devices with Unity's immediate-mode GUI, in one of two modes chosen by
 * makeTheMeterMenue. Awake fills meterList from scene objects tagged "Meter" when the inspector
 * left it empty. Update turns a one-finger drag into vertical scrolling of the list. In list mode,
 * OnGUI draws sort buttons and one row per device; tapping an affordable device stores its index
 * in theChoice and switches to a buy/cancel dialog. The dialog uses that index to charge the
 * player and add an inventory copy, then returns to the list, and OnDisable resets the mode so the
 * screen always reopens on the list.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using global::System;
using global::System.Collections.Generic;
using System.Linq;


public class GUI_MeterChoice_Shop : MonoBehaviour {

	[Header ("Required - GFX")]
	public GUISkin mySkin;
	public GUISkin myInfoSkin;

	[Header ("Required - Game Data")]

	private Vector2 scrollPositionMeterChoice;
		/// <summary>
		/// Rows are drawn in this list's order, so the sort and shuffle buttons reorder it in
		/// place. If it is filled in the inspector, Awake leaves it as it is.
		/// </summary>
		public List <GameObject> meterList;
	/// <summary>
	/// False draws the list and true draws the purchase dialog. OnGUI sets it true when an
	/// affordable row is tapped, and sets it false again on Buy or cancel.
	/// </summary>
	private bool makeTheMeterMenue = false;
	/// <summary>
	/// Index into meterList of the device being bought. It stays valid because the list can only be
	/// reordered while the dialog is closed.
	/// </summary>
	private int theChoice = 0;


	/// <summary>
	/// Without this reset, a screen disabled while the dialog was open would reopen straight into
	/// the dialog for a stale choice.
	/// </summary>
	void OnDisable(){

		makeTheMeterMenue = false;
	}


	private void Awake () {

		// Scene search runs only for an empty list. Every object tagged "Meter" must carry a
		// Script_Device, or the GetComponent call below yields null and the device access throws.
		if(meterList.Count==0){

			foreach (GameObject meterItem in GameObject.FindGameObjectsWithTag("Meter")) {

				if(meterItem.GetComponent<Script_Device>().device.displayedInTheShop){
					meterList.Add(meterItem);}
			}

			// Orders the collected objects by GameObject name, for example "Meter_B" and "Meter_A"
			// end up as A then B. The list is rebuilt instead of sorted in place.
			meterList = meterList.OrderBy(tile => tile.name).ToList();
		}
	}


	void Update () {

		// Only the first touch is read. Its vertical movement since the last frame, scaled by the
		// shared scroll speed, moves the scroll view. Moving the finger upward gives a positive
		// delta and so a larger scroll offset.
		if (Input.touchCount > 0){
			Touch touch = Input.touches[0];
			
			if(touch.phase == TouchPhase.Moved){
				scrollPositionMeterChoice.y += (touch.deltaPosition.y) * GameData.current.scrollSpeedSrollviews;
			}
		}

	}



	void OnGUI(){

		// Nothing is drawn while the list is empty, or while GameData.informationOn is set.
		if(meterList.Count > 0){

			if(!GameData.informationOn){

                GUI.skin = myInfoSkin;

                if (!makeTheMeterMenue)
                {

                    // The list panel spans 75% of the screen width. The 60% height is only used to
                    // place the sort buttons vertically.
                    float fullWidth = Screen.width * 0.75f;
                    float fullHeight = Screen.height * 0.6f;

                    // The three sort buttons are squares of side buttonSmall/1.5, set right to
                    // left from the panel's right edge by k = 3, 2, 1 steps. For example, width
                    // 1000, buttonSmall 60 and padding 10 give fullWidth 750 and a step of 40+10.
                    // That puts ascending at x = 10+750-150 = 610 and shuffle at 710.
                    if (GUI.Button(new Rect(GameData.paddingSettingsWindow + (fullWidth - (3) * (GameData.buttonSmall / 1.5f + GameData.paddingSettingsWindow)), Screen.height / 2 - fullHeight / 2 - Screen.height * 0.05f - GameData.paddingSettingsWindow + GameData.buttonSmall / 3f, GameData.buttonSmall / 1.5f, GameData.buttonSmall / 1.5f), GetComponent<GUI_ShopScreen>().imageSortAscending))
                    {
                        GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(0);
                        ListSpecialFunctions.SortDeviceListInDirection(meterList, true);
                    }

                    if (GUI.Button(new Rect(GameData.paddingSettingsWindow + (fullWidth - (2) * (GameData.buttonSmall / 1.5f + GameData.paddingSettingsWindow)), Screen.height / 2 - fullHeight / 2 - Screen.height * 0.05f - GameData.paddingSettingsWindow + GameData.buttonSmall / 3f, GameData.buttonSmall / 1.5f, GameData.buttonSmall / 1.5f), GetComponent<GUI_ShopScreen>().imageSortDescending))
                    {
                        GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(0);
                        ListSpecialFunctions.SortDeviceListInDirection(meterList, false);
                    }

                    if (GUI.Button(new Rect(GameData.paddingSettingsWindow + (fullWidth - (1) * (GameData.buttonSmall / 1.5f + GameData.paddingSettingsWindow)), Screen.height / 2 - fullHeight / 2 - Screen.height * 0.05f - GameData.paddingSettingsWindow + GameData.buttonSmall / 3f, GameData.buttonSmall / 1.5f, GameData.buttonSmall / 1.5f), GetComponent<GUI_ShopScreen>().imageSortShuffle))
                    {
                        GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(0);
                        // Shuffle is an extension on the list and reorders meterList itself, so
                        // the new order persists across frames until another sort.
                        meterList.Shuffle();
                    }


                    GUI.skin = mySkin;
                    // The box is drawn first as a backdrop. The layout area after it is inset by
                    // one padding on the left and top, and by two paddings in height, so rows sit
                    // inside the box.
                    GUI.Box(new Rect(GameData.paddingSettingsWindow, GameData.buttonSmall * 1.5f + GameData.buttonSmall, fullWidth, Screen.height - GameData.buttonSmall * 1.5f - GameData.buttonSmall - 2 * GameData.paddingSettingsWindow), string.Empty);

                    GUILayout.BeginArea(new Rect(2 * GameData.paddingSettingsWindow, GameData.buttonSmall * 1.5f + GameData.buttonSmall + GameData.paddingSettingsWindow, fullWidth - 2 * GameData.paddingSettingsWindow, Screen.height - GameData.buttonSmall * 1.5f - GameData.buttonSmall - 4 * GameData.paddingSettingsWindow));

                    scrollPositionMeterChoice = GUILayout.BeginScrollView(scrollPositionMeterChoice);

                    for (int meterCounter = 0; meterCounter < meterList.Count; meterCounter++)
                    {

                        // A divider with quarter-button spacing goes between rows, so the first
                        // row has none above it.
                        if (meterCounter > 0)
                        {

                            GUILayout.Space(GameData.buttonSmall / 4f);

                            GUILayout.BeginHorizontal();
                            GUILayout.Label(GameData.dividerTexture, GameData.current.style);
                            GUILayout.EndHorizontal();

                            GUILayout.Space(GameData.buttonSmall / 4f);
                        }

                        GUILayout.BeginHorizontal();

                        // This is re-checked per row because a tap earlier in this pass sets the
                        // flag. Rows after the tapped one are then drawn as plain labels for the
                        // rest of this OnGUI call.
                        if (!makeTheMeterMenue)
                        {

                            if (GUILayout.Button(meterList[meterCounter].GetComponent<Script_Device>().deviceImage, GUILayout.Width(2 * GameData.buttonSmall), GUILayout.Height(2 * GameData.buttonSmall)))
                            {


                                GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(0);


                                // Both money and harvest points must cover the cost after the
                                // amount from PlayerManager.GetPlayerEkRabatt is subtracted. For
                                // example, price 100 and a returned 10 need money of at least 90.
                                // If either check fails, a message is shown instead of the dialog.
                                if (GameData.current.activePlayerData.money >= meterList[meterCounter].GetComponent<Script_Device>().device.price - PlayerManager.GetPlayerEkRabatt(meterList[meterCounter].GetComponent<Script_Device>().device.price)
                                    && GameData.current.activePlayerData.harvestpoints >= meterList[meterCounter].GetComponent<Script_Device>().device.harvestPoints - PlayerManager.GetPlayerEkRabatt(meterList[meterCounter].GetComponent<Script_Device>().device.harvestPoints))
                                {
                                    theChoice = meterCounter;
                                    makeTheMeterMenue = true;
                                }

                                else
                                {
                                    // There is no default case, so for a language other than EN or
                                    // DE, messageText keeps its previous text while isMessage is
                                    // still set.
                                    switch (GameData.language)
                                    {
                                        case Language.EN: { GameData.messageText = "Sorry you don´t have enough money to buy this display."; break; }
                                        case Language.DE: { GameData.messageText = "Du hast nicht genug Geld für dieses Anzeige-Gerät."; break; }
                                    }
                                    GameData.current.isMessage = true;
                                }

                            }
                        }
                        else
                        {
                            GUILayout.Label(meterList[meterCounter].GetComponent<Script_Device>().deviceImage, GUILayout.Width(2 * GameData.buttonSmall), GUILayout.Height(2 * GameData.buttonSmall));
                        }


                        // The text column beside the image takes half the panel width.
                        GUILayout.BeginVertical(GUILayout.Width(fullWidth - fullWidth / 2));

                        switch (GameData.language)
                        {
                            case Language.EN: { GUILayout.Label(meterList[meterCounter].GetComponent<Script_Device>().device.deviceName, GameData.current.style); break; }
                            case Language.DE: { GUILayout.Label(meterList[meterCounter].GetComponent<Script_Device>().nameDE, GameData.current.style); break; }
                        }

                        // A zero discount shows the plain price string. Otherwise the same string
                        // is prefixed with the percentage in the discount style, for example
                        // discount 20 gives "-20% | " followed by the price.
                        if (meterList[meterCounter].GetComponent<Script_Device>().device.discount == 0)
                        {
                            GUILayout.Label(GUIFunctions.makeShorterMoneyStringShop(meterList[meterCounter].GetComponent<Script_Device>().device.price, meterList[meterCounter].GetComponent<Script_Device>().device.harvestPoints), GameData.current.styleNoDiscount);
                        }
                        else
                        {
                            switch (GameData.language)
                            {
                                case Language.EN: { GUILayout.Label("-" + meterList[meterCounter].GetComponent<Script_Device>().device.discount + "% | " + GUIFunctions.makeShorterMoneyStringShop(meterList[meterCounter].GetComponent<Script_Device>().device.price, meterList[meterCounter].GetComponent<Script_Device>().device.harvestPoints), GameData.current.styleDiscount); break; }
                                case Language.DE: { GUILayout.Label("-" + meterList[meterCounter].GetComponent<Script_Device>().device.discount + "% | " + GUIFunctions.makeShorterMoneyStringShop(meterList[meterCounter].GetComponent<Script_Device>().device.price, meterList[meterCounter].GetComponent<Script_Device>().device.harvestPoints), GameData.current.styleDiscount); break; }

                            }
                        }


                        // The manufacturer block, with its dividers, name, type fields, logo and
                        // product link, appears only for devices whose manufacturer is not
                        // DeviceManufacturer.none.
                        if(meterList[meterCounter].GetComponent<Script_Device>().deviceManufacturer != DeviceManufacturer.none)
                        {

                            GUILayout.Space(GameData.buttonSmall / 4f);

                            GUILayout.BeginHorizontal();
                            // The divider width is two thirds of the panel minus one small button,
                            // so it fits beside the 2×buttonSmall device image.
                            GUILayout.Label(GetComponent<GUI_ApartmentScreen>().dividerTexture, GameData.current.style, GUILayout.Height(GameData.paddingSettingsWindow), GUILayout.Width(fullWidth / 3f * 2 -GameData.buttonSmall));
                            GUILayout.EndHorizontal();

                            GUILayout.BeginHorizontal();
                            GUILayout.BeginVertical();
                            GUILayout.Label(meterList[meterCounter].GetComponent<Script_Device>().deviceManufacturerName, GameData.current.styleWhiteLeftSmall);
                            GUILayout.EndVertical();
                            GUILayout.BeginVertical();
                            GUILayout.Label(meterList[meterCounter].GetComponent<Script_Device>().typeDesignation, GameData.current.styleWhiteLeftSmall);
                            GUILayout.EndVertical();
                            GUILayout.BeginVertical();
                            GUILayout.Label(meterList[meterCounter].GetComponent<Script_Device>().typeAdditive, GameData.current.styleWhiteLeftSmall);
                            GUILayout.EndVertical();
                            GUILayout.EndHorizontal();

                            GUILayout.Space(GameData.paddingSettingsWindow);
                            GUILayout.BeginHorizontal();


                                if (meterList[meterCounter].GetComponent<Script_Device>().Logo != null)
                                {

                                    GUILayout.BeginVertical();

                                    // The logo becomes a clickable link only when a URL is set and
                                    // linkLogo is on. Otherwise it is a plain label of the same
                                    // height.
                                    if (meterList[meterCounter].GetComponent<Script_Device>().URL != string.Empty && meterList[meterCounter].GetComponent<Script_Device>().linkLogo)
                                    {
                                        if (GUILayout.Button(meterList[meterCounter].GetComponent<Script_Device>().Logo, GameData.current.style, GUILayout.Height(GameData.buttonSmall / 2)))
                                        {
                                            Application.OpenURL(meterList[meterCounter].GetComponent<Script_Device>().URL);
                                        }
                                    }

                                    else
                                    {
                                        GUILayout.Label(meterList[meterCounter].GetComponent<Script_Device>().Logo, GameData.current.style, GUILayout.Height(GameData.buttonSmall / 2));
                                    }

                                    GUILayout.EndVertical();
                                }

                                // The product link button borrows the information icon from
                                // GUI_RoomScreen. It only opens productURL when that string is
                                // non-empty.
                                if (meterList[meterCounter].GetComponent<Script_Device>().showToProductButton)
                                {

                                    GUILayout.BeginVertical();
                                    if (meterList[meterCounter].GetComponent<Script_Device>().productURL != string.Empty && meterList[meterCounter].GetComponent<Script_Device>().showToProductButton && GUILayout.Button(GetComponent<GUI_RoomScreen>().informationButtonOff, GameData.current.style, GUILayout.Height(GameData.buttonSmall / 2)))
                                    {
                                        Application.OpenURL(meterList[meterCounter].GetComponent<Script_Device>().productURL);
                                    }
                                    GUILayout.EndVertical();
                                }
         
                            GUILayout.EndHorizontal();

                            GUILayout.Space(GameData.paddingSettingsWindow);

                            GUILayout.BeginHorizontal();
                            GUILayout.Label(GetComponent<GUI_ApartmentScreen>().dividerTexture, GameData.current.style, GUILayout.Height(GameData.paddingSettingsWindow), GUILayout.Width(fullWidth / 3f * 2 - GameData.buttonSmall));
                            GUILayout.EndHorizontal();

                        }

                        GUILayout.Space(GameData.paddingSettingsWindow);

                        // The description follows the same EN/DE switch as the name, so another
                        // language draws no description row.
                        switch (GameData.language)
                        {
                            case Language.EN:
                                {
                                    GUILayout.BeginHorizontal();
                                    GUILayout.Label(meterList[meterCounter].GetComponent<Script_Device>().description, GameData.current.styleWhiteLeftSmall);
                                    GUILayout.EndHorizontal();
                                    break;
                                }
                            case Language.DE:
                                {
                                    GUILayout.BeginHorizontal();
                                    GUILayout.Label(meterList[meterCounter].GetComponent<Script_Device>().descriptionDE, GameData.current.styleWhiteLeftSmall);
                                    GUILayout.EndHorizontal();
                                    break;
                                }
                        }

                        // This closes the text column and then the row. Each Begin in the row must
                        // be matched here, or GUILayout raises a mismatch error.
                        GUILayout.EndVertical();

                        GUILayout.EndHorizontal();
                    }

                    GUILayout.EndScrollView();

                    GUILayout.EndArea();
                
                } else {

                    GUI.skin = mySkin;

                    // Screen.width and Screen.height are integers, so these halves and quarters
                    // are truncated before becoming floats, for example a width of 1001 gives 500.
                    // The dialog is centred, and its backdrop box extends one padding beyond it
                    // horizontally and two vertically.
                    float purchaseWindowWidth = Screen.width / 2;
                    float purchaseWindowHeight = Screen.height / 4;
                    float posx = Screen.width / 2 - purchaseWindowWidth / 2;
                    float posy = Screen.height / 2 - purchaseWindowHeight / 2;

                    GUI.Box(new Rect(posx - GameData.paddingSettingsWindow, posy - 2 * GameData.paddingSettingsWindow, purchaseWindowWidth + 2 * GameData.paddingSettingsWindow, purchaseWindowHeight + 4 * GameData.paddingSettingsWindow), string.Empty);
                    
                    Rect windowChange = new Rect(posx, posy, purchaseWindowWidth, purchaseWindowHeight);

                    GUILayout.BeginArea(windowChange);
                    GUILayout.BeginHorizontal();

                    string question = string.Empty;
                    switch (GameData.language)
                    {
                        case Language.EN: { question = "Buy"; break; }
                        case Language.DE: { question = "Kaufen"; break; }
                    }

                    GUILayout.BeginVertical();
                    // GUI.Button inside BeginArea places its Rect relative to the area. Buy fills
                    // the left half of the dialog and cancel the right half, each one half the
                    // width minus two paddings, so 500 wide with padding 10 gives 230 each.
                    if (GUI.Button(new Rect(GameData.paddingSettingsWindow, 0 * GameData.paddingSettingsWindow, purchaseWindowWidth / 2 - 2 * GameData.paddingSettingsWindow, purchaseWindowHeight), question))
                    {
                        GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(2);

                            // The same rebated cost used in the affordability check is taken from
                            // money and harvest points here.
                            GameData.current.activePlayerData.money -= meterList[theChoice].GetComponent<Script_Device>().device.price - PlayerManager.GetPlayerEkRabatt(meterList[theChoice].GetComponent<Script_Device>().device.price);
                            GameData.current.activePlayerData.harvestpoints -= meterList[theChoice].GetComponent<Script_Device>().device.harvestPoints - PlayerManager.GetPlayerEkRabatt(meterList[theChoice].GetComponent<Script_Device>().device.harvestPoints);


                            string ekStatInfo = string.Empty;
                            // The stat call returns whether the player's purchase stat was raised
                            // by 0.01. Only then is a note appended to the confirmation message.
                            if (PlayerManager.SetPlayerEinkaufStat(0.01f))
                            {
                                if (GameData.language == Language.DE)
                                {
                                    ekStatInfo = "Du bekommst +0.01 Einkauf";
                                }
                                else
                                {
                                    ekStatInfo = "You get + 0.01 Purchase.";
                                }
                            }


                            // The inventory receives the device returned by DeepCopyDevice, with
                            // its price and harvest points set to a quarter, rounded by
                            // Mathf.RoundToInt. For example, 100 becomes 25 and 10 becomes 2.5,
                            // which rounds to 2.
                            Device newDevice = DeviceManager.DeepCopyDevice(meterList[theChoice].GetComponent<Script_Device>().device);
                            newDevice.price = Mathf.RoundToInt(newDevice.price / 4f);
                            newDevice.harvestPoints = Mathf.RoundToInt(newDevice.harvestPoints / 4f);

                            GameData.current.activePlayerData.inventory.meter.Add(newDevice);


                            switch (GameData.language)
                            {
                                case Language.EN: { GameData.messageText = "Now this display is yours." + ekStatInfo; break; }
                                case Language.DE: { GameData.messageText = "Du bist der neue Besitzer." + ekStatInfo; break; }
                            }
                            GameData.current.isMessage = true;
                            // Clearing the flag returns the next OnGUI pass to the list. The
                            // message set above is shown through GameData.current.isMessage.
                            makeTheMeterMenue = false;
                        
                    }
                    GUILayout.EndVertical();

                    switch (GameData.language)
                    {
                        case Language.EN: { question = "Break"; break; }
                        case Language.DE: { question = "Abbruch"; break; }
                    }

                    GUILayout.BeginVertical();
                    // The cancel button only plays its sound and closes the dialog. The player's
                    // money and inventory are left untouched.
                    if (GUI.Button(new Rect(GameData.paddingSettingsWindow + purchaseWindowWidth / 2, 0 * GameData.paddingSettingsWindow, purchaseWindowWidth / 2 - 2 * GameData.paddingSettingsWindow, purchaseWindowHeight), question))
                    {
                        GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(3);
                        makeTheMeterMenue = false;
                    }
                    GUILayout.EndVertical();

                    GUILayout.EndHorizontal();
                    GUILayout.EndArea();
                
                }
            }
		}
	}
}
