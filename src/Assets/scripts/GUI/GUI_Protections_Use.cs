/*
 * Lets the player pick one of their owned protection products and apply it to the plant in the
 * currently selected room space. The component has two modes, switched by makeTheProtectionMenue.
 * In list mode, OnGUI draws sort buttons and a scrollable list of the inventory's protectors.
 * Update scrolls that list by touch drag. Clicking a product's image stores its index in theChoice
 * and switches to a confirmation view. Confirming calls makeANewProtection, which deducts one
 * dose, heals a matching disease, raises the player's healing stat and posts a message through
 * makeMessage, with KillDiseaseObject removing the disease visual on a full cure.
 */
using System.Collections.Generic;
using UnityEngine;
using System;

public class GUI_Protections_Use : MonoBehaviour
{
    /// <summary>
    /// myInfoSkin is used for the three sort buttons, and mySkin for the list box, its contents and
    /// the confirmation view.
    /// </summary>
    [Header("Required - GFX")]
    public GUISkin mySkin;
    public GUISkin myInfoSkin;
    [Header("Required - Game Data")]
    private Vector2 scrollPositionProtectionChoice = new Vector2();
    /// <summary>
    /// False shows the product list, and true shows the heal or cancel confirmation for the entry
    /// at theChoice.
    /// </summary>
    private bool makeTheProtectionMenue = false;
    /// <summary>
    /// This is an index into inventory.protectors. It is set when an image is clicked and read
    /// later by the confirmation view and by makeMessage, so the list must not be reordered in
    /// between.
    /// </summary>
    private int theChoice = new int();
    /// <summary>
    /// This holds the shop prefab matched to the current list row. In confirmation mode it still
    /// holds the prefab for theChoice, because the list loop broke on that row.
    /// </summary>
    private GameObject go;

    /// <summary>
    /// Disabling the component, for example after a heal is confirmed, resets it so that the next
    /// time it opens it starts on the list rather than on the confirmation view.
    /// </summary>
    private void OnDisable()
    {
        makeTheProtectionMenue = false;
    }

    /// <summary>
    /// Only the first touch is read, and only while it is moving. Its vertical delta, scaled by the
    /// game's scroll speed, is added to the list's scroll offset.
    /// </summary>
    void Update()
    {
        if (Input.touchCount > 0)
        {
            Touch touch = Input.touches[0];
            if (touch.phase == TouchPhase.Moved)
            {
                //Update vertically
                scrollPositionProtectionChoice.y += touch.deltaPosition.y * GameData.current.scrollSpeedSrollviews;
            }
        }
    }

    /// <summary>
    /// OnGUI can run several times per frame, once per GUI event, so every Begin call below must be
    /// paired with its End call on every path, including early exits from loops.
    /// </summary>
    private void OnGUI()
    {
        // Nothing is drawn while the game's information overlay is on.
        if (!GameData.informationOn)
        {
            GUI.skin = myInfoSkin;

            // List mode draws the sort buttons and the scrollable product list.
            if (!makeTheProtectionMenue)
            {
                //Window
                float windowSizeW = Screen.width / 3;
                // Screen.width / 3 and Screen.width / 5 use integer division, because Screen.width
                // is an int. For example, a width of 1000 gives 333 and 200.
                float windowSizeH = Screen.height * 0.55f;

                //Image
                float imageSize = Screen.width / 5;
                // settingsButton is a third of imageSize, and the box's top offset is derived from
                // it.
                float settingsButton = imageSize / 3;

                //Sort Buttons
                if (GUI.Button(new Rect(GameData.paddingSettingsWindow + windowSizeW - 3f * (GameData.buttonSmall / 1.5f + GameData.paddingSettingsWindow), Screen.height / 2 - windowSizeH / 2 - Screen.height * 0.05f - GameData.paddingSettingsWindow, GameData.buttonSmall / 1.5f, GameData.buttonSmall / 1.5f), GetComponent<GUI_ShopScreen>().imageSortAscending))
                {
                    GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(0);
                    // The true flag sorts ascending and the false flag below sorts descending.
                    // Either way the inventory list is reordered in place, which changes the
                    // indices later stored in theChoice.
                    ListSpecialFunctions.SortFertilizerProtectionUseScreenListInDirection(GameData.current.activePlayerData.inventory.protectors, true);
                }
                if (GUI.Button(new Rect(GameData.paddingSettingsWindow + windowSizeW - 2f * (GameData.buttonSmall / 1.5f + GameData.paddingSettingsWindow), Screen.height / 2 - windowSizeH / 2 - Screen.height * 0.05f - GameData.paddingSettingsWindow, GameData.buttonSmall / 1.5f, GameData.buttonSmall / 1.5f), GetComponent<GUI_ShopScreen>().imageSortDescending))
                {
                    GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(0);
                    ListSpecialFunctions.SortFertilizerProtectionUseScreenListInDirection(GameData.current.activePlayerData.inventory.protectors, false);
                }
                if (GUI.Button(new Rect(GameData.paddingSettingsWindow + windowSizeW - 1f * (GameData.buttonSmall / 1.5f + GameData.paddingSettingsWindow), Screen.height / 2 - windowSizeH / 2 - Screen.height * 0.05f - GameData.paddingSettingsWindow, GameData.buttonSmall / 1.5f, GameData.buttonSmall / 1.5f), GetComponent<GUI_ShopScreen>().imageSortShuffle))
                {
                    GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(0);
                    // Shuffle reorders the protector inventory itself, not just how it is
                    // displayed.
                    GameData.current.activePlayerData.inventory.protectors.Shuffle();
                }

                //Blocking Box
                GUI.skin = mySkin;
                // The empty box is drawn behind the scroll area. The layout area inside it is
                // inset by the padding on each side, so its size is the window size minus twice
                // the padding.
                GUI.Box(new Rect(2 * GameData.paddingSettingsWindow + imageSize, 2 * (settingsButton + GameData.paddingSettingsWindow), windowSizeW, windowSizeH), string.Empty);
                GUILayout.BeginArea(new Rect(3 * GameData.paddingSettingsWindow + imageSize, 2 * (settingsButton + GameData.paddingSettingsWindow) + GameData.paddingSettingsWindow, windowSizeW - (2 * GameData.paddingSettingsWindow), windowSizeH - (2 * GameData.paddingSettingsWindow)));
                scrollPositionProtectionChoice = GUILayout.BeginScrollView(scrollPositionProtectionChoice, GUILayout.Width(windowSizeW - (2 * GameData.paddingSettingsWindow)), GUILayout.Height(windowSizeH - (2 * GameData.paddingSettingsWindow)));
                //List all protectors the player has, note the buttons and amounts! The content of the scroll View
                for (int i = 0; i < GameData.current.activePlayerData.inventory.protectors.Count; i++)
                {
                    // go is cleared for each row and then set to the first shop prefab whose
                    // fertilizer name equals the inventory entry's name. That prefab supplies the
                    // German name, the full package size, the dosage and the image.
                    go = null;
                    foreach (GameObject f in GetComponent<GUI_Protections_Shop>().protectionsList)
                    {
                        if (GameData.current.activePlayerData.inventory.protectors[i].fertilizerName == f.GetComponent<Script_Fertilizer>().fertilizer.fertilizerName)
                        {
                            go = f;
                            break;
                        }
                    }

                    // This is the amount of disease degree one dose removes, and
                    // makeANewProtection uses the same expression. For example, if healfähigkeit /
                    // 100 evaluates to 0.5, each dose removes 1.5.
                    float newHealth = (1 + (1 * (GameData.current.activePlayerData.healfähigkeit / 100)));

                    switch (GameData.language)
                    {
                        case Language.EN:
                            GUILayout.BeginHorizontal();
                            // The first line shows the remaining amount, rounded to a whole
                            // number, against the prefab's full package amount. For example, "Neem
                            // 40ml/100ml".
                            GUILayout.Label(GameData.current.activePlayerData.inventory.protectors[i].fertilizerName + " " + GameData.current.activePlayerData.inventory.protectors[i].amountInGramm.ToString("0") + "ml/" + go.GetComponent<Script_Fertilizer>().fertilizer.amountInGramm + "ml", GameData.current.style);
                            GUILayout.EndHorizontal();
                            GUILayout.BeginHorizontal();
                            // The second line shows the dose per use, followed by the healing
                            // amount in a smaller orange rich-text span whose size is the current
                            // font size divided by 1.5.
                            GUILayout.Label(go.GetComponent<Script_Fertilizer>().fertilizer.dosage + "ml/use " + "<color=#ffa500ff><size=" + (StylesAndResponsives.currentFontSize / 1.5f).ToString() + ">" + "(-" + newHealth.ToString("0.0") + " Healing)" + "</size></color>");
                            GUILayout.EndHorizontal();
                            break;
                        case Language.DE:
                            GUILayout.BeginHorizontal();
                            GUILayout.Label(go.GetComponent<Script_Fertilizer>().nameDE + " " + GameData.current.activePlayerData.inventory.protectors[i].amountInGramm.ToString("0") + "ml/" + go.GetComponent<Script_Fertilizer>().fertilizer.amountInGramm + "ml", GameData.current.style);
                            GUILayout.EndHorizontal();
                            GUILayout.BeginHorizontal();
                            GUILayout.Label(go.GetComponent<Script_Fertilizer>().fertilizer.dosage + "ml/Benutzung " + "<color=#ffa500ff><size=" + (StylesAndResponsives.currentFontSize / 1.5f).ToString() + ">" + "(-" + newHealth.ToString("0.0") + " Heilung)" + "</size></color>");
                            GUILayout.EndHorizontal();
                            break;
                    }

                    GUILayout.BeginHorizontal();
                    switch (GameData.language)
                    {
                        case Language.EN:
                            GUILayout.Label("Type: " + GameData.current.activePlayerData.inventory.protectors[i].protectorType.ToString());
                            break;
                        case Language.DE:
                            // For German, the protector type is cast to ProtectorTypeDE so that
                            // its enum name is used as the label. This relies on both enums
                            // sharing the same underlying values.
                            GUILayout.Label("Typ: " + ((ProtectorTypeDE)GameData.current.activePlayerData.inventory.protectors[i].protectorType).ToString());
                            break;
                    }

                    GUILayout.EndHorizontal();
                    GUILayout.BeginHorizontal();
                    // The flag is always false at this point, so each row's image acts as a button
                    // that selects the entry.
                    if (!makeTheProtectionMenue)
                    {
                        if (GUILayout.Button(go.GetComponent<Script_Fertilizer>().fertilizerImage, GUILayout.Width(windowSizeW * 0.8f), GUILayout.Height(windowSizeW * 0.8f)))
                        {
                            GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(0);
                            theChoice = i;
                            // The choice is stored and the mode is switched. The new mode takes
                            // effect on the next OnGUI call.
                            makeTheProtectionMenue = true;
                            // The horizontal group opened above must be closed before break skips
                            // the EndHorizontal call after the if. Otherwise GUILayout's groups
                            // would be unbalanced when the scroll view and area are ended.
                            GUILayout.EndHorizontal();
                            break;
                        }
                    }
                    else
                    {
                        GUILayout.Button(go.GetComponent<Script_Fertilizer>().fertilizerImage, GUILayout.Width(windowSizeW * 0.8f), GUILayout.Height(windowSizeW * 0.8f));
                    }
                    GUILayout.EndHorizontal();

                    // A gap is added between entries but not after the last one.
                    if (i < GameData.current.activePlayerData.inventory.protectors.Count - 1)
                    {
                        GUILayout.Space(Screen.height / 15);
                    }
                }                
                GUILayout.EndScrollView();
                GUILayout.EndArea();
            }
            else
            {
                // Confirmation mode draws a dialog centred on the screen. It is half the screen
                // width wide and four small buttons tall, with a padding-wide frame box behind it.
                GUI.skin = mySkin;
                float sizeWidth = Screen.width / 2;
                float sizeHeight = GameData.buttonSmall * 4;
                float posX = Screen.width / 2 - sizeWidth / 2;
                float posY = Screen.height / 2 - sizeHeight / 2;
                Rect windowSizeAndPosition = new Rect(posX, posY, sizeWidth, sizeHeight);
                GUI.Box(new Rect(posX - GameData.paddingSettingsWindow, posY - GameData.paddingSettingsWindow, sizeWidth + 2 * GameData.paddingSettingsWindow, sizeHeight + 2 * GameData.paddingSettingsWindow), string.Empty);
                GUILayout.BeginArea(windowSizeAndPosition);
                GUILayout.BeginHorizontal();

                string messageBoxText = string.Empty;
                switch (GameData.language)
                {
                    case Language.EN:
                        messageBoxText = "Heal with " + GameData.current.activePlayerData.inventory.protectors[theChoice].fertilizerName;
                        break;
                    case Language.DE:
                        // The German text uses go, which still refers to the prefab matched to
                        // theChoice from the frame in which the choice was made.
                        messageBoxText = "Heile mit " + go.GetComponent<Script_Fertilizer>().nameDE;
                        break;
                }

                if (GUILayout.Button(messageBoxText, GUILayout.Height(GameData.buttonSmall * 2)))
                {
                    GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(2);
                    // The product is applied only if at least one full dose remains. Either way
                    // the plant window is closed and this component is disabled.
                    if (GameData.current.activePlayerData.inventory.protectors[theChoice].amountInGramm >= GameData.current.activePlayerData.inventory.protectors[theChoice].dosage)
                    {
                        makeANewProtection(GameData.current.activePlayerData.inventory.protectors[theChoice]);
                    }
                    GetComponent<GUI_PlantScreen>().windowIsOpen = false;
                    // Disabling the component also triggers OnDisable, which clears the mode flag
                    // just as the next line does.
                    GetComponent<GUI_Protections_Use>().enabled = false;
                    makeTheProtectionMenue = false;
                }
                GUILayout.EndHorizontal();
                GUILayout.BeginHorizontal();

                switch (GameData.language)
                {
                    case Language.EN:
                        messageBoxText = "Break";
                        break;
                    case Language.DE:
                        messageBoxText = "Abbruch";
                        break;
                }

                if (GUILayout.Button(messageBoxText, GUILayout.Height(GameData.buttonSmall * 2)))
                {
                    GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(3);
                    // Cancel only returns to the list. The plant window stays open and the choice
                    // is kept until another image is clicked.
                    makeTheProtectionMenue = false;
                }
                GUILayout.EndHorizontal();
                GUILayout.EndArea();
            }
        }
    }

    /// <summary>
    /// Finds the plant GameObject under the active player's "Plant" child that matches this room
    /// space's plant. It stops at the first match, and a match needs the same plant name, growth
    /// start time and room space number. That plant's "DiseaseObject" child is destroyed if it has
    /// one. If nothing matches, nothing happens.
    /// </summary>
    private void KillDiseaseObject(RoomSpace space)
    {
        Transform plants;
        plants = GameData.activePlayer.transform.Find("Plant");
        for (int i = 0; i < plants.childCount; i++)
        {
            GameObject oldPlant = plants.GetChild(i).gameObject;
            if (
                oldPlant.GetComponent<Script_Plant>().plant.plantName == space.plant.plantName
                && oldPlant.GetComponent<Script_Plant>().plant.startGrowthTimeAndDate == space.plant.startGrowthTimeAndDate
                && oldPlant.GetComponent<Script_Plant>().plant.roomSpaceNumberPlacing == space.plant.roomSpaceNumberPlacing
                )
            {
                if (oldPlant.transform.Find("DiseaseObject") != null)
                {
                    // Destroy is deferred by Unity until the end of the frame, so the object is
                    // still present for the rest of this frame.
                    Destroy(oldPlant.transform.Find("DiseaseObject").gameObject);
                }
                break;
            }
        }
    }

    /// <summary>
    /// Posts the result of a successful application. It is called after the dose has already been
    /// deducted from the inventory entry, so the check below sees the amount that remains. If less
    /// than one dose is left, the entry at theChoice is removed and the text says the package is
    /// empty. The disease points are printed with no decimals and the healing stat gain with three.
    /// </summary>
    private void makeMessage(Fertilizer Protection, float healStatUp, float degreeHealing)
    {
        if (GameData.current.activePlayerData.inventory.protectors[theChoice].amountInGramm < GameData.current.activePlayerData.inventory.protectors[theChoice].dosage)
        {
            // Removing the entry shifts the later items down. The check at the end of
            // makeANewProtection relies on this to tell whether theChoice still points to the same
            // product.
            GameData.current.activePlayerData.inventory.protectors.RemoveAt(theChoice);
            switch (GameData.language)
            {
                case Language.EN:
                    GameData.messageText = "You heal " + degreeHealing.ToString("0") + " degree points of " + Protection.protectorType.ToString() + " and get +" + healStatUp.ToString("0.000") + " Healing. The package is emty and was removed.";
                    break;
                case Language.DE:
                    GameData.messageText = "Du hast " + degreeHealing.ToString("0") + " Krankheitspunkte von " + ((ProtectorTypeDE)Protection.protectorType).ToString() + " geheilt und bekommst +" + healStatUp.ToString("0.000") + " Heilung. Das Paket ist leer und wurde entfernt.";
                    break;
            }
            GameData.current.isMessage = true;
        }
        else
        {
            switch (GameData.language)
            {
                case Language.EN:
                    GameData.messageText = "You heal " + degreeHealing.ToString("0") + " degree points of " + Protection.protectorType.ToString() + " and get +" + healStatUp.ToString("0.000") + " Healing.";
                    break;
                case Language.DE:
                    GameData.messageText = "Du hast " + degreeHealing.ToString("0") + " Krankheitspunkte von " + ((ProtectorTypeDE)Protection.protectorType).ToString() + " geheilt und bekommst +" + healStatUp.ToString("0.000") + " Heilung.";
                    break;
            }
            
            GameData.current.isMessage = true;
        }
    }
    /// <summary>
    /// Applies one dose of the given inventory product to the plant in the currently selected
    /// apartment, room and room space. It does nothing if the product is null or if no shop prefab
    /// has the same fertilizer name, and only the first matching prefab is used.
    /// </summary>
    public void makeANewProtection(Fertilizer Protection)
    {
        if (Protection != null)
        {
            //ist das aktuelle Fertilizer im Shop?
            foreach (GameObject f in GetComponent<GUI_Protections_Shop>().protectionsList)
            {
                if (Protection.fertilizerName == f.GetComponent<Script_Fertilizer>().fertilizer.fertilizerName)
                {
                    RoomSpace roomSpaceAll;
                    // The room space is read by reference through the current apartment, room and
                    // room space indices. Changes to its plant's disease therefore apply to the
                    // saved player data.
                    roomSpaceAll = GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber];

                    // A deep copy is taken. It ends up replacing the inventory entry if that entry
                    // survives, and both the copy and the original have the dose subtracted.
                    Fertilizer fertilizer = PlantManager.DeepCopyFertilizer(Protection);
                    float newHealth = (1 + (1 * (GameData.current.activePlayerData.healfähigkeit / 100)));

                    // Type none skips the deduction and all healing. The entry is still replaced
                    // by its copy below.
                    if (fertilizer.protectorType != ProtectorType.none)
                    {
                        fertilizer.amountInGramm -= fertilizer.dosage;
                        // The dose is deducted before the disease check, so a dose applied to the
                        // wrong disease is still used up. In that case makeMessage is not called,
                        // so the entry is not removed here even if it falls below one dose.
                        Protection.amountInGramm -= fertilizer.dosage;

                        switch (fertilizer.protectorType)
                        {
                            case ProtectorType.spiderMite:
                                if (roomSpaceAll.plant.plantDisease.plantDiseases == Diseases.spidermite)
                                {
                                    //Healing with Skills           
                                    if (roomSpaceAll.plant.plantDisease.diseaseDegree - newHealth > 0f)
                                    {
                                        // Single-pest products raise the healing stat by 0.01 per
                                        // successful use.
                                        PlayerManager.SetPlayerHealingStat(0.01f);
                                        makeMessage(Protection, 0.01f, newHealth);
                                        roomSpaceAll.plant.plantDisease.diseaseDegree -= newHealth;
                                    }
                                    else
                                    {
                                        PlayerManager.SetPlayerHealingStat(0.01f);
                                        makeMessage(Protection, 0.01f, roomSpaceAll.plant.plantDisease.diseaseDegree);
                                        KillDiseaseObject(roomSpaceAll);
                                        roomSpaceAll.plant.plantDisease = new Plant_Disease();
                                    }
                                }
                                else
                                {
                                    switch (GameData.language)
                                    {
                                        case Language.EN:
                                            GameData.messageText = "Sorry, wrong Protection for healing " + Protection.protectorType.ToString() + ".";
                                            break;
                                        case Language.DE:
                                            GameData.messageText = "Falscher Schutz um " + ((ProtectorTypeDE)Protection.protectorType).ToString() + " zu heilen.";
                                            break;
                                    }
                                    GameData.current.isMessage = true;
                                }
                                break;
                            case ProtectorType.aphid:
                                if (roomSpaceAll.plant.plantDisease.plantDiseases == Diseases.aphid)
                                {
                                    //Healing with Skills           
                                    if (roomSpaceAll.plant.plantDisease.diseaseDegree - newHealth > 0f)
                                    {
                                        roomSpaceAll.plant.plantDisease.diseaseDegree -= newHealth;
                                        PlayerManager.SetPlayerHealingStat(0.01f);
                                        makeMessage(Protection, 0.01f, newHealth);
                                    }
                                    else
                                    {
                                        PlayerManager.SetPlayerHealingStat(0.01f);
                                        makeMessage(Protection, 0.01f, roomSpaceAll.plant.plantDisease.diseaseDegree);
                                        KillDiseaseObject(roomSpaceAll);
                                        roomSpaceAll.plant.plantDisease = new Plant_Disease();
                                    }
                                }
                                else
                                {
                                    switch (GameData.language)
                                    {
                                        case Language.EN:
                                            GameData.messageText = "Sorry, wrong Protection for healing " + Protection.protectorType.ToString() + ".";
                                            break;
                                        case Language.DE:
                                            GameData.messageText = "Falscher Schutz um " + ((ProtectorTypeDE)Protection.protectorType).ToString() + " zu heilen.";
                                            break;
                                    }
                                    GameData.current.isMessage = true;
                                }
                                break;
                            case ProtectorType.mold:
                                if (roomSpaceAll.plant.plantDisease.plantDiseases == Diseases.mold)
                                {
                                    //Healing with Skills            
                                    if (roomSpaceAll.plant.plantDisease.diseaseDegree - newHealth > 0f)
                                    {
                                        roomSpaceAll.plant.plantDisease.diseaseDegree -= newHealth;
                                        PlayerManager.SetPlayerHealingStat(0.01f);
                                        makeMessage(Protection, 0.01f, newHealth);
                                    }
                                    else
                                    {
                                        PlayerManager.SetPlayerHealingStat(0.01f);
                                        makeMessage(Protection, 0.01f, roomSpaceAll.plant.plantDisease.diseaseDegree);
                                        KillDiseaseObject(roomSpaceAll);
                                        roomSpaceAll.plant.plantDisease = new Plant_Disease();
                                    }
                                }
                                else
                                {
                                    switch (GameData.language)
                                    {
                                        case Language.EN:
                                            GameData.messageText = "Sorry, wrong Protection for healing " + Protection.protectorType.ToString() + ".";
                                            break;
                                        case Language.DE:
                                            GameData.messageText = "Falscher Schutz um " + ((ProtectorTypeDE)Protection.protectorType).ToString() + " zu heilen.";
                                            break;
                                    }
                                    GameData.current.isMessage = true;
                                }
                                break;
                            // The allInsects product works on either spider mites or aphids and
                            // raises the healing stat by 0.05.
                            case ProtectorType.allInsects:
                                if (roomSpaceAll.plant.plantDisease.plantDiseases == Diseases.spidermite || roomSpaceAll.plant.plantDisease.plantDiseases == Diseases.aphid)
                                {
                                    //Healing with Skills            
                                    if (roomSpaceAll.plant.plantDisease.diseaseDegree - newHealth > 0f)
                                    {
                                        roomSpaceAll.plant.plantDisease.diseaseDegree -= newHealth;
                                        PlayerManager.SetPlayerHealingStat(0.05f);
                                        makeMessage(Protection, 0.05f, newHealth);
                                    }
                                    else
                                    {
                                        PlayerManager.SetPlayerHealingStat(0.05f);
                                        makeMessage(Protection, 0.05f, roomSpaceAll.plant.plantDisease.diseaseDegree);
                                        KillDiseaseObject(roomSpaceAll);
                                        roomSpaceAll.plant.plantDisease = new Plant_Disease();
                                    }
                                }
                                else
                                {
                                    switch (GameData.language)
                                    {
                                        case Language.EN:
                                            GameData.messageText = "Sorry, wrong Protection for healing " + Protection.protectorType.ToString() + ".";
                                            break;
                                        case Language.DE:
                                            GameData.messageText = "Falscher Schutz um " + ((ProtectorTypeDE)Protection.protectorType).ToString() + " zu heilen.";
                                            break;
                                    }
                                    GameData.current.isMessage = true;
                                }
                                break;
                            // The all product treats any disease other than none and raises the
                            // healing stat by 0.1. If there is no disease, a separate message says
                            // the plant does not need a cure.
                            case ProtectorType.all:
                                if (roomSpaceAll.plant.plantDisease.plantDiseases != Diseases.none)
                                {
                                    //Healing with Skills           
                                    if (roomSpaceAll.plant.plantDisease.diseaseDegree - newHealth > 0f)
                                    {
                                        roomSpaceAll.plant.plantDisease.diseaseDegree -= newHealth;
                                        PlayerManager.SetPlayerHealingStat(0.1f);
                                        makeMessage(Protection, 0.1f, newHealth);
                                    }
                                    else
                                    {
                                        PlayerManager.SetPlayerHealingStat(0.1f);
                                        makeMessage(Protection, 0.1f, roomSpaceAll.plant.plantDisease.diseaseDegree);
                                        KillDiseaseObject(roomSpaceAll);
                                        roomSpaceAll.plant.plantDisease = new Plant_Disease();
                                    }
                                }
                                else
                                {
                                    switch (GameData.language)
                                    {
                                        case Language.EN:
                                            GameData.messageText = "The plant is not sick and does not need to be cured.";
                                            break;
                                        case Language.DE:
                                            GameData.messageText = "Die Pflanze ist nicht krank und braucht nicht geheilt werden.";
                                            break;
                                    }
                                    GameData.current.isMessage = true;
                                }
                                break;
                        }
                    }
                    // The copy is written back only if theChoice is still in range and still holds
                    // this same object. If makeMessage removed the emptied entry, or if the index
                    // now points to another product, the list is left unchanged.
                    if (theChoice < GameData.current.activePlayerData.inventory.protectors.Count && GameData.current.activePlayerData.inventory.protectors[theChoice] == Protection)
                    {
                        GameData.current.activePlayerData.inventory.protectors[theChoice] = fertilizer;
                    }
                    // The search stops after the first shop prefab whose name matches.
                    break;
                }
            }
        }
    }
}
