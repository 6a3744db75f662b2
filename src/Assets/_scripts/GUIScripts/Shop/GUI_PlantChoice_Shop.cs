/*
 * Draws an immediate-mode GUI shop that lists plant prefabs and lets the player buy seeds. Awake
 * fills plantList from the scene, and Update lets a touch drag move the same scroll position that
 * OnGUI's scroll view uses. OnGUI has two modes, switched by makeThePlantMenue. In list mode it
 * draws type-filter toggles, sort buttons and one stat block per matching plant; clicking an
 * affordable plant's image stores its index in theChoice and switches modes. In dialog mode it
 * draws Buy and Break buttons. Buy charges the player, adds a reduced-price deep copy of the plant
 * to the inventory and returns to the list. OnDisable resets the mode.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class GUI_PlantChoice_Shop : MonoBehaviour {

    [Header("Required - GFX")]
    public GUISkin mySkin;
    public GUISkin myInfoSkin;

    [Header("Images Infoscreen-Plant")]
    public Texture2D growTimeImage;
    public Texture2D dryTimeImage;
    public Texture2D harvestmassImage;
    public Texture2D substanceShareImage;
    public Texture2D diseaseImage;
    public Texture2D strengthImage;

    public Texture2D waterImage;
    public Texture2D humidityImage;
    public Texture2D lightImage;
    public Texture2D temperatureImage;

    /// <summary>
    /// Light-type icons picked per plant from lightTypeGrow and lightTypeButt; the five LightType
    /// cases map one-to-one onto these fields.
    /// </summary>
    public Texture2D DaylightIconOff;
    public Texture2D growIconOff;
    public Texture2D budIconOff;
    public Texture2D uvIconOff;
    public Texture2D irIconOff;

    [Header("The Plant-Filter")]
    public Texture2D hempIconOff;
    public Texture2D mushroomIconOff;
    public Texture2D poppyIconOff;


    [Header("Required - Game Data")]
    private Vector2 scrollPositionPlantChoice;
    /// <summary>
    /// When this list is already filled in the Inspector, Awake leaves it untouched, including its
    /// order.
    /// </summary>
    public List<GameObject> plantList;
    /// <summary>
    /// false shows the plant list, true shows the Buy/Break dialog for plantList[theChoice].
    /// </summary>
    private bool makeThePlantMenue = false;
    /// <summary>
    /// Index into the full plantList, not into the filtered entries; it is only set when the
    /// affordability check passes.
    /// </summary>
    private int theChoice;
    /// <summary>
    /// Scratch texture reused for both light icons; a light type matching none of the five cases
    /// leaves the previous icon in place.
    /// </summary>
    private Texture2D toggleTex;

    //PlantType
    private bool isHemp = true;
    /// <summary>
    /// At most one of the three type flags is true after any click. Clicking the active one turns
    /// it off, which leaves none true and the list empty.
    /// </summary>
    private bool isMushroom = false;
    private bool isPoppy = false;

    /// <summary>
    /// Cleared by OnDisable together with the mode flag.
    /// </summary>
    public bool isUpdate = false;


    /// <summary>
    /// Closing the panel discards a pending purchase, so the next time it opens it shows the list
    /// rather than the dialog.
    /// </summary>
    void OnDisable () {
        makeThePlantMenue = false;
        isUpdate = false;
    }

    void Awake () {
        // Only scans the scene when nothing was assigned, so Inspector order wins over the name
        // sort below.
        if (plantList.Count == 0) {
            // FindGameObjectsWithTag returns active objects only, so plants inactive at Awake are
            // not listed. Every tagged object must carry Script_Plant, otherwise the plant lookup
            // throws.
            foreach (GameObject pl in GameObject.FindGameObjectsWithTag("Plant")) {
                if (pl.GetComponent<Script_Plant>().plant.displayedInTheShop) {
                    plantList.Add(pl);
                }
            }
            // Initial order is alphabetical by GameObject name; the sort and shuffle buttons can
            // reorder it later.
            plantList = plantList.OrderBy(tile => tile.name).ToList();
        }
    }

    /// <summary>
    /// Touch scrolling for the list: only the first touch counts, and only while it is moving. For
    /// example, a deltaPosition.y of 10 px with scrollSpeedSrollviews 2 adds 20 to the scroll y.
    /// </summary>
    void Update () {
        if (Input.touchCount > 0) {
            Touch touch0 = Input.touches[0];

            if (touch0.phase == TouchPhase.Moved) {
                scrollPositionPlantChoice.y += touch0.deltaPosition.y * GameData.current.scrollSpeedSrollviews;
            }
        }
    }

    void OnGUI () {
        // Draws nothing while the list is empty or while the information overlay is on.
        if (plantList.Count > 0 && GameData.informationOn == false) {
            GUI.skin = myInfoSkin;
            if (makeThePlantMenue == false) {

                // The box is 75% of screen width and 60% of height, e.g. 1440 x 648 on 1920x1080.
                // The header row y is 540 - 324 - 54 - padding, i.e. 162 minus padding.
                float myBoxWidth = Screen.width * 0.75f;
                float myBoxHeight = Screen.height * 0.6f;

                // The type of the plants
                if (GUI.Button(new Rect(GameData.paddingSettingsWindow, Screen.height / 2 - myBoxHeight / 2 - Screen.height * 0.05f - GameData.paddingSettingsWindow, GameData.buttonSmall, GameData.buttonSmall), hempIconOff)) {
                    isHemp = !isHemp;
                    isMushroom = false;
                    isPoppy = false;
                    makeThePlantMenue = false;
                }
                if (isHemp) {
                    // The frame is offset 3 px right to sit over the hemp button as the selection
                    // marker.
                    GUI.Label(new Rect(GameData.paddingSettingsWindow + 3, Screen.height / 2 - myBoxHeight / 2 - Screen.height * 0.05f - GameData.paddingSettingsWindow, GameData.buttonSmall, GameData.buttonSmall), GameData.ButtonFrameRound_green);
                }
                if (isMushroom) {
                    // Screen.width / 5 / 2 is integer division; at 1920 wide the mushroom column
                    // starts 192 px after the padding.
                    GUI.Label(new Rect(GameData.paddingSettingsWindow + Screen.width / 5 / 2 + 3, Screen.height / 2 - myBoxHeight / 2 - Screen.height * 0.05f - GameData.paddingSettingsWindow, GameData.buttonSmall, GameData.buttonSmall), GameData.ButtonFrameRound_green);
                }
                if (GUI.Button(new Rect(GameData.paddingSettingsWindow + Screen.width / 5 / 2, Screen.height / 2 - myBoxHeight / 2 - Screen.height * 0.05f - GameData.paddingSettingsWindow, GameData.buttonSmall, GameData.buttonSmall), mushroomIconOff)) {
                    isMushroom = !isMushroom;
                    isHemp = false;
                    isPoppy = false;
                    makeThePlantMenue = false;
                }
                // The poppy button sits one more step right: 2 * (1920 / 5) / 2 = 384 px at 1920
                // wide.
                if (GUI.Button(new Rect(GameData.paddingSettingsWindow + 2 * (Screen.width / 5) / 2, Screen.height / 2 - myBoxHeight / 2 - Screen.height * 0.05f - GameData.paddingSettingsWindow, GameData.buttonSmall, GameData.buttonSmall), poppyIconOff)) {
                    isPoppy = !isPoppy;
                    isHemp = false;
                    isMushroom = false;
                    makeThePlantMenue = false;
                }
                if (isPoppy) {
                    GUI.Label(new Rect(GameData.paddingSettingsWindow + 2 * (Screen.width / 5) / 2 + 3, Screen.height / 2 - myBoxHeight / 2 - Screen.height * 0.05f - GameData.paddingSettingsWindow, GameData.buttonSmall, GameData.buttonSmall), GameData.ButtonFrameRound_green);
                }

                // Sortierung
                if (GUI.Button(new Rect(GameData.paddingSettingsWindow + myBoxWidth - (3 * ((GameData.buttonSmall / 1.5f) + GameData.paddingSettingsWindow)), Screen.height / 2 - myBoxHeight / 2 - Screen.height * 0.05f - GameData.paddingSettingsWindow + GameData.buttonSmall / 3, GameData.buttonSmall / 1.5f, GameData.buttonSmall / 1.5f), gameObject.GetComponent<GUI_ShopScreen>().imageSortAscending)) {
                    // Effect index 0 is used for list actions; the dialog buttons use index 2.
                    gameObject.GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(0);
                    // Reordering is only offered in list mode, so plantList cannot change order
                    // between choosing a plant and pressing Buy, and theChoice keeps pointing at
                    // the same plant.
                    ListSpecialFunctions.SortPlantListInDirection(plantList, true);
                }
                if (GUI.Button(new Rect(GameData.paddingSettingsWindow + myBoxWidth - (2 * ((GameData.buttonSmall / 1.5f) + GameData.paddingSettingsWindow)), Screen.height / 2 - myBoxHeight / 2 - Screen.height * 0.05f - GameData.paddingSettingsWindow + GameData.buttonSmall / 3, GameData.buttonSmall / 1.5f, GameData.buttonSmall / 1.5f), gameObject.GetComponent<GUI_ShopScreen>().imageSortDescending)) {
                    gameObject.GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(0);
                    ListSpecialFunctions.SortPlantListInDirection(plantList, false);
                }
                if (GUI.Button(new Rect(GameData.paddingSettingsWindow + myBoxWidth - (1 * ((GameData.buttonSmall / 1.5f) + GameData.paddingSettingsWindow)), Screen.height / 2 - myBoxHeight / 2 - Screen.height * 0.05f - GameData.paddingSettingsWindow + GameData.buttonSmall / 3, GameData.buttonSmall / 1.5f, GameData.buttonSmall / 1.5f), gameObject.GetComponent<GUI_ShopScreen>().imageSortShuffle)) {
                    gameObject.GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(0);
                    // Shuffle is an extension method on the list itself, not reassigned.
                    plantList.Shuffle();
                }


                GUI.skin = mySkin;
                // The box starts 2.5 button heights down. With buttonSmall 80, padding 10 and
                // height 1080, it is 860 px tall at y 200. The layout area inside is inset by one
                // padding on each side, giving 840 px at y 210.
                GUI.Box(new Rect(GameData.paddingSettingsWindow, GameData.buttonSmall + GameData.buttonSmall / 2 + GameData.buttonSmall, myBoxWidth, Screen.height - (GameData.buttonSmall + GameData.buttonSmall / 2) - GameData.buttonSmall - 2 * GameData.paddingSettingsWindow), string.Empty);
                GUILayout.BeginArea(new Rect(2 * GameData.paddingSettingsWindow, GameData.buttonSmall + GameData.buttonSmall / 2 + GameData.buttonSmall + GameData.paddingSettingsWindow, myBoxWidth - 2 * GameData.paddingSettingsWindow, Screen.height - (GameData.buttonSmall + GameData.buttonSmall / 2) - GameData.buttonSmall - 4 * GameData.paddingSettingsWindow));
                // The returned position is stored back into the field so the scroll survives the
                // frame and Update's touch drag can add to it.
                scrollPositionPlantChoice = GUILayout.BeginScrollView(scrollPositionPlantChoice);
                // Dividers go only between shown entries, so no divider appears above the first
                // plant that passes the filter.
                bool notTheFirstPlant = false;
                for (int p = 0; p < plantList.Count; p++) {

                    // PlantType-Filter
                    bool isType = false;
                    switch (plantList[p].GetComponent<Script_Plant>().plant.plantType) {
                        case PlantType.hemp:
                            if (isHemp) {
                                isType = true;
                            }
                            break;
                        case PlantType.mushroom:
                            if (isMushroom) {
                                isType = true;
                            }
                            break;
                        case PlantType.poppy:
                            if (isPoppy) {
                                isType = true;
                            }
                            break;
                    }
                    if (isType) {
                        if (notTheFirstPlant) {
                            GUILayout.Space(GameData.buttonSmall / 4);
                            GUILayout.BeginHorizontal();
                            GUILayout.Label(GameData.dividerTexture, GameData.current.style);
                            GUILayout.EndHorizontal();
                            GUILayout.Space(GameData.buttonSmall / 4);
                        }
                        notTheFirstPlant = true;

                        GUILayout.BeginHorizontal();
                        GUILayout.BeginVertical();
                        // Always true in this branch. The plant image doubles as the buy button.
                        if (makeThePlantMenue == false) {
                            // MAIN ACTION - PLANT CHOSS
                            // BUY!
                            if (GUILayout.Button(plantList[p].GetComponent<Script_Plant>().plantImage, GUILayout.Width(GameData.buttonSmall * 2), GUILayout.Height(GameData.buttonSmall * 2))) {
                                gameObject.GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(0);
                                // Both currencies must cover the price minus
                                // PlayerManager.GetPlayerEkRabatt of that price. For example, a
                                // price of 100 with a return of 10 needs 90 money. On success only
                                // the index and mode are set; nothing is charged until Buy.
                                if (GameData.current.activePlayerData.money >= (plantList[p].GetComponent<Script_Plant>().plant.price - PlayerManager.GetPlayerEkRabatt(plantList[p].GetComponent<Script_Plant>().plant.price)) && GameData.current.activePlayerData.harvestpoints >= (plantList[p].GetComponent<Script_Plant>().plant.harvestPoints - PlayerManager.GetPlayerEkRabatt(plantList[p].GetComponent<Script_Plant>().plant.harvestPoints))) {
                                    theChoice = p;
                                    makeThePlantMenue = true;
                                } else {
                                    // For a language other than EN or DE the old messageText
                                    // stays, but isMessage is still raised.
                                    switch (GameData.language) {
                                        case Language.EN:
                                            GameData.messageText = "Sorry, you don´t have enough money to buy this seed.";
                                            break;
                                        case Language.DE:
                                            GameData.messageText = "Du hast nicht genug Geld für diese Pflanzensaat.";
                                            break;
                                    }
                                    GameData.current.isMessage = true;
                                }
                            }
                        } else {
                            // In the second Window - Show the picture of the choosing one
                            GUILayout.Label(plantList[p].GetComponent<Script_Plant>().plantImage, GUILayout.Width(GameData.buttonSmall * 2), GUILayout.Height(GameData.buttonSmall * 2));
                        }
                        GUILayout.EndVertical();
                        GUILayout.BeginVertical();
                        GUILayout.Label(plantList[p].GetComponent<Script_Plant>().plant.plantName, GameData.current.style);
                        // The discount only selects the label prefix and style. The price string
                        // is built from the listed price and harvestPoints in both cases.
                        if (plantList[p].GetComponent<Script_Plant>().plant.discount == 0) {
                            GUILayout.Label(GUIFunctions.makeShorterMoneyStringShop(plantList[p].GetComponent<Script_Plant>().plant.price, plantList[p].GetComponent<Script_Plant>().plant.harvestPoints), GameData.current.styleNoDiscount);
                        } else {
                            GUILayout.Label("-" + plantList[p].GetComponent<Script_Plant>().plant.discount + "% | " + GUIFunctions.makeShorterMoneyStringShop(plantList[p].GetComponent<Script_Plant>().plant.price, plantList[p].GetComponent<Script_Plant>().plant.harvestPoints), GameData.current.styleDiscount);
                        }
                        // Description and selling rate are drawn only for EN and DE; other
                        // languages show neither line.
                        switch (GameData.language) {
                            case Language.EN:
                                GUILayout.Label(plantList[p].GetComponent<Script_Plant>().plantDescription.ToString(), GameData.current.styleWhiteLeft);
                                // The per-gram selling value is shown with two decimals, e.g. 1.5
                                // becomes "1.50".
                                GUILayout.Label("<color=#ffa500ff>selling:</color> " + plantList[p].GetComponent<Script_Plant>().plant.sellingCostsPerGramm.ToString("0.00") + " MP/g * quality", GameData.current.styleWhiteLeftSmall);
                                break;
                            case Language.DE:
                                GUILayout.Label(plantList[p].GetComponent<Script_Plant>().plantDescriptionDE.ToString(), GameData.current.styleWhiteLeft);
                                GUILayout.Label("<color=#ffa500ff>Verkauf:</color> " + plantList[p].GetComponent<Script_Plant>().plant.sellingCostsPerGramm.ToString("0.00") + " MP/g * Qualität", GameData.current.styleWhiteLeftSmall);
                                break;
                        }

                        GUILayout.EndVertical();
                        GUILayout.EndHorizontal();
                        GUILayout.Space(GameData.buttonSmall / 2);
                        GUILayout.BeginHorizontal();
                        GUILayout.BeginVertical();
                        GUILayout.Label(growTimeImage, GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall));
                        GUILayout.EndVertical();
                        GUILayout.BeginVertical();
                        // sayIs is reused as the unit word for each following stat and is reset to
                        // day or days before each use.
                        string sayIs = string.Empty;
                        switch (GameData.language) {
                            case Language.EN:
                                sayIs = "Days";
                                break;
                            case Language.DE:
                                sayIs = "Tage";
                                break;
                        }

                        // maxGrowTime is a time string parsed into a TimeSpan, and its total days
                        // are rounded to a whole number, e.g. 2.6 becomes "3". The orange note is
                        // drawn at currentFontSize / 1.5, e.g. 30 gives 20. Each value column is
                        // (myBoxWidth - 2 * padding) / 3 - 2 * buttonSmall wide, about 313 px at
                        // 1920 wide with padding 10 and buttonSmall 80.
                        GUILayout.Label(PlantTimeFormatManager.TimeStringToTimeSpan(plantList[p].GetComponent<Script_Plant>().plant.maxGrowTime).TotalDays.ToString("0") + " " + sayIs + " <color=#ffa500ff><size=" + (StylesAndResponsives.currentFontSize / 1.5f).ToString() + ">(-" + PlayerManager.GetPlantGrowingStatReduction(plantList[p].GetComponent<Script_Plant>().plant) + " " + sayIs + " Growing)</size></color>", GUILayout.Width((myBoxWidth - 2 * GameData.paddingSettingsWindow) / 3 - 2 * GameData.buttonSmall));
                        GUILayout.EndVertical();
                        GUILayout.BeginVertical();

                        // The light icon for the growth phase is chosen from lightTypeGrow.
                        switch (plantList[p].GetComponent<Script_Plant>().plant.lightTypeGrow) {
                            case LightType.Butt:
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
                        GUILayout.Label(toggleTex, GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall));
                        GUILayout.EndVertical();
                        GUILayout.BeginVertical();

                        switch (GameData.language) {
                            case Language.EN:
                                sayIs = "Day";
                                break;
                            case Language.DE:
                                sayIs = "Tag";
                                break;
                        }
                        // The growth-phase light hours carry the "< 50%" tag; the flower-phase
                        // hours in the next row carry "> 50%".
                        GUILayout.Label(plantList[p].GetComponent<Script_Plant>().plant.requiredLightGrowthHoursADay.ToString("0") + " h/" + sayIs + " < 50%", GUILayout.Width((myBoxWidth - 2 * GameData.paddingSettingsWindow) / 3 - 2 * GameData.buttonSmall));
                        GUILayout.EndVertical();
                        GUILayout.BeginVertical();
                        GUILayout.Label(harvestmassImage, GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall));
                        GUILayout.EndVertical();
                        GUILayout.BeginVertical();
                        GUILayout.Label(plantList[p].GetComponent<Script_Plant>().plant.maxHarvestMass.ToString("0") + " g", GUILayout.Width((myBoxWidth - 2 * GameData.paddingSettingsWindow) / 3 - 2 * GameData.buttonSmall));
                        GUILayout.EndVertical();
                        GUILayout.EndHorizontal();

                        // DRY
                        GUILayout.BeginHorizontal();
                        GUILayout.BeginVertical();
                        GUILayout.Label(dryTimeImage, GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall));
                        GUILayout.EndVertical();
                        GUILayout.BeginVertical();
                        switch (GameData.language) {
                            case Language.EN:
                                sayIs = "Days";
                                break;
                            case Language.DE:
                                sayIs = "Tage";
                                break;
                        }
                        // Dry time is converted like grow time but has no reduction note.
                        GUILayout.Label(PlantTimeFormatManager.TimeStringToTimeSpan(plantList[p].GetComponent<Script_Plant>().plant.maxDryTime).TotalDays.ToString("0") + " " + sayIs, GUILayout.Width((myBoxWidth - 2 * GameData.paddingSettingsWindow) / 3 - 2 * GameData.buttonSmall));
                        GUILayout.EndVertical();
                        GUILayout.BeginVertical();
                        // The icon for the second row's light hours is chosen from lightTypeButt.
                        switch (plantList[p].GetComponent<Script_Plant>().plant.lightTypeButt) {
                            case LightType.Butt:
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
                        GUILayout.Label(toggleTex, GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall));
                        GUILayout.EndVertical();

                        GUILayout.BeginVertical();
                        switch (GameData.language) {
                            case Language.EN:
                                sayIs = "Day";
                                break;
                            case Language.DE:
                                sayIs = "Tag";
                                break;
                        }
                        GUILayout.Label(plantList[p].GetComponent<Script_Plant>().plant.requiredLightFlowerHoursADay.ToString("0") + " h/" + sayIs + " > 50%", GUILayout.Width((myBoxWidth - 2 * GameData.paddingSettingsWindow) / 3 - 2 * GameData.buttonSmall));
                        GUILayout.EndVertical();
                        GUILayout.BeginVertical();
                        GUILayout.Label(substanceShareImage, GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall));
                        GUILayout.EndVertical();
                        GUILayout.BeginVertical();
                        GUILayout.Label(plantList[p].GetComponent<Script_Plant>().plant.maxSubstanceShare.ToString("0") + " ng", GUILayout.Width((myBoxWidth - 2 * GameData.paddingSettingsWindow) / 3 - 2 * GameData.buttonSmall));
                        GUILayout.EndVertical();
                        GUILayout.EndHorizontal();

                        // thirt
                        GUILayout.BeginHorizontal();
                        GUILayout.BeginVertical();
                        GUILayout.Label(strengthImage, GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall));
                        GUILayout.EndVertical();
                        GUILayout.BeginVertical();
                        GUILayout.Label(plantList[p].GetComponent<Script_Plant>().plant.growStrength.ToString("0") + " %", GUILayout.Width((myBoxWidth - 2 * GameData.paddingSettingsWindow) / 3 - 2 * GameData.buttonSmall));
                        GUILayout.EndVertical();
                        GUILayout.BeginVertical();
                        GUILayout.Label(diseaseImage, GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall));
                        GUILayout.EndVertical();
                        GUILayout.BeginVertical();
                        GUILayout.Label(plantList[p].GetComponent<Script_Plant>().plant.insectResistance.ToString("0") + " %", GUILayout.Width((myBoxWidth - 2 * GameData.paddingSettingsWindow) / 3 - 2 * GameData.buttonSmall));
                        GUILayout.EndVertical();

                        GUILayout.BeginVertical();
                        GUILayout.Label(waterImage, GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall));
                        GUILayout.EndVertical();
                        GUILayout.BeginVertical();
                        GUILayout.Label(plantList[p].GetComponent<Script_Plant>().plant.requiredMilliliterWaterInTheHour.ToString("0") + " ml/h max", GUILayout.Width((myBoxWidth - 2 * GameData.paddingSettingsWindow) / 3 - 2 * GameData.buttonSmall));
                        GUILayout.EndVertical();
                        GUILayout.EndHorizontal();

                        // fourth
                        GUILayout.BeginHorizontal();
                        GUILayout.BeginVertical();
                        GUILayout.Label(humidityImage, GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall));
                        GUILayout.EndVertical();
                        GUILayout.BeginVertical();
                        // Humidity is shown as the mean of the growth and Butt requirements, with
                        // two decimals.
                        GUILayout.Label(((plantList[p].GetComponent<Script_Plant>().plant.requiredHumidityGrowth + plantList[p].GetComponent<Script_Plant>().plant.requiredHumidityButt) / 2).ToString("0.00") + " %", GUILayout.Width((myBoxWidth - 2 * GameData.paddingSettingsWindow) / 3 - 2 * GameData.buttonSmall));
                        GUILayout.EndVertical();
                        GUILayout.BeginVertical();
                        GUILayout.Label(lightImage, GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall));
                        GUILayout.EndVertical();
                        GUILayout.BeginVertical();
                        GUILayout.Label(plantList[p].GetComponent<Script_Plant>().plant.requiredLightIntensity.ToString("0") + " lm", GUILayout.Width((myBoxWidth - 2 * GameData.paddingSettingsWindow) / 3 - 2 * GameData.buttonSmall));
                        GUILayout.EndVertical();
                        GUILayout.BeginVertical();
                        GUILayout.Label(temperatureImage, GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall));
                        GUILayout.EndVertical();
                        GUILayout.BeginVertical();
                        // Temperature is the mean of the growth and Butt values, rounded to whole
                        // degrees.
                        GUILayout.Label(((plantList[p].GetComponent<Script_Plant>().plant.requiredTemperatureGrowth + plantList[p].GetComponent<Script_Plant>().plant.requiredTemperatureButt) / 2).ToString("0") + " °C", GUILayout.Width((myBoxWidth - 2 * GameData.paddingSettingsWindow) / 3 - 2 * GameData.buttonSmall));
                        GUILayout.EndVertical();
                        GUILayout.EndHorizontal();
                    }

                }
                GUILayout.EndScrollView();
                GUILayout.EndArea();
            } else {
                GUI.skin = mySkin;
                // Screen.width / 2 and Screen.height / 4 are integer divisions. At 1920x1080 the
                // dialog is 960 x 270, centred at (480, 405).
                float boxWidth = Screen.width / 2;
                float boxHeight = Screen.height / 4;
                float foldX = Screen.width / 2 - boxWidth / 2;
                float foldY = Screen.height / 2 - boxHeight / 2;
                // The backing box extends one padding left and right and two paddings above and
                // below the button area.
                GUI.Box(new Rect(foldX - GameData.paddingSettingsWindow, foldY - 2 * GameData.paddingSettingsWindow, boxWidth + 2 * GameData.paddingSettingsWindow, boxHeight + 4 * GameData.paddingSettingsWindow), string.Empty);

                Rect buyScreenWindow = new Rect(foldX, foldY, boxWidth, boxHeight);
                GUILayout.BeginArea(buyScreenWindow);
                GUILayout.BeginHorizontal();
                string saySomething = string.Empty;
                switch (GameData.language) {
                    case Language.EN:
                        saySomething = "Buy";
                        break;
                    case Language.DE:
                        saySomething = "Kaufen";
                        break;
                }
                GUILayout.BeginVertical();
                // Inside the layout area, GUI.Button coordinates are relative to the area. Buy
                // takes the left half, inset by padding.
                if (GUI.Button(new Rect(GameData.paddingSettingsWindow, 0, boxWidth / 2 - 2 * GameData.paddingSettingsWindow, boxHeight), saySomething)) {
                    gameObject.GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(2);
                    // The same discounted amounts as the affordability check are subtracted here;
                    // the check is not repeated.
                    GameData.current.activePlayerData.money -= plantList[theChoice].GetComponent<Script_Plant>().plant.price - PlayerManager.GetPlayerEkRabatt(plantList[theChoice].GetComponent<Script_Plant>().plant.price);
                    GameData.current.activePlayerData.harvestpoints -= plantList[theChoice].GetComponent<Script_Plant>().plant.harvestPoints - PlayerManager.GetPlayerEkRabatt(plantList[theChoice].GetComponent<Script_Plant>().plant.harvestPoints);

                    string additionalFromUpgrade = string.Empty;
                    // SetPlayerEinkaufStat returns true when it applied the 0.01 gain, and only
                    // then is a note appended. Its default case makes every non-DE language get
                    // the English note.
                    if (PlayerManager.SetPlayerEinkaufStat(0.01f)) {
                        switch (GameData.language) {
                            case Language.EN:
                            default:
                                additionalFromUpgrade = "You get + 0.01 Purchase.";
                                break;
                            case Language.DE:
                                additionalFromUpgrade = "Du bekommst +0.01 Einkauf";
                                break;
                        }
                    }

                    // The inventory gets a deep copy, so editing its price does not change the
                    // shop prefab's plant.
                    Plant theNewPlant = PlantManager.DeepCopyPlant(plantList[theChoice].GetComponent<Script_Plant>().plant);
                    // Price and harvest points of the owned copy are quartered and rounded. 100
                    // becomes 25, and 30 becomes 7.5, which Mathf.RoundToInt takes to the even
                    // value 8.
                    theNewPlant.price = Mathf.RoundToInt(theNewPlant.price / 4f);
                    theNewPlant.harvestPoints = Mathf.RoundToInt(theNewPlant.harvestPoints / 4f);
                    GameData.current.activePlayerData.inventory.plants.Add(theNewPlant);
                    switch (GameData.language) {
                        case Language.EN:
                            GameData.messageText = "The plant is yours." + additionalFromUpgrade;
                            break;
                        case Language.DE:
                            GameData.messageText = "Die Saat ist in deinem Inventar." + additionalFromUpgrade;
                            break;
                    }
                    GameData.current.isMessage = true;
                    // Returning to list mode shows the list again on the next OnGUI pass; the
                    // message itself is left to whatever reads isMessage.
                    makeThePlantMenue = false;
                }
                GUILayout.EndVertical();
                switch (GameData.language) {
                    case Language.EN:
                        saySomething = "Break";
                        break;
                    case Language.DE:
                        saySomething = "Abbruch";
                        break;
                }
                GUILayout.BeginVertical();
                // Break only leaves dialog mode: nothing is charged, and theChoice keeps its old
                // value until the next successful pick.
                if (GUI.Button(new Rect(GameData.paddingSettingsWindow + boxWidth / 2, 0, boxWidth / 2 - 2 * GameData.paddingSettingsWindow, boxHeight), saySomething)) {
                    gameObject.GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(2);
                    makeThePlantMenue = false;
                }
                GUILayout.EndVertical();
                GUILayout.EndHorizontal();

                GUILayout.EndArea();
            }
        }
    }
}
