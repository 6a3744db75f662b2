/*
 * Draws the inventory's modifiers as a touch-scrollable IMGUI window and lets the player use or
 * discard one of them. OnGUI works as a three-state screen driven by two flags. While
 * makeTheModifierMenue is false it lists every inventory entry next to the first prefab in the
 * shop component's modifierList with the same name. Clicking an entry stores its index in
 * theChoice and opens a use/discard/cancel menu, and choosing discard sets additionalQuestion to
 * show a yes/no confirmation. Using a modifier calls makeANewModifier, which finds the prefab
 * again and shifts the current room's water pH or EC; finishing either action closes the inventory
 * window and disables this component.
 */
using UnityEngine;

public class GUI_ModifierChoice_Inventory : MonoBehaviour
{
    [Header("Required - GFX")]
    public GUISkin mySkin;
    /// <summary>
    /// Skin used only while the discard confirmation is shown.
    /// </summary>
    public GUISkin myInfoSkin;

    [Header("Required - Game Data")]
    private Vector2 scrollPositionModifierChoice;
    /// <summary>
    /// True while the use/discard menu or its confirmation replaces the list; OnGUI checks it
    /// before additionalQuestion.
    /// </summary>
    private bool makeTheModifierMenue;
    /// <summary>
    /// Only takes effect while makeTheModifierMenue is also true, because OnGUI tests the menu flag
    /// first.
    /// </summary>
    private bool additionalQuestion = false;
    /// <summary>
    /// Index into inventory.modifiers of the clicked entry, read on later frames by the menu and
    /// confirmation, so the inventory list must keep the same order until the action finishes.
    /// </summary>
    private int theChoice;
    /// <summary>
    /// Prefab matched for the row being drawn. The list loop breaks right after the click that
    /// opens the menu, so on later frames it still holds the clicked entry's prefab, which the menu
    /// uses for German names and the discard caption.
    /// </summary>
    private GameObject go;

    void OnDisable()
    {
        // Makes the next enable start on the list instead of the menu; additionalQuestion is not
        // reset here.
        makeTheModifierMenue = false;
    }

    void Update()
    {
        // Only the first touch scrolls, and only on frames where it moved.
        if (Input.touchCount > 0)
        {
            Touch	touch1 = Input.touches[0];
		
		    if(touch1.phase == TouchPhase.Moved)
		    {
            	// Unity touch coordinates grow upward, so dragging a finger up raises the scroll y
            	// and brings later entries into view, scaled by the player's scroll speed setting.
            	scrollPositionModifierChoice.y += touch1.deltaPosition.y * GameData.current.scrollSpeedSrollviews; 
		    }
        }
    }

    void OnGUI()
    {
        GUI.skin = mySkin;

        if (!makeTheModifierMenue)
        {
            // Window size as fractions of the screen, e.g. 1920x1080 gives w = 1440, h = 648 and a
            // top edge of 540 - 324 = 216.
            float w = Screen.width * 0.75f;
            float h = Screen.height * 0.6f;

            // The box sits one padding from the left edge rather than centered; the layout area
            // inside it is inset by another padding on each side.
            GUI.Box(new Rect(GameData.paddingSettingsWindow, (Screen.height / 2) - (h / 2), w, h), string.Empty);

            GUILayout.BeginArea(new Rect(2 * GameData.paddingSettingsWindow, (Screen.height / 2) - (h / 2) + GameData.paddingSettingsWindow, w - 2 * GameData.paddingSettingsWindow, h - 2 * GameData.paddingSettingsWindow));
            // The scroll view fills the whole inset area so the list scrolls inside the box.
            scrollPositionModifierChoice = GUILayout.BeginScrollView(scrollPositionModifierChoice, GUILayout.Width(w - 2 * GameData.paddingSettingsWindow), GUILayout.Height(h - 2 * GameData.paddingSettingsWindow));

            for (int i = 0; i < GameData.current.activePlayerData.inventory.modifiers.Count; i++)
            {
                // Cleared before each search; the match is by name only and the first prefab found
                // wins.
                go = null;
                foreach (GameObject checkOut in GetComponent<GUI_ModifierChoice_Shop>().modifierList)
                {
                    if (GameData.current.activePlayerData.inventory.modifiers[i].modifierName == checkOut.GetComponent<Script_Modifier>().modifier.modifierName)
                    {
                        go = checkOut;
                        break;
                    }
                }

                GUILayout.BeginHorizontal();
                // At the start of the loop makeTheModifierMenue is false here, so this mainly
                // depends on additionalQuestion: while it is true the image is drawn as a plain
                // label and no new choice can start.
                if (!makeTheModifierMenue && !additionalQuestion)
                {

                    if (GUILayout.Button(go.GetComponent<Script_Modifier>().modifierImage, GUILayout.Width(w / 3f), GUILayout.Height(w / 3f)))
                    {
                        GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(0);

                        // Stores the row index and switches to the menu on the next frame.
                        theChoice = i;
                        makeTheModifierMenue = true;

                        // The row's horizontal group is closed before leaving the loop so
                        // begin/end calls stay balanced; the scroll view and area are still closed
                        // after the loop, and the remaining rows are simply not drawn this frame.
                        GUILayout.EndHorizontal();
                        break;
                    }

                }
                else
                {
                    GUILayout.Label(go.GetComponent<Script_Modifier>().modifierImage, GUILayout.Width(w / 3f), GUILayout.Height(w / 3f));
                }

                // Right-hand column holding the texts, half of w wide beside the one-third-width
                // image.
                GUILayout.BeginVertical(GUILayout.Width(w - w / 2f));
                // English shows the inventory entry's name, German the prefab's nameDE; any other
                // language draws no label. The "0" format rounds amounts to whole numbers.
                switch (GameData.language)
                {
                    case Language.EN: GUILayout.Label(GameData.current.activePlayerData.inventory.modifiers[i].modifierName + " " + GameData.current.activePlayerData.inventory.modifiers[i].amountInMilliliter.ToString("0") + " ml", GameData.current.style); break;
                    case Language.DE: GUILayout.Label(go.GetComponent<Script_Modifier>().nameDE + " " + GameData.current.activePlayerData.inventory.modifiers[i].amountInMilliliter.ToString("0") + " ml", GameData.current.style); break;
                }
                // Second line: dose per use and effect per liter followed by the modifier type's
                // enum name.
                switch (GameData.language)
                {
                    case Language.EN: GUILayout.Label(GameData.current.activePlayerData.inventory.modifiers[i].dosage.ToString("0") + " ml/ use | " + GameData.current.activePlayerData.inventory.modifiers[i].effectPerLiterWater.ToString("0") + " " + GameData.current.activePlayerData.inventory.modifiers[i].modifierType.ToString() + "/l", GameData.current.style); break;
                    case Language.DE: GUILayout.Label(GameData.current.activePlayerData.inventory.modifiers[i].dosage.ToString("0") + " ml/ Benutzung | " + GameData.current.activePlayerData.inventory.modifiers[i].effectPerLiterWater.ToString("0") + " " + GameData.current.activePlayerData.inventory.modifiers[i].modifierType.ToString() + "/l", GameData.current.style); break;
                }

                // INFORMATION ABOUT THE PRODUCT
                if (go.GetComponent<Script_Modifier>().deviceManufacturer != DeviceManufacturer.none)
                {
                    // Product block, drawn only when a manufacturer is set, framed by divider
                    // lines whose width is two thirds of w minus one small button.
                    GUILayout.Space(GameData.buttonSmall / 4f);
                    GUILayout.BeginHorizontal();
                    GUILayout.Label(GetComponent<GUI_ApartmentScreen>().dividerTexture, GameData.current.style, GUILayout.Height(GameData.paddingSettingsWindow), GUILayout.Width(w / 3f * 2f - GameData.buttonSmall));
                    GUILayout.EndHorizontal();

                    GUILayout.BeginHorizontal();
                    GUILayout.BeginVertical();
                    GUILayout.Label(go.GetComponent<Script_Modifier>().deviceManufacturerName, GameData.current.styleWhiteLeftSmall);
                    GUILayout.EndVertical();

                    GUILayout.BeginVertical();
                    GUILayout.Label(go.GetComponent<Script_Modifier>().typeDesignation, GameData.current.styleWhiteLeftSmall);
                    GUILayout.EndVertical();

                    GUILayout.BeginVertical();
                    GUILayout.Label(go.GetComponent<Script_Modifier>().typeAdditive, GameData.current.styleWhiteLeftSmall);
                    GUILayout.EndVertical();
                    GUILayout.EndHorizontal();

                    GUILayout.Space(GameData.paddingSettingsWindow);

                    GUILayout.BeginHorizontal();
                    // The logo is optional; it becomes a link button only when URL is non-empty
                    // and linkLogo is set, otherwise it is a plain label.
                    if (go.GetComponent<Script_Modifier>().Logo != null)
                    {
                        GUILayout.BeginVertical();
                        if (go.GetComponent<Script_Modifier>().URL != string.Empty && go.GetComponent<Script_Modifier>().linkLogo)
                        {
                            if (GUILayout.Button(go.GetComponent<Script_Modifier>().Logo, GameData.current.style, GUILayout.Height(GameData.buttonSmall / 2f)))
                            {
                                Application.OpenURL(go.GetComponent<Script_Modifier>().URL);
                            }
                        }
                        else
                        {
                            GUILayout.Label(go.GetComponent<Script_Modifier>().Logo, GameData.current.style, GUILayout.Height(GameData.buttonSmall / 2f));
                        }
                        GUILayout.EndVertical();
                    }

                    // The product button appears only when showToProductButton is set and
                    // productURL is non-empty, and opens that address in the system browser.
                    if (go.GetComponent<Script_Modifier>().showToProductButton)
                    {

                        GUILayout.BeginVertical();
                        if (go.GetComponent<Script_Modifier>().productURL != string.Empty && go.GetComponent<Script_Modifier>().showToProductButton)
                        {
                            if (GUILayout.Button(GetComponent<GUI_RoomScreen>().informationButtonOff, GameData.current.style, GUILayout.Height(GameData.buttonSmall / 2f)))
                            {
                                Application.OpenURL(go.GetComponent<Script_Modifier>().productURL);
                            }
                        }
                        GUILayout.EndVertical();
                    }

                    GUILayout.EndHorizontal();

                    GUILayout.Space(GameData.paddingSettingsWindow);
                    GUILayout.BeginHorizontal();
                    GUILayout.Label(GetComponent<GUI_ApartmentScreen>().dividerTexture, GameData.current.style, GUILayout.Height(GameData.paddingSettingsWindow), GUILayout.Width(w / 3f * 2f - GameData.buttonSmall));
                    GUILayout.EndHorizontal();
                }

                GUILayout.Space(GameData.paddingSettingsWindow);
                // Description text, localized like the name lines.
                switch (GameData.language)
                {
                    case Language.EN:
                        GUILayout.BeginHorizontal();
                        GUILayout.Label(go.GetComponent<Script_Modifier>().description);
                        GUILayout.EndHorizontal();
                        break;
                    case Language.DE:
                        GUILayout.BeginHorizontal();
                        GUILayout.Label(go.GetComponent<Script_Modifier>().descriptionDE);
                        GUILayout.EndHorizontal();
                        break;
                }

                GUILayout.EndVertical();
                GUILayout.EndHorizontal();

                // Vertical gap only between entries, not after the last; Screen.height / 8 is
                // integer division, e.g. 1080 gives 135.
                if (i < GameData.current.activePlayerData.inventory.modifiers.Count - 1)
                {
                    GUILayout.Space((int)(Screen.height / 8));
                }
            }

            GUILayout.EndScrollView();
            GUILayout.EndArea();
        }
        else if (!additionalQuestion)
        {
            GUI.skin = mySkin;
            // Integer division happens before conversion to float, e.g. 1080 / 3 = 360; x and y
            // center the area on screen.
            float w = Screen.width / 2;
            float h = Screen.height / 3;
            float x = (Screen.width / 2) - (w / 2f);
            float y = (Screen.height / 2) - (h / 2f);

            // The background box starts one padding up and left of the area and is two paddings
            // taller than it.
            GUI.Box(new Rect(x - GameData.paddingSettingsWindow, y - GameData.paddingSettingsWindow, w, h + 2 * GameData.paddingSettingsWindow), string.Empty);

            var rect = new Rect(x, y, w, h);
            GUILayout.BeginArea(rect);

            // Reused as the caption for all three buttons below.
            string theOption = string.Empty;

            switch (GameData.language)
            {
                case Language.EN: theOption = "Use " + GameData.current.activePlayerData.inventory.modifiers[theChoice].modifierName; break;
                case Language.DE: theOption = "Benutze " + go.GetComponent<Script_Modifier>().nameDE; break;
            }

            // Absolute rects are relative to the area: the top half is split into use on the left
            // and discard on the right, and a full-width cancel strip fills the bottom half.
            if (GUI.Button(new Rect(0, 0, w / 2f - 2 * GameData.paddingSettingsWindow, h / 2f), theOption))
            {
                // Using needs water in the current room's supply; this also keeps the divisor in
                // makeANewModifier above zero.
                if (GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].
                                    room[GameData.current.actualRoomNumber].actualWaterSupply.actualWaterStock > 0)
                {
                    GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(2);

                    // The effect is applied and a dose deducted only if at least one full dose
                    // remains.
                    if (GameData.current.activePlayerData.inventory.modifiers[theChoice].amountInMilliliter >=
                        GameData.current.activePlayerData.inventory.modifiers[theChoice].dosage)
                    {
                        makeANewModifier(GameData.current.activePlayerData.inventory.modifiers[theChoice]);

                        GameData.current.activePlayerData.inventory.modifiers[theChoice].amountInMilliliter -=
                            GameData.current.activePlayerData.inventory.modifiers[theChoice].dosage;


                        switch (GameData.language)
                        {
                            case Language.EN: GameData.messageText = "You used it and hope it help's."; break;
                            case Language.DE: GameData.messageText = "Du benutzt den Modifikator und hoffst das es hilft."; break;
                        }
                        GameData.current.isMessage = true;
                    }
                    // Checked again after the deduction. E.g. amount 15 with dosage 10 applies a
                    // dose, leaves 5 and removes the entry, and the empty-package message replaces
                    // the used message. Amount 5 from the start removes the entry with no effect.
                    if (GameData.current.activePlayerData.inventory.modifiers[theChoice].amountInMilliliter <
                        GameData.current.activePlayerData.inventory.modifiers[theChoice].dosage)
                    {
                        GameData.current.activePlayerData.inventory.modifiers.RemoveAt(theChoice);

                        switch (GameData.language)
                        {
                            case Language.EN: GameData.messageText = "The package is emty and was removed."; break;
                            case Language.DE: GameData.messageText = "Die Packung ist leer und wurde entfernt."; break;
                        }
                        GameData.current.isMessage = true;
                    }

                    // Ends the action: clears the inventory window flag and disables the component
                    // of this type on the same object, which also triggers OnDisable.
                    GetComponent<GUI_InventoryScreen>().windowIsOpen = false;
                    GetComponent<GUI_ModifierChoice_Inventory>().enabled = false;
                    makeTheModifierMenue = false;
                }
                else
                {
                    GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(3);

                    // With no water stock, a maximum of zero or less means the room has no supply
                    // at all; otherwise the player only needs to refill.
                    if (GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].
                        room[GameData.current.actualRoomNumber].actualWaterSupply.maximalWaterStock <= 0)
                    {
                        switch (GameData.language)
                        {
                            case Language.EN: GameData.messageText = "Sorry, no water supply!"; break;
                            case Language.DE: GameData.messageText = "Kaine Wasserversorgung gefunden!"; break;
                        }
                        GameData.current.isMessage = true;
                    }
                    else
                    {
                        switch (GameData.language)
                        {
                            case Language.EN: GameData.messageText = "Please refill the water supply!"; break;
                            case Language.DE: GameData.messageText = "Bitte fülle die Wasserversorgung auf!"; break;
                        }
                        GameData.current.isMessage = true;
                    }
                    GetComponent<GUI_InventoryScreen>().windowIsOpen = false;
                    GetComponent<GUI_ModifierChoice_Inventory>().enabled = false;
                    makeTheModifierMenue = false;
                }
            }

            switch (GameData.language)
            {
                case Language.EN: theOption = "Discard " + go.GetComponent<Script_Modifier>().modifier.modifierName; break;
                case Language.DE: theOption = go.GetComponent<Script_Modifier>().nameDE + " wegwerfen"; break;
            }

            // Discarding only opens the confirmation; nothing is removed yet.
            if (GUI.Button(new Rect(w / 2f, 0, w / 2f - 2 * GameData.paddingSettingsWindow, h / 2f), theOption))
            {
                additionalQuestion = true;
            }

            switch (GameData.language)
            {
                case Language.EN: theOption = "Break"; break;
                case Language.DE: theOption = "Abbruch"; break;
            }
            // Cancel returns to the list and leaves the inventory untouched; theChoice keeps its
            // value until the next click.
            if (GUI.Button(new Rect(0, h / 2f + GameData.paddingSettingsWindow, w - 2 * GameData.paddingSettingsWindow, h / 2f - GameData.paddingSettingsWindow), theOption))
            {
                GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(3);

                makeTheModifierMenue = false;
            }
            GUILayout.EndArea();
        }
        else
        {
            GUI.skin = myInfoSkin;
            // Unlike the menu branch, these sizes use float division.
            float w = Screen.width / 2f;
            float h = Screen.height / 3f;
            float x = (Screen.width / 2) - (w / 2f);
            float y = (Screen.height / 2) - (h / 2f);

            var rect = new Rect(x, y, w, h);
            GUILayout.BeginArea(rect);

            GUILayout.BeginHorizontal();
            switch (GameData.language)
            {
                case Language.EN: GUILayout.Label("Are you sure for discarding it?", GameData.current.stylePurchase); break;
                case Language.DE: GUILayout.Label("Willst du das wirklich weg werfen?", GameData.current.stylePurchase); break;
            }
            GUILayout.BeginVertical();
            // Absolute rects relative to the area, both in the lower half; the left thumbs-up
            // button confirms.
            if (GUI.Button(new Rect(GameData.paddingSettingsWindow, h / 2f, w / 2f - 2 * GameData.paddingSettingsWindow, h / 2f), GetComponent<GameGUI>().buttonDaumenHoch))
            {
                GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(2);

                // Removes the whole entry whatever amount is left, with no water check.
                GameData.current.activePlayerData.inventory.modifiers.RemoveAt(theChoice);

                switch (GameData.language)
                {
                    case Language.EN: GameData.messageText = "You thrown the modifier away."; break;
                    case Language.DE: GameData.messageText = "Du hast den Modifikator weggeschmissen."; break;
                }
                GameData.current.isMessage = true;

                GetComponent<GUI_InventoryScreen>().windowIsOpen = false;
                GetComponent<GUI_ModifierChoice_Inventory>().enabled = false;
                // makeTheModifierMenue is left true here and is cleared by OnDisable when the
                // component is disabled above.
                additionalQuestion = false;
            }
            GUILayout.EndVertical();

            GUILayout.BeginVertical();
            if (GUI.Button(new Rect(GameData.paddingSettingsWindow + w / 2f, h / 2f, w / 2f - 2 * GameData.paddingSettingsWindow, h / 2f), GetComponent<GameGUI>().buttonDaumenRunter))
            {
                // Clearing only additionalQuestion brings back the use/discard menu on the next
                // frame for the same theChoice.
                GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(3);
                additionalQuestion = false;
            }
            GUILayout.EndVertical();
            GUILayout.EndHorizontal();
            GUILayout.EndArea();
        }
    }

    /// <summary>
    /// Applies one dose of modifier to the current room's water. It finds the first modifierList
    /// prefab whose modifier has the same name and effectPerLiterWater, adds effect divided by
    /// actualWaterStock to pH or EC, and returns; a null argument or no match changes nothing. Both
    /// sign branches amount to adding effect / stock: an effect of -2 with a stock of 10 lowers the
    /// value by 0.2. Callers must ensure the stock is not zero.
    /// </summary>
    public void makeANewModifier(Modifier modifier)
    {
        if (modifier != null)
        {
            // This loop variable hides the go field, so the field used by OnGUI is left unchanged.
            foreach (GameObject go in GetComponent<GUI_ModifierChoice_Shop>().modifierList)
            {
                if (modifier.modifierName == go.GetComponent<Script_Modifier>().modifier.modifierName &&
                        modifier.effectPerLiterWater == go.GetComponent<Script_Modifier>().modifier.effectPerLiterWater)
                {

                    // The type is read from the prefab; any type other than ph or ec leaves the
                    // water unchanged.
                    if (go.GetComponent<Script_Modifier>().modifier.modifierType == ModifierType.ph)
                    {
                        if (modifier.effectPerLiterWater <= 0)
                        {
                            GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].
                                room[GameData.current.actualRoomNumber].actualWaterSupply.actualPhValue -=
                                (Mathf.Abs(go.GetComponent<Script_Modifier>().modifier.effectPerLiterWater) /
                                 GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].
                                         room[GameData.current.actualRoomNumber].actualWaterSupply.actualWaterStock);
                        }
                        else
                        {
                            GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].
                                room[GameData.current.actualRoomNumber].actualWaterSupply.actualPhValue +=
                                (go.GetComponent<Script_Modifier>().modifier.effectPerLiterWater /
                                 GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].
                                         room[GameData.current.actualRoomNumber].actualWaterSupply.actualWaterStock);
                        }
                    }
                    // EC follows the same rule as pH: the effect is spread over the stored water
                    // volume.
                    if (go.GetComponent<Script_Modifier>().modifier.modifierType == ModifierType.ec)
                    {
                        if (modifier.effectPerLiterWater <= 0)
                        {
                            GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].
                                room[GameData.current.actualRoomNumber].actualWaterSupply.actualEcValue -=
                                (Mathf.Abs(go.GetComponent<Script_Modifier>().modifier.effectPerLiterWater) /
                                 GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].
                                         room[GameData.current.actualRoomNumber].actualWaterSupply.actualWaterStock);
                        }
                        else
                        {
                            GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].
                                room[GameData.current.actualRoomNumber].actualWaterSupply.actualEcValue +=
                                (go.GetComponent<Script_Modifier>().modifier.effectPerLiterWater /
                                 GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].
                                         room[GameData.current.actualRoomNumber].actualWaterSupply.actualWaterStock);
                        }
                    }
                    // Stops after the first match so a duplicate entry in modifierList cannot
                    // apply the dose twice.
                    return;
                }
            }
        }
    }
}
