/*
 * Runs a Unity IMGUI shop screen that lists plant protection items and lets the active player buy
 * one after a confirmation step. Awake fills protectionsList from tagged scene objects when the
 * Inspector left it empty. Update turns a one-finger touch drag into vertical scrolling. OnGUI
 * draws either the scrollable product list with sort buttons or, while makeTheMenue is set, a
 * Buy/Break dialog for the row stored in theChoice. Clicking an affordable row sets makeTheMenue,
 * either dialog button clears it, and OnDisable clears it so the screen reopens on the list; the
 * purchase changes the player's money, harvest points and inventory in GameData.current and posts
 * a message there.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class GUI_Protections_Shop : MonoBehaviour
{
    /// <summary>
    /// mySkin styles the product list box and the confirmation dialog; myInfoSkin is applied first
    /// and styles only the three sort buttons.
    /// </summary>
    [Header("Required - GFX")] public GUISkin mySkin;
    public GUISkin myInfoSkin;

    /// <summary>
    /// Vertical scroll offset shared by Update (touch drag) and OnGUI (scroll view), so both ways
    /// of scrolling move the same list.
    /// </summary>
    [Header("Required - Game Data")] private Vector2 scrollPositionProtectionsChoice;
    /// <summary>
    /// When left empty in the Inspector, Awake fills this list; its order is the order the rows are
    /// drawn in.
    /// </summary>
    public List<GameObject> protectionsList;

    /// <summary>
    /// False shows the product list, true shows the Buy/Break dialog for theChoice.
    /// </summary>
    private bool makeTheMenue;

    /// <summary>
    /// Index into protectionsList of the row being bought; only read while makeTheMenue is true.
    /// The sort and shuffle buttons are drawn only in list mode, so the list is not reordered while
    /// the dialog holds this index.
    /// </summary>
    private int theChoice;

    private void OnDisable()
    {
        // Resets to list mode so a half-finished purchase dialog is not shown when the component
        // is enabled again.
        makeTheMenue = false;
    }

    private void Awake()
    {
        // Auto-collects only when nothing was assigned. Every object tagged "Protection" must
        // carry a Script_Fertilizer, otherwise GetComponent returns null and reading fertilizer
        // throws.
        if (protectionsList.Count == 0)
        {
            foreach (var sd in GameObject.FindGameObjectsWithTag("Protection"))
                if (sd.GetComponent<Script_Fertilizer>().fertilizer.displayedInTheShop)
                    protectionsList.Add(sd);

            // Orders by GameObject name, so with no sorting by the user the shop starts
            // alphabetical.
            protectionsList = (from tile in protectionsList orderby tile.name select tile).ToList();
        }
    }

    private void Update()
    {
        if (Input.touchCount > 0)
        {
            var touch = Input.touches[0];
            // Only a moving first touch scrolls; for example deltaPosition.y of 12 with a scroll
            // speed of 0.5 adds 6 to the vertical offset.
            if (touch.phase == TouchPhase.Moved)
                scrollPositionProtectionsChoice.y += touch.deltaPosition.y * GameData.current.scrollSpeedSrollviews;
        }
    }

    private void OnGUI()
    {
        // Nothing is drawn with an empty list or while the information overlay is on.
        if ((protectionsList.Count > 0) && GameData.informationOn == false)
        {
            GUI.skin = myInfoSkin;

            if (!makeTheMenue)
            {
                // Width and height of the list panel; h is used only to place the sort buttons.
                var w = Screen.width * 0.75f;
                var h = Screen.height * 0.6f;

                // The three sort buttons sit in a row ending at the panel's right edge, k = 3, 2,
                // 1 steps of (buttonSmall / 1.5 + padding) from it. With Screen.width 1000 (w
                // 750), buttonSmall 60 and padding 10, each button is 40 wide and their x values
                // are 610, 660 and 710.
                if (GUI.Button(
                    new Rect(GameData.paddingSettingsWindow + w - 3 * (GameData.buttonSmall / 1.5f + GameData.paddingSettingsWindow), Screen.height / 2 - h / 2 - Screen.height * 0.05f - GameData.paddingSettingsWindow + GameData.buttonSmall / 3, GameData.buttonSmall / 1.5f, GameData.buttonSmall / 1.5f), GetComponent<GUI_ShopScreen>().imageSortAscending))
                {
                    GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(0);
                    ListSpecialFunctions.SortProtectionsListInDirection(protectionsList, true);
                }

                if (GUI.Button(
                    new Rect(GameData.paddingSettingsWindow + w - 2 * (GameData.buttonSmall / 1.5f + GameData.paddingSettingsWindow), Screen.height / 2 - h / 2 - Screen.height * 0.05f - GameData.paddingSettingsWindow + GameData.buttonSmall / 3, GameData.buttonSmall / 1.5f, GameData.buttonSmall / 1.5f), GetComponent<GUI_ShopScreen>().imageSortDescending))
                {
                    GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(0);
                    ListSpecialFunctions.SortProtectionsListInDirection(protectionsList, false);
                }

                if (GUI.Button(
                    new Rect(GameData.paddingSettingsWindow + w - 1 * (GameData.buttonSmall / 1.5f + GameData.paddingSettingsWindow), Screen.height / 2 - h / 2 - Screen.height * 0.05f - GameData.paddingSettingsWindow + GameData.buttonSmall / 3, GameData.buttonSmall / 1.5f, GameData.buttonSmall / 1.5f), GetComponent<GUI_ShopScreen>().imageSortShuffle))
                {
                    GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(0);
                    protectionsList.Shuffle();
                }


                GUI.skin = mySkin;

                // The background box starts 2.5 buttonSmall below the top; the layout area is
                // inset one padding inside it on every side.
                GUI.Box(new Rect(GameData.paddingSettingsWindow, GameData.buttonSmall * 1.5f + GameData.buttonSmall, w, Screen.height - GameData.buttonSmall * 1.5f - GameData.buttonSmall - 2 * GameData.paddingSettingsWindow), string.Empty);
                GUILayout.BeginArea(new Rect(2 * GameData.paddingSettingsWindow, GameData.buttonSmall * 1.5f + GameData.buttonSmall + GameData.paddingSettingsWindow, w - 2 * GameData.paddingSettingsWindow, Screen.height - GameData.buttonSmall * 1.5f - GameData.buttonSmall - 4 * GameData.paddingSettingsWindow));

                // Feeding the stored position back in keeps the offset set by Update and by the
                // scroll view itself across frames.
                scrollPositionProtectionsChoice = GUILayout.BeginScrollView(scrollPositionProtectionsChoice);

                for (var i = 0; i < protectionsList.Count; i++)
                {
                    // Dividers go only between rows, never above the first.
                    if (i > 0)
                    {
                        GUILayout.Space(GameData.buttonSmall / 4);
                        GUILayout.BeginHorizontal();
                        GUILayout.Label(GameData.dividerTexture, GameData.current.style);
                        GUILayout.EndHorizontal();
                        GUILayout.Space(GameData.buttonSmall / 4);
                    }

                    // makeTheMenue can turn true partway through this loop when a row is clicked;
                    // the rows after it in the same pass then take the else branch and show their
                    // icon as a plain label. The dialog replaces the list from the next OnGUI
                    // call.
                    if (!makeTheMenue)
                    {
                        GUILayout.BeginHorizontal();
                        if (GUILayout.Button(protectionsList[i].GetComponent<Script_Fertilizer>().fertilizerImage, GUILayout.Width(2 * GameData.buttonSmall), GUILayout.Height(2 * GameData.buttonSmall)))
                        {
                            GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(0);
                            // The player needs at least the price minus
                            // PlayerManager.GetPlayerEkRabatt of that price in money, and likewise
                            // for harvest points; both conditions must hold. The Buy button
                            // deducts these same amounts.
                            if (
                                GameData.current.activePlayerData.money >= protectionsList[i].GetComponent<Script_Fertilizer>().fertilizer.price - PlayerManager.GetPlayerEkRabatt(protectionsList[i].GetComponent<Script_Fertilizer>().fertilizer.price) &&
                                GameData.current.activePlayerData.harvestpoints >= protectionsList[i].GetComponent<Script_Fertilizer>().fertilizer.harvestPoints - PlayerManager.GetPlayerEkRabatt(protectionsList[i].GetComponent<Script_Fertilizer>().fertilizer.harvestPoints))
                            {
                                theChoice = i;
                                makeTheMenue = true;
                            }
                            else
                            {
                                // Only EN and DE have a text; for other languages the previous
                                // messageText is shown, since isMessage is still set.
                                switch (GameData.language)
                                {
                                    case Language.EN:
                                        GameData.messageText = "Sorry, you don´t have enough money to buy this protection.";
                                        break;
                                    case Language.DE:
                                        GameData.messageText = "Du hast nicht genug Geld für diesen Helfer.";
                                        break;
                                }

                                GameData.current.isMessage = true;
                            }
                        }
                    }
                    else
                    {
                        GUILayout.BeginHorizontal();
                        // Both branches open a horizontal group here that the EndHorizontal after
                        // the row closes.
                        GUILayout.Label(protectionsList[i].GetComponent<Script_Fertilizer>().fertilizerImage, GUILayout.Width(2 * GameData.buttonSmall), GUILayout.Height(2 * GameData.buttonSmall));
                    }

                    GUILayout.BeginVertical();
                    switch (GameData.language)
                    {
                        case Language.EN:
                            // ToString("0") rounds to a whole number, so an amount of 250.6
                            // appears as "251 ml".
                            GUILayout.Label(protectionsList[i].GetComponent<Script_Fertilizer>().fertilizer.fertilizerName + " " + protectionsList[i].GetComponent<Script_Fertilizer>().fertilizer.amountInGramm.ToString("0") + " ml", GameData.current.style);
                            break;
                        case Language.DE:
                            GUILayout.Label(protectionsList[i].GetComponent<Script_Fertilizer>().nameDE + " " + protectionsList[i].GetComponent<Script_Fertilizer>().fertilizer.amountInGramm.ToString("0") + " ml", GameData.current.style);
                            break;
                    }

                    // A zero discount shows the plain price; otherwise the price gets a prefix, so
                    // a discount of 15 shows "-15% | " before the text from
                    // makeShorterMoneyStringShop. The shown price is fertilizer.price itself,
                    // without the player's rebate.
                    if (protectionsList[i].GetComponent<Script_Fertilizer>().fertilizer.discount == 0)
                    {
                        GUILayout.Label(GUIFunctions.makeShorterMoneyStringShop(protectionsList[i].GetComponent<Script_Fertilizer>().fertilizer.price, protectionsList[i].GetComponent<Script_Fertilizer>().fertilizer.harvestPoints),
                            GameData.current.styleNoDiscount);
                    }
                    else
                    {
                        switch (GameData.language)
                        {
                            case Language.EN:
                                GUILayout.Label("-" + protectionsList[i].GetComponent<Script_Fertilizer>().fertilizer.discount + "% | " + GUIFunctions.makeShorterMoneyStringShop(protectionsList[i].GetComponent<Script_Fertilizer>().fertilizer.price, protectionsList[i].GetComponent<Script_Fertilizer>().fertilizer.harvestPoints),
                                    GameData.current.styleDiscount);
                                break;
                            case Language.DE:
                                GUILayout.Label("-" + protectionsList[i].GetComponent<Script_Fertilizer>().fertilizer.discount + "% | " + GUIFunctions.makeShorterMoneyStringShop(protectionsList[i].GetComponent<Script_Fertilizer>().fertilizer.price, protectionsList[i].GetComponent<Script_Fertilizer>().fertilizer.harvestPoints),
                                    GameData.current.styleDiscount);
                                break;
                        }
                    }

                    switch (GameData.language)
                    {
                        case Language.EN:
                            GUILayout.Label(protectionsList[i].GetComponent<Script_Fertilizer>().fertilizer.dosage.ToString("0") + " ml/ disease level", GameData.current.styleWhiteLeftSmall);
                            break;
                        case Language.DE:
                            GUILayout.Label(protectionsList[i].GetComponent<Script_Fertilizer>().fertilizer.dosage.ToString("0") + " ml/ Krankheitsstufe", GameData.current.styleWhiteLeftSmall);
                            break;
                    }

                    // The manufacturer block appears only when deviceManufacturer is set. Its
                    // dividers are w / 3 * 2 - buttonSmall wide, for example 750 / 3 * 2 - 60 =
                    // 440.
                    if (protectionsList[i].GetComponent<Script_Fertilizer>().deviceManufacturer != DeviceManufacturer.none)
                    {
                        GUILayout.Space(GameData.buttonSmall / 4);
                        GUILayout.BeginHorizontal();
                        // This divider texture comes from GUI_ApartmentScreen, so that component
                        // must be on the same GameObject.
                        GUILayout.Label(GetComponent<GUI_ApartmentScreen>().dividerTexture, GameData.current.style, GUILayout.Height(GameData.paddingSettingsWindow), GUILayout.Width(w / 3 * 2 - GameData.buttonSmall));
                        GUILayout.EndHorizontal();

                        GUILayout.BeginHorizontal();
                        GUILayout.BeginVertical();
                        GUILayout.Label(protectionsList[i].GetComponent<Script_Fertilizer>().deviceManufacturerName, GameData.current.styleWhiteLeftSmall);
                        GUILayout.EndVertical();

                        GUILayout.BeginVertical();
                        GUILayout.Label(protectionsList[i].GetComponent<Script_Fertilizer>().typeDesignation, GameData.current.styleWhiteLeftSmall);
                        GUILayout.EndVertical();

                        GUILayout.BeginVertical();
                        GUILayout.Label(protectionsList[i].GetComponent<Script_Fertilizer>().typeAdditive, GameData.current.styleWhiteLeftSmall);
                        GUILayout.EndVertical();
                        GUILayout.EndHorizontal();
                        GUILayout.Space(GameData.paddingSettingsWindow);

                        GUILayout.BeginHorizontal();
                        if (protectionsList[i].GetComponent<Script_Fertilizer>().Logo != null)
                        {
                            GUILayout.BeginVertical();
                            // The logo is clickable only when URL differs from the empty string
                            // and linkLogo is set; otherwise it is drawn as a plain label.
                            if (protectionsList[i].GetComponent<Script_Fertilizer>().URL != string.Empty && protectionsList[i].GetComponent<Script_Fertilizer>().linkLogo)
                            {
                                if (GUILayout.Button(protectionsList[i].GetComponent<Script_Fertilizer>().Logo, GameData.current.style, GUILayout.Height(GameData.buttonSmall / 2)))
                                    Application.OpenURL(protectionsList[i].GetComponent<Script_Fertilizer>().URL);
                            }
                            else
                            {
                                GUILayout.Label(protectionsList[i].GetComponent<Script_Fertilizer>().Logo, GameData.current.style, GUILayout.Height(GameData.buttonSmall / 2));
                            }

                            GUILayout.EndVertical();
                        }

                        if (protectionsList[i].GetComponent<Script_Fertilizer>().showToProductButton)
                        {
                            GUILayout.BeginVertical();
                            // With an empty productURL the vertical group stays empty and no link
                            // button is drawn.
                            if (protectionsList[i].GetComponent<Script_Fertilizer>().productURL != string.Empty && protectionsList[i].GetComponent<Script_Fertilizer>().showToProductButton)
                            {
                                // The button image is taken from GUI_RoomScreen, another component
                                // that must be on this GameObject.
                                if (GUILayout.Button(GetComponent<GUI_RoomScreen>().informationButtonOff, GameData.current.style, GUILayout.Height(GameData.buttonSmall / 2)))
                                    Application.OpenURL(protectionsList[i].GetComponent<Script_Fertilizer>().productURL);
                            }

                            GUILayout.EndVertical();
                        }

                        GUILayout.EndHorizontal();
                        GUILayout.Space(GameData.paddingSettingsWindow);
                        GUILayout.BeginHorizontal();
                        GUILayout.Label(GetComponent<GUI_ApartmentScreen>().dividerTexture, GameData.current.style, GUILayout.Height(GameData.paddingSettingsWindow), GUILayout.Width(w / 3 * 2 - GameData.buttonSmall));
                        GUILayout.EndHorizontal();
                    }

                    GUILayout.Space(GameData.paddingSettingsWindow);

                    switch (GameData.language)
                    {
                        case Language.EN:
                            GUILayout.BeginHorizontal();
                            GUILayout.Label(protectionsList[i].GetComponent<Script_Fertilizer>().description, GameData.current.styleWhiteLeftSmall);
                            GUILayout.EndHorizontal();
                            break;
                        case Language.DE:
                            GUILayout.BeginHorizontal();
                            GUILayout.Label(protectionsList[i].GetComponent<Script_Fertilizer>().descriptionDE, GameData.current.styleWhiteLeftSmall);
                            GUILayout.EndHorizontal();
                            break;
                    }

                    // Closes the vertical group opened for the text column and the row's
                    // horizontal group, in that order.
                    GUILayout.EndVertical();
                    GUILayout.EndHorizontal();
                }

                GUILayout.EndScrollView();

                GUILayout.EndArea();
            }
            else
            {
                GUI.skin = mySkin;

                // Screen.width / 2 is integer division before the float conversion, so a width of
                // 1001 gives 500.
                float w = Screen.width / 2;
                float h = Screen.height / 4;

                // Centres the dialog: with a 1000 x 800 screen, w is 500 and h is 200, so the area
                // starts at (250, 300).
                var pos_x = Screen.width / 2 - w / 2;
                var pos_y = Screen.height / 2 - h / 2;

                // The box is one padding wider than the area on each side and two paddings taller
                // at top and bottom, so the buttons sit inside a frame.
                GUI.Box(new Rect(pos_x - GameData.paddingSettingsWindow, pos_y - 2 * GameData.paddingSettingsWindow, w + 2 * GameData.paddingSettingsWindow, h + 4 * GameData.paddingSettingsWindow), string.Empty);

                var pos = new Rect(pos_x, pos_y, w, h);
                GUILayout.BeginArea(pos);

                GUILayout.BeginHorizontal();
                var txt = string.Empty;
                switch (GameData.language)
                {
                    case Language.EN:
                        txt = "Buy";
                        break;
                    case Language.DE:
                        txt = "Kaufen";
                        break;
                }

                GUILayout.BeginVertical();
                // Inside BeginArea, GUI.Button rectangles are relative to the area. With w 500 and
                // padding 10, Buy spans x 10 to 240 and Break spans x 260 to 490, both at full
                // dialog height; the layout groups around them stay empty.
                if (GUI.Button(new Rect(GameData.paddingSettingsWindow, 0, w / 2 - 2 * GameData.paddingSettingsWindow, h), txt))
                {
                    GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(2);

                    // The affordability check ran only when the row was clicked; this subtracts
                    // the same price-minus-rebate amounts from money and harvest points.
                    GameData.current.activePlayerData.money -= protectionsList[theChoice].GetComponent<Script_Fertilizer>().fertilizer.price - PlayerManager.GetPlayerEkRabatt(protectionsList[theChoice].GetComponent<Script_Fertilizer>().fertilizer.price);
                    GameData.current.activePlayerData.harvestpoints -= protectionsList[theChoice].GetComponent<Script_Fertilizer>().fertilizer.harvestPoints - PlayerManager.GetPlayerEkRabatt(protectionsList[theChoice].GetComponent<Script_Fertilizer>().fertilizer.harvestPoints);

                    var txt1 = string.Empty;
                    // The extra message line is added only when SetPlayerEinkaufStat returns true.
                    if (PlayerManager.SetPlayerEinkaufStat(0.01f))
                    {
                        if (GameData.language == Language.DE)
                            txt1 = "Du bekommst +0.01 Einkauf";
                        else
                            txt1 = "You get + 0.01 Purchase.";
                    }

                    // The item goes into the player's inventory as the object returned by
                    // DeepCopyFertilizer, not as the shop object's fertilizer.
                    var pro = PlantManager.DeepCopyFertilizer(protectionsList[theChoice].GetComponent<Script_Fertilizer>().fertilizer);
                    GameData.current.activePlayerData.inventory.protectors.Add(pro);

                    switch (GameData.language)
                    {
                        case Language.EN:
                            GameData.messageText = "This plant proteciton is now your´s." + txt1;
                            break;
                        case Language.DE:
                            GameData.messageText = "Jetzt ist es dein Pflanzenschutz." + txt1;
                            break;
                    }

                    GameData.current.isMessage = true;
                    // Returns to the list on the next OnGUI pass; theChoice is left as it is and
                    // is overwritten by the next click.
                    makeTheMenue = false;
                }

                GUILayout.EndVertical();

                switch (GameData.language)
                {
                    case Language.EN:
                        txt = "Break";
                        break;
                    case Language.DE:
                        txt = "Abbruch";
                        break;
                }

                GUILayout.BeginVertical();
                if (GUI.Button(new Rect(GameData.paddingSettingsWindow + w / 2, 0, w / 2 - 2 * GameData.paddingSettingsWindow, h), txt))
                {
                    GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(3);
                    // Break leaves money, points and inventory unchanged and only returns to the
                    // list.
                    makeTheMenue = false;
                }

                GUILayout.EndVertical();

                GUILayout.EndHorizontal();

                GUILayout.EndArea();
            }
        }
    }
}
