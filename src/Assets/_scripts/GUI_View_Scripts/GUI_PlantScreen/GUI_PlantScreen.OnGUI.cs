/*
 * Draws the plant screen of a grow room, once for each IMGUI event. It covers stepping through
 * room spaces, the move and turn toggles, a header for the plant with buttons that switch the
 * space view, and an information or camera-help overlay. It also draws a HUD of stat buttons you
 * press and hold, care buttons, and a dialog that confirms killing the plant. Its state comes
 * mainly from the static GameData: the apartment, room and room-space indices, the language,
 * activeScreenName and several flags. It also uses fields of this partial class such as plant,
 * windowIsOpen, windowIsOpenAction, additionalQuestion and isRepeatAction. To leave the screen,
 * the code switches off the booster, fertilizer and protection windows, enables a sibling screen
 * component and disables this one. Order matters inside the method: the hold buttons set
 * isRepeatAction before the action buttons read it, and the cut button sets additionalQuestion,
 * which opens the dialog drawn further down.
 */
using UnityEngine;

public partial class GUI_PlantScreen : MonoBehaviour
{
    void OnGUI()
    {
        // The normal skin is set again on every pass. The information overlay, the confirmation
        // dialog and the update panel later switch the static GUI.skin to myInfoSkin, and that
        // choice would otherwise carry over into the next event.
        GUI.skin = mySkin;
        // Screen.width / 5 is integer division done before the value becomes a float, so a
        // 1001-pixel screen gives 200, not 200.2. MenuX is the width of one HUD column: the hold
        // buttons sit at 4 * MenuX, and the money and harvest counters are each MenuX wide.
        float MenuX = Screen.width / 5;
        // MenuY is a third of MenuX, e.g. a 1200-pixel screen gives MenuX 240 and MenuY 80. It
        // sets the height of the three space-view buttons (MenuY minus two paddings) and the top
        // of the care-button column at 1.5 * (MenuY + padding).
        float MenuY = MenuX / 3.0f;

        // Navigation and the move/turn toggles are hidden while the camera settings of
        // AdvancedCameraMovings are open or the information overlay is on. This way neither panel
        // can change the selected room space underneath it.
        if (!GetComponent<AdvancedCameraMovings>().cameraSettingsActive && !GameData.informationOn)
        {
            //ROOMSPACE NAVIGATION BUTTONS
            //direction change
            if (GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomGrowSpacesSizeZ > 1)
            {
                // The direction switch is drawn only when the room has more than one grow space
                // along Z. The button is half a small button square, e.g. 25 px at buttonSmall 50,
                // placed at x = 12 * buttonSmall. Pressing it flips isNormalDirectionRoomspace,
                // which both step buttons below read to choose their icon and their step size.
                if (GUI.Button(new Rect(12.0f * GameData.buttonSmall, Screen.height - (GameData.buttonSmall / 2.0f) - (GameData.buttonSmall / 4.0f) - GameData.paddingSettingsWindow, GameData.buttonSmall / 2.0f, GameData.buttonSmall / 2.0f), changeDirectionSwitcher))
                {
                    isNormalDirectionRoomspace = !isNormalDirectionRoomspace;
                }
            }

            // The backward icon follows the current direction: backwardRoomSpaceNumber for single
            // steps, backwardRoomSpaceNumberZ for steps of a whole X width. toggleTex is a scratch
            // field shared by many labels in this method, so its value only holds right after it
            // is set.
            if (isNormalDirectionRoomspace)
            {
                toggleTex = backwardRoomSpaceNumber;
            }
            else
            {
                toggleTex = backwardRoomSpaceNumberZ;
            }

            // Backward step button. With buttonSmall 50, padding 10 and a 900-pixel screen it sits
            // at x 375, y 840. The "n / Count" label then spans x 425 to 525 and the forward
            // button starts at 525, so the three form one row.
            if (GUI.Button(new Rect(7.5f * GameData.buttonSmall, Screen.height - GameData.buttonSmall - GameData.paddingSettingsWindow, GameData.buttonSmall, GameData.buttonSmall), toggleTex))
            {
                // PlayAnAudioEffect takes an index into the audio manager's effects; the same
                // index is used for the forward step and for harvesting.
                GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(4);
                if (!isNormalDirectionRoomspace)
                {
                    // In the Z direction the index moves by roomGrowSpacesSizeX places instead of
                    // one.
                    int multiplicator = GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomGrowSpacesSizeX;
                    // A result that is still zero or more is used as is, e.g. index 4 with X 3
                    // becomes 1.
                    if (GameData.current.actualRoomSpaceNumber - multiplicator >= 0)
                    {
                        GameData.current.actualRoomSpaceNumber -= multiplicator;
                    }
                    else
                    {
                        // If the step would go below zero, the index wraps to Count minus the
                        // shortfall. With 6 spaces, X 3 and index 1: 1 - 3 = -2, Abs gives 2, and
                        // the new index is 6 - 2 = 4.
                        GameData.current.actualRoomSpaceNumber = (GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace.Count) - Mathf.Abs(GameData.current.actualRoomSpaceNumber - multiplicator);
                    }
                }
                else
                {
                    // Single step backwards; only index 0 wraps.
                    if (GameData.current.actualRoomSpaceNumber > 0)
                    {
                        GameData.current.actualRoomSpaceNumber -= 1;
                    }
                    else
                    {
                        // Index 0 wraps to the last entry, e.g. 5 for 6 spaces. With an empty
                        // roomspace list this gives -1.
                        GameData.current.actualRoomSpaceNumber = (GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace.Count) - 1;
                    }
                }

                // The room screen's marker moves to the new index before any screen is chosen, so
                // it is already in place whichever screen takes over.
                GetComponent<GUI_RoomScreen>().setTheMarker();

                // Picks the screen for the newly selected space. With 'PotSpace' active and a pot
                // present, the pot screen takes over; otherwise a device on the room space or on
                // the roof space at the same index opens the device screen; otherwise the room
                // screen. Every branch disables this component, so each step leaves the plant
                // screen. roofspace is read with the room-space index, so it needs an entry at
                // each index that roomspace has.
                if (GameData.activeScreenName == "PotSpace" && GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].pot != null)
                {
                    // The booster, fertilizer and protection windows are switched off and
                    // windowIsOpen is cleared before the hand-over, so none of these windows stays
                    // enabled over the next screen.
                    GetComponent<GUI_Booster_Use>().enabled = false;
                    GetComponent<GUI_Fertilizer_Use>().enabled = false;
                    GetComponent<GUI_Protections_Use>().enabled = false;
                    windowIsOpen = false;
                    // Enabling the pot screen and disabling this behaviour decides whose OnGUI
                    // Unity calls from now on. markerBot is made visible again, as it is on every
                    // exit from this screen.
                    GetComponent<GUI_PotScreen>().enabled = true;
                    GetComponent<GUI_PlantScreen>().enabled = false;
                    GetComponent<GUI_RoomScreen>().markerBot.gameObject.SetActive(true);
                }
                else if (GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].device != null || GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roofspace[GameData.current.actualRoomSpaceNumber].device != null)
                {
                    // Only a device on the roof space changes activeScreenName to 'RoofSpace'. A
                    // device on the room space alone keeps the current name but still opens the
                    // device screen.
                    if (GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roofspace[GameData.current.actualRoomSpaceNumber].device != null)
                    {
                        GameData.activeScreenName = "RoofSpace";
                    }
                    GetComponent<GUI_Booster_Use>().enabled = false;
                    GetComponent<GUI_Fertilizer_Use>().enabled = false;
                    GetComponent<GUI_Protections_Use>().enabled = false;
                    windowIsOpen = false;
                    // The device screen takes over here, after the same window shutdown as the pot
                    // branch.
                    GetComponent<GUI_DeviceScreen>().enabled = true;
                    GetComponent<GUI_PlantScreen>().enabled = false;
                    GetComponent<GUI_RoomScreen>().markerBot.gameObject.SetActive(true);
                }
                else
                {
                    GetComponent<GUI_Booster_Use>().enabled = false;
                    GetComponent<GUI_Fertilizer_Use>().enabled = false;
                    GetComponent<GUI_Protections_Use>().enabled = false;
                    windowIsOpen = false;
                    // With neither a pot in pot view nor a device, the room screen takes over.
                    GetComponent<GUI_RoomScreen>().enabled = true;
                    GetComponent<GUI_PlantScreen>().enabled = false;
                    GetComponent<GUI_RoomScreen>().markerBot.gameObject.SetActive(true);
                }

                // If move or turn mode is on, the room screen repositions its arrows to the newly
                // selected space, so they follow the new selection.
                if (GameData.isMoveObject)
                {
                    GetComponent<GUI_RoomScreen>().SetMoveObjectPosition();
                }
                if (GameData.isTurnObject)
                {
                    GetComponent<GUI_RoomScreen>().SetTurnObjectPosition();
                }
            }
            // Shows the selected position counted from 1 next to the total, e.g. index 4 of 6
            // spaces reads '5 / 6'. ToString("0") on an int prints plain digits.
            GUI.Label(new Rect(8.5f * GameData.buttonSmall, Screen.height - GameData.buttonSmall - GameData.paddingSettingsWindow, 2.0f * GameData.buttonSmall, GameData.buttonSmall), ((GameData.current.actualRoomSpaceNumber) + 1).ToString("0") + " / " + GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace.Count.ToString("0"), GameData.current.style);

            // The forward icon is chosen the same way as the backward one, from the current
            // direction.
            if (isNormalDirectionRoomspace)
            {
                toggleTex = forwardRoomSpaceNumber;
            }
            else
            {
                toggleTex = forwardRoomSpaceNumberZ;
            }
            // Forward step button, the mirror of the backward one: past the last index it wraps
            // back towards the start.
            if (GUI.Button(new Rect(10.5f * GameData.buttonSmall, Screen.height - GameData.buttonSmall - GameData.paddingSettingsWindow, GameData.buttonSmall, GameData.buttonSmall), toggleTex))
            {
                GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(4);
                if (!isNormalDirectionRoomspace)
                {
                    // In the Z direction the index again moves by roomGrowSpacesSizeX places.
                    int multiplicator = GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomGrowSpacesSizeX;
                    // The step is taken as is while it stays below Count, e.g. index 1 with X 3 in
                    // 6 spaces becomes 4.
                    if (GameData.current.actualRoomSpaceNumber + multiplicator < GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace.Count)
                    {
                        GameData.current.actualRoomSpaceNumber += multiplicator;
                    }
                    else
                    {
                        // Past the end, the new index is the overshoot. With Count 6, X 3 and
                        // index 4: 4 + 3 = 7 is not below 6, so the new index is Abs(6 - 4 - 3) =
                        // 1. Abs turns the negative difference into the distance past the end.
                        GameData.current.actualRoomSpaceNumber = Mathf.Abs(GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace.Count - GameData.current.actualRoomSpaceNumber - multiplicator);
                    }
                }
                else
                {
                    // A single step forward, wrapping from the last index to 0.
                    if (GameData.current.actualRoomSpaceNumber + 1 < GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace.Count)
                    {
                        GameData.current.actualRoomSpaceNumber += 1;
                    }
                    else
                    {
                        GameData.current.actualRoomSpaceNumber = 0;
                    }
                }

                // From here the hand-over is the same as after the backward step: marker first,
                // then the screen choice, then the arrows. Keep both copies the same when changing
                // either.
                GetComponent<GUI_RoomScreen>().setTheMarker();

                // Same screen choice as for the backward step, evaluated for the new index.
                if (GameData.activeScreenName == "PotSpace" && GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].pot != null)
                {
                    GetComponent<GUI_Booster_Use>().enabled = false;
                    GetComponent<GUI_Fertilizer_Use>().enabled = false;
                    GetComponent<GUI_Protections_Use>().enabled = false;
                    windowIsOpen = false;
                    GetComponent<GUI_PotScreen>().enabled = true;
                    GetComponent<GUI_PlantScreen>().enabled = false;
                    GetComponent<GUI_RoomScreen>().markerBot.gameObject.SetActive(true);
                }
                else if (GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].device != null || GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roofspace[GameData.current.actualRoomSpaceNumber].device != null)
                {
                    if (GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roofspace[GameData.current.actualRoomSpaceNumber].device != null)
                    {
                        GameData.activeScreenName = "RoofSpace";
                    }
                    GetComponent<GUI_Booster_Use>().enabled = false;
                    GetComponent<GUI_Fertilizer_Use>().enabled = false;
                    GetComponent<GUI_Protections_Use>().enabled = false;
                    windowIsOpen = false;
                    GetComponent<GUI_DeviceScreen>().enabled = true;
                    GetComponent<GUI_PlantScreen>().enabled = false;
                    GetComponent<GUI_RoomScreen>().markerBot.gameObject.SetActive(true);
                }
                else
                {
                    GetComponent<GUI_Booster_Use>().enabled = false;
                    GetComponent<GUI_Fertilizer_Use>().enabled = false;
                    GetComponent<GUI_Protections_Use>().enabled = false;
                    windowIsOpen = false;
                    GetComponent<GUI_RoomScreen>().enabled = true;
                    GetComponent<GUI_PlantScreen>().enabled = false;
                    GetComponent<GUI_RoomScreen>().markerBot.gameObject.SetActive(true);
                }
                if (GameData.isMoveObject)
                {
                    GetComponent<GUI_RoomScreen>().SetMoveObjectPosition();
                }
                if (GameData.isTurnObject)
                {
                    GetComponent<GUI_RoomScreen>().SetTurnObjectPosition();
                }
            }

            // Move-mode toggle. With a 1200-pixel screen, buttonSmall 50 and padding 10 it sits at
            // x 460, and the turn toggle at x 390, leaving a 20-pixel gap between the two 50-pixel
            // buttons.
            if (GUI.Button(new Rect((Screen.width / 2) - (3.0f * GameData.buttonSmall) + GameData.paddingSettingsWindow, Screen.height - GameData.buttonSmall - GameData.paddingSettingsWindow, GameData.buttonSmall, GameData.buttonSmall), moveObjectButton_Off))
            {
                // Move and turn modes exclude each other: switching move on or off first clears
                // turn mode and hides its arrows.
                GameData.isMoveObject = !GameData.isMoveObject;

                if (GameData.isTurnObject)
                {
                    GameData.isTurnObject = false;
                    GetComponent<GUI_RoomScreen>().turnArrowsObject.SetActive(false);
                }
                if (GameData.isMoveObject)
                {
                    // The arrows are positioned at the current space before they are shown, so
                    // they never appear at an old position.
                    GetComponent<GUI_RoomScreen>().SetMoveObjectPosition();
                    GetComponent<GUI_RoomScreen>().moveArrowsObject.SetActive(true);
                }
                else
                {
                    GetComponent<GUI_RoomScreen>().moveArrowsObject.SetActive(false);
                }
            }
            // A green round frame drawn over the button marks move mode as on. The same overlay is
            // used for the other toggles on this screen.
            if (GameData.isMoveObject)
            {
                GUI.Label(new Rect((Screen.width / 2) - (3.0f * GameData.buttonSmall) + GameData.paddingSettingsWindow, Screen.height - GameData.buttonSmall - GameData.paddingSettingsWindow, GameData.buttonSmall, GameData.buttonSmall), GameData.ButtonFrameRound_green, GameData.current.styleWhiteLeft);
            }


            // Turn-mode toggle, the mirror of the move toggle: it clears move mode and hides the
            // move arrows, then shows or hides the turn arrows.
            if (GUI.Button(new Rect((Screen.width / 2) - (4.0f * GameData.buttonSmall) - GameData.paddingSettingsWindow, Screen.height - GameData.buttonSmall - GameData.paddingSettingsWindow, GameData.buttonSmall, GameData.buttonSmall), turnObjectButton_Off))
            {
                // Flipping first and then clearing the other mode means a second press turns this
                // mode off again without switching the other one back on.
                GameData.isTurnObject = !GameData.isTurnObject;

                if (GameData.isMoveObject)
                {
                    GameData.isMoveObject = false;
                    GetComponent<GUI_RoomScreen>().moveArrowsObject.SetActive(false);
                }
                if (GameData.isTurnObject)
                {
                    GetComponent<GUI_RoomScreen>().SetTurnObjectPosition();
                    GetComponent<GUI_RoomScreen>().turnArrowsObject.SetActive(true);
                }
                else
                {
                    GetComponent<GUI_RoomScreen>().turnArrowsObject.SetActive(false);
                }
            }
            if (GameData.isTurnObject)
            {
                // Green frame while turn mode is on.
                GUI.Label(new Rect((Screen.width / 2) - (4.0f * GameData.buttonSmall) - GameData.paddingSettingsWindow, Screen.height - GameData.buttonSmall - GameData.paddingSettingsWindow, GameData.buttonSmall, GameData.buttonSmall), GameData.ButtonFrameRound_green, GameData.current.styleWhiteLeft);
            }
        }


        // With information on, the plant header gives way to one bottom line of player name,
        // status and pastTime. Only EN and DE are handled; any other language draws nothing here.
        if (GameData.informationOn)
        {
            switch (GameData.language)
            {
                case Language.EN:
                    GUI.Label(new Rect(GameData.paddingSettingsWindow, Screen.height - GameData.buttonSmall - GameData.paddingSettingsWindow, Screen.width, GameData.buttonSmall), GameData.current.activePlayerData.playerName + " | " + GameData.current.activePlayerData.playerStatus.ToString() + " | " + GameData.current.activePlayerData.pastTime, GameData.current.style);
                    break;
                case Language.DE:
                    // The German line casts playerStatus to PlayerStatDE, so ToString prints the
                    // German member with the same number. The two enums must stay aligned member
                    // for member.
                    GUI.Label(new Rect(GameData.paddingSettingsWindow, Screen.height - GameData.buttonSmall - GameData.paddingSettingsWindow, Screen.width, GameData.buttonSmall), GameData.current.activePlayerData.playerName + " | " + ((PlayerStatDE)GameData.current.activePlayerData.playerStatus).ToString() + " | " + GameData.current.activePlayerData.pastTime, GameData.current.style);
                    break;
            }
        }
        else
        {
			// With displayMessages on, the header and space-view buttons give way while a message
			// is pending (isMessage). With it off they are drawn whether or not a message is
			// pending.
			if (GameData.displayMessages)
			{

	            // Time shown in the header: the remaining grow time while it is not zero, then the
	            // remaining dry time, and once both parse to zero a new TimeSpan, whose ToString
	            // is 00:00:00.
	            if (!GameData.current.isMessage && plant != null)
	            {
	                string pTime;
	                // Both strings go through PlantTimeFormatManager.TimeStringToTimeSpan, and the
	                // test is against TimeSpan.Zero, so a string that parses to zero counts as
	                // finished.
	                if (PlantTimeFormatManager.TimeStringToTimeSpan(plant.plantRemainingTime) != System.TimeSpan.Zero)
	                {
	                    pTime = plant.plantRemainingTime;
	                }
	                else
	                {
	                    if (PlantTimeFormatManager.TimeStringToTimeSpan(plant.remainingDrytime) != System.TimeSpan.Zero)
	                    {
	                        pTime = plant.remainingDrytime;
	                    }
	                    else
	                    {
	                        System.TimeSpan time = new System.TimeSpan();
	                        pTime = time.ToString();
	                    }
	                }

	                switch (GameData.language)
	                {
	                    case Language.EN:
	                        // The header starts one small button right of the screen centre and
	                        // ends four button-plus-padding widths and one padding before the
	                        // right edge. At width 1200, buttonSmall 50 and padding 10 that is x
	                        // 650 with width 600 - 240 - 10 = 350, ending exactly at x 1000, where
	                        // the space-view buttons begin.
	                        GUI.Label(new Rect(Screen.width / 2 + GameData.buttonSmall, GameData.paddingSettingsWindow, Screen.width / 2 - (4 * (GameData.buttonSmall + GameData.paddingSettingsWindow)) - GameData.paddingSettingsWindow, GameData.buttonSmall + (2 * GameData.paddingSettingsWindow)), plant.plantName + " | " + plant.plantStage.ToString() + " | " + pTime, GameData.current.styleWhiteLeftSmall);
	                        break;
	                    case Language.DE:
	                        // PlantStageDE must list the stages with the same numbers as
	                        // PlantStage, since the cast keeps the number and only changes the
	                        // name that is printed.
	                        GUI.Label(new Rect(Screen.width / 2 + GameData.buttonSmall, GameData.paddingSettingsWindow, Screen.width / 2 - (4 * (GameData.buttonSmall + GameData.paddingSettingsWindow)) - GameData.paddingSettingsWindow, GameData.buttonSmall + (2 * GameData.paddingSettingsWindow)), plant.plantName + " | " + ((PlantStageDE)plant.plantStage).ToString() + " | " + pTime, GameData.current.styleWhiteLeftSmall);
	                        break;
	                }

                    // Three space-view buttons share the right sixth of the screen, each a third
                    // of it wide, all in integer pixels. At width 1200 the sixth is 200 and each
                    // button is 66 wide, placed at x 1000 (roof), 1066 (room) and 1133 (pot).
                    if (GUI.Button(new Rect(Screen.width - (Screen.width / 6), GameData.paddingSettingsWindow, (Screen.width / 6) / 3, MenuY - (2 * GameData.paddingSettingsWindow)), toRoofSpace))
                    {
                        // Roof view records 'RoofSpace', closes the item windows and hands over to
                        // the device screen.
                        GameData.activeScreenName = "RoofSpace";
                        GetComponent<GUI_Booster_Use>().enabled = false;
                        GetComponent<GUI_Fertilizer_Use>().enabled = false;
                        GetComponent<GUI_Protections_Use>().enabled = false;
                        windowIsOpen = false;
                        GetComponent<GUI_DeviceScreen>().enabled = true;
                        GetComponent<GUI_PlantScreen>().enabled = false;
                        GetComponent<GUI_RoomScreen>().markerBot.gameObject.SetActive(true);
                        // As with the step buttons, active move or turn arrows are repositioned
                        // for the new screen.
                        if (GameData.isMoveObject)
                        {
                            GetComponent<GUI_RoomScreen>().SetMoveObjectPosition();
                        }
                        if (GameData.isTurnObject)
                        {
                            GetComponent<GUI_RoomScreen>().SetTurnObjectPosition();
                        }
                    }
                    // Room view returns to the room screen. It leaves activeScreenName as it was,
                    // so the checkmark below keeps showing the previous view.
                    if (GUI.Button(new Rect(Screen.width - (Screen.width / 6) + ((Screen.width / 6) / 3), GameData.paddingSettingsWindow, (Screen.width / 6) / 3, MenuY - (2 * GameData.paddingSettingsWindow)), toRoomSpace))
                    {
                        GetComponent<GUI_Booster_Use>().enabled = false;
                        GetComponent<GUI_Fertilizer_Use>().enabled = false;
                        GetComponent<GUI_Protections_Use>().enabled = false;
                        windowIsOpen = false;
                        GetComponent<GUI_RoomScreen>().enabled = true;
                        GetComponent<GUI_PlantScreen>().enabled = false;
                        GetComponent<GUI_RoomScreen>().markerBot.gameObject.SetActive(true);
                        if (GameData.isMoveObject)
                        {
                            GetComponent<GUI_RoomScreen>().SetMoveObjectPosition();
                        }
                        if (GameData.isTurnObject)
                        {
                            GetComponent<GUI_RoomScreen>().SetTurnObjectPosition();
                        }
                    }

                    // Pot view records 'PotSpace', which the step buttons test before they open
                    // the pot screen for a space that holds a pot.
                    if (GUI.Button(new Rect(Screen.width - (Screen.width / 6) + (2 * (Screen.width / 6)) / 3, GameData.paddingSettingsWindow, (Screen.width / 6) / 3, MenuY - (2 * GameData.paddingSettingsWindow)), toPotSpace))
                    {
                        GameData.activeScreenName = "PotSpace";
                        GetComponent<GUI_Booster_Use>().enabled = false;
                        GetComponent<GUI_Fertilizer_Use>().enabled = false;
                        GetComponent<GUI_Protections_Use>().enabled = false;
                        windowIsOpen = false;
                        GetComponent<GUI_PotScreen>().enabled = true;
                        GetComponent<GUI_PlantScreen>().enabled = false;
                        GetComponent<GUI_RoomScreen>().markerBot.gameObject.SetActive(true);
                        if (GameData.isMoveObject)
                        {
                            GetComponent<GUI_RoomScreen>().SetMoveObjectPosition();
                        }
                        if (GameData.isTurnObject)
                        {
                            GetComponent<GUI_RoomScreen>().SetTurnObjectPosition();
                        }
                    }

                    // A checkmark is drawn over the button whose view matches activeScreenName;
                    // any other name draws none. The rects repeat those of the three buttons.
                    switch (GameData.activeScreenName)
                    {
                        case "RoomSpace":
                            GUI.Label(new Rect(Screen.width - (Screen.width / 6) + ((Screen.width / 6) / 3), GameData.paddingSettingsWindow, (Screen.width / 6) / 3, MenuY - (2 * GameData.paddingSettingsWindow)), checkmarkTextureCubes, GameData.current.style);
                            break;
                        case "RoofSpace":
                            GUI.Label(new Rect(Screen.width - (Screen.width / 6), GameData.paddingSettingsWindow, (Screen.width / 6) / 3, MenuY - (2 * GameData.paddingSettingsWindow)), checkmarkTextureCubes, GameData.current.style);
                            break;
                        case "PotSpace":
                            GUI.Label(new Rect(Screen.width - (Screen.width / 6) + ((2 * (Screen.width / 6)) / 3), GameData.paddingSettingsWindow, (Screen.width / 6) / 3, MenuY - (2 * GameData.paddingSettingsWindow)), checkmarkTextureCubes, GameData.current.style);
                            break;
                    }
	            }

			}
			else
			{
				// Without message handling, the header is drawn whenever a plant is set. Its time
				// is the grow time while that is not zero, otherwise remainingDrytime as stored.
				if (plant != null)
	            {
	                string pTimePopup;
	                if (PlantTimeFormatManager.TimeStringToTimeSpan(plant.plantRemainingTime) != System.TimeSpan.Zero)
	                {
	                    pTimePopup = plant.plantRemainingTime;
	                }
	                else
	                {
	                    pTimePopup = plant.remainingDrytime;
	                }

	                switch (GameData.language)
	                {
	                    case Language.EN:
	                        // The same header layout and texts as in the message branch, drawn
	                        // without waiting for isMessage.
	                        GUI.Label(new Rect(Screen.width / 2 + GameData.buttonSmall, GameData.paddingSettingsWindow, Screen.width / 2 - (4 * (GameData.buttonSmall + GameData.paddingSettingsWindow)) - GameData.paddingSettingsWindow, GameData.buttonSmall + (2 * GameData.paddingSettingsWindow)), plant.plantName + " | " + plant.plantStage.ToString() + " | " + pTimePopup, GameData.current.styleWhiteLeftSmall);
	                        break;
	                    case Language.DE:
	                        GUI.Label(new Rect(Screen.width / 2 + GameData.buttonSmall, GameData.paddingSettingsWindow, Screen.width / 2 - (4 * (GameData.buttonSmall + GameData.paddingSettingsWindow)) - GameData.paddingSettingsWindow, GameData.buttonSmall + (2 * GameData.paddingSettingsWindow)), plant.plantName + " | " + ((PlantStageDE)plant.plantStage).ToString() + " | " + pTimePopup, GameData.current.styleWhiteLeftSmall);
	                        break;
	                }

	                // Here 'RoofSpace' is recorded only if the roof space at the current index
	                // holds a device. The device screen opens either way.
	                if (GUI.Button(new Rect(Screen.width - (Screen.width / 6), GameData.paddingSettingsWindow, (Screen.width / 6) / 3, MenuY - (2 * GameData.paddingSettingsWindow)), toRoofSpace))
	                {
	                    if (GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roofspace[GameData.current.actualRoomSpaceNumber].device != null)
	                    {
	                        GameData.activeScreenName = "RoofSpace";
	                    }
	                    GetComponent<GUI_Booster_Use>().enabled = false;
	                    GetComponent<GUI_Fertilizer_Use>().enabled = false;
	                    GetComponent<GUI_Protections_Use>().enabled = false;
	                    windowIsOpen = false;
	                    GetComponent<GUI_DeviceScreen>().enabled = true;
	                    GetComponent<GUI_PlantScreen>().enabled = false;
	                    GetComponent<GUI_RoomScreen>().markerBot.gameObject.SetActive(true);
	                    if (GameData.isMoveObject)
	                    {
	                        GetComponent<GUI_RoomScreen>().SetMoveObjectPosition();
	                    }
	                    if (GameData.isTurnObject)
	                    {
	                        GetComponent<GUI_RoomScreen>().SetTurnObjectPosition();
	                    }
	                }

	                // Room view, the same hand-over as in the message branch.
	                if (GUI.Button(new Rect(Screen.width - (Screen.width / 6) + ((Screen.width / 6) / 3), GameData.paddingSettingsWindow, (Screen.width / 6) / 3, MenuY - (2 * GameData.paddingSettingsWindow)), toRoomSpace))
	                {
	                    GetComponent<GUI_Booster_Use>().enabled = false;
	                    GetComponent<GUI_Fertilizer_Use>().enabled = false;
	                    GetComponent<GUI_Protections_Use>().enabled = false;
	                    windowIsOpen = false;
	                    GetComponent<GUI_RoomScreen>().enabled = true;
	                    GetComponent<GUI_PlantScreen>().enabled = false;
	                    GetComponent<GUI_RoomScreen>().markerBot.gameObject.SetActive(true);
	                    if (GameData.isMoveObject)
	                    {
	                        GetComponent<GUI_RoomScreen>().SetMoveObjectPosition();
	                    }
	                    if (GameData.isTurnObject)
	                    {
	                        GetComponent<GUI_RoomScreen>().SetTurnObjectPosition();
	                    }
	                }
	                // Switches to the pot screen; activeScreenName keeps its current value here.
	                if (GUI.Button(new Rect(Screen.width - (Screen.width / 6) + (2 * (Screen.width / 6)) / 3, GameData.paddingSettingsWindow, (Screen.width / 6) / 3, MenuY - (2 * GameData.paddingSettingsWindow)), toPotSpace))
	                {
	                    GetComponent<GUI_Booster_Use>().enabled = false;
	                    GetComponent<GUI_Fertilizer_Use>().enabled = false;
	                    GetComponent<GUI_Protections_Use>().enabled = false;
	                    windowIsOpen = false;
	                    GetComponent<GUI_PotScreen>().enabled = true;
	                    GetComponent<GUI_PlantScreen>().enabled = false;
	                    GetComponent<GUI_RoomScreen>().markerBot.gameObject.SetActive(true);
	                    if (GameData.isMoveObject)
	                    {
	                        GetComponent<GUI_RoomScreen>().SetMoveObjectPosition();
	                    }
	                    if (GameData.isTurnObject)
	                    {
	                        GetComponent<GUI_RoomScreen>().SetTurnObjectPosition();
	                    }
	                }

					// Checkmark for the active view, with the same rects as above.
					switch (GameData.activeScreenName)
					{
						case "RoomSpace":
							GUI.Label(new Rect(Screen.width - (Screen.width / 6) + ((Screen.width / 6) / 3), GameData.paddingSettingsWindow, (Screen.width / 6) / 3, MenuY - (2 * GameData.paddingSettingsWindow)), checkmarkTextureCubes, GameData.current.style);
							break;
						case "RoofSpace":
							GUI.Label(new Rect(Screen.width - (Screen.width / 6), GameData.paddingSettingsWindow, (Screen.width / 6) / 3, MenuY - (2 * GameData.paddingSettingsWindow)), checkmarkTextureCubes, GameData.current.style);
							break;
						case "PotSpace":
							GUI.Label(new Rect(Screen.width - (Screen.width / 6) + ((2 * (Screen.width / 6)) / 3), GameData.paddingSettingsWindow, (Screen.width / 6) / 3, MenuY - (2 * GameData.paddingSettingsWindow)), checkmarkTextureCubes, GameData.current.style);
							break;
					}
	            }

			}
		}

        // Information toggle, drawn in every state of the screen. The code above reads the new
        // informationOn on the next event; the overlay below reads it in this same pass.
        if (GUI.Button(new Rect((16 * GameData.buttonSmall) - (2.0f * GameData.paddingSettingsWindow), Screen.height - GameData.buttonSmall - GameData.paddingSettingsWindow, GameData.buttonSmall, GameData.buttonSmall), informationButtonOff))
        {
            GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(0);
            GameData.informationOn = !GameData.informationOn;
        }
        if (GameData.informationOn)
        {
            // Green frame over the information button while it is on, drawn whether the overlay
            // shows plant details or camera help.
            GUI.Label(new Rect((16 * GameData.buttonSmall) - (2.0f * GameData.paddingSettingsWindow), Screen.height - GameData.buttonSmall - GameData.paddingSettingsWindow, GameData.buttonSmall, GameData.buttonSmall), GameData.ButtonFrameRound_green, GameData.current.styleWhiteLeft);

            // With the camera settings closed, the overlay explains the plant. With them open, it
            // shows camera gesture help instead.
            if (!GetComponent<AdvancedCameraMovings>().cameraSettingsActive)
            {
                GUI.skin = myInfoSkin;
                // The box covers the screen above the bottom bar. At 1200x900 with MenuY 80 and
                // padding 10 it is 1180 wide and 800 high at (10,10).
                GUI.Box(new Rect(GameData.paddingSettingsWindow, GameData.paddingSettingsWindow, Screen.width - (2 * GameData.paddingSettingsWindow), Screen.height - MenuY - (2 * GameData.paddingSettingsWindow)), string.Empty);
                GUILayout.BeginArea(new Rect(2 * GameData.paddingSettingsWindow, 2 * GameData.paddingSettingsWindow, Screen.width - (2 * GameData.paddingSettingsWindow), Screen.height - MenuY - (4 * GameData.paddingSettingsWindow)));
                // The scroll view keeps its offset in scrollPositionInformations between events.
                // It is two paddings narrower than the box on each side.
                scrollPositionInformations = GUILayout.BeginScrollView(scrollPositionInformations, GUILayout.Width(Screen.width - (4 * GameData.paddingSettingsWindow)), GUILayout.Height(Screen.height - MenuY - (4 * GameData.paddingSettingsWindow)));
                GUILayout.BeginHorizontal();
                switch (GameData.language)
                {
                    case Language.EN:
                        // The greeting puts the player name in front of a fixed text; the German
                        // text is longer than the English one.
                        GUILayout.Label("Hi " + GameData.current.activePlayerData.playerName + ". On this screen you can plant care. Compare the values and and create optimal conditions for your plant for having the best result.");
                        break;
                    case Language.DE:
                        GUILayout.Label("Hallo " + GameData.current.activePlayerData.playerName + ". Hier kannst du deine Pflanze pflegen und dich um sie kümmern. Verändere verschiedene Werte um ein optimales Klima für deine Pflaze zu erreichen. Erkenne frühzeitig Krankheiten und heile deine Pflanzen, damit sie keine anderen Pflanzen in der Umgebung anstecken.");
                        break;
                }
                GUILayout.EndHorizontal();

                GUILayout.Space(GameData.buttonSmall / 2.0f);

                // The pruning hint appears only for stages whose number is above 3 that are not
                // harvested. The cut button in the HUD uses the same test.
                if ((int)plant.plantStage > 3 && plant.plantStage != PlantStage.harvested)
                {
                    GUILayout.BeginHorizontal();
                    GUILayout.BeginVertical();
                    GUILayout.Label(cutPlantButtonTextureOff, GameData.current.style, GUILayout.Width(GameData.buttonSmall * 2.0f), GUILayout.Height(GameData.buttonSmall * 2.0f));
                    GUILayout.EndVertical();
                    GUILayout.BeginVertical();
                    switch (GameData.language)
                    {
                        case Language.EN:
                            GUILayout.Label("Your plant is now large enough that you can prune them. This has posititive impact on your growth, as long as you do not overdo it.", GameData.current.style);
                            break;
                        case Language.DE:
                            GUILayout.Label("Deine Pflanze ist jetzt groß genug, dass man sie beschneiden kann. Das hat einen positiven Einfluss auf Ihr Wachstum, solange du es nicht übertreibst.", GameData.current.style);
                            break;
                    }
                    GUILayout.EndVertical();
                    GUILayout.EndHorizontal();


                    GUILayout.Space(GameData.buttonSmall / 2.0f);
                }

                // The plant's scene object is looked up by plantName with GameObject.Find. If no
                // active object has that name, the picture, price and stat grid are skipped, while
                // the stage text and the disease part still show.
                GameObject tmpPlant = GameObject.Find(plant.plantName);
                // thisone is used for the stage text and stat grid, plant for the disease lookup;
                // both are the same plant field.
                Plant thisone = plant;

                GUILayout.BeginHorizontal();
                // pStage is built from a stage name in the chosen language plus one sentence for
                // that stage. A stage without a case adds no sentence.
                string pStage = string.Empty;

                switch (GameData.language)
                {
                    case Language.EN:
                        pStage = "Your Plant is Stage " + thisone.plantStage.ToString() + ". ";
                        switch (thisone.plantStage)
                        {
                            case PlantStage.seed:
                                pStage += "The seed-stage is the first stage of the growing. You can use special root fertilizers to accelerate the plant growth.";
                                break;
                            case PlantStage.germ:
                                pStage += "In the germ-stage the plant conquered the world...of your pot.";
                                break;
                            case PlantStage.cutting:
                                pStage += "Now the size of the plant raises faster.";
                                break;
                            case PlantStage.young:
                                pStage += "In this stage the plant only grow and grow and grow. Fertilize it and don't forget the watering.";
                                break;
                            case PlantStage.adult:
                                pStage += "Now your plant is grown and entered the second stadium, the growth of the later harvest.";
                                break;
                            case PlantStage.harvest:
                                pStage += "In this stadium dies your plant and begins to dry. Now the plant is ready for the harvesting to get better yield.";
                                break;
                            case PlantStage.harvested:
                                pStage += "Let's dry the plant, for a better substance share. In the drying process the harvest mass loose some weight. You can use a dry (-time) booster for a faster drying.";
                                break;
                        }
                        break;
                    case Language.DE:
                        // The German stage name again comes from casting to PlantStageDE.
                        pStage = "Deine Pflanze ist Stadium " + ((PlantStageDE)thisone.plantStage).ToString() + ". ";
                        switch (thisone.plantStage)
                        {
                            case PlantStage.seed:
                                pStage += "Das Saatstadium ist das erste Stadium deiner Pflanze. Du kannst verschiedene Wurzeldünger nutzen für ein schnelles aufkeimen.";
                                break;
                            case PlantStage.germ:
                                pStage += "Als Keim erobert deine Pflanze die Welt...des Topfes.";
                                break;
                            case PlantStage.cutting:
                                pStage += "Jetzt treibt die Pflanze aus und wächst sehr rasant.";
                                break;
                            case PlantStage.young:
                                pStage += "In diesem Staium wächst deine Pflanze und wächst, und wächst, und wächst. Dünge sie gut und vergiss nicht sie zu wässern.";
                                break;
                            case PlantStage.adult:
                                pStage += "Jetzt ist deine Pflanze im zweiten Basisstadium angelangt und sie beginnt Blüten auszubilden.";
                                break;
                            case PlantStage.harvest:
                                pStage += "Deine Pflanze beginnt zu sterben und trocknet langsam aus. Jetzt ist sie bereit für die Ernte um den optimalen Ertrag und eine hohe Güte der Ernte zu erreichen.";
                                break;
                            case PlantStage.harvested:
                                pStage += "Lass die Pflanze (dunkel und trocken) trocknen und deine Substanzgüte wird besser. Bei der Trocknung verliert die Pflanze auch an Gewicht. Mit Trocknungsbeschleunigern kannst du diesen Vorgang beschleunigen.";
                                break;
                        }
                        break;
                }

                // The whole stage text goes into one label inside a horizontal group, so it wraps
                // to the scroll view's width.
                GUILayout.Label(pStage);
                GUILayout.EndHorizontal();

                GUILayout.Space(GameData.buttonSmall / 3.0f);

                if (tmpPlant != null)
                {
                    GUILayout.BeginHorizontal();
                    // The picture, description and price come from the Script_Plant component on
                    // the found scene object, not from the plant field.
                    GUILayout.Label(tmpPlant.GetComponent<Script_Plant>().plantImage, GUILayout.Width(GameData.buttonSmall * 2.0f), GUILayout.Height(GameData.buttonSmall * 2.0f));
                    GUILayout.BeginVertical();
                    GUILayout.Label(thisone.plantName, GameData.current.style);
                    string pDays = string.Empty;

                    switch (GameData.language)
                    {
                        case Language.EN:
                            // The price line uses rich-text colour tags. The price is the
                            // component's sellingCostsPerGramm with two decimals, e.g. 1.5 prints
                            // '1.50 MP/g * quality'.
                            GUILayout.Label("<color=#ffa500ff>selling:</color> " + tmpPlant.GetComponent<Script_Plant>().plant.sellingCostsPerGramm.ToString("0.00") + " MP/g * quality", GameData.current.style);
                            GUILayout.Label(tmpPlant.GetComponent<Script_Plant>().plantDescription, GameData.current.styleWhiteLeft);
                            // pDays is reused as a unit word and is switched between plural and
                            // singular before each row that prints it.
                            pDays = "Days";
                            break;
                        case Language.DE:
                            GUILayout.Label("<color=#ffa500ff>Verkauf:</color> " + tmpPlant.GetComponent<Script_Plant>().plant.sellingCostsPerGramm.ToString("0.00") + " MP/g * Qualität", GameData.current.style);
                            GUILayout.Label(tmpPlant.GetComponent<Script_Plant>().plantDescriptionDE, GameData.current.styleWhiteLeft);
                            pDays = "Tage";
                            break;
                    }
                    GUILayout.EndVertical();
                    GUILayout.EndHorizontal();

                    GUILayout.Space(GameData.buttonSmall / 2.0f);

                    GUILayout.BeginHorizontal();
                    // Stat grid: four rows of three pairs, each pair an icon buttonSmall square
                    // and a value four buttonSmall wide. The vertical groups keep icon and text
                    // aligned in columns.
                    GUILayout.BeginVertical(GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall));
                    GUILayout.Label(growTimeImage, GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall));
                    GUILayout.EndVertical();
                    GUILayout.BeginVertical();
                    // Grow time is maxGrowTime parsed to a TimeSpan and rounded to whole days,
                    // followed by a smaller orange note with the reduction from
                    // PlayerManager.GetPlantGrowingStatReduction. The size tag is currentFontSize
                    // / 1.5, e.g. 24 gives size=16.
                    GUILayout.Label(PlantTimeFormatManager.TimeStringToTimeSpan(thisone.maxGrowTime).TotalDays.ToString("0") + " " + pDays + " <color=#ffa500ff><size=" + (StylesAndResponsives.currentFontSize / 1.5f).ToString() + ">(-" + PlayerManager.GetPlantGrowingStatReduction(thisone) + " " + pDays + " Growing)</size></color>", GUILayout.Width(GameData.buttonSmall * 4));
                    GUILayout.EndVertical();
                    GUILayout.BeginVertical(GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall));
                    // The icon for the growth-phase light type is chosen from lightTypeGrow, one
                    // texture per LightType case.
                    switch (thisone.lightTypeGrow)
                    {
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
                    switch (GameData.language)
                    {
                        case Language.EN:
                            // Singular day word for the hours-per-day unit of the next label.
                            pDays = "Day";
                            break;
                        case Language.DE:
                            pDays = "Tag";
                            break;
                    }
                    // Required growth light hours per day without decimals, followed by the fixed
                    // text '< 50%'.
                    GUILayout.Label(thisone.requiredLightGrowthHoursADay.ToString("0") + " h/" + pDays + " < 50%", GUILayout.Width(GameData.buttonSmall * 4));
                    GUILayout.EndVertical();

                    GUILayout.BeginVertical(GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall));
                    GUILayout.Label(harvestmassImage, GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall));
                    GUILayout.EndVertical();
                    GUILayout.BeginVertical();
                    // Maximum harvest mass in whole grams.
                    GUILayout.Label(thisone.maxHarvestMass.ToString("0") + " g", GUILayout.Width(GameData.buttonSmall * 4));
                    GUILayout.EndVertical();
                    GUILayout.EndHorizontal();

                    GUILayout.BeginHorizontal();
                    GUILayout.BeginVertical(GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall));
                    GUILayout.Label(dryTimeImage, GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall));
                    GUILayout.EndVertical();
                    GUILayout.BeginVertical();
                    switch (GameData.language)
                    {
                        case Language.EN:
                            // Back to the plural day word for the dry-time row.
                            pDays = "Days";
                            break;
                        case Language.DE:
                            pDays = "Tage";
                            break;
                    }
                    // Dry time is maxDryTime parsed and rounded to whole days, e.g. a TimeSpan of
                    // 3.6 days prints '4'.
                    GUILayout.Label(PlantTimeFormatManager.TimeStringToTimeSpan(thisone.maxDryTime).TotalDays.ToString("0") + " " + pDays, GUILayout.Width(GameData.buttonSmall * 4));
                    GUILayout.EndVertical();
                    GUILayout.BeginVertical(GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall));
                    // The second light icon uses lightTypeButt with the same texture mapping as
                    // the growth icon.
                    switch (thisone.lightTypeButt)
                    {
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
                    switch (GameData.language)
                    {
                        case Language.EN:
                            pDays = "Day";
                            break;
                        case Language.DE:
                            pDays = "Tag";
                            break;
                    }
                    // Required Butt light hours per day with the fixed text '> 50%'.
                    GUILayout.Label(thisone.requiredLightFlowerHoursADay.ToString("0") + " h/" + pDays + " > 50%", GUILayout.Width(GameData.buttonSmall * 4));
                    GUILayout.EndVertical();

                    GUILayout.BeginVertical(GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall));
                    GUILayout.Label(substanceShareImage, GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall));
                    GUILayout.EndVertical();
                    GUILayout.BeginVertical();
                    // Maximum substance share in ng without decimals.
                    GUILayout.Label(thisone.maxSubstanceShare.ToString("0") + " ng", GUILayout.Width(GameData.buttonSmall * 4));
                    GUILayout.EndVertical();
                    GUILayout.EndHorizontal();

                    GUILayout.BeginHorizontal();
                    GUILayout.BeginVertical(GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall));
                    GUILayout.Label(strengthImage, GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall));
                    GUILayout.EndVertical();
                    GUILayout.BeginVertical();
                    // The third row shows growStrength, insectResistance (next to the disease
                    // icon) and the hourly water need, all rounded to whole numbers.
                    GUILayout.Label(thisone.growStrength.ToString("0") + " %", GUILayout.Width(GameData.buttonSmall * 4));
                    GUILayout.EndVertical();
                    GUILayout.BeginVertical(GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall));
                    GUILayout.Label(diseaseImage, GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall));
                    GUILayout.EndVertical();
                    GUILayout.BeginVertical();
                    GUILayout.Label(thisone.insectResistance.ToString("0") + " %", GUILayout.Width(GameData.buttonSmall * 4));
                    GUILayout.EndVertical();
                    GUILayout.BeginVertical(GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall));
                    GUILayout.Label(waterImage, GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall));
                    GUILayout.EndVertical();
                    GUILayout.BeginVertical();
                    GUILayout.Label(thisone.requiredMilliliterWaterInTheHour.ToString("0") + " ml/h max", GUILayout.Width(GameData.buttonSmall * 4));
                    GUILayout.EndVertical();
                    GUILayout.EndHorizontal();

                    GUILayout.BeginHorizontal();
                    GUILayout.BeginVertical(GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall));
                    GUILayout.Label(humidityImage, GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall));
                    GUILayout.EndVertical();
                    GUILayout.BeginVertical();
                    // Humidity shows the mean of the growth and the Butt requirement, e.g. 60 and
                    // 40 give '50.00 %'.
                    GUILayout.Label(((thisone.requiredHumidityGrowth + thisone.requiredHumidityButt) / 2.0f).ToString("0.00") + " %", GUILayout.Width(GameData.buttonSmall * 4));
                    GUILayout.EndVertical();
                    GUILayout.BeginVertical(GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall));
                    GUILayout.Label(lightImage, GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall));
                    GUILayout.EndVertical();
                    GUILayout.BeginVertical();
                    GUILayout.Label(thisone.requiredLightIntensity.ToString("0") + " lm", GUILayout.Width(GameData.buttonSmall * 4));
                    GUILayout.EndVertical();
                    GUILayout.BeginVertical(GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall));
                    GUILayout.Label(temperatureImage, GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall));
                    GUILayout.EndVertical();
                    GUILayout.BeginVertical();
                    // Temperature shows the mean of its two requirements, rounded: 26 and 23 give
                    // 24.5, printed as '24' or '25' depending on how "0" rounds the half.
                    GUILayout.Label(((thisone.requiredTemperatureGrowth + thisone.requiredTemperatureButt) / 2.0f).ToString("0") + " °C", GUILayout.Width(GameData.buttonSmall * 4));
                    GUILayout.EndVertical();
                    GUILayout.EndHorizontal();

                }

                // The disease section shows whenever the disease is anything but Diseases.none.
                // Its image and texts come from a scene object found by diseaseName and its
                // Script_Disease component.
                if (thisone.plantDisease.plantDiseases != Diseases.none)
                {
                    GameObject tmpDisease = GameObject.Find(plant.plantDisease.diseaseName);
                    Plant_Disease thisoneDisease = plant.plantDisease;

                    GUILayout.Space(GameData.buttonSmall / 2.0f);

                    GUILayout.BeginHorizontal();
                    switch (GameData.language)
                    {
                        case Language.EN:
                            // The warning uses the red style; the English and German texts say the
                            // same.
                            GUILayout.Label("Your plant is sick! It is advisable to look for the cause and fix it.", GameData.current.styleRed);
                            break;
                        case Language.DE:
                            GUILayout.Label("Deine Pflanze ist krank! Es empfielt sich nach ihr zu sehen um die Krankheit zu beheben.", GameData.current.styleRed);
                            break;
                    }

                    GUILayout.EndHorizontal();

                    GUILayout.Space(GameData.buttonSmall / 2.0f);

                    GUILayout.BeginHorizontal();
                    // The disease image is drawn at twice the small button size, like the plant
                    // picture above.
                    GUILayout.Label(tmpDisease.GetComponent<Script_Disease>().diseaseImage, GUILayout.Width(GameData.buttonSmall * 2.0f), GUILayout.Height(GameData.buttonSmall * 2.0f));
                    GUILayout.BeginVertical();

                    switch (GameData.language)
                    {
                        case Language.EN:
                            // English takes the name from Plant_Disease and the description from
                            // the component. German takes nameDE and descriptionDE from the
                            // component.
                            GUILayout.Label(thisoneDisease.diseaseName, GameData.current.style);
                            GUILayout.Label(tmpDisease.GetComponent<Script_Disease>().diseaseDescription);
                            // spreadRate is printed with its default ToString, without a fixed
                            // number format.
                            GUILayout.Label("Spread Rate: " + thisoneDisease.spreadRate.ToString());
                            break;
                        case Language.DE:
                            GUILayout.Label(tmpDisease.GetComponent<Script_Disease>().nameDE, GameData.current.style);
                            GUILayout.Label(tmpDisease.GetComponent<Script_Disease>().descriptionDE);
                            GUILayout.Label("Infektionsrate: " + thisoneDisease.spreadRate.ToString());
                            break;
                    }

                    GUILayout.EndVertical();
                    GUILayout.EndHorizontal();

                    GUILayout.Space(GameData.buttonSmall / 2.0f);

                    // Contagious diseases add a contagious note plus infection radius and rate.
                    // Otherwise only the degree is listed, with two decimals, e.g. 0.456 prints
                    // '0.46'.
                    switch (GameData.language)
                    {
                        case Language.EN:
                            if (thisoneDisease.contagious)
                            {
                                GUILayout.BeginHorizontal();
                                GUILayout.BeginVertical();
                                GUILayout.Label("Actual Degree: " + thisoneDisease.diseaseDegree.ToString("0.00"));
                                GUILayout.Label("This disease is contagious!", GameData.current.style);
                                GUILayout.Label("Infection Radius: " + thisoneDisease.infectionRadius.ToString("0"));
                                GUILayout.Label("Infection Rate: " + thisoneDisease.infectionRate.ToString("0.00"));
                                GUILayout.EndVertical();
                                GUILayout.EndHorizontal();
                            }
                            else
                            {
                                GUILayout.BeginHorizontal();
                                GUILayout.BeginVertical();
                                GUILayout.Label("Actual Degree: " + thisoneDisease.diseaseDegree.ToString("0.00"));
                                GUILayout.EndVertical();
                                GUILayout.EndHorizontal();
                            }
                            break;
                        case Language.DE:
                            if (thisoneDisease.contagious)
                            {
                                GUILayout.BeginHorizontal();
                                GUILayout.BeginVertical();
                                GUILayout.Label("Aktueller Krankheitswert: " + thisoneDisease.diseaseDegree.ToString("0.00"));
                                GUILayout.Label("Diese Krankheit ist asteckend!", GameData.current.style);
                                GUILayout.Label("Infektionsradius: " + thisoneDisease.infectionRadius.ToString("0"));
                                GUILayout.Label("Infektionsrate: " + thisoneDisease.infectionRate.ToString("0.00"));
                                GUILayout.EndVertical();
                                GUILayout.EndHorizontal();
                            }
                            else
                            {
                                GUILayout.BeginHorizontal();
                                GUILayout.BeginVertical();
                                GUILayout.Label("Aktueller Krankheitswert: " + thisoneDisease.diseaseDegree.ToString("0.00"));
                                GUILayout.EndVertical();
                                GUILayout.EndHorizontal();
                            }
                            break;
                    }
                }

                // The Begin calls are closed in reverse order, scroll view then area. GUILayout
                // needs the same Begin/End pairs in every event of a frame, so none of them may
                // sit inside a branch that changes between Layout and Repaint.
                GUILayout.Space(GameData.buttonSmall / 2.0f);
                GUILayout.EndScrollView();
                GUILayout.EndArea();
            }
            else
            {
                // Camera help: the box height is the screen minus one small button, leaving the
                // bottom bar free. At 1200x900 with buttonSmall 50 and padding 10 it is 1180 wide
                // and 820 high.
                GUI.skin = myInfoSkin;
                float tmpMenuWidth = Screen.width - (2 * GameData.paddingSettingsWindow);
                float tmpMenuHeight = Screen.height - GameData.buttonSmall;
                GUI.Box(new Rect(GameData.paddingSettingsWindow, GameData.paddingSettingsWindow, tmpMenuWidth, tmpMenuHeight - (3 * GameData.paddingSettingsWindow)), string.Empty);
                GUILayout.BeginArea(new Rect(2 * GameData.paddingSettingsWindow, 2 * GameData.paddingSettingsWindow, tmpMenuWidth - (2 * GameData.paddingSettingsWindow), tmpMenuHeight - (3 * GameData.paddingSettingsWindow)));
                // This overlay keeps its own scroll offset in scrollPositionCamInformations,
                // separate from the plant overlay.
                scrollPositionCamInformations = GUILayout.BeginScrollView(scrollPositionCamInformations, GUILayout.Width(tmpMenuWidth - (2 * GameData.paddingSettingsWindow)), GUILayout.Height(tmpMenuHeight - (3 * GameData.paddingSettingsWindow)));

                GUILayout.Space(GameData.buttonSmall / 2.0f);
                GUILayout.BeginHorizontal();
                switch (GameData.language)
                {
                    case Language.EN:
                        GUILayout.BeginVertical();
                        // Six gesture pictures in two rows of three, each a third of the box width
                        // and that width minus one small button high. At width 1180 that is about
                        // 393 by 343 pixels, with a caption below.
                        GUILayout.Label(camDescription1, GameData.current.styleHeadline, GUILayout.Width(tmpMenuWidth / 3), GUILayout.Height((tmpMenuWidth / 3) - GameData.buttonSmall));
                        GUILayout.Label("left & right", GameData.current.styleHeadline, GUILayout.Width(tmpMenuWidth / 3));
                        GUILayout.EndVertical();
                        GUILayout.BeginVertical();
                        GUILayout.Label(camDescription2, GameData.current.styleHeadline, GUILayout.Width(tmpMenuWidth / 3), GUILayout.Height((tmpMenuWidth / 3) - GameData.buttonSmall));
                        GUILayout.Label("up & down", GameData.current.styleHeadline, GUILayout.Width(tmpMenuWidth / 3));
                        GUILayout.EndVertical();
                        GUILayout.BeginVertical();
                        GUILayout.Label(camDescription3, GameData.current.styleHeadline, GUILayout.Width(tmpMenuWidth / 3), GUILayout.Height((tmpMenuWidth / 3) - GameData.buttonSmall));
                        GUILayout.Label("diagonal", GameData.current.styleHeadline, GUILayout.Width(tmpMenuWidth / 3));
                        GUILayout.EndVertical();
                        GUILayout.EndHorizontal();

                        GUILayout.Space(GameData.buttonSmall / 2.0f);

                        GUILayout.BeginHorizontal();
                        GUILayout.BeginVertical();
                        GUILayout.Label(camDescription4, GameData.current.styleHeadline, GUILayout.Width(tmpMenuWidth / 3), GUILayout.Height((tmpMenuWidth / 3) - GameData.buttonSmall));
                        GUILayout.Label("zoom in", GameData.current.styleHeadline, GUILayout.Width(tmpMenuWidth / 3));
                        GUILayout.EndVertical();
                        GUILayout.BeginVertical();
                        GUILayout.Label(camDescription5, GameData.current.styleHeadline, GUILayout.Width(tmpMenuWidth / 3), GUILayout.Height((tmpMenuWidth / 3) - GameData.buttonSmall));
                        GUILayout.Label("zoom out", GameData.current.styleHeadline, GUILayout.Width(tmpMenuWidth / 3));
                        GUILayout.EndVertical();
                        GUILayout.BeginVertical();
                        GUILayout.Label(camDescription6, GameData.current.styleHeadline, GUILayout.Width(tmpMenuWidth / 3), GUILayout.Height((tmpMenuWidth / 3) - GameData.buttonSmall));
                        GUILayout.Label("tilt up & down", GameData.current.styleHeadline, GUILayout.Width(tmpMenuWidth / 3));
                        GUILayout.EndVertical();
                        GUILayout.EndHorizontal();
                        break;
                    case Language.DE:
                        GUILayout.BeginVertical();
                        GUILayout.Label(camDescription1, GameData.current.styleHeadline, GUILayout.Width(tmpMenuWidth / 3), GUILayout.Height((tmpMenuWidth / 3) - GameData.buttonSmall));
                        // The German captions use the same pictures and layout; only the caption
                        // text differs.
                        GUILayout.Label("links & rechts", GameData.current.styleHeadline, GUILayout.Width(tmpMenuWidth / 3));
                        GUILayout.EndVertical();
                        GUILayout.BeginVertical();
                        GUILayout.Label(camDescription2, GameData.current.styleHeadline, GUILayout.Width(tmpMenuWidth / 3), GUILayout.Height((tmpMenuWidth / 3) - GameData.buttonSmall));
                        GUILayout.Label("hoch & runter", GameData.current.styleHeadline, GUILayout.Width(tmpMenuWidth / 3));
                        GUILayout.EndVertical();
                        GUILayout.BeginVertical();
                        GUILayout.Label(camDescription3, GameData.current.styleHeadline, GUILayout.Width(tmpMenuWidth / 3), GUILayout.Height((tmpMenuWidth / 3) - GameData.buttonSmall));
                        GUILayout.Label("diagonal", GameData.current.styleHeadline, GUILayout.Width(tmpMenuWidth / 3));
                        GUILayout.EndVertical();
                        GUILayout.EndHorizontal();

                        GUILayout.Space(GameData.buttonSmall / 2.0f);

                        GUILayout.BeginHorizontal();
                        GUILayout.BeginVertical();
                        GUILayout.Label(camDescription4, GameData.current.styleHeadline, GUILayout.Width(tmpMenuWidth / 3), GUILayout.Height((tmpMenuWidth / 3) - GameData.buttonSmall));
                        GUILayout.Label("vergrößern", GameData.current.styleHeadline, GUILayout.Width(tmpMenuWidth / 3));
                        GUILayout.EndVertical();
                        GUILayout.BeginVertical();
                        GUILayout.Label(camDescription5, GameData.current.styleHeadline, GUILayout.Width(tmpMenuWidth / 3), GUILayout.Height((tmpMenuWidth / 3) - GameData.buttonSmall));
                        GUILayout.Label("verkleinern", GameData.current.styleHeadline, GUILayout.Width(tmpMenuWidth / 3));
                        GUILayout.EndVertical();
                        GUILayout.BeginVertical();
                        GUILayout.Label(camDescription6, GameData.current.styleHeadline, GUILayout.Width(tmpMenuWidth / 3), GUILayout.Height((tmpMenuWidth / 3) - GameData.buttonSmall));
                        GUILayout.Label("negen hoch & runter", GameData.current.styleHeadline, GUILayout.Width(tmpMenuWidth / 3));
                        GUILayout.EndVertical();
                        GUILayout.EndHorizontal();
                        break;
                }

                GUILayout.Space(GameData.buttonSmall / 2.0f);

                GUILayout.EndScrollView();
                GUILayout.EndArea();
            }
        }
        else
        {
            // Plant HUD, drawn when no item window is open and a plant is selected. This branch
            // runs only while the information overlay is off.
            if (!windowIsOpen && plant != null)
            {
				// With displayMessages on, the money and harvest point counters give way to a
				// pending message; with it off they always show.
				if(GameData.displayMessages)
				{
					if (!GameData.current.isMessage)
	                {
	                    // The icons are drawn with GUI.Button, but the return value is not used,
	                    // so pressing them has no effect. Their size is 12 * buttonSmall / 10,
	                    // e.g. 60 px for buttonSmall 50.
	                    GUI.Button(new Rect(0f, GameData.paddingSettingsWindow, (12 * GameData.buttonSmall / 10), (12 * GameData.buttonSmall / 10)), moneyIconTexture);
	                    // GUIFunctions.makeMoneyString formats the amount. Each counter label is
	                    // MenuX wide minus the icon and two paddings, and the harvest counter
	                    // starts one MenuX further right.
	                    GUI.Label(new Rect(12 * GameData.buttonSmall / 10 + GameData.paddingSettingsWindow, GameData.paddingSettingsWindow, MenuX - (12 * GameData.buttonSmall / 10) - (2 * GameData.paddingSettingsWindow), 12 * GameData.buttonSmall / 10), GUIFunctions.makeMoneyString(GameData.current.activePlayerData.money) + " MP", GameData.current.style);

	                    GUI.Button(new Rect(MenuX + GameData.paddingSettingsWindow, GameData.paddingSettingsWindow, (12 * GameData.buttonSmall / 10), (12 * GameData.buttonSmall / 10)), harvestPointsIconTexture);
	                    GUI.Label(new Rect(2 * GameData.paddingSettingsWindow + MenuX + 12 * GameData.buttonSmall / 10, GameData.paddingSettingsWindow, MenuX - (12 * GameData.buttonSmall / 10) - (2 * GameData.paddingSettingsWindow), 12 * GameData.buttonSmall / 10), GUIFunctions.makeMoneyString(GameData.current.activePlayerData.harvestpoints) + " WP", GameData.current.style);
	                }
				}
				else
				{
					GUI.Button(new Rect(0f, GameData.paddingSettingsWindow, (12 * GameData.buttonSmall / 10), (12 * GameData.buttonSmall / 10)), moneyIconTexture);
                    GUI.Label(new Rect(12 * GameData.buttonSmall / 10 + GameData.paddingSettingsWindow, GameData.paddingSettingsWindow, MenuX - (12 * GameData.buttonSmall / 10) - (2 * GameData.paddingSettingsWindow), 12 * GameData.buttonSmall / 10), GUIFunctions.makeMoneyString(GameData.current.activePlayerData.money) + " MP", GameData.current.style);

                    GUI.Button(new Rect(MenuX + GameData.paddingSettingsWindow, GameData.paddingSettingsWindow, (12 * GameData.buttonSmall / 10), (12 * GameData.buttonSmall / 10)), harvestPointsIconTexture);
                    GUI.Label(new Rect(2 * GameData.paddingSettingsWindow + MenuX + 12 * GameData.buttonSmall / 10, GameData.paddingSettingsWindow, MenuX - (12 * GameData.buttonSmall / 10) - (2 * GameData.paddingSettingsWindow), 12 * GameData.buttonSmall / 10), GUIFunctions.makeMoneyString(GameData.current.activePlayerData.harvestpoints) + " WP", GameData.current.style);
				}

                // Back button at x = 17 * buttonSmall - padding, one small button right of the
                // information button (840 and 780 for buttonSmall 50 and padding 10). It closes
                // the item windows and returns to the room screen.
                if (GUI.Button(new Rect((17 * GameData.buttonSmall) - GameData.paddingSettingsWindow, Screen.height - GameData.buttonSmall - GameData.paddingSettingsWindow, GameData.buttonSmall, GameData.buttonSmall), backButtonIconTextureOff))
                {
                    GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(3);
                    GetComponent<GUI_Fertilizer_Use>().enabled = false;
                    GetComponent<GUI_Protections_Use>().enabled = false;
                    GetComponent<GUI_Booster_Use>().enabled = false;
                    GetComponent<GUI_RoomScreen>().enabled = true;
                    GetComponent<GUI_RoomScreen>().markerBot.gameObject.SetActive(true);
                    GetComponent<GUI_PlantScreen>().enabled = false;
                }

                // isRepeatAction is cleared on every pass and set again by whichever hold button
                // is pressed. The action buttons further down therefore hide only while one is
                // held, and all hold buttons must stay above that check.
                isRepeatAction = false;

                if (plant != null)
                {
                    // Hold buttons form a column at x = 4 * MenuX, six rows of 1.2 * buttonSmall
                    // spaced by one padding. Row k sits at y = k * (1.2 * buttonSmall + padding) +
                    // padding, e.g. 80, 150, 220 for buttonSmall 50 and padding 10.
                    // GUI.RepeatButton returns true in every event while held.
                    if (GUI.RepeatButton(new Rect(4 * MenuX, 1 * (12 * GameData.buttonSmall / 10 + GameData.paddingSettingsWindow) + GameData.paddingSettingsWindow, MenuX, 12 * GameData.buttonSmall / 10), growthIconTextureOff, GameData.current.styleWhiteLeft))
                    {
                        isRepeatAction = true;
                        // Growth details, drawn only while the button is held. The left column (x
                        // = padding) shows start date, allGrowthTimeAndDate and plantAgeTimer. The
                        // right column (x = 2 * padding + MenuX) is used while growth is below 100
                        // %.
                        GUI.Label(new Rect(GameData.paddingSettingsWindow, (1 * (12 * GameData.buttonSmall / 10 + GameData.paddingSettingsWindow)) + GameData.paddingSettingsWindow, 12 * GameData.buttonSmall / 10, 12 * GameData.buttonSmall / 10), dateIconTextureBegin, GameData.current.styleWhiteLeft);
                        GUI.Label(new Rect(GameData.paddingSettingsWindow + ((12 * GameData.buttonSmall / 10) + GameData.paddingSettingsWindow), (1 * (12 * GameData.buttonSmall / 10 + GameData.paddingSettingsWindow)) + GameData.paddingSettingsWindow, MenuX - ((12 * GameData.buttonSmall / 10) + GameData.paddingSettingsWindow), 12 * GameData.buttonSmall / 10), plant.startGrowthTimeAndDate);
                        GUI.Label(new Rect(GameData.paddingSettingsWindow, (2 * (12 * GameData.buttonSmall / 10 + GameData.paddingSettingsWindow)) + GameData.paddingSettingsWindow, 12 * GameData.buttonSmall / 10, 12 * GameData.buttonSmall / 10), timeIconTextureOff, GameData.current.styleWhiteLeft);
                        GUI.Label(new Rect(GameData.paddingSettingsWindow + ((12 * GameData.buttonSmall / 10) + GameData.paddingSettingsWindow), (2 * (12 * GameData.buttonSmall / 10 + GameData.paddingSettingsWindow)) + GameData.paddingSettingsWindow, MenuX - ((12 * GameData.buttonSmall / 10) + GameData.paddingSettingsWindow), 12 * GameData.buttonSmall / 10), plant.allGrowthTimeAndDate.ToString());
                        GUI.Label(new Rect(GameData.paddingSettingsWindow, (3 * (12 * GameData.buttonSmall / 10 + GameData.paddingSettingsWindow)) + GameData.paddingSettingsWindow, 12 * GameData.buttonSmall / 10, 12 * GameData.buttonSmall / 10), plantAgeIconTexture, GameData.current.styleWhiteLeft);
                        GUI.Label(new Rect(GameData.paddingSettingsWindow + ((12 * GameData.buttonSmall / 10) + GameData.paddingSettingsWindow), (3 * (12 * GameData.buttonSmall / 10 + GameData.paddingSettingsWindow)) + GameData.paddingSettingsWindow, MenuX - ((12 * GameData.buttonSmall / 10) + GameData.paddingSettingsWindow), 12 * GameData.buttonSmall / 10), plant.plantAgeTimer.ToString("0") + " %");
                        // Below 100 % growth the right column adds the end date, remaining time
                        // and growth with two decimals. Icons with a green frame drawn after them
                        // appear with the frame on top.
                        if (plant.plantGrowth < 100.0f)
                        {
                            GUI.Label(new Rect((2 * GameData.paddingSettingsWindow) + MenuX, (1 * (12 * GameData.buttonSmall / 10 + GameData.paddingSettingsWindow)) + GameData.paddingSettingsWindow, 12 * GameData.buttonSmall / 10, 12 * GameData.buttonSmall / 10), dateIconTextureEnd, GameData.current.styleWhiteLeft);
                            GUI.Label(new Rect((2 * GameData.paddingSettingsWindow) + MenuX + ((12 * GameData.buttonSmall / 10) + GameData.paddingSettingsWindow), (1 * (12 * GameData.buttonSmall / 10 + GameData.paddingSettingsWindow)) + GameData.paddingSettingsWindow, MenuX - ((12 * GameData.buttonSmall / 10) + GameData.paddingSettingsWindow), 12 * GameData.buttonSmall / 10), plant.endGrowthTimeAndDate);
                            GUI.Label(new Rect((2 * GameData.paddingSettingsWindow) + MenuX, (2 * (12 * GameData.buttonSmall / 10 + GameData.paddingSettingsWindow)) + GameData.paddingSettingsWindow, 12 * GameData.buttonSmall / 10, 12 * GameData.buttonSmall / 10), timeIconTextureOff, GameData.current.styleWhiteLeft);
                            GUI.Label(new Rect((2 * GameData.paddingSettingsWindow) + MenuX, (2 * (12 * GameData.buttonSmall / 10 + GameData.paddingSettingsWindow)) + GameData.paddingSettingsWindow, 12 * GameData.buttonSmall / 10, 12 * GameData.buttonSmall / 10), GameData.ButtonFrameRound_green, GameData.current.styleWhiteLeft);
                            GUI.Label(new Rect((2 * GameData.paddingSettingsWindow) + MenuX + ((12 * GameData.buttonSmall / 10) + GameData.paddingSettingsWindow), (2 * (12 * GameData.buttonSmall / 10 + GameData.paddingSettingsWindow)) + GameData.paddingSettingsWindow, MenuX - ((12 * GameData.buttonSmall / 10) + GameData.paddingSettingsWindow), 12 * GameData.buttonSmall / 10), plant.plantRemainingTime.ToString());
                            GUI.Label(new Rect((2 * GameData.paddingSettingsWindow) + MenuX, (3 * (12 * GameData.buttonSmall / 10 + GameData.paddingSettingsWindow)) + GameData.paddingSettingsWindow, 12 * GameData.buttonSmall / 10, 12 * GameData.buttonSmall / 10), growthIconTextureOff, GameData.current.styleWhiteLeft);
                            GUI.Label(new Rect((2 * GameData.paddingSettingsWindow) + MenuX, (3 * (12 * GameData.buttonSmall / 10 + GameData.paddingSettingsWindow)) + GameData.paddingSettingsWindow, 12 * GameData.buttonSmall / 10, 12 * GameData.buttonSmall / 10), GameData.ButtonFrameRound_green, GameData.current.styleWhiteLeft);
                            GUI.Label(new Rect((2 * GameData.paddingSettingsWindow) + MenuX + ((12 * GameData.buttonSmall / 10) + GameData.paddingSettingsWindow), (3 * (12 * GameData.buttonSmall / 10 + GameData.paddingSettingsWindow)) + GameData.paddingSettingsWindow, MenuX - ((12 * GameData.buttonSmall / 10) + GameData.paddingSettingsWindow), 12 * GameData.buttonSmall / 10), plant.plantGrowth.ToString("0.00") + " %");
                        }
                        else
                        {
                            // At full growth the panel moves to rows 4 and 5: harvest mass and
                            // active substance share, with the maximum on the left and the current
                            // percentage on the right.
                            GUI.Label(new Rect(GameData.paddingSettingsWindow, (4 * (12 * GameData.buttonSmall / 10 + GameData.paddingSettingsWindow)) + GameData.paddingSettingsWindow, 12 * GameData.buttonSmall / 10, 12 * GameData.buttonSmall / 10), plantHarvestMassIconTextureOff, GameData.current.styleWhiteLeft);
                            GUI.Label(new Rect(GameData.paddingSettingsWindow + ((12 * GameData.buttonSmall / 10) + GameData.paddingSettingsWindow), (4 * (12 * GameData.buttonSmall / 10 + GameData.paddingSettingsWindow)) + GameData.paddingSettingsWindow, MenuX - ((12 * GameData.buttonSmall / 10) + GameData.paddingSettingsWindow), 12 * GameData.buttonSmall / 10), plant.maxHarvestMass.ToString("0") + " %");
                            GUI.Label(new Rect((2 * GameData.paddingSettingsWindow) + MenuX, (4 * (12 * GameData.buttonSmall / 10 + GameData.paddingSettingsWindow)) + GameData.paddingSettingsWindow, 12 * GameData.buttonSmall / 10, 12 * GameData.buttonSmall / 10), plantHarvestMassIconTextureOff, GameData.current.styleWhiteLeft);
                            GUI.Label(new Rect((2 * GameData.paddingSettingsWindow) + MenuX, (4 * (12 * GameData.buttonSmall / 10 + GameData.paddingSettingsWindow)) + GameData.paddingSettingsWindow, 12 * GameData.buttonSmall / 10, 12 * GameData.buttonSmall / 10), GameData.ButtonFrameRound_green, GameData.current.styleWhiteLeft);
                            GUI.Label(new Rect((2 * GameData.paddingSettingsWindow) + MenuX + ((12 * GameData.buttonSmall / 10) + GameData.paddingSettingsWindow), (4 * (12 * GameData.buttonSmall / 10 + GameData.paddingSettingsWindow)) + GameData.paddingSettingsWindow, MenuX - ((12 * GameData.buttonSmall / 10) + GameData.paddingSettingsWindow), 12 * GameData.buttonSmall / 10), plant.plantHarvestMass.ToString("0") + " %");
                            GUI.Label(new Rect(GameData.paddingSettingsWindow, (5 * (12 * GameData.buttonSmall / 10 + GameData.paddingSettingsWindow)) + GameData.paddingSettingsWindow, 12 * GameData.buttonSmall / 10, 12 * GameData.buttonSmall / 10), plantSubstanceShareIconTextureOff, GameData.current.styleWhiteLeft);
                            GUI.Label(new Rect(GameData.paddingSettingsWindow + ((12 * GameData.buttonSmall / 10) + GameData.paddingSettingsWindow), (5 * (12 * GameData.buttonSmall / 10 + GameData.paddingSettingsWindow)) + GameData.paddingSettingsWindow, MenuX - ((12 * GameData.buttonSmall / 10) + GameData.paddingSettingsWindow), 12 * GameData.buttonSmall / 10), plant.maxSubstanceShare.ToString("0") + " %");
                            GUI.Label(new Rect((2 * GameData.paddingSettingsWindow) + MenuX, (5 * (12 * GameData.buttonSmall / 10 + GameData.paddingSettingsWindow)) + GameData.paddingSettingsWindow, 12 * GameData.buttonSmall / 10, 12 * GameData.buttonSmall / 10), plantSubstanceShareIconTextureOff, GameData.current.styleWhiteLeft);
                            GUI.Label(new Rect((2 * GameData.paddingSettingsWindow) + MenuX, (5 * (12 * GameData.buttonSmall / 10 + GameData.paddingSettingsWindow)) + GameData.paddingSettingsWindow, 12 * GameData.buttonSmall / 10, 12 * GameData.buttonSmall / 10), GameData.ButtonFrameRound_green, GameData.current.styleWhiteLeft);
                            GUI.Label(new Rect((2 * GameData.paddingSettingsWindow) + MenuX + ((12 * GameData.buttonSmall / 10) + GameData.paddingSettingsWindow), (5 * (12 * GameData.buttonSmall / 10 + GameData.paddingSettingsWindow)) + GameData.paddingSettingsWindow, MenuX - ((12 * GameData.buttonSmall / 10) + GameData.paddingSettingsWindow), 12 * GameData.buttonSmall / 10), plant.plantActiveSubstanceShare.ToString("0") + " %");
                        }
                    }
                    // The button's own value label is drawn after it on every pass, so the growth
                    // percentage stays visible whether or not the button is held.
                    GUI.Label(new Rect(4 * MenuX + (12 * GameData.buttonSmall / 10) + GameData.paddingSettingsWindow, (1 * (12 * GameData.buttonSmall / 10 + GameData.paddingSettingsWindow)) + GameData.paddingSettingsWindow, MenuX - ((12 * GameData.buttonSmall / 10) + GameData.paddingSettingsWindow), 12 * GameData.buttonSmall / 10), plant.plantGrowth.ToString("0") + " %");

                    // Strength button: holding it compares room and pot conditions with the
                    // plant's needs. Each row prints the need on the left and, if the matching
                    // meter is active in GUI_RoomScreen, the measured value on the right with a
                    // red or green frame.
                    if (GUI.RepeatButton(new Rect(4 * MenuX, (2 * (12 * GameData.buttonSmall / 10 + GameData.paddingSettingsWindow)) + GameData.paddingSettingsWindow, MenuX, 12 * GameData.buttonSmall / 10), plantStrengthIconTextureOff, GameData.current.styleWhiteLeft))
                    {
                        isRepeatAction = true;

                        GUI.Label(new Rect(GameData.paddingSettingsWindow, (1 * (12 * GameData.buttonSmall / 10 + GameData.paddingSettingsWindow)) + GameData.paddingSettingsWindow, 12 * GameData.buttonSmall / 10, 12 * GameData.buttonSmall / 10), fanIconTextureOff, GameData.current.styleWhiteLeft);
                        GUI.Label(new Rect(GameData.paddingSettingsWindow + ((12 * GameData.buttonSmall / 10) + GameData.paddingSettingsWindow), (1 * (12 * GameData.buttonSmall / 10 + GameData.paddingSettingsWindow)) + GameData.paddingSettingsWindow, MenuX - ((12 * GameData.buttonSmall / 10) + GameData.paddingSettingsWindow), 12 * GameData.buttonSmall / 10), plant.requiredWind.ToString("0") + " mph");
                        // Wind is checked only with the wind meter active and before harvest. The
                        // band is ±20 %, so requiredWind 10 mph is green from 8 to 12 mph and red
                        // below 8 or above 12.
                        if (GetComponent<GUI_RoomScreen>().activeWindmeter && plant.plantStage != PlantStage.harvested)
                        {
                            GUI.Label(new Rect((2 * GameData.paddingSettingsWindow) + MenuX, (1 * (12 * GameData.buttonSmall / 10 + GameData.paddingSettingsWindow)) + GameData.paddingSettingsWindow, 12 * GameData.buttonSmall / 10, 12 * GameData.buttonSmall / 10), fanIconTextureOff);
                            if (GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].wind < plant.requiredWind * 0.8f || GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].wind > plant.requiredWind * 1.2f)
                            {
                                // The frame is shifted 3 pixels right of the fan icon drawn just
                                // before it.
                                GUI.Label(new Rect((2 * GameData.paddingSettingsWindow) + MenuX + 3f, (1 * (12 * GameData.buttonSmall / 10 + GameData.paddingSettingsWindow)) + GameData.paddingSettingsWindow, 12 * GameData.buttonSmall / 10, 12 * GameData.buttonSmall / 10), GameData.ButtonFrameRound_red, GameData.current.styleWhiteLeft);
                            }
                            else
                            {
                                GUI.Label(new Rect((2 * GameData.paddingSettingsWindow) + MenuX + 3f, (1 * (12 * GameData.buttonSmall / 10 + GameData.paddingSettingsWindow)) + GameData.paddingSettingsWindow, 12 * GameData.buttonSmall / 10, 12 * GameData.buttonSmall / 10), GameData.ButtonFrameRound_green, GameData.current.styleWhiteLeft);
                            }
                            // The measured room wind is printed in whole mph.
                            GUI.Label(new Rect((2 * GameData.paddingSettingsWindow) + MenuX + ((12 * GameData.buttonSmall / 10) + GameData.paddingSettingsWindow), (1 * (12 * GameData.buttonSmall / 10 + GameData.paddingSettingsWindow)) + GameData.paddingSettingsWindow, MenuX - ((12 * GameData.buttonSmall / 10) + GameData.paddingSettingsWindow), 12 * GameData.buttonSmall / 10), GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].wind.ToString("0") + " mph");
                        }

                        GUI.Label(new Rect(GameData.paddingSettingsWindow, (2 * (12 * GameData.buttonSmall / 10 + GameData.paddingSettingsWindow)) + GameData.paddingSettingsWindow, 12 * GameData.buttonSmall / 10, 12 * GameData.buttonSmall / 10), phValueIconTextureOff, GameData.current.styleWhiteLeft);
                        GUI.Label(new Rect(GameData.paddingSettingsWindow + ((12 * GameData.buttonSmall / 10) + GameData.paddingSettingsWindow), (2 * (12 * GameData.buttonSmall / 10 + GameData.paddingSettingsWindow)) + GameData.paddingSettingsWindow, MenuX - ((12 * GameData.buttonSmall / 10) + GameData.paddingSettingsWindow), 12 * GameData.buttonSmall / 10), plant.requiredPhValueGrowth.ToString("0.00"));
                        if (GetComponent<GUI_RoomScreen>().activePhMeter && plant.plantStage != PlantStage.harvested)
                        {
                            // Stages numbered below 5 are judged against requiredPhValueGrowth,
                            // later ones against requiredPhValueButt, with the same ±20 % band: a
                            // need of 6.0 allows 4.8 to 7.2.
                            if ((int)plant.plantStage < 5)
                            {
                                // The measured pH is read from the water supply of the substrate
                                // in the selected room space's pot.
                                if (GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].pot.substrate.waterSupply.actualPhValue < plant.requiredPhValueGrowth * 0.8f || GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].pot.substrate.waterSupply.actualPhValue > plant.requiredPhValueGrowth * 1.2f)
                                {
                                    toggleTex = GameData.ButtonFrameRound_red;
                                }
                                else
                                {
                                    toggleTex = GameData.ButtonFrameRound_green;
                                }
                            }
                            else
                            {
                                if (GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].pot.substrate.waterSupply.actualPhValue < plant.requiredPhValueButt * 0.8f || GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].pot.substrate.waterSupply.actualPhValue > plant.requiredPhValueButt * 1.2f)
                                {
                                    toggleTex = GameData.ButtonFrameRound_red;
                                }
                                else
                                {
                                    toggleTex = GameData.ButtonFrameRound_green;
                                }
                            }
                            // Icon first, then the red or green frame over it, then the measured
                            // value. IMGUI draws in call order, so this order puts the frame on
                            // top.
                            GUI.Label(new Rect((2 * GameData.paddingSettingsWindow) + MenuX, (2 * (12 * GameData.buttonSmall / 10 + GameData.paddingSettingsWindow)) + GameData.paddingSettingsWindow, 12 * GameData.buttonSmall / 10, 12 * GameData.buttonSmall / 10), phValueIconTextureOff, GameData.current.styleWhiteLeft);
                            GUI.Label(new Rect((2 * GameData.paddingSettingsWindow) + MenuX, (2 * (12 * GameData.buttonSmall / 10 + GameData.paddingSettingsWindow)) + GameData.paddingSettingsWindow, 12 * GameData.buttonSmall / 10, 12 * GameData.buttonSmall / 10), toggleTex, GameData.current.styleWhiteLeft);
                            GUI.Label(new Rect((2 * GameData.paddingSettingsWindow) + MenuX + ((12 * GameData.buttonSmall / 10) + GameData.paddingSettingsWindow), (2 * (12 * GameData.buttonSmall / 10 + GameData.paddingSettingsWindow)) + GameData.paddingSettingsWindow, MenuX - ((12 * GameData.buttonSmall / 10) + GameData.paddingSettingsWindow), 12 * GameData.buttonSmall / 10), GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].pot.substrate.waterSupply.actualPhValue.ToString("0.00"));
                        }
                        GUI.Label(new Rect(GameData.paddingSettingsWindow, (3 * (12 * GameData.buttonSmall / 10 + GameData.paddingSettingsWindow)) + GameData.paddingSettingsWindow, 12 * GameData.buttonSmall / 10, 12 * GameData.buttonSmall / 10), ecValueIconTextureOff, GameData.current.styleWhiteLeft);
                        GUI.Label(new Rect(GameData.paddingSettingsWindow + ((12 * GameData.buttonSmall / 10) + GameData.paddingSettingsWindow), (3 * (12 * GameData.buttonSmall / 10 + GameData.paddingSettingsWindow)) + GameData.paddingSettingsWindow, MenuX - ((12 * GameData.buttonSmall / 10) + GameData.paddingSettingsWindow), 12 * GameData.buttonSmall / 10), plant.requiredEcValueGrowth.ToString("0.00"));
                        // The EC row uses the same stage split and ±20 % band as pH, with
                        // requiredEcValueGrowth or requiredEcValueButt.
                        if (GetComponent<GUI_RoomScreen>().activeEcMeter && plant.plantStage != PlantStage.harvested)
                        {
                            if ((int)plant.plantStage < 5)
                            {
                                if (GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].pot.substrate.waterSupply.actualEcValue < plant.requiredEcValueGrowth * 0.8f || GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].pot.substrate.waterSupply.actualEcValue > plant.requiredEcValueGrowth * 1.2f)
                                {
                                    toggleTex = GameData.ButtonFrameRound_red;
                                }
                                else
                                {
                                    toggleTex = GameData.ButtonFrameRound_green;
                                }
                            }
                            else
                            {
                                if (GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].pot.substrate.waterSupply.actualEcValue < plant.requiredEcValueButt * 0.8f || GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].pot.substrate.waterSupply.actualEcValue > plant.requiredEcValueButt * 1.2f)
                                {
                                    toggleTex = GameData.ButtonFrameRound_red;
                                }
                                else
                                {
                                    toggleTex = GameData.ButtonFrameRound_green;
                                }
                            }
                            GUI.Label(new Rect((2 * GameData.paddingSettingsWindow) + MenuX, (3 * (12 * GameData.buttonSmall / 10 + GameData.paddingSettingsWindow)) + GameData.paddingSettingsWindow, 12 * GameData.buttonSmall / 10, 12 * GameData.buttonSmall / 10), ecValueIconTextureOff, GameData.current.styleWhiteLeft);
                            GUI.Label(new Rect((2 * GameData.paddingSettingsWindow) + MenuX, (3 * (12 * GameData.buttonSmall / 10 + GameData.paddingSettingsWindow)) + GameData.paddingSettingsWindow, 12 * GameData.buttonSmall / 10, 12 * GameData.buttonSmall / 10), toggleTex, GameData.current.styleWhiteLeft);
                            GUI.Label(new Rect((2 * GameData.paddingSettingsWindow) + MenuX + ((12 * GameData.buttonSmall / 10) + GameData.paddingSettingsWindow), (3 * (12 * GameData.buttonSmall / 10 + GameData.paddingSettingsWindow)) + GameData.paddingSettingsWindow, MenuX - ((12 * GameData.buttonSmall / 10) + GameData.paddingSettingsWindow), 12 * GameData.buttonSmall / 10), GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].pot.substrate.waterSupply.actualEcValue.ToString("0.00"));
                        }
                        GUI.Label(new Rect(GameData.paddingSettingsWindow, (4 * (12 * GameData.buttonSmall / 10 + GameData.paddingSettingsWindow)) + GameData.paddingSettingsWindow, 12 * GameData.buttonSmall / 10, 12 * GameData.buttonSmall / 10), manureIconTextureOff, GameData.current.styleWhiteLeft);
                        // The left column shows substrateQualityReductionPerDayInPercent with two
                        // decimals and the unit 'mg'. The right column shows the current substrate
                        // quality without needing a meter.
                        GUI.Label(new Rect(GameData.paddingSettingsWindow + ((12 * GameData.buttonSmall / 10) + GameData.paddingSettingsWindow), (4 * (12 * GameData.buttonSmall / 10 + GameData.paddingSettingsWindow)) + GameData.paddingSettingsWindow, MenuX - ((12 * GameData.buttonSmall / 10) + GameData.paddingSettingsWindow), 12 * GameData.buttonSmall / 10), plant.substrateQualityReductionPerDayInPercent.ToString("0.00") + " mg");
                        if (plant.plantStage != PlantStage.harvested)
                        {
                            // Substrate quality below 5 is marked red, e.g. 4.99 is red and 5.00
                            // is green.
                            if (GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].pot.substrate.quality < 5.0f)
                            {
                                toggleTex = GameData.ButtonFrameRound_red;
                            }
                            else
                            {
                                toggleTex = GameData.ButtonFrameRound_green;
                            }
                            GUI.Label(new Rect((2 * GameData.paddingSettingsWindow) + MenuX, (4 * (12 * GameData.buttonSmall / 10 + GameData.paddingSettingsWindow)) + GameData.paddingSettingsWindow, 12 * GameData.buttonSmall / 10, 12 * GameData.buttonSmall / 10), manureIconTextureOff, GameData.current.styleWhiteLeft);
                            GUI.Label(new Rect((2 * GameData.paddingSettingsWindow) + MenuX, (4 * (12 * GameData.buttonSmall / 10 + GameData.paddingSettingsWindow)) + GameData.paddingSettingsWindow, 12 * GameData.buttonSmall / 10, 12 * GameData.buttonSmall / 10), toggleTex, GameData.current.styleWhiteLeft);
                            GUI.Label(new Rect((2 * GameData.paddingSettingsWindow) + MenuX + ((12 * GameData.buttonSmall / 10) + GameData.paddingSettingsWindow), (4 * (12 * GameData.buttonSmall / 10 + GameData.paddingSettingsWindow)) + GameData.paddingSettingsWindow, MenuX - ((12 * GameData.buttonSmall / 10) + GameData.paddingSettingsWindow), 12 * GameData.buttonSmall / 10), GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].pot.substrate.quality.ToString("0.00") + " %");
                        }
                        GUI.Label(new Rect(GameData.paddingSettingsWindow, (5 * (12 * GameData.buttonSmall / 10 + GameData.paddingSettingsWindow)) + GameData.paddingSettingsWindow, 12 * GameData.buttonSmall / 10, 12 * GameData.buttonSmall / 10), lightIntensityIconTextureOff, GameData.current.styleWhiteLeft);
                        GUI.Label(new Rect(GameData.paddingSettingsWindow + ((12 * GameData.buttonSmall / 10) + GameData.paddingSettingsWindow), (5 * (12 * GameData.buttonSmall / 10 + GameData.paddingSettingsWindow)) + GameData.paddingSettingsWindow, MenuX - ((12 * GameData.buttonSmall / 10) + GameData.paddingSettingsWindow), 12 * GameData.buttonSmall / 10), plant.requiredLightIntensity.ToString("0") + " lm");
                        // Light intensity comes from LoadManager.GetLightIntensityOnRoomSpace for
                        // the current index, called once for each comparison and once for the
                        // label.
                        if (GetComponent<GUI_RoomScreen>().activeLuxmeter && plant.plantStage != PlantStage.harvested)
                        {
                            // The band depends on the plant type. Hemp uses both bounds, mushroom
                            // only the upper and cactus only the lower: with 1000 lm required,
                            // 1300 lm is red for hemp and mushroom but green for cactus, and 700
                            // lm is red for hemp and cactus but green for mushroom.
                            switch (plant.plantType)
                            {
                                case PlantType.hemp:
                                    if (LoadManager.GetLightIntensityOnRoomSpace(GameData.current.actualRoomSpaceNumber) < plant.requiredLightIntensity * 0.8f || LoadManager.GetLightIntensityOnRoomSpace(GameData.current.actualRoomSpaceNumber) > plant.requiredLightIntensity * 1.2f)
                                    {
                                        toggleTex = GameData.ButtonFrameRound_red;
                                    }
                                    else
                                    {
                                        toggleTex = GameData.ButtonFrameRound_green;
                                    }
                                    break;
                                case PlantType.mushroom:
                                    if (LoadManager.GetLightIntensityOnRoomSpace(GameData.current.actualRoomSpaceNumber) > plant.requiredLightIntensity * 1.2f)
                                    {
                                        toggleTex = GameData.ButtonFrameRound_red;
                                    }
                                    else
                                    {
                                        toggleTex = GameData.ButtonFrameRound_green;
                                    }
                                    break;
                                case PlantType.cactus:
                                    if (LoadManager.GetLightIntensityOnRoomSpace(GameData.current.actualRoomSpaceNumber) < plant.requiredLightIntensity * 0.8f)
                                    {
                                        toggleTex = GameData.ButtonFrameRound_red;
                                    }
                                    else
                                    {
                                        toggleTex = GameData.ButtonFrameRound_green;
                                    }
                                    break;
                            }
                            GUI.Label(new Rect((2 * GameData.paddingSettingsWindow) + MenuX, (5 * (12 * GameData.buttonSmall / 10 + GameData.paddingSettingsWindow)) + GameData.paddingSettingsWindow, 12 * GameData.buttonSmall / 10, 12 * GameData.buttonSmall / 10), lightIntensityIconTextureOff, GameData.current.styleWhiteLeft);
                            GUI.Label(new Rect((2 * GameData.paddingSettingsWindow) + MenuX, (5 * (12 * GameData.buttonSmall / 10 + GameData.paddingSettingsWindow)) + GameData.paddingSettingsWindow, 12 * GameData.buttonSmall / 10, 12 * GameData.buttonSmall / 10), toggleTex, GameData.current.styleWhiteLeft);
                            GUI.Label(new Rect((2 * GameData.paddingSettingsWindow) + MenuX + ((12 * GameData.buttonSmall / 10) + GameData.paddingSettingsWindow), (5 * (12 * GameData.buttonSmall / 10 + GameData.paddingSettingsWindow)) + GameData.paddingSettingsWindow, MenuX - ((12 * GameData.buttonSmall / 10) + GameData.paddingSettingsWindow), 12 * GameData.buttonSmall / 10), LoadManager.GetLightIntensityOnRoomSpace(GameData.current.actualRoomSpaceNumber).ToString("0") + " lm");
                        }
                        GUI.Label(new Rect(GameData.paddingSettingsWindow, (6 * (12 * GameData.buttonSmall / 10 + GameData.paddingSettingsWindow)) + GameData.paddingSettingsWindow, 12 * GameData.buttonSmall / 10, 12 * GameData.buttonSmall / 10), temperatureIconTextureOff, GameData.current.styleWhiteLeft);
                        // The left column prints the plantTemperature field; the right column
                        // prints the room temperature.
                        GUI.Label(new Rect(GameData.paddingSettingsWindow + ((12 * GameData.buttonSmall / 10) + GameData.paddingSettingsWindow), (6 * (12 * GameData.buttonSmall / 10 + GameData.paddingSettingsWindow)) + GameData.paddingSettingsWindow, MenuX - ((12 * GameData.buttonSmall / 10) + GameData.paddingSettingsWindow), 12 * GameData.buttonSmall / 10), plantTemperature.ToString("0") + " °C");
                        if (GetComponent<GUI_RoomScreen>().activeThermometer && plant.plantStage != PlantStage.harvested)
                        {
                            // Room temperature uses the growth need for stages numbered below 5
                            // and the Butt need after that, e.g. 25 °C allows 20 to 30 °C.
                            if ((int)plant.plantStage < 5)
                            {
                                if (GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].temperature < plant.requiredTemperatureGrowth * 0.8f || GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].temperature > plant.requiredTemperatureGrowth * 1.2f)
                                {
                                    toggleTex = GameData.ButtonFrameRound_red;
                                }
                                else
                                {
                                    toggleTex = GameData.ButtonFrameRound_green;
                                }
                            }
                            else
                            {
                                if (GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].temperature < plant.requiredTemperatureButt * 0.8f || GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].temperature > plant.requiredTemperatureButt * 1.2f)
                                {
                                    toggleTex = GameData.ButtonFrameRound_red;
                                }
                                else
                                {
                                    toggleTex = GameData.ButtonFrameRound_green;
                                }
                            }
                            GUI.Label(new Rect((2 * GameData.paddingSettingsWindow) + MenuX, (6 * (12 * GameData.buttonSmall / 10 + GameData.paddingSettingsWindow)) + GameData.paddingSettingsWindow, 12 * GameData.buttonSmall / 10, 12 * GameData.buttonSmall / 10), temperatureIconTextureOff, GameData.current.styleWhiteLeft);
                            GUI.Label(new Rect((2 * GameData.paddingSettingsWindow) + MenuX, (6 * (12 * GameData.buttonSmall / 10 + GameData.paddingSettingsWindow)) + GameData.paddingSettingsWindow, 12 * GameData.buttonSmall / 10, 12 * GameData.buttonSmall / 10), toggleTex, GameData.current.styleWhiteLeft);
                            GUI.Label(new Rect((2 * GameData.paddingSettingsWindow) + MenuX + ((12 * GameData.buttonSmall / 10) + GameData.paddingSettingsWindow), (6 * (12 * GameData.buttonSmall / 10 + GameData.paddingSettingsWindow)) + GameData.paddingSettingsWindow, MenuX - ((12 * GameData.buttonSmall / 10) + GameData.paddingSettingsWindow), 12 * GameData.buttonSmall / 10), GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].temperature.ToString("0") + " °C");
                        }

                    }

                    // Current strength under the strength button, rounded to a whole percent.
                    GUI.Label(new Rect(4 * MenuX + (12 * GameData.buttonSmall / 10) + GameData.paddingSettingsWindow, (2 * (12 * GameData.buttonSmall / 10 + GameData.paddingSettingsWindow)) + GameData.paddingSettingsWindow, MenuX - ((12 * GameData.buttonSmall / 10) + GameData.paddingSettingsWindow), 12 * GameData.buttonSmall / 10), plant.plantStrength.ToString("0") + " %");

                    // Health button: holding it shows insect resistance, any disease, dryness,
                    // temperature, strength and humidity.
                    if (GUI.RepeatButton(new Rect(4 * MenuX, (3 * (12 * GameData.buttonSmall / 10 + GameData.paddingSettingsWindow)) + GameData.paddingSettingsWindow, MenuX, 12 * GameData.buttonSmall / 10), plantHealthIconTexture, GameData.current.styleWhiteLeft))
                    {
                        isRepeatAction = true;

                        GUI.Label(new Rect(GameData.paddingSettingsWindow, (1 * (12 * GameData.buttonSmall / 10 + GameData.paddingSettingsWindow)) + GameData.paddingSettingsWindow, 12 * GameData.buttonSmall / 10, 12 * GameData.buttonSmall / 10), plantDiseaseOff, GameData.current.styleWhiteLeft);
                        // The left column prints insectResistance next to the disease icon.
                        GUI.Label(new Rect(GameData.paddingSettingsWindow + ((12 * GameData.buttonSmall / 10) + GameData.paddingSettingsWindow), (1 * (12 * GameData.buttonSmall / 10 + GameData.paddingSettingsWindow)) + GameData.paddingSettingsWindow, MenuX - ((12 * GameData.buttonSmall / 10) + GameData.paddingSettingsWindow), 12 * GameData.buttonSmall / 10), plant.insectResistance.ToString("0") + " %");
                        // With a disease, the right column shows the disease icon with a red frame
                        // and the enum name of plantDiseases.
                        if (plant.plantDisease.plantDiseases != Diseases.none)
                        {
                            GUI.Label(new Rect((2 * GameData.paddingSettingsWindow) + MenuX, (1 * (12 * GameData.buttonSmall / 10 + GameData.paddingSettingsWindow)) + GameData.paddingSettingsWindow, 12 * GameData.buttonSmall / 10, 12 * GameData.buttonSmall / 10), plantDiseaseOff, GameData.current.styleWhiteLeft);
                            GUI.Label(new Rect((2 * GameData.paddingSettingsWindow) + MenuX, (1 * (12 * GameData.buttonSmall / 10 + GameData.paddingSettingsWindow)) + GameData.paddingSettingsWindow, 12 * GameData.buttonSmall / 10, 12 * GameData.buttonSmall / 10), GameData.ButtonFrameRound_red, GameData.current.styleWhiteLeft);
                            GUI.Label(new Rect((2 * GameData.paddingSettingsWindow) + MenuX + ((12 * GameData.buttonSmall / 10) + GameData.paddingSettingsWindow), (1 * (12 * GameData.buttonSmall / 10 + GameData.paddingSettingsWindow)) + GameData.paddingSettingsWindow, MenuX - ((12 * GameData.buttonSmall / 10) + GameData.paddingSettingsWindow), 12 * GameData.buttonSmall / 10), plant.plantDisease.plantDiseases.ToString());
                        }
                        // Dryness shows only with the water meter active. Its target is the fixed
                        // text '0 %'.
                        if (GetComponent<GUI_RoomScreen>().activeLiterWater)
                        {
                            GUI.Label(new Rect(GameData.paddingSettingsWindow, (2 * (12 * GameData.buttonSmall / 10 + GameData.paddingSettingsWindow)) + GameData.paddingSettingsWindow, 12 * GameData.buttonSmall / 10, 12 * GameData.buttonSmall / 10), plantDrynessIconTextureOff, GameData.current.styleWhiteLeft);
                            GUI.Label(new Rect(GameData.paddingSettingsWindow + ((12 * GameData.buttonSmall / 10) + GameData.paddingSettingsWindow), (2 * (12 * GameData.buttonSmall / 10 + GameData.paddingSettingsWindow)) + GameData.paddingSettingsWindow, MenuX - ((12 * GameData.buttonSmall / 10) + GameData.paddingSettingsWindow), 12 * GameData.buttonSmall / 10), "0 %");
                            if (plant.plantStage != PlantStage.harvested)
                            {
                                // Dryness is red only when it is above 10 and growth is still
                                // below 90. For example, dryness 15 at growth 95 stays green, and
                                // dryness 15 at growth 50 is red.
                                if (plant.plantDryness > 10.0f && plant.plantGrowth < 90f)
                                {
                                    toggleTex = GameData.ButtonFrameRound_red;
                                }
                                else
                                {
                                    toggleTex = GameData.ButtonFrameRound_green;
                                }
                                GUI.Label(new Rect((2 * GameData.paddingSettingsWindow) + MenuX, (2 * (12 * GameData.buttonSmall / 10 + GameData.paddingSettingsWindow)) + GameData.paddingSettingsWindow, 12 * GameData.buttonSmall / 10, 12 * GameData.buttonSmall / 10), plantDrynessIconTextureOff, GameData.current.styleWhiteLeft);
                                GUI.Label(new Rect((2 * GameData.paddingSettingsWindow) + MenuX, (2 * (12 * GameData.buttonSmall / 10 + GameData.paddingSettingsWindow)) + GameData.paddingSettingsWindow, 12 * GameData.buttonSmall / 10, 12 * GameData.buttonSmall / 10), toggleTex, GameData.current.styleWhiteLeft);
                                GUI.Label(new Rect((2 * GameData.paddingSettingsWindow) + MenuX + ((12 * GameData.buttonSmall / 10) + GameData.paddingSettingsWindow), (2 * (12 * GameData.buttonSmall / 10 + GameData.paddingSettingsWindow)) + GameData.paddingSettingsWindow, MenuX - ((12 * GameData.buttonSmall / 10) + GameData.paddingSettingsWindow), 12 * GameData.buttonSmall / 10), plant.plantDryness.ToString("0") + " %");
                            }
                        }
                        // The temperature row repeats the strength panel's check in row 3, using
                        // the same stage split and ±20 % band.
                        if (GetComponent<GUI_RoomScreen>().activeThermometer)
                        {
                            GUI.Label(new Rect(GameData.paddingSettingsWindow, (3 * (12 * GameData.buttonSmall / 10 + GameData.paddingSettingsWindow)) + GameData.paddingSettingsWindow, 12 * GameData.buttonSmall / 10, 12 * GameData.buttonSmall / 10), temperatureIconTextureOff, GameData.current.styleWhiteLeft);
                            GUI.Label(new Rect(GameData.paddingSettingsWindow + ((12 * GameData.buttonSmall / 10) + GameData.paddingSettingsWindow), (3 * (12 * GameData.buttonSmall / 10 + GameData.paddingSettingsWindow)) + GameData.paddingSettingsWindow, MenuX - ((12 * GameData.buttonSmall / 10) + GameData.paddingSettingsWindow), 12 * GameData.buttonSmall / 10), plantTemperature.ToString("0") + " °C");
                            if (plant.plantStage != PlantStage.harvested)
                            {
                                if ((int)plant.plantStage < 5)
                                {
                                    if (GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].temperature < plant.requiredTemperatureGrowth * 0.8f || GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].temperature > plant.requiredTemperatureGrowth * 1.2f)
                                    {
                                        toggleTex = GameData.ButtonFrameRound_red;
                                    }
                                    else
                                    {
                                        toggleTex = GameData.ButtonFrameRound_green;
                                    }
                                }
                                else
                                {
                                    if (GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].temperature < plant.requiredTemperatureButt * 0.8f || GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].temperature > plant.requiredTemperatureButt * 1.2f)
                                    {
                                        toggleTex = GameData.ButtonFrameRound_red;
                                    }
                                    else
                                    {
                                        toggleTex = GameData.ButtonFrameRound_green;
                                    }
                                }
                                GUI.Label(new Rect((2 * GameData.paddingSettingsWindow) + MenuX, (3 * (12 * GameData.buttonSmall / 10 + GameData.paddingSettingsWindow)) + GameData.paddingSettingsWindow, 12 * GameData.buttonSmall / 10, 12 * GameData.buttonSmall / 10), temperatureIconTextureOff, GameData.current.styleWhiteLeft);
                                GUI.Label(new Rect((2 * GameData.paddingSettingsWindow) + MenuX, (3 * (12 * GameData.buttonSmall / 10 + GameData.paddingSettingsWindow)) + GameData.paddingSettingsWindow, 12 * GameData.buttonSmall / 10, 12 * GameData.buttonSmall / 10), toggleTex, GameData.current.styleWhiteLeft);
                                GUI.Label(new Rect((2 * GameData.paddingSettingsWindow) + MenuX + ((12 * GameData.buttonSmall / 10) + GameData.paddingSettingsWindow), (3 * (12 * GameData.buttonSmall / 10 + GameData.paddingSettingsWindow)) + GameData.paddingSettingsWindow, MenuX - ((12 * GameData.buttonSmall / 10) + GameData.paddingSettingsWindow), 12 * GameData.buttonSmall / 10), GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].temperature.ToString("0") + " °C");
                            }
                        }
                        GUI.Label(new Rect(GameData.paddingSettingsWindow, (4 * (12 * GameData.buttonSmall / 10 + GameData.paddingSettingsWindow)) + GameData.paddingSettingsWindow, 12 * GameData.buttonSmall / 10, 12 * GameData.buttonSmall / 10), plantStrengthIconTextureOff, GameData.current.styleWhiteLeft);
                        // The strength target is the fixed text '100 %'. The actual value appears
                        // only below 100 and before harvest, red under 90, e.g. 89 is red and 95
                        // green.
                        GUI.Label(new Rect(GameData.paddingSettingsWindow + ((12 * GameData.buttonSmall / 10) + GameData.paddingSettingsWindow), (4 * (12 * GameData.buttonSmall / 10 + GameData.paddingSettingsWindow)) + GameData.paddingSettingsWindow, MenuX - ((12 * GameData.buttonSmall / 10) + GameData.paddingSettingsWindow), 12 * GameData.buttonSmall / 10), "100 %");
                        if (plant.plantStrength < 100.0f && plant.plantStage != PlantStage.harvested)
                        {
                            if (plant.plantStrength < 90.0f)
                            {
                                toggleTex = GameData.ButtonFrameRound_red;
                            }
                            else
                            {
                                toggleTex = GameData.ButtonFrameRound_green;
                            }
                            GUI.Label(new Rect((2 * GameData.paddingSettingsWindow) + MenuX, (4 * (12 * GameData.buttonSmall / 10 + GameData.paddingSettingsWindow)) + GameData.paddingSettingsWindow, 12 * GameData.buttonSmall / 10, 12 * GameData.buttonSmall / 10), plantStrengthIconTextureOff, GameData.current.styleWhiteLeft);
                            GUI.Label(new Rect((2 * GameData.paddingSettingsWindow) + MenuX, (4 * (12 * GameData.buttonSmall / 10 + GameData.paddingSettingsWindow)) + GameData.paddingSettingsWindow, 12 * GameData.buttonSmall / 10, 12 * GameData.buttonSmall / 10), toggleTex, GameData.current.styleWhiteLeft);
                            GUI.Label(new Rect((2 * GameData.paddingSettingsWindow) + MenuX + ((12 * GameData.buttonSmall / 10) + GameData.paddingSettingsWindow), (4 * (12 * GameData.buttonSmall / 10 + GameData.paddingSettingsWindow)) + GameData.paddingSettingsWindow, MenuX - ((12 * GameData.buttonSmall / 10) + GameData.paddingSettingsWindow), 12 * GameData.buttonSmall / 10), plant.plantStrength.ToString("0") + " %");
                        }

                        // Humidity shows the growth need for stages numbered below 5 and the Butt
                        // need after that, with a ±20 % band on room humidity: 50 % allows 40 to
                        // 60 %.
                        if (GetComponent<GUI_RoomScreen>().activeHumidity)
                        {
                            if ((int)plant.plantStage < 5)
                            {
                                GUI.Label(new Rect(GameData.paddingSettingsWindow, (5 * (12 * GameData.buttonSmall / 10 + GameData.paddingSettingsWindow)) + GameData.paddingSettingsWindow, 12 * GameData.buttonSmall / 10, 12 * GameData.buttonSmall / 10), humidityIconTextureOff, GameData.current.styleWhiteLeft);
                                GUI.Label(new Rect(GameData.paddingSettingsWindow + ((12 * GameData.buttonSmall / 10) + GameData.paddingSettingsWindow), (5 * (12 * GameData.buttonSmall / 10 + GameData.paddingSettingsWindow)) + GameData.paddingSettingsWindow, MenuX - ((12 * GameData.buttonSmall / 10) + GameData.paddingSettingsWindow), 12 * GameData.buttonSmall / 10), plant.requiredHumidityGrowth.ToString("0.00") + " %");
                                if (plant.plantStage != PlantStage.harvested)
                                {
                                    if (GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].humidity < plant.requiredHumidityGrowth * 0.8f || GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].humidity > plant.requiredHumidityGrowth * 1.2f)
                                    {
                                        toggleTex = GameData.ButtonFrameRound_red;
                                    }
                                    else
                                    {
                                        toggleTex = GameData.ButtonFrameRound_green;
                                    }
                                    GUI.Label(new Rect((2 * GameData.paddingSettingsWindow) + MenuX, (5 * (12 * GameData.buttonSmall / 10 + GameData.paddingSettingsWindow)) + GameData.paddingSettingsWindow, 12 * GameData.buttonSmall / 10, 12 * GameData.buttonSmall / 10), humidityIconTextureOff, GameData.current.styleWhiteLeft);
                                    GUI.Label(new Rect((2 * GameData.paddingSettingsWindow) + MenuX, (5 * (12 * GameData.buttonSmall / 10 + GameData.paddingSettingsWindow)) + GameData.paddingSettingsWindow, 12 * GameData.buttonSmall / 10, 12 * GameData.buttonSmall / 10), toggleTex, GameData.current.styleWhiteLeft);
                                    GUI.Label(new Rect((2 * GameData.paddingSettingsWindow) + MenuX + ((12 * GameData.buttonSmall / 10) + GameData.paddingSettingsWindow), (5 * (12 * GameData.buttonSmall / 10 + GameData.paddingSettingsWindow)) + GameData.paddingSettingsWindow, MenuX - ((12 * GameData.buttonSmall / 10) + GameData.paddingSettingsWindow), 12 * GameData.buttonSmall / 10), GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].humidity.ToString("0.00") + " %");
                                }
                            }
                            else
                            {
                                GUI.Label(new Rect(GameData.paddingSettingsWindow, (5 * (12 * GameData.buttonSmall / 10 + GameData.paddingSettingsWindow)) + GameData.paddingSettingsWindow, 12 * GameData.buttonSmall / 10, 12 * GameData.buttonSmall / 10), humidityIconTextureOff, GameData.current.styleWhiteLeft);
                                GUI.Label(new Rect(GameData.paddingSettingsWindow + ((12 * GameData.buttonSmall / 10) + GameData.paddingSettingsWindow), (5 * (12 * GameData.buttonSmall / 10 + GameData.paddingSettingsWindow)) + GameData.paddingSettingsWindow, MenuX - ((12 * GameData.buttonSmall / 10) + GameData.paddingSettingsWindow), 12 * GameData.buttonSmall / 10), plant.requiredHumidityButt.ToString("0.00") + " %");
                                if (plant.plantStage != PlantStage.harvested)
                                {
                                    if (GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].humidity < plant.requiredHumidityButt * 0.8f || GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].humidity > plant.requiredHumidityButt * 1.2f)
                                    {
                                        toggleTex = GameData.ButtonFrameRound_red;
                                    }
                                    else
                                    {
                                        toggleTex = GameData.ButtonFrameRound_green;
                                    }
                                    GUI.Label(new Rect((2 * GameData.paddingSettingsWindow) + MenuX, (5 * (12 * GameData.buttonSmall / 10 + GameData.paddingSettingsWindow)) + GameData.paddingSettingsWindow, 12 * GameData.buttonSmall / 10, 12 * GameData.buttonSmall / 10), humidityIconTextureOff, GameData.current.styleWhiteLeft);
                                    GUI.Label(new Rect((2 * GameData.paddingSettingsWindow) + MenuX, (5 * (12 * GameData.buttonSmall / 10 + GameData.paddingSettingsWindow)) + GameData.paddingSettingsWindow, 12 * GameData.buttonSmall / 10, 12 * GameData.buttonSmall / 10), toggleTex, GameData.current.styleWhiteLeft);
                                    GUI.Label(new Rect((2 * GameData.paddingSettingsWindow) + MenuX + ((12 * GameData.buttonSmall / 10) + GameData.paddingSettingsWindow), (5 * (12 * GameData.buttonSmall / 10 + GameData.paddingSettingsWindow)) + GameData.paddingSettingsWindow, MenuX - ((12 * GameData.buttonSmall / 10) + GameData.paddingSettingsWindow), 12 * GameData.buttonSmall / 10), GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].humidity.ToString("0.00") + " %");
                                }

                            }
                        }
                    }

                    // Current health under the health button, rounded to a whole percent.
                    GUI.Label(new Rect(4 * MenuX + (12 * GameData.buttonSmall / 10) + GameData.paddingSettingsWindow, (3 * (12 * GameData.buttonSmall / 10 + GameData.paddingSettingsWindow)) + GameData.paddingSettingsWindow, MenuX - ((12 * GameData.buttonSmall / 10) + GameData.paddingSettingsWindow), 12 * GameData.buttonSmall / 10), plant.plantHealth.ToString("0") + " %");

                    // Dryness button: before harvest, holding it shows the water and humidity
                    // rows; for a harvested plant it shows drying progress.
                    if (GUI.RepeatButton(new Rect(4 * MenuX, (4 * (12 * GameData.buttonSmall / 10 + GameData.paddingSettingsWindow)) + GameData.paddingSettingsWindow, MenuX, 12 * GameData.buttonSmall / 10), plantDrynessIconTextureOff, GameData.current.styleWhiteLeft))
                    {
                        isRepeatAction = true;

                        GUI.Label(new Rect(GameData.paddingSettingsWindow, (1 * (12 * GameData.buttonSmall / 10 + GameData.paddingSettingsWindow)) + GameData.paddingSettingsWindow, 12 * GameData.buttonSmall / 10, 12 * GameData.buttonSmall / 10), waterIconTextureOff, GameData.current.styleWhiteLeft);
                        // The left column prints the hourly water need in whole ml/h.
                        GUI.Label(new Rect(GameData.paddingSettingsWindow + ((12 * GameData.buttonSmall / 10) + GameData.paddingSettingsWindow), (1 * (12 * GameData.buttonSmall / 10 + GameData.paddingSettingsWindow)) + GameData.paddingSettingsWindow, MenuX - ((12 * GameData.buttonSmall / 10) + GameData.paddingSettingsWindow), 12 * GameData.buttonSmall / 10), plant.requiredMilliliterWaterInTheHour.ToString("0") + " ml/h");

                        if (plant.plantStage != PlantStage.harvested)
                        {
                            if (GetComponent<GUI_RoomScreen>().activeLiterWater)
                            {
                                float water;
                                // Water level as a percentage of maximalWaterStock. A zero stock
                                // gives 0 without dividing: 0.3 l of 1.2 l gives 25 % (green), and
                                // 0.1 l gives about 8.3 % (red).
                                if (GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].pot.substrate.waterSupply.actualWaterStock != 0.0f)
                                {
                                    water = (GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].pot.substrate.waterSupply.actualWaterStock / GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].pot.substrate.waterSupply.maximalWaterStock) * 100.0f;
                                }
                                else
                                {
                                    water = 0.0f;
                                }
                                // 10 % or less is red, and so is anything above 100 %; only values
                                // from just over 10 up to 100 are green.
                                if (water <= 10f || water > 100f)
                                {
                                    toggleTex = GameData.ButtonFrameRound_red;
                                }
                                else
                                {
                                    toggleTex = GameData.ButtonFrameRound_green;
                                }
                                GUI.Label(new Rect((2 * GameData.paddingSettingsWindow) + MenuX, (1 * (12 * GameData.buttonSmall / 10 + GameData.paddingSettingsWindow)) + GameData.paddingSettingsWindow, 12 * GameData.buttonSmall / 10, 12 * GameData.buttonSmall / 10), waterIconTextureOff, GameData.current.styleWhiteLeft);
                                GUI.Label(new Rect((2 * GameData.paddingSettingsWindow) + MenuX, (1 * (12 * GameData.buttonSmall / 10 + GameData.paddingSettingsWindow)) + GameData.paddingSettingsWindow, 12 * GameData.buttonSmall / 10, 12 * GameData.buttonSmall / 10), toggleTex, GameData.current.styleWhiteLeft);
                                // The right column prints the stock in litres with three decimals,
                                // e.g. '0.300 l'.
                                GUI.Label(new Rect((2 * GameData.paddingSettingsWindow) + MenuX + ((12 * GameData.buttonSmall / 10) + GameData.paddingSettingsWindow), (1 * (12 * GameData.buttonSmall / 10 + GameData.paddingSettingsWindow)) + GameData.paddingSettingsWindow, MenuX - ((12 * GameData.buttonSmall / 10) + GameData.paddingSettingsWindow), 12 * GameData.buttonSmall / 10), GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].pot.substrate.waterSupply.actualWaterStock.ToString("0.000") + " l");
                            }
                            if (GetComponent<GUI_RoomScreen>().activeHumidity)
                            {
                                // Humidity here uses the same stage split and band as in the
                                // health panel, but in row 2.
                                if ((int)plant.plantStage < 5)
                                {
                                    GUI.Label(new Rect(GameData.paddingSettingsWindow, (2 * (12 * GameData.buttonSmall / 10 + GameData.paddingSettingsWindow)) + GameData.paddingSettingsWindow, 12 * GameData.buttonSmall / 10, 12 * GameData.buttonSmall / 10), humidityIconTextureOff, GameData.current.styleWhiteLeft);
                                    GUI.Label(new Rect(GameData.paddingSettingsWindow + ((12 * GameData.buttonSmall / 10) + GameData.paddingSettingsWindow), (2 * (12 * GameData.buttonSmall / 10 + GameData.paddingSettingsWindow)) + GameData.paddingSettingsWindow, MenuX - ((12 * GameData.buttonSmall / 10) + GameData.paddingSettingsWindow), 12 * GameData.buttonSmall / 10), plant.requiredHumidityGrowth.ToString("0.00") + " %");
                                    if (GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].humidity < plant.requiredHumidityGrowth * 0.8f || GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].humidity > plant.requiredHumidityGrowth * 1.2f)
                                    {
                                        toggleTex = GameData.ButtonFrameRound_red;
                                    }
                                    else
                                    {
                                        toggleTex = GameData.ButtonFrameRound_green;
                                    }
                                    GUI.Label(new Rect((2 * GameData.paddingSettingsWindow) + MenuX, (2 * (12 * GameData.buttonSmall / 10 + GameData.paddingSettingsWindow)) + GameData.paddingSettingsWindow, 12 * GameData.buttonSmall / 10, 12 * GameData.buttonSmall / 10), humidityIconTextureOff, GameData.current.styleWhiteLeft);
                                    GUI.Label(new Rect((2 * GameData.paddingSettingsWindow) + MenuX, (2 * (12 * GameData.buttonSmall / 10 + GameData.paddingSettingsWindow)) + GameData.paddingSettingsWindow, 12 * GameData.buttonSmall / 10, 12 * GameData.buttonSmall / 10), toggleTex, GameData.current.styleWhiteLeft);
                                    GUI.Label(new Rect((2 * GameData.paddingSettingsWindow) + MenuX + ((12 * GameData.buttonSmall / 10) + GameData.paddingSettingsWindow), (2 * (12 * GameData.buttonSmall / 10 + GameData.paddingSettingsWindow)) + GameData.paddingSettingsWindow, MenuX - ((12 * GameData.buttonSmall / 10) + GameData.paddingSettingsWindow), 12 * GameData.buttonSmall / 10), GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].humidity.ToString("0.00") + " %");
                                }
                                else
                                {
                                    GUI.Label(new Rect(GameData.paddingSettingsWindow, (2 * (12 * GameData.buttonSmall / 10 + GameData.paddingSettingsWindow)) + GameData.paddingSettingsWindow, 12 * GameData.buttonSmall / 10, 12 * GameData.buttonSmall / 10), humidityIconTextureOff, GameData.current.styleWhiteLeft);
                                    GUI.Label(new Rect(GameData.paddingSettingsWindow + ((12 * GameData.buttonSmall / 10) + GameData.paddingSettingsWindow), (2 * (12 * GameData.buttonSmall / 10 + GameData.paddingSettingsWindow)) + GameData.paddingSettingsWindow, MenuX - ((12 * GameData.buttonSmall / 10) + GameData.paddingSettingsWindow), 12 * GameData.buttonSmall / 10), plant.requiredHumidityButt.ToString("0.00") + " %");
                                    if (GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].humidity < plant.requiredHumidityButt * 0.8f || GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].humidity > plant.requiredHumidityButt * 1.2f)
                                    {
                                        toggleTex = GameData.ButtonFrameRound_red;
                                    }
                                    else
                                    {
                                        toggleTex = GameData.ButtonFrameRound_green;
                                    }
                                    GUI.Label(new Rect((2 * GameData.paddingSettingsWindow) + MenuX, (2 * (12 * GameData.buttonSmall / 10 + GameData.paddingSettingsWindow)) + GameData.paddingSettingsWindow, 12 * GameData.buttonSmall / 10, 12 * GameData.buttonSmall / 10), humidityIconTextureOff, GameData.current.styleWhiteLeft);
                                    GUI.Label(new Rect((2 * GameData.paddingSettingsWindow) + MenuX, (2 * (12 * GameData.buttonSmall / 10 + GameData.paddingSettingsWindow)) + GameData.paddingSettingsWindow, 12 * GameData.buttonSmall / 10, 12 * GameData.buttonSmall / 10), toggleTex, GameData.current.styleWhiteLeft);
                                    GUI.Label(new Rect((2 * GameData.paddingSettingsWindow) + MenuX + ((12 * GameData.buttonSmall / 10) + GameData.paddingSettingsWindow), (2 * (12 * GameData.buttonSmall / 10 + GameData.paddingSettingsWindow)) + GameData.paddingSettingsWindow, MenuX - ((12 * GameData.buttonSmall / 10) + GameData.paddingSettingsWindow), 12 * GameData.buttonSmall / 10), GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].humidity.ToString("0.00") + " %");
                                }
                            }
                        }
                        else
                        {
                            // A harvested plant shows remainingDrytime while that string is not
                            // empty. Once it is empty, it shows 'Ready' or 'Fertig' in green rich
                            // text.
                            if (plant.remainingDrytime != string.Empty)
                            {
                                GUI.Label(new Rect(GameData.paddingSettingsWindow, (2 * (12 * GameData.buttonSmall / 10 + GameData.paddingSettingsWindow)) + GameData.paddingSettingsWindow, 12 * GameData.buttonSmall / 10, 12 * GameData.buttonSmall / 10), timeIconTextureOff, GameData.current.styleWhiteLeft);
                                GUI.Label(new Rect(GameData.paddingSettingsWindow, (2 * (12 * GameData.buttonSmall / 10 + GameData.paddingSettingsWindow)) + GameData.paddingSettingsWindow, 12 * GameData.buttonSmall / 10, 12 * GameData.buttonSmall / 10), GameData.ButtonFrameRound_green, GameData.current.styleWhiteLeft);
                                GUI.Label(new Rect(GameData.paddingSettingsWindow + ((12 * GameData.buttonSmall / 10) + GameData.paddingSettingsWindow), (2 * (12 * GameData.buttonSmall / 10 + GameData.paddingSettingsWindow)) + GameData.paddingSettingsWindow, MenuX - ((12 * GameData.buttonSmall / 10) + GameData.paddingSettingsWindow), 12 * GameData.buttonSmall / 10), plant.remainingDrytime.ToString());
                            }
                            else
                            {
                                string pTimePopup;

                                switch (GameData.language)
                                {
                                    case Language.EN:
                                        pTimePopup = "Ready";
                                        break;
                                    case Language.DE:
                                        pTimePopup = "Fertig";
                                        break;
                                    // Any language other than EN and DE falls back to the English
                                    // word.
                                    default:
                                        pTimePopup = "Ready";
                                        break;
                                }

                                GUI.Label(new Rect(GameData.paddingSettingsWindow, (2 * (12 * GameData.buttonSmall / 10 + GameData.paddingSettingsWindow)) + GameData.paddingSettingsWindow, 12 * GameData.buttonSmall / 10, 12 * GameData.buttonSmall / 10), timeIconTextureOff, GameData.current.styleWhiteLeft);
                                GUI.Label(new Rect(GameData.paddingSettingsWindow, (2 * (12 * GameData.buttonSmall / 10 + GameData.paddingSettingsWindow)) + GameData.paddingSettingsWindow, 12 * GameData.buttonSmall / 10, 12 * GameData.buttonSmall / 10), GameData.ButtonFrameRound_green, GameData.current.styleWhiteLeft);
                                GUI.Label(new Rect(GameData.paddingSettingsWindow + ((12 * GameData.buttonSmall / 10) + GameData.paddingSettingsWindow), (2 * (12 * GameData.buttonSmall / 10 + GameData.paddingSettingsWindow)) + GameData.paddingSettingsWindow, MenuX - ((12 * GameData.buttonSmall / 10) + GameData.paddingSettingsWindow), 12 * GameData.buttonSmall / 10), "<color=#008000ff>" + pTimePopup + "</color>");
                            }

                            // The right column shows dryness with two decimals and a green frame
                            // for a harvested plant.
                            GUI.Label(new Rect((2 * GameData.paddingSettingsWindow) + MenuX, (2 * (12 * GameData.buttonSmall / 10 + GameData.paddingSettingsWindow)) + GameData.paddingSettingsWindow, 12 * GameData.buttonSmall / 10, 12 * GameData.buttonSmall / 10), plantDrynessIconTextureOff, GameData.current.styleWhiteLeft);
                            GUI.Label(new Rect((2 * GameData.paddingSettingsWindow) + MenuX, (2 * (12 * GameData.buttonSmall / 10 + GameData.paddingSettingsWindow)) + GameData.paddingSettingsWindow, 12 * GameData.buttonSmall / 10, 12 * GameData.buttonSmall / 10), GameData.ButtonFrameRound_green, GameData.current.styleWhiteLeft);
                            GUI.Label(new Rect((2 * GameData.paddingSettingsWindow) + MenuX + ((12 * GameData.buttonSmall / 10) + GameData.paddingSettingsWindow), (2 * (12 * GameData.buttonSmall / 10 + GameData.paddingSettingsWindow)) + GameData.paddingSettingsWindow, MenuX - ((12 * GameData.buttonSmall / 10) + GameData.paddingSettingsWindow), 12 * GameData.buttonSmall / 10), plant.plantDryness.ToString("0.00") + " %");
                        }
                    }

                    // Current dryness under the dryness button, rounded to a whole percent.
                    GUI.Label(new Rect(4 * MenuX + (12 * GameData.buttonSmall / 10) + GameData.paddingSettingsWindow, (4 * (12 * GameData.buttonSmall / 10 + GameData.paddingSettingsWindow)) + GameData.paddingSettingsWindow, MenuX - ((12 * GameData.buttonSmall / 10) + GameData.paddingSettingsWindow), 12 * GameData.buttonSmall / 10), plant.plantDryness.ToString("0") + " %");

                    // Harvest-mass button: what holding it shows depends on where plantHarvestMass
                    // stands between 0 and 100.
                    if (GUI.RepeatButton(new Rect(4 * MenuX, (5 * (12 * GameData.buttonSmall / 10 + GameData.paddingSettingsWindow)) + GameData.paddingSettingsWindow, MenuX, 12 * GameData.buttonSmall / 10), plantHarvestMassIconTextureOff, GameData.current.styleWhiteLeft))
                    {
                        isRepeatAction = true;

                        // While the mass is between 0 and 100, both ends excluded, the panel shows
                        // the maximum in grams, the current percentage, the remaining time and
                        // dryness.
                        if (plant.plantHarvestMass > 0.0f && plant.plantHarvestMass < 100.0f)
                        {
                            GUI.Label(new Rect(GameData.paddingSettingsWindow, (1 * (12 * GameData.buttonSmall / 10 + GameData.paddingSettingsWindow)) + GameData.paddingSettingsWindow, 12 * GameData.buttonSmall / 10, 12 * GameData.buttonSmall / 10), plantHarvestMassIconTextureOff, GameData.current.styleWhiteLeft);
                            GUI.Label(new Rect(GameData.paddingSettingsWindow + ((12 * GameData.buttonSmall / 10) + GameData.paddingSettingsWindow), (1 * (12 * GameData.buttonSmall / 10 + GameData.paddingSettingsWindow)) + GameData.paddingSettingsWindow, MenuX - ((12 * GameData.buttonSmall / 10) + GameData.paddingSettingsWindow), 12 * GameData.buttonSmall / 10), plant.maxHarvestMass.ToString("0") + " g");
                            GUI.Label(new Rect((2 * GameData.paddingSettingsWindow) + MenuX, (1 * (12 * GameData.buttonSmall / 10 + GameData.paddingSettingsWindow)) + GameData.paddingSettingsWindow, 12 * GameData.buttonSmall / 10, 12 * GameData.buttonSmall / 10), plantHarvestMassIconTextureOff, GameData.current.styleWhiteLeft);
                            GUI.Label(new Rect((2 * GameData.paddingSettingsWindow) + MenuX, (1 * (12 * GameData.buttonSmall / 10 + GameData.paddingSettingsWindow)) + GameData.paddingSettingsWindow, 12 * GameData.buttonSmall / 10, 12 * GameData.buttonSmall / 10), GameData.ButtonFrameRound_green, GameData.current.styleWhiteLeft);
                            GUI.Label(new Rect((2 * GameData.paddingSettingsWindow) + MenuX + ((12 * GameData.buttonSmall / 10) + GameData.paddingSettingsWindow), (1 * (12 * GameData.buttonSmall / 10 + GameData.paddingSettingsWindow)) + GameData.paddingSettingsWindow, MenuX - ((12 * GameData.buttonSmall / 10) + GameData.paddingSettingsWindow), 12 * GameData.buttonSmall / 10), plant.plantHarvestMass.ToString("0") + " %");

                            // At full growth the remaining time is the dry time; before that it is
                            // the grow time.
                            if (plant.plantGrowth >= 100.0f)
                            {
                                GUI.Label(new Rect(GameData.paddingSettingsWindow, (2 * (12 * GameData.buttonSmall / 10 + GameData.paddingSettingsWindow)) + GameData.paddingSettingsWindow, 12 * GameData.buttonSmall / 10, 12 * GameData.buttonSmall / 10), dateIconTextureBegin, GameData.current.styleWhiteLeft);
                                GUI.Label(new Rect(GameData.paddingSettingsWindow + ((12 * GameData.buttonSmall / 10) + GameData.paddingSettingsWindow), (2 * (12 * GameData.buttonSmall / 10 + GameData.paddingSettingsWindow)) + GameData.paddingSettingsWindow, MenuX - ((12 * GameData.buttonSmall / 10) + GameData.paddingSettingsWindow), 12 * GameData.buttonSmall / 10), plant.remainingDrytime.ToString());
                            }
                            else
                            {
                                GUI.Label(new Rect(GameData.paddingSettingsWindow, (2 * (12 * GameData.buttonSmall / 10 + GameData.paddingSettingsWindow)) + GameData.paddingSettingsWindow, 12 * GameData.buttonSmall / 10, 12 * GameData.buttonSmall / 10), dateIconTextureBegin, GameData.current.styleWhiteLeft);
                                GUI.Label(new Rect(GameData.paddingSettingsWindow + ((12 * GameData.buttonSmall / 10) + GameData.paddingSettingsWindow), (2 * (12 * GameData.buttonSmall / 10 + GameData.paddingSettingsWindow)) + GameData.paddingSettingsWindow, MenuX - ((12 * GameData.buttonSmall / 10) + GameData.paddingSettingsWindow), 12 * GameData.buttonSmall / 10), plant.plantRemainingTime.ToString());
                            }

                            GUI.Label(new Rect((2 * GameData.paddingSettingsWindow) + MenuX, (2 * (12 * GameData.buttonSmall / 10 + GameData.paddingSettingsWindow)) + GameData.paddingSettingsWindow, 12 * GameData.buttonSmall / 10, 12 * GameData.buttonSmall / 10), plantDrynessIconTextureOff, GameData.current.styleWhiteLeft);
                            GUI.Label(new Rect((2 * GameData.paddingSettingsWindow) + MenuX + ((12 * GameData.buttonSmall / 10) + GameData.paddingSettingsWindow), (2 * (12 * GameData.buttonSmall / 10 + GameData.paddingSettingsWindow)) + GameData.paddingSettingsWindow, MenuX - ((12 * GameData.buttonSmall / 10) + GameData.paddingSettingsWindow), 12 * GameData.buttonSmall / 10), plant.plantDryness.ToString("0") + " %");

                            // Health and strength rows appear only while both growth and age are
                            // below 100. A value below 100 is shown, and it is red under 50 unless
                            // the plant is in the harvest stage.
                            if (plant.plantGrowth < 100.0f && plant.plantAgeTimer < 100.0f)
                            {
                                if (plant.plantHealth < 100.0f)
                                {
                                    if (plant.plantStage != PlantStage.harvest && plant.plantHealth < 50.0f)
                                    {
                                        toggleTex = GameData.ButtonFrameRound_red;
                                    }
                                    else
                                    {
                                        toggleTex = GameData.ButtonFrameRound_green;
                                    }

                                    GUI.Label(new Rect(GameData.paddingSettingsWindow, (3 * (12 * GameData.buttonSmall / 10 + GameData.paddingSettingsWindow)) + GameData.paddingSettingsWindow, 12 * GameData.buttonSmall / 10, 12 * GameData.buttonSmall / 10), plantHealthIconTexture, GameData.current.styleWhiteLeft);
                                    GUI.Label(new Rect(GameData.paddingSettingsWindow, (3 * (12 * GameData.buttonSmall / 10 + GameData.paddingSettingsWindow)) + GameData.paddingSettingsWindow, 12 * GameData.buttonSmall / 10, 12 * GameData.buttonSmall / 10), toggleTex, GameData.current.styleWhiteLeft);
                                    GUI.Label(new Rect(GameData.paddingSettingsWindow + ((12 * GameData.buttonSmall / 10) + GameData.paddingSettingsWindow), (3 * (12 * GameData.buttonSmall / 10 + GameData.paddingSettingsWindow)) + GameData.paddingSettingsWindow, MenuX - ((12 * GameData.buttonSmall / 10) + GameData.paddingSettingsWindow), 12 * GameData.buttonSmall / 10), plant.plantHealth.ToString("0") + " %");
                                }
                                if (plant.plantStrength < 100.0f)
                                {
                                    if (plant.plantStage != PlantStage.harvest && plant.plantStrength < 50.0f)
                                    {
                                        toggleTex = GameData.ButtonFrameRound_red;
                                    }
                                    else
                                    {
                                        toggleTex = GameData.ButtonFrameRound_green;
                                    }

                                    GUI.Label(new Rect(GameData.paddingSettingsWindow, (4 * (12 * GameData.buttonSmall / 10 + GameData.paddingSettingsWindow)) + GameData.paddingSettingsWindow, 12 * GameData.buttonSmall / 10, 12 * GameData.buttonSmall / 10), plantStrengthIconTextureOff, GameData.current.styleWhiteLeft);
                                    GUI.Label(new Rect(GameData.paddingSettingsWindow, (4 * (12 * GameData.buttonSmall / 10 + GameData.paddingSettingsWindow)) + GameData.paddingSettingsWindow, 12 * GameData.buttonSmall / 10, 12 * GameData.buttonSmall / 10), toggleTex, GameData.current.styleWhiteLeft);
                                    GUI.Label(new Rect(GameData.paddingSettingsWindow + ((12 * GameData.buttonSmall / 10) + GameData.paddingSettingsWindow), (4 * (12 * GameData.buttonSmall / 10 + GameData.paddingSettingsWindow)) + GameData.paddingSettingsWindow, MenuX - ((12 * GameData.buttonSmall / 10) + GameData.paddingSettingsWindow), 12 * GameData.buttonSmall / 10), plant.plantStrength.ToString("0") + " %");
                                }
                            }
                        }
                        else if (plant.plantHarvestMass < 100.0f)
                        {
                            GUI.Label(new Rect(GameData.paddingSettingsWindow, (1 * (12 * GameData.buttonSmall / 10 + GameData.paddingSettingsWindow)) + GameData.paddingSettingsWindow, 12 * GameData.buttonSmall / 10, 12 * GameData.buttonSmall / 10), dateIconTextureBegin, GameData.current.styleWhiteLeft);
                            GUI.Label(new Rect(GameData.paddingSettingsWindow + ((12 * GameData.buttonSmall / 10) + GameData.paddingSettingsWindow), (1 * (12 * GameData.buttonSmall / 10 + GameData.paddingSettingsWindow)) + GameData.paddingSettingsWindow, MenuX - ((12 * GameData.buttonSmall / 10) + GameData.paddingSettingsWindow), 12 * GameData.buttonSmall / 10), plant.allGrowthTimeAndDate.ToString());
                            GUI.Label(new Rect((2 * GameData.paddingSettingsWindow) + MenuX, (1 * (12 * GameData.buttonSmall / 10 + GameData.paddingSettingsWindow)) + GameData.paddingSettingsWindow, MenuX, 12 * GameData.buttonSmall / 10), timeIconTextureOff, GameData.current.styleWhiteLeft);
                            GUI.Label(new Rect((2 * GameData.paddingSettingsWindow) + MenuX, (1 * (12 * GameData.buttonSmall / 10 + GameData.paddingSettingsWindow)) + GameData.paddingSettingsWindow, MenuX, 12 * GameData.buttonSmall / 10), GameData.ButtonFrameRound_green, GameData.current.styleWhiteLeft);
                            GUI.Label(new Rect((2 * GameData.paddingSettingsWindow) + MenuX + ((12 * GameData.buttonSmall / 10) + GameData.paddingSettingsWindow), (1 * (12 * GameData.buttonSmall / 10 + GameData.paddingSettingsWindow)) + GameData.paddingSettingsWindow, MenuX - ((12 * GameData.buttonSmall / 10) + GameData.paddingSettingsWindow), 12 * GameData.buttonSmall / 10), plant.plantGrowthTime.ToString());
                        }
                        else
                        {
                            GUI.Label(new Rect(GameData.paddingSettingsWindow, (1 * (12 * GameData.buttonSmall / 10 + GameData.paddingSettingsWindow)) + GameData.paddingSettingsWindow, 12 * GameData.buttonSmall / 10, 12 * GameData.buttonSmall / 10), plantHarvestMassIconTextureOff, GameData.current.styleWhiteLeft);
                            GUI.Label(new Rect(GameData.paddingSettingsWindow + ((12 * GameData.buttonSmall / 10) + GameData.paddingSettingsWindow), (1 * (12 * GameData.buttonSmall / 10 + GameData.paddingSettingsWindow)) + GameData.paddingSettingsWindow, MenuX - ((12 * GameData.buttonSmall / 10) + GameData.paddingSettingsWindow), 12 * GameData.buttonSmall / 10), plant.maxHarvestMass.ToString("0.00") + " g");
                            GUI.Label(new Rect((2 * GameData.paddingSettingsWindow) + MenuX, (1 * (12 * GameData.buttonSmall / 10 + GameData.paddingSettingsWindow)) + GameData.paddingSettingsWindow, 12 * GameData.buttonSmall / 10, 12 * GameData.buttonSmall / 10), plantHarvestMassIconTextureOff, GameData.current.styleWhiteLeft);
                            GUI.Label(new Rect((2 * GameData.paddingSettingsWindow) + MenuX, (1 * (12 * GameData.buttonSmall / 10 + GameData.paddingSettingsWindow)) + GameData.paddingSettingsWindow, 12 * GameData.buttonSmall / 10, 12 * GameData.buttonSmall / 10), GameData.ButtonFrameRound_green, GameData.current.styleWhiteLeft);
                            GUI.Label(new Rect((2 * GameData.paddingSettingsWindow) + MenuX + ((12 * GameData.buttonSmall / 10) + GameData.paddingSettingsWindow), (1 * (12 * GameData.buttonSmall / 10 + GameData.paddingSettingsWindow)) + GameData.paddingSettingsWindow, MenuX - ((12 * GameData.buttonSmall / 10) + GameData.paddingSettingsWindow), 12 * GameData.buttonSmall / 10), (plant.maxHarvestMass * (plant.plantHarvestMass / 100.0f)).ToString("0.00") + " g");
                        }
                    }

                    // Current harvest-mass percentage under its button, rounded.
                    GUI.Label(new Rect(4 * MenuX + (12 * GameData.buttonSmall / 10) + GameData.paddingSettingsWindow, (5 * (12 * GameData.buttonSmall / 10 + GameData.paddingSettingsWindow)) + GameData.paddingSettingsWindow, MenuX - ((12 * GameData.buttonSmall / 10) + GameData.paddingSettingsWindow), 12 * GameData.buttonSmall / 10), plant.plantHarvestMass.ToString("0") + " %");

                    // Substance-share button, with the same three cases as the harvest mass, in
                    // ng.
                    if (GUI.RepeatButton(new Rect(4 * MenuX, (6 * (12 * GameData.buttonSmall / 10 + GameData.paddingSettingsWindow)) + GameData.paddingSettingsWindow, MenuX, 12 * GameData.buttonSmall / 10), plantSubstanceShareIconTextureOff, GameData.current.styleWhiteLeft))
                    {
                        isRepeatAction = true;

                        // Between 0 and 100, excluded at both ends, it shows the maximum in ng,
                        // the current percentage and the dry or grow time depending on growth.
                        if (plant.plantActiveSubstanceShare > 0.0f && plant.plantActiveSubstanceShare < 100.0f)
                        {
                            GUI.Label(new Rect(GameData.paddingSettingsWindow, (1 * (12 * GameData.buttonSmall / 10 + GameData.paddingSettingsWindow)) + GameData.paddingSettingsWindow, 12 * GameData.buttonSmall / 10, 12 * GameData.buttonSmall / 10), plantSubstanceShareIconTextureOff, GameData.current.styleWhiteLeft);
                            GUI.Label(new Rect(GameData.paddingSettingsWindow + ((12 * GameData.buttonSmall / 10) + GameData.paddingSettingsWindow), (1 * (12 * GameData.buttonSmall / 10 + GameData.paddingSettingsWindow)) + GameData.paddingSettingsWindow, MenuX - ((12 * GameData.buttonSmall / 10) + GameData.paddingSettingsWindow), 12 * GameData.buttonSmall / 10), plant.maxSubstanceShare.ToString("0") + " ng");
                            GUI.Label(new Rect((2 * GameData.paddingSettingsWindow) + MenuX, (1 * (12 * GameData.buttonSmall / 10 + GameData.paddingSettingsWindow)) + GameData.paddingSettingsWindow, 12 * GameData.buttonSmall / 10, 12 * GameData.buttonSmall / 10), plantSubstanceShareIconTextureOff, GameData.current.styleWhiteLeft);
                            GUI.Label(new Rect((2 * GameData.paddingSettingsWindow) + MenuX, (1 * (12 * GameData.buttonSmall / 10 + GameData.paddingSettingsWindow)) + GameData.paddingSettingsWindow, 12 * GameData.buttonSmall / 10, 12 * GameData.buttonSmall / 10), GameData.ButtonFrameRound_green, GameData.current.styleWhiteLeft);
                            GUI.Label(new Rect((2 * GameData.paddingSettingsWindow) + MenuX + ((12 * GameData.buttonSmall / 10) + GameData.paddingSettingsWindow), (1 * (12 * GameData.buttonSmall / 10 + GameData.paddingSettingsWindow)) + GameData.paddingSettingsWindow, MenuX - ((12 * GameData.buttonSmall / 10) + GameData.paddingSettingsWindow), 12 * GameData.buttonSmall / 10), plant.plantActiveSubstanceShare.ToString("0") + " %");


                            if (plant.plantGrowth >= 100.0f)
                            {
                                GUI.Label(new Rect(GameData.paddingSettingsWindow, (2 * (12 * GameData.buttonSmall / 10 + GameData.paddingSettingsWindow)) + GameData.paddingSettingsWindow, 12 * GameData.buttonSmall / 10, 12 * GameData.buttonSmall / 10), dateIconTextureBegin, GameData.current.styleWhiteLeft);
                                GUI.Label(new Rect(GameData.paddingSettingsWindow + ((12 * GameData.buttonSmall / 10) + GameData.paddingSettingsWindow), (2 * (12 * GameData.buttonSmall / 10 + GameData.paddingSettingsWindow)) + GameData.paddingSettingsWindow, MenuX - ((12 * GameData.buttonSmall / 10) + GameData.paddingSettingsWindow), 12 * GameData.buttonSmall / 10), plant.remainingDrytime);
                            }
                            else
                            {
                                GUI.Label(new Rect(GameData.paddingSettingsWindow, (2 * (12 * GameData.buttonSmall / 10 + GameData.paddingSettingsWindow)) + GameData.paddingSettingsWindow, 12 * GameData.buttonSmall / 10, 12 * GameData.buttonSmall / 10), dateIconTextureBegin, GameData.current.styleWhiteLeft);
                                GUI.Label(new Rect(GameData.paddingSettingsWindow + ((12 * GameData.buttonSmall / 10) + GameData.paddingSettingsWindow), (2 * (12 * GameData.buttonSmall / 10 + GameData.paddingSettingsWindow)) + GameData.paddingSettingsWindow, MenuX - ((12 * GameData.buttonSmall / 10) + GameData.paddingSettingsWindow), 12 * GameData.buttonSmall / 10), plant.plantRemainingTime);
                            }
                        }
                        else if (plant.plantActiveSubstanceShare < 100.0f)
                        {
                            GUI.Label(new Rect(GameData.paddingSettingsWindow, (1 * (12 * GameData.buttonSmall / 10 + GameData.paddingSettingsWindow)) + GameData.paddingSettingsWindow, 12 * GameData.buttonSmall / 10, 12 * GameData.buttonSmall / 10), dateIconTextureBegin, GameData.current.styleWhiteLeft);
                            GUI.Label(new Rect(GameData.paddingSettingsWindow + ((12 * GameData.buttonSmall / 10) + GameData.paddingSettingsWindow), (1 * (12 * GameData.buttonSmall / 10 + GameData.paddingSettingsWindow)) + GameData.paddingSettingsWindow, MenuX - ((12 * GameData.buttonSmall / 10) + GameData.paddingSettingsWindow), 12 * GameData.buttonSmall / 10), plant.allGrowthTimeAndDate.ToString());
                            GUI.Label(new Rect((2 * GameData.paddingSettingsWindow) + MenuX, (1 * (12 * GameData.buttonSmall / 10 + GameData.paddingSettingsWindow)) + GameData.paddingSettingsWindow, 12 * GameData.buttonSmall / 10, 12 * GameData.buttonSmall / 10), timeIconTextureOff, GameData.current.styleWhiteLeft);
                            GUI.Label(new Rect((2 * GameData.paddingSettingsWindow) + MenuX, (1 * (12 * GameData.buttonSmall / 10 + GameData.paddingSettingsWindow)) + GameData.paddingSettingsWindow, 12 * GameData.buttonSmall / 10, 12 * GameData.buttonSmall / 10), GameData.ButtonFrameRound_green, GameData.current.styleWhiteLeft);
                            GUI.Label(new Rect((2 * GameData.paddingSettingsWindow) + MenuX + ((12 * GameData.buttonSmall / 10) + GameData.paddingSettingsWindow), (1 * (12 * GameData.buttonSmall / 10 + GameData.paddingSettingsWindow)) + GameData.paddingSettingsWindow, MenuX - ((12 * GameData.buttonSmall / 10) + GameData.paddingSettingsWindow), 12 * GameData.buttonSmall / 10), plant.plantGrowthTime.ToString());
                        }
                        else
                        {
                            GUI.Label(new Rect(GameData.paddingSettingsWindow, (1 * (12 * GameData.buttonSmall / 10 + GameData.paddingSettingsWindow)) + GameData.paddingSettingsWindow, 12 * GameData.buttonSmall / 10, 12 * GameData.buttonSmall / 10), plantSubstanceShareIconTextureOff, GameData.current.styleWhiteLeft);
                            GUI.Label(new Rect(GameData.paddingSettingsWindow + ((12 * GameData.buttonSmall / 10) + GameData.paddingSettingsWindow), (1 * (12 * GameData.buttonSmall / 10 + GameData.paddingSettingsWindow)) + GameData.paddingSettingsWindow, MenuX - ((12 * GameData.buttonSmall / 10) + GameData.paddingSettingsWindow), 12 * GameData.buttonSmall / 10), plant.maxSubstanceShare.ToString("0.00") + " ng");
                            GUI.Label(new Rect((2 * GameData.paddingSettingsWindow) + MenuX, (1 * (12 * GameData.buttonSmall / 10 + GameData.paddingSettingsWindow)) + GameData.paddingSettingsWindow, 12 * GameData.buttonSmall / 10, 12 * GameData.buttonSmall / 10), plantSubstanceShareIconTextureOff, GameData.current.styleWhiteLeft);
                            GUI.Label(new Rect((2 * GameData.paddingSettingsWindow) + MenuX, (1 * (12 * GameData.buttonSmall / 10 + GameData.paddingSettingsWindow)) + GameData.paddingSettingsWindow, 12 * GameData.buttonSmall / 10, 12 * GameData.buttonSmall / 10), GameData.ButtonFrameRound_green, GameData.current.styleWhiteLeft);
                            GUI.Label(new Rect((2 * GameData.paddingSettingsWindow) + MenuX + ((12 * GameData.buttonSmall / 10) + GameData.paddingSettingsWindow), (1 * (12 * GameData.buttonSmall / 10 + GameData.paddingSettingsWindow)) + GameData.paddingSettingsWindow, MenuX - ((12 * GameData.buttonSmall / 10) + GameData.paddingSettingsWindow), 12 * GameData.buttonSmall / 10), (plant.maxSubstanceShare * (plant.plantActiveSubstanceShare / 100.0f)).ToString("0.00") + " ng");
                        }
                    }

                    // Current substance share under its button, rounded; the last of the six rows.
                    GUI.Label(new Rect(4 * MenuX + (12 * GameData.buttonSmall / 10) + GameData.paddingSettingsWindow, (6 * (12 * GameData.buttonSmall / 10 + GameData.paddingSettingsWindow)) + GameData.paddingSettingsWindow, MenuX - ((12 * GameData.buttonSmall / 10) + GameData.paddingSettingsWindow), 12 * GameData.buttonSmall / 10), plant.plantActiveSubstanceShare.ToString("0") + " %");
                }

                // Action buttons appear only while no hold button is pressed in this pass.
                // isRepeatAction was set above in the same pass, so these buttons vanish as soon
                // as a hold starts.
                if (!isRepeatAction && plant != null)
                {
                    // Cutting is offered only for stages numbered above 3 that are not harvested,
                    // the same test as the pruning hint.
                    if ((int)plant.plantStage > 3 && plant.plantStage != PlantStage.harvested)
                    {
                        // The remark button needs cutterButtonOn. && stops the check before
                        // GUI.Button is called, so the button is not even drawn while the cutter
                        // is off. With buttonSmall 50, padding 10, MenuX 240 and height 900 it
                        // sits at (230, 700), 75 px square.
                        if (cutterButtonOn && GUI.Button(new Rect((2 * GameData.paddingSettingsWindow) + (MenuX / 2.0f) + (GameData.buttonSmall * (9.0f / 5.0f)), Screen.height - ((2 * GameData.buttonSmall) * (9.0f / 5.0f)) - (2 * GameData.paddingSettingsWindow), GameData.buttonSmall * (3.0f / 2.0f), GameData.buttonSmall * (3.0f / 2.0f)), backButtonIconTextureOff))
                        {
                            // rewriteAllData is called with hitObject, then a message is posted
                            // through messageText and isMessage.
                            rewriteAllData(hitObject);
                            switch (GameData.language)
                            {
                                case Language.EN:
                                    GameData.messageText = "You remarked the plant!";
                                    break;
                                case Language.DE:
                                    GameData.messageText = "Markierungen aufgehoben!";
                                    break;
                            }
                            GameData.current.isMessage = true;
                        }

                        // Cut button at (190, 800) for the same sizes. With the cutter off it only
                        // plays a sound and asks for marking first. With it on, it either sets
                        // cutItNow or, once allMarked, harvests or asks before killing.
                        if (GUI.Button(new Rect((MenuX / 3.0f) + (GameData.buttonSmall * (9.0f / 5.0f)) + (2 * GameData.paddingSettingsWindow), Screen.height - ((GameData.buttonSmall) * (9.0f / 5.0f)) - GameData.paddingSettingsWindow, GameData.buttonSmall * (3.0f / 2.0f), GameData.buttonSmall * (3.0f / 2.0f)), cutPlantButtonTextureOff))
                        {
                            if (cutterButtonOn)
                            {
                                if (!allMarked)
                                {
                                    // While not every part is marked, this branch only sets
                                    // cutItNow.
                                    cutItNow = true;
                                }
                                else
                                {
                                    // With every part marked, a plant in the harvest stage is
                                    // harvested by the PlayerPlantManager.harvestAPlant coroutine
                                    // for the selected room space. In any other stage, the kill
                                    // confirmation opens instead.
                                    if (plant.plantStage == PlantStage.harvest)
                                    {
                                        GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(4);
                                        StartCoroutine(PlayerPlantManager.harvestAPlant(GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber]));
                                        switch (GameData.language)
                                        {
                                            case Language.EN:
                                                GameData.messageText = "You harvested the plant.";
                                                break;
                                            case Language.DE:
                                                GameData.messageText = "Du hast die Pflanze geerntet.";
                                                break;
                                        }
                                        GameData.current.isMessage = true;
                                    }
                                    else
                                    {
                                        // additionalQuestion opens the kill-plant dialog further
                                        // down, which is drawn only while windowIsOpenAction is
                                        // false.
                                        additionalQuestion = true;
                                    }
                                }
                            }
                            else
                            {
                                GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(3);
                                switch (GameData.language)
                                {
                                    case Language.EN:
                                        GameData.messageText = "Please mark before cut.";
                                        break;
                                    case Language.DE:
                                        GameData.messageText = "Bitte markiere vorher.";
                                        break;
                                }
                                GameData.current.isMessage = true;
                            }
                        }
                        if (cutterButtonOn)
                        {
                            // Green frame over the cut button while the cutter is on.
                            GUI.Label(new Rect((MenuX / 3.0f) + (GameData.buttonSmall * (9.0f / 5.0f)) + (2 * GameData.paddingSettingsWindow), Screen.height - ((GameData.buttonSmall) * (9.0f / 5.0f)) - GameData.paddingSettingsWindow, GameData.buttonSmall * (3.0f / 2.0f), GameData.buttonSmall * (3.0f / 2.0f)), GameData.ButtonFrameRound_green, GameData.current.styleWhiteLeft);
                        }
                    }


                    // Booster toggle, centred in the first column at x = padding + MenuX/2 - 0.9 *
                    // buttonSmall, e.g. x 85, y 135 and 90 px square for MenuX 240, MenuY 80,
                    // buttonSmall 50 and padding 10. Each later care button sits one button plus
                    // one padding lower.
                    if (GUI.Button(new Rect(GameData.paddingSettingsWindow + (MenuX / 2.0f) - ((GameData.buttonSmall * 1.8f) / 2.0f), 1.5f * (MenuY + GameData.paddingSettingsWindow), GameData.buttonSmall * 1.8f, GameData.buttonSmall * 1.8f), boostersButtonTextureOff))
                    {
                        GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(0);
                        // Opening the booster window closes the fertilizer and protection windows,
                        // so only one of the three opened here is enabled at a time.
                        GetComponent<GUI_Booster_Use>().enabled = !GetComponent<GUI_Booster_Use>().enabled;
                        if (GetComponent<GUI_Booster_Use>().enabled)
                        {
                            GetComponent<GUI_Fertilizer_Use>().enabled = false;
                            GetComponent<GUI_Protections_Use>().enabled = false;

                            // With an empty boosters list the window is closed again at once and a
                            // message is posted.
                            if (GameData.current.activePlayerData.inventory.boosters.Count == 0)
                            {
                                GetComponent<GUI_Booster_Use>().enabled = false;
                                switch (GameData.language)
                                {
                                    case Language.EN:
                                        GameData.messageText = "No booster in Inventory!";
                                        break;
                                    case Language.DE:
                                        GameData.messageText = "Kein Beschleuniger in deinem Inventar!";
                                        break;
                                }
                                GameData.current.isMessage = true;
                            }
                            // windowIsOpenAction follows the toggle press and keeps the kill
                            // confirmation hidden while it is true.
                            windowIsOpenAction = true;
                        }
                        else
                        {
                            windowIsOpenAction = false;
                        }
                    }
                    if (GetComponent<GUI_Booster_Use>().enabled)
                    {
                        GUI.Label(new Rect(GameData.paddingSettingsWindow + (MenuX / 2.0f) - ((GameData.buttonSmall * 1.8f) / 2.0f), 1.5f * (MenuY + GameData.paddingSettingsWindow), GameData.buttonSmall * 1.8f, GameData.buttonSmall * 1.8f), GameData.ButtonFrameRound_green, GameData.current.styleWhiteLeft);
                    }
                    // The booster count is drawn over the button on every pass, in the
                    // good-counter style whatever the count.
                    GUI.Label(new Rect(GameData.paddingSettingsWindow + (MenuX / 2.0f) - ((GameData.buttonSmall * 1.8f) / 2.0f), 1.5f * (MenuY + GameData.paddingSettingsWindow), GameData.buttonSmall * 1.8f, GameData.buttonSmall * 1.8f), GameData.current.activePlayerData.inventory.boosters.Count.ToString("0"), GameData.current.styleInventoryCounterGood);


                    // && binds tighter than ||, so the harvest button appears in the harvest
                    // stage, or in any stage numbered below 6 when health and strength are both
                    // exactly 0. Otherwise, stages numbered below 6 get the fertilizer, protector
                    // and water buttons in the same column.
                    if (plant.plantStage == PlantStage.harvest || (int)plant.plantStage < 6 && plant.plantHealth == 0.0f && plant.plantStrength == 0f)
                    {
                        if (GUI.Button(new Rect(GameData.paddingSettingsWindow + (MenuX / 2.0f) - ((GameData.buttonSmall * 1.8f) / 2.0f), 1.5f * (MenuY + GameData.paddingSettingsWindow) + (GameData.buttonSmall * 1.8f) + GameData.paddingSettingsWindow, GameData.buttonSmall * 1.8f, GameData.buttonSmall * 1.8f), harvestButtonTextureOff))
                        {
                            GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(4);
                            // The harvest runs as a coroutine started on this behaviour, and the
                            // message is posted straight away.
                            StartCoroutine(PlayerPlantManager.harvestAPlant(GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber]));
                            switch (GameData.language)
                            {
                                case Language.EN:
                                    GameData.messageText = "You harvested the plant.";
                                    break;
                                case Language.DE:
                                    GameData.messageText = "Du hast die Pflanze geerntet.";
                                    break;
                            }
                            GameData.current.isMessage = true;
                        }
                    }
                    else if ((int)plant.plantStage < 6)
                    {
                        // Fertilizer toggle, one slot below the booster. It works like the booster
                        // toggle, using the fertilizers list for the empty check.
                        if (GUI.Button(new Rect(GameData.paddingSettingsWindow + (MenuX / 2.0f) - ((GameData.buttonSmall * 1.8f) / 2.0f), 1.5f * (MenuY + GameData.paddingSettingsWindow) + (GameData.buttonSmall * 1.8f) + GameData.paddingSettingsWindow, GameData.buttonSmall * 1.8f, GameData.buttonSmall * 1.8f), manureButtonTextureOff))
                        {
                            GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(0);
                            GetComponent<GUI_Fertilizer_Use>().enabled = !GetComponent<GUI_Fertilizer_Use>().enabled;
                            if (GetComponent<GUI_Fertilizer_Use>().enabled)
                            {
                                GetComponent<GUI_Booster_Use>().enabled = false;
                                GetComponent<GUI_Protections_Use>().enabled = false;

                                if (GameData.current.activePlayerData.inventory.fertilizers.Count == 0)
                                {
                                    GetComponent<GUI_Fertilizer_Use>().enabled = false;
                                    switch (GameData.language)
                                    {
                                        case Language.EN:
                                            GameData.messageText = "No fertilizer in your inventory!";
                                            break;
                                        case Language.DE:
                                            GameData.messageText = "Kein Dünger in deinem Inventar!";
                                            break;
                                    }
                                    GameData.current.isMessage = true;
                                }
                                windowIsOpenAction = true;
                            }
                            else
                            {
                                windowIsOpenAction = false;
                            }
                        }
                        if (GetComponent<GUI_Fertilizer_Use>().enabled)
                        {
                            GUI.Label(new Rect(GameData.paddingSettingsWindow + (MenuX / 2.0f) - ((GameData.buttonSmall * 1.8f) / 2.0f), 1.5f * (MenuY + GameData.paddingSettingsWindow) + (GameData.buttonSmall * 1.8f) + GameData.paddingSettingsWindow, GameData.buttonSmall * 1.8f, GameData.buttonSmall * 1.8f), GameData.ButtonFrameRound_green, GameData.current.styleWhiteLeft);
                        }


                        // With a pot, a substrate quality of exactly 0 shows '!' in the counter
                        // style instead of the fertilizer count. Without a pot, only the count
                        // shows.
                        if (GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].pot != null)
                        {
                            if (GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].pot.substrate.quality == 0.0f)
                            {
                                GUI.Label(new Rect(GameData.paddingSettingsWindow + (MenuX / 2.0f) - ((GameData.buttonSmall * 1.8f) / 2.0f), 1.5f * (MenuY + GameData.paddingSettingsWindow) + (GameData.buttonSmall * 1.8f) + GameData.paddingSettingsWindow, GameData.buttonSmall * 1.8f, GameData.buttonSmall * 1.8f), "!", GameData.current.styleInventoryCounter);
                            }
                            else
                            {
                                GUI.Label(new Rect(GameData.paddingSettingsWindow + (MenuX / 2.0f) - ((GameData.buttonSmall * 1.8f) / 2.0f), 1.5f * (MenuY + GameData.paddingSettingsWindow) + (GameData.buttonSmall * 1.8f) + GameData.paddingSettingsWindow, GameData.buttonSmall * 1.8f, GameData.buttonSmall * 1.8f), GameData.current.activePlayerData.inventory.fertilizers.Count.ToString("0"), GameData.current.styleInventoryCounterGood);
                            }
                        }
                        else
                        {
                            GUI.Label(new Rect(GameData.paddingSettingsWindow + (MenuX / 2.0f) - ((GameData.buttonSmall * 1.8f) / 2.0f), 1.5f * (MenuY + GameData.paddingSettingsWindow) + (GameData.buttonSmall * 1.8f) + GameData.paddingSettingsWindow, GameData.buttonSmall * 1.8f, GameData.buttonSmall * 1.8f), GameData.current.activePlayerData.inventory.fertilizers.Count.ToString("0"), GameData.current.styleInventoryCounterGood);
                        }


                        // Protector toggle, two slots below the booster. It works like the booster
                        // toggle, using the protectors list for the empty check.
                        if (GUI.Button(new Rect(GameData.paddingSettingsWindow + (MenuX / 2.0f) - ((GameData.buttonSmall * 1.8f) / 2.0f), 1.5f * (MenuY + GameData.paddingSettingsWindow) + (2.0f * GameData.buttonSmall * 1.8f) + (2 * GameData.paddingSettingsWindow), GameData.buttonSmall * 1.8f, GameData.buttonSmall * 1.8f), protectorButtonTextureOff))
                        {
                            GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(0);
                            GetComponent<GUI_Protections_Use>().enabled = !GetComponent<GUI_Protections_Use>().enabled;
                            if (GetComponent<GUI_Protections_Use>().enabled)
                            {
                                GetComponent<GUI_Booster_Use>().enabled = false;
                                GetComponent<GUI_Fertilizer_Use>().enabled = false;

                                if (GameData.current.activePlayerData.inventory.protectors.Count == 0)
                                {
                                    GetComponent<GUI_Protections_Use>().enabled = false;
                                    switch (GameData.language)
                                    {
                                        case Language.EN:
                                            GameData.messageText = "No protector in your inventory!";
                                            break;
                                        case Language.DE:
                                            GameData.messageText = "Kein Schutz in deinem Inventar!";
                                            break;
                                    }
                                    GameData.current.isMessage = true;
                                }
                                windowIsOpenAction = true;
                            }
                            else
                            {
                                windowIsOpenAction = false;
                            }
                        }
                        if (GetComponent<GUI_Protections_Use>().enabled)
                        {
                            GUI.Label(new Rect(GameData.paddingSettingsWindow + (MenuX / 2.0f) - ((GameData.buttonSmall * 1.8f) / 2.0f), 1.5f * (MenuY + GameData.paddingSettingsWindow) + (2.0f * GameData.buttonSmall * 1.8f) + (2 * GameData.paddingSettingsWindow), GameData.buttonSmall * 1.8f, GameData.buttonSmall * 1.8f), GameData.ButtonFrameRound_green, GameData.current.styleWhiteLeft);
                        }

                        // A diseased plant shows the disease degree with one decimal over the
                        // protector button, e.g. 2.46 prints '2.5'. A healthy plant shows the
                        // protector count.
                        if (plant.plantDisease != null && plant.plantDisease.plantDiseases != Diseases.none)
                        {
                            GUI.Label(new Rect(GameData.paddingSettingsWindow + (MenuX / 2.0f) - ((GameData.buttonSmall * 1.8f) / 2.0f), 1.5f * (MenuY + GameData.paddingSettingsWindow) + (2.0f * GameData.buttonSmall * 1.8f) + (2 * GameData.paddingSettingsWindow), GameData.buttonSmall * 1.8f, GameData.buttonSmall * 1.8f), plant.plantDisease.diseaseDegree.ToString("0.0"), GameData.current.styleInventoryCounter);
                        }
                        else
                        {
                            GUI.Label(new Rect(GameData.paddingSettingsWindow + (MenuX / 2.0f) - ((GameData.buttonSmall * 1.8f) / 2.0f), 1.5f * (MenuY + GameData.paddingSettingsWindow) + (2.0f * GameData.buttonSmall * 1.8f) + (2 * GameData.paddingSettingsWindow), GameData.buttonSmall * 1.8f, GameData.buttonSmall * 1.8f), GameData.current.activePlayerData.inventory.protectors.Count.ToString("0"), GameData.current.styleInventoryCounterGood);
                        }

                        // The water button hands the current room and room space to
                        // PlayerPlantManager.wateringAPlantOnRoomspace.
                        if (GUI.Button(new Rect(GameData.paddingSettingsWindow + (MenuX / 2.0f) - ((GameData.buttonSmall * 1.8f) / 2.0f), 1.5f * (MenuY + GameData.paddingSettingsWindow) + (3.0f * GameData.buttonSmall * 1.8f) + (3 * GameData.paddingSettingsWindow), GameData.buttonSmall * 1.8f, GameData.buttonSmall * 1.8f), waterButtonTextureOff))
                        {
                            GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(1);
                            RoomMap tmpRoom = GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber];
                            RoomSpace tmpRoomSpace = tmpRoom.roomspace[GameData.current.actualRoomSpaceNumber];

                            PlayerPlantManager.wateringAPlantOnRoomspace(tmpRoom, tmpRoomSpace);
                        }

                        // The water label computes the pot's fill percentage the same way as the
                        // dryness panel, and only if the room space holds a pot.
                        if (GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].pot != null)
                        {
                            float water;
                            if (GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].pot.substrate.waterSupply.actualWaterStock != 0.0f)
                            {
                                water = (GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].pot.substrate.waterSupply.actualWaterStock / GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].pot.substrate.waterSupply.maximalWaterStock) * 100.0f;
                            }
                            else
                            {
                                water = 0.0f;
                            }
                            // At 10 % or less, or above 100 %, the label uses the warning counter
                            // style; otherwise the good style. For example, 25 % prints '25%' in
                            // the good style.
                            if (water <= 10f || water > 100f)
                            {
                                toggleStyle = GameData.current.styleInventoryCounter;
                            }
                            else
                            {
                                toggleStyle = GameData.current.styleInventoryCounterGood;
                            }
                            GUI.Label(new Rect(GameData.paddingSettingsWindow + (MenuX / 2.0f) - ((GameData.buttonSmall * 1.8f) / 2.0f), 1.5f * (MenuY + GameData.paddingSettingsWindow) + (3.0f * GameData.buttonSmall * 1.8f) + (3 * GameData.paddingSettingsWindow), GameData.buttonSmall * 1.8f, GameData.buttonSmall * 1.8f), water.ToString("0") + "%", toggleStyle);
                        }
                    }
                    else if (plant.plantStage == PlantStage.harvested)
                    {
                        if (GUI.Button(new Rect(GameData.paddingSettingsWindow + (MenuX / 2.0f) - ((GameData.buttonSmall * 1.8f) / 2.0f), 1.5f * (MenuY + GameData.paddingSettingsWindow) + (GameData.buttonSmall * 1.8f) + GameData.paddingSettingsWindow, GameData.buttonSmall * 1.8f, GameData.buttonSmall * 1.8f), setToInventoryButton))
                        {
                            GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(3);
                            // plantToInventory runs as a coroutine on this behaviour. Setting
                            // enabled to false below does not stop coroutines; only deactivating
                            // the GameObject or stopping them does.
                            StartCoroutine(PlayerPlantManager.plantToInventory(plant));
                            switch (GameData.language)
                            {
                                case Language.EN:
                                    GameData.messageText = "You set the harvest to inventory.";
                                    break;
                                case Language.DE:
                                    GameData.messageText = "Du hast deine Ernte in dein Inventar verschoben.";
                                    break;
                            }
                            GameData.current.isMessage = true;
                            // After moving the harvest, the item windows close and the room screen
                            // takes over, as with the back button.
                            GetComponent<GUI_Fertilizer_Use>().enabled = false;
                            GetComponent<GUI_Protections_Use>().enabled = false;
                            GetComponent<GUI_Booster_Use>().enabled = false;
                            GetComponent<GUI_RoomScreen>().enabled = true;
                            GetComponent<GUI_RoomScreen>().markerBot.gameObject.SetActive(true);
                            GetComponent<GUI_PlantScreen>().enabled = false;
                        }
                    }
                }



                // The info skin is set before the optional dialog and update panel and stays set
                // until the next pass resets it.
                GUI.skin = myInfoSkin;

                // The kill confirmation shows only while additionalQuestion is set and no item
                // window has set windowIsOpenAction. It is half the screen wide and a third high,
                // centred: at 1200x900 that is 600x300 at (300, 300), with a box one padding wider
                // at each side and two paddings taller above and below.
                if (additionalQuestion && !windowIsOpenAction)
                {
                    float messageWindowWidth = Screen.width / 2.0f;
                    float messageWindowHeigth = Screen.height / 3.0f;
                    float messageWindowX = Screen.width / 2 - (messageWindowWidth / 2.0f);
                    float messageWindowY = Screen.height / 2 - (messageWindowHeigth / 2.0f);

                    GUI.Box(new Rect(messageWindowX - GameData.paddingSettingsWindow, messageWindowY - (2 * GameData.paddingSettingsWindow), messageWindowWidth + (2 * GameData.paddingSettingsWindow), messageWindowHeigth + (4 * GameData.paddingSettingsWindow)), string.Empty);
                    Rect messageWindowPosition = new Rect(messageWindowX, messageWindowY, messageWindowWidth, messageWindowHeigth);
                    GUILayout.BeginArea(messageWindowPosition);

                    GUILayout.BeginHorizontal();
                    switch (GameData.language)
                    {
                        case Language.EN:
                            GUILayout.Label("Are you sure you want to destroy the plant?", GameData.current.stylePurchase);
                            break;
                        case Language.DE:
                            GUILayout.Label("Bist du sicher das du die Pflanze zerstören willst?", GameData.current.stylePurchase);
                            break;
                    }
                    GUILayout.BeginVertical();
                    // GUI.Button inside BeginArea uses coordinates relative to the area. The kill
                    // button fills the lower-left half and the cancel button the lower-right half;
                    // at 600x300 with padding 10 each is 280 wide and 150 high at y 150.
                    if (GUI.Button(new Rect(GameData.paddingSettingsWindow, messageWindowHeigth / 2.0f, (messageWindowWidth / 2.0f) - (2 * GameData.paddingSettingsWindow), messageWindowHeigth / 2.0f), "Kill Plant!"))
                    {
                        // DeviceManager.KillThePlant receives the plant. additionalQuestion is
                        // then cleared and the room screen enabled, so the dialog does not show
                        // again on return.
                        DeviceManager.KillThePlant(plant);
                        GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(2);
                        additionalQuestion = false;
                        GetComponent<GUI_RoomScreen>().enabled = true;
                        switch (GameData.language)
                        {
                            case Language.EN:
                                GameData.messageText = "The Plant is dead.";
                                break;
                            case Language.DE:
                                GameData.messageText = "Die Pflanze ist Tod.";
                                break;
                        }
                        GameData.current.isMessage = true;
                        GetComponent<GUI_PlantScreen>().enabled = false;
                    }
                    GUILayout.EndVertical();
                    GUILayout.BeginVertical();
                    // Cancel only clears additionalQuestion, so the dialog closes and the plant
                    // screen stays.
                    if (GUI.Button(new Rect(GameData.paddingSettingsWindow + (messageWindowWidth / 2.0f), messageWindowHeigth / 2.0f, (messageWindowWidth / 2.0f) - (2 * GameData.paddingSettingsWindow), messageWindowHeigth / 2.0f), "No, back!"))
                    {
                        GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(3);
                        additionalQuestion = false;
                    }

                    GUILayout.EndVertical();
                    GUILayout.EndHorizontal();
                    GUILayout.EndArea();
                }
            }
            // Update notes panel, drawn while isUpdate is set and the information overlay is off.
            // It is a centred box half the screen in each direction, e.g. 600x450 at (300, 225) on
            // 1200x900.
            if (isUpdate) //Update-Informationen
            {
                GUI.skin = myInfoSkin;
                GUI.Box(new Rect(Screen.width / 4, Screen.height / 4, Screen.width / 2, Screen.height / 2), string.Empty);
                GUILayout.BeginArea(new Rect((Screen.width / 4) + (GameData.paddingSettingsWindow), (Screen.height / 4) + (GameData.paddingSettingsWindow), (Screen.width / 2) - (2 * GameData.paddingSettingsWindow), (Screen.height / 2) - (2 * GameData.paddingSettingsWindow)));
                // Its scroll offset is kept in scrollPositionUpdateInformations, separate from the
                // other overlays.
                scrollPositionUpdateInformations = GUILayout.BeginScrollView(scrollPositionUpdateInformations, GUILayout.Width((Screen.width / 2) - (4 * GameData.paddingSettingsWindow)), GUILayout.Height((Screen.height / 2) - (4 * GameData.paddingSettingsWindow)));
                switch (GameData.language)
                {
                    case Language.EN:
                        GUILayout.BeginHorizontal();
                        GUILayout.Label("In that screen you can now cut your plants. That is good for some values in your growing, but don't cut to much. To mark the plant, touch on the plant part. Different plants have different marking behaviours. For remarking all use the remark button. You can only cut a plant if she is big enough.");
                        GUILayout.EndHorizontal();
                        GUILayout.BeginHorizontal();
                        // Closing clears isUpdate and also informationOn, so the panel stays
                        // closed and the information overlay is left off.
                        if (GUILayout.Button("Ok, Close", GUILayout.Height(GameData.buttonSmall * 2.0f)))
                        {
                            isUpdate = false;
                            GameData.informationOn = false;
                        }
                        GUILayout.EndHorizontal();
                        break;
                    case Language.DE:
                        GUILayout.BeginHorizontal();
                        GUILayout.Label("Hier kannst du deine Pflanzen beschneiden. Das verbessert einige Werte in dem Wachstum der Pflanze, wenn du es nicht übertreibst. Um die Pflanzenteile zu markieren berühre den Pflanzenteil. Unterschiedliche Pflanzen haben unterschiedliche Markierverhalten. Um alles zu demarkieren kannst du den remarking-Knopf nutzen. Du kannst Pflanzen nur beschneiden, wenn sie groß genug für diese Strapazen sind.");
                        GUILayout.EndHorizontal();
                        GUILayout.BeginHorizontal();
                        if (GUILayout.Button("Schließen", GUILayout.Height(GameData.buttonSmall * 2.0f)))
                        {
                            isUpdate = false;
                            GameData.informationOn = false;
                        }
                        GUILayout.EndHorizontal();
                        break;
                }
                GUILayout.EndScrollView();
                GUILayout.EndArea();
            }
        }
	}
}
