/*
 * Draws a touch-scrollable shop list of irrigation devices with OnGUI, followed by a buy
 * confirmation window. If the inspector list is empty, Awake fills it with every scene object
 * tagged "Irrigation" whose device is marked for the shop, sorted by name. Each row shows image,
 * name and power, price with any discount, optional manufacturer details and links, description,
 * water stock and water intensity. Tapping an affordable device stores its index in theChoice and
 * sets makeTheIrrigationMenue, so the next OnGUI passes draw the confirmation instead of the list.
 * Buy charges the rebated price and adds a deep copy to the player's irrigation inventory; Buy,
 * Break and OnDisable all return to the list.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class GUI_IrrigationChoice_Shop : MonoBehaviour
{
    // variable for the Gui Design and scrollview
    [Header("Required - GFX")]
    public GUISkin mySkin;
    /// <summary>
    /// Used only for the three sort buttons; mySkin is set afterwards for the list box, the list
    /// and the confirmation window.
    /// </summary>
    public GUISkin myInfoSkin;
    [Header("Required - Game Data")]
    private Vector2 scrollPositionIrrigationChoice;
    /// <summary>
    /// Can be filled in the inspector; Awake searches the scene only when it is still empty.
    /// </summary>
    public List<GameObject> irrigationList;
    /// <summary>
    /// Chooses which screen OnGUI draws: false means the device list, true means the buy
    /// confirmation for theChoice.
    /// </summary>
    bool makeTheIrrigationMenue;
    /// <summary>
    /// Index into irrigationList, read only while makeTheIrrigationMenue is true; the sort and
    /// shuffle buttons are not drawn then, so this class cannot reorder the list under the stored
    /// index.
    /// </summary>
    int theChoice;
    [Header("Images Infoscreen-Device")]
    public Texture2D waterStockImage;
    public Texture2D waterIntensityImage;
    
    /// <summary>
    /// Without this reset, a screen disabled during confirmation would reopen on the confirmation
    /// window instead of the list.
    /// </summary>
    private void OnDisable()
    {
        //set these variables to false to reset the menu for the next startup
        makeTheIrrigationMenue = false;
    }
    /// <summary>
    /// Both the search and the name sort happen once, at Awake; tagged objects that appear or
    /// become active later are not picked up.
    /// </summary>
    private void Awake()
    {
        
        // order the tile list by their name
        if(irrigationList.Count == 0)
        {
            // Unity's tag search returns only active objects, and every object returned must carry
            // a Script_Device, because its device flag is read unconditionally.
            GameObject[] shopWalls = GameObject.FindGameObjectsWithTag("Irrigation");
            foreach (GameObject shopWall in shopWalls)
            {
                if (shopWall.GetComponent<Script_Device>().device.displayedInTheShop == true)
                {
                    irrigationList.Add(shopWall);
                }
            }
            // Replaces the list with a new one sorted by GameObject name, so the order does not
            // depend on the order the tag search returns.
            irrigationList = irrigationList.OrderBy(tile => tile.name).ToList();
        }
    }
    /// <summary>
    /// Only the first touch is read, and only while its phase is Moved. The vertical delta, scaled
    /// by the shared scroll speed, is added to the scroll offset: a 10-pixel drag at speed 2 adds
    /// 20.
    /// </summary>
    private void Update ()
    {
        // enable scrolling for the scrollviews
        if(Input.touchCount > 0)
        {
            Touch touch = Input.touches[0];
            if (touch.phase == TouchPhase.Moved)
            {
                scrollPositionIrrigationChoice.y += touch.deltaPosition.y * GameData.current.scrollSpeedSrollviews;
            }
        }
	}	
    /// <summary>
    /// Nothing is drawn while the list is empty or while GameData.informationOn is true, so neither
    /// screen can be clicked then.
    /// </summary>
    private void OnGUI()
    {
        //make the shop screens
        if (irrigationList.Count > 0 && GameData.informationOn == false)
        {
            GUI.skin = myInfoSkin;
            if (!makeTheIrrigationMenue)
            {
                // areaWidht sets the list width and places the sort buttons; areaheight is used
                // here only for their vertical offset.
                float areaWidht = Screen.width * 0.75f;
                float areaheight = Screen.height * 0.6f;
                // add sort buttons to the device selection window
                if (GUI.Button(new Rect(GameData.paddingSettingsWindow + areaWidht - 3 * (GameData.buttonSmall / 1.5f + GameData.paddingSettingsWindow), (Screen.height / 2) - areaheight / 2 - Screen.height * 0.05f - GameData.paddingSettingsWindow + (GameData.buttonSmall / 3), GameData.buttonSmall / 1.5f, GameData.buttonSmall / 1.5f), GetComponent<GUI_ShopScreen>().imageSortAscending))
                {
                    GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(0);
                    // The list is passed by reference and not reassigned here, so the rows show
                    // whatever order the call leaves in irrigationList.
                    ListSpecialFunctions.SortDeviceListInDirection(irrigationList, true);
                }
                if (GUI.Button(new Rect(GameData.paddingSettingsWindow + areaWidht - 2 * (GameData.buttonSmall / 1.5f + GameData.paddingSettingsWindow), (Screen.height / 2) - areaheight / 2 - Screen.height * 0.05f - GameData.paddingSettingsWindow + (GameData.buttonSmall / 3), GameData.buttonSmall / 1.5f, GameData.buttonSmall / 1.5f), GetComponent<GUI_ShopScreen>().imageSortDescending))
                {
                    GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(0);
                    ListSpecialFunctions.SortDeviceListInDirection(irrigationList, false);
                }
                if (GUI.Button(new Rect(GameData.paddingSettingsWindow + areaWidht - 1 * (GameData.buttonSmall / 1.5f + GameData.paddingSettingsWindow), (Screen.height / 2) - areaheight / 2 - Screen.height * 0.05f - GameData.paddingSettingsWindow + (GameData.buttonSmall / 3), GameData.buttonSmall / 1.5f, GameData.buttonSmall / 1.5f), GetComponent<GUI_ShopScreen>().imageSortShuffle))
                {
                    GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(0);
                    irrigationList.Shuffle();
                }

                GUI.skin = mySkin;
                // The framed box starts 2.5 buttonSmall below the top and reaches to the bottom
                // margin; the layout area below sits one padding inside it on every side.
                GUI.Box(new Rect(GameData.paddingSettingsWindow, GameData.buttonSmall * 1.5f + GameData.buttonSmall, areaWidht, Screen.height - GameData.buttonSmall * 1.5f - GameData.buttonSmall - (2 * GameData.paddingSettingsWindow)), string.Empty);
                
                GUILayout.BeginArea(new Rect(2 * GameData.paddingSettingsWindow, GameData.buttonSmall * 1.5f + GameData.buttonSmall + GameData.paddingSettingsWindow, areaWidht - (2 * GameData.paddingSettingsWindow), Screen.height - GameData.buttonSmall * 1.5f - GameData.buttonSmall - (4 * GameData.paddingSettingsWindow)));
                scrollPositionIrrigationChoice = GUILayout.BeginScrollView(scrollPositionIrrigationChoice);
                // Lets the divider be drawn only between rows, never above the first one.
                bool firstItemRunned = false;
                for (int i = 0; i < irrigationList.Count; i++)
                {
                    
                    //line devider
                    if (firstItemRunned)
                    {
                        GUILayout.Space(GameData.buttonSmall / 4);
                        GUILayout.BeginHorizontal();
                        GUILayout.Label(GameData.dividerTexture, GameData.current.style);
                        GUILayout.EndHorizontal();
                        GUILayout.Space(GameData.buttonSmall / 4);
                    }
                    firstItemRunned = true;

                    // selection button
                    GUILayout.BeginHorizontal();
                    // The flag can turn true partway through this loop when a row's button is
                    // clicked, so the remaining rows of that same pass are drawn as plain labels.
                    if (!makeTheIrrigationMenue)
                    {
                        if (GUILayout.Button(irrigationList[i].GetComponent<Script_Device>().deviceImage, GUILayout.Width(2 * GameData.buttonSmall), GUILayout.Height(2 * GameData.buttonSmall)))
                        {
                            GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(0);

                            // Each currency is checked after subtracting the player's rebate on
                            // that amount, the same formula the Buy button later charges. If price
                            // is 1000 and the rebate returns 100, at least 900 money is needed,
                            // and harvest points are tested the same way.
                            if (GameData.current.activePlayerData.money >= (irrigationList[i].GetComponent<Script_Device>().device.price - PlayerManager.GetPlayerEkRabatt(irrigationList[i].GetComponent<Script_Device>().device.price)) && GameData.current.activePlayerData.harvestpoints >= (irrigationList[i].GetComponent<Script_Device>().device.harvestPoints - PlayerManager.GetPlayerEkRabatt(irrigationList[i].GetComponent<Script_Device>().device.harvestPoints)))
                            {
                                theChoice = i;
                                makeTheIrrigationMenue = true;
                            }
                            else
                            {
                                // Only EN and DE set a text; for any other language value, the
                                // previous messageText stays and is still shown.
                                switch (GameData.language)
                                {
                                    case Language.EN:
                                        GameData.messageText = "Sorry you don´t have enough money to buy this irrigation.";
                                        break;
                                    case Language.DE:
                                        GameData.messageText = "Du hast nicht genug Geld für diese Bewässerung.";
                                        break;
                                }
                                GameData.current.isMessage = true;
                            }
                        }
                    }
                    else
                    {
                        GUILayout.Label(irrigationList[i].GetComponent<Script_Device>().deviceImage, GUILayout.Width(2 * GameData.buttonSmall), GUILayout.Height(2 * GameData.buttonSmall));
                    }
                    GUILayout.BeginVertical();
                    switch (GameData.language)
                    {
                        case Language.EN:
                            // The "0" format rounds the power to a whole number, so 1499.6 is
                            // shown as 1500 W.
                            GUILayout.Label(irrigationList[i].GetComponent<Script_Device>().device.deviceName + " " + irrigationList[i].GetComponent<Script_Device>().device.devicePower.ToString("0") + " W", GameData.current.style);
                            break;
                        case Language.DE:
                            GUILayout.Label(irrigationList[i].GetComponent<Script_Device>().nameDE + " " + irrigationList[i].GetComponent<Script_Device>().device.devicePower.ToString("0") + " W", GameData.current.style);
                            break;
                    }
                    // The label shows the stored price and harvest points. A non-zero discount
                    // only adds a "-N% | " prefix and a different style; neither the discount nor
                    // the player rebate is subtracted in this text.
                    if (irrigationList[i].GetComponent<Script_Device>().device.discount == 0)
                    {
                        GUILayout.Label(GUIFunctions.makeShorterMoneyStringShop((float)irrigationList[i].GetComponent<Script_Device>().device.price, (float)irrigationList[i].GetComponent<Script_Device>().device.harvestPoints), GameData.current.styleNoDiscount);
                    }
                    else
                    {
                        switch (GameData.language)
                        {
                            case Language.EN:
                                GUILayout.Label("-" + irrigationList[i].GetComponent<Script_Device>().device.discount + "% | " + GUIFunctions.makeShorterMoneyStringShop((float)irrigationList[i].GetComponent<Script_Device>().device.price, (float)irrigationList[i].GetComponent<Script_Device>().device.harvestPoints), GameData.current.styleDiscount);
                                break;
                            case Language.DE:
                                GUILayout.Label("-" + irrigationList[i].GetComponent<Script_Device>().device.discount + "% | " + GUIFunctions.makeShorterMoneyStringShop((float)irrigationList[i].GetComponent<Script_Device>().device.price, (float)irrigationList[i].GetComponent<Script_Device>().device.harvestPoints), GameData.current.styleDiscount);
                                break;
                        }
                    }
                    //show manufacturer and type of device
                    if (irrigationList[i].GetComponent<Script_Device>().deviceManufacturer != DeviceManufacturer.none)
                    {
                        GUILayout.Space(GameData.buttonSmall / 4);
                        GUILayout.BeginHorizontal();
                        // The divider width is two thirds of the list area minus one button width,
                        // which keeps it beside the device image column.
                        GUILayout.Label(GetComponent<GUI_ApartmentScreen>().dividerTexture, GameData.current.style, GUILayout.Height(GameData.paddingSettingsWindow), GUILayout.Width((((areaWidht / 3) * 2) - GameData.buttonSmall)));
                        GUILayout.EndHorizontal();
                        GUILayout.BeginHorizontal();
                        GUILayout.BeginVertical();
                        GUILayout.Label(irrigationList[i].GetComponent<Script_Device>().deviceManufacturerName, GameData.current.styleWhiteLeftSmall);
                        GUILayout.EndVertical();
                        GUILayout.BeginVertical();
                        GUILayout.Label(irrigationList[i].GetComponent<Script_Device>().typeDesignation, GameData.current.styleWhiteLeftSmall);
                        GUILayout.EndVertical();
                        GUILayout.BeginVertical();
                        GUILayout.Label(irrigationList[i].GetComponent<Script_Device>().typeAdditive, GameData.current.styleWhiteLeftSmall);
                        GUILayout.EndVertical();
                        GUILayout.EndHorizontal();
                        GUILayout.Space(GameData.paddingSettingsWindow);
                        GUILayout.BeginHorizontal();
                        if (irrigationList[i].GetComponent<Script_Device>().Logo != null)
                        {
                            GUILayout.BeginVertical();
                            // The logo becomes a link button only when a URL is set and linkLogo
                            // is on; otherwise it is drawn as a plain image.
                            if (irrigationList[i].GetComponent<Script_Device>().URL != string.Empty && irrigationList[i].GetComponent<Script_Device>().linkLogo == true)
                            {
                                if (GUILayout.Button(irrigationList[i].GetComponent<Script_Device>().Logo, GameData.current.style, GUILayout.Height((GameData.buttonSmall / 2))))
                                {
                                    Application.OpenURL(irrigationList[i].GetComponent<Script_Device>().URL);
                                }
                            }
                            else
                            {
                                GUILayout.Label(irrigationList[i].GetComponent<Script_Device>().Logo, GameData.current.style, GUILayout.Height((GameData.buttonSmall / 2)));
                            }
                            GUILayout.EndVertical();
                        }
                        if (irrigationList[i].GetComponent<Script_Device>().showToProductButton)
                        {
                            GUILayout.BeginVertical();
                            // The outer check already requires showToProductButton, so here
                            // productURL decides: with an empty URL the vertical group stays empty
                            // and no button appears.
                            if (irrigationList[i].GetComponent<Script_Device>().productURL != string.Empty && irrigationList[i].GetComponent<Script_Device>().showToProductButton == true)
                            {
                                if (GUILayout.Button(GetComponent<GUI_RoomScreen>().informationButtonOff, GameData.current.style, GUILayout.Height((GameData.buttonSmall / 2))))
                                {
                                    Application.OpenURL(irrigationList[i].GetComponent<Script_Device>().productURL);
                                }
                            }
                            GUILayout.EndVertical();
                        }
                        GUILayout.EndHorizontal();
                        GUILayout.Space(GameData.paddingSettingsWindow);
                        GUILayout.BeginHorizontal();
                        GUILayout.Label(GetComponent<GUI_ApartmentScreen>().dividerTexture, GameData.current.style, GUILayout.Height(GameData.paddingSettingsWindow), GUILayout.Width((((areaWidht / 3) * 2) - GameData.buttonSmall)));
                        GUILayout.EndHorizontal();
                    }
                    GUILayout.Space(GameData.paddingSettingsWindow);
                    switch (GameData.language)
                    {
                        case Language.EN:
                            GUILayout.BeginHorizontal();
                            GUILayout.Label(irrigationList[i].GetComponent<Script_Device>().description, GameData.current.styleWhiteLeftSmall);
                            GUILayout.EndHorizontal();
                            break;
                        case Language.DE:
                            GUILayout.BeginHorizontal();
                            GUILayout.Label(irrigationList[i].GetComponent<Script_Device>().descriptionDE, GameData.current.styleWhiteLeftSmall);
                            GUILayout.EndHorizontal();
                            break;
                    }
                    GUILayout.EndVertical();
                    GUILayout.EndHorizontal();
                    GUILayout.Space(GameData.buttonSmall / 4);
                    GUILayout.BeginHorizontal();
                    // Each stat pair is an icon of buttonSmall square followed by its value: stock
                    // in litres and intensity in ml/h, both rounded to whole numbers.
                    GUILayout.BeginVertical(GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall));
                    GUILayout.Label(waterStockImage, GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall));
                    GUILayout.EndVertical();
                    GUILayout.BeginVertical();
                    GUILayout.Label(irrigationList[i].GetComponent<Script_Device>().device.waterSupply.maximalWaterStock.ToString("0") + " l");
                    GUILayout.EndVertical();
                    GUILayout.BeginVertical(GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall));
                    GUILayout.Label(waterIntensityImage, GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall));
                    GUILayout.EndVertical();
                    GUILayout.BeginVertical();
                    GUILayout.Label(irrigationList[i].GetComponent<Script_Device>().device.irrigationSettings.WaterIntensity.ToString("0") + " ml/h");
                    GUILayout.EndVertical();
                    GUILayout.EndHorizontal();
                }
                GUILayout.EndScrollView();
                GUILayout.EndArea();
            }
            // make the alert message screen to confirm the buy
            else
            {
                //draw the confirmation window
                GUI.skin = mySkin;
                // The dialog is centred at half the screen width and a quarter of its height; the
                // frame box extends one padding beyond it horizontally and two paddings vertically
                // on each side.
                float areaWidht = Screen.width / 2;
                float areaheight = Screen.height / 4;
                Rect areaBoarder = new Rect((Screen.width / 2) - (areaWidht / 2) - GameData.paddingSettingsWindow, (Screen.height / 2) - (areaheight / 2) - (2 * GameData.paddingSettingsWindow), areaWidht + (2 * GameData.paddingSettingsWindow), areaheight + (4 * GameData.paddingSettingsWindow));
                GUI.Box(areaBoarder, string.Empty);
                Rect area = new Rect((Screen.width / 2) - (areaWidht / 2), (Screen.height / 2) - (areaheight / 2), areaWidht, areaheight);
                GUILayout.BeginArea(area);
                GUILayout.BeginHorizontal();
                string uniText = string.Empty;
                switch (GameData.language)
                {
                    case Language.EN:
                        uniText = "Buy";
                        break;
                    case Language.DE:
                        uniText = "Kaufen";
                        break;
                }
                GUILayout.BeginVertical();
                // GUI.Button with a fixed Rect inside BeginArea uses area-relative coordinates, so
                // Buy fills the left half and Break the right half, each areaWidht/2 minus two
                // paddings wide.
                if (GUI.Button(new Rect(GameData.paddingSettingsWindow, 0, (areaWidht / 2) - (2 * GameData.paddingSettingsWindow), areaheight), uniText))
                {
                    GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(2);
                    // The same rebated amounts tested at selection are subtracted here; theChoice
                    // still names the same device because the list cannot be reordered while this
                    // window is open.
                    GameData.current.activePlayerData.money -= (irrigationList[theChoice].GetComponent<Script_Device>().device.price - PlayerManager.GetPlayerEkRabatt(irrigationList[theChoice].GetComponent<Script_Device>().device.price));
                    GameData.current.activePlayerData.harvestpoints -= (irrigationList[theChoice].GetComponent<Script_Device>().device.harvestPoints - PlayerManager.GetPlayerEkRabatt(irrigationList[theChoice].GetComponent<Script_Device>().device.harvestPoints));
                    // make the message string for the player
                    string purchaseStatString = string.Empty;
                    // The bonus line is added to the purchase message only when this call returns
                    // true.
                    if (PlayerManager.SetPlayerEinkaufStat(0.01f) == true)
                    {
                        switch (GameData.language)
                        {
                            case Language.EN:
                                purchaseStatString = "You get + 0.01 Purchase.";
                                break;
                            case Language.DE:
                                purchaseStatString = "Du bekommst +0.01 Einkauf";
                                break;
                        }
                    }
                    // The deep copy keeps the inventory entry separate from the shop's device, so
                    // changing its prices below leaves the shop listing untouched.
                    Device copyDeviec = DeviceManager.DeepCopyDevice(irrigationList[theChoice].GetComponent<Script_Device>().device);
                    
                    // Both values are quartered and rounded with Mathf.RoundToInt, which rounds
                    // halves to the even number: a price of 1000 becomes 250, and harvest points
                    // of 10 become round(2.5) = 2.
                    copyDeviec.price = Mathf.RoundToInt(copyDeviec.price / 4f);
                    copyDeviec.harvestPoints = Mathf.RoundToInt(copyDeviec.harvestPoints / 4f);
                    GameData.current.activePlayerData.inventory.irrigation.Add(copyDeviec);
                    switch (GameData.language)
                    {
                        case Language.EN:
                            GameData.messageText = "Now its your's." + purchaseStatString;
                            break;
                        case Language.DE:
                            GameData.messageText = "Die Bewässerung ist Dein." + purchaseStatString;
                            break;
                    }
                    GameData.current.isMessage = true;
                    // Returns to the list on the next OnGUI pass, and the message flag is already
                    // set so the purchase text is shown.
                    makeTheIrrigationMenue = false;
                }
                GUILayout.EndVertical();
                switch (GameData.language)
                {
                    case Language.EN:
                        uniText = "Break";
                        break;
                    case Language.DE:
                        uniText = "Abbruch";
                        break;
                }
                GUILayout.BeginVertical();
                if (GUI.Button(new Rect(GameData.paddingSettingsWindow + areaWidht / 2, 0, (areaWidht / 2) - (2 * GameData.paddingSettingsWindow), areaheight), uniText))
                {
                    // Closes the dialog without touching money, harvest points or inventory.
                    GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(3);
                    makeTheIrrigationMenue = false;
                }
                GUILayout.EndVertical();
                GUILayout.EndHorizontal();
                GUILayout.EndArea();
            }
        }
    }
}
