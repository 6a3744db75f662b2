/*
 * Draws a fertilizer shop with Unity's immediate-mode GUI and sells items to the active player.
 * Awake collects the shop's items once. OnGUI redraws on every GUI event, and Update only turns
 * touch drags into the scroll offset that OnGUI's scroll view reads. OnGUI switches between two
 * screens on the shared flag makeTheMenue. The first is the filtered, sortable list, where
 * clicking an affordable item stores its index in theChoice and raises the flag. The second is a
 * buy dialog that charges the player, adds a copy of that item to the inventory and lowers the
 * flag again.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;




/// <summary>
/// OnGUI fetches textures and sounds through GetComponent from GUI_ShopScreen,
/// Script_AudioEffectManager, GUI_ApartmentScreen and GUI_RoomScreen, so those components must sit
/// on the same GameObject as this one.
/// </summary>
public class GUI_Fertilizers_Shop : MonoBehaviour
{
    [Header("Required - GFX")]
    public GUISkin mySkin;
    /// <summary>
    /// Used for the filter and sort buttons above the list; mySkin replaces it before the list box
    /// and the buy dialog are drawn.
    /// </summary>
    public GUISkin myInfoSkin;

    /// <summary>
    /// The scroll offset below is written both by the scroll view in OnGUI and by touch drags in
    /// Update.
    /// </summary>
    [Header("Required - Game Data")]
    Vector2 scrollPositionFertilizerChoice = new Vector2();
    /// <summary>
    /// Awake fills this only while it is still empty, so entries assigned in the Inspector replace
    /// the scene search. The list order is the display order, and the sort and shuffle buttons
    /// change it in place.
    /// </summary>
    public List<GameObject> fertilizersList = new List<GameObject>();

    //The menu
    bool makeTheMenue;
    /// <summary>
    /// Index into fertilizersList of the item picked for the buy dialog. The sort and shuffle
    /// buttons are drawn only while the dialog is closed, so the index keeps pointing at the same
    /// item while the dialog is open.
    /// </summary>
    int theChoice;

    [Header("The Pot-Filter")]
    public Texture2D HempIconOff;
    public Texture2D MushroomIconOff;
    public Texture2D poppyIconOff;
    Texture2D toggleTex;
    /// <summary>
    /// At most one of these three flags is true at a time, because each filter button clears the
    /// other two; the shop starts with the hemp filter on.
    /// </summary>
    bool isHemp = true;
    bool isMushroom;
    bool isPoppy;


    // Disables the menu
    void OnDisable() { makeTheMenue = false; }

    /// <summary>
    /// Runs before the first OnGUI call, so the list is ready to draw. Each object tagged
    /// "Fertilizer" must carry a Script_Fertilizer, since its fertilizer field is read right away.
    /// Objects are kept only when displayedInTheShop is set, then ordered by GameObject name.
    /// </summary>
    void Awake()
    {
        // Do only one time
        if (fertilizersList.Count == 0)
        {
            // Get all fertilizers in scene
            foreach (GameObject tile in GameObject.FindGameObjectsWithTag("Fertilizer"))
            {
                // Show the item only if the item attribute is set this way
                if (tile.GetComponent<Script_Fertilizer>().fertilizer.displayedInTheShop == true)
                {
                    // Put the item in a list
                    fertilizersList.Add(tile);
                }
            }

            // Sort the list - alphabetical
            fertilizersList = fertilizersList.OrderBy(tile => tile.name).ToList();
        }
    }


    // Control the scroll views per touch
    void Update()
    {
        // Only the first touch scrolls; any further fingers are ignored.
        if (Input.touchCount > 0)
        {
            // Get Touch 0
            Touch touch = Input.touches[0];

            if (touch.phase == TouchPhase.Moved)
            {
                // Adds the finger's vertical movement since the last frame, scaled by the global
                // scroll speed. Unity's touch y grows upward, so dragging up raises the offset and
                // moves the list content up.
                this.scrollPositionFertilizerChoice.y += touch.deltaPosition.y * GameData.current.scrollSpeedSrollviews;
            }
        }
    }


    /// <summary>
    /// Both screens are rebuilt from the flags on every call. Nothing is drawn while the list is
    /// empty or GameData.informationOn is set.
    /// </summary>
    void OnGUI()
    {
        // When ever the number of objects in list is greater than 0 and we are not dispaying the hint
        if (fertilizersList.Count > 0 && !GameData.informationOn)
        {
            GUI.skin = myInfoSkin;

            // false shows the list screen and true shows the buy dialog. The flag is raised only
            // by clicking an affordable item. It is lowered by the dialog's buttons, the filter
            // buttons and OnDisable.
            if (!makeTheMenue)
            {
                //The window sizes
                float a = Screen.width * 0.75f;
                // a and b size the list window at 75% of the screen width and 60% of its height. b
                // only places the filter row, whose top works out to 0.15 × height − padding, e.g.
                // 162 − padding on a 1080-pixel-high screen.
                float b = Screen.height * 0.6f;

                // Shop Menue Filter
                   
                // HEMP
                if (GUI.Button(new Rect(GameData.paddingSettingsWindow, Screen.height / 2 - b / 2 - Screen.height * 0.05f - GameData.paddingSettingsWindow, GameData.buttonSmall, GameData.buttonSmall), HempIconOff))
                {
                    // A click toggles this filter and clears the other two. A second click on the
                    // active filter turns all pot filters off, which leaves only items of type all
                    // visible.
                    isHemp = !isHemp;
                    isMushroom = false;
                    isPoppy = false;
                    makeTheMenue = false;
                }
                if (isHemp)
                {
                    // The green frame sits 3 pixels right of the button it marks.
                    GUI.Label(new Rect(GameData.paddingSettingsWindow + 3, Screen.height / 2 - b / 2 - Screen.height * 0.05f - GameData.paddingSettingsWindow, GameData.buttonSmall, GameData.buttonSmall), GameData.ButtonFrameRound_green);
                }


                // MUSHROOM
                if (GUI.Button(new Rect(GameData.paddingSettingsWindow + Screen.width / 5 / 2, Screen.height / 2 - b / 2 - Screen.height * 0.05f - GameData.paddingSettingsWindow, GameData.buttonSmall, GameData.buttonSmall), MushroomIconOff))
                {
                    // This button sits Screen.width / 5 / 2 pixels right of the hemp button, using
                    // integer division: 192 pixels on a 1920-wide screen. The poppy button sits
                    // twice that far, at 384.
                    isMushroom = !isMushroom;
                    isHemp = false;
                    isPoppy = false;
                    makeTheMenue = false;
                }
                if (isMushroom)
                {
                    GUI.Label(new Rect(GameData.paddingSettingsWindow + (Screen.width / 5 / 2) + 3, Screen.height / 2 - b / 2 - Screen.height * 0.05f - GameData.paddingSettingsWindow, GameData.buttonSmall, GameData.buttonSmall), GameData.ButtonFrameRound_green);
                }


                // poppy
                if (GUI.Button(new Rect(GameData.paddingSettingsWindow + 2 * (Screen.width / 5) / 2, Screen.height / 2 - b / 2 - Screen.height * 0.05f - GameData.paddingSettingsWindow, GameData.buttonSmall, GameData.buttonSmall), poppyIconOff))
                {
                    isPoppy = !isPoppy;
                    isHemp = false;
                    isMushroom = false;
                    makeTheMenue = false;
                }
                if (isPoppy)
                {
                    GUI.Label(new Rect(GameData.paddingSettingsWindow + 2 * (Screen.width / 5) / 2 + 3, Screen.height / 2 - b / 2 - Screen.height * 0.05f - GameData.paddingSettingsWindow, GameData.buttonSmall, GameData.buttonSmall), GameData.ButtonFrameRound_green);
                }



                // Sort A - Z
                if (GUI.Button(new Rect(GameData.paddingSettingsWindow + a - 3 * (GameData.buttonSmall / 1.5f + GameData.paddingSettingsWindow), Screen.height / 2 - b / 2 - Screen.height * 0.05f - GameData.paddingSettingsWindow + GameData.buttonSmall / 3 , GameData.buttonSmall / 1.5f, GameData.buttonSmall / 1.5f), GetComponent<GUI_ShopScreen>().imageSortAscending))
                {
                    // The three sort buttons are placed leftward from the window's right edge a,
                    // at 3, 2 and 1 slots of buttonSmall / 1.5 + padding each, and buttonSmall / 3
                    // below the filter row.
                    GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(0);
                    // Sorts fertilizersList in place through ListSpecialFunctions, so the new
                    // order persists across frames and replaces Awake's name order.
                    ListSpecialFunctions.SortFertilizerListInDirection(fertilizersList, true);
                }

                // Sort Z - A
                if (GUI.Button(new Rect(GameData.paddingSettingsWindow + a - 2 * (GameData.buttonSmall / 1.5f + GameData.paddingSettingsWindow), Screen.height / 2 - b / 2 - Screen.height * 0.05f - GameData.paddingSettingsWindow + GameData.buttonSmall / 3, GameData.buttonSmall / 1.5f, GameData.buttonSmall / 1.5f), GetComponent<GUI_ShopScreen>().imageSortDescending))
                {
                    GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(0);
                    // Uses the same in-place sort with false as the direction.
                    ListSpecialFunctions.SortFertilizerListInDirection(fertilizersList, false);
                }

                // Shuffle
                if (GUI.Button(new Rect(GameData.paddingSettingsWindow + a - 1 * (GameData.buttonSmall / 1.5f + GameData.paddingSettingsWindow), Screen.height / 2 - b / 2 - Screen.height * 0.05f - GameData.paddingSettingsWindow + GameData.buttonSmall / 3, GameData.buttonSmall / 1.5f, GameData.buttonSmall / 1.5f), GetComponent<GUI_ShopScreen>().imageSortShuffle))
                {
                    GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(0);
                    // Shuffle is an extension method on the list and reorders it in place, like
                    // the sort buttons.
                    fertilizersList.Shuffle();
                }
                // Shop Menue Filter


                // The menu framework
                GUI.skin = mySkin;

                // The main box in the center of the screen
                GUI.Box(new Rect(GameData.paddingSettingsWindow, GameData.buttonSmall * 1.5f + GameData.buttonSmall, a, Screen.height - GameData.buttonSmall * 1.5f - GameData.buttonSmall - 2 * GameData.paddingSettingsWindow),  string.Empty);

                // render scrollview area
                GUILayout.BeginArea(new Rect(2 * GameData.paddingSettingsWindow, GameData.buttonSmall * 1.5f + GameData.buttonSmall + GameData.paddingSettingsWindow, a - 2 * GameData.paddingSettingsWindow, Screen.height - GameData.buttonSmall * 1.5f - GameData.buttonSmall - 4 * GameData.paddingSettingsWindow));

                // start a scrollview
                scrollPositionFertilizerChoice = GUILayout.BeginScrollView(scrollPositionFertilizerChoice);

                // Whether an item has been shown already - the divider goes only between items
                bool dividerNeeded = false;

                // Loop through the list
                for (int i = 0; i < fertilizersList.Count; i++)
                {
                    // Prepeare for the filter
                    bool showTheItem = false;

                    // Filter per type of fertilizer
                    switch (fertilizersList[i].GetComponent<Script_Fertilizer>().fertilizer.fertilizerType)
                    {
                        // Show the item only if the Filter matches the type

                        case FertilizerType.hemp:
                            // Each pot type passes only while its own flag is set; any type not
                            // listed in this switch leaves showTheItem false.
                            if (isHemp)
                            {
                                showTheItem = true;
                            }
                            break;

                        case FertilizerType.mushroom:
                            if (isMushroom)
                            {
                                showTheItem = true;
                            }
                            break;

                        case FertilizerType.poppy:
                            if (isPoppy)
                            {
                                showTheItem = true;
                            }
                            break;

                        // Items of type all pass whatever the flags are, so with every filter off
                        // they are the only ones listed.
                        case FertilizerType.all:
                            showTheItem = true;
                            break;
                    }


                    // The filter - do only of the bool showTheItem is true
                    if (showTheItem)
                    {
                            // Do not print the divider before the first shown item
                            if (dividerNeeded)
                            {
                                // Spacer
                                GUILayout.Space(GameData.buttonSmall / 4);

                                // Line devider
                                GUILayout.BeginHorizontal();
                                GUILayout.Label(GameData.dividerTexture, GameData.current.style);
                                GUILayout.EndHorizontal();

                                // Spacer
                                GUILayout.Space(GameData.buttonSmall / 4);
                            }
                            // Set after the first visible item, so dividers appear only between
                            // shown items and hidden items leave no extra lines.
                            dividerNeeded = true;

                        // Only if we are not in the choice menue at a single props - now the buy items menue is open - the whole down is the buy item menu
                        if (!makeTheMenue)
                        {
                            // Left table cell
                            GUILayout.BeginHorizontal();


                            // Button image
                            if (GUILayout.Button(fertilizersList[i].GetComponent<Script_Fertilizer>().fertilizerImage, GUILayout.Width(2 * GameData.buttonSmall), GUILayout.Height(2 * GameData.buttonSmall)))
                            {
                                // Play the sound
                                GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(0);

                                // Check whether it is affordable or not
                                if ((GameData.current.activePlayerData.money >= fertilizersList[i].GetComponent<Script_Fertilizer>().fertilizer.price - PlayerManager.GetPlayerEkRabatt(fertilizersList[i].GetComponent<Script_Fertilizer>().fertilizer.price))
                                    && (GameData.current.activePlayerData.harvestpoints >= fertilizersList[i].GetComponent<Script_Fertilizer>().fertilizer.harvestPoints - PlayerManager.GetPlayerEkRabatt(fertilizersList[i].GetComponent<Script_Fertilizer>().fertilizer.harvestPoints)))
                                {
                                    // Open the buy process
                                    theChoice = i;
                                    // Both the money check and the harvest-point check passed.
                                    // Each compares against the base amount minus
                                    // PlayerManager.GetPlayerEkRabatt of that amount: if that call
                                    // returned 10 for a price of 100, 90 money would be enough.
                                    // The dialog opens on the next OnGUI call, and later items in
                                    // this same call already take the label branch below.
                                    makeTheMenue = true;
                                }
                                else
                                {
                                    // Error - can not afford it
                                    switch (GameData.language)
                                    {
                                        case Language.EN:
                                            // Only EN and DE set a text; for any other language
                                            // messageText keeps whatever it held before isMessage
                                            // is raised.
                                            GameData.messageText = "Sorry, you don´t have enough money to buy this fertilizer.";
                                            break;

                                        case Language.DE:
                                            GameData.messageText = "Du hast nicht genug Geld für diesen Dünger.";
                                            break;
                                    }
                                    GameData.current.isMessage = true;
                                }
                            }
                        }
                        else
                        {
                            // Only Show the image
                            GUILayout.BeginHorizontal();
                            // Reached only by items after the one clicked in the same call,
                            // because makeTheMenue has just turned true. It opens the same
                            // horizontal group as the button branch, which is closed after the
                            // description.
                            GUILayout.Label(fertilizersList[i].GetComponent<Script_Fertilizer>().fertilizerImage, GUILayout.Width(2 * GameData.buttonSmall), GUILayout.Height(2 * GameData.buttonSmall));
                        }


                        // Center
                        GUILayout.BeginVertical();


                        // Name
                        switch (GameData.language)
                        {
                            case Language.EN:
                                // The amount is rounded to a whole number by the "0" format; the
                                // German branch uses nameDE instead of fertilizerName.
                                GUILayout.Label(fertilizersList[i].GetComponent<Script_Fertilizer>().fertilizer.fertilizerName + " " + fertilizersList[i].GetComponent<Script_Fertilizer>().fertilizer.amountInGramm.ToString("0") + " ml", GameData.current.style);
                                break;

                            case Language.DE:
                                GUILayout.Label(fertilizersList[i].GetComponent<Script_Fertilizer>().nameDE + " " + fertilizersList[i].GetComponent<Script_Fertilizer>().fertilizer.amountInGramm.ToString("0") + " ml", GameData.current.style);
                                break;
                        }


                        //Price with tag
                        if (fertilizersList[i].GetComponent<Script_Fertilizer>().fertilizer.discount == 0)
                        {
                            // With no discount only the price string is shown;
                            // makeShorterMoneyStringShop receives both the money price and the
                            // harvest points.
                            GUILayout.Label(GUIFunctions.makeShorterMoneyStringShop(fertilizersList[i].GetComponent<Script_Fertilizer>().fertilizer.price, fertilizersList[i].GetComponent<Script_Fertilizer>().fertilizer.harvestPoints), GameData.current.styleNoDiscount);
                        }
                        else
                        {
                            // The discount changes only this label's "-N% | " prefix and style.
                            // The same price and harvestPoints values are formatted, and both
                            // languages print identical text.
                            switch (GameData.language)
                            {
                                case Language.EN:
                                    GUILayout.Label("-" + fertilizersList[i].GetComponent<Script_Fertilizer>().fertilizer.discount + "% | " + GUIFunctions.makeShorterMoneyStringShop(fertilizersList[i].GetComponent<Script_Fertilizer>().fertilizer.price, fertilizersList[i].GetComponent<Script_Fertilizer>().fertilizer.harvestPoints), GameData.current.styleDiscount);
                                    break;

                                case Language.DE:
                                    GUILayout.Label("-" + fertilizersList[i].GetComponent<Script_Fertilizer>().fertilizer.discount + "% | " + GUIFunctions.makeShorterMoneyStringShop(fertilizersList[i].GetComponent<Script_Fertilizer>().fertilizer.price, fertilizersList[i].GetComponent<Script_Fertilizer>().fertilizer.harvestPoints), GameData.current.styleDiscount);
                                    break;
                            }
                        }

                        // Dosage
                        switch (GameData.language)
                        {
                            case Language.EN:
                                // The dosage is also rounded to a whole number by the "0" format.
                                GUILayout.Label(fertilizersList[i].GetComponent<Script_Fertilizer>().fertilizer.dosage.ToString("0") + " ml/ use", GameData.current.styleWhiteLeftSmall);
                                break;

                            case Language.DE:
                                GUILayout.Label(fertilizersList[i].GetComponent<Script_Fertilizer>().fertilizer.dosage.ToString("0") + " ml/ Benutzung", GameData.current.styleWhiteLeftSmall);
                                break;
                        }



                        // The fertilizer device system
                        if (fertilizersList[i].GetComponent<Script_Fertilizer>().deviceManufacturer != DeviceManufacturer.none)
                        {
                            // Spacer
                            GUILayout.Space(GameData.buttonSmall / 4);

                            // Line devider
                            GUILayout.BeginHorizontal();
                            // This block is drawn only when a manufacturer is set and is framed by
                            // two dividers. Their width is two thirds of a minus buttonSmall, e.g.
                            // 960 − buttonSmall on a 1920-wide screen, where a = 1440.
                            GUILayout.Label(GetComponent<GUI_ApartmentScreen>().dividerTexture, GameData.current.style, GUILayout.Height(GameData.paddingSettingsWindow), GUILayout.Width(a / 3 * 2 - GameData.buttonSmall));
                            GUILayout.EndHorizontal();


                            // Line for device amd additive designation
                            GUILayout.BeginHorizontal();

                            // Manufacturer
                            GUILayout.BeginVertical();
                            // Manufacturer, type designation and additive each get their own
                            // vertical group, so they sit side by side in one row.
                            GUILayout.Label(fertilizersList[i].GetComponent<Script_Fertilizer>().deviceManufacturerName, GameData.current.styleWhiteLeftSmall);
                            GUILayout.EndVertical();

                            // Type designation
                            GUILayout.BeginVertical();
                            GUILayout.Label(fertilizersList[i].GetComponent<Script_Fertilizer>().typeDesignation, GameData.current.styleWhiteLeftSmall);
                            GUILayout.EndVertical();

                            // Additive-designation
                            GUILayout.BeginVertical();
                            GUILayout.Label(fertilizersList[i].GetComponent<Script_Fertilizer>().typeAdditive, GameData.current.styleWhiteLeftSmall);
                            GUILayout.EndVertical();

                            GUILayout.EndHorizontal();



                            // Spacer
                            GUILayout.Space(GameData.paddingSettingsWindow);


                            // Line for fertilzer manufacturer logo and shop button
                            GUILayout.BeginHorizontal();

                            // The fertilizer manufacturer logo
                            if (fertilizersList[i].GetComponent<Script_Fertilizer>().Logo != null)
                            {
                                GUILayout.BeginVertical();


                                // The logo becomes a link only when URL is not the empty string
                                // and linkLogo is set; otherwise it is a plain image of the same
                                // height, half of buttonSmall.
                                if (fertilizersList[i].GetComponent<Script_Fertilizer>().URL != string.Empty && fertilizersList[i].GetComponent<Script_Fertilizer>().linkLogo)
                                {
                                    // If the devicde has as URL - make a box to open the webpage
                                    if (GUILayout.Button(fertilizersList[i].GetComponent<Script_Fertilizer>().Logo, GameData.current.style, GUILayout.Height(GameData.buttonSmall / 2)))
                                    {
                                        // Opening the URL process.
                                        Application.OpenURL(fertilizersList[i].GetComponent<Script_Fertilizer>().URL);
                                    }
                                }
                                else
                                {
                                    // Just an image - no URL
                                    GUILayout.Label(fertilizersList[i].GetComponent<Script_Fertilizer>().Logo, GameData.current.style, GUILayout.Height(GameData.buttonSmall / 2));
                                }


                                GUILayout.EndVertical();
                            }


                            // The fertilizer manufacturer shop to product button
                            if (fertilizersList[i].GetComponent<Script_Fertilizer>().showToProductButton)
                            {
                                // The group opens whenever showToProductButton is set. The button
                                // is drawn only when productURL is non-empty too, because the
                                // GUILayout.Button call comes last in the && chain and is skipped
                                // on short-circuit.
                                GUILayout.BeginVertical();

                                // If the devicde has as URL - make a box to open the webpage
                                if (fertilizersList[i].GetComponent<Script_Fertilizer>().productURL != string.Empty && fertilizersList[i].GetComponent<Script_Fertilizer>().showToProductButton == true && GUILayout.Button(GetComponent<GUI_RoomScreen>().informationButtonOff, GameData.current.style, GUILayout.Height(GameData.buttonSmall / 2)))
                                {
                                    // Opening the URL process.
                                    Application.OpenURL(fertilizersList[i].GetComponent<Script_Fertilizer>().productURL);
                                }

                                GUILayout.EndVertical();
                            }


                            // Closes the logo-and-button row, which is still laid out even when
                            // neither a logo nor a product button is drawn.
                            GUILayout.EndHorizontal();


                            // Spacer
                            GUILayout.Space(GameData.paddingSettingsWindow);


                            // Line devider
                            GUILayout.BeginHorizontal();
                            GUILayout.Label(GetComponent<GUI_ApartmentScreen>().dividerTexture, GameData.current.style, GUILayout.Height(GameData.paddingSettingsWindow), GUILayout.Width(a / 3 * 2 - GameData.buttonSmall));
                            GUILayout.EndHorizontal();
                        }


                        // Spacer
                        GUILayout.Space(GameData.paddingSettingsWindow);


                        // Description
                        switch (GameData.language)
                        {
                            case Language.EN:
                                GUILayout.BeginHorizontal();
                                // Only EN and DE produce a description line; both use the small
                                // left-aligned style.
                                GUILayout.Label(fertilizersList[i].GetComponent<Script_Fertilizer>().description, GameData.current.styleWhiteLeftSmall);
                                GUILayout.EndHorizontal();
                                break;

                            case Language.DE:
                                GUILayout.BeginHorizontal();
                                GUILayout.Label(fertilizersList[i].GetComponent<Script_Fertilizer>().descriptionDE, GameData.current.styleWhiteLeftSmall);
                                GUILayout.EndHorizontal();
                                break;
                        }

                        // Closes the center column and the item row opened in either image branch.
                        // These begin and end calls must stay balanced, since Unity's layout
                        // reports mismatched groups.
                        GUILayout.EndVertical();
                        GUILayout.EndHorizontal();
                    }
                }

                // close the scrollview area
                GUILayout.EndScrollView();

                // close the render scrollview area
                GUILayout.EndArea();
            }
            else
            {
                // The buy menu menu framework
                GUI.skin = mySkin;



                // Box Size
                float w = Screen.width / 2;
                // The dialog is half the screen wide and a quarter high, computed with integer
                // division before conversion to float: 960 × 270 on a 1920 × 1080 screen.
                float h = Screen.height / 4;

                // Box Position
                float x = Screen.width / 2 - w / 2;
                // x and y centre the dialog, e.g. at 480, 405 on 1920 × 1080. The background box
                // drawn next extends one padding past it on the left and right and two paddings
                // above and below.
                float y = Screen.height / 2 - h / 2;

                // The main box in the center of the screen
                GUI.Box(new Rect(x - GameData.paddingSettingsWindow, y - 2 * GameData.paddingSettingsWindow, w + 2 * GameData.paddingSettingsWindow, h + 4 * GameData.paddingSettingsWindow),  string.Empty);



                // The main box in the center of the screen
                Rect windowRect = new Rect(x, y, w, h);
                // Inside this area, GUI.Button rectangles are relative to its top-left corner, so
                // the buttons below start at y 0 of the dialog.
                GUILayout.BeginArea(windowRect);


                // Buy and Back Buttons
                GUILayout.BeginHorizontal();



                // Text
                string text = string.Empty;
                // text stays empty for languages other than EN and DE, which gives a button
                // without a caption.
                switch (GameData.language)
                {
                    case Language.EN:
                        text = "Buy";
                        break;

                    case Language.DE:
                        text = "Kaufen";
                        break;
                }


                // left table cell
                GUILayout.BeginVertical();

                // Buy Buttons
                if (GUI.Button(new Rect(GameData.paddingSettingsWindow, 0, w / 2 - 2 * GameData.paddingSettingsWindow, h), text))
                {
                    // Play the sound
                    GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(2);

                    // Get the price

                    // Money
                    GameData.current.activePlayerData.money -= fertilizersList[theChoice].GetComponent<Script_Fertilizer>().fertilizer.price - PlayerManager.GetPlayerEkRabatt(fertilizersList[theChoice].GetComponent<Script_Fertilizer>().fertilizer.price);

                    // Harvestpoints
                    GameData.current.activePlayerData.harvestpoints -= fertilizersList[theChoice].GetComponent<Script_Fertilizer>().fertilizer.harvestPoints - PlayerManager.GetPlayerEkRabatt(fertilizersList[theChoice].GetComponent<Script_Fertilizer>().fertilizer.harvestPoints);

                    // The money and harvest-point deductions above use the same
                    // base-minus-GetPlayerEkRabatt amounts as the affordability check, e.g. 100 −
                    // 10 = 90 with the numbers used earlier.
                    string einkaufExtraNote = string.Empty;
                    // SetPlayerEinkaufStat(0.01f) is called on every purchase, and the note is
                    // appended to the success message only when it returns true. DE gets the
                    // German note and every other language gets the English one.
                    if (PlayerManager.SetPlayerEinkaufStat(0.01f) == true)
                    {
                        switch (GameData.language)
                        {
                            case Language.DE:
                                einkaufExtraNote = "Du bekommst +0.01 Einkauf";
                                break;

                            default:
                                einkaufExtraNote = "You get + 0.01 Purchase.";
                                break;
                        }
                    }

                    // Get the prop for the inventory
                    Fertilizer prop = PlantManager.DeepCopyFertilizer(fertilizersList[theChoice].GetComponent<Script_Fertilizer>().fertilizer);

                    // Add the prop to the inventory
                    GameData.current.activePlayerData.inventory.fertilizers.Add(prop);


                    // Message
                    switch (GameData.language)
                    {
                        case Language.EN:
                            GameData.messageText = "It's yours." + einkaufExtraNote;
                            break;

                        case Language.DE:
                            GameData.messageText = "Du bist der neue Besitzer." + einkaufExtraNote;
                            break;
                    }

                    // Open the message box
                    GameData.current.isMessage = true;

                    // Close the buy menue
                    makeTheMenue = false;
                }

                // The same text variable is reused below for the cancel caption.
                GUILayout.EndVertical();



                // Text
                switch (GameData.language)
                {
                    case Language.EN:
                        text = "Break";
                        break;

                    case Language.DE:
                        text = "Abbruch";
                        break;
                }

                // right table cell
                GUILayout.BeginVertical();

                // Break Buttons
                if (GUI.Button(new Rect(GameData.paddingSettingsWindow + w / 2, 0, w / 2 - 2 * GameData.paddingSettingsWindow, h), text))
                {
                    // Play the sound
                    GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(3);

                    // Close the buy menue
                    makeTheMenue = false;
                }

                // The cancel button above only plays its sound and closes the dialog; nothing is
                // charged.
                GUILayout.EndVertical();



                // Closes the horizontal group and then the area opened for the dialog, in reverse
                // order of opening.
                GUILayout.EndHorizontal();
                GUILayout.EndArea();
            }
        }
    }
}
