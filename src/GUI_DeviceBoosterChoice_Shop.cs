/*
 * Shows the shop's scrollable list of device boosters and lets the player buy one. Awake fills
 * boosterList once from tagged scene objects marked for the shop and orders them by name. OnGUI
 * draws one of two views, chosen by makeTheBoosterMenue. The first is the list with sort and
 * shuffle buttons. The second, opened by tapping an affordable entry, is a Buy/Cancel box that
 * works on the index stored in theChoice. Buying deducts money and harvest points, may raise the
 * purchase stat, and adds a booster to the player's inventory; GUI_DeviceBooster_Use on the same
 * object reads boosterList to find images and German names.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;

public class GUI_DeviceBoosterChoice_Shop : MonoBehaviour
{
    [Header("Required - GFX")]
    public GUISkin mySkin;
    public GUISkin myInfoSkin;

    [Header("Required - Game Data")]
    Vector2 scrollPositionBoosterChoice;
    /// <summary>
    /// Any entries already assigned in the inspector stop Awake from filling it. The sort and
    /// shuffle buttons reorder it, and theChoice indexes into it.
    /// </summary>
    public List<GameObject> boosterList = new List<GameObject>();

    /// <summary>
    /// False draws the booster list and true draws the Buy/Cancel confirmation; this flag is the
    /// only switch between the two views.
    /// </summary>
    bool makeTheBoosterMenue = false;
    /// <summary>
    /// Index into boosterList saved when an affordable entry is tapped. The sort buttons are only
    /// drawn while the list view is showing, so the index still points at the same booster when Buy
    /// is pressed.
    /// </summary>
    int theChoice = 0;

    [Header("Images Infoscreen-Device")]
    public Texture2D powerImage;

    /// <summary>
    /// Returns to the list view, so re-enabling the component does not reopen a confirmation left
    /// from before.
    /// </summary>
    void OnDisable()
    {
        makeTheBoosterMenue = false;
    }

    void Awake()
    {
        // Fills the list only when the inspector gave none; FindGameObjectsWithTag returns only
        // active objects, and each one must carry a Script_DeviceBooster.
        if (boosterList.Count == 0)
        {
            foreach (GameObject list in GameObject.FindGameObjectsWithTag("DeviceBooster"))
            {
                if (list.GetComponent<Script_DeviceBooster>().devicebooster.displayedInTheShop == true)
                {
                    boosterList.Add(list);
                }
            }
            // Orders by GameObject name with the default string comparer, so objects named "B" and
            // "A" end up as "A", "B".
            boosterList = boosterList.OrderBy(tile => tile.name).ToList();
        }
    }

    void Update()
    {
        // Only the first touch scrolls, and only while it moves. A drag of 10 pixels in a frame
        // with a scroll speed of 2 moves the view by 20.
        if (Input.touchCount > 0)
        {
            Touch touch = Input.touches[0];
            if (touch.phase == TouchPhase.Moved)
            {
                scrollPositionBoosterChoice.y = scrollPositionBoosterChoice.y + ((touch.deltaPosition.y) * GameData.current.scrollSpeedSrollviews);
            }
        }
    }

    void OnGUI()
    {

        // Nothing is drawn when the list is empty or while the information screen is on.
        if (boosterList.Count > 0 && GameData.informationOn == false)
        {
            // The info skin styles only the three sort buttons; mySkin takes over before the list
            // is drawn.
            GUI.skin = myInfoSkin;
            if (makeTheBoosterMenue == false)
            {
                // The list panel takes three quarters of the screen width; on 1920x1080 that is
                // 1440 wide, with height 648, which is used only for placing the sort buttons.
                float width = (Screen.width * (3.0f / 4.0f));
                float height = (Screen.height * (3.0f / 5.0f));

                float sortHeight = GameData.buttonSmall / 1.5f;
                float sortWidth = GameData.buttonSmall / 1.5f;
                float sortX = GameData.paddingSettingsWindow;
                // Screen.height / 2 is integer division; on 1080 the value is 540 - 324 - 54 -
                // padding + buttonSmall/3.
                float sortY = (Screen.height / 2) - height / 2 - .05f * Screen.height - GameData.paddingSettingsWindow + (GameData.buttonSmall / 3.0f);
                // The three buttons sit right-aligned at the panel's right edge, each slot
                // sortHeight plus padding wide: ascending third from the right, descending second
                // and shuffle last.
                Rect rectSortAscending = new Rect(sortX + width - (3 * (sortHeight + GameData.paddingSettingsWindow)), sortY, sortWidth, sortHeight);
                Rect rectSortDescending = new Rect(sortX + width - (2 * (sortHeight + GameData.paddingSettingsWindow)), sortY, sortWidth, sortHeight);
                Rect rectSortShuffle = new Rect(sortX + width - (1 * (sortHeight + GameData.paddingSettingsWindow)), sortY, sortWidth, sortHeight);
                // Sortieren Button
                if (GUI.Button(rectSortAscending, GetComponent<GUI_ShopScreen>().imageSortAscending))
                {
                    GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(0);
                    // The ascending and descending buttons pass the same list with true or false
                    // as the direction; the descending button is the false case below.
                    ListSpecialFunctions.SortDeviceBoosterListInDirection(boosterList, true);
                }
                if (GUI.Button(rectSortDescending, GetComponent<GUI_ShopScreen>().imageSortDescending))
                {
                    GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(0);
                    ListSpecialFunctions.SortDeviceBoosterListInDirection(boosterList, false);
                }
                if (GUI.Button(rectSortShuffle, GetComponent<GUI_ShopScreen>().imageSortShuffle))
                {
                    GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(0);
                    boosterList.Shuffle();
                }
                 
                GUI.skin = mySkin;
                // Background-Box
                GUI.Box(new Rect(GameData.paddingSettingsWindow, GameData.buttonSmall * 1.5f + GameData.buttonSmall, width, Screen.height - (GameData.buttonSmall * 1.5f) - GameData.buttonSmall - (2 * GameData.paddingSettingsWindow)), string.Empty);

                // The layout area is inset by one padding inside the box on each side.
                GUILayout.BeginArea(new Rect(2 * GameData.paddingSettingsWindow, GameData.buttonSmall * 1.5f + GameData.buttonSmall + GameData.paddingSettingsWindow, width - (2 * (GameData.paddingSettingsWindow)), Screen.height - GameData.buttonSmall * 1.5f - GameData.buttonSmall - (4 * (GameData.paddingSettingsWindow))));

                scrollPositionBoosterChoice = GUILayout.BeginScrollView(scrollPositionBoosterChoice);

                // A divider is drawn before every entry except the first.
                bool drawDevider = false;

                for (int i = 0; i < boosterList.Count; i++)
                {
                    if (drawDevider == true)
                    {
                        GUILayout.Space(GameData.buttonSmall / 4.0f);
                        GUILayout.BeginHorizontal();
                        GUILayout.Label(GameData.dividerTexture, GameData.current.style);
                        GUILayout.EndHorizontal();
                        GUILayout.Space(GameData.buttonSmall / 4.0f);                        
                    }
                    drawDevider = true;
                    GUILayout.BeginHorizontal();
                    if (makeTheBoosterMenue == false)
                    {
                        if (GUILayout.Button(boosterList[i].GetComponent<Script_DeviceBooster>().boosterImage, GUILayout.Width(2 * GameData.buttonSmall), GUILayout.Height(2 * GameData.buttonSmall)))
                        {
                            GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(0);
                            // Prüfen ob genug Kohle und Einkaufs-EP vorhanden sind
                            if (GameData.current.activePlayerData.money >= 
                                boosterList[i].GetComponent<Script_DeviceBooster>().devicebooster.price - PlayerManager.GetPlayerEkRabatt(boosterList[i].GetComponent<Script_DeviceBooster>().devicebooster.price) 
                                && GameData.current.activePlayerData.harvestpoints >= 
                                boosterList[i].GetComponent<Script_DeviceBooster>().devicebooster.harvestPoints - PlayerManager.GetPlayerEkRabatt(boosterList[i].GetComponent<Script_DeviceBooster>().devicebooster.harvestPoints))
                            {
                                // The confirmation view replaces the list from the next OnGUI pass
                                // on.
                                theChoice = i;
                                makeTheBoosterMenue = true;
                            }
                            else
                            {
                                // Only EN and DE set a text, but isMessage is raised for every
                                // language.
                                switch (GameData.language)
                                {
                                    case Language.EN:
                                        GameData.messageText = "Sorry, you don´t have enought money to buy this device booster.";
                                        break;
                                    case Language.DE:
                                        GameData.messageText = "Du hast nicht genug Geld für diese Geräteverbesserung.";
                                        break;
                                }
                                GameData.current.isMessage = true;
                            }
                        }
                    }
                    else
                    {
                        GUILayout.Label(boosterList[i].GetComponent<Script_DeviceBooster>().boosterImage, GUILayout.Width(2 * GameData.buttonSmall), GUILayout.Height(2 * GameData.buttonSmall));
                    }

                    GUILayout.BeginVertical();
                    switch (GameData.language)
                    {
                        case Language.EN:
                            GUILayout.Label(boosterList[i].GetComponent<Script_DeviceBooster>().devicebooster.boosterName, GameData.current.style);
                            break;
                        case Language.DE:
                            GUILayout.Label(boosterList[i].GetComponent<Script_DeviceBooster>().nameDE, GameData.current.style);
                            break;
                    }

                    // A zero discount uses styleNoDiscount. Otherwise the line gets a prefix such
                    // as "-10% | " for a discount of 10, and styleDiscount; the amounts passed in
                    // are the same price and harvestPoints in both cases.
                    if (boosterList[i].GetComponent<Script_DeviceBooster>().devicebooster.discount == 0.0f)
                    {
                        GUILayout.Label(GUIFunctions.makeShorterMoneyStringShop(boosterList[i].GetComponent<Script_DeviceBooster>().devicebooster.price,
                            boosterList[i].GetComponent<Script_DeviceBooster>().devicebooster.harvestPoints), GameData.current.styleNoDiscount);
                    }
                    else
                    {
                        switch (GameData.language)
                        {
                            case Language.EN:
                                GUILayout.Label(("-") + (boosterList[i].GetComponent<Script_DeviceBooster>().devicebooster.discount) + ("% | ") + GUIFunctions.makeShorterMoneyStringShop(boosterList[i].GetComponent<Script_DeviceBooster>().devicebooster.price,
                                boosterList[i].GetComponent<Script_DeviceBooster>().devicebooster.harvestPoints), GameData.current.styleDiscount);
                                break;
                            case Language.DE:
                                GUILayout.Label(("-") + (boosterList[i].GetComponent<Script_DeviceBooster>().devicebooster.discount) + ("% | ") + GUIFunctions.makeShorterMoneyStringShop(boosterList[i].GetComponent<Script_DeviceBooster>().devicebooster.price,
                                boosterList[i].GetComponent<Script_DeviceBooster>().devicebooster.harvestPoints), GameData.current.styleDiscount);
                                break;
                        }
                    }

                    // The description text is chosen by language in the same way as the name.
                    switch (GameData.language)
                    {
                        case Language.EN:
                            GUILayout.Label(boosterList[i].GetComponent<Script_DeviceBooster>().description, GameData.current.styleWhiteLeftSmall);
                            break;
                        case Language.DE:
                            GUILayout.Label(boosterList[i].GetComponent<Script_DeviceBooster>().descriptionDE, GameData.current.styleWhiteLeftSmall);
                            break;
                    }

                    GUILayout.EndVertical();

                    GUILayout.EndHorizontal();

                    GUILayout.Space(GameData.buttonSmall / 4.0f);

                    GUILayout.BeginHorizontal();

                    // Only the power type draws a stat row; for any other type this horizontal
                    // group stays empty.
                    DeviceBoosterType type = boosterList[i].GetComponent<Script_DeviceBooster>().devicebooster.deviceBoosterType;
                    switch (type)
                    {
                        case DeviceBoosterType.power:
                            GUILayout.BeginVertical(GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall));
                            GUILayout.Label(powerImage, GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall));
                            GUILayout.EndVertical();
                            GUILayout.BeginVertical();
                            // A boostValue of 12.5 is shown as "+12.50 W".
                            GUILayout.Label(("+") + (boosterList[i].GetComponent<Script_DeviceBooster>().devicebooster.boostValue.ToString("0.00")) + ("") + (" W"), GUILayout.Width((width) / 4));
                            GUILayout.EndVertical();
                            break;
                    }
                    GUILayout.EndHorizontal();
                }

                GUILayout.EndScrollView();
                GUILayout.EndArea();
            }
            else
            {
                // The confirmation box is half the screen wide and a quarter high, centred; on
                // 1920x1080 that is 960x270 at (480, 405).
                GUI.skin = mySkin;
                float width = (Screen.width) / 2;
                float height = (Screen.height) / 4;

                float middleW = (Screen.width) / 2 - width / 2;
                float middleH = (Screen.height) / 2 - height / 2;

                // The background extends one padding left and right and two paddings above and
                // below the button area.
                GUI.Box(new Rect(middleW - GameData.paddingSettingsWindow, middleH - (2 * GameData.paddingSettingsWindow), width + 2 * GameData.paddingSettingsWindow, height + (4 * GameData.paddingSettingsWindow)), string.Empty);

                Rect rect = new Rect(middleW, middleH, width, height);
                GUILayout.BeginArea(rect);
                GUILayout.BeginHorizontal();

                string text = string.Empty;

                switch (GameData.language)
                {
                    case Language.EN:
                        text = "Buy";
                        break;
                    case Language.DE:
                        text = "Kaufen";
                        break;
                }

                GUILayout.BeginVertical();
                // GUI.Button with a Rect inside BeginArea uses coordinates relative to the area,
                // so Buy fills the left half less padding.
                if (GUI.Button(new Rect(GameData.paddingSettingsWindow, 0.0f, (width / 2) - (2 * GameData.paddingSettingsWindow), height), text))
                {
                    GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(2);
                    // Hier wird der Geräteverbesserer gekauft
                    GameData.current.activePlayerData.money = GameData.current.activePlayerData.money - 
                        boosterList[theChoice].GetComponent<Script_DeviceBooster>().devicebooster.price 
                        + PlayerManager.GetPlayerEkRabatt(boosterList[theChoice].GetComponent<Script_DeviceBooster>().devicebooster.price);

                    GameData.current.activePlayerData.harvestpoints = GameData.current.activePlayerData.harvestpoints - boosterList[theChoice].GetComponent<Script_DeviceBooster>().devicebooster.harvestPoints 
                        + PlayerManager.GetPlayerEkRabatt(boosterList[theChoice].GetComponent<Script_DeviceBooster>().devicebooster.harvestPoints);

                    string textEinkaufsStatBoosted = string.Empty;

                    // The purchase stat is raised by 0.01 on every purchase; a notice is appended
                    // only when the call returns true, and languages without a case get the
                    // English text.
                    if (PlayerManager.SetPlayerEinkaufStat(.01f) == true)
                    {
                        switch (GameData.language)
                        {
                            case Language.EN:
                            default:
                                textEinkaufsStatBoosted = "You get + 0.01 Purchase.";
                                break;
                            case Language.DE:
                                textEinkaufsStatBoosted = "Du bekommst +0.01 Einkauf";
                                break;
                        }
                    }                    

                    // The inventory gets the object returned by
                    // DeviceManager.DeepCopyDeviceBooster, not the shop object's own devicebooster
                    // reference.
                    DeviceBooster newBooster = DeviceManager.DeepCopyDeviceBooster(boosterList[theChoice].GetComponent<Script_DeviceBooster>().devicebooster);
                    GameData.current.activePlayerData.inventory.deviceBoosters.Add(newBooster);
                    switch (GameData.language)
                    {
                        case Language.EN:
                            GameData.messageText = "You bought the booster." + textEinkaufsStatBoosted;
                            break;
                        case Language.DE:
                            GameData.messageText = "Du hast den Booster gekauft." + textEinkaufsStatBoosted;
                            break;
                    }
                    GameData.current.isMessage = true;
                    // Goes back to the list after the purchase; Cancel below only clears this
                    // flag.
                    makeTheBoosterMenue = false;
                }
                GUILayout.EndVertical();

                switch (GameData.language)
                {
                    case Language.EN:
                        text = "Break";
                        break;
                    case Language.DE:
                        text = "Abbruch";
                        break;
                }

                GUILayout.BeginVertical();
                // The Cancel button fills the right half, starting one padding past the middle of
                // the area.
                if (GUI.Button(new Rect(GameData.paddingSettingsWindow + width / 2, 0.0f, (width / 2) - (2 * GameData.paddingSettingsWindow), height), text))
                {
                    GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(3);
                    makeTheBoosterMenue = false;
                }
                GUILayout.EndVertical();
                GUILayout.EndHorizontal();
                GUILayout.EndArea();
            }
        }
    }
}
