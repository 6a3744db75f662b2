/*
 * Draws an immediate-mode GUI for the active player's inventory timers, with three states chosen
 * by two flags: a scrollable list, an action menu for the picked timer, and a sell confirmation.
 * theChoice carries the picked inventory index from the list into the menu and the confirmation.
 * Attaching goes through makeANewTimer, which puts a deep copy of the timer on the device at the
 * current apartment, room and space indexes. After an attach or a sale, the entry is removed from
 * the inventory, the pot and device screens are closed and this component disables itself. Update
 * lets a one-finger drag scroll the list.
 */
using UnityEngine;
using System;

public class GUI_Timer_Use : MonoBehaviour
{

    [Header("Required - GFX")]
    public GUISkin mySkin;

    public GUISkin myInfoSkin;

    [Header("Required - Game Data")]
    private Vector2 scrollPositionTimerChoice;
    /// <summary>
    /// False shows the list. True shows the action menu for theChoice, or the sell confirmation if
    /// additionalQuestion is also true.
    /// </summary>
    private bool makeTheTimerMenue = false;
    /// <summary>
    /// Only read once makeTheTimerMenue is true. It is set by the Sell button and cleared by either
    /// confirmation button.
    /// </summary>
    private bool additionalQuestion = false;
    /// <summary>
    /// Index into inventory.timer, set when a list image is clicked and used by both later states.
    /// </summary>
    private int theChoice;
    /// <summary>
    /// Prefab matched by name for the row being drawn. When a click breaks the loop, it keeps the
    /// chosen row's prefab, and the German menu text reads nameDE from it.
    /// </summary>
    private GameObject go;

    void OnDisable()
    {
        // Makes the next enable start at the list. Every path that disables the component relies
        // on this reset.
        makeTheTimerMenue = false;
    }
    void Update()
    {
        if (Input.touchCount > 0)
        {
            // Only the first touch is read. A moved finger adds its vertical delta, scaled by the
            // shared scroll speed, to the list offset.
            Touch theFinger = Input.touches[0];
            if (theFinger.phase == TouchPhase.Moved)
            {
                scrollPositionTimerChoice.y += theFinger.deltaPosition.y * GameData.current.scrollSpeedSrollviews;
            }
        }
    }
    void OnGUI()
    {

        GUI.skin = mySkin;


        if (!makeTheTimerMenue)
        {
            // Screen.width / 3 and / 6 are integer divisions. On 1200x800: w=400, h=440, x=200,
            // y≈66.7, so the box starts at one third of the width plus two paddings.
            float w = Screen.width / 3;
            float h = Screen.height * .55f;
            float x = Screen.width / 6;
            float y = x / 3;

            GUI.Box(new Rect(2 * GameData.paddingSettingsWindow + 2 * x, 2 * (y + GameData.paddingSettingsWindow), w, h), string.Empty);

            // The layout area is inset one padding inside the box on every side, and the scroll
            // view fills it.
            GUILayout.BeginArea(new Rect(3 * GameData.paddingSettingsWindow + 2 * x, 2 * (y + GameData.paddingSettingsWindow) + GameData.paddingSettingsWindow, w - 2 * GameData.paddingSettingsWindow, h - 2 * GameData.paddingSettingsWindow));

            scrollPositionTimerChoice = GUILayout.BeginScrollView(scrollPositionTimerChoice, GUILayout.Width(w - 2 * GameData.paddingSettingsWindow), GUILayout.Height(h - 2 * GameData.paddingSettingsWindow));

            for (int i = 0; i < GameData.current.activePlayerData.inventory.timer.Count; i++)
            {
                // Reset per row so go holds only this row's match and never the previous row's
                // prefab.
                go = null;

                foreach (GameObject device in GetComponent<GUI_TimerChoice_Shop>().timerList)
                {
                    if (GameData.current.activePlayerData.inventory.timer[i].deviceName == device.GetComponent<Script_Timer>().timer.deviceName)
                    {
                        go = device;
                        break;
                    }
                }

                GUILayout.BeginHorizontal();

                // The English label uses the inventory item's name, the German one the prefab's
                // nameDE. Both append maxPower in watts.
                switch (GameData.language)
                {
                    case Language.EN:
                        GUILayout.Label(GameData.current.activePlayerData.inventory.timer[i].deviceName + " " + GameData.current.activePlayerData.inventory.timer[i].maxPower + "W", GameData.current.style);
                        break;
                    case Language.DE:
                        GUILayout.Label(go.GetComponent<Script_Timer>().nameDE + " " + GameData.current.activePlayerData.inventory.timer[i].maxPower + "W", GameData.current.style);
                        break;
                }



                GUILayout.EndHorizontal();

                GUILayout.BeginHorizontal();

                // While no menu or question is pending, the image is a clickable button. Otherwise
                // it is drawn as a plain label.
                if (!makeTheTimerMenue && !additionalQuestion)
                {


                    if (GUILayout.Button(go.GetComponent<Script_Timer>().deviceImage, GUILayout.Width(w * .8f), GUILayout.Height(w * .8f)))
                    {
                        // Sound 0, remember the row, switch to the menu. EndHorizontal is called
                        // here because the break skips the one at the bottom of the loop, which
                        // keeps the layout groups balanced.
                        GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(0);
                        theChoice = i;
                        makeTheTimerMenue = true;
                        GUILayout.EndHorizontal();
                        break;
                    }
                }
                else
                {
                    GUILayout.Label(go.GetComponent<Script_Timer>().deviceImage, GUILayout.Width(w * .8f), GUILayout.Height(w * .8f));
                }

                GUILayout.EndHorizontal();
                // Space of Screen.height / 20 (integer division) between rows, but none after the
                // last row.
                if (i < GameData.current.activePlayerData.inventory.timer.Count - 1)
                {
                    GUILayout.Space(Screen.height / 20);
                }
            }


            GUILayout.EndScrollView();

            GUILayout.EndArea();
        }
        else if(!additionalQuestion)
        {
            GUI.skin = mySkin;
            // Centred box half the screen wide and four small buttons high. On 1200x800 with
            // buttonSmall 50: w=600, h=200, x=300, y=300.
            float w = Screen.width / 2;
            float h = GameData.buttonSmall * 4;

            float x = Screen.width / 2 - w / 2;
            float y = Screen.height / 2 - h / 2;

            Rect placementRect = new Rect(x, y, w, h);

    
            // The background box starts one padding left of and above the button area.
            GUI.Box(new Rect(x - GameData.paddingSettingsWindow, y - GameData.paddingSettingsWindow, w + GameData.paddingSettingsWindow, h + 2 * GameData.paddingSettingsWindow), string.Empty);


            GUILayout.BeginArea(placementRect);
            GUILayout.BeginHorizontal();

            string buttonText = string.Empty;

            switch (GameData.language)
            {
                case Language.EN:
                    buttonText = "Set " + GameData.current.activePlayerData.inventory.timer[theChoice].deviceName + " to Device";
                    break;
                case Language.DE:
                    buttonText = "Schließe " + go.GetComponent<Script_Timer>().nameDE + " am Gerät an";
                    break;
            }

            // On success the timer is removed from the inventory, because a copy now sits on the
            // device. Both screens' timeString values are cleared and a message is shown. On
            // failure only a message is shown.
            if (GUILayout.Button(buttonText, GUILayout.Height(GameData.buttonSmall * 2)))
            {
                if (makeANewTimer(GameData.current.activePlayerData.inventory.timer[theChoice]))
                {
                    GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(2);
                    GameData.current.activePlayerData.inventory.timer.RemoveAt(theChoice);

                    switch (GameData.language)
                    {
                        case Language.EN:
                            GameData.messageText = "You set timer to place.";
                            break;
                        case Language.DE:
                            GameData.messageText = "Der Timer ist am Gerät.";
                            break;
                    }

                    GameData.current.isMessage = true;
                    GetComponent<GUI_DeviceScreen>().timeString = string.Empty;
                    GameData.current.isMessage = true;
                    GetComponent<GUI_PotScreen>().timeString = string.Empty;
                }
                else
                {
                    GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(3);
                    switch (GameData.language)
                    {
                        case Language.EN:
                            GameData.messageText = "Wrong Timer for the Device or to much power.";
                            break;
                        case Language.DE:
                            GameData.messageText = "Das Gerät hat zu viel Leistung für den Timer.";
                            break;
                    }

                    GameData.current.isMessage = true;
                }

                // The pot and device screens close on success and on failure alike. Disabling this
                // component also resets makeTheTimerMenue through OnDisable.
                GetComponent<GUI_PotScreen>().windowIsOpen = false;
               
                GetComponent<GUI_DeviceScreen>().windowIsOpen = false;
                

                GetComponent<GUI_Timer_Use>().enabled = false;
                makeTheTimerMenue = false;
            }
            GUILayout.EndHorizontal();

            GUILayout.BeginHorizontal();

            switch (GameData.language)
            {
                case Language.EN:
                    buttonText = "Sell It";
                    break;
                case Language.DE:
                    buttonText = "Verkaufen";
                    break;
            }

            // Sell only opens the confirmation. Nothing changes in the inventory yet.
            if (GUILayout.Button(buttonText))
            {
                additionalQuestion = true;
            }

            switch (GameData.language)
            {
                case Language.EN:
                    buttonText = "Break";
                    break;
                case Language.DE:
                    buttonText = "Abbruch";
                    break;
            }

            // Cancel plays sound 3 and closes everything without touching the inventory.
            if (GUILayout.Button(buttonText))
            {
                GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(3);
                GetComponent<GUI_PotScreen>().windowIsOpen = false;
                GetComponent<GUI_DeviceScreen>().windowIsOpen = false;
                GetComponent<GUI_Timer_Use>().enabled = false;
                makeTheTimerMenue = false;
            }
            GUILayout.EndHorizontal();
            GUILayout.EndArea();
        }
        else
        {
            GUI.skin = myInfoSkin;

            // Float division here, unlike the list layout. The box is half the width and a third
            // of the height, centred.
            float w = Screen.width / 2f;
            float h = Screen.height / 3f;
            float x = Screen.width / 2 - w / 2;
            float y = Screen.height / 2 - h / 2;

            Rect infoRectInfo = new Rect(x, y, w, h);

            GUILayout.BeginArea(infoRectInfo);


            GUILayout.BeginHorizontal();
            switch (GameData.language)
            {
                case Language.EN:
                    // The offered amount is a quarter of both price and harvestPoints, formatted
                    // by makeShorterMoneyStringSelling.
                    GUILayout.Label("Sell for " + GUIFunctions.makeShorterMoneyStringSelling(GameData.current.activePlayerData.inventory.timer[theChoice].price / 4f, GameData.current.activePlayerData.inventory.timer[theChoice].harvestPoints / 4f), GameData.current.stylePurchase);
                    break;
                case Language.DE:
                    GUILayout.Label("Für " + GUIFunctions.makeShorterMoneyStringSelling(GameData.current.activePlayerData.inventory.timer[theChoice].price / 4f, GameData.current.activePlayerData.inventory.timer[theChoice].harvestPoints / 4f) + " verkaufen?", GameData.current.stylePurchase);
                    break;
            }


            GUILayout.BeginVertical();
            // Thumbs up fills the lower half of the area, on the left. GUI.Button takes its Rect
            // in the area's own coordinates.
            if (GUI.Button(new Rect(GameData.paddingSettingsWindow, h / 2, w / 2 - 2 * GameData.paddingSettingsWindow, h / 2), GetComponent<GameGUI>().buttonDaumenHoch))
            {
                GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(2);


                // The player gets the quarter plus whatever GetPlayerVkRabatt returns for that
                // quarter. With price 100: 25 + GetPlayerVkRabatt(25). Harvest points follow the
                // same rule.
                GameData.current.activePlayerData.money += (GameData.current.activePlayerData.inventory.timer[theChoice].price / 4f + PlayerManager.GetPlayerVkRabatt(GameData.current.activePlayerData.inventory.timer[theChoice].price / 4f));

                GameData.current.activePlayerData.harvestpoints += (GameData.current.activePlayerData.inventory.timer[theChoice].harvestPoints / 4f + PlayerManager.GetPlayerVkRabatt(GameData.current.activePlayerData.inventory.timer[theChoice].harvestPoints / 4f));

                string infoString = string.Empty;

                // If SetPlayerVerkaufStat reports that the selling stat rose by 0.01, a notice is
                // added to the message. Any language other than German gets the English text.
                if (PlayerManager.SetPlayerVerkaufStat(.01f))
                {
                    switch (GameData.language)
                    {
                        case Language.DE:
                            infoString = "Du bekommst +0.01 Verkauf";
                            break;
                        default:
                            infoString = "You get + 0.01 Selling";
                            break;
                    }
                }

                // Removal comes after both payouts because they read timer[theChoice].
                GameData.current.activePlayerData.inventory.timer.RemoveAt(theChoice);

                switch (GameData.language)
                {
                    case Language.EN:
                        GameData.messageText = "The timer was sold." + infoString;
                        break;
                    case Language.DE:
                        GameData.messageText = "Der Timer wurde verkauft." + infoString;
                        break;
                }

                GameData.current.isMessage = true;
                GetComponent<GUI_PotScreen>().windowIsOpen = false;
                GetComponent<GUI_DeviceScreen>().windowIsOpen = false;
                GetComponent<GUI_Timer_Use>().enabled = false;
                // Only additionalQuestion is cleared here. makeTheTimerMenue is reset by OnDisable
                // when the line above disables the component.
                additionalQuestion = false;
            }
            GUILayout.EndVertical();

            GUILayout.BeginVertical();


            // Thumbs down fills the right lower half. It plays sound 3 and returns to the action
            // menu with theChoice kept.
            if (GUI.Button(new Rect(GameData.paddingSettingsWindow + w / 2, h / 2, w / 2 - 2 * GameData.paddingSettingsWindow, h / 2), GetComponent<GameGUI>().buttonDaumenRunter))
            {
                GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(3);
                additionalQuestion = false;
            }
            GUILayout.EndVertical();

            GUILayout.EndHorizontal();

            GUILayout.EndArea();
        }
    }

    /// <summary>
    /// Returns true only if a prefab in GUI_TimerChoice_Shop.timerList has the same deviceName and
    /// the target device's devicePower is at most the timer's maxPower. Equal values pass: maxPower
    /// 600 on a 600 W device attaches, while 400 returns false. The target is chosen by
    /// GameData.activeScreenName: "RoofSpace" uses the roofspace device, "RoomSpace" the roomspace
    /// device, and "PotSpace" the pot device in that roomspace. Any other screen name, or no
    /// matching prefab, returns false with nothing changed. The attached object is a deep copy of
    /// the inventory item, with timeSpanTimerOn set to TimeSpan.Zero as a string. The loop stops at
    /// the first matching prefab.
    /// </summary>
    public bool makeANewTimer(Device_Timer device)
    {
        bool finished = false;

        foreach (GameObject timer in GetComponent<GUI_TimerChoice_Shop>().timerList)
        {
            if (device.deviceName == timer.GetComponent<Script_Timer>().timer.deviceName)
            {
                Device_Timer timerCopied = DeviceManager.DeepCopyTimer(device);


                switch (GameData.activeScreenName)
                {
                    case "RoofSpace":

                        if (device.maxPower >= GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roofspace[GameData.current.actualRoomSpaceNumber].device.devicePower)
                        {
                            GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roofspace[GameData.current.actualRoomSpaceNumber].device.Timer = timerCopied;
                            GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roofspace[GameData.current.actualRoomSpaceNumber].device.Timer.timeSpanTimerOn = TimeSpan.Zero.ToString();
                            finished = true;
                        }

                        break;
                    case "RoomSpace":

                        if (device.maxPower >= GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].device.devicePower)
                        {
                            GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].device.Timer = timerCopied;
                            GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].device.Timer.timeSpanTimerOn = TimeSpan.Zero.ToString();
                            finished = true;
                        }

                        break; 
                    case "PotSpace":

                        if (device.maxPower >= GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].pot.potDevice.devicePower)
                        {
                            GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].pot.potDevice.Timer = timerCopied;
                            GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].pot.potDevice.Timer.timeSpanTimerOn = TimeSpan.Zero.ToString();
                            finished = true;
                        }

                        break;
                }

                timerCopied = null;
                break;
            }
        }

        return finished;
    }
}
