/*
 * Shows a scrolling shop list of water-supply devices with Unity's immediate-mode GUI and runs a
 * two-step purchase: clicking an affordable device opens a confirmation panel, and confirming
 * deducts money and harvest points and adds a quarter-priced copy of the device to the player's
 * inventory. Awake fills the list from objects tagged "Supply" whose device is flagged for the
 * shop, unless the list already has entries. OnGUI switches between the list and the confirmation
 * panel on makeTheWaterSupplyMenue, and theChoice carries the clicked index from one to the other.
 * Update feeds touch drags into the same scroll offset that the list's scroll view uses.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;


public class GUI_WaterSupplyChoice_Shop : MonoBehaviour {
    [Header("Required - GFX")]
    public GUISkin mySkin;
    /// <summary>
    /// The info skin is used only for the three sort buttons; the list and the confirmation panel
    /// are drawn with mySkin.
    /// </summary>
    public GUISkin myInfoSkin;
    /// <summary>
    /// The scroll offset below is written both by GUILayout.BeginScrollView in OnGUI and by touch
    /// dragging in Update, so both kinds of input move the same view.
    /// </summary>
    [Header("Required - Game Data")]
    private Vector2 scrollPositionWaterSupplyChoice;
    /// <summary>
    /// The order of this list is the display order, and theChoice indexes into it; the sort and
    /// shuffle buttons reorder it in place.
    /// </summary>
    public List<GameObject> watersupplyList;
    /// <summary>
    /// While true, OnGUI draws the confirmation panel instead of the device list.
    /// </summary>
    bool makeTheWaterSupplyMenue = false;
    /// <summary>
    /// theChoice is set only when an affordable device is clicked. The sort buttons are not drawn
    /// while the panel is open, so they cannot reorder the list under this index before Buy is
    /// pressed.
    /// </summary>
    int theChoice = 0;

    void OnDisable () {
        // Clearing the flag here means that re-enabling the component shows the list again rather
        // than a confirmation left open earlier.
        makeTheWaterSupplyMenue = false;
    }

	// Use this for initialization
	void Awake () {
        // The list is filled only when it is empty, so a list assigned in the Inspector is kept as
        // it is and is not sorted by name.
        if (this.watersupplyList.Count == 0) {
            GameObject[] devices = GameObject.FindGameObjectsWithTag("Supply");
            foreach (GameObject go in devices) {
                // Every object tagged "Supply" must carry a Script_Device, because its device is
                // read here without a null check.
                if (go.GetComponent<Script_Device>().device.displayedInTheShop) {
                    this.watersupplyList.Add(go);
                }
            }
            // OrderBy builds a new list sorted by GameObject name, which replaces the field.
            watersupplyList = watersupplyList.OrderBy(tile => tile.name).ToList();
        }
    }

    // Update is called once per frame
    void Update() {
        // Only the first touch scrolls. On each Moved frame its vertical delta, scaled by
        // scrollSpeedSrollviews, is added to the offset; for example a delta of 10 at speed 2
        // moves the view by 20.
        if (Input.touchCount > 0) {
            Touch touch = Input.touches[0];
            if (touch.phase == TouchPhase.Moved) {
                this.scrollPositionWaterSupplyChoice.y += touch.deltaPosition.y * GameData.current.scrollSpeedSrollviews;
            }
        }
    }

    void OnGUI() {
        // Nothing is drawn while the list is empty or while GameData.informationOn is set.
        if (watersupplyList.Count > 0 && !GameData.informationOn) {

            GUI.skin = myInfoSkin;
            if (!makeTheWaterSupplyMenue) {

                // These sizes only position the sort buttons and the divider widths. On a
                // 1920x1080 screen they give 1440 and 648.
                float myWidth = Screen.width * 0.75f;
                float heigth = Screen.height * 0.6f;
                // The three sort buttons are squares of side buttonSmall/1.5, stepped leftward
                // from the right edge by 3, 2 and 1 times (side + padding). With buttonSmall 90
                // and padding 10 on 1920x1080, the side is 60 and the step is 70, so Ascending
                // sits at x = 10 + 1440 − 210 = 1240 and y = 540 − 324 − 54 − 10 + 30 = 182.
                if (GUI.Button(new Rect(GameData.paddingSettingsWindow + myWidth - 3 * (GameData.buttonSmall / 1.5f + GameData.paddingSettingsWindow), (Screen.height / 2) - heigth / 2 - Screen.height * 0.05f - GameData.paddingSettingsWindow + GameData.buttonSmall / 3, GameData.buttonSmall / 1.5f, GameData.buttonSmall / 1.5f), this.gameObject.GetComponent<GUI_ShopScreen>().imageSortAscending)) {
                    GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(0);
                    // Passing true sorts ascending and false sorts descending. The list is
                    // reordered in place, so the row indices change on the next frame.
                    ListSpecialFunctions.SortDeviceListInDirection(this.watersupplyList, true);
                }
                if (GUI.Button(new Rect(GameData.paddingSettingsWindow + myWidth - 2 * (GameData.buttonSmall / 1.5f + GameData.paddingSettingsWindow), (Screen.height / 2) - heigth / 2 - Screen.height * 0.05f - GameData.paddingSettingsWindow + GameData.buttonSmall / 3, GameData.buttonSmall / 1.5f, GameData.buttonSmall / 1.5f), this.gameObject.GetComponent<GUI_ShopScreen>().imageSortDescending)) {
                    GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(0);
                    ListSpecialFunctions.SortDeviceListInDirection(this.watersupplyList, false);
                }
                if (GUI.Button(new Rect(GameData.paddingSettingsWindow + myWidth - 1 * (GameData.buttonSmall / 1.5f + GameData.paddingSettingsWindow), (Screen.height / 2) - heigth / 2 - Screen.height * 0.05f - GameData.paddingSettingsWindow + GameData.buttonSmall / 3, GameData.buttonSmall / 1.5f, GameData.buttonSmall / 1.5f), this.gameObject.GetComponent<GUI_ShopScreen>().imageSortShuffle)) {
                    GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(0);
                    this.watersupplyList.Shuffle();
                }
                GUI.skin = mySkin;

                // The background box starts 2.5 × buttonSmall from the top and reaches down to two
                // paddings above the bottom edge. The layout area below is inset by one padding on
                // each side inside it.
                GUI.Box(new Rect(GameData.paddingSettingsWindow, GameData.buttonSmall * 1.5f + GameData.buttonSmall, myWidth, Screen.height - GameData.buttonSmall * 1.5f - GameData.buttonSmall - 2 * GameData.paddingSettingsWindow), string.Empty);
                GUILayout.BeginArea(new Rect(2 * GameData.paddingSettingsWindow, GameData.buttonSmall * 1.5f + GameData.buttonSmall + GameData.paddingSettingsWindow, myWidth - 2 * GameData.paddingSettingsWindow, Screen.height - GameData.buttonSmall * 1.5f - GameData.buttonSmall - 4 * GameData.paddingSettingsWindow));

                // BeginScrollView returns the updated offset, and storing it back keeps scrollbar
                // and wheel scrolling in step with the touch scrolling in Update.
                this.scrollPositionWaterSupplyChoice = GUILayout.BeginScrollView(this.scrollPositionWaterSupplyChoice);
                for (int i = 0; i < this.watersupplyList.Count; i++) {
                    // A divider with spacing is drawn between entries but not above the first one.
                    if (i > 0) {
                        GUILayout.Space(GameData.buttonSmall / 4);
                        GUILayout.BeginHorizontal();
                        GUILayout.Label(GameData.dividerTexture, GameData.current.style);
                        GUILayout.EndHorizontal();
                        GUILayout.Space(GameData.buttonSmall / 4);
                    }
                    GUILayout.BeginHorizontal();


                    // A click sets the flag partway through the loop, so for the rest of that
                    // frame the remaining rows show their image as a plain label instead of a
                    // button.
                    if (!makeTheWaterSupplyMenue) {
                        if (GUILayout.Button(watersupplyList[i].GetComponent<Script_Device>().deviceImage, GUILayout.Width(2 * GameData.buttonSmall), GUILayout.Height(2 * GameData.buttonSmall))) {
                            GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(0);
                            // The player must be able to cover both currencies. Each required
                            // amount is the listed value minus GetPlayerEkRabatt of that value,
                            // and the same expression is charged on Buy.
                            if (GameData.current.activePlayerData.money >= watersupplyList[i].GetComponent<Script_Device>().device.price - PlayerManager.GetPlayerEkRabatt(watersupplyList[i].GetComponent<Script_Device>().device.price) && GameData.current.activePlayerData.harvestpoints >= watersupplyList[i].GetComponent<Script_Device>().device.harvestPoints - PlayerManager.GetPlayerEkRabatt(watersupplyList[i].GetComponent<Script_Device>().device.harvestPoints)) {
                                this.theChoice = i;
                                makeTheWaterSupplyMenue = true;
                            } else {
                                // Only English and German set a text. For any other language
                                // messageText keeps its old value, but the message is still
                                // raised.
                                switch (GameData.language) {
                                    case Language.EN:
                                        GameData.messageText = "Sorry, you don´t have enough money to buy this water supply.";
                                        break;
                                    case Language.DE:
                                        GameData.messageText = "Du hast nicht genug Geld für diese Wasser-Versorgung.";
                                        break;
                                }
                                GameData.current.isMessage = true;
                            }
                        }
                    } else {
                        GUILayout.Label(watersupplyList[i].GetComponent<Script_Device>().deviceImage, GUILayout.Width(2 * GameData.buttonSmall), GUILayout.Height(2 * GameData.buttonSmall));
                    }
                    GUILayout.BeginVertical();
                    switch (GameData.language) {
                        case Language.EN:
                            // maximalWaterStock is formatted with "0", so it is rounded to a whole
                            // number; for example 1499.6 is shown as "1500 l".
                            GUILayout.Label((watersupplyList[i].GetComponent<Script_Device>().device.deviceName + " " + watersupplyList[i].GetComponent<Script_Device>().device.waterSupply.maximalWaterStock.ToString("0") + " l"), GameData.current.style);
                            break;
                        case Language.DE:
                            GUILayout.Label((watersupplyList[i].GetComponent<Script_Device>().nameDE + " " + watersupplyList[i].GetComponent<Script_Device>().device.waterSupply.maximalWaterStock.ToString("0") + " l"), GameData.current.style);
                            break;
                    }
                    // With a discount of 0 the price is shown in the no-discount style. Otherwise
                    // the price is prefixed with "-N% | " and shown in the discount style.
                    if (watersupplyList[i].GetComponent<Script_Device>().device.discount == 0) {
                        GUILayout.Label(GUIFunctions.makeShorterMoneyStringShop(watersupplyList[i].GetComponent<Script_Device>().device.price, watersupplyList[i].GetComponent<Script_Device>().device.harvestPoints), GameData.current.styleNoDiscount);
                    } else {
                        switch (GameData.language) {
                            case Language.EN:
                                GUILayout.Label("-" + watersupplyList[i].GetComponent<Script_Device>().device.discount + "% | " + GUIFunctions.makeShorterMoneyStringShop(watersupplyList[i].GetComponent<Script_Device>().device.price, watersupplyList[i].GetComponent<Script_Device>().device.harvestPoints), GameData.current.styleDiscount);
                                break;
                            case Language.DE:
                                GUILayout.Label("-" + watersupplyList[i].GetComponent<Script_Device>().device.discount + "% | " + GUIFunctions.makeShorterMoneyStringShop(watersupplyList[i].GetComponent<Script_Device>().device.price, watersupplyList[i].GetComponent<Script_Device>().device.harvestPoints), GameData.current.styleDiscount);
                                break;
                        }
                    }
                    // The manufacturer block, with its dividers, name columns, logo and product
                    // link, is drawn only for devices whose manufacturer is not none.
                    if (watersupplyList[i].GetComponent<Script_Device>().deviceManufacturer != DeviceManufacturer.none) {


                        GUILayout.Space(GameData.buttonSmall / 4);
                        GUILayout.BeginHorizontal();
                        // The divider is two thirds of the list width minus buttonSmall, for
                        // example 960 − 90 = 870 at 1920 wide. The texture is taken from a
                        // GUI_ApartmentScreen, which must sit on this same GameObject.
                        GUILayout.Label(GetComponent<GUI_ApartmentScreen>().dividerTexture, GameData.current.style, GUILayout.Height(GameData.paddingSettingsWindow), GUILayout.Width((myWidth / 3) * 2 - GameData.buttonSmall));
                        GUILayout.EndHorizontal();


                        // Manufacturer name, type designation and type additive are placed side by
                        // side, each in its own vertical group.
                        GUILayout.BeginHorizontal();
                        GUILayout.BeginVertical();
                        GUILayout.Label(watersupplyList[i].GetComponent<Script_Device>().deviceManufacturerName, GameData.current.styleWhiteLeftSmall);
                        GUILayout.EndVertical();
                        GUILayout.BeginVertical();
                        GUILayout.Label(watersupplyList[i].GetComponent<Script_Device>().typeDesignation, GameData.current.styleWhiteLeftSmall);
                        GUILayout.EndVertical();
                        GUILayout.BeginVertical();
                        GUILayout.Label(watersupplyList[i].GetComponent<Script_Device>().typeAdditive, GameData.current.styleWhiteLeftSmall);
                        GUILayout.EndVertical();
                        GUILayout.EndHorizontal();



                        GUILayout.Space(GameData.paddingSettingsWindow);
                        GUILayout.BeginHorizontal();
                        // The logo opens URL only when URL is non-empty and linkLogo is set;
                        // otherwise it is drawn as a plain label.
                        if (watersupplyList[i].GetComponent<Script_Device>().Logo != null) {
                            GUILayout.BeginVertical();
                            if (watersupplyList[i].GetComponent<Script_Device>().URL != string.Empty && watersupplyList[i].GetComponent<Script_Device>().linkLogo) {
                                if (GUILayout.Button(watersupplyList[i].GetComponent<Script_Device>().Logo, GameData.current.style, GUILayout.Height(GameData.buttonSmall / 2))) {
                                    Application.OpenURL(watersupplyList[i].GetComponent<Script_Device>().URL);
                                }
                            } else {
                                GUILayout.Label(watersupplyList[i].GetComponent<Script_Device>().Logo, GameData.current.style, GUILayout.Height(GameData.buttonSmall / 2));
                            }
                            GUILayout.EndVertical();
                        }
                        // The product button reuses the informationButtonOff texture from a
                        // GUI_RoomScreen on this GameObject and opens productURL. When productURL
                        // is empty, only an empty column is drawn.
                        if (watersupplyList[i].GetComponent<Script_Device>().showToProductButton) {
                            GUILayout.BeginVertical();
                            if (watersupplyList[i].GetComponent<Script_Device>().productURL != string.Empty && watersupplyList[i].GetComponent<Script_Device>().showToProductButton) {
                                if (GUILayout.Button(GetComponent<GUI_RoomScreen>().informationButtonOff, GameData.current.style, GUILayout.Height(GameData.buttonSmall / 2))) {
                                    Application.OpenURL(watersupplyList[i].GetComponent<Script_Device>().productURL);
                                }
                            }
                            GUILayout.EndVertical();
                        }
                        GUILayout.EndHorizontal();
                        GUILayout.Space(GameData.paddingSettingsWindow);
                        GUILayout.BeginHorizontal();
                        GUILayout.Label(GetComponent<GUI_ApartmentScreen>().dividerTexture, GameData.current.style, GUILayout.Height(GameData.paddingSettingsWindow), GUILayout.Width((myWidth / 3) * 2 - GameData.buttonSmall));
                        GUILayout.EndHorizontal();
                    }

                    // The description comes from description or descriptionDE according to the
                    // current language.
                    GUILayout.Space(GameData.paddingSettingsWindow);
                    switch (GameData.language) {
                        case Language.EN:
                            GUILayout.BeginHorizontal();
                            GUILayout.Label(watersupplyList[i].GetComponent<Script_Device>().description, GameData.current.styleWhiteLeftSmall);
                            GUILayout.EndHorizontal();
                            break;
                        case Language.DE:
                            GUILayout.BeginHorizontal();
                            GUILayout.Label(watersupplyList[i].GetComponent<Script_Device>().descriptionDE, GameData.current.styleWhiteLeftSmall);
                            GUILayout.EndHorizontal();
                            break;
                    }
                    GUILayout.EndVertical();
                    GUILayout.EndHorizontal();
                }
                // Each Begin call in this method must be matched by its End call in the same
                // frame, or GUILayout reports mismatched groups.
                GUILayout.EndScrollView();

                GUILayout.EndArea();
            } else {
                // Confirmation mode: the list is not drawn, so no other device can be picked until
                // Buy or Break clears the flag.
                GUI.skin = mySkin;

                // The panel is half the screen wide and a quarter high, centred on the screen. On
                // 1920x1080 that gives 960x270 with its corner at (480, 405).
                float myWidthBuyMenue = Screen.width / 2;
                float myHeight = Screen.height / 4;
                float startX = (Screen.width / 2) - (myWidthBuyMenue / 2);
                float startY = (Screen.height / 2) - (myHeight / 2);

                // The backing box reaches one padding beyond the panel on the left and right and
                // two paddings beyond it on the top and bottom.
                GUI.Box(new Rect(startX - GameData.paddingSettingsWindow, startY - 2 * GameData.paddingSettingsWindow, myWidthBuyMenue + 2 * GameData.paddingSettingsWindow, myHeight + 4 * GameData.paddingSettingsWindow), string.Empty);
                Rect myRect = new Rect(startX, startY, myWidthBuyMenue, myHeight);
                GUILayout.BeginArea(myRect);

                GUILayout.BeginHorizontal();
                string buttonText = string.Empty;
                switch (GameData.language) {
                    case Language.EN:
                        buttonText = "Buy";
                        break;
                    case Language.DE:
                        buttonText = "Kaufen";
                        break;
                }
                // GUI.Button rectangles inside a GUILayout area are relative to the area's corner.
                // With a 960 width and padding 10, Buy covers x 10 to 470 and Break covers x 490
                // to 950.
                GUILayout.BeginVertical();
                if (GUI.Button(new Rect(GameData.paddingSettingsWindow, 0, myWidthBuyMenue / 2 - 2 * GameData.paddingSettingsWindow, myHeight), buttonText)) {
                    GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(2);
                    // The same amounts that were checked when the device was picked are deducted
                    // here; affordability is not checked again at this point.
                    GameData.current.activePlayerData.money -= watersupplyList[theChoice].GetComponent<Script_Device>().device.price - PlayerManager.GetPlayerEkRabatt(watersupplyList[theChoice].GetComponent<Script_Device>().device.price);
                    GameData.current.activePlayerData.harvestpoints -= watersupplyList[theChoice].GetComponent<Script_Device>().device.harvestPoints - PlayerManager.GetPlayerEkRabatt(watersupplyList[theChoice].GetComponent<Script_Device>().device.harvestPoints);
                    string showEinkaufStatInfo = string.Empty;
                    // The "+0.01" note is added to the message only when SetPlayerEinkaufStat
                    // returns true.
                    if (PlayerManager.SetPlayerEinkaufStat(0.01f)) {
                        switch (GameData.language) {
                            case Language.DE:
                                showEinkaufStatInfo = "Du bekommst +0.01 Einkauf";
                                break;
                            default:
                                showEinkaufStatInfo = "You get + 0.01 Purchase.";
                                break;
                        }
                    }
                    // The inventory receives a deep copy, so changing its price leaves the shop's
                    // device unchanged. The copy's price and harvest points are quartered and
                    // rounded, for example 250 / 4 = 62.5, which Mathf.RoundToInt rounds to the
                    // even value 62.
                    Device myDevice = DeviceManager.DeepCopyDevice(watersupplyList[theChoice].GetComponent<Script_Device>().device);
                    myDevice.price = Mathf.RoundToInt(myDevice.price / 4f);
                    myDevice.harvestPoints = Mathf.RoundToInt(myDevice.harvestPoints / 4f);

                    // The quartered copy is appended to the player's water-supply inventory.
                    GameData.current.activePlayerData.inventory.watersupply.Add(myDevice);
                    switch (GameData.language) {
                        case Language.EN:
                            GameData.messageText = "Now the water supply is yours." + showEinkaufStatInfo;
                            break;
                        case Language.DE:
                            GameData.messageText = "Nun ist die Wasserversorgung gesichert." + showEinkaufStatInfo;
                            break;
                    }
                    GameData.current.isMessage = true;


                    // Clearing the flag returns to the list on the next OnGUI pass.
                    makeTheWaterSupplyMenue = false;
                }
                GUILayout.EndVertical();

                // buttonText is reused for the second button's label.
                switch (GameData.language) {
                    case Language.EN:
                        buttonText = "Break";
                        break;
                    case Language.DE:
                        buttonText = "Abbruch";
                        break;
                }
                // Break plays a different sound and only closes the panel; no money or inventory
                // changes.
                GUILayout.BeginVertical();
                if (GUI.Button(new Rect(GameData.paddingSettingsWindow + myWidthBuyMenue / 2, 0, myWidthBuyMenue / 2 - 2 * GameData.paddingSettingsWindow, myHeight), buttonText)) {
                    GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(3);
                    makeTheWaterSupplyMenue = false;
                }
                GUILayout.EndVertical();
                GUILayout.EndHorizontal();


                // EndArea closes the area opened with myRect; the Begin and End calls in this
                // branch must stay paired.
                GUILayout.EndArea();
            }
        }
    }
}
