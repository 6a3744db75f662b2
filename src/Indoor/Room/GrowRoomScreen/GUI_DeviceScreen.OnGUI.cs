/*
 * Draws the device screen for one space of the current grow room with Unity's immediate-mode GUI,
 * reading and changing the shared state in GameData.current at the indices actualApartmentNumber,
 * actualRoomNumber and actualRoomSpaceNumber. While GameData.informationOn is set it shows only a
 * scrolling, read-only description of the space's device, its timer and any room water supply.
 * Otherwise it draws live device controls, then space navigation, the roof/room/pot tabs, money
 * and harvest-point counters, move and turn toggles and the inventory-picker toggles. Moving to
 * another screen enables that sibling component and disables this one, so only one screen draws at
 * a time.
 */
using UnityEngine;

public partial class GUI_DeviceScreen : MonoBehaviour
{
    /// <summary>
    /// Unity may call OnGUI several times per frame, once for each GUI event such as layout,
    /// repaint or mouse input. So every Begin call must meet its End on every path through the
    /// method, and each button body runs only on the single event that reports the click.
    /// Everything the method changes lives in GameData, in members of the class, or in sibling
    /// components reached through GetComponent on the same GameObject.
    /// </summary>
    void OnGUI()
    {
        // The skin is set again on every pass because the information view switches GUI.skin to
        // myInfoSkin further down; without this reset the info skin would still be in force when
        // the next pass starts drawing the normal controls.
        GUI.skin = mySkin;

        // Screen.width is an int, so the division is done in integers before the result becomes a
        // float: a 1920-pixel screen gives 384, and a 1921-pixel screen also gives 384. This value
        // is the width unit for the top menu, the control columns and the timer labels further
        // down.
        float mySquareFromTheTopMenu = Screen.width / 5;
        // A third of the top-menu unit, 128 on a 1920-pixel screen. Only the height of the three
        // space tabs in the top-right corner is derived from it, as this value minus two paddings.
        float mySpaceMenu = mySquareFromTheTopMenu / 3;

        // Bottom-left caption with the room number and room type; it is drawn only while the
        // information view is open, above the toggle code, so it reflects the toggle state of the
        // previous pass.
        if (GameData.informationOn)
        {
            switch (GameData.language)
            {
                case Language.EN:
                    // actualRoomNumber is zero-based, hence the +1: room index 0 is shown as "1.
                    // GrowRoom: " followed by the enum name of the room type. The label spans the
                    // full screen width at the height of one small button.
                    GUI.Label(new Rect(GameData.paddingSettingsWindow, Screen.height - GameData.buttonSmall - GameData.paddingSettingsWindow, Screen.width, GameData.buttonSmall), (GameData.current.actualRoomNumber + 1).ToString() + ". GrowRoom: " + GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomType.ToString(), GameData.current.style);
                    break;
                case Language.DE:
                    // The German caption casts the same roomType value to RoomTypeDE and prints
                    // that enum's name. The cast maps by numeric value, so RoomTypeDE must give
                    // each member the same value as its counterpart in the room type enum, or the
                    // wrong German name appears.
                    GUI.Label(new Rect(GameData.paddingSettingsWindow, Screen.height - GameData.buttonSmall - GameData.paddingSettingsWindow, Screen.width, GameData.buttonSmall), (GameData.current.actualRoomNumber + 1).ToString() + ". Zuchtraum: " + ((RoomTypeDE)GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomType).ToString(), GameData.current.style);
                    break;
            }
        }



        // The information toggle sits in the bottom bar, 16 small buttons minus two paddings from
        // the left; with buttonSmall 64 and padding 8 that is x = 1008, and on a 1080-pixel screen
        // y = 1080 - 64 - 8 = 1008. It is drawn in both views, so it is the one control that can
        // close the information view.
        if (GUI.Button(new Rect(16 * GameData.buttonSmall - 2 * GameData.paddingSettingsWindow, Screen.height - GameData.buttonSmall - GameData.paddingSettingsWindow, GameData.buttonSmall, GameData.buttonSmall), informationButtonOff))
        {
            // Every press plays the click sound before the state changes, whether the view opens
            // or closes.
            GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(Script_AudioEffectManager.AudioEffect.Buttonclick);

            // Flips the shared flag; because the information block below is tested after this, the
            // new state is drawn in the same OnGUI pass rather than one pass later.
            GameData.informationOn = !GameData.informationOn;

            if (GameData.informationOn)
            {
                // Opening the view runs CloseAllWindows first, before the full-screen box is
                // drawn.
                CloseAllWindows();
            }
            else
            {
                // The information view hides markerBot on each of its passes, so closing it has to
                // reactivate the marker here; nothing else in the control view turns it back on.
                GetComponent<GUI_RoomScreen>().markerBot.gameObject.SetActive(true);
            }
        }
        
        // Information view: a full-screen box holding a scroll view of read-only text. While it is
        // open none of the device controls, navigation, tabs or inventory buttons are drawn,
        // because all of them live in the else branch.
        if (GameData.informationOn)
        {
            // The green round frame, shifted 3 pixels right, is drawn after the toggle button so
            // it lies on top of it and marks the toggle as active.
            GUI.Label(new Rect(16 * GameData.buttonSmall - 2 * GameData.paddingSettingsWindow + 3, Screen.height - GameData.buttonSmall - GameData.paddingSettingsWindow, GameData.buttonSmall, GameData.buttonSmall), GameData.ButtonFrameRound_green);

            // From here until the end of the pass the info skin applies to every control drawn;
            // the assignment at the top of OnGUI switches back to mySkin on the next pass.
            GUI.skin = myInfoSkin;

            // The room marker is hidden on every pass while the view is open, not only when it
            // opens, so it stays hidden even if another component turns it on meanwhile.
            GetComponent<GUI_RoomScreen>().markerBot.gameObject.SetActive(false);
            // The box covers the screen inside one padding on each side and stops above the bottom
            // bar. For a 1920 by 1080 screen with buttonSmall 64 and padding 8 it is 1904 wide and
            // 1080 - 64 - 24 = 992 high; the empty string leaves it as a plain background.
            GUI.Box(new Rect(GameData.paddingSettingsWindow, GameData.paddingSettingsWindow, Screen.width - 2 * GameData.paddingSettingsWindow, Screen.height -  GameData.buttonSmall - 3 * GameData.paddingSettingsWindow), string.Empty);
            
            // The layout area starts one padding further in than the box, at 16,16 in the example,
            // so the text does not touch the box edge; every GUILayout call until EndArea is
            // placed inside it.
            GUILayout.BeginArea(new Rect(2 * GameData.paddingSettingsWindow, 2 * GameData.paddingSettingsWindow,  Screen.width -  2 * GameData.paddingSettingsWindow,  Screen.height -  GameData.buttonSmall - 3 * GameData.paddingSettingsWindow));
            // The scroll position is kept in a member so scrolling survives from one pass to the
            // next. The view is four paddings narrower than the screen and five paddings plus a
            // button shorter, 1888 by 952 in the example, which keeps it inside the box.
            scrollPositionInformations = GUILayout.BeginScrollView(scrollPositionInformations, GUILayout.Width(Screen.width - 4 * GameData.paddingSettingsWindow), GUILayout.Height(Screen.height - GameData.buttonSmall - 5 * GameData.paddingSettingsWindow));

            // Greeting row. The screen name is inserted as stored in activeScreenName, for example
            // "RoofSpace", without translation in either language.
            GUILayout.BeginHorizontal();
            switch(GameData.language)
            {
                case Language.EN:
                    GUILayout.Label("Hi " + GameData.current.activePlayerData.playerName + ". This screen show you the device on the " + GameData.activeScreenName + ". Attention, you need different devices for every plant. Compare the values for a healthy and strength plant.");
                    break;
                case Language.DE:
                    GUILayout.Label("Hallo " + GameData.current.activePlayerData.playerName + ". Dieser Bildschirm zeigt alle Geräte auf dem " + GameData.activeScreenName + " Platz. Achtung, du brauchst unterschiedliche Geräte für unterschiedliche Pflanzen. Vergleiche und kontrolliere sorgfältig die Werte für eine gesunde und kräftige Pflanze.");
                    break;
            }
            GUILayout.EndHorizontal();

            // findRoomDeviceInRoomDevices is given the whole current room, not the current space;
            // when it returns true the water-supply notice is added below the greeting.
            if (DeviceManager.findRoomDeviceInRoomDevices(GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber]))
            {
                // A quarter of a small button of vertical space separates each section of the
                // description; the same gap is used before the device block, the stats row and the
                // timer block.
                GUILayout.Space(GameData.buttonSmall / 4);

                GUILayout.BeginHorizontal();
                switch (GameData.language)
                {
                    case Language.EN:
                        GUILayout.Label("There is a water supply on the space!");
                        break;
                    case Language.DE:
                        GUILayout.Label("Auf dem Platz steht eine Wasserversorgung!");
                        break;
                }
                GUILayout.EndHorizontal();
            }

            // Both start as null on every pass. They are set only when the active roof or room
            // space holds a device, and theDeviceObject then decides whether the device
            // description or the "no devices" text is drawn.
            GameObject theDeviceObject = null;
            Device deviceG = null;

            // Only the roof and room spaces are looked up here; for any other screen name, such as
            // PotSpace, both variables stay null and the "no devices" message appears.
            switch (GameData.activeScreenName)
            {
                case "RoofSpace":
                    // The path apartment, room, roofspace and device is walked with the current
                    // indices; each index must be inside its list or the lookup throws before
                    // anything else in the view is drawn.
                    if (GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roofspace[GameData.current.actualRoomSpaceNumber].device != null)
                    {
                        // The scene object is found by the device's name, so that name must match
                        // a GameObject in the scene. GameObject.Find returns null when none
                        // matches, and then the "no devices" text is shown even though the space
                        // holds device data.
                        theDeviceObject = GameObject.Find(GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roofspace[GameData.current.actualRoomSpaceNumber].device.deviceName);
                        // deviceG is the saved device data and theDeviceObject the scene object;
                        // the description reads power, type and settings from the data and image,
                        // German name, manufacturer and texts from the object's Script_Device.
                        deviceG = GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roofspace[GameData.current.actualRoomSpaceNumber].device;
                    }
                    break;
                case "RoomSpace":
                    // Same lookup as for the roof, but through the roomspace list; both lists
                    // share actualRoomSpaceNumber as their index.
                    if (GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].device != null)
                    {
                        theDeviceObject = GameObject.Find(GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].device.deviceName);
                        deviceG = GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].device;
                    }
                    break;
            }

            // The branch depends on the scene object rather than on deviceG, because every part of
            // the description below reads at least one field from the Script_Device component on
            // that object.
            if (theDeviceObject != null)
            {
                // Gap between the intro or water notice and the device block.
                GUILayout.Space(GameData.buttonSmall / 4);

                // Width left for the description, two small buttons less than the screen: 1920 -
                // 128 = 1792 with buttonSmall 64. The image takes a quarter of it, 448 pixels
                // square, and the text column the other three quarters, 1344 pixels.
                float contantDescription = Screen.width - 2 * GameData.buttonSmall;

                // The device block is one row with two columns: the square image on the left and a
                // vertical text column on the right, closed together after the description text.
                GUILayout.BeginHorizontal();
                GUILayout.BeginVertical();
                // The image is a square whose side is a quarter of the description width, 448
                // pixels in the example.
                GUILayout.Label(theDeviceObject.GetComponent<Script_Device>().deviceImage, GameData.current.style, GUILayout.Width(contantDescription / 4), GUILayout.Height(contantDescription / 4));
                GUILayout.EndVertical();
                // The text column gets the remaining three quarters, so image and column together
                // fill the description width.
                GUILayout.BeginVertical(GUILayout.Width(contantDescription - (contantDescription / 4)));

                switch (GameData.language)
                {
                    case Language.EN:
                        // Power is formatted with two decimals and a watt unit: a power of 150
                        // shows as "150.00 W". The English name comes from the saved deviceName.
                        GUILayout.Label(deviceG.deviceName + " " + deviceG.devicePower.ToString("0.00") + " W", GameData.current.style);
                        break;
                    case Language.DE:
                        // The German name comes from Script_Device.nameDE on the scene object, not
                        // from the saved data.
                        GUILayout.Label(theDeviceObject.GetComponent<Script_Device>().nameDE + " " + deviceG.devicePower.ToString("0.00") + " W", GameData.current.style);
                        break;
                }
                // The manufacturer block is drawn only for devices whose manufacturer is not none;
                // it is framed above and below by the divider texture borrowed from
                // GUI_ApartmentScreen.
                if (theDeviceObject.GetComponent<Script_Device>().deviceManufacturer != DeviceManufacturer.none)
                {
                    GUILayout.Space(GameData.buttonSmall / 4);

                    GUILayout.BeginHorizontal();
                    // The divider is one padding high and two thirds of the description width
                    // minus one button wide: 1792 / 3 * 2 - 64 is about 1131 pixels in the
                    // example.
                    GUILayout.Label(GetComponent<GUI_ApartmentScreen>().dividerTexture, GameData.current.style, GUILayout.Height(GameData.paddingSettingsWindow), GUILayout.Width(contantDescription / 3 * 2 - GameData.buttonSmall));
                    GUILayout.EndHorizontal();

                    // Manufacturer name, type designation and type additive sit side by side in
                    // three columns, each in the small white left-aligned style.
                    GUILayout.BeginHorizontal();
                    GUILayout.BeginVertical();
                    GUILayout.Label(theDeviceObject.GetComponent<Script_Device>().deviceManufacturerName, GameData.current.styleWhiteLeftSmall);
                    GUILayout.EndVertical();
                    GUILayout.BeginVertical();
                    GUILayout.Label(theDeviceObject.GetComponent<Script_Device>().typeDesignation, GameData.current.styleWhiteLeftSmall);
                    GUILayout.EndVertical();
                    GUILayout.BeginVertical();
                    GUILayout.Label(theDeviceObject.GetComponent<Script_Device>().typeAdditive, GameData.current.styleWhiteLeftSmall);
                    GUILayout.EndVertical();
                    GUILayout.EndHorizontal();

                    // Padding between the manufacturer line and the logo row.
                    GUILayout.Space(GameData.paddingSettingsWindow);

                    // The logo row holds up to two columns, the logo and the product button; with
                    // neither present the row is empty.
                    GUILayout.BeginHorizontal();
                    // A device without a Logo texture gets no logo column at all.
                    if (theDeviceObject.GetComponent<Script_Device>().Logo != null)
                    {
                        GUILayout.BeginVertical();

                        // The logo becomes a clickable button only when a URL is set and linkLogo
                        // is true; in every other case the same texture is drawn as a plain label
                        // of half a button's height.
                        if (theDeviceObject.GetComponent<Script_Device>().URL != string.Empty && theDeviceObject.GetComponent<Script_Device>().linkLogo == true)
                        {
                            // The logo button is half a small button high; GUILayout.Button
                            // returns true only on the event that completes the click.
                            if (GUILayout.Button(theDeviceObject.GetComponent<Script_Device>().Logo, GameData.current.style, GUILayout.Height(GameData.buttonSmall / 2)))
                            {
                                // Application.OpenURL hands the stored address to the platform,
                                // usually opening the system browser.
                                Application.OpenURL(theDeviceObject.GetComponent<Script_Device>().URL);
                            }
                        }
                        else
                        {
                            GUILayout.Label(theDeviceObject.GetComponent<Script_Device>().Logo, GameData.current.style, GUILayout.Height(GameData.buttonSmall / 2));
                        }

                        GUILayout.EndVertical();
                    }
                    // The product column appears only when showToProductButton is set on the scene
                    // object.
                    if (theDeviceObject.GetComponent<Script_Device>().showToProductButton == true) 
                    {
                        GUILayout.BeginVertical();
                        // The flag is tested again together with a non-empty productURL; with an
                        // empty productURL the column is opened and closed with nothing inside it.
                        if (theDeviceObject.GetComponent<Script_Device>().productURL != string.Empty && theDeviceObject.GetComponent<Script_Device>().showToProductButton == true)
                        {
                            // The product button reuses GUI_RoomScreen's informationButtonOff
                            // texture as its icon.
                            if (GUILayout.Button(GetComponent<GUI_RoomScreen>().informationButtonOff, GameData.current.style, GUILayout.Height(GameData.buttonSmall / 2)))
                            {
                                Application.OpenURL(theDeviceObject.GetComponent<Script_Device>().productURL);
                            }
                        }
                        GUILayout.EndVertical();
                    }
                    // Closes the logo row whether or not either column was drawn.
                    GUILayout.EndHorizontal();

                    GUILayout.Space(GameData.paddingSettingsWindow);

                    GUILayout.BeginHorizontal();
                    // Second divider closing the manufacturer block, same size as the first.
                    GUILayout.Label(GetComponent<GUI_ApartmentScreen>().dividerTexture, GameData.current.style, GUILayout.Height(GameData.paddingSettingsWindow), GUILayout.Width(contantDescription / 3 * 2 - GameData.buttonSmall));
                    GUILayout.EndHorizontal();
                }

                // Padding before the long description, drawn for every device, with or without a
                // manufacturer block.
                GUILayout.Space(GameData.paddingSettingsWindow);

                switch (GameData.language)
                {
                    case Language.EN:
                        GUILayout.BeginHorizontal();
                        // English description text from the scene object's Script_Device.
                        GUILayout.Label(theDeviceObject.GetComponent<Script_Device>().description);
                        GUILayout.EndHorizontal();
                        break;
                    case Language.DE:
                        GUILayout.BeginHorizontal();
                        // German description text, read from descriptionDE on the same component.
                        GUILayout.Label(theDeviceObject.GetComponent<Script_Device>().descriptionDE);
                        GUILayout.EndHorizontal();
                        break;
                }

                // Closes the text column and then the row holding image and text; the order must
                // mirror the Begin calls, vertical inside horizontal.
                GUILayout.EndVertical();
                GUILayout.EndHorizontal();
                
                // Gap between the description block and the stats row.
                GUILayout.Space(GameData.buttonSmall / 4);

                // One row holds an icon cell and a value cell per stat, filled by device type and
                // followed by the loudness pair for any type.
                GUILayout.BeginHorizontal();
                // Only fans, lamps, humidifiers and irrigations add stats; any other device type,
                // such as a water supply, gets at most the loudness pair in this row.
                switch (deviceG.deviceType)
                {
                    case DeviceType.fan:
                        // Each fan stat appears only when its base value is positive, so a fan
                        // without cooling or humidifying shows no cell for that effect.
                        if (deviceG.fanSettings.windIntensity > 0)
                        {
                            GUILayout.BeginVertical(GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall));
                            GUILayout.Label(windImage, GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall));
                            GUILayout.EndVertical();
                            GUILayout.BeginVertical();
                            // Wind is shown with two decimals in mph, for example 3.5 as "3.50
                            // mph"; the value cell is two small buttons wide.
                            GUILayout.Label(deviceG.fanSettings.windIntensity.ToString("0.00") + " mph", GUILayout.Width(GameData.buttonSmall * 2));
                            GUILayout.EndVertical();
                        }

                        // Cooling effect on the room space, shown with two decimals in degrees
                        // Celsius.
                        if (deviceG.fanSettings.coolingEffectTempRoomspace > 0)
                        {                            
                            GUILayout.BeginVertical(GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall));
                            GUILayout.Label(coolingImage, GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall));
                            GUILayout.EndVertical();
                            GUILayout.BeginVertical();
                            // Unlike the wind cell this one has no fixed width, so the layout
                            // sizes it to its text.
                            GUILayout.Label(deviceG.fanSettings.coolingEffectTempRoomspace.ToString("0.00") + " °C");
                            GUILayout.EndVertical();
                        }

                        // A fan may also carry humidifier settings; when its room-space water
                        // output is positive that output is shown as well.
                        if (deviceG.humidifierSettings.floatingWaterIntensityRoomspace > 0)
                        {
                            GUILayout.BeginVertical(GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall));
                            GUILayout.Label(humidifiingImage, GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall));
                            GUILayout.EndVertical();
                            GUILayout.BeginVertical();
                            // The "0" format rounds to a whole number, so 12.6 ml/h shows as "13
                            // ml/h".
                            GUILayout.Label(deviceG.humidifierSettings.floatingWaterIntensityRoomspace.ToString("0") + " ml/h");
                            GUILayout.EndVertical();
                        }

                        // Filter rate of the fan for the room, shown as a whole number of cubic
                        // metres per hour.
                        if (deviceG.fanSettings.filteringEffectRoom > 0)
                        {
                            GUILayout.BeginVertical(GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall));
                            GUILayout.Label(filterImage, GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall));
                            GUILayout.EndVertical();
                            GUILayout.BeginVertical();
                            GUILayout.Label(deviceG.fanSettings.filteringEffectRoom.ToString("0") + " m³/h");
                            GUILayout.EndVertical();
                        }

                        // Ends the fan case; the loudness pair below is still added to the same
                        // row.
                        break;
                    // A lamp always shows four pairs: light type, intensity, radius and heat, with
                    // no checks for zero values.
                    case DeviceType.lamp:
                        GUILayout.BeginVertical(GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall));
                        // toggleTex is a member reused as scratch texture; a light type not listed
                        // here leaves whatever texture it held from earlier code, including the
                        // space navigation arrows set on previous passes.
                        switch (deviceG.lightSettings.lightType)
                        {
                            case LightType.Butt:
                                // LightType.Butt is shown with budIconOff.
                                toggleTex = budIconOff;
                                break;
                            case LightType.Grow:
                                toggleTex = growIconOff;
                                break;
                            case LightType.Daylight:
                                toggleTex = DaylightIconOff;
                                break;
                            case LightType.UV:
                                toggleTex = uvIconOff;
                                break;
                            case LightType.IR:
                                toggleTex = irIconOff;
                                break;
                        }
                        // The chosen light-type icon is drawn in a square cell one small button
                        // wide and high.
                        GUILayout.Label(toggleTex, GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall));
                        GUILayout.EndVertical();
                        GUILayout.BeginVertical();
                        switch (GameData.language)
                        {
                            case Language.EN:
                                // English uses the light type's enum name as text.
                                GUILayout.Label(deviceG.lightSettings.lightType.ToString());
                                break;
                            case Language.DE:
                                // Like the room type caption, the German text comes from casting
                                // the value to LightTypeDE, so both enums must use matching
                                // numeric values.
                                GUILayout.Label(((LightTypeDE)deviceG.lightSettings.lightType).ToString());
                                break;
                        }
                        GUILayout.EndVertical();

                        // Intensity pair: icon cell, then the value.
                        GUILayout.BeginVertical(GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall));
                        GUILayout.Label(lightIntensityImage, GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall));
                        GUILayout.EndVertical();
                        GUILayout.BeginVertical();
                        // Light intensity in lumens, rounded to a whole number.
                        GUILayout.Label(deviceG.lightSettings.lightIntensity.ToString("0") + " lm");
                        GUILayout.EndVertical();

                        GUILayout.BeginVertical(GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall));
                        GUILayout.Label(lightAngleImage, GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall));
                        GUILayout.EndVertical();
                        GUILayout.BeginVertical();
                        // The radius is shown rounded, next to the angle icon, with no unit.
                        GUILayout.Label(deviceG.lightSettings.lightRadius.ToString("0"));
                        GUILayout.EndVertical();

                        GUILayout.BeginVertical(GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall));
                        GUILayout.Label(heatingImage, GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall));
                        GUILayout.EndVertical();
                        GUILayout.BeginVertical();
                        // Heat the lamp adds to the room, with two decimals in degrees Celsius.
                        GUILayout.Label(deviceG.lightSettings.heatToRoom.ToString("0.00") + " °C");
                        GUILayout.EndVertical();
                        break;
                    // A humidifier shows its tank size and its water output; neither is tested for
                    // zero.
                    case DeviceType.humidifier:
                        GUILayout.BeginVertical(GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall));
                        GUILayout.Label(waterStockImage, GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall));
                        GUILayout.EndVertical();
                        GUILayout.BeginVertical();
                        // Tank size with two decimals in litres, for example "2.50 l".
                        GUILayout.Label(deviceG.waterSupply.maximalWaterStock.ToString("0.00") + " l");
                        GUILayout.EndVertical();


                        GUILayout.BeginVertical(GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall));
                        GUILayout.Label(waterIntensityImage, GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall));
                        GUILayout.EndVertical();
                        GUILayout.BeginVertical();
                        GUILayout.Label(deviceG.humidifierSettings.floatingWaterIntensityRoomspace.ToString("0") + " ml/h");
                        GUILayout.EndVertical();
                        break;
                    // An irrigation shows its tank size and its flow rate.
                    case DeviceType.irrigation:
                        GUILayout.BeginVertical(GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall));
                        GUILayout.Label(waterStockImage, GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall));
                        GUILayout.EndVertical();
                        GUILayout.BeginVertical();
                        // For irrigation the tank size is rounded to whole litres, while the
                        // humidifier above keeps two decimals.
                        GUILayout.Label(deviceG.waterSupply.maximalWaterStock.ToString("0") + " l");
                        GUILayout.EndVertical();

                        GUILayout.BeginVertical(GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall));
                        GUILayout.Label(waterIntensityImage, GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall));
                        GUILayout.EndVertical();
                        GUILayout.BeginVertical();
                        // The full flow rate from irrigationSettings, not the current rate set by
                        // the stepper in the control view.
                        GUILayout.Label(deviceG.irrigationSettings.WaterIntensity.ToString("0") + " ml/h");
                        GUILayout.EndVertical();
                        break;
                }
                // Loudness is appended for any device type, but only when it is positive.
                if (deviceG.currentLoudnessDevices > 0)
                {
                    GUILayout.BeginVertical(GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall));
                    GUILayout.Label(loudnessImage, GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall));
                    GUILayout.EndVertical();
                    GUILayout.BeginVertical();
                    // Loudness rounded to whole decibels.
                    GUILayout.Label(deviceG.currentLoudnessDevices.ToString("0") + " db");
                    GUILayout.EndVertical();
                }
                // Closes the stats row opened before the type switch.
                GUILayout.EndHorizontal();

                // Timer section, drawn only when a timer is attached to the device data.
                if (deviceG.Timer != null)
                {
                    // Stays null if no tagged scene object matches; then only the notice below is
                    // drawn, without the timer's details.
                    GameObject theTimerObject = null;

                    // Every object tagged "Timer" is checked, each of them needing a Script_Timer
                    // component; the loop does not stop at a match, so among several matching
                    // objects the last one returned wins.
                    foreach (GameObject go in GameObject.FindGameObjectsWithTag("Timer"))
                    {
                        // A match needs the same name, device type and maximal power as the
                        // attached timer's data.
                        if (go.GetComponent<Script_Timer>().timer.deviceName == deviceG.Timer.deviceName && go.GetComponent<Script_Timer>().timer.deviceType == deviceG.Timer.deviceType && go.GetComponent<Script_Timer>().timer.maxPower == deviceG.Timer.maxPower)
                        {
                            theTimerObject = go;
                        }
                    }

                    // The timer's saved data supplies name and power for the header line.
                    Device_Timer timerD = deviceG.Timer;

                    GUILayout.Space(GameData.buttonSmall / 4);

                    // Notice row saying a timer is connected.
                    GUILayout.BeginHorizontal();
                    switch(GameData.language)
                    {
                        case Language.EN:
                            // The notice uses the green centred style and appears even when no
                            // scene object matched.
                            GUILayout.Label("Your Device have a Timer connected.", GameData.current.styleGreenCenter);
                            break;
                        case Language.DE:
                            GUILayout.Label("An deinem Gerät ist ein Timer angeschlossen.", GameData.current.styleGreenCenter);
                            break;
                    }
                    GUILayout.EndHorizontal();

                    // The detailed timer block reads image, German name, manufacturer and texts
                    // from Script_Timer, so it needs the scene object.
                    if (theTimerObject != null)
                    {
                        GUILayout.Space(GameData.buttonSmall / 4);

                        GUILayout.BeginHorizontal();
                        // Same layout as the device block: a square image a quarter of the
                        // description width wide.
                        GUILayout.Label(theTimerObject.GetComponent<Script_Timer>().deviceImage, GUILayout.Width(contantDescription / 4), GUILayout.Height(contantDescription / 4));
                        // Text column for the timer, three quarters of the description width.
                        GUILayout.BeginVertical(GUILayout.Width(contantDescription - contantDescription / 4));

                        switch (GameData.language)
                        {
                            case Language.EN:
                                // maxPower is joined with the default number formatting and no
                                // space before "W", unlike the two-decimal format used for the
                                // device power.
                                GUILayout.Label(timerD.deviceName + " " + timerD.maxPower + "W", GameData.current.style);
                                break;
                            case Language.DE:
                                // German name from the timer's scene component.
                                GUILayout.Label(theTimerObject.GetComponent<Script_Timer>().nameDE + " " + timerD.maxPower + "W", GameData.current.style);
                                break;
                        }

                        // Manufacturer block for the timer, following the same rules as the
                        // device's: divider, three name columns, logo and product button, divider.
                        if (theTimerObject.GetComponent<Script_Timer>().deviceManufacturer != DeviceManufacturer.none)
                        {
                            GUILayout.Space(GameData.buttonSmall / 4);

                            GUILayout.BeginHorizontal();
                            // Divider sized like the device's, two thirds of the description width
                            // minus one button.
                            GUILayout.Label(GetComponent<GUI_ApartmentScreen>().dividerTexture, GameData.current.style, GUILayout.Height(GameData.paddingSettingsWindow), GUILayout.Width(contantDescription / 3 * 2 - GameData.buttonSmall));
                            GUILayout.EndHorizontal();

                            GUILayout.BeginHorizontal();
                            GUILayout.BeginVertical();
                            GUILayout.Label(theTimerObject.GetComponent<Script_Timer>().deviceManufacturerName, GameData.current.styleWhiteLeftSmall);
                            GUILayout.EndVertical();
                            GUILayout.BeginVertical();
                            GUILayout.Label(theTimerObject.GetComponent<Script_Timer>().typeDesignation, GameData.current.styleWhiteLeftSmall);
                            GUILayout.EndVertical();
                            GUILayout.BeginVertical();
                            GUILayout.Label(theTimerObject.GetComponent<Script_Timer>().typeAdditive, GameData.current.styleWhiteLeftSmall);
                            GUILayout.EndVertical();
                            GUILayout.EndHorizontal();

                            GUILayout.Space(GameData.paddingSettingsWindow);

                            GUILayout.BeginHorizontal();
                            // Without a Logo texture the timer gets no logo column.
                            if (theTimerObject.GetComponent<Script_Timer>().Logo != null)
                            {
                                GUILayout.BeginVertical();

                                // The timer logo links out only with a non-empty URL and linkLogo
                                // set; otherwise it is a plain label.
                                if (theTimerObject.GetComponent<Script_Timer>().URL != string.Empty && theTimerObject.GetComponent<Script_Timer>().linkLogo == true)
                                {
                                    if (GUILayout.Button(theTimerObject.GetComponent<Script_Timer>().Logo, GameData.current.style, GUILayout.Height(GameData.buttonSmall / 2)))
                                    {
                                        Application.OpenURL(theTimerObject.GetComponent<Script_Timer>().URL);
                                    }
                                }
                                else
                                {
                                    GUILayout.Label(theTimerObject.GetComponent<Script_Timer>().Logo, GameData.current.style, GUILayout.Height(GameData.buttonSmall / 2));
                                }

                                GUILayout.EndVertical();
                            }

                            // The product button column depends on showToProductButton and, inside
                            // it, on a non-empty productURL.
                            if (theTimerObject.GetComponent<Script_Timer>().showToProductButton == true) 
                            {
                                GUILayout.BeginVertical();
                                // With an empty productURL the column stays empty.
                                if (theTimerObject.GetComponent<Script_Timer>().productURL != string.Empty && theTimerObject.GetComponent<Script_Timer>().showToProductButton == true)
                                {
                                    if (GUILayout.Button(GetComponent<GUI_RoomScreen>().informationButtonOff, GameData.current.style, GUILayout.Height(GameData.buttonSmall / 2)))
                                    {
                                        Application.OpenURL(theTimerObject.GetComponent<Script_Timer>().productURL);
                                    }
                                }
                                GUILayout.EndVertical();
                            }
                            GUILayout.EndHorizontal();

                            GUILayout.Space(GameData.paddingSettingsWindow);

                            GUILayout.BeginHorizontal();
                            GUILayout.Label(GetComponent<GUI_ApartmentScreen>().dividerTexture, GameData.current.style, GUILayout.Height(GameData.paddingSettingsWindow), GUILayout.Width(contantDescription / 3 * 2 - GameData.buttonSmall));
                            GUILayout.EndHorizontal();
                        }

                        // Padding, then the timer's description in the active language.
                        GUILayout.Space(GameData.paddingSettingsWindow);
                        switch (GameData.language)
                        {
                            case Language.EN:
                                GUILayout.BeginHorizontal();
                                GUILayout.Label(theTimerObject.GetComponent<Script_Timer>().description);
                                GUILayout.EndHorizontal();
                                break;
                            case Language.DE:
                                GUILayout.BeginHorizontal();
                                GUILayout.Label(theTimerObject.GetComponent<Script_Timer>().descriptionDE);
                                GUILayout.EndHorizontal();
                                break;
                        }

                        // Closes the timer's text column and its row, in reverse order of opening.
                        GUILayout.EndVertical();
                        GUILayout.EndHorizontal();
                    }
                }
            }
            else
            {
                // Shown whenever no scene object was found for the active space, including for
                // screen names other than RoofSpace and RoomSpace.
                GUILayout.BeginHorizontal();
                switch(GameData.language)
                {
                    case Language.EN:
                        GUILayout.Label("There are no devices on this space.", GameData.current.style);
                        break;
                    case Language.DE:
                        GUILayout.Label("Kein Gerät auf diesem Platz.", GameData.current.style);
                        break;
                }
                GUILayout.EndHorizontal();
            }

            // Both must close on every pass in which they were opened, or Unity reports unbalanced
            // layout groups; they close after every branch of the description.
            GUILayout.EndScrollView();
            GUILayout.EndArea();
        }
        else
        {
            // The device controls are skipped while windowIsOpen is set by one of the inventory
            // toggles at the end of OnGUI; navigation, tabs and those toggles are still drawn
            // below.
            if (!windowIsOpen)
            {               
                // Roof-space controls; the room-space branch below mirrors them with small layout
                // differences.
                if(GameData.activeScreenName == "RoofSpace")
                {
                    // The device stored on the current roof space entry, or null when the entry is
                    // empty.
                    Device currentDevice = GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roofspace[GameData.current.actualRoomSpaceNumber].device;

                    //If device exists
                    if (currentDevice != null && currentDevice.deviceRoomSpace == DeviceRoomSpace.RoofSpace)
                    {
                        // The loudness badge under the top menu appears only while the device is
                        // rated as making noise and runs at an intensity above 0.
                        if (currentDevice.currentLoudnessDevices > 0 && currentDevice.currentIntensity > 0)
                        {
                            // The badge area starts two paddings and one button from the left and
                            // 1.5 buttons down: 80,96 with buttonSmall 64 and padding 8; it is
                            // four buttons wide and one high.
                            GUILayout.BeginArea(new Rect(2 * GameData.paddingSettingsWindow + GameData.buttonSmall, 1.5f * GameData.buttonSmall, 4 * GameData.buttonSmall, GameData.buttonSmall));
                            GUILayout.BeginHorizontal();
                            // The badge icon is half a small button square.
                            GUILayout.BeginVertical(GUILayout.Width(GameData.buttonSmall / 2));
                            GUILayout.Label(loudnessImage, GUILayout.Width(GameData.buttonSmall / 2), GUILayout.Height(GameData.buttonSmall / 2));
                            GUILayout.EndVertical();
                            GUILayout.BeginVertical(GUILayout.Width(mySquareFromTheTopMenu - GameData.buttonSmall / 2), GUILayout.Height(GameData.buttonSmall / 2));                            
                            // Starts at 0 so a device at intensity 0 shows "0db".
                            float displayedLoudness = 0f;

                            if (currentDevice.currentIntensity > 0)
                            {
                                // Scales the rated loudness by the share of intensity in use,
                                // currentIntensity over intensity; the shown value therefore grows
                                // with each step of the stepper and reaches the rated loudness at
                                // full intensity.
                                displayedLoudness = currentDevice.currentLoudnessDevices * (currentDevice.currentIntensity / currentDevice.intensity);
                            }
                            // Shows the scaled value against the rated one, as "scaled db/rated
                            // db"; the rated value is printed with default formatting while the
                            // scaled one is rounded.
                            GUILayout.Label(displayedLoudness.ToString("0") + "db/" + currentDevice.currentLoudnessDevices + "db", GameData.current.styleWhiteLeft, GUILayout.Width(mySquareFromTheTopMenu - GameData.buttonSmall / 2), GUILayout.Height(GameData.buttonSmall / 2));
                            GUILayout.EndVertical();
                            GUILayout.EndHorizontal();
                            GUILayout.EndArea();
                        }

                        // The scene object is searched among objects tagged with the device type
                        // name passed through UppercaseFirst; every object with that tag must
                        // carry Script_Device. The loop stops at the first match.
                        foreach (GameObject go in GameObject.FindGameObjectsWithTag(currentDevice.deviceType.ToString().UppercaseFirst()))
                        {
                            // A match needs the same name, the same kind of space and the same
                            // power as the stored device.
                            if (go.GetComponent<Script_Device>().device.deviceName == currentDevice.deviceName && go.GetComponent<Script_Device>().device.deviceRoomSpace == currentDevice.deviceRoomSpace && go.GetComponent<Script_Device>().device.devicePower == currentDevice.devicePower)
                            {
                                // theDeviceObject here is a member of the class, not the local of
                                // the information view, so the object found is kept between
                                // passes; the German labels below read nameDE from it.
                                theDeviceObject = go;
                                break;
                            }
                        }

                        // Controls are drawn only on the space the device was placed on,
                        // roomSpaceNumberPlacing; when the device is reached from another space
                        // index only the loudness badge above is shown.
                        if (currentDevice.roomSpaceNumberPlacing == GameData.current.actualRoomSpaceNumber)
                        {
                            // Name line just right of the removal button: x = 64 + 16 + 32 = 112
                            // and y = 1080 / 5 = 216 in the example, two top-menu units wide.
                            GUILayout.BeginArea(new Rect(GameData.buttonSmall + 2 * GameData.paddingSettingsWindow + GameData.buttonSmall / 2, Screen.height / 5, mySquareFromTheTopMenu * 2, GameData.buttonSmall));

                            switch (GameData.language)
                            {
                                case Language.EN:
                                    // Water levels are added only for devices with a positive
                                    // maximal stock and only while GUI_RoomScreen.activeLiterWater
                                    // is set.
                                    if (currentDevice.waterSupply.maximalWaterStock > 0 && GetComponent<GUI_RoomScreen>().activeLiterWater)
                                    {
                                        // Both stock values use three decimals, for example
                                        // "0.250l/1.000l" after the device name.
                                        GUILayout.Label(currentDevice.deviceName + " " + currentDevice.waterSupply.actualWaterStock.ToString("0.000") + "l/" + currentDevice.waterSupply.maximalWaterStock.ToString("0.000") + "l", GameData.current.styleTimer);
                                    }
                                    else
                                    {
                                        GUILayout.Label(currentDevice.deviceName, GameData.current.styleTimer);
                                    }
                                    break;
                                case Language.DE:
                                    // The German path uses the same test as the English one.
                                    if (currentDevice.waterSupply.maximalWaterStock > 0 && GetComponent<GUI_RoomScreen>().activeLiterWater)
                                    {
                                        // The German name is read from theDeviceObject found by
                                        // the tag search above.
                                        GUILayout.Label(theDeviceObject.GetComponent<Script_Device>().nameDE + " " + currentDevice.waterSupply.actualWaterStock.ToString("0.000") + "l/" + currentDevice.waterSupply.maximalWaterStock.ToString("0.000") + "l", GameData.current.styleTimer);
                                    }
                                    else
                                    {
                                        GUILayout.Label(theDeviceObject.GetComponent<Script_Device>().nameDE, GameData.current.styleTimer);
                                    }
                                    break;
                            }

                            // Closes the name area before the stepper area opens at a new
                            // position.
                            GUILayout.EndArea();

                            // Number of rows the stepper area is sized for: 2, plus half a row for
                            // a fan that also humidifies.
                            float contantCounterRows = 2;
                            if(currentDevice.deviceType == DeviceType.fan && currentDevice.humidifierSettings.floatingWaterIntensityRoomspace > 0)
                            {
                                contantCounterRows += 0.5f;
                            }

                            // The stepper area starts below the name line, at 216 + 64 / 1.5,
                            // about 258.7 in the example. Its height is rows times one button plus
                            // padding, plus a padding: 2 * 72 + 8 = 152, or 2.5 * 72 + 8 = 188 for
                            // a humidifying fan.
                            GUILayout.BeginArea(new Rect(2 * GameData.paddingSettingsWindow + 1 * GameData.buttonSmall + GameData.buttonSmall / 2, Screen.height / 5 + GameData.buttonSmall / 1.5f, mySquareFromTheTopMenu * GameData.paddingSettingsWindow, contantCounterRows * (GameData.buttonSmall + GameData.paddingSettingsWindow) + GameData.paddingSettingsWindow));
                            // Counts how far the timer area below has to be pushed down, in
                            // small-button units: a full step for each stepper row and half a step
                            // for each stat row.
                            float contantCounterPlus = 0;
                            {
                                // On the roof the loudness row always comes first, and the
                                // steppers below continue in this same horizontal group.
                                GUILayout.BeginHorizontal();
                                GUILayout.BeginVertical(GUILayout.Width(GameData.buttonSmall));
                                GUILayout.Label(loudnessImage, GUILayout.Width(GameData.buttonSmall / 2), GUILayout.Height(GameData.buttonSmall / 2));
                                GUILayout.EndVertical();
                                GUILayout.BeginVertical(GUILayout.Width(mySquareFromTheTopMenu - GameData.buttonSmall / 2), GUILayout.Height(GameData.buttonSmall / 2));
                                // Same scaling as the badge above, but printed without the rated
                                // value.
                                float displayedLoudness = 0f;

                                if (currentDevice.currentIntensity > 0)
                                {
                                    displayedLoudness = currentDevice.currentLoudnessDevices * (currentDevice.currentIntensity / currentDevice.intensity);
                                }
                                // Only the scaled loudness is printed in this row.
                                GUILayout.Label(displayedLoudness.ToString("0") + "db", GameData.current.styleTimer, GUILayout.Width(mySquareFromTheTopMenu - GameData.buttonSmall / 2), GUILayout.Height(GameData.buttonSmall / 2));
                                GUILayout.EndVertical();

                                // The switch finishes the row opened for loudness: the default
                                // case closes it at once, while the three stepper cases add their
                                // minus, value and plus columns to it and close it themselves.
                                switch (currentDevice.deviceType)
                                {
                                    // Types without a stepper, such as lamps, just close the
                                    // loudness row and add nothing to contantCounterPlus.
                                    default:
                                        GUILayout.EndHorizontal();
                                        break;

                                    // Irrigation: an intensity stepper and the resulting flow
                                    // rate.
                                    case DeviceType.irrigation:
                                        if (currentDevice.intensity > 0)
                                        {
                                            // A stepper adds a whole button to the offset and each
                                            // stat row half a button, so an irrigation with both
                                            // gives 1.5, which moves the timer area down 96 pixels
                                            // with buttonSmall 64.
                                            contantCounterPlus++;

                                            // Minus column, one sixth of a top-menu unit wide, 64
                                            // in the example.
                                            GUILayout.BeginVertical(GUILayout.Width(mySquareFromTheTopMenu / 6));

                                            if (GUILayout.Button(timersMinusButton, GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall)))
                                            {
                                                // Intensity never goes below 0; a press at 0 shows
                                                // "MIN" in the shared message box instead of
                                                // changing anything.
                                                if (currentDevice.currentIntensity - 1 >= 0)
                                                {
                                                    currentDevice.currentIntensity--;
                                                    // The flow rate is the full WaterIntensity scaled by
                                                    // currentIntensity over intensity, recomputed on
                                                    // each step so the flow label below shows the new
                                                    // value on the same pass.
                                                    currentDevice.irrigationSettings.currentFlowRate = currentDevice.irrigationSettings.WaterIntensity * (currentDevice.currentIntensity / currentDevice.intensity);
                                                }
                                                else
                                                {
                                                    // Messages are raised by setting messageText and
                                                    // then isMessage; the same pair is used for every
                                                    // notice on this screen, and isMessage also hides
                                                    // the top menu below while it is set.
                                                    GameData.messageText = "MIN";
                                                    GameData.current.isMessage = true;
                                                }
                                            }
                                            GUILayout.EndVertical();
                                            GUILayout.BeginVertical(GUILayout.Width(mySquareFromTheTopMenu / 4));
                                            // The current intensity is printed rounded, in a cell
                                            // half a top-menu unit wide.
                                            GUILayout.Label(currentDevice.currentIntensity.ToString("0"), GameData.current.style, GUILayout.Width(mySquareFromTheTopMenu / 2), GUILayout.Height(GameData.buttonSmall));
                                            GUILayout.EndVertical();

                                            GUILayout.BeginVertical(GUILayout.Width(mySquareFromTheTopMenu / 6));
                                            if (GUILayout.Button(timerPlusButton, GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall)))
                                            {
                                                // Intensity never exceeds the device's maximal
                                                // intensity; a press at the top shows "MAX".
                                                if (currentDevice.currentIntensity + 1 <= currentDevice.intensity)
                                                {
                                                    currentDevice.currentIntensity++;
                                                    currentDevice.irrigationSettings.currentFlowRate = currentDevice.irrigationSettings.WaterIntensity * (currentDevice.currentIntensity / currentDevice.intensity);
                                                }
                                                else
                                                {
                                                    GameData.messageText = "MAX";
                                                    GameData.current.isMessage = true;
                                                }
                                            }
                                            GUILayout.EndVertical();
                                            // Closes the row that began with the loudness label.
                                            GUILayout.EndHorizontal();

                                            // One padding between the stepper row and the stat
                                            // rows.
                                            GUILayout.Space(GameData.paddingSettingsWindow);
                                        }

                                        // The flow row appears only for irrigations with a
                                        // positive full flow rate.
                                        if (currentDevice.irrigationSettings.WaterIntensity > 0)
                                        {
                                            // Half a row added to the timer offset for the flow
                                            // label.
                                            contantCounterPlus += 0.5f;

                                            GUILayout.BeginHorizontal();
                                            GUILayout.BeginVertical(GUILayout.Width(GameData.buttonSmall));
                                            // The refill button texture is reused here as a small
                                            // icon.
                                            GUILayout.Label(refillWaterDeviceButtonOff, GUILayout.Width(GameData.buttonSmall / 2), GUILayout.Height(GameData.buttonSmall / 2));
                                            GUILayout.EndVertical();
                                            GUILayout.BeginVertical(GUILayout.Width(mySquareFromTheTopMenu - GameData.buttonSmall / 2), GUILayout.Height(GameData.buttonSmall / 2));
                                            // Shows the current flow rate set by the stepper,
                                            // rounded, in ml/h.
                                            GUILayout.Label(currentDevice.irrigationSettings.currentFlowRate.ToString("0") + " ml/h", GameData.current.styleTimer, GUILayout.Width(mySquareFromTheTopMenu - GameData.buttonSmall / 2), GUILayout.Height(GameData.buttonSmall / 2));
                                            GUILayout.EndVertical();
                                            GUILayout.EndHorizontal();

                                            GUILayout.Space(GameData.paddingSettingsWindow);
                                        }
                                        break;

                                    // Fan: intensity stepper, then up to three stat rows for wind,
                                    // humidity and cooling.
                                    case DeviceType.fan:

                                        // Fans whose maximal intensity is 0 get no stepper.
                                        if (currentDevice.intensity > 0)
                                        {
                                            contantCounterPlus++;

                                            GUILayout.BeginVertical(GUILayout.Width(mySquareFromTheTopMenu / 6));

                                            // Minus press for a fan.
                                            if (GUILayout.Button(timersMinusButton, GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall)))
                                            {
                                                if (currentDevice.currentIntensity - 1 >= 0)
                                                {
                                                    currentDevice.currentIntensity--;

                                                    // Only the effects the fan actually has, those with
                                                    // positive base values, are rescaled; the others
                                                    // keep whatever current value they held.
                                                    if (currentDevice.fanSettings.windIntensity > 0)
                                                    {
                                                        currentDevice.fanSettings.currentWindIntensity = currentDevice.fanSettings.windIntensity * (currentDevice.currentIntensity / currentDevice.intensity);
                                                    }
                                                    if (currentDevice.fanSettings.coolingEffectTempRoomspace > 0)
                                                    {
                                                        // Cooling scales with intensity the same way as
                                                        // wind.
                                                        currentDevice.fanSettings.currentCoolingEffectTemp = currentDevice.fanSettings.coolingEffectTempRoomspace * (currentDevice.currentIntensity / currentDevice.intensity);
                                                    }
                                                    if (currentDevice.humidifierSettings.floatingWaterIntensityRoomspace > 0)
                                                    {
                                                        // Humidification of a fan scales the same way.
                                                        currentDevice.humidifierSettings.currentFloatingWaterIntensity = currentDevice.humidifierSettings.floatingWaterIntensityRoomspace * (currentDevice.currentIntensity / currentDevice.intensity);
                                                    }
                                                }
                                                else
                                                {
                                                    GameData.messageText = "MIN";
                                                    GameData.current.isMessage = true;
                                                }
                                            }
                                            GUILayout.EndVertical();
                                            GUILayout.BeginVertical(GUILayout.Width(mySquareFromTheTopMenu / 4));
                                            GUILayout.Label(currentDevice.currentIntensity.ToString("0"), GameData.current.style, GUILayout.Width(mySquareFromTheTopMenu / 2), GUILayout.Height(GameData.buttonSmall));
                                            GUILayout.EndVertical();

                                            GUILayout.BeginVertical(GUILayout.Width(mySquareFromTheTopMenu / 6));

                                            if (GUILayout.Button(timerPlusButton, GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall)))
                                            {
                                                // Plus press for a fan, bounded by its maximal
                                                // intensity.
                                                if (currentDevice.currentIntensity + 1 <= currentDevice.intensity)
                                                {
                                                    currentDevice.currentIntensity++;

                                                    if (currentDevice.fanSettings.windIntensity > 0)
                                                    {
                                                        currentDevice.fanSettings.currentWindIntensity = currentDevice.fanSettings.windIntensity * (currentDevice.currentIntensity / currentDevice.intensity);
                                                    }
                                                    if (currentDevice.fanSettings.coolingEffectTempRoomspace > 0)
                                                    {
                                                        currentDevice.fanSettings.currentCoolingEffectTemp = currentDevice.fanSettings.coolingEffectTempRoomspace * (currentDevice.currentIntensity / currentDevice.intensity);
                                                    }
                                                    if (currentDevice.humidifierSettings.floatingWaterIntensityRoomspace > 0)
                                                    {
                                                        currentDevice.humidifierSettings.currentFloatingWaterIntensity = currentDevice.humidifierSettings.floatingWaterIntensityRoomspace * (currentDevice.currentIntensity / currentDevice.intensity);
                                                    }
                                                }
                                                else
                                                {
                                                    GameData.messageText = "MAX";
                                                    GameData.current.isMessage = true;
                                                }
                                            }
                                            GUILayout.EndVertical();
                                            // Closes the loudness row that the fan stepper
                                            // extended.
                                            GUILayout.EndHorizontal();

                                            GUILayout.Space(GameData.paddingSettingsWindow);
                                        }

                                        // Stat rows are drawn only when the fan has at least one
                                        // of the three effects; each adds half a row to the timer
                                        // offset.
                                        if (currentDevice.humidifierSettings.floatingWaterIntensityRoomspace > 0 || currentDevice.fanSettings.coolingEffectTempRoomspace > 0 || currentDevice.fanSettings.windIntensity > 0)
                                        {
                                            if (currentDevice.fanSettings.windIntensity > 0)
                                            {
                                                // Half a row for the wind line.
                                                contantCounterPlus += 0.5f;

                                                GUILayout.BeginHorizontal();
                                                GUILayout.BeginVertical(GUILayout.Width(GameData.buttonSmall));
                                                GUILayout.Label(fansButtonTextureOff, GUILayout.Width(GameData.buttonSmall / 2), GUILayout.Height(GameData.buttonSmall / 2));
                                                GUILayout.EndVertical();
                                                GUILayout.BeginVertical(GUILayout.Width(mySquareFromTheTopMenu - GameData.buttonSmall / 2), GUILayout.Height(GameData.buttonSmall / 2));
                                                // Current wind intensity, rounded, in mph.
                                                GUILayout.Label(currentDevice.fanSettings.currentWindIntensity.ToString("0") + " mph", GameData.current.styleTimer, GUILayout.Width(mySquareFromTheTopMenu - GameData.buttonSmall / 2), GUILayout.Height(GameData.buttonSmall / 2));
                                                GUILayout.EndVertical();
                                                GUILayout.EndHorizontal();

                                                GUILayout.Space(GameData.paddingSettingsWindow);
                                            }
                                            // Half a row for the humidity line.
                                            if (currentDevice.humidifierSettings.floatingWaterIntensityRoomspace > 0)
                                            {
                                                contantCounterPlus += 0.5f;

                                                GUILayout.BeginHorizontal();
                                                GUILayout.BeginVertical(GUILayout.Width(GameData.buttonSmall));
                                                GUILayout.Label(humiditieButtonTextureOff, GUILayout.Width(GameData.buttonSmall / 2), GUILayout.Height(GameData.buttonSmall / 2));
                                                GUILayout.EndVertical();
                                                GUILayout.BeginVertical(GUILayout.Width(mySquareFromTheTopMenu - GameData.buttonSmall / 2), GUILayout.Height(GameData.buttonSmall / 2));
                                                // Current water output of the fan, rounded, in ml/h.
                                                GUILayout.Label(currentDevice.humidifierSettings.currentFloatingWaterIntensity.ToString("0") + " ml/h", GameData.current.styleTimer, GUILayout.Width(mySquareFromTheTopMenu - GameData.buttonSmall / 2), GUILayout.Height(GameData.buttonSmall / 2));
                                                GUILayout.EndVertical();
                                                GUILayout.EndHorizontal();

                                                GUILayout.Space(GameData.paddingSettingsWindow);
                                            }
                                            // Cooling line, drawn last and without a trailing
                                            // padding.
                                            if (currentDevice.fanSettings.coolingEffectTempRoomspace > 0)
                                            {
                                                contantCounterPlus += 0.5f;

                                                GUILayout.BeginHorizontal();
                                                GUILayout.BeginVertical(GUILayout.Width(GameData.buttonSmall));
                                                GUILayout.Label(temperatureButtonTextureOff, GUILayout.Width(GameData.buttonSmall / 2), GUILayout.Height(GameData.buttonSmall / 2));
                                                GUILayout.EndVertical();
                                                GUILayout.BeginVertical(GUILayout.Width(mySquareFromTheTopMenu - GameData.buttonSmall / 2), GUILayout.Height(GameData.buttonSmall / 2));
                                                // Cooling is printed with a leading minus: a current
                                                // cooling effect of 3 shows as "-3 °C".
                                                GUILayout.Label("-" + currentDevice.fanSettings.currentCoolingEffectTemp.ToString("0") + " °C", GameData.current.styleTimer, GUILayout.Width(mySquareFromTheTopMenu - GameData.buttonSmall / 2), GUILayout.Height(GameData.buttonSmall / 2));
                                                GUILayout.EndVertical();
                                                GUILayout.EndHorizontal();
                                            }
                                        }
                                        break;

                                    // Humidifier: intensity stepper and current water output.
                                    case DeviceType.humidifier:

                                        // Humidifiers with maximal intensity 0 get no stepper.
                                        if (currentDevice.intensity > 0)
                                        {
                                            contantCounterPlus++;

                                            GUILayout.BeginVertical(GUILayout.Width(mySquareFromTheTopMenu / 6));

                                            if (GUILayout.Button(timersMinusButton, GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall)))
                                            {
                                                if (currentDevice.currentIntensity - 1 >= 0)
                                                {
                                                    currentDevice.currentIntensity--;

                                                    if (currentDevice.humidifierSettings.floatingWaterIntensityRoomspace > 0)
                                                    {
                                                        // The current output is rescaled only when the base
                                                        // output is positive.
                                                        currentDevice.humidifierSettings.currentFloatingWaterIntensity = currentDevice.humidifierSettings.floatingWaterIntensityRoomspace * (currentDevice.currentIntensity / currentDevice.intensity);
                                                    }
                                                }
                                                else
                                                {
                                                    GameData.messageText = "MIN";
                                                    GameData.current.isMessage = true;
                                                }
                                            }
                                            GUILayout.EndVertical();
                                            GUILayout.BeginVertical(GUILayout.Width(mySquareFromTheTopMenu / 4));
                                            GUILayout.Label(currentDevice.currentIntensity.ToString("0"), GameData.current.style, GUILayout.Width(mySquareFromTheTopMenu / 2), GUILayout.Height(GameData.buttonSmall));
                                            GUILayout.EndVertical();

                                            GUILayout.BeginVertical(GUILayout.Width(mySquareFromTheTopMenu / 6));
                                            if (GUILayout.Button(timerPlusButton, GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall)))
                                            {
                                                if (currentDevice.currentIntensity + 1 <= currentDevice.intensity)
                                                {
                                                    currentDevice.currentIntensity++;

                                                    if (currentDevice.humidifierSettings.floatingWaterIntensityRoomspace > 0)
                                                    {
                                                        currentDevice.humidifierSettings.currentFloatingWaterIntensity = currentDevice.humidifierSettings.floatingWaterIntensityRoomspace * (currentDevice.currentIntensity / currentDevice.intensity);
                                                    }
                                                }
                                                else
                                                {
                                                    GameData.messageText = "MAX";
                                                    GameData.current.isMessage = true;
                                                }
                                            }
                                            GUILayout.EndVertical();
                                            GUILayout.EndHorizontal();

                                            GUILayout.Space(GameData.paddingSettingsWindow);
                                        }

                                        // Output row for the humidifier, half a row added to the
                                        // timer offset.
                                        if (currentDevice.humidifierSettings.floatingWaterIntensityRoomspace > 0 && currentDevice.humidifierSettings.floatingWaterIntensityRoomspace > 0)
                                        {
                                            contantCounterPlus += 0.5f;

                                            GUILayout.BeginHorizontal();
                                            GUILayout.BeginVertical(GUILayout.Width(GameData.buttonSmall));
                                            GUILayout.Label(humiditieButtonTextureOff, GUILayout.Width(GameData.buttonSmall / 2), GUILayout.Height(GameData.buttonSmall / 2));
                                            GUILayout.EndVertical();
                                            GUILayout.BeginVertical(GUILayout.Width(mySquareFromTheTopMenu - GameData.buttonSmall / 2), GUILayout.Height(GameData.buttonSmall / 2));
                                            // Current water output of the humidifier, rounded, in
                                            // ml/h.
                                            GUILayout.Label(currentDevice.humidifierSettings.currentFloatingWaterIntensity.ToString("0") + " ml/h", GameData.current.styleTimer, GUILayout.Width(mySquareFromTheTopMenu - GameData.buttonSmall / 2), GUILayout.Height(GameData.buttonSmall / 2));
                                            GUILayout.EndVertical();
                                            GUILayout.EndHorizontal();

                                            GUILayout.Space(GameData.paddingSettingsWindow);
                                        }
                                        // Ends the humidifier case; the stepper area is closed
                                        // right after the switch.
                                        break;
                                }

                                // Closes the stepper area. contantCounterPlus was declared before
                                // the enclosing braces, so it stays in scope for the timer area
                                // positioned below.
                                GUILayout.EndArea();
                            }

                            // The timer area starts one padding from the left and 216 +
                            // contantCounterPlus * 64 + 32 down in the example; for a fan with a
                            // stepper and two stat rows the offset is 2, giving 376. It is three
                            // top-menu units wide and half the screen high.
                            GUILayout.BeginArea(new Rect(GameData.paddingSettingsWindow, Screen.height / 5 + contantCounterPlus * GameData.buttonSmall + GameData.buttonSmall / 2, mySquareFromTheTopMenu * 3, Screen.height / 2f));

                            // This row encloses the timer controls, which are placed with absolute
                            // GUI rectangles relative to the area rather than by the layout.
                            GUILayout.BeginHorizontal();
                            // Timer controls need both an attached timer and positive device
                            // power; a device with power 0 gets the plain switch and the
                            // timer-inventory button even when a timer is attached.
                            if (currentDevice.Timer != null && currentDevice.devicePower > 0)
                            {
                                // The switch sits at padding, 2 * 8 + 32 = 48 inside the area, one
                                // padding lower than the room-space switch.
                                if (GUI.Button(new Rect(GameData.paddingSettingsWindow, 2 * GameData.paddingSettingsWindow + GameData.buttonSmall / 2, GameData.buttonSmall, GameData.buttonSmall), switchOnOffDeviceButtonOff))
                                {
                                    // The press is sorted by water: a negative maximal stock goes
                                    // straight to the timer toggle; otherwise the device must be a
                                    // dehumidifier or hold water, or the player is asked to
                                    // refill.
                                    if (GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roofspace[GameData.current.actualRoomSpaceNumber].device.waterSupply.maximalWaterStock < 0)
                                    {
                                        // The switch sound plays before the duration check, so it
                                        // also sounds when the press is refused for lack of a
                                        // time.
                                        GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(Script_AudioEffectManager.AudioEffect.Switcher);

                                        // Toggling is allowed only with a duration above zero;
                                        // timeSpanTimerOn is a string that PlantTimeFormatManager
                                        // turns into a TimeSpan on each use.
                                        if (PlantTimeFormatManager.TimeStringToTimeSpan(currentDevice.Timer.timeSpanTimerOn) > System.TimeSpan.Zero)
                                        {
                                            // Flips the timer state first and then hands the new
                                            // state to TimerStarter; clearing timeString removes
                                            // the projected end time from the screen in both
                                            // directions.
                                            currentDevice.Timer.switchStatOnOff = !currentDevice.Timer.switchStatOnOff;

                                            if (currentDevice.Timer.switchStatOnOff)
                                            {
                                                // Starts the timer for this device; the end label is
                                                // cleared since the projection was made when the
                                                // duration was last edited.
                                                DeviceManager.TimerStarter(currentDevice, true);
                                                timeString = string.Empty;
                                            }
                                            else
                                            {
                                                DeviceManager.TimerStarter(currentDevice, false);
                                                timeString = string.Empty;
                                            }
                                        }
                                        else
                                        {                                           
                                            // Asks for a duration when the timer's span is zero or
                                            // less.
                                            switch (GameData.language)
                                            {
                                                case Language.EN:
                                                    GameData.messageText = "Please set a time!";
                                                break;
                                                case Language.DE:
                                                    GameData.messageText = "Stelle die Zeit ein!";
                                                break;
                                            }

                                            // Raises the message after the text is chosen, so the
                                            // box shows the right language.
                                            GameData.current.isMessage = true;
                                        }
                                    }
                                    else if (currentDevice.humidifierSettings.humidifierType == HumidifierType.Dehumidifier || GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roofspace[GameData.current.actualRoomSpaceNumber].device.waterSupply.actualWaterStock > 0)
                                    {
                                        // Same toggling as above, reached by dehumidifiers and by
                                        // devices with water left in their tank.
                                        GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(Script_AudioEffectManager.AudioEffect.Switcher);

                                        if (PlantTimeFormatManager.TimeStringToTimeSpan(currentDevice.Timer.timeSpanTimerOn) > System.TimeSpan.Zero)
                                        {
                                            currentDevice.Timer.switchStatOnOff = !currentDevice.Timer.switchStatOnOff;

                                            if (currentDevice.Timer.switchStatOnOff)
                                            {
                                                DeviceManager.TimerStarter(currentDevice, true);
                                                timeString = string.Empty;
                                            }
                                            else
                                            {
                                                DeviceManager.TimerStarter(currentDevice, false);
                                                timeString = string.Empty;
                                            }
                                        }
                                        else
                                        {                                           
                                            switch (GameData.language)
                                            {
                                                case Language.EN:
                                                    GameData.messageText = "Please set a time!";
                                                    break;
                                                case Language.DE:
                                                    GameData.messageText = "Stelle die Zeit ein!";
                                                    break;
                                            }
                                            GameData.current.isMessage = true;
                                        }
                                    }
                                    else
                                    {
                                        // Neither a dehumidifier nor any water left: the timer
                                        // stays as it is and a refill notice is shown.
                                        switch (GameData.language)
                                        {
                                            case Language.EN:
                                                GameData.messageText = "Please refill your Device before!";
                                                break;
                                            case Language.DE:                                            
                                                GameData.messageText = "Fülle den Wasservorrat des Gerätes vorher auf!";
                                                break;
                                        }
                                        GameData.current.isMessage = true;
                                    }
                                }

                                // Green frame over the switch while the timer is running.
                                if (currentDevice.Timer.switchStatOnOff)
                                {
                                    // Shifted 3 pixels right of the switch, like every green frame
                                    // on this screen.
                                    GUI.Label(new Rect(GameData.paddingSettingsWindow + 3, 2 * GameData.paddingSettingsWindow + GameData.buttonSmall / 2, GameData.buttonSmall, GameData.buttonSmall), GameData.ButtonFrameRound_green);
                                }

                                // The projected end time sits below the hour and minute rows: x =
                                // 8 + 64 + 32 = 104 and y = 2 * (8 + 64) + 32 = 176 in the
                                // example, five buttons wide.
                                GUI.Label(new Rect(GameData.paddingSettingsWindow + GameData.buttonSmall + GameData.buttonSmall / 2, 2 * (GameData.paddingSettingsWindow + GameData.buttonSmall) + GameData.buttonSmall / 2, 5 * GameData.buttonSmall, GameData.buttonSmall), timeString, GameData.current.styleTimer);
                                // Hour row: minus at x 104, value label at 176, plus at 280, all
                                // at y 48.
                                if (GUI.Button(new Rect(GameData.paddingSettingsWindow + 1 * GameData.buttonSmall + GameData.buttonSmall / 2, 2 * GameData.paddingSettingsWindow + GameData.buttonSmall / 2, GameData.buttonSmall, GameData.buttonSmall), timersMinusButton))
                                {
                                    GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(Script_AudioEffectManager.AudioEffect.Changer);

                                    switch (GameData.language)
                                    {
                                        case Language.EN:
                                            // Duration changes are refused while the timer runs,
                                            // so the end time can only be changed while it is off.
                                            if (!currentDevice.Timer.switchStatOnOff)
                                            {
                                                currentDevice.Timer.timeSpanTimerOn = PlayerTimeFormatManager.SubtractHoursToTimeString(currentDevice.Timer.timeSpanTimerOn, 1);
                                                // The projected end is the local clock plus the new
                                                // duration in 24-hour form: at 14:00:00 with a
                                                // duration of 2 h the text ends in "16:00:00".
                                                timeString = "Timer End's: " + System.DateTime.Now.Add(PlantTimeFormatManager.TimeStringToTimeSpan(currentDevice.Timer.timeSpanTimerOn)).ToString("HH:mm:ss");
                                            }
                                            else
                                            {
                                                GameData.messageText = "Please switch the timer off to do that!";
                                                GameData.current.isMessage = true;
                                            }
                                            break;
                                        case Language.DE:
                                            if (!currentDevice.Timer.switchStatOnOff)
                                            {
                                                // The German path makes the same change with a
                                                // German prefix.
                                                currentDevice.Timer.timeSpanTimerOn = PlayerTimeFormatManager.SubtractHoursToTimeString(currentDevice.Timer.timeSpanTimerOn, 1);
                                                timeString = "Timer Endet: " + System.DateTime.Now.Add(PlantTimeFormatManager.TimeStringToTimeSpan(currentDevice.Timer.timeSpanTimerOn)).ToString("HH:mm:ss");
                                            }
                                            else
                                            {
                                                GameData.messageText = "Schalte den Timer vorher ab!";
                                                GameData.current.isMessage = true;
                                            }
                                            break;
                                    }
                                }
                                // TotalHours is truncated by the int cast: a duration of 2 h 45
                                // min shows "2 h", and 26 h shows "26 h" rather than wrapping at a
                                // day.
                                GUI.Label(new Rect(2 * GameData.paddingSettingsWindow + 2 * GameData.buttonSmall + GameData.buttonSmall / 2, 2 * GameData.paddingSettingsWindow + GameData.buttonSmall / 2, 2 * GameData.buttonSmall, GameData.buttonSmall), ((int)PlantTimeFormatManager.TimeStringToTimeSpan(currentDevice.Timer.timeSpanTimerOn).TotalHours).ToString("0") + " h", GameData.current.styleTimer);
                                // The plus buttons sit at 4 * (64 + 8) - 8 = 280 in the example.
                                if (GUI.Button(new Rect(4 * (GameData.buttonSmall + GameData.paddingSettingsWindow) - GameData.paddingSettingsWindow, 2 * GameData.paddingSettingsWindow + GameData.buttonSmall / 2, GameData.buttonSmall, GameData.buttonSmall), timerPlusButton))
                                {
                                    GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(Script_AudioEffectManager.AudioEffect.Changer);

                                    switch (GameData.language)
                                    {
                                        case Language.EN:
                                            if (!currentDevice.Timer.switchStatOnOff)
                                            {
                                                // Adds one hour when the timer is off and refreshes
                                                // the projected end time.
                                                currentDevice.Timer.timeSpanTimerOn = PlayerTimeFormatManager.AddHoursToTimeString(currentDevice.Timer.timeSpanTimerOn, 1);
                                                timeString = "Timer End's: " + System.DateTime.Now.Add(PlantTimeFormatManager.TimeStringToTimeSpan(currentDevice.Timer.timeSpanTimerOn)).ToString("HH:mm:ss");
                                            }
                                            else
                                            {
                                                GameData.messageText = "Please switch the timer off to do that!";
                                                GameData.current.isMessage = true;
                                            }
                                            break;
                                        case Language.DE:
                                            if (!currentDevice.Timer.switchStatOnOff)
                                            {
                                                currentDevice.Timer.timeSpanTimerOn = PlayerTimeFormatManager.AddHoursToTimeString(currentDevice.Timer.timeSpanTimerOn, 1);
                                                timeString = "Timer Endet: " + System.DateTime.Now.Add(PlantTimeFormatManager.TimeStringToTimeSpan(currentDevice.Timer.timeSpanTimerOn)).ToString("HH:mm:ss");
                                            }
                                            else
                                            {
                                                GameData.messageText = "Schalte den Timer vorher ab!";
                                                GameData.current.isMessage = true;
                                            }
                                            break;
                                    }
                                }

                                // Minute row, one button and a padding below the hour row: y = 24
                                // + 64 + 32 = 120 in the example.
                                if (GUI.Button(new Rect(GameData.paddingSettingsWindow + 1 * GameData.buttonSmall + GameData.buttonSmall / 2, 3 * GameData.paddingSettingsWindow + GameData.buttonSmall + GameData.buttonSmall / 2, GameData.buttonSmall, GameData.buttonSmall), timersMinusButton))
                                {
                                    GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(Script_AudioEffectManager.AudioEffect.Changer);

                                    switch (GameData.language)
                                    {
                                        case Language.EN:
                                            if (!currentDevice.Timer.switchStatOnOff)
                                            {
                                                // Removes one minute when the timer is off and
                                                // refreshes the projected end time.
                                                currentDevice.Timer.timeSpanTimerOn = PlayerTimeFormatManager.SubtractMinutesToTimeString(currentDevice.Timer.timeSpanTimerOn, 1);
                                                timeString = "Timer End's: " + System.DateTime.Now.Add(PlantTimeFormatManager.TimeStringToTimeSpan(currentDevice.Timer.timeSpanTimerOn)).ToString("HH:mm:ss");
                                            }
                                            else
                                            {
                                                GameData.messageText = "Please switch the timer off to do that!";
                                                GameData.current.isMessage = true;
                                            }
                                            break;
                                        case Language.DE:
                                            if (!currentDevice.Timer.switchStatOnOff)
                                            {
                                                currentDevice.Timer.timeSpanTimerOn = PlayerTimeFormatManager.SubtractMinutesToTimeString(currentDevice.Timer.timeSpanTimerOn, 1);
                                                timeString = "Timer Endet: " + System.DateTime.Now.Add(PlantTimeFormatManager.TimeStringToTimeSpan(currentDevice.Timer.timeSpanTimerOn)).ToString("HH:mm:ss");
                                            }
                                            else
                                            {
                                                GameData.messageText = "Schalte den Timer vorher ab!";
                                                GameData.current.isMessage = true;
                                            }
                                            break;
                                    }
                                }
                                // Minutes is the minute component, 0 to 59: 2 h 45 min shows "45
                                // min" and a whole number of hours shows "0 min".
                                GUI.Label(new Rect(2 * GameData.paddingSettingsWindow + 2 * GameData.buttonSmall + GameData.buttonSmall / 2, 3 * GameData.paddingSettingsWindow + GameData.buttonSmall + GameData.buttonSmall / 2, 2 * GameData.buttonSmall, GameData.buttonSmall), PlantTimeFormatManager.TimeStringToTimeSpan(currentDevice.Timer.timeSpanTimerOn).Minutes.ToString("0") + " min", GameData.current.styleTimer);
                                // Adds one minute when the timer is off.
                                if (GUI.Button(new Rect(4 * (GameData.buttonSmall + GameData.paddingSettingsWindow) - GameData.paddingSettingsWindow, 3 * GameData.paddingSettingsWindow + GameData.buttonSmall + GameData.buttonSmall / 2, GameData.buttonSmall, GameData.buttonSmall), timerPlusButton))
                                {
                                    GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(Script_AudioEffectManager.AudioEffect.Changer);

                                    switch (GameData.language)
                                    {
                                        case Language.EN:
                                            if (!currentDevice.Timer.switchStatOnOff)
                                            {
                                                currentDevice.Timer.timeSpanTimerOn = PlayerTimeFormatManager.AddMinutesToTimeString(currentDevice.Timer.timeSpanTimerOn, 1);
                                                timeString = "Timer End's: " + System.DateTime.Now.Add(PlantTimeFormatManager.TimeStringToTimeSpan(currentDevice.Timer.timeSpanTimerOn)).ToString("HH:mm:ss");
                                            }
                                            else
                                            {
                                                GameData.messageText = "Please switch the timer off to do that!";
                                                GameData.current.isMessage = true;
                                            }
                                            break;
                                        case Language.DE:
                                            if (!currentDevice.Timer.switchStatOnOff)
                                            {
                                                currentDevice.Timer.timeSpanTimerOn = PlayerTimeFormatManager.AddMinutesToTimeString(currentDevice.Timer.timeSpanTimerOn, 1);
                                                timeString = "Timer Endet: " + System.DateTime.Now.Add(PlantTimeFormatManager.TimeStringToTimeSpan(currentDevice.Timer.timeSpanTimerOn)).ToString("HH:mm:ss");
                                            }
                                            else
                                            {
                                                GameData.messageText = "Schalte den Timer vorher ab!";
                                                GameData.current.isMessage = true;
                                            }
                                            break;
                                    }
                                }

                                // Returns the timer to the inventory; it shares the minute row's
                                // height at the left edge.
                                if (GUI.Button(new Rect(GameData.paddingSettingsWindow, 3 * GameData.paddingSettingsWindow + GameData.buttonSmall + GameData.buttonSmall / 2, GameData.buttonSmall, GameData.buttonSmall), deviceBackToInvOff))
                                {
                                    GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(Script_AudioEffectManager.AudioEffect.Cancel);

                                    // KillTheTimerDevice is called without checking its result,
                                    // and the confirmation is shown in either case.
                                    DeviceManager.KillTheTimerDevice(currentDevice);

                                    switch (GameData.language)
                                    {
                                        case Language.EN:
                                            GameData.messageText = "Timer is back to Inventory!";
                                            break;
                                        case Language.DE:
                                            GameData.messageText = "Der Timer ist zurück im Inventar!";
                                            break;
                                    }
                                    GameData.current.isMessage = true;
                                    // Clears the projected end time, since it belonged to the
                                    // removed timer.
                                    timeString = string.Empty;
                                }

                                // RepeatButton reports true on each event while it is held, so the
                                // start and end labels appear only as long as the button is
                                // pressed, and the click sound is requested on each of those
                                // events.
                                if (GUI.RepeatButton(new Rect(GameData.paddingSettingsWindow, 4 * GameData.paddingSettingsWindow + 2 * GameData.buttonSmall + GameData.buttonSmall / 2, GameData.buttonSmall, GameData.buttonSmall), informationButtonOff))
                                {
                                    GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(Script_AudioEffectManager.AudioEffect.Buttonclick);

                                    // The end is the switch start date plus the timer duration;
                                    // only the time of day is printed, so an end on the next day
                                    // shows just its clock time.
                                    string endString = PlantTimeFormatManager.DateStringToDateTime(currentDevice.startDateSwitch).Add(PlantTimeFormatManager.TimeStringToTimeSpan(currentDevice.Timer.timeSpanTimerOn)).TimeOfDay.ToString();

                                    switch (GameData.language)
                                    {
                                        case Language.EN:
                                            // Both labels sit right of the menu at x = 2 * 64 +
                                            // 384 = 512; the start line at y = 24 + 64 = 88 and
                                            // the end line at 120 in the example.
                                            GUI.Label(new Rect(2 * GameData.buttonSmall + mySquareFromTheTopMenu, 3 * GameData.paddingSettingsWindow + 2 * GameData.buttonSmall / 2, mySquareFromTheTopMenu * 2, GameData.buttonSmall), "Starttime: " + PlantTimeFormatManager.DateStringToDateTime(currentDevice.startDateSwitch).TimeOfDay.ToString(), GameData.current.styleTimer);
                                            GUI.Label(new Rect(2 * GameData.buttonSmall + mySquareFromTheTopMenu, 3 * GameData.paddingSettingsWindow + GameData.buttonSmall + GameData.buttonSmall / 2, mySquareFromTheTopMenu * 2, GameData.buttonSmall), "Endtime: " + endString, GameData.current.styleTimer);
                                            break;
                                        case Language.DE:
                                            // German start and end labels at the same positions.
                                            GUI.Label(new Rect(2 * GameData.buttonSmall + mySquareFromTheTopMenu, 3 * GameData.paddingSettingsWindow + 2 * GameData.buttonSmall / 2, mySquareFromTheTopMenu * 2, GameData.buttonSmall), "Startzeit: " + PlantTimeFormatManager.DateStringToDateTime(currentDevice.startDateSwitch).TimeOfDay.ToString(), GameData.current.styleTimer);
                                            GUI.Label(new Rect(2 * GameData.buttonSmall + mySquareFromTheTopMenu, 3 * GameData.paddingSettingsWindow + GameData.buttonSmall + GameData.buttonSmall / 2, mySquareFromTheTopMenu * 2, GameData.buttonSmall), "Endzeit: " + endString, GameData.current.styleTimer);
                                            break;
                                    }
                                }
                            }
                            else
                            {
                                // Without timer controls the plain on/off switch sits at y = 8 +
                                // 32 = 40 inside the area.
                                if (GUI.Button(new Rect(GameData.paddingSettingsWindow, GameData.paddingSettingsWindow + GameData.buttonSmall / 2, GameData.buttonSmall, GameData.buttonSmall), switchOnOffDeviceButtonOff))
                                {
                                    // Same water gate as the timer switch: a negative maximal
                                    // stock skips the water check.
                                    if (GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roofspace[GameData.current.actualRoomSpaceNumber].device.waterSupply.maximalWaterStock < 0)
                                    {
                                        GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(Script_AudioEffectManager.AudioEffect.Switcher);

                                        // DeviceSwitcher receives the opposite of switchStat, so
                                        // the press turns a running device off and a stopped one
                                        // on.
                                        if (currentDevice.switchStat)
                                        {
                                            DeviceManager.DeviceSwitcher(currentDevice, false);
                                        }
                                        else
                                        {
                                            DeviceManager.DeviceSwitcher(currentDevice, true);
                                        }
                                    }
                                    else if (currentDevice.humidifierSettings.humidifierType == HumidifierType.Dehumidifier || GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roofspace[GameData.current.actualRoomSpaceNumber].device.waterSupply.actualWaterStock > 0)
                                    {
                                        // Dehumidifiers and devices with water left are switched
                                        // the same way.
                                        GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(Script_AudioEffectManager.AudioEffect.Switcher);

                                        if (currentDevice.switchStat)
                                        {
                                            DeviceManager.DeviceSwitcher(currentDevice, false);
                                        }
                                        else
                                        {
                                            DeviceManager.DeviceSwitcher(currentDevice, true);
                                        }
                                    }
                                    else
                                    {
                                        // An empty tank on a non-dehumidifier leaves the device as
                                        // it is and shows a refill notice.
                                        switch (GameData.language)
                                        {
                                            case Language.EN:
                                                GameData.messageText = "Please refill your Device before!";
                                                break;
                                            case Language.DE:
                                                GameData.messageText = "Fülle das Gerät vorher auf!";
                                                break;
                                        }
                                        GameData.current.isMessage = true;
                                    }
                                }

                                // Green frame while the device is on.
                                if (currentDevice.switchStat)
                                {
                                    GUI.Label(new Rect(GameData.paddingSettingsWindow + 3, GameData.paddingSettingsWindow + GameData.buttonSmall / 2, GameData.buttonSmall, GameData.buttonSmall), GameData.ButtonFrameRound_green);
                                }


                                // Opens the timer picker; it sits one button and a padding below
                                // the switch, at y = 112 in the example.
                                if (GUI.Button(new Rect(GameData.paddingSettingsWindow, GameData.paddingSettingsWindow + GameData.buttonSmall + GameData.buttonSmall / 2 + GameData.paddingSettingsWindow, GameData.buttonSmall, GameData.buttonSmall), timersButtonTextureOff))
                                {
                                    GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(Script_AudioEffectManager.AudioEffect.Buttonclick);

                                    // The picker is toggled first and the inventory checked
                                    // afterwards; with no timers it is set back to disabled and a
                                    // message is shown, so the press leaves no lasting change.
                                    GetComponent<GUI_Timer_Use>().enabled = !GetComponent<GUI_Timer_Use>().enabled;

                                    if (GetComponent<GUI_Timer_Use>().enabled)
                                    {
                                        // Only when the player owns at least one timer does the
                                        // picker stay open.
                                        if (GameData.current.activePlayerData.inventory.timer.Count > 0)
                                        {
                                            // The other pickers are closed so that only one is
                                            // enabled. windowIsOpen is not set here, so the device
                                            // controls keep drawing next to the timer picker.
                                            GetComponent<GUI_FanChoice_Inventory>().enabled = false;
                                            GetComponent<GUI_LampChoice_Inventory>().enabled = false;
                                            GetComponent<GUI_IrrigationChoice_Inventory>().enabled = false;
                                            GetComponent<GUI_HumidifierChoice_Inventory>().enabled = false;
                                            GetComponent<GUI_WaterSupplyChoice_Inventory>().enabled = false;
                                            GetComponent<GUI_DeviceBooster_Use>().enabled = false;
                                        }
                                        else
                                        {
                                            // No timer in the inventory: message, then the picker
                                            // is disabled again.
                                            switch (GameData.language)
                                            {
                                                case Language.EN:
                                                GameData.messageText = "No Timer in your Inventory!";
                                                break;
                                                case Language.DE:
                                                    GameData.messageText = "Kein Timer im Inventar!";
                                                break;
                                            }
                                            GameData.current.isMessage = true;
                                            // Disables the picker that was just enabled above.
                                            GetComponent<GUI_Timer_Use>().enabled = false;
                                        }
                                    }
                                }

                                // Green frame while the timer picker is enabled.
                                if (GetComponent<GUI_Timer_Use>().enabled)
                                {
                                    GUI.Label(new Rect(GameData.paddingSettingsWindow + 3, GameData.paddingSettingsWindow + GameData.buttonSmall + GameData.buttonSmall / 2 + GameData.paddingSettingsWindow, GameData.buttonSmall, GameData.buttonSmall), GameData.ButtonFrameRound_green);
                                }
                            }
                            // Closes the row and the timer area opened with the timer offset.
                            GUILayout.EndHorizontal();

                            GUILayout.EndArea();

                            // The device's removal button appears only without an attached timer;
                            // with one the timer must be removed first through its own button.
                            if (currentDevice.Timer == null)
                            {
                                // Removal button at two paddings and 216 down in the example,
                                // outside the timer area, left of the name line.
                                if (GUI.Button(new Rect(2 * GameData.paddingSettingsWindow, Screen.height / 5, GameData.buttonSmall, GameData.buttonSmall), deviceBackToInvOff))
                                {
                                    GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(Script_AudioEffectManager.AudioEffect.Cancel);

                                    if (currentDevice.Timer == null)
                                    {
                                        // KillTheDevice's result decides whether the confirmation
                                        // appears; on false nothing is shown apart from the sound
                                        // already played.
                                        if(DeviceManager.KillTheDevice(currentDevice))
                                        {
                                            switch (GameData.language)
                                            {
                                                case Language.EN:
                                                    GameData.messageText = "Device is back to inventory!";
                                                    break;
                                                case Language.DE:
                                                    GameData.messageText = "Das Gerät ist wieder im Inventar!";
                                                    break;
                                            }
                                            GameData.current.isMessage = true;
                                            // Clears the projected end time after the device has
                                            // been removed.
                                            timeString = string.Empty;
                                        }    
                                    }
                                    else
                                    {
                                        switch (GameData.language)
                                        {
                                            case Language.EN:
                                                GameData.messageText = "Set the Timer back to inventory to do that.";
                                                break;
                                            case Language.DE:
                                                GameData.messageText = "Deinstalliere vorher den Timer.";
                                                break;
                                        }
                                        GameData.current.isMessage = true;
                                    }
                                }
                            }

                            // Devices with a tank get a second button one button and a padding
                            // below the removal button, at y = 288 in the example.
                            if (currentDevice.waterSupply.maximalWaterStock > 0)
                            {
                                // For a dehumidifier the tank fills as it runs, so the button
                                // empties it and a green frame marks a full tank; for other
                                // devices the button refills and a red frame marks an empty tank.
                                if (currentDevice.humidifierSettings.floatingWaterIntensityRoomspace > 0 && currentDevice.humidifierSettings.humidifierType == HumidifierType.Dehumidifier)
                                {
                                    if (GUI.Button(new Rect(2 * GameData.paddingSettingsWindow, Screen.height / 5 + GameData.buttonSmall + GameData.paddingSettingsWindow, GameData.buttonSmall, GameData.buttonSmall), refillWaterDeviceButtonOff))
                                    {
                                        // Emptying is a direct assignment with no sound and no
                                        // other effect.
                                        currentDevice.waterSupply.actualWaterStock = 0;
                                    }
                                    // Full when the stock has reached or passed the maximum.
                                    if (currentDevice.waterSupply.actualWaterStock >= currentDevice.waterSupply.maximalWaterStock)
                                    {
                                        GUI.Label(new Rect(2 * GameData.paddingSettingsWindow + 3, Screen.height / 5 + GameData.buttonSmall + GameData.paddingSettingsWindow, GameData.buttonSmall, GameData.buttonSmall), GameData.ButtonFrameRound_green);
                                    }
                                }
                                else
                                {
                                    // Refill button for devices that consume water.
                                    if (GUI.Button(new Rect(2 * GameData.paddingSettingsWindow, Screen.height / 5 + GameData.buttonSmall + GameData.paddingSettingsWindow, GameData.buttonSmall, GameData.buttonSmall), refillWaterDeviceButtonOff))
                                    {
                                        // PlayerPlantManager.refillADeviceSupply does the
                                        // refilling for the device.
                                        PlayerPlantManager.refillADeviceSupply(currentDevice);
                                    }
                                    // A stock of 0 or less marks the tank as empty with a red
                                    // frame.
                                    if (currentDevice.waterSupply.actualWaterStock <= 0)
                                    {
                                        GUI.Label(new Rect(2 * GameData.paddingSettingsWindow + 3, Screen.height / 5 + GameData.buttonSmall + GameData.paddingSettingsWindow, GameData.buttonSmall, GameData.buttonSmall), GameData.ButtonFrameRound_red);
                                    }
                                }
                            }
                        }
                    }
                }
                
                // Room-space controls. They follow the roof branch, except that the stepper area
                // has no loudness row, each stepper opens its own row, the area is narrower, and
                // the plain switch and the timer switch both sit one padding higher.
                if(GameData.activeScreenName == "RoomSpace")
                {
                    // The device on the current room space entry, or null.
                    Device currentDevice = GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].device;

                    //If device exists
                    if (currentDevice != null && currentDevice.deviceRoomSpace == DeviceRoomSpace.RoomSpace)
                    {
                        // Same loudness badge as on the roof.
                        if (currentDevice.currentLoudnessDevices > 0 && currentDevice.currentIntensity > 0)
                        {
                            GUILayout.BeginArea(new Rect(2 * GameData.paddingSettingsWindow + GameData.buttonSmall, 1.5f * GameData.buttonSmall, 4 * GameData.buttonSmall, GameData.buttonSmall));
                            GUILayout.BeginHorizontal();
                            GUILayout.BeginVertical(GUILayout.Width(GameData.buttonSmall / 2));
                            GUILayout.Label(loudnessImage, GUILayout.Width(GameData.buttonSmall / 2), GUILayout.Height(GameData.buttonSmall / 2));
                            GUILayout.EndVertical();
                            GUILayout.BeginVertical(GUILayout.Width(mySquareFromTheTopMenu - GameData.buttonSmall / 2), GUILayout.Height(GameData.buttonSmall / 2));
                            float displayedLoudness = 0f;

                            if (currentDevice.currentIntensity > 0)
                            {
                                displayedLoudness = currentDevice.currentLoudnessDevices * (currentDevice.currentIntensity / currentDevice.intensity);
                            }
                            GUILayout.Label(displayedLoudness.ToString("0") + "db/" + currentDevice.currentLoudnessDevices + "db", GameData.current.styleWhiteLeft, GUILayout.Width(mySquareFromTheTopMenu - GameData.buttonSmall / 2), GUILayout.Height(GameData.buttonSmall / 2));
                            GUILayout.EndVertical();
                            GUILayout.EndHorizontal();
                            GUILayout.EndArea();
                        }

                        // Scene object lookup by type tag, with the same matching rule as on the
                        // roof; theDeviceObject is the member kept between passes.
                        foreach (GameObject go in GameObject.FindGameObjectsWithTag(currentDevice.deviceType.ToString().UppercaseFirst()))
                        {
                            if (go.GetComponent<Script_Device>().device.deviceName == currentDevice.deviceName && go.GetComponent<Script_Device>().device.deviceRoomSpace == currentDevice.deviceRoomSpace && go.GetComponent<Script_Device>().device.devicePower == currentDevice.devicePower)
                            {
                                theDeviceObject = go;

                                break;
                            }
                        }

                        // Controls only on the space the device was placed on.
                        if (currentDevice.roomSpaceNumberPlacing == GameData.current.actualRoomSpaceNumber)
                        {
                            // Name line at the same position as on the roof.
                            GUILayout.BeginArea(new Rect(GameData.buttonSmall + 2 * GameData.paddingSettingsWindow + GameData.buttonSmall / 2, Screen.height / 5, mySquareFromTheTopMenu * 2, GameData.buttonSmall));

                            switch (GameData.language)
                            {
                                case Language.EN:
                                    if (currentDevice.waterSupply.maximalWaterStock > 0 && GetComponent<GUI_RoomScreen>().activeLiterWater)
                                    {
                                        GUILayout.Label(currentDevice.deviceName + " " + currentDevice.waterSupply.actualWaterStock.ToString("0.000") + "l/" + currentDevice.waterSupply.maximalWaterStock.ToString("0.000") + "l", GameData.current.styleTimer);
                                    }
                                    else
                                    {
                                        GUILayout.Label(currentDevice.deviceName, GameData.current.styleTimer);
                                    }
                                    break;
                                case Language.DE:
                                    if (currentDevice.waterSupply.maximalWaterStock > 0 && GetComponent<GUI_RoomScreen>().activeLiterWater)
                                    {
                                        // German name with water levels, read from the scene
                                        // object found above.
                                        GUILayout.Label(theDeviceObject.GetComponent<Script_Device>().nameDE + " " + currentDevice.waterSupply.actualWaterStock.ToString("0.000") + "l/" + currentDevice.waterSupply.maximalWaterStock.ToString("0.000") + "l", GameData.current.styleTimer);
                                    }
                                    else
                                    {
                                        GUILayout.Label(theDeviceObject.GetComponent<Script_Device>().nameDE, GameData.current.styleTimer);
                                    }
                                    break;
                            }

                            GUILayout.EndArea();

                            // Rows for the stepper area, with the same rule as on the roof.
                            float contantCounterRows = 2;
                            if (currentDevice.deviceType == DeviceType.fan && currentDevice.humidifierSettings.floatingWaterIntensityRoomspace > 0)
                            {
                                contantCounterRows += 0.5f;
                            }

                            // The area is one top-menu unit plus two paddings wide, 384 + 16 = 400
                            // in the example, and as high as the row count requires.
                            GUILayout.BeginArea(new Rect(2 * GameData.paddingSettingsWindow + 1 * GameData.buttonSmall + GameData.buttonSmall / 2, Screen.height / 5 + GameData.buttonSmall / 1.5f, mySquareFromTheTopMenu + GameData.paddingSettingsWindow * 2, contantCounterRows * (GameData.buttonSmall + GameData.paddingSettingsWindow) + GameData.paddingSettingsWindow));
                            // Offset for the timer area, built up by the cases below exactly as on
                            // the roof.
                            float contantCounterPlus = 0;
                            // No loudness row here; types other than irrigation, fan and
                            // humidifier draw nothing in the area and leave the offset at 0.
                            switch (currentDevice.deviceType)
                            {
                                case DeviceType.irrigation:
                                    if (currentDevice.intensity > 0)
                                    {
                                        contantCounterPlus++;

                                        // Each stepper opens its own row here, because no loudness
                                        // row precedes it.
                                        GUILayout.BeginHorizontal();
                                        GUILayout.BeginVertical(GUILayout.Width(mySquareFromTheTopMenu / 6));

                                        if (GUILayout.Button(timersMinusButton, GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall)))
                                        {
                                            if (currentDevice.currentIntensity - 1 >= 0)
                                            {
                                                currentDevice.currentIntensity--;
                                                // Flow rate rescaled from the full WaterIntensity by
                                                // the intensity share, as on the roof.
                                                currentDevice.irrigationSettings.currentFlowRate = currentDevice.irrigationSettings.WaterIntensity * (currentDevice.currentIntensity / currentDevice.intensity);
                                            }
                                            else
                                            {
                                                GameData.messageText = "MIN";
                                                GameData.current.isMessage = true;
                                            }
                                        }
                                        GUILayout.EndVertical();
                                        GUILayout.BeginVertical(GUILayout.Width(mySquareFromTheTopMenu / 4));
                                        GUILayout.Label(currentDevice.currentIntensity.ToString("0"), GameData.current.style, GUILayout.Width(mySquareFromTheTopMenu / 2), GUILayout.Height(GameData.buttonSmall));
                                        GUILayout.EndVertical();

                                        GUILayout.BeginVertical(GUILayout.Width(mySquareFromTheTopMenu / 6));
                                        if (GUILayout.Button(timerPlusButton, GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall)))
                                        {
                                            if (currentDevice.currentIntensity + 1 <= currentDevice.intensity)
                                            {
                                                currentDevice.currentIntensity++;
                                                currentDevice.irrigationSettings.currentFlowRate = currentDevice.irrigationSettings.WaterIntensity * (currentDevice.currentIntensity / currentDevice.intensity);
                                            }
                                            else
                                            {
                                                GameData.messageText = "MAX";
                                                GameData.current.isMessage = true;
                                            }
                                        }
                                        GUILayout.EndVertical();
                                        GUILayout.EndHorizontal();

                                        GUILayout.Space(GameData.paddingSettingsWindow);
                                    }

                                    // Flow row for irrigations with a positive full flow rate.
                                    if (currentDevice.irrigationSettings.WaterIntensity > 0)
                                    {
                                        contantCounterPlus += 0.5f;

                                        GUILayout.BeginHorizontal();
                                        GUILayout.BeginVertical(GUILayout.Width(GameData.buttonSmall));
                                        GUILayout.Label(refillWaterDeviceButtonOff, GUILayout.Width(GameData.buttonSmall / 2), GUILayout.Height(GameData.buttonSmall / 2));
                                        GUILayout.EndVertical();
                                        GUILayout.BeginVertical(GUILayout.Width(mySquareFromTheTopMenu - GameData.buttonSmall / 2), GUILayout.Height(GameData.buttonSmall / 2));
                                        GUILayout.Label(currentDevice.irrigationSettings.currentFlowRate.ToString("0") + " ml/h", GameData.current.styleTimer, GUILayout.Width(mySquareFromTheTopMenu - GameData.buttonSmall / 2), GUILayout.Height(GameData.buttonSmall / 2));
                                        GUILayout.EndVertical();
                                        GUILayout.EndHorizontal();

                                        GUILayout.Space(GameData.paddingSettingsWindow);
                                    }
                                    break;

                                case DeviceType.fan:

                                    // Fan stepper for the room space.
                                    if (currentDevice.intensity > 0)
                                    {
                                        contantCounterPlus++;

                                        GUILayout.BeginHorizontal();
                                        GUILayout.BeginVertical(GUILayout.Width(mySquareFromTheTopMenu / 6));

                                        if (GUILayout.Button(timersMinusButton, GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall)))
                                        {
                                            if (currentDevice.currentIntensity - 1 >= 0)
                                            {
                                                currentDevice.currentIntensity--;

                                                // Only effects with positive base values are
                                                // rescaled.
                                                if (currentDevice.fanSettings.windIntensity > 0)
                                                {
                                                    currentDevice.fanSettings.currentWindIntensity = currentDevice.fanSettings.windIntensity * (currentDevice.currentIntensity / currentDevice.intensity);
                                                }
                                                if (currentDevice.fanSettings.coolingEffectTempRoomspace > 0)
                                                {
                                                    currentDevice.fanSettings.currentCoolingEffectTemp = currentDevice.fanSettings.coolingEffectTempRoomspace * (currentDevice.currentIntensity / currentDevice.intensity);
                                                }
                                                if (currentDevice.humidifierSettings.floatingWaterIntensityRoomspace > 0)
                                                {
                                                    currentDevice.humidifierSettings.currentFloatingWaterIntensity = currentDevice.humidifierSettings.floatingWaterIntensityRoomspace * (currentDevice.currentIntensity / currentDevice.intensity);
                                                }
                                            }
                                            else
                                            {
                                                GameData.messageText = "MIN";
                                                GameData.current.isMessage = true;
                                            }
                                        }
                                        GUILayout.EndVertical();
                                        GUILayout.BeginVertical(GUILayout.Width(mySquareFromTheTopMenu / 4));
                                        GUILayout.Label(currentDevice.currentIntensity.ToString("0"), GameData.current.style, GUILayout.Width(mySquareFromTheTopMenu / 2), GUILayout.Height(GameData.buttonSmall));
                                        GUILayout.EndVertical();

                                        GUILayout.BeginVertical(GUILayout.Width(mySquareFromTheTopMenu / 6));

                                        if (GUILayout.Button(timerPlusButton, GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall)))
                                        {
                                            if (currentDevice.currentIntensity + 1 <= currentDevice.intensity)
                                            {
                                                currentDevice.currentIntensity++;

                                                if (currentDevice.fanSettings.windIntensity > 0)
                                                {
                                                    currentDevice.fanSettings.currentWindIntensity = currentDevice.fanSettings.windIntensity * (currentDevice.currentIntensity / currentDevice.intensity);
                                                }
                                                if (currentDevice.fanSettings.coolingEffectTempRoomspace > 0)
                                                {
                                                    currentDevice.fanSettings.currentCoolingEffectTemp = currentDevice.fanSettings.coolingEffectTempRoomspace * (currentDevice.currentIntensity / currentDevice.intensity);
                                                }
                                                if (currentDevice.humidifierSettings.floatingWaterIntensityRoomspace > 0)
                                                {
                                                    currentDevice.humidifierSettings.currentFloatingWaterIntensity = currentDevice.humidifierSettings.floatingWaterIntensityRoomspace * (currentDevice.currentIntensity / currentDevice.intensity);
                                                }
                                            }
                                            else
                                            {
                                                GameData.messageText = "MAX";
                                                GameData.current.isMessage = true;
                                            }
                                        }
                                        GUILayout.EndVertical();
                                        GUILayout.EndHorizontal();

                                        GUILayout.Space(GameData.paddingSettingsWindow);
                                    }

                                    // Fan stat rows, each adding half a row to the timer offset.
                                    if (currentDevice.humidifierSettings.floatingWaterIntensityRoomspace > 0 || currentDevice.fanSettings.coolingEffectTempRoomspace > 0 || currentDevice.fanSettings.windIntensity > 0)
                                    {
                                        if (currentDevice.fanSettings.windIntensity > 0)
                                        {
                                            contantCounterPlus += 0.5f;

                                            GUILayout.BeginHorizontal();
                                            GUILayout.BeginVertical(GUILayout.Width(GameData.buttonSmall));
                                            GUILayout.Label(fansButtonTextureOff, GUILayout.Width(GameData.buttonSmall / 2), GUILayout.Height(GameData.buttonSmall / 2));
                                            GUILayout.EndVertical();
                                            GUILayout.BeginVertical(GUILayout.Width(mySquareFromTheTopMenu - GameData.buttonSmall / 2), GUILayout.Height(GameData.buttonSmall / 2));
                                            GUILayout.Label(currentDevice.fanSettings.currentWindIntensity.ToString("0") + " mph", GameData.current.styleTimer, GUILayout.Width(mySquareFromTheTopMenu - GameData.buttonSmall / 2), GUILayout.Height(GameData.buttonSmall / 2));
                                            GUILayout.EndVertical();
                                            GUILayout.EndHorizontal();

                                            GUILayout.Space(GameData.paddingSettingsWindow);
                                        }
                                        if (currentDevice.humidifierSettings.floatingWaterIntensityRoomspace > 0)
                                        {
                                            contantCounterPlus += 0.5f;

                                            GUILayout.BeginHorizontal();
                                            GUILayout.BeginVertical(GUILayout.Width(GameData.buttonSmall));
                                            GUILayout.Label(humiditieButtonTextureOff, GUILayout.Width(GameData.buttonSmall / 2), GUILayout.Height(GameData.buttonSmall / 2));
                                            GUILayout.EndVertical();
                                            GUILayout.BeginVertical(GUILayout.Width(mySquareFromTheTopMenu - GameData.buttonSmall / 2), GUILayout.Height(GameData.buttonSmall / 2));
                                            GUILayout.Label(currentDevice.humidifierSettings.currentFloatingWaterIntensity.ToString("0") + " ml/h", GameData.current.styleTimer, GUILayout.Width(mySquareFromTheTopMenu - GameData.buttonSmall / 2), GUILayout.Height(GameData.buttonSmall / 2));
                                            GUILayout.EndVertical();
                                            GUILayout.EndHorizontal();

                                            GUILayout.Space(GameData.paddingSettingsWindow);
                                        }
                                        if (currentDevice.fanSettings.coolingEffectTempRoomspace > 0)
                                        {
                                            contantCounterPlus += 0.5f;

                                            GUILayout.BeginHorizontal();
                                            GUILayout.BeginVertical(GUILayout.Width(GameData.buttonSmall));
                                            GUILayout.Label(temperatureButtonTextureOff, GUILayout.Width(GameData.buttonSmall / 2), GUILayout.Height(GameData.buttonSmall / 2));
                                            GUILayout.EndVertical();
                                            GUILayout.BeginVertical(GUILayout.Width(mySquareFromTheTopMenu - GameData.buttonSmall / 2), GUILayout.Height(GameData.buttonSmall / 2));
                                            // Cooling shown with a leading minus, rounded.
                                            GUILayout.Label("-" + currentDevice.fanSettings.currentCoolingEffectTemp.ToString("0") + " °C", GameData.current.styleTimer, GUILayout.Width(mySquareFromTheTopMenu - GameData.buttonSmall / 2), GUILayout.Height(GameData.buttonSmall / 2));
                                            GUILayout.EndVertical();
                                            GUILayout.EndHorizontal();
                                        }
                                    }
                                    break;

                                case DeviceType.humidifier:

                                    // Humidifier stepper for the room space.
                                    if (currentDevice.intensity > 0)
                                    {
                                        contantCounterPlus++;

                                        GUILayout.BeginHorizontal();
                                        GUILayout.BeginVertical(GUILayout.Width(mySquareFromTheTopMenu / 6));

                                        if (GUILayout.Button(timersMinusButton, GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall)))
                                        {
                                            if (currentDevice.currentIntensity - 1 >= 0)
                                            {
                                                currentDevice.currentIntensity--;

                                                if (currentDevice.humidifierSettings.floatingWaterIntensityRoomspace > 0)
                                                {
                                                    currentDevice.humidifierSettings.currentFloatingWaterIntensity = currentDevice.humidifierSettings.floatingWaterIntensityRoomspace * (currentDevice.currentIntensity / currentDevice.intensity);
                                                }
                                            }
                                            else
                                            {
                                                GameData.messageText = "MIN";
                                                GameData.current.isMessage = true;
                                            }
                                        }
                                        GUILayout.EndVertical();
                                        GUILayout.BeginVertical(GUILayout.Width(mySquareFromTheTopMenu / 4));
                                        GUILayout.Label(currentDevice.currentIntensity.ToString("0"), GameData.current.style, GUILayout.Width(mySquareFromTheTopMenu / 2), GUILayout.Height(GameData.buttonSmall));
                                        GUILayout.EndVertical();

                                        GUILayout.BeginVertical(GUILayout.Width(mySquareFromTheTopMenu / 6));

                                        if (GUILayout.Button(timerPlusButton, GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall)))
                                        {
                                            if (currentDevice.currentIntensity + 1 <= currentDevice.intensity)
                                            {
                                                currentDevice.currentIntensity++;

                                                if (currentDevice.humidifierSettings.floatingWaterIntensityRoomspace > 0)
                                                {
                                                    currentDevice.humidifierSettings.currentFloatingWaterIntensity = currentDevice.humidifierSettings.floatingWaterIntensityRoomspace * (currentDevice.currentIntensity / currentDevice.intensity);
                                                }
                                            }
                                            else
                                            {
                                                GameData.messageText = "MAX";
                                                GameData.current.isMessage = true;
                                            }
                                        }
                                        GUILayout.EndVertical();
                                        GUILayout.EndHorizontal();

                                        GUILayout.Space(GameData.paddingSettingsWindow);
                                    }

                                    // Humidifier output row.
                                    if (currentDevice.humidifierSettings.floatingWaterIntensityRoomspace > 0 && currentDevice.humidifierSettings.floatingWaterIntensityRoomspace > 0)
                                    {
                                        contantCounterPlus += 0.5f;

                                        GUILayout.BeginHorizontal();
                                        GUILayout.BeginVertical(GUILayout.Width(GameData.buttonSmall));
                                        GUILayout.Label(humiditieButtonTextureOff, GUILayout.Width(GameData.buttonSmall / 2), GUILayout.Height(GameData.buttonSmall / 2));
                                        GUILayout.EndVertical();
                                        GUILayout.BeginVertical(GUILayout.Width(mySquareFromTheTopMenu - GameData.buttonSmall / 2), GUILayout.Height(GameData.buttonSmall / 2));
                                        GUILayout.Label(currentDevice.humidifierSettings.currentFloatingWaterIntensity.ToString("0") + " ml/h", GameData.current.styleTimer, GUILayout.Width(mySquareFromTheTopMenu - GameData.buttonSmall / 2), GUILayout.Height(GameData.buttonSmall / 2));
                                        GUILayout.EndVertical();
                                        GUILayout.EndHorizontal();

                                        GUILayout.Space(GameData.paddingSettingsWindow);
                                    }
                                    break;
                            }

                            // Closes the stepper area before the timer area opens.
                            GUILayout.EndArea();

                            // Timer area placed by the same formula as on the roof.
                            GUILayout.BeginArea(new Rect(GameData.paddingSettingsWindow, Screen.height / 5 + contantCounterPlus * GameData.buttonSmall + GameData.buttonSmall / 2, mySquareFromTheTopMenu * 3, Screen.height / 2f));

                            GUILayout.BeginHorizontal();
                            // Timer controls need an attached timer and positive power, as on the
                            // roof.
                            if (currentDevice.Timer != null && currentDevice.devicePower > 0)
                            {
                                // On the room space the timer switch is at padding plus half a
                                // button, 40 in the example, while the hour row stays at 48.
                                if (GUI.Button(new Rect(GameData.paddingSettingsWindow, GameData.paddingSettingsWindow + GameData.buttonSmall / 2, GameData.buttonSmall, GameData.buttonSmall), switchOnOffDeviceButtonOff))
                                {
                                    // Water gate for the timer switch, read through the roomspace
                                    // entry.
                                    if (GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].device.waterSupply.maximalWaterStock < 0)
                                    {
                                        GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(Script_AudioEffectManager.AudioEffect.Switcher);

                                        // A duration above zero is required before the timer can
                                        // be toggled.
                                        if (PlantTimeFormatManager.TimeStringToTimeSpan(currentDevice.Timer.timeSpanTimerOn) > System.TimeSpan.Zero)
                                        {
                                            currentDevice.Timer.switchStatOnOff = !currentDevice.Timer.switchStatOnOff;

                                            if (currentDevice.Timer.switchStatOnOff)
                                            {
                                                DeviceManager.TimerStarter(currentDevice, true);
                                                timeString = string.Empty;
                                            }
                                            else
                                            {
                                                DeviceManager.TimerStarter(currentDevice, false);
                                                timeString = string.Empty;
                                            }
                                        }
                                        else
                                        {                                           
                                            switch (GameData.language)
                                            {
                                                    case Language.EN:
                                                        GameData.messageText = "Please set a time!";
                                                    break;
                                                    case Language.DE:
                                                        GameData.messageText = "Bitte setze eine Zeit!";
                                                    break;
                                            }
                                            GameData.current.isMessage = true;
                                        }
                                    }
                                    else if (currentDevice.humidifierSettings.humidifierType == HumidifierType.Dehumidifier || GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].device.waterSupply.actualWaterStock > 0)
                                    {
                                        GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(Script_AudioEffectManager.AudioEffect.Switcher);

                                        if (PlantTimeFormatManager.TimeStringToTimeSpan(currentDevice.Timer.timeSpanTimerOn) > System.TimeSpan.Zero)
                                        {
                                            currentDevice.Timer.switchStatOnOff = !currentDevice.Timer.switchStatOnOff;

                                            if (currentDevice.Timer.switchStatOnOff)
                                            {
                                                DeviceManager.TimerStarter(currentDevice, true);
                                                timeString = string.Empty;
                                            }
                                            else
                                            {
                                                DeviceManager.TimerStarter(currentDevice, false);
                                                timeString = string.Empty;
                                            }
                                        }
                                        else
                                        {
                                            switch (GameData.language)
                                            {
                                                case Language.EN:
                                                    GameData.messageText = "Please set a time!";
                                                    break;
                                                case Language.DE:
                                                    GameData.messageText = "Bitte setze eine Zeit!";
                                                    break;
                                            }
                                            GameData.current.isMessage = true;
                                        }
                                    }
                                    else
                                    {
                                        switch (GameData.language)
                                        {
                                            case Language.EN:
                                                GameData.messageText = "Please refill your Device before!";
                                                break;
                                            case Language.DE:
                                                GameData.messageText = "Fülle dein Gerät vorher auf!";
                                                break;
                                        }
                                        GameData.current.isMessage = true;
                                    }
                                }
                                // Green frame over the switch while the timer runs; it uses the
                                // switch's room-space position.
                                if (currentDevice.Timer.switchStatOnOff)
                                {
                                    GUI.Label(new Rect(GameData.paddingSettingsWindow + 3, GameData.paddingSettingsWindow + GameData.buttonSmall / 2, GameData.buttonSmall, GameData.buttonSmall), GameData.ButtonFrameRound_green);
                                }
                                // Projected end time, at the same place as on the roof.
                                GUI.Label(new Rect(GameData.paddingSettingsWindow + GameData.buttonSmall + GameData.buttonSmall / 2, 2 * (GameData.paddingSettingsWindow + GameData.buttonSmall) + GameData.buttonSmall / 2, 5 * GameData.buttonSmall, GameData.buttonSmall), timeString, GameData.current.styleTimer);

                                // Hour minus: refused while the timer runs.
                                if (GUI.Button(new Rect(GameData.paddingSettingsWindow + 1 * GameData.buttonSmall + GameData.buttonSmall / 2, 2 * GameData.paddingSettingsWindow + GameData.buttonSmall / 2, GameData.buttonSmall, GameData.buttonSmall), timersMinusButton))
                                {
                                    GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(Script_AudioEffectManager.AudioEffect.Changer);

                                    switch (GameData.language)
                                    {
                                        case Language.EN:
                                            if (!currentDevice.Timer.switchStatOnOff)
                                            {
                                                currentDevice.Timer.timeSpanTimerOn = PlayerTimeFormatManager.SubtractHoursToTimeString(currentDevice.Timer.timeSpanTimerOn, 1);
                                                timeString = "Timer End's: " + System.DateTime.Now.Add(PlantTimeFormatManager.TimeStringToTimeSpan(currentDevice.Timer.timeSpanTimerOn)).ToString("HH:mm:ss");
                                            }
                                            else
                                            {
                                                GameData.messageText = "Please switch the timer off to do that!";
                                                GameData.current.isMessage = true;
                                            }
                                            break;
                                        case Language.DE:
                                            if (!currentDevice.Timer.switchStatOnOff)
                                            {
                                                currentDevice.Timer.timeSpanTimerOn = PlayerTimeFormatManager.SubtractHoursToTimeString(currentDevice.Timer.timeSpanTimerOn, 1);
                                                timeString = "Timer Endets: " + System.DateTime.Now.Add(PlantTimeFormatManager.TimeStringToTimeSpan(currentDevice.Timer.timeSpanTimerOn)).ToString("HH:mm:ss");
                                            }
                                            else
                                            {
                                                GameData.messageText = "Schalte den Timer vorher aus!";
                                                GameData.current.isMessage = true;
                                            }
                                            break;
                                    }
                                }
                                // Whole hours of the duration, truncated.
                                GUI.Label(new Rect(2 * GameData.paddingSettingsWindow + 2 * GameData.buttonSmall + GameData.buttonSmall / 2, 2 * GameData.paddingSettingsWindow + GameData.buttonSmall / 2, 2 * GameData.buttonSmall, GameData.buttonSmall), ((int)PlantTimeFormatManager.TimeStringToTimeSpan(currentDevice.Timer.timeSpanTimerOn).TotalHours).ToString("0") + " h", GameData.current.styleTimer);
                                // Hour plus: refused while the timer runs.
                                if (GUI.Button(new Rect(4 * (GameData.buttonSmall + GameData.paddingSettingsWindow) - GameData.paddingSettingsWindow, 2 * GameData.paddingSettingsWindow + GameData.buttonSmall / 2, GameData.buttonSmall, GameData.buttonSmall), timerPlusButton))
                                {
                                    GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(Script_AudioEffectManager.AudioEffect.Changer);

                                    switch (GameData.language)
                                    {
                                        case Language.EN:
                                            if (!currentDevice.Timer.switchStatOnOff)
                                            {
                                                currentDevice.Timer.timeSpanTimerOn = PlayerTimeFormatManager.AddHoursToTimeString(currentDevice.Timer.timeSpanTimerOn, 1);
                                                timeString = "Timer End's: " + System.DateTime.Now.Add(PlantTimeFormatManager.TimeStringToTimeSpan(currentDevice.Timer.timeSpanTimerOn)).ToString("HH:mm:ss");
                                            }
                                            else
                                            {
                                                GameData.messageText = "Please switch the timer off to do that!";
                                                GameData.current.isMessage = true;
                                            }
                                            break;
                                        case Language.DE:
                                            if (!currentDevice.Timer.switchStatOnOff)
                                            {
                                                currentDevice.Timer.timeSpanTimerOn = PlayerTimeFormatManager.AddHoursToTimeString(currentDevice.Timer.timeSpanTimerOn, 1);
                                                timeString = "Timer Endet: " + System.DateTime.Now.Add(PlantTimeFormatManager.TimeStringToTimeSpan(currentDevice.Timer.timeSpanTimerOn)).ToString("HH:mm:ss");
                                            }
                                            else
                                            {
                                                GameData.messageText = "Schalte den Timer vorher aus!";
                                                GameData.current.isMessage = true;
                                            }
                                            break;
                                    }
                                }

                                // Minute minus: refused while the timer runs.
                                if (GUI.Button(new Rect(GameData.paddingSettingsWindow + 1 * GameData.buttonSmall + GameData.buttonSmall / 2, 3 * GameData.paddingSettingsWindow + GameData.buttonSmall + GameData.buttonSmall / 2, GameData.buttonSmall, GameData.buttonSmall), timersMinusButton))
                                {
                                    GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(Script_AudioEffectManager.AudioEffect.Changer);

                                    switch (GameData.language)
                                    {
                                        case Language.EN:
                                            if (!currentDevice.Timer.switchStatOnOff)
                                            {
                                                currentDevice.Timer.timeSpanTimerOn = PlayerTimeFormatManager.SubtractMinutesToTimeString(currentDevice.Timer.timeSpanTimerOn, 1);
                                                timeString = "Timer End's: " + System.DateTime.Now.Add(PlantTimeFormatManager.TimeStringToTimeSpan(currentDevice.Timer.timeSpanTimerOn)).ToString("HH:mm:ss");
                                            }
                                            else
                                            {
                                                GameData.messageText = "Please switch the timer off to do that!";
                                                GameData.current.isMessage = true;
                                            }
                                            break;
                                        case Language.DE:
                                            if (!currentDevice.Timer.switchStatOnOff)
                                            {
                                                currentDevice.Timer.timeSpanTimerOn = PlayerTimeFormatManager.SubtractMinutesToTimeString(currentDevice.Timer.timeSpanTimerOn, 1);
                                                timeString = "Timer Endet: " + System.DateTime.Now.Add(PlantTimeFormatManager.TimeStringToTimeSpan(currentDevice.Timer.timeSpanTimerOn)).ToString("HH:mm:ss");
                                            }
                                            else
                                            {
                                                GameData.messageText = "Schalte den Timer vorher aus!";
                                                GameData.current.isMessage = true;
                                            }
                                            break;
                                    }
                                }
                                // Minute component of the duration.
                                GUI.Label(new Rect(2 * GameData.paddingSettingsWindow + 2 * GameData.buttonSmall + GameData.buttonSmall / 2, 3 * GameData.paddingSettingsWindow + GameData.buttonSmall + GameData.buttonSmall / 2, 2 * GameData.buttonSmall, GameData.buttonSmall), PlantTimeFormatManager.TimeStringToTimeSpan(currentDevice.Timer.timeSpanTimerOn).Minutes.ToString("0") + " min", GameData.current.styleTimer);
                                if (GUI.Button(new Rect(4 * (GameData.buttonSmall + GameData.paddingSettingsWindow) - GameData.paddingSettingsWindow, 3 * GameData.paddingSettingsWindow + GameData.buttonSmall + GameData.buttonSmall / 2, GameData.buttonSmall, GameData.buttonSmall), timerPlusButton))
                                {
                                    GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(Script_AudioEffectManager.AudioEffect.Changer);

                                    switch (GameData.language)
                                    {
                                        case Language.EN:
                                            if (!currentDevice.Timer.switchStatOnOff)
                                            {
                                                currentDevice.Timer.timeSpanTimerOn = PlayerTimeFormatManager.AddMinutesToTimeString(currentDevice.Timer.timeSpanTimerOn, 1);
                                                timeString = "Timer End's: " + System.DateTime.Now.Add(PlantTimeFormatManager.TimeStringToTimeSpan(currentDevice.Timer.timeSpanTimerOn)).ToString("HH:mm:ss");
                                            }
                                            else
                                            {
                                                GameData.messageText = "Please switch the timer off to do that!";
                                                GameData.current.isMessage = true;
                                            }
                                            break;
                                        case Language.DE:
                                            if (!currentDevice.Timer.switchStatOnOff)
                                            {
                                                currentDevice.Timer.timeSpanTimerOn = PlayerTimeFormatManager.AddMinutesToTimeString(currentDevice.Timer.timeSpanTimerOn, 1);
                                                timeString = "Timer Endet: " + System.DateTime.Now.Add(PlantTimeFormatManager.TimeStringToTimeSpan(currentDevice.Timer.timeSpanTimerOn)).ToString("HH:mm:ss");
                                            }
                                            else
                                            {
                                                GameData.messageText = "Schalte den Timer vorher aus!";
                                                GameData.current.isMessage = true;
                                            }
                                            break;
                                    }
                                }
                                // Returns the timer to the inventory without checking the result.
                                if (GUI.Button(new Rect(GameData.paddingSettingsWindow, 3 * GameData.paddingSettingsWindow + GameData.buttonSmall + GameData.buttonSmall / 2, GameData.buttonSmall, GameData.buttonSmall), deviceBackToInvOff))
                                {
                                    GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(Script_AudioEffectManager.AudioEffect.Cancel);

                                    DeviceManager.KillTheTimerDevice(currentDevice);
                                    switch (GameData.language)
                                    {
                                        case Language.EN:
                                            GameData.messageText = "Timer is back to Inventory!";
                                            break;
                                        case Language.DE:
                                            GameData.messageText = "Der Timer ist zurück im Inventar!";
                                            break;
                                    }
                                    GameData.current.isMessage = true;
                                    timeString = string.Empty;
                                }

                                // Held-button display of start and end times, as on the roof.
                                if (GUI.RepeatButton(new Rect(GameData.paddingSettingsWindow, 4 * GameData.paddingSettingsWindow + 2 * GameData.buttonSmall + GameData.buttonSmall / 2, GameData.buttonSmall, GameData.buttonSmall), informationButtonOff))
                                {
                                    GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(Script_AudioEffectManager.AudioEffect.Buttonclick);

                                    // End is start date plus duration; only its time of day is
                                    // printed.
                                    string endString = PlantTimeFormatManager.DateStringToDateTime(currentDevice.startDateSwitch).Add(PlantTimeFormatManager.TimeStringToTimeSpan(currentDevice.Timer.timeSpanTimerOn)).TimeOfDay.ToString();
                                    switch (GameData.language)
                                    {
                                        case Language.EN:
                                            GUI.Label(new Rect(2 * GameData.buttonSmall + mySquareFromTheTopMenu, 3 * GameData.paddingSettingsWindow + 2 * GameData.buttonSmall / 2, mySquareFromTheTopMenu * 2, GameData.buttonSmall), "Starttime: " + PlantTimeFormatManager.DateStringToDateTime(currentDevice.startDateSwitch).TimeOfDay.ToString(), GameData.current.styleTimer);
                                            GUI.Label(new Rect(2 * GameData.buttonSmall + mySquareFromTheTopMenu, 3 * GameData.paddingSettingsWindow + GameData.buttonSmall + GameData.buttonSmall / 2, mySquareFromTheTopMenu * 2, GameData.buttonSmall), "Endtime: " + endString, GameData.current.styleTimer);
                                            break;
                                        case Language.DE:
                                            GUI.Label(new Rect(2 * GameData.buttonSmall + mySquareFromTheTopMenu, 3 * GameData.paddingSettingsWindow + 2 * GameData.buttonSmall / 2, mySquareFromTheTopMenu * 2, GameData.buttonSmall), "Startzeit: " + PlantTimeFormatManager.DateStringToDateTime(currentDevice.startDateSwitch).TimeOfDay.ToString(), GameData.current.styleTimer);
                                            GUI.Label(new Rect(2 * GameData.buttonSmall + mySquareFromTheTopMenu, 3 * GameData.paddingSettingsWindow + GameData.buttonSmall + GameData.buttonSmall / 2, mySquareFromTheTopMenu * 2, GameData.buttonSmall), "Endzeit: " + endString, GameData.current.styleTimer);
                                            break;
                                    }
                                }
                            }
                            else
                            {
                                // Plain switch for devices without timer controls.
                                if (GUI.Button(new Rect(GameData.paddingSettingsWindow, GameData.paddingSettingsWindow + GameData.buttonSmall / 2, GameData.buttonSmall, GameData.buttonSmall), switchOnOffDeviceButtonOff))
                                {
                                    // Same water gate as on the roof.
                                    if (GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].device.waterSupply.maximalWaterStock < 0)
                                    {
                                        GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(Script_AudioEffectManager.AudioEffect.Switcher);

                                        if (currentDevice.switchStat)
                                        {
                                            DeviceManager.DeviceSwitcher(currentDevice, false);
                                        }
                                        else
                                        {
                                            DeviceManager.DeviceSwitcher(currentDevice, true);
                                        }
                                    }
                                    else if (currentDevice.humidifierSettings.humidifierType == HumidifierType.Dehumidifier || GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].device.waterSupply.actualWaterStock > 0)
                                    {
                                        GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(Script_AudioEffectManager.AudioEffect.Switcher);

                                        if (currentDevice.switchStat)
                                        {
                                            DeviceManager.DeviceSwitcher(currentDevice, false);
                                        }
                                        else
                                        {
                                            DeviceManager.DeviceSwitcher(currentDevice, true);
                                        }
                                    }
                                    else
                                    {
                                        switch (GameData.language)
                                        {
                                            case Language.EN:
                                                GameData.messageText = "Please refill your Device before!";
                                                break;
                                            case Language.DE:
                                                GameData.messageText = "Fülle dein Gerät vorher auf!";
                                                break;
                                        }
                                        GameData.current.isMessage = true;
                                    }
                                }
                                // Green frame while the device is on.
                                if (currentDevice.switchStat)
                                {
                                    GUI.Label(new Rect(GameData.paddingSettingsWindow + 3, GameData.paddingSettingsWindow + GameData.buttonSmall / 2, GameData.buttonSmall, GameData.buttonSmall), GameData.ButtonFrameRound_green);
                                }


                                // Timer picker toggle, at the same place as on the roof.
                                if (GUI.Button(new Rect(GameData.paddingSettingsWindow, GameData.paddingSettingsWindow + GameData.buttonSmall + GameData.buttonSmall / 2 + GameData.paddingSettingsWindow, GameData.buttonSmall, GameData.buttonSmall), timersButtonTextureOff))
                                {
                                    GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(Script_AudioEffectManager.AudioEffect.Buttonclick);

                                    GetComponent<GUI_Timer_Use>().enabled = !GetComponent<GUI_Timer_Use>().enabled;

                                    if (GetComponent<GUI_Timer_Use>().enabled)
                                    {
                                        // The picker stays open only when the inventory holds a
                                        // timer.
                                        if (GameData.current.activePlayerData.inventory.timer.Count > 0)
                                        {
                                            GetComponent<GUI_FanChoice_Inventory>().enabled = false;
                                            GetComponent<GUI_LampChoice_Inventory>().enabled = false;
                                            GetComponent<GUI_IrrigationChoice_Inventory>().enabled = false;
                                            GetComponent<GUI_HumidifierChoice_Inventory>().enabled = false;
                                            GetComponent<GUI_WaterSupplyChoice_Inventory>().enabled = false;
                                            GetComponent<GUI_DeviceBooster_Use>().enabled = false;
                                        }
                                        else
                                        {
                                            switch (GameData.language)
                                            {
                                                case Language.EN:
                                                    GameData.messageText = "No Timer in your Inventory!";
                                                break;
                                                case Language.DE:
                                                    GameData.messageText = "Kein Timer im Inventar gefunden!";
                                                break;
                                            }
                                            GameData.current.isMessage = true;
                                            GetComponent<GUI_Timer_Use>().enabled = false;
                                        }
                                    }
                                }

                                if (GetComponent<GUI_Timer_Use>().enabled)
                                {
                                    GUI.Label(new Rect(GameData.paddingSettingsWindow + 3, GameData.paddingSettingsWindow + GameData.buttonSmall + GameData.buttonSmall / 2 + GameData.paddingSettingsWindow, GameData.buttonSmall, GameData.buttonSmall), GameData.ButtonFrameRound_green);
                                }
                            }
                            GUILayout.EndHorizontal();

                            GUILayout.EndArea();

                            // Removal button only without an attached timer.
                            if (currentDevice.Timer == null)
                            {
                                if (GUI.Button(new Rect(2 * GameData.paddingSettingsWindow, Screen.height / 5, GameData.buttonSmall, GameData.buttonSmall), deviceBackToInvOff))
                                {
                                    GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(Script_AudioEffectManager.AudioEffect.Cancel);

                                    if (currentDevice.Timer == null)
                                    {
                                        // Confirmation only when KillTheDevice reports success.
                                        if (DeviceManager.KillTheDevice(currentDevice))
                                        {
                                            switch (GameData.language)
                                            {
                                                case Language.EN:
                                                    GameData.messageText = "Device is back to inventory!";
                                                    break;
                                                case Language.DE:
                                                    GameData.messageText = "Das Gerät ist zurück im Inventar!";
                                                    break;
                                            }
                                            GameData.current.isMessage = true;
                                            timeString = string.Empty;
                                        }
                                    }
                                    else
                                    {
                                        switch (GameData.language)
                                        {
                                            case Language.EN:
                                                GameData.messageText = "Set the Timer back to inventory to do that.";
                                                break;
                                            case Language.DE:
                                                GameData.messageText = "Deinstalliere vorher den Timer.";
                                                break;
                                        }
                                        GameData.current.isMessage = true;
                                    }
                                }
                            }

                            // Tank button for devices with a positive maximal stock.
                            if (currentDevice.waterSupply.maximalWaterStock > 0)
                            {
                                // Dehumidifiers get an empty button and a full marker, other
                                // devices a refill button and an empty marker.
                                if (currentDevice.humidifierSettings.floatingWaterIntensityRoomspace > 0 && currentDevice.humidifierSettings.humidifierType == HumidifierType.Dehumidifier)
                                {
                                    if (GUI.Button(new Rect(2 * GameData.paddingSettingsWindow, Screen.height / 5 + GameData.buttonSmall + GameData.paddingSettingsWindow, GameData.buttonSmall, GameData.buttonSmall), refillWaterDeviceButtonOff))
                                    {
                                        currentDevice.waterSupply.actualWaterStock = 0;
                                    }
                                    if (currentDevice.waterSupply.actualWaterStock >= currentDevice.waterSupply.maximalWaterStock)
                                    {
                                        GUI.Label(new Rect(2 * GameData.paddingSettingsWindow + 3, Screen.height / 5 + GameData.buttonSmall + GameData.paddingSettingsWindow, GameData.buttonSmall, GameData.buttonSmall), GameData.ButtonFrameRound_green);
                                    }
                                }
                                else
                                {
                                    // Refill through PlayerPlantManager for consuming devices.
                                    if (GUI.Button(new Rect(2 * GameData.paddingSettingsWindow, Screen.height / 5 + GameData.buttonSmall + GameData.paddingSettingsWindow, GameData.buttonSmall, GameData.buttonSmall), refillWaterDeviceButtonOff))
                                    {
                                        PlayerPlantManager.refillADeviceSupply(currentDevice);
                                    }
                                    if (currentDevice.waterSupply.actualWaterStock <= 0)
                                    {
                                        GUI.Label(new Rect(2 * GameData.paddingSettingsWindow + 3, Screen.height / 5 + GameData.buttonSmall + GameData.paddingSettingsWindow, GameData.buttonSmall, GameData.buttonSmall), GameData.ButtonFrameRound_red);
                                    }
                                }
                            }
                        }
                    }

                    // Room-level devices are checked on every room-space pass, whether or not the
                    // space holds a device of its own.
                    if (GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomDevice.Count > 0)
                    {
                        // The per-space loop runs only when findRoomDeviceInRoomDevices reports a
                        // match for the room.
                        if (DeviceManager.findRoomDeviceInRoomDevices(GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber]))
                        {
                            // Every room device placed on the current space with type watersupply
                            // gets removal and refill buttons and a name line.
                            foreach (Device myDevice2 in GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomDevice)
                            {
                                // Other room devices, or supplies placed on other spaces, are
                                // skipped.
                                if (myDevice2.roomSpaceNumberPlacing == GameData.current.actualRoomSpaceNumber && myDevice2.deviceType == DeviceType.watersupply)
                                {
                                    // Stays null when no tagged object matches; the German name
                                    // line needs it.
                                    GameObject theWatersupplyObject = null;

                                    // Scene objects tagged "Supply" are matched by name and type
                                    // only; the first match is kept.
                                    foreach (GameObject go in GameObject.FindGameObjectsWithTag("Supply"))
                                    {
                                        if (go.GetComponent<Script_Device>().device.deviceName == myDevice2.deviceName && go.GetComponent<Script_Device>().device.deviceType == myDevice2.deviceType)
                                        {
                                            theWatersupplyObject = go;

                                            break;
                                        }
                                    }

                                    // The refill button uses the same rectangle as a device's tank
                                    // button, two paddings from the left and 288 down in the
                                    // example.
                                    if (GUI.Button(new Rect(2 * GameData.paddingSettingsWindow, Screen.height / 5 + GameData.buttonSmall + GameData.paddingSettingsWindow, GameData.buttonSmall, GameData.buttonSmall), refillWaterDeviceButtonOff))
                                    {
                                        GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(Script_AudioEffectManager.AudioEffect.WaterFill);

                                        // The refill runs as a coroutine on this MonoBehaviour, so
                                        // it continues over later frames after the press.
                                        StartCoroutine(PlayerPlantManager.refillAWaterSupply(myDevice2));
                                    }
                                    // Red frame while the supply is empty.
                                    if (myDevice2.waterSupply.actualWaterStock <= 0)
                                    {
                                        GUI.Label(new Rect(2 * GameData.paddingSettingsWindow + 3, Screen.height / 5 + GameData.buttonSmall + GameData.paddingSettingsWindow, GameData.buttonSmall, GameData.buttonSmall), GameData.ButtonFrameRound_red);
                                    }

                                    // Name line at the same position as a device's name line.
                                    GUILayout.BeginArea(new Rect(GameData.buttonSmall + 2 * GameData.paddingSettingsWindow + GameData.buttonSmall / 2, Screen.height / 5, mySquareFromTheTopMenu * 2, GameData.buttonSmall));

                                    switch (GameData.language)
                                    {
                                        case Language.EN:
                                            // For a supply only the maximal stock is printed, for
                                            // example "10.000l", not the current level.
                                            if (myDevice2.waterSupply.maximalWaterStock > 0 && GetComponent<GUI_RoomScreen>().activeLiterWater)
                                            {
                                                GUILayout.Label(myDevice2.deviceName + " " + myDevice2.waterSupply.maximalWaterStock.ToString("0.000") + "l", GameData.current.styleTimer);
                                            }
                                            else
                                            {
                                                GUILayout.Label(myDevice2.deviceName, GameData.current.styleTimer);
                                            }
                                            break;
                                        case Language.DE:
                                            if (myDevice2.waterSupply.maximalWaterStock > 0 && GetComponent<GUI_RoomScreen>().activeLiterWater)
                                            {
                                                // German name read from the supply's scene object.
                                                GUILayout.Label(theWatersupplyObject.GetComponent<Script_Device>().nameDE + " " + myDevice2.waterSupply.maximalWaterStock.ToString("0.000") + "l", GameData.current.styleTimer);
                                            }
                                            else
                                            {
                                                GUILayout.Label(theWatersupplyObject.GetComponent<Script_Device>().nameDE, GameData.current.styleTimer);
                                            }
                                            break;
                                    }

                                    GUILayout.EndArea();


                                    // Removal button for the supply, in the same spot as a
                                    // device's removal button.
                                    if (GUI.Button(new Rect(2 * GameData.paddingSettingsWindow, Screen.height / 5, GameData.buttonSmall, GameData.buttonSmall), deviceBackToInvOff))
                                    {
                                        // Only supplies placed as DeviceRoomSpace.Room can be
                                        // removed; for any other kind the press has no effect and
                                        // plays no sound.
                                        if (myDevice2.deviceRoomSpace == DeviceRoomSpace.Room)
                                        {
                                            GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(Script_AudioEffectManager.AudioEffect.Cancel);

                                            // The confirmation appears only when KillTheRoomDevice
                                            // reports success.
                                            if (DeviceManager.KillTheRoomDevice(myDevice2))
                                            {
                                                switch (GameData.language)
                                                {
                                                    case Language.EN:
                                                        GameData.messageText = "Supply is back to inventory!";
                                                        break;
                                                    case Language.DE:
                                                        GameData.messageText = "Die Wasserversorgung ist wieder im Inventar!";
                                                        break;
                                                }
                                                GameData.current.isMessage = true;
                                                // Leaves the foreach right after a successful
                                                // removal, so no further supplies are drawn or
                                                // removed on this pass.
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // The direction switch appears only when the room is more than one space deep;
            // otherwise isNormalDirectionRoomspace keeps its last value.
            if (GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomGrowSpacesSizeZ > 1)
            {
                if (GUI.Button(new Rect(12 * GameData.buttonSmall, Screen.height - GameData.buttonSmall / 2 - GameData.buttonSmall / 4 - GameData.paddingSettingsWindow, GameData.buttonSmall / 2, GameData.buttonSmall / 2), changeDirectionSwitcher))
                {
                    // Switches the arrows between stepping one space at a time and stepping a
                    // whole row of roomGrowSpacesSizeX spaces.
                    isNormalDirectionRoomspace = !isNormalDirectionRoomspace;
                }
            }

            // The back arrow's texture shows which stepping mode is active.
            if (isNormalDirectionRoomspace)
            {
                toggleTex = backwardRoomSpaceNumber;
            }
            else
            {
                toggleTex = backwardRoomSpaceNumberZ;
            }

            // Back arrow in the bottom bar at 7.5 buttons, x = 480 in the example.
            if (GUI.Button(new Rect(7.5f * GameData.buttonSmall, Screen.height - GameData.buttonSmall - GameData.paddingSettingsWindow, GameData.buttonSmall, GameData.buttonSmall), toggleTex))
            {
                GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(Script_AudioEffectManager.AudioEffect.Changer);

                // Row mode steps back by the room's X size and wraps past the start.
                if (!isNormalDirectionRoomspace)
                {
                    // Step size in row mode is one row of spaces.
                    int myRoomSpaceRollerStepNumber = GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomGrowSpacesSizeX;
                    // With 12 spaces and an X size of 4, index 6 moves to 2.
                    if (GameData.current.actualRoomSpaceNumber - myRoomSpaceRollerStepNumber >= 0)
                    {
                        GameData.current.actualRoomSpaceNumber -= myRoomSpaceRollerStepNumber;
                    }
                    else
                    {
                        // Wrapping from near the start: index 2 gives 12 - |2 - 4| = 10, and index
                        // 0 gives 12 - 4 = 8.
                        GameData.current.actualRoomSpaceNumber = GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace.Count - Mathf.Abs(GameData.current.actualRoomSpaceNumber - myRoomSpaceRollerStepNumber);
                    }
                }
                else
                {
                    // Single-step mode goes back by one and wraps from 0 to the last index.
                    if (GameData.current.actualRoomSpaceNumber > 0)
                    {
                        GameData.current.actualRoomSpaceNumber--;
                    }
                    else
                    {
                        // Index 0 with 12 spaces moves to 11.
                        GameData.current.actualRoomSpaceNumber = GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace.Count - 1;
                    }
                }
                
                // The marker is moved after the index change so it points at the new space.
                GetComponent<GUI_RoomScreen>().setTheMarker();

                // && binds tighter than ||, so the test is (RoomSpace and a plant object) or (a
                // plant present and an object not none); the second part switches even from the
                // roof tab.
                if(GameData.activeScreenName == "RoomSpace" && GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].roomSpaceObject == RoomSpaceObject.plant || GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].plant != null && GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].roomSpaceObject != RoomSpaceObject.none)
                {
                    // Without a penalty the plant screen opens; with punishmentLevel 1 or more the
                    // room screen opens instead.
                    if (GameData.current.activePlayerData.punishmentLevel < 1)
                    {
                        GetComponent<GUI_RoomScreen>().markerBot.gameObject.SetActive(false);
                        CloseAllWindows();
                        GetComponent<GUI_PlantScreen>().enabled = true;
                        // The plant screen is reset after it is enabled, then this screen is
                        // disabled.
                        GetComponent<GUI_PlantScreen>().ResetPlantScreen();
                        GetComponent<GUI_DeviceScreen>().enabled = false;
                    }
                    else
                    {
                        // Under a penalty the room screen takes over.
                        CloseAllWindows();
                        GetComponent<GUI_RoomScreen>().enabled = true;
                        GetComponent<GUI_DeviceScreen>().enabled = false;
                    }
                }
                else if (GameData.activeScreenName == "PotSpace" && GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].roomSpaceObject == RoomSpaceObject.pot || GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].pot != null && GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].roomSpaceObject != RoomSpaceObject.none)
                {
                    // Pot space: the pot screen opens without a penalty, the room screen with one;
                    // the test has the same precedence as the plant test.
                    if (GameData.current.activePlayerData.punishmentLevel < 1)
                    {
                        CloseAllWindows();
                        GetComponent<GUI_PotScreen>().enabled = true;
                        GetComponent<GUI_DeviceScreen>().enabled = false;
                    }
                    else
                    {
                        CloseAllWindows();
                        GetComponent<GUI_RoomScreen>().enabled = true;
                        GetComponent<GUI_DeviceScreen>().enabled = false;
                    }                        
                }
                else if(GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].device == null)
                {
                    // Reached when the new space fits neither test and its roomspace entry has no
                    // device; the roof entry is not consulted.
                    CloseAllWindows();
                    GetComponent<GUI_RoomScreen>().enabled = true;
                    GetComponent<GUI_DeviceScreen>().enabled = false;
                }

                // An active move or turn mode is repositioned on the new space.
                if(GameData.isMoveObject)
                {
                    GetComponent<GUI_RoomScreen>().SetMoveObjectPosition();
                }
                if (GameData.isTurnObject)
                {
                    GetComponent<GUI_RoomScreen>().SetTurnObjectPosition();
                }
            }
            // One-based counter of the current space: index 2 of 12 shows "3 / 12".
            GUI.Label(new Rect(8.5f * GameData.buttonSmall, Screen.height - GameData.buttonSmall - GameData.paddingSettingsWindow, 2 * GameData.buttonSmall, GameData.buttonSmall), (GameData.current.actualRoomSpaceNumber + 1).ToString("0") + " / " + GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace.Count.ToString("0"), GameData.current.style);

            // The forward arrow's texture shows the stepping mode.
            if (isNormalDirectionRoomspace)
            {
                toggleTex = forwardRoomSpaceNumber;
            }
            else
            {
                toggleTex = forwardRoomSpaceNumberZ;
            }

            // Forward arrow at 10.5 buttons, x = 672 in the example.
            if (GUI.Button(new Rect(10.5f * GameData.buttonSmall, Screen.height - GameData.buttonSmall - GameData.paddingSettingsWindow, GameData.buttonSmall, GameData.buttonSmall), toggleTex))
            {                
                GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(Script_AudioEffectManager.AudioEffect.Changer);

                // Row mode steps forward by the room's X size and wraps past the end.
                if (!isNormalDirectionRoomspace)
                {
                    int myRoomSpaceRollerStepNumber = GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomGrowSpacesSizeX;
                    // With 12 spaces and an X size of 4, index 6 moves to 10.
                    if (GameData.current.actualRoomSpaceNumber + myRoomSpaceRollerStepNumber < GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace.Count)
                    {
                        GameData.current.actualRoomSpaceNumber += myRoomSpaceRollerStepNumber;
                    }
                    else
                    {
                        // Wrapping near the end: index 10 gives |12 - 10 - 4| = 2, and index 9
                        // gives 1.
                        GameData.current.actualRoomSpaceNumber = Mathf.Abs(GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace.Count - GameData.current.actualRoomSpaceNumber - myRoomSpaceRollerStepNumber);                        
                    }
                }
                else
                {
                    // Single-step mode goes forward by one.
                    if (GameData.current.actualRoomSpaceNumber + 1 < GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace.Count)
                    {
                        GameData.current.actualRoomSpaceNumber++;
                    }
                    else
                    {
                        // Past the last index it wraps to 0.
                        GameData.current.actualRoomSpaceNumber = 0;
                    }
                }
                // Marker moved to the new space.
                GetComponent<GUI_RoomScreen>().setTheMarker();
               

                // Same screen choice as after the back arrow, with the same precedence.
                if (GameData.activeScreenName == "RoomSpace" && GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].roomSpaceObject == RoomSpaceObject.plant || GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].plant != null && GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].roomSpaceObject != RoomSpaceObject.none)
                {
                    if (GameData.current.activePlayerData.punishmentLevel < 1)
                    {
                        GetComponent<GUI_RoomScreen>().markerBot.gameObject.SetActive(false);
                        CloseAllWindows();
                        GetComponent<GUI_PlantScreen>().enabled = true;
                        GetComponent<GUI_PlantScreen>().ResetPlantScreen();
                        GetComponent<GUI_DeviceScreen>().enabled = false;
                    }
                    else
                    {
                        CloseAllWindows();
                        GetComponent<GUI_RoomScreen>().enabled = true;
                        GetComponent<GUI_DeviceScreen>().enabled = false;
                    }
                }
                else if (GameData.activeScreenName == "PotSpace" && GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].roomSpaceObject == RoomSpaceObject.pot || GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].pot != null && GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].roomSpaceObject != RoomSpaceObject.none)
                {
                    // Pot screen or, under a penalty, room screen.
                    if (GameData.current.activePlayerData.punishmentLevel < 1)
                    {
                        CloseAllWindows();
                        GetComponent<GUI_PotScreen>().enabled = true;
                        GetComponent<GUI_DeviceScreen>().enabled = false;
                    }
                    else
                    {
                        CloseAllWindows();
                        GetComponent<GUI_RoomScreen>().enabled = true;
                        GetComponent<GUI_DeviceScreen>().enabled = false;
                    }

                }
                else if (GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].device == null)
                {
                    // Empty space without a device: back to the room screen.
                    CloseAllWindows();
                    GetComponent<GUI_RoomScreen>().enabled = true;
                    GetComponent<GUI_DeviceScreen>().enabled = false;
                }

                // Move and turn helpers follow the new space.
                if (GameData.isMoveObject)
                {
                    GetComponent<GUI_RoomScreen>().SetMoveObjectPosition();
                }
                if (GameData.isTurnObject)
                {
                    GetComponent<GUI_RoomScreen>().SetTurnObjectPosition();
                }
            }

            //Rooms
            if (GameData.displayMessages)
            {
                // The top menu is hidden while a message is shown; when displayMessages is off the
                // else branch draws it unconditionally.
                if (!GameData.current.isMessage)
                {
                    // The three tabs share the last sixth of the screen: with width 1920, 1920 / 6
                    // = 320 and 320 / 3 = 106, so they sit at 1600, 1706 and 1813, each 106 wide.
                    if (GUI.Button(new Rect(Screen.width - ((Screen.width / 6)), GameData.paddingSettingsWindow, ((Screen.width / 6) / 3), mySpaceMenu - (2 * GameData.paddingSettingsWindow)), toRoofSpace))
                    {
                        // The roof tab only changes the screen name; the device screen stays
                        // active.
                        GameData.activeScreenName = "RoofSpace";

                        // Move and turn positions follow the change of space kind.
                        if (GameData.isMoveObject)
                        {
                            GetComponent<GUI_RoomScreen>().SetMoveObjectPosition();
                        }
                        if (GameData.isTurnObject)
                        {
                            GetComponent<GUI_RoomScreen>().SetTurnObjectPosition();
                        }
                    }

                    // Room tab at 1920 - (320 - 106) = 1706 in the example.
                    if (GUI.Button(new Rect(Screen.width - ((Screen.width / 6) - ((Screen.width / 6) / 3)), GameData.paddingSettingsWindow, ((Screen.width / 6) / 3), mySpaceMenu - (2 * GameData.paddingSettingsWindow)), toRoomSpace))
                    {
                        // The room tab opens the plant screen for a plant space, the pot screen
                        // for a pot space, and otherwise stays on this screen showing the room
                        // space.
                        if (GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].roomSpaceObject == RoomSpaceObject.plant || GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].plant != null && GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].roomSpaceObject != RoomSpaceObject.none)
                        {
                            // Entering a plant space needs punishmentLevel below 1.
                            if (GameData.current.activePlayerData.punishmentLevel < 1)
                            {
                                // Hides the marker before the plant screen takes over.
                                GetComponent<GUI_RoomScreen>().markerBot.gameObject.SetActive(false);
                                GameData.activeScreenName = "RoomSpace";

                                if (GameData.isMoveObject)
                                {
                                    GetComponent<GUI_RoomScreen>().SetMoveObjectPosition();
                                }
                                if (GameData.isTurnObject)
                                {
                                    GetComponent<GUI_RoomScreen>().SetTurnObjectPosition();
                                }

                                CloseAllWindows();
                                GetComponent<GUI_PlantScreen>().enabled = true;
                                GetComponent<GUI_PlantScreen>().ResetPlantScreen();
                                GetComponent<GUI_DeviceScreen>().enabled = false;
                            }
                            else
                            {
                                // The default case means every language except German gets the
                                // English notice.
                                switch (GameData.language)
                                {
                                    default:
                                        GameData.messageText = "Pay the penalty in the police station!";
                                        break;
                                    case Language.DE:
                                        GameData.messageText = "Bezahle vorher die Strafe in der Polizeistation!";
                                        break;
                                }
                                GameData.current.isMessage = true;
                            }
                        }
                        else if (GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].roomSpaceObject == RoomSpaceObject.pot || GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].pot != null && GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].roomSpaceObject != RoomSpaceObject.none)
                        {
                            // Entering a pot space also needs punishmentLevel below 1.
                            if (GameData.current.activePlayerData.punishmentLevel < 1)
                            {
                                GameData.activeScreenName = "PotSpace";

                                if (GameData.isMoveObject)
                                {
                                    GetComponent<GUI_RoomScreen>().SetMoveObjectPosition();
                                }
                                if (GameData.isTurnObject)
                                {
                                    GetComponent<GUI_RoomScreen>().SetTurnObjectPosition();
                                }

                                CloseAllWindows();
                                GetComponent<GUI_PotScreen>().enabled = true;
                                GetComponent<GUI_DeviceScreen>().enabled = false;
                            }
                            else
                            {
                                switch (GameData.language)
                                {
                                    default:
                                        GameData.messageText = "Pay the penalty in the police station!";
                                        break;
                                    case Language.DE:
                                        GameData.messageText = "Bezahle vorher die Strafe in der Polizeistation!";
                                        break;
                                }
                                GameData.current.isMessage = true;
                            }
                        }
                        else
                        {
                            // A space with neither plant nor pot stays on the device screen.
                            GameData.activeScreenName = "RoomSpace";

                            if (GameData.isMoveObject)
                            {
                                GetComponent<GUI_RoomScreen>().SetMoveObjectPosition();
                            }
                            if (GameData.isTurnObject)
                            {
                                GetComponent<GUI_RoomScreen>().SetTurnObjectPosition();
                            }
                        }
                    }

                    // The police icon covers the room tab under a penalty when the space holds a
                    // plant.
                    if (GameData.current.activePlayerData.punishmentLevel >= 1 && GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].plant != null)
                    {
                        // Drawn after the tab button so it lies on top of it.
                        GUI.Label(new Rect(Screen.width - ((Screen.width / 6) - ((Screen.width / 6) / 3)), GameData.paddingSettingsWindow, ((Screen.width / 6) / 3), mySpaceMenu - (2 * GameData.paddingSettingsWindow)), GetComponent<AdvancedCameraMovings>().policeBlocked, GameData.current.style);
                    }



                    // Pot tab at 1920 - (320 - 213) = 1813 in the example.
                    if (GUI.Button(new Rect(Screen.width - ((Screen.width / 6) - (2 * (Screen.width / 6) / 3)), GameData.paddingSettingsWindow, ((Screen.width / 6) / 3), mySpaceMenu - (2 * GameData.paddingSettingsWindow)), toPotSpace))
                    {
                        // When the room holds a room device found by findRoomDeviceInRoomDevices,
                        // the pot tab shows the room space instead of opening the pot screen.
                        if (!DeviceManager.findRoomDeviceInRoomDevices(GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber]))
                        {
                            if (GameData.current.activePlayerData.punishmentLevel < 1)
                            {
                                GameData.activeScreenName = "PotSpace";

                                if (GameData.isMoveObject)
                                {
                                    GetComponent<GUI_RoomScreen>().SetMoveObjectPosition();
                                }
                                if (GameData.isTurnObject)
                                {
                                    GetComponent<GUI_RoomScreen>().SetTurnObjectPosition();
                                }

                                CloseAllWindows();
                                GetComponent<GUI_PotScreen>().enabled = true;
                                GetComponent<GUI_DeviceScreen>().enabled = false;
                            }
                            else
                            {
                                switch (GameData.language)
                                {
                                    default:
                                        GameData.messageText = "Pay the penalty in the police station!";
                                        break;
                                    case Language.DE:
                                        GameData.messageText = "Bezahle vorher die Strafe in der Polizeistation!";
                                        break;
                                }
                                GameData.current.isMessage = true;
                            }
                        }
                        else
                        {
                            // With a room device the pot tab falls back to the room space.
                            GameData.activeScreenName = "RoomSpace";

                            if (GameData.isMoveObject)
                            {
                                GetComponent<GUI_RoomScreen>().SetMoveObjectPosition();
                            }
                            if (GameData.isTurnObject)
                            {
                                GetComponent<GUI_RoomScreen>().SetTurnObjectPosition();
                            }
                        }
                    }

                    // Under any penalty the pot tab is covered by the police icon.
                    if (GameData.current.activePlayerData.punishmentLevel >= 1)
                    {
                        GUI.Label(new Rect(Screen.width - ((Screen.width / 6) - (2 * (Screen.width / 6) / 3)), GameData.paddingSettingsWindow, ((Screen.width / 6) / 3), mySpaceMenu - (2 * GameData.paddingSettingsWindow)), GetComponent<AdvancedCameraMovings>().policeBlocked, GameData.current.style);
                    }

                    // A checkmark marks the active tab; room and pot tabs get it only without a
                    // penalty, where no police icon covers them.
                    switch (GameData.activeScreenName)
                    {
                        case "RoomSpace":
                            if (GameData.current.activePlayerData.punishmentLevel < 1)
                            {
                                GUI.Label(new Rect(Screen.width - ((Screen.width / 6) - ((Screen.width / 6) / 3)), GameData.paddingSettingsWindow, ((Screen.width / 6) / 3), mySpaceMenu - (2 * GameData.paddingSettingsWindow)), checkmarkTextureCubes, GameData.current.style);
                            }
                            break;
                        case "RoofSpace":
                            // The roof tab is marked regardless of the penalty.
                            GUI.Label(new Rect(Screen.width - ((Screen.width / 6)), GameData.paddingSettingsWindow, ((Screen.width / 6) / 3), mySpaceMenu - (2 * GameData.paddingSettingsWindow)), checkmarkTextureCubes, GameData.current.style);
                            break;
                        case "PotSpace":
                            if (GameData.current.activePlayerData.punishmentLevel < 1)
                            {
                                GUI.Label(new Rect(Screen.width - ((Screen.width / 6) - (2 * (Screen.width / 6) / 3)), GameData.paddingSettingsWindow, ((Screen.width / 6) / 3), mySpaceMenu - (2 * GameData.paddingSettingsWindow)), checkmarkTextureCubes, GameData.current.style);
                            }
                            break;
                    }

                    // The money icon is drawn as a button but its result is ignored.
                    GUI.Button(new Rect(0, GameData.paddingSettingsWindow, 1.2f * GameData.buttonSmall, 1.2f * GameData.buttonSmall), moneyIconTexture);
                    // The money text starts right of the icon, at 1.2 * 64 + 8 = 84.8 in the
                    // example, and is 384 - (76.8 + 16) = 291.2 wide.
                    GUI.Label(new Rect(1.2f * GameData.buttonSmall + GameData.paddingSettingsWindow, GameData.paddingSettingsWindow, mySquareFromTheTopMenu - (1.2f * GameData.buttonSmall + 2 * GameData.paddingSettingsWindow), 1.2f * GameData.buttonSmall), GUIFunctions.makeMoneyString(GameData.current.activePlayerData.money) + " MP", GameData.current.style);

                    // Harvest points icon, one top-menu unit plus a padding from the left.
                    GUI.Button(new Rect(GameData.paddingSettingsWindow + mySquareFromTheTopMenu, GameData.paddingSettingsWindow, 1.2f * GameData.buttonSmall, 1.2f * GameData.buttonSmall), harvestPointsIconTexture);
                    GUI.Label(new Rect(2 * GameData.paddingSettingsWindow + mySquareFromTheTopMenu + 1.2f * GameData.buttonSmall, GameData.paddingSettingsWindow, mySquareFromTheTopMenu - (1.2f * GameData.buttonSmall + 2 * GameData.paddingSettingsWindow), 1.2f * GameData.buttonSmall), GUIFunctions.makeMoneyString(GameData.current.activePlayerData.harvestpoints) + " WP", GameData.current.style);

                }
            }
            else
            {
                // Without displayMessages the tabs and counters are drawn even while a message is
                // shown.
                if (GUI.Button(new Rect(Screen.width - ((Screen.width / 6)), GameData.paddingSettingsWindow, ((Screen.width / 6) / 3), mySpaceMenu - (2 * GameData.paddingSettingsWindow)), toRoofSpace))
                {
                    GameData.activeScreenName = "RoofSpace";

                    if (GameData.isMoveObject)
                    {
                        GetComponent<GUI_RoomScreen>().SetMoveObjectPosition();
                    }
                    if (GameData.isTurnObject)
                    {
                        GetComponent<GUI_RoomScreen>().SetTurnObjectPosition();
                    }
                }

                // Room tab with the same rules as above.
                if (GUI.Button(new Rect(Screen.width - ((Screen.width / 6) - ((Screen.width / 6) / 3)), GameData.paddingSettingsWindow, ((Screen.width / 6) / 3), mySpaceMenu - (2 * GameData.paddingSettingsWindow)), toRoomSpace))
                {
                    if (GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].roomSpaceObject == RoomSpaceObject.plant || GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].plant != null && GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].roomSpaceObject != RoomSpaceObject.none)
                    {
                        if (GameData.current.activePlayerData.punishmentLevel < 1)
                        {
                            GetComponent<GUI_RoomScreen>().markerBot.gameObject.SetActive(false);
                            GameData.activeScreenName = "RoomSpace";

                            if (GameData.isMoveObject)
                            {
                                GetComponent<GUI_RoomScreen>().SetMoveObjectPosition();
                            }
                            if (GameData.isTurnObject)
                            {
                                GetComponent<GUI_RoomScreen>().SetTurnObjectPosition();
                            }

                            CloseAllWindows();
                            GetComponent<GUI_PlantScreen>().enabled = true;
                            GetComponent<GUI_PlantScreen>().ResetPlantScreen();
                            GetComponent<GUI_DeviceScreen>().enabled = false;
                        }
                        else
                        {
                            switch (GameData.language)
                            {
                                default:
                                    GameData.messageText = "Pay the penalty in the police station!";
                                    break;
                                case Language.DE:
                                    GameData.messageText = "Bezahle vorher die Strafe in der Polizeistation!";
                                    break;
                            }
                            GameData.current.isMessage = true;
                        }
                    }
                    else if (GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].roomSpaceObject == RoomSpaceObject.pot || GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].pot != null && GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].roomSpaceObject != RoomSpaceObject.none)
                    {
                        if (GameData.current.activePlayerData.punishmentLevel < 1)
                        {
                            GameData.activeScreenName = "PotSpace";

                            if (GameData.isMoveObject)
                            {
                                GetComponent<GUI_RoomScreen>().SetMoveObjectPosition();
                            }
                            if (GameData.isTurnObject)
                            {
                                GetComponent<GUI_RoomScreen>().SetTurnObjectPosition();
                            }

                            CloseAllWindows();
                            GetComponent<GUI_PotScreen>().enabled = true;
                            GetComponent<GUI_DeviceScreen>().enabled = false;
                        }
                        else
                        {
                            switch (GameData.language)
                            {
                                default:
                                    GameData.messageText = "Pay the penalty in the police station!";
                                    break;
                                case Language.DE:
                                    GameData.messageText = "Bezahle vorher die Strafe in der Polizeistation!";
                                    break;
                            }
                            GameData.current.isMessage = true;
                        }
                    }
                    else
                    {
                        GameData.activeScreenName = "RoomSpace";

                        if (GameData.isMoveObject)
                        {
                            GetComponent<GUI_RoomScreen>().SetMoveObjectPosition();
                        }
                        if (GameData.isTurnObject)
                        {
                            GetComponent<GUI_RoomScreen>().SetTurnObjectPosition();
                        }
                    }
                }

                // Police icon over the room tab under a penalty with a plant present.
                if (GameData.current.activePlayerData.punishmentLevel >= 1 && GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].plant != null)
                {
                    GUI.Label(new Rect(Screen.width - ((Screen.width / 6) - ((Screen.width / 6) / 3)), GameData.paddingSettingsWindow, ((Screen.width / 6) / 3), mySpaceMenu - (2 * GameData.paddingSettingsWindow)), GetComponent<AdvancedCameraMovings>().policeBlocked, GameData.current.style);
                }



                // Pot tab with the same room-device fallback.
                if (GUI.Button(new Rect(Screen.width - ((Screen.width / 6) - (2 * (Screen.width / 6) / 3)), GameData.paddingSettingsWindow, ((Screen.width / 6) / 3), mySpaceMenu - (2 * GameData.paddingSettingsWindow)), toPotSpace))
                {
                    if (!DeviceManager.findRoomDeviceInRoomDevices(GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber]))
                    {
                        if (GameData.current.activePlayerData.punishmentLevel < 1)
                        {
                            GameData.activeScreenName = "PotSpace";

                            if (GameData.isMoveObject)
                            {
                                GetComponent<GUI_RoomScreen>().SetMoveObjectPosition();
                            }
                            if (GameData.isTurnObject)
                            {
                                GetComponent<GUI_RoomScreen>().SetTurnObjectPosition();
                            }

                            CloseAllWindows();
                            GetComponent<GUI_PotScreen>().enabled = true;
                            GetComponent<GUI_DeviceScreen>().enabled = false;
                        }
                        else
                        {
                            switch (GameData.language)
                            {
                                default:
                                    GameData.messageText = "Pay the penalty in the police station!";
                                    break;
                                case Language.DE:
                                    GameData.messageText = "Bezahle vorher die Strafe in der Polizeistation!";
                                    break;
                            }
                            GameData.current.isMessage = true;
                        }
                    }
                    else
                    {
                        GameData.activeScreenName = "RoomSpace";

                        if (GameData.isMoveObject)
                        {
                            GetComponent<GUI_RoomScreen>().SetMoveObjectPosition();
                        }
                        if (GameData.isTurnObject)
                        {
                            GetComponent<GUI_RoomScreen>().SetTurnObjectPosition();
                        }
                    }
                }

                // Police icon over the pot tab under any penalty.
                if (GameData.current.activePlayerData.punishmentLevel >= 1)
                {
                    GUI.Label(new Rect(Screen.width - ((Screen.width / 6) - (2 * (Screen.width / 6) / 3)), GameData.paddingSettingsWindow, ((Screen.width / 6) / 3), mySpaceMenu - (2 * GameData.paddingSettingsWindow)), GetComponent<AdvancedCameraMovings>().policeBlocked, GameData.current.style);
                }

                // Checkmark on the active tab.
                switch (GameData.activeScreenName)
                {
                    case "RoomSpace":
                        if (GameData.current.activePlayerData.punishmentLevel < 1)
                        {
                            GUI.Label(new Rect(Screen.width - ((Screen.width / 6) - ((Screen.width / 6) / 3)), GameData.paddingSettingsWindow, ((Screen.width / 6) / 3), mySpaceMenu - (2 * GameData.paddingSettingsWindow)), checkmarkTextureCubes, GameData.current.style);
                        }
                        break;
                    case "RoofSpace":
                        GUI.Label(new Rect(Screen.width - ((Screen.width / 6)), GameData.paddingSettingsWindow, ((Screen.width / 6) / 3), mySpaceMenu - (2 * GameData.paddingSettingsWindow)), checkmarkTextureCubes, GameData.current.style);
                        break;
                    case "PotSpace":
                        if (GameData.current.activePlayerData.punishmentLevel < 1)
                        {
                            GUI.Label(new Rect(Screen.width - ((Screen.width / 6) - (2 * (Screen.width / 6) / 3)), GameData.paddingSettingsWindow, ((Screen.width / 6) / 3), mySpaceMenu - (2 * GameData.paddingSettingsWindow)), checkmarkTextureCubes, GameData.current.style);
                        }
                        break;
                }

                // Money and harvest counters, as in the other branch.
                GUI.Button(new Rect(0, GameData.paddingSettingsWindow, 1.2f * GameData.buttonSmall, 1.2f * GameData.buttonSmall), moneyIconTexture);
                GUI.Label(new Rect(1.2f * GameData.buttonSmall + GameData.paddingSettingsWindow, GameData.paddingSettingsWindow, mySquareFromTheTopMenu - (1.2f * GameData.buttonSmall + 2 * GameData.paddingSettingsWindow), 1.2f * GameData.buttonSmall), GUIFunctions.makeMoneyString(GameData.current.activePlayerData.money) + " MP", GameData.current.style);
                
                GUI.Button(new Rect(GameData.paddingSettingsWindow + mySquareFromTheTopMenu, GameData.paddingSettingsWindow, 1.2f * GameData.buttonSmall, 1.2f * GameData.buttonSmall), harvestPointsIconTexture);
                GUI.Label(new Rect(2 * GameData.paddingSettingsWindow + mySquareFromTheTopMenu + 1.2f * GameData.buttonSmall, GameData.paddingSettingsWindow, mySquareFromTheTopMenu - (1.2f * GameData.buttonSmall + 2 * GameData.paddingSettingsWindow), 1.2f * GameData.buttonSmall), GUIFunctions.makeMoneyString(GameData.current.activePlayerData.harvestpoints) + " WP", GameData.current.style);

            }

            // Move toggle in the bottom bar at 960 - 192 + 8 = 776 in the example.
            if(GUI.Button(new Rect(Screen.width / 2 - 3 * GameData.buttonSmall + GameData.paddingSettingsWindow, Screen.height - GameData.buttonSmall - GameData.paddingSettingsWindow, GameData.buttonSmall, GameData.buttonSmall), moveObjectButton_Off))
            {
                // Move and turn modes exclude each other.
                GameData.isMoveObject = !GameData.isMoveObject;

                // Turning on move mode first switches off turn mode and hides its arrows.
                if(GameData.isTurnObject)
                {
                    GameData.isTurnObject = false;
                    GetComponent<GUI_RoomScreen>().turnArrowsObject.SetActive(false);
                }


                // Position the move helper before showing its arrows.
                if (GameData.isMoveObject)
                {
                    GetComponent<GUI_RoomScreen>().SetMoveObjectPosition();
                    GetComponent<GUI_RoomScreen>().moveArrowsObject.SetActive(true);
                }
                else
                {
                    GetComponent<GUI_RoomScreen>().moveArrowsObject.SetActive(false);
                }
            }
            // Green frame while move mode is on.
            if (GameData.isMoveObject)
            {
                GUI.Label(new Rect(Screen.width / 2 - 3 * GameData.buttonSmall + GameData.paddingSettingsWindow + 3, Screen.height - GameData.buttonSmall - GameData.paddingSettingsWindow, GameData.buttonSmall, GameData.buttonSmall), GameData.ButtonFrameRound_green);
            }

            // Turn toggle at 960 - 256 - 8 = 696 in the example.
            if (GUI.Button(new Rect(Screen.width / 2 - 4 * GameData.buttonSmall - GameData.paddingSettingsWindow, Screen.height - GameData.buttonSmall - GameData.paddingSettingsWindow, GameData.buttonSmall, GameData.buttonSmall), turnObjectButton_Off))
            {
                // Turn mode switches off move mode and hides the move arrows.
                GameData.isTurnObject = !GameData.isTurnObject;

                if (GameData.isMoveObject)
                {
                    GameData.isMoveObject = false;
                    GetComponent<GUI_RoomScreen>().moveArrowsObject.SetActive(false);
                }

                if (GameData.isTurnObject)
                {
                    GetComponent<GUI_RoomScreen>().SetTurnObjectPosition();
                    GetComponent<GUI_RoomScreen>().turnArrowsObject.SetActive(true);
                }
                else
                {
                    GetComponent<GUI_RoomScreen>().turnArrowsObject.SetActive(false);
                }
            }
            if (GameData.isTurnObject)
            {
                GUI.Label(new Rect(Screen.width / 2 - 4 * GameData.buttonSmall - GameData.paddingSettingsWindow + 3, Screen.height - GameData.buttonSmall - GameData.paddingSettingsWindow, GameData.buttonSmall, GameData.buttonSmall), GameData.ButtonFrameRound_green);
            }

            // Lamp picker toggle at 16 buttons plus three paddings, x = 1048, and y = 1.4 * 64 +
            // 16 = 105.6 in the example.
            if (GUI.Button(new Rect(16 * GameData.buttonSmall + 3 * GameData.paddingSettingsWindow, 1 * ((GameData.buttonSmall * 1.4f) + GameData.paddingSettingsWindow) + GameData.paddingSettingsWindow, GameData.buttonSmall * 1.4f, GameData.buttonSmall * 1.4f), lampsButtonTextureOff))
            {
                GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(Script_AudioEffectManager.AudioEffect.Buttonclick);

                // The picker is toggled first and the inventory checked afterwards.
                GetComponent<GUI_LampChoice_Inventory>().enabled = !GetComponent<GUI_LampChoice_Inventory>().enabled;

                if (GetComponent<GUI_LampChoice_Inventory>().enabled)
                {
                    // The picker stays open only with at least one lamp in the inventory.
                    if (GameData.current.activePlayerData.inventory.lamp.Count > 0)
                    {
                        // The other pickers close so that one is enabled at a time.
                        GetComponent<GUI_FanChoice_Inventory>().enabled = false;
                        GetComponent<GUI_IrrigationChoice_Inventory>().enabled = false;
                        GetComponent<GUI_HumidifierChoice_Inventory>().enabled = false;
                        GetComponent<GUI_WaterSupplyChoice_Inventory>().enabled = false;
                        GetComponent<GUI_DeviceBooster_Use>().enabled = false;
                        GetComponent<GUI_Timer_Use>().enabled = false;
                        // windowIsOpen hides the device controls while the picker is open.
                        windowIsOpen = true;
                    }
                    else
                    {
                        // No lamps: message, then the picker is disabled again.
                        switch (GameData.language)
                        {
                            case Language.EN:
                                GameData.messageText = "No lamps in your inventory!";
                                break;
                            case Language.DE:
                                GameData.messageText = "Keine Lampen im Inventar gefunden!";
                                break;
                        }
                        GameData.current.isMessage = true;
                        GetComponent<GUI_LampChoice_Inventory>().enabled = false;
                    }
                }
                else
                {
                    // Closing the picker shows the device controls again.
                    GetComponent<GUI_LampChoice_Inventory>().enabled = false;
                    windowIsOpen = false;
                }
            }
            // Green frame while the lamp picker is open.
            if (GetComponent<GUI_LampChoice_Inventory>().enabled)
            {
                GUI.Label(new Rect(16 * GameData.buttonSmall + 3 * GameData.paddingSettingsWindow + 3, 1 * ((GameData.buttonSmall * 1.4f) + GameData.paddingSettingsWindow) + GameData.paddingSettingsWindow, GameData.buttonSmall * 1.4f, GameData.buttonSmall * 1.4f), GameData.ButtonFrameRound_green);
            }

            // Count badge drawn over the button whenever the inventory holds lamps.
            if (GameData.current.activePlayerData.inventory.lamp.Count > 0)
            {
                GUI.Label(new Rect(16 * GameData.buttonSmall + 3 * GameData.paddingSettingsWindow, 1 * ((GameData.buttonSmall * 1.4f) + GameData.paddingSettingsWindow) + GameData.paddingSettingsWindow, GameData.buttonSmall * 1.4f, GameData.buttonSmall * 1.4f), GameData.current.activePlayerData.inventory.lamp.Count.ToString("0"), GameData.current.styleInventoryCounterGood);
            }

            // Fan picker at 14 buttons plus five paddings, x = 936 in the example, on the first
            // row.
            if (GUI.Button(new Rect(14 * GameData.buttonSmall + 5 * GameData.paddingSettingsWindow, 1 * ((GameData.buttonSmall * 1.4f) + GameData.paddingSettingsWindow) + GameData.paddingSettingsWindow, GameData.buttonSmall * 1.4f, GameData.buttonSmall * 1.4f), fansButtonTextureOff))
            {
                GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(Script_AudioEffectManager.AudioEffect.Buttonclick);

                // Toggled first, then checked against the fan inventory.
                GetComponent<GUI_FanChoice_Inventory>().enabled = !GetComponent<GUI_FanChoice_Inventory>().enabled;

                if (GetComponent<GUI_FanChoice_Inventory>().enabled)
                {
                    if (GameData.current.activePlayerData.inventory.fan.Count > 0)
                    {
                        GetComponent<GUI_LampChoice_Inventory>().enabled = false;
                        GetComponent<GUI_IrrigationChoice_Inventory>().enabled = false;
                        GetComponent<GUI_HumidifierChoice_Inventory>().enabled = false;
                        GetComponent<GUI_WaterSupplyChoice_Inventory>().enabled = false;
                        GetComponent<GUI_DeviceBooster_Use>().enabled = false;
                        GetComponent<GUI_Timer_Use>().enabled = false;
                        // Hides the device controls while the fan picker is open.
                        windowIsOpen = true;
                    }
                    else
                    {
                        switch (GameData.language)
                        {
                            case Language.EN:
                                GameData.messageText = "No fans in your inventory.";
                                break;
                            case Language.DE:
                                GameData.messageText = "Keine Lüfter im Inventar gefunden.";
                                break;
                        }
                        GameData.current.isMessage = true;
                        GetComponent<GUI_FanChoice_Inventory>().enabled = false;
                    }
                }
                else
                {
                    GetComponent<GUI_FanChoice_Inventory>().enabled = false;
                    windowIsOpen = false;
                }
            }
            if (GetComponent<GUI_FanChoice_Inventory>().enabled)
            {
                GUI.Label(new Rect(14 * GameData.buttonSmall + 5 * GameData.paddingSettingsWindow + 3, 1 * ((GameData.buttonSmall * 1.4f) + GameData.paddingSettingsWindow) + GameData.paddingSettingsWindow, GameData.buttonSmall * 1.4f, GameData.buttonSmall * 1.4f), GameData.ButtonFrameRound_green);
            }
            // Fan count badge.
            if (GameData.current.activePlayerData.inventory.fan.Count > 0)
            {
                GUI.Label(new Rect(14 * GameData.buttonSmall + 5 * GameData.paddingSettingsWindow, 1 * ((GameData.buttonSmall * 1.4f) + GameData.paddingSettingsWindow) + GameData.paddingSettingsWindow, GameData.buttonSmall * 1.4f, GameData.buttonSmall * 1.4f), GameData.current.activePlayerData.inventory.fan.Count.ToString("0"), GameData.current.styleInventoryCounterGood);
            }

            // Irrigation picker on the second row, y = 2 * (89.6 + 8) + 16 = 211.2 in the example.
            if (GUI.Button(new Rect(14 * GameData.buttonSmall + 5 * GameData.paddingSettingsWindow, 2 * ((GameData.buttonSmall * 1.4f) + GameData.paddingSettingsWindow) + 2 * GameData.paddingSettingsWindow, GameData.buttonSmall * 1.4f, GameData.buttonSmall * 1.4f), irrigationsButtonTextureOff))
            {
                GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(Script_AudioEffectManager.AudioEffect.Buttonclick);

                GetComponent<GUI_IrrigationChoice_Inventory>().enabled = !GetComponent<GUI_IrrigationChoice_Inventory>().enabled;

                if (GetComponent<GUI_IrrigationChoice_Inventory>().enabled)
                {
                    if (GameData.current.activePlayerData.inventory.irrigation.Count > 0)
                    {
                        GetComponent<GUI_FanChoice_Inventory>().enabled = false;
                        GetComponent<GUI_LampChoice_Inventory>().enabled = false;
                        GetComponent<GUI_HumidifierChoice_Inventory>().enabled = false;
                        GetComponent<GUI_WaterSupplyChoice_Inventory>().enabled = false;
                        GetComponent<GUI_DeviceBooster_Use>().enabled = false;
                        GetComponent<GUI_Timer_Use>().enabled = false;
                        // Hides the device controls while the irrigation picker is open.
                        windowIsOpen = true;
                    }
                    else
                    {
                        switch (GameData.language)
                        {
                            case Language.EN:
                                GameData.messageText = "No irrigations in your inventory.";
                                break;
                            case Language.DE:
                                GameData.messageText = "Keine Bewässerungen im Inventar gefunden.";
                                break;
                        }
                        GameData.current.isMessage = true;
                        GetComponent<GUI_IrrigationChoice_Inventory>().enabled = false;
                    }
                }
                else
                {
                    GetComponent<GUI_IrrigationChoice_Inventory>().enabled = false;
                    windowIsOpen = false;
                }
            }
            if (GetComponent<GUI_IrrigationChoice_Inventory>().enabled)
            {
                GUI.Label(new Rect(14 * GameData.buttonSmall + 5 * GameData.paddingSettingsWindow + 3, 2 * ((GameData.buttonSmall * 1.4f) + GameData.paddingSettingsWindow) + 2 * GameData.paddingSettingsWindow, GameData.buttonSmall * 1.4f, GameData.buttonSmall * 1.4f), GameData.ButtonFrameRound_green);
            }
            if (GameData.current.activePlayerData.inventory.irrigation.Count > 0)
            {
                GUI.Label(new Rect(14 * GameData.buttonSmall + 5 * GameData.paddingSettingsWindow, 2 * ((GameData.buttonSmall * 1.4f) + GameData.paddingSettingsWindow) + 2 * GameData.paddingSettingsWindow, GameData.buttonSmall * 1.4f, GameData.buttonSmall * 1.4f), GameData.current.activePlayerData.inventory.irrigation.Count.ToString("0"), GameData.current.styleInventoryCounterGood);
            }

            // Humidifier picker on the second row at x = 1048.
            if (GUI.Button(new Rect(16 * GameData.buttonSmall + 3 * GameData.paddingSettingsWindow, 2 * ((GameData.buttonSmall * 1.4f) + GameData.paddingSettingsWindow) + 2 * GameData.paddingSettingsWindow, GameData.buttonSmall * 1.4f, GameData.buttonSmall * 1.4f), humidifiersButtonTextureOff))
            {
                GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(Script_AudioEffectManager.AudioEffect.Buttonclick);

                GetComponent<GUI_HumidifierChoice_Inventory>().enabled = !GetComponent<GUI_HumidifierChoice_Inventory>().enabled;

                if (GetComponent<GUI_HumidifierChoice_Inventory>().enabled)
                {
                    if (GameData.current.activePlayerData.inventory.humidifier.Count > 0)
                    {
                        GetComponent<GUI_FanChoice_Inventory>().enabled = false;
                        GetComponent<GUI_LampChoice_Inventory>().enabled = false;
                        GetComponent<GUI_IrrigationChoice_Inventory>().enabled = false;
                        GetComponent<GUI_WaterSupplyChoice_Inventory>().enabled = false;
                        GetComponent<GUI_DeviceBooster_Use>().enabled = false;
                        GetComponent<GUI_Timer_Use>().enabled = false;
                        // Hides the device controls while the humidifier picker is open.
                        windowIsOpen = true;
                    }
                    else
                    {
                        switch (GameData.language)
                        {
                            case Language.EN:
                                GameData.messageText = "No de/humidifiers in your inventory.";
                                break;
                            case Language.DE:
                                GameData.messageText = "Keine Be-/Entfeuchter im Inventar gefunden.";
                                break;
                        }
                        GameData.current.isMessage = true;
                        GetComponent<GUI_HumidifierChoice_Inventory>().enabled = false;
                    }
                }
                else
                {
                    GetComponent<GUI_HumidifierChoice_Inventory>().enabled = false;
                    windowIsOpen = false;
                }
            }
            if (GetComponent<GUI_HumidifierChoice_Inventory>().enabled)
            {
                GUI.Label(new Rect(16 * GameData.buttonSmall + 3 * GameData.paddingSettingsWindow + 3, 2 * ((GameData.buttonSmall * 1.4f) + GameData.paddingSettingsWindow) + 2 * GameData.paddingSettingsWindow, GameData.buttonSmall * 1.4f, GameData.buttonSmall * 1.4f), GameData.ButtonFrameRound_green);
            }
            if (GameData.current.activePlayerData.inventory.humidifier.Count > 0)
            {
                GUI.Label(new Rect(16 * GameData.buttonSmall + 3 * GameData.paddingSettingsWindow, 2 * ((GameData.buttonSmall * 1.4f) + GameData.paddingSettingsWindow) + 2 * GameData.paddingSettingsWindow, GameData.buttonSmall * 1.4f, GameData.buttonSmall * 1.4f), GameData.current.activePlayerData.inventory.humidifier.Count.ToString("0"), GameData.current.styleInventoryCounterGood);
            }

            // Water supply picker on the third row, y = 3 * 97.6 + 24 = 316.8 in the example.
            if (GUI.Button(new Rect(16 * GameData.buttonSmall + 3 * GameData.paddingSettingsWindow, 3 * ((GameData.buttonSmall * 1.4f) + GameData.paddingSettingsWindow) + 3 * GameData.paddingSettingsWindow, GameData.buttonSmall * 1.4f, GameData.buttonSmall * 1.4f), supplysButtonTextureOff))
            {
                GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(Script_AudioEffectManager.AudioEffect.Buttonclick);

                GetComponent<GUI_WaterSupplyChoice_Inventory>().enabled = !GetComponent<GUI_WaterSupplyChoice_Inventory>().enabled;

                if (GetComponent<GUI_WaterSupplyChoice_Inventory>().enabled)
                {
                    if (GameData.current.activePlayerData.inventory.watersupply.Count > 0)
                    {
                        GetComponent<GUI_FanChoice_Inventory>().enabled = false;
                        GetComponent<GUI_LampChoice_Inventory>().enabled = false;
                        GetComponent<GUI_IrrigationChoice_Inventory>().enabled = false;
                        GetComponent<GUI_HumidifierChoice_Inventory>().enabled = false;
                        GetComponent<GUI_DeviceBooster_Use>().enabled = false;
                        GetComponent<GUI_Timer_Use>().enabled = false;
                        // Hides the device controls while the supply picker is open.
                        windowIsOpen = true;
                    }
                    else
                    {
                        switch (GameData.language)
                        {
                            case Language.EN:
                                GameData.messageText = "No supplies in your inventory.";
                                break;
                            case Language.DE:
                                GameData.messageText = "Keine Wasserversorgung im Inventar gefunden.";
                                break;
                        }
                        GameData.current.isMessage = true;
                        GetComponent<GUI_WaterSupplyChoice_Inventory>().enabled = false;
                    }
                }
                else
                {
                    GetComponent<GUI_WaterSupplyChoice_Inventory>().enabled = false;
                    windowIsOpen = false;
                }
            }
            if (GetComponent<GUI_WaterSupplyChoice_Inventory>().enabled)
            {
                GUI.Label(new Rect(16 * GameData.buttonSmall + 3 * GameData.paddingSettingsWindow + 3, 3 * ((GameData.buttonSmall * 1.4f) + GameData.paddingSettingsWindow) + 3 * GameData.paddingSettingsWindow, GameData.buttonSmall * 1.4f, GameData.buttonSmall * 1.4f), GameData.ButtonFrameRound_green);
            }
            if (GameData.current.activePlayerData.inventory.watersupply.Count > 0)
            {
                GUI.Label(new Rect(16 * GameData.buttonSmall + 3 * GameData.paddingSettingsWindow, 3 * ((GameData.buttonSmall * 1.4f) + GameData.paddingSettingsWindow) + 3 * GameData.paddingSettingsWindow, GameData.buttonSmall * 1.4f, GameData.buttonSmall * 1.4f), GameData.current.activePlayerData.inventory.watersupply.Count.ToString("0"), GameData.current.styleInventoryCounterGood);
            }

            // Back button at 17 buttons minus a padding, x = 1080 in the example.
            if (GUI.Button(new Rect(17 * GameData.buttonSmall - GameData.paddingSettingsWindow, Screen.height - GameData.buttonSmall - GameData.paddingSettingsWindow, GameData.buttonSmall, GameData.buttonSmall), backButtonIconTextureOff))
            {
                GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(Script_AudioEffectManager.AudioEffect.Cancel);

                // Closes every picker before leaving the screen.
                CloseAllWindows();

                GetComponent<GUI_RoomScreen>().enabled = true;
                // The room screen shows the marker again as it takes over.
                GetComponent<GUI_RoomScreen>().markerBot.gameObject.SetActive(true);
                GetComponent<GUI_DeviceScreen>().enabled = false;
            }
        }
    }
}
