/*
 * Lists the device boosters in the player's inventory and applies one to the current apartment.
 * Each entry is matched by boosterName against GUI_DeviceBoosterChoice_Shop.boosterList on the
 * same object to get its image and German name. Tapping an image stores the index in theChoice and
 * switches, through makeTheBoosterMenue, to a confirm/cancel box. Confirming calls makeANewBooster
 * before removing the entry, then closes the inventory window and disables this component.
 */
using UnityEngine;

public class GUI_DeviceBooster_Use : MonoBehaviour
{
    [Header("Required - GFX")]
    public GUISkin mySkin;

    [Header("Required - Game Data")]
    Vector2 scrollPositionBoosterChoice;

    /// <summary>
    /// False draws the inventory list and true draws the confirmation box.
    /// </summary>
    bool makeTheBoosterMenue = false;
    int theChoice = 0;

    [Header("Images Infoscreen-Device")]
    public Texture2D powerImage;

    /// <summary>
    /// Disabling, which confirming the boost also does, resets the view to the list.
    /// </summary>
    void OnDisable()
    {
        makeTheBoosterMenue = false;
    }

    void Update()
    {
        if (Input.touchCount > 0)
        {
            Touch touch = Input.touches[0];
            if (touch.phase == TouchPhase.Moved)
            {
                // Moves the view by the first touch's per-frame drag times the scroll speed, the
                // same way as the shop list.
                scrollPositionBoosterChoice.y = scrollPositionBoosterChoice.y + ((touch.deltaPosition.y) * GameData.current.scrollSpeedSrollviews);
            }
        }
    }

    /// <summary>
    /// A field, not a local: after a tap, the loop breaks with go set to the tapped entry's shop
    /// object, and later confirmation frames read its German name without searching again.
    /// </summary>
    GameObject go = null;

    void OnGUI()
    {
        GUI.skin = mySkin;
        if (makeTheBoosterMenue == false)
        {
            // On a 1920-wide screen, width is 640, w is 384 and h is 128, so the box starts at 2
            // paddings plus 384 from the left.
            float width = (Screen.width) / 3;
            float height = Screen.height * 0.55f;

            float w = Screen.width / 5;
            float h = w / 3;

            GUI.Box(new Rect((2 * GameData.paddingSettingsWindow) + w, (2 * (h + GameData.paddingSettingsWindow)), width, height), string.Empty);

            GUILayout.BeginArea(new Rect((3 * GameData.paddingSettingsWindow) + w, (2 * (h + GameData.paddingSettingsWindow) + GameData.paddingSettingsWindow), width - (2 * GameData.paddingSettingsWindow), height - (2 * GameData.paddingSettingsWindow)));

            scrollPositionBoosterChoice = GUILayout.BeginScrollView(scrollPositionBoosterChoice, GUILayout.Width((width) - (2 * GameData.paddingSettingsWindow)), GUILayout.Height((height) - (2 * GameData.paddingSettingsWindow)));
            for (int i = 0; i < GameData.current.activePlayerData.inventory.deviceBoosters.Count; i++)
            {
                go = null;
                // A linear search keeps the first shop object whose booster name matches; go stays
                // null if none does.
                foreach (GameObject list in GetComponent<GUI_DeviceBoosterChoice_Shop>().boosterList)
                {
                    if (GameData.current.activePlayerData.inventory.deviceBoosters[i].boosterName == list.GetComponent<Script_DeviceBooster>().devicebooster.boosterName)
                    {
                        go = list;
                        break;
                    }
                }

                GUILayout.BeginHorizontal();
                switch (GameData.language)
                {
                    case Language.EN:
                        GUILayout.Label(GameData.current.activePlayerData.inventory.deviceBoosters[i].boosterName, GameData.current.style);
                        break;
                    case Language.DE:
                        GUILayout.Label(go.GetComponent<Script_DeviceBooster>().nameDE, GameData.current.style);
                        break;
                }
                GUILayout.EndHorizontal();

                GUILayout.BeginHorizontal();

                DeviceBoosterType type = GameData.current.activePlayerData.inventory.deviceBoosters[i].deviceBoosterType;
                switch (type)
                {
                    case DeviceBoosterType.power:
                        GUILayout.BeginVertical(GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall));
                        GUILayout.Label(powerImage, GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall));
                        GUILayout.EndVertical();
                        GUILayout.BeginVertical();
                        // The value label is w minus buttonSmall wide.
                        GUILayout.Label(("+") + (GameData.current.activePlayerData.inventory.deviceBoosters[i].boostValue.ToString("0.00")) + ("") + (" W"), GUILayout.Width(w - GameData.buttonSmall));
                        GUILayout.EndVertical();
                        break;
                }

                GUILayout.EndHorizontal();

                GUILayout.BeginHorizontal();
                if (makeTheBoosterMenue == false)
                {
                    // The image is a square 80% of the panel width. A tap closes this horizontal
                    // group before breaking, because the break skips the EndHorizontal below, and
                    // the remaining entries are not drawn that frame.
                    if (GUILayout.Button(go.GetComponent<Script_DeviceBooster>().boosterImage, GUILayout.Width(width * .8f), GUILayout.Height(width * .8f)))
                    {
                        GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(0);
                        theChoice = i;
                        makeTheBoosterMenue = true;
                        GUILayout.EndHorizontal();
                        break;
                    }
                }
                else
                {
                    GUILayout.Button(go.GetComponent<Script_DeviceBooster>().boosterImage, GUILayout.Width(width * .8f), GUILayout.Height(width * .8f));
                }
                GUILayout.EndHorizontal();

                // The gap goes between entries, not after the last; Screen.height / 15 is integer
                // division, 72 on a 1080 screen.
                if (i < GameData.current.activePlayerData.inventory.deviceBoosters.Count - 1)
                {
                    GUILayout.Space(Screen.height / 15);
                }
            }

            GUILayout.EndScrollView();
            GUILayout.EndArea();


        }
        else
        {
            GUI.skin = mySkin;
            // The confirmation box covers the centre quarter of the screen, 960x540 at (480, 270)
            // on 1920x1080.
            float width = (Screen.width) / 2;
            float height = (Screen.height) / 2;

            float middleW = (Screen.width) / 2 - width / 2;
            float middleH = (Screen.height) / 2 - height / 2;

            Rect rect = new Rect(middleW, middleH, width, height);
            GUI.Box(new Rect(middleW, middleH, width, height + GameData.paddingSettingsWindow), string.Empty);
            GUILayout.BeginArea(rect);

            GUILayout.BeginHorizontal();

            string text = string.Empty;

            // The English text uses the inventory entry's name, and the German text uses nameDE
            // from the shop object stored in go.
            switch (GameData.language)
            {
                case Language.EN:
                    text = "Boost it with " + GameData.current.activePlayerData.inventory.deviceBoosters[theChoice].boosterName;
                    break;
                case Language.DE:
                    text = "Verbesser den Raum mit " + go.GetComponent<Script_DeviceBooster>().nameDE;
                    break;
            }

            // The confirm button fills the top half of the area.
            if (GUI.Button(new Rect(GameData.paddingSettingsWindow, GameData.paddingSettingsWindow, (width) - (2 * GameData.paddingSettingsWindow), (height / 2.0f) - (GameData.paddingSettingsWindow)), text))
            {
                GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(2);
                // Die Geräte-Verstärkung wird eingesetzt
                makeANewBooster(GameData.current.activePlayerData.inventory.deviceBoosters[theChoice]);
                GameData.current.activePlayerData.inventory.deviceBoosters.RemoveAt(theChoice);
                // Closes the inventory window and disables this component; OnDisable resets
                // makeTheBoosterMenue as well.
                GetComponent<GUI_InventoryScreen>().windowIsOpen = false;
                enabled = false;
                makeTheBoosterMenue = false;
            }
            GUILayout.EndHorizontal();

            GUILayout.BeginHorizontal();

            switch (GameData.language)
            {
                case Language.EN:
                    text = "Break";
                    break;
                case Language.DE:
                    text = "Abbruch";
                    break;
            }

            // The cancel button fills the bottom half and only returns to the list.
            if (GUI.Button(new Rect(GameData.paddingSettingsWindow, (height / 2), width - (2 * GameData.paddingSettingsWindow), (height / 2) - (GameData.paddingSettingsWindow)), text))
            {
                GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(3);
                makeTheBoosterMenue = false;
            }
            GUILayout.EndHorizontal();
            GUILayout.EndArea();
        }
    }

    /// <summary>
    /// Applies only the first shop entry whose name and type both match; with no match, nothing
    /// changes and no message is set.
    /// </summary>
    public void makeANewBooster(DeviceBooster deviceBooster)
    {
        foreach (GameObject list in GetComponent<GUI_DeviceBoosterChoice_Shop>().boosterList)
        {
            if (deviceBooster.boosterName == list.GetComponent<Script_DeviceBooster>().devicebooster.boosterName
                && deviceBooster.deviceBoosterType == list.GetComponent<Script_DeviceBooster>().devicebooster.deviceBoosterType)
            {
                // The boost values are read from the object returned by
                // DeviceManager.DeepCopyDeviceBooster.
                DeviceBooster newBoost = DeviceManager.DeepCopyDeviceBooster(deviceBooster);
                DeviceBoosterType type = newBoost.deviceBoosterType;
                switch (type)
                {
                    case DeviceBoosterType.power:
                        if (newBoost.siteOfAction == SiteOfAction.apartment)
                        {
                            // The whole value is added to the apartment and also shared equally
                            // among its rooms. A boostValue of 30 with 3 rooms adds 30 to the
                            // apartment and 10 to each room; with zero rooms the loop never runs,
                            // so the division never happens.
                            GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].powerSupply += newBoost.boostValue;
                            foreach (RoomMap list2 in GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room)
                            {
                                list2.powerSupply += newBoost.boostValue / GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room.Length;
                            }
                        }
                        break;
                }
                // The message is set for any matched booster, even a type or site this method
                // leaves unchanged.
                switch (GameData.language)
                {
                    case Language.EN:
                        GameData.messageText = "The booster was used.";
                        break;
                    case Language.DE:
                        GameData.messageText = "Verbesserung angewendet.";
                        break;
                }
                GameData.current.isMessage = true;
                break;
            }
        }
    }
}
