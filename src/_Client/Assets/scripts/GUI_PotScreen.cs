/*
 * Renders the pot-space screen with Unity's immediate-mode GUI and handles touch input for it.
 * Update takes only the first touch: it drags or rotates the selected objects while a move or turn
 * mode is on, and otherwise raycasts from the camera to a tagged marker to pick the next screen.
 * OnGUI draws one of two layers. One is a scrolling information panel about the current space's
 * pot, its device and that device's timer. The other is the control layer, with pot and device
 * removal, switching, irrigation intensity, timer hours and minutes, space navigation, the
 * roof/room/pot selector, move and turn toggles and the inventory windows. Both methods share
 * state through the static GameData (current apartment, room and space indices, activeScreenName,
 * the move and turn flags, informationOn, messageText and isMessage) and through sibling
 * components fetched with GetComponent. A screen change enables another component and then sets
 * this one's enabled to false, which runs OnDisable and CloseAllWindows.
 */
using UnityEngine;
using System;

/// <summary>
/// Every GetComponent call here targets the same GameObject, so that object must also carry
/// GUI_RoomScreen, GUI_PlantScreen, GUI_DeviceScreen, AdvancedCameraMovings, the inventory and use
/// windows, Script_AudioEffectManager, GUI_ApartmentScreen and a Camera for the code below to reach
/// them.
/// </summary>
public class GUI_PotScreen : MonoBehaviour
{
    //Pots Graphics
    [Header("Required - Graphics")]
    public GUISkin mySkin;
    /// <summary>
    /// The skin information window.
    /// </summary>
    public GUISkin myInfoSkin;

    /// <summary>
    /// The money icon texture.
    /// </summary>
    [Header("Standard Icons Room")]
    public Texture2D moneyIconTexture;

    /// <summary>
    /// The harvest points icon texture.
    /// </summary>
    public Texture2D harvestPointsIconTexture;

    /// <summary>
    /// To pot space.
    /// </summary>
    public Texture2D toPotSpace;
    /// <summary>
    /// The switch to dirt room button off with the white cubes.
    /// </summary>
    public Texture2D toRoomSpace;

    /// <summary>
    /// The switch to device space with the white cubes.
    /// </summary>
    public Texture2D toRoofSpace;

    /// <summary>
    /// The teils of a texture for check marking which position it is.
    /// </summary>
    public Texture2D checkmarkTextureCubes;

    /// <summary>
    /// The turn object button off.
    /// </summary>
    public Texture2D turnObjectButton_Off;

    /// <summary>
    /// The move object button off.
    /// </summary>
    public Texture2D moveObjectButton_Off;

    /// <summary>
    /// The forward room space number.
    /// </summary>
    [Header("Buttons")]
    public Texture2D forwardRoomSpaceNumber;

    /// <summary>
    /// The backward room space number.
    /// </summary>
    public Texture2D backwardRoomSpaceNumber;

    /// <summary>
    /// The back button icon texture off.
    /// </summary>
    public Texture2D backButtonIconTextureOff;

    /// <summary>
    /// The change direction switcher.
    /// </summary>
    public Texture2D changeDirectionSwitcher;

    /// <summary>
    /// The forward room space number z.
    /// </summary>
    public Texture2D forwardRoomSpaceNumberZ;

    /// <summary>
    /// The backward room space number z.
    /// </summary>
    public Texture2D backwardRoomSpaceNumberZ;

    /// <summary>
    /// The switch on off device button off.
    /// </summary>
    public Texture2D switchOnOffDeviceButtonOff;

    /// <summary>
    /// The button daumen hoch.
    /// </summary>
    public Texture2D buttonDaumenHoch;

    /// <summary>
    /// The button daumen runter.
    /// </summary>
    public Texture2D buttonDaumenRunter;

    /// <summary>
    /// The back to inventory button off.
    /// </summary>
    public Texture2D backToInvOff;

    /// <summary>
    /// The toggle tex.
    /// </summary>
    private Texture2D toggleTex;

    /// <summary>
    /// The boosters button texture off.
    /// </summary>
    public Texture2D boostersButtonTextureOff;

    /// <summary>
    /// The pots button texture off.
    /// </summary>
    public Texture2D potsButtonTextureOff;

    /// <summary>
    /// The substrates button texture off.
    /// </summary>
    public Texture2D substratesButtonTextureOff;

    /// <summary>
    /// The plants button texture off.
    /// </summary>
    public Texture2D plantsButtonTextureOff;

    /// <summary>
    /// The irrigations button texture off.
    /// </summary>
    public Texture2D irrigationsButtonTextureOff;

    /// <summary>
    /// The timers button texture off.
    /// </summary>
    public Texture2D timersButtonTextureOff;

    /// <summary>
    /// The timers plus button.
    /// </summary>
    public Texture2D timerPlusButton;

    /// <summary>
    /// The timers minus button.
    /// </summary>
    public Texture2D timersMinusButton;

    /// <summary>
    /// The water texture button off.
    /// </summary>
    public Texture2D waterTextureButtonOff;

    /// <summary>
    /// The information button off.
    /// </summary>
    public Texture2D informationButtonOff;

    /// <summary>
    /// The scroll position.
    /// </summary>
    private Vector2 scrollPositionInformations;

    /// <summary>
    /// The wind image 256x256.
    /// </summary>
    [Header("Images Infoscreen-Device")]
    public Texture2D windImage;

    /// <summary>
    /// The cooling image 256x256.
    /// </summary>
    public Texture2D coolingImage;

    /// <summary>
    /// The heating image 256x256.
    /// </summary>
    public Texture2D heatingImage;

    /// <summary>
    /// The humidifiing image 256x256.
    /// </summary>
    public Texture2D humidifiingImage;

    /// <summary>
    /// The type of the light image 256x256.
    /// </summary>
    public Texture2D lightTypeImage;

    /// <summary>
    /// The intensity of the light 256x256 texture2D.
    /// </summary>
    public Texture2D lightIntensityImage;

    /// <summary>
    /// The angle of the light 256x256 texture2D.
    /// </summary>
    public Texture2D lightAngleImage;

    /// <summary>
    /// The water stock 256x256 texture2D.
    /// </summary>
    public Texture2D waterStockImage;

    /// <summary>
    /// The water intensity 256x256 texture2D.
    /// </summary>
    public Texture2D waterIntensityImage;

    /// <summary>
    /// The window is open.
    /// </summary>
    public bool windowIsOpen;

    /// <summary>
    /// The additional question.
    /// </summary>
    public bool additionalQuestion;

    /// <summary>
    /// The is normal direction roomspace is on X/Y.
    /// </summary>
    private bool isNormalDirectionRoomspace = true;

    /// <summary>
    /// The time string.
    /// </summary>
    public string timeString = string.Empty;

    /// <summary>
    /// Raises the disable event.
    /// </summary>
    void OnDisable()
    {
        // Unity calls this each time enabled is set to false, which every screen switch in this
        // class does. Clearing informationOn and windowIsOpen means the next enable starts on the
        // control layer, with no inventory window counted as open.
        GameData.informationOn = false;
        windowIsOpen = false;

        // The camera flag is only set back to true when bottomViewLogged is true. When it is
        // false, cameraBottomView keeps whatever value it already had.
        if (GetComponent<AdvancedCameraMovings>().bottomViewLogged)
        {
            GetComponent<AdvancedCameraMovings>().cameraBottomView = true;
        }

        // Turns off the six inventory and use windows and clears the shared message flag, so none
        // of them stays enabled over the screen that takes over.
        CloseAllWindows();
    }

    /// <summary>
    /// Resets the room screen.
    /// </summary>
    void ResetRoomScreen()
    {
        // Runs the room reset only while neither move nor turn mode is active. Update calls this
        // method every frame, so in that state a new ResetTheRoom coroutine is started on
        // GUI_RoomScreen once per frame.
        if (!GameData.isMoveObject && !GameData.isTurnObject)
        {
            // The coroutine is started on this component, so Unity stops it if this component's
            // GameObject is disabled or destroyed.
            StartCoroutine(GetComponent<GUI_RoomScreen>().ResetTheRoom());
        }
    }

    /// <summary>
    /// Update this instance.
    /// </summary>
    void Update()
    {
        // Runs before any input handling, so the reset decision uses the move and turn flags as
        // they stood at the end of the previous frame.
        ResetRoomScreen();

        //Input
        if (Input.touchCount > 0)
        {
            // Only the first finger is read; any further touches are ignored for scrolling,
            // dragging, turning and picking.
            Touch _firstFinger = Input.touches[0];

            //Scrollview speed
            if (GameData.informationOn && _firstFinger.phase == TouchPhase.Moved)
            {
                // Scrolls the information panel from Update instead of OnGUI. A vertical finger
                // delta of 10 pixels with scrollSpeedSrollviews 2 adds 20 to the scroll y, which
                // OnGUI then hands to BeginScrollView.
                scrollPositionInformations.y += _firstFinger.deltaPosition.y * GameData.current.scrollSpeedSrollviews;
            }

            // Touch coordinates start at the bottom of the screen, so this excludes the bottom
            // sixth. On a 1080-pixel screen the threshold is 1080 / 6 = 180, using integer
            // division. Dragging, turning and picking are also blocked while windowIsOpen is true
            // or while the timer or irrigation use window is enabled, so a touch on those windows
            // does not also reach the room.
            if (_firstFinger.position.y >= Screen.height / 6 && !windowIsOpen && !GetComponent<GUI_Timer_Use>().enabled && !windowIsOpen && !GetComponent<GUI_Irrigation_Use>().enabled)
            {
                //Move Object
                if (GameData.isMoveObject)
                {
                    // Move mode needs at least one selected transform. With neither the space
                    // object nor the pot object set, the whole touch is ignored.
                    if (GameData.currentSpaceObject != null || GameData.currentSpaceObjectPot != null)
                    {
                        //Set Start Position
                        if (_firstFinger.phase == TouchPhase.Began)
                        {
                            // On touch start, the current world positions are copied into the
                            // GameData save fields, one for each selected object.
                            if (GameData.currentSpaceObject != null)
                                GameData.savePositionMoving = GameData.currentSpaceObject.position;

                            if (GameData.currentSpaceObjectPot != null)
                            {
                                // The pot's device position is saved only when a pot is selected.
                                // The Moved branch below still moves the device whenever the
                                // device reference is set.
                                GameData.savePositionMovingPot = GameData.currentSpaceObjectPot.position;
                                if(GameData.currentSpaceObjectPotDevice != null)
                                {
                                GameData.savePositionMovingPotDevice = GameData.currentSpaceObjectPotDevice.position;
                                }
                            }
                        }

                        //Finger moves
                        if (_firstFinger.phase == TouchPhase.Moved)
                        {
                            //Movement from Touch Position
                            var _room = GameObject.Find("Player").transform.Find("TheRoom").transform;
                            // Screen pixels are scaled down by six into world units, and the
                            // finger's vertical motion drives world z. A drag of 12 pixels to the
                            // right and 6 pixels up moves an object 2 units along x and 1 unit
                            // along z.
                            float _positionX = _firstFinger.deltaPosition.x / 6;
                            float _positionY = _firstFinger.deltaPosition.y / 6;

                            // Each of the three objects gets its own bounds test, and a step is
                            // applied only when the new x stays between 0 and half of m_Width and
                            // the new z between 0 and m_Length minus 0.5. A step that would cross
                            // any limit is dropped whole for that frame instead of being clamped.
                            // For example, with m_Width 10 an object at x 4.5 given a step of 1
                            // reaches 5.5, so it moves neither in x nor in z. After all three,
                            // GetPositionAndSetMoverToEmptySpace is called on GUI_RoomScreen every
                            // Moved frame.
                            if (GameData.currentSpaceObject != null)
                            {
                                //Grid Limits
                                if (GameData.currentSpaceObject.position.x + _positionX >= 0)
                                {
                                    if (GameData.currentSpaceObject.position.z + _positionY >= 0)
                                    {
                                        // The upper x limit is half of the ProcRoom's m_Width,
                                        // while the z limit uses the full m_Length less 0.5, so
                                        // the allowed area is not square even in a square room.
                                        if (GameData.currentSpaceObject.position.x + _positionX <= _room.GetComponent<ProcRoom>().m_Width / 2)
                                        {
                                            if (GameData.currentSpaceObject.position.z + _positionY <= _room.GetComponent<ProcRoom>().m_Length - 0.5f)
                                            {
                                                // y stays unchanged; objects only slide across the
                                                // floor plane.
                                                GameData.currentSpaceObject.position += new Vector3(_positionX, 0, _positionY);
                                            }
                                        }
                                    }
                                }
                            }

                            // The pot gets the same limits tested on its own position, so in one
                            // frame the pot may move while the space object is held back, or the
                            // other way round.
                            if (GameData.currentSpaceObjectPot != null)
                            {
                                //Grid Limits
                                if (GameData.currentSpaceObjectPot.position.x + _positionX >= 0)
                                {
                                    if (GameData.currentSpaceObjectPot.position.z + _positionY >= 0)
                                    {
                                        if (GameData.currentSpaceObjectPot.position.x + _positionX <= _room.GetComponent<ProcRoom>().m_Width / 2)
                                        {
                                            if (GameData.currentSpaceObjectPot.position.z + _positionY <= _room.GetComponent<ProcRoom>().m_Length - 0.5f)
                                            {
                                                // A rejected step leaves the pot where it was; the
                                                // next Moved frame tries again with the new delta.
                                                GameData.currentSpaceObjectPot.position += new Vector3(_positionX, 0, _positionY);
                                            }
                                        }
                                    }
                                }
                            }

                            // This test runs whenever currentSpaceObjectPotDevice is set, even if
                            // currentSpaceObjectPot is null, as long as the outer check let the
                            // touch through.
                            if (GameData.currentSpaceObjectPotDevice != null)
                            {
                                //Grid Limits
                                if (GameData.currentSpaceObjectPotDevice.position.x + _positionX >= 0)
                                {
                                    if (GameData.currentSpaceObjectPotDevice.position.z + _positionY >= 0)
                                    {
                                        if (GameData.currentSpaceObjectPotDevice.position.x + _positionX <= _room.GetComponent<ProcRoom>().m_Width / 2)
                                        {
                                            if (GameData.currentSpaceObjectPotDevice.position.z + _positionY <= _room.GetComponent<ProcRoom>().m_Length - 0.5f)
                                            {
                                                // Because the device and the pot are limited
                                                // separately, a device near a wall can stop while
                                                // its pot keeps moving, so their offset can change
                                                // during a drag.
                                                GameData.currentSpaceObjectPotDevice.position += new Vector3(_positionX, 0, _positionY);
                                            }
                                        }
                                    }
                                }
                            }

                            //Set Position onto right space
                            GetComponent<GUI_RoomScreen>().GetPositionAndSetMoverToEmptySpace();
                        }

                        //Finger lifted
                        if (_firstFinger.phase == TouchPhase.Ended)
                        {
                            // Runs once per touch, when the first finger lifts, after every Moved
                            // frame has already shifted the objects.
                            GetComponent<GUI_RoomScreen>().SetMovedObjectToRoomSpace();
                        }
                    }
                }

                //Turn Object
                else if (GameData.isTurnObject)
                {
                    // Rotation is only applied on Moved frames, and only around the world y axis.
                    if (_firstFinger.phase == TouchPhase.Moved)
                    {
                        // Turn mode needs the same selection as move mode. Without a selected
                        // space object or pot, no rotation is applied, but the Ended handler below
                        // still runs.
                        if (GameData.currentSpaceObject != null || GameData.currentSpaceObjectPot != null)
                        {
                            //Rotate Object
                            if (GameData.currentSpaceObject != null)
                                GameData.currentSpaceObject.rotation *= Quaternion.Euler(0, -_firstFinger.deltaPosition.x * GameData.current.touchSpeedObjectRotation, 0);

                            if (GameData.currentSpaceObjectPot != null)
                            {
                                // Right-multiplying by Quaternion.Euler turns the object by the
                                // given number of degrees around y. A horizontal delta of 5 pixels
                                // with touchSpeedObjectRotation 0.5 turns it by -2.5 degrees, so a
                                // swipe to the right gives a negative yaw.
                                GameData.currentSpaceObjectPot.rotation *= Quaternion.Euler(0, -_firstFinger.deltaPosition.x * GameData.current.touchSpeedObjectRotation, 0);
                                // Unlike the move branch, the pot's device is only turned when a
                                // pot is selected, and it gets the identical angle so it stays
                                // lined up with the pot.
                                if (GameData.currentSpaceObjectPotDevice != null)
                                {
                                    // The same expression is computed again for the device, so pot
                                    // and device each get exactly the same angle.
                                    GameData.currentSpaceObjectPotDevice.rotation *= Quaternion.Euler(0, -_firstFinger.deltaPosition.x * GameData.current.touchSpeedObjectRotation, 0);
                                }
                            }
                        }
                    }

                    //Finger lifted
                    if (_firstFinger.phase == TouchPhase.Ended)
                    {
                        // Called when the finger lifts, even when the null check above skipped the
                        // rotation.
                        GetComponent<GUI_RoomScreen>().SetCurrentSpaceObjectRotation();
                    }
                }

                //Normal on top view and more
                else if (!GetComponent<AdvancedCameraMovings>().bottomViewLogged)
                {
                    // Picking happens only on the frame a touch begins, and not while
                    // GUI_InventoryBag is enabled.
                    if (_firstFinger.phase == TouchPhase.Began && !GetComponent<GUI_InventoryBag>().enabled)
                    {
                        // Rejects touches in a strip at the top of the screen that is 2 ×
                        // paddingSettingsWindow + buttonSmall high. With padding 10 and
                        // buttonSmall 60 on a 1080-pixel screen, touches must be below y 1000.
                        if (_firstFinger.position.y < Screen.height - (2 * GameData.paddingSettingsWindow + GameData.buttonSmall))
                        {
                            // The same strip height is excluded at the bottom, so with the numbers
                            // above only touches with 80 < y < 1000 are raycast.
                            if (_firstFinger.position.y > 2 * GameData.paddingSettingsWindow + GameData.buttonSmall)
                            {
                                // The ray comes from the Camera on this GameObject, using the
                                // touch position in Unity's bottom-left screen coordinates, which
                                // ScreenPointToRay expects.
                                Ray _rayFinger = GetComponent<Camera>().ScreenPointToRay(_firstFinger.position);
                                // The ray's reach is limited to 100 world units, so farther
                                // markers are not picked.
                                RaycastHit _hits = new RaycastHit();
                                // Physics.Raycast returns only the nearest hit, so a collider in
                                // front of a marker hides the marker from the touch.
                                if (Physics.Raycast(_rayFinger, out _hits, 100))
                                {
                                    // The effect with index 1 plays for any collider hit,
                                    // including colliders that carry none of the three marker tags
                                    // checked below.
                                    GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(1);

                                    //Click Place a Plant
                                    if (_hits.collider.tag == "MarkerPlant")
                                    {
                                        // Same three-way choice as the room-space button further
                                        // down. A space counts as plant when roomSpaceObject is
                                        // plant, or when a plant object is set and roomSpaceObject
                                        // is not none. Plant spaces open GUI_PlantScreen. Pot
                                        // spaces stay on this screen and only change
                                        // activeScreenName. Anything else opens GUI_DeviceScreen.
                                        if (GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].roomSpaceObject == RoomSpaceObject.plant
                                        || (GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].plant != null && GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].roomSpaceObject != RoomSpaceObject.none))
                                        {
                                            // activeScreenName is set before the switch, so the
                                            // enabled screen already reads the new name.
                                            GameData.activeScreenName = "RoomSpace";
                                            // Closes the inventory windows and clears the message
                                            // before control moves to the plant screen.
                                            CloseAllWindows();

                                            //Change the GUI
                                            GetComponent<GUI_PlantScreen>().enabled = true;
                                            // ResetPlantScreen is called after enabling, so the
                                            // plant screen is active when it resets.
                                            GetComponent<GUI_PlantScreen>().ResetPlantScreen();
                                            // Disabling runs OnDisable right away, which closes
                                            // the windows a second time and clears informationOn.
                                            this.enabled = false;

                                            // When move or turn mode is active, the matching
                                            // GUI_RoomScreen setter runs after activeScreenName
                                            // has changed. The two flags are tested separately,
                                            // although the toggle buttons below never let both be
                                            // true.
                                            if (GameData.isMoveObject)
                                            {
                                                GetComponent<GUI_RoomScreen>().SetMoveObjectPosition();
                                            }
                                            // Unlike the move setter, this one re-applies the turn
                                            // mode against the newly chosen space.
                                            if (GameData.isTurnObject)
                                            {
                                                GetComponent<GUI_RoomScreen>().SetTurnObjectPosition();
                                            }

                                        }
                                        else if (GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].roomSpaceObject == RoomSpaceObject.pot
                                        || (GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].pot != null && GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].roomSpaceObject != RoomSpaceObject.none))
                                        {
                                            // A pot space keeps this component enabled. No windows
                                            // are closed, so an open inventory window stays open.
                                            GameData.activeScreenName = "RoomSpace";

                                            // The mode setters still run, so move or turn mode
                                            // follows the change of activeScreenName.
                                            if (GameData.isMoveObject)
                                            {
                                                GetComponent<GUI_RoomScreen>().SetMoveObjectPosition();
                                            }
                                            if (GameData.isTurnObject)
                                            {
                                                GetComponent<GUI_RoomScreen>().SetTurnObjectPosition();
                                            }
                                        }
                                        else
                                        {
                                            // Reached for a space that is neither plant nor pot by
                                            // the tests above, including an empty space; it goes
                                            // to the device screen.
                                            GameData.activeScreenName = "RoomSpace";
                                            CloseAllWindows();

                                            //Change the GUI
                                            GetComponent<GUI_DeviceScreen>().enabled = true;
                                            // Disabling after enabling GUI_DeviceScreen means one
                                            // screen component is enabled at the end of this step.
                                            this.enabled = false;

                                            if (GameData.isMoveObject)
                                            {
                                                GetComponent<GUI_RoomScreen>().SetMoveObjectPosition();
                                            }
                                            if (GameData.isTurnObject)
                                            {
                                                GetComponent<GUI_RoomScreen>().SetTurnObjectPosition();
                                            }
                                        }
                                    }
                                    //Place a Device on the roof
                                    if (_hits.collider.tag == "MarkerDevice")
                                    {
                                        // A roof marker always opens the device screen, whatever
                                        // the current space holds. Each GameObject has exactly one
                                        // tag, so at most one of the three marker checks matches a
                                        // single hit.
                                        GameData.activeScreenName = "RoofSpace";
                                        // Windows are closed before the switch, so none stays open
                                        // over the device screen.
                                        CloseAllWindows();
                                        //Change the GUI
                                        GetComponent<GUI_DeviceScreen>().enabled = true;
                                        // Switching off here also runs OnDisable and resets the
                                        // camera's bottom view flag when it was logged.
                                        this.enabled = false;

                                        // The mode follows the switch to RoofSpace in the same way
                                        // as the other marker branches.
                                        if (GameData.isMoveObject)
                                        {
                                            GetComponent<GUI_RoomScreen>().SetMoveObjectPosition();
                                        }
                                        if (GameData.isTurnObject)
                                        {
                                            GetComponent<GUI_RoomScreen>().SetTurnObjectPosition();
                                        }


                                    }

                                    //Place a pot on the ground
                                    if (_hits.collider.tag == "MarkerPot")
                                    {
                                        // A pot marker only sets the name. This component is
                                        // already the pot screen, so nothing is enabled or
                                        // disabled and no windows are closed.
                                        GameData.activeScreenName = "PotSpace";
                                        //Change the GUI
                                        if (GameData.isMoveObject)
                                        {
                                            // Re-applies the active move mode for the pot space.
                                            GetComponent<GUI_RoomScreen>().SetMoveObjectPosition();
                                        }
                                        if (GameData.isTurnObject)
                                        {
                                            GetComponent<GUI_RoomScreen>().SetTurnObjectPosition();
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        //Escape in Menu
        if (Input.GetButtonDown("Cancel"))
        {
            // The effect with index 3 plays on every Cancel press, whichever of the two branches
            // follows.
            GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(3);
            // Cancel works in two steps: the first press closes the information panel and stays on
            // this screen, a second press goes back to the room screen.
            if (GameData.informationOn)
            {
                // Clearing informationOn here makes OnGUI draw the control layer on its next call.
                GameData.informationOn = false;
                // OnGUI hides markerBot on every call while the panel is on, so it has to be shown
                // again here.
                GetComponent<GUI_RoomScreen>().markerBot.gameObject.SetActive(true);
            }
            else
            {
                // Leaving the screen closes all windows first; OnDisable later closes them a
                // second time.
                CloseAllWindows();

                // The room screen is enabled before this one is disabled, so a screen component is
                // enabled at every step of the change.
                GetComponent<GUI_RoomScreen>().enabled = true;
                // markerBot may still be hidden from an earlier information panel, so it is made
                // visible before handing over.
                GetComponent<GUI_RoomScreen>().markerBot.gameObject.SetActive(true);
                // Setting enabled to false runs OnDisable, which clears informationOn and
                // windowIsOpen.
                this.enabled = false;
            }
        }
    }

    /// <summary>
    /// Raises the GU event.
    /// </summary>
    void OnGUI()
    {
        //Set the skins (Master and Information
        GUI.skin = mySkin;

        //Sizes of the boxes
        float size1 = Screen.width / 5;
        // Screen.width is an int, so size1 uses integer division: 1920 / 5 gives 384, and size2 is
        // 384 / 3 = 128. size1 sizes the money and harvest point labels and the control areas;
        // size2 sets the height of the roof, room and pot buttons.
        float size2 = size1 / 3;

        //GrowRoom surface
        if (GameData.informationOn)
        {
            // The room label is only drawn while the information panel is open, and only for the
            // two language values handled.
            switch (GameData.language)
            {
                case Language.EN:
                    // Uses absolute screen coordinates at the bottom-left. The room index is shown
                    // counting from 1, so actualRoomNumber 0 reads as "1. GrowRoom:" followed by
                    // the roomType name.
                    GUI.Label(new Rect(GameData.paddingSettingsWindow, Screen.height - GameData.buttonSmall - GameData.paddingSettingsWindow, Screen.width, GameData.buttonSmall), (GameData.current.actualRoomNumber + 1).ToString() + ". GrowRoom: " + GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomType.ToString(), GameData.current.style);
                    break;
                case Language.DE:
                    // Same label with the German word. roomType is still printed with its own enum
                    // name, not translated.
                    GUI.Label(new Rect(GameData.paddingSettingsWindow, Screen.height - GameData.buttonSmall - GameData.paddingSettingsWindow, Screen.width, GameData.buttonSmall), (GameData.current.actualRoomNumber + 1).ToString() + ". Zuchtraum: " + GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomType.ToString(), GameData.current.style);
                    break;
            }
        }

        //Information Button
        if (GUI.Button(new Rect(16 * GameData.buttonSmall - 2 * GameData.paddingSettingsWindow, Screen.height - GameData.buttonSmall - GameData.paddingSettingsWindow, GameData.buttonSmall, GameData.buttonSmall), informationButtonOff))
        {
            // The information button is drawn on both layers, because it sits outside the
            // informationOn branch below.
            GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(0);
            // Toggles the panel. The change shows on the next OnGUI call, because the check below
            // reads the new value within the same call.
            GameData.informationOn = !GameData.informationOn;

            // The flag was already flipped, so true here means the panel has just been opened.
            if (GameData.informationOn)
            {
                // Opening the panel closes every inventory window and clears any message, so the
                // panel takes the whole screen.
                CloseAllWindows();
            }
            else
            {
                // Closing the panel shows markerBot again; while the panel is open the code below
                // hides it on every call.
                GetComponent<GUI_RoomScreen>().markerBot.gameObject.SetActive(true);
            }
        }
        //Activate Pressed Info Button
        if (GameData.informationOn)
        {
            // The green frame is drawn after the button and three pixels to its right, so it lies
            // over the button while the panel is on.
            GUI.Label(new Rect(16 * GameData.buttonSmall - 2 * GameData.paddingSettingsWindow + 3, Screen.height - GameData.buttonSmall - GameData.paddingSettingsWindow, GameData.buttonSmall, GameData.buttonSmall), GameData.ButtonFrameRound_green);
        }

        //Informations is On
        if (GameData.informationOn)
        {
            // The info skin applies to every GUI and GUILayout call that follows in this call,
            // until the control layer sets mySkin again.
            GUI.skin = myInfoSkin;
            // Runs on every OnGUI call while the panel is open, so markerBot cannot stay visible
            // while it is shown.
            GetComponent<GUI_RoomScreen>().markerBot.gameObject.SetActive(false);

            // Draws the backdrop box; the layout area below starts one more padding inside it, at
            // 2 × padding from the top-left.
            GUI.Box(new Rect(GameData.paddingSettingsWindow, GameData.paddingSettingsWindow, Screen.width - 2 * GameData.paddingSettingsWindow, Screen.height - GameData.buttonSmall - 3 * GameData.paddingSettingsWindow), string.Empty);
            // Everything between here and EndArea is placed by GUILayout relative to this
            // rectangle.
            GUILayout.BeginArea(new Rect(2 * GameData.paddingSettingsWindow, 2 * GameData.paddingSettingsWindow, Screen.width - 2 * GameData.paddingSettingsWindow, Screen.height - GameData.buttonSmall - 3 * GameData.paddingSettingsWindow));
            // BeginScrollView returns the updated offset, so scrolling with the mouse or with the
            // touch code in Update both end up in scrollPositionInformations.
            scrollPositionInformations = GUILayout.BeginScrollView(scrollPositionInformations, GUILayout.Width(Screen.width - 4 * GameData.paddingSettingsWindow), GUILayout.Height(Screen.height - GameData.buttonSmall - 5 * GameData.paddingSettingsWindow));

            // Every BeginHorizontal and BeginVertical below must be matched within the same OnGUI
            // call, or GUILayout reports a layout error.
            GUILayout.BeginHorizontal();
            switch (GameData.language)
            {
                case Language.EN:
                    // The greeting uses the player's name as stored in activePlayerData.
                    GUILayout.Label("Hi " + GameData.current.activePlayerData.playerName + ". The following data display pots and devices on the actual space.");

                    break;
                case Language.DE:
                    // German text of the same greeting.
                    GUILayout.Label("Hallo " + GameData.current.activePlayerData.playerName + ". Die folgenden Daten zeigen Töpfe und Geräte auf dem aktuellen Platz.");

                    break;
            }

            GUILayout.EndHorizontal();

            // Half a button height of space separates the greeting from the pot section.
            GUILayout.Space(GameData.buttonSmall / 2);

            //Check for a Pot
            if (GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].pot != null)
            {
                //Get The Pot from Player Data
                Pot _pot = GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].pot;
                //Find the Pot-Prefab by found names
                var _potPrefab = GameObject.Find(GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].pot.potName);
                // The scene object is found by the pot's potName, so it must be named exactly that
                // in the scene. If no object has that name, the image, name, manufacturer and
                // description block is skipped, but the soil and device sections below still
                // appear. GameObject.Find runs on every GUI event while the panel is open.
                if (_potPrefab != null)
                {

                    //Pot
                    float potWidth = Screen.width - 2 * GameData.buttonSmall;
                    // potWidth is the screen width less two button sizes, for example 1920 - 2 ×
                    // 60 = 1800. The image column takes a quarter of it (450) and the text column
                    // the other three quarters (1350).
                    GUILayout.BeginHorizontal();
                    // The vertical column is fixed to a quarter of potWidth so the image keeps its
                    // square cell.
                    GUILayout.BeginVertical(GUILayout.Width(potWidth / 4));
                    // The image comes from the Script_Pot component on the found scene object, not
                    // from the pot data, and is drawn as a square.
                    GUILayout.Label(_potPrefab.GetComponent<Script_Pot>().potImage, GUILayout.Width(potWidth / 4), GUILayout.Height(potWidth / 4));
                    GUILayout.EndVertical();
                    // The text column gets the three quarters left over from the image.
                    GUILayout.BeginVertical(GUILayout.Width(potWidth - potWidth / 4));
                    // Only the two language values below draw the name and substrate lines.
                    switch (GameData.language)
                    {
                        case Language.EN:
                            // Format "0" prints the soil capacity with no decimals, so a
                            // SoilCapacity of 1500.4 shows as "1500 ml".
                            GUILayout.Label(_pot.potName + " " + _pot.SoilCapacity.ToString("0") + " ml", GameData.current.style);
                            // The substrate type's enum name is printed as it stands.
                            GUILayout.Label("This is a Pot for " + _pot.neededSubstrateType.ToString() + " substrate.", GameData.current.style);
                            break;
                        case Language.DE:
                            // In German the name comes from the scene object's nameDE, not from
                            // the pot data's potName.
                            GUILayout.Label(_potPrefab.GetComponent<Script_Pot>().nameDE + " " + _pot.SoilCapacity.ToString("0") + " ml", GameData.current.style);
                            // Casting the substrate type to SubstrateTypeDE keeps the underlying
                            // integer value, so the German enum member with the same value is
                            // printed.
                            GUILayout.Label("Dieser Topf ist für " + ((SubstrateTypeDE)_pot.neededSubstrateType).ToString() + ".", GameData.current.style);
                            break;
                    }

                    //Device Manufacturer Logo etc
                    if (_potPrefab.GetComponent<Script_Pot>().deviceManufacturer != DeviceManufacturer.none)
                    {
                        // The manufacturer block appears only when the scene object's
                        // deviceManufacturer is not none.
                        GUILayout.Space(GameData.buttonSmall / 4);
                        //Divider
                        GUILayout.BeginHorizontal();
                        // The divider is two thirds of potWidth less one button, for example (1800
                        // / 3) × 2 - 60 = 1140 pixels wide.
                        GUILayout.Label(GetComponent<GUI_ApartmentScreen>().dividerTexture, GameData.current.style, GUILayout.Height(GameData.paddingSettingsWindow), GUILayout.Width((potWidth / 3) * 2 - GameData.buttonSmall));
                        GUILayout.EndHorizontal();
                        // Name, type designation and additive sit side by side in three vertical
                        // groups inside this horizontal row.
                        GUILayout.BeginHorizontal();
                        //Name                        
                        GUILayout.BeginVertical();
                        // The manufacturer name is shown with the small left-aligned white style,
                        // like the next two labels.
                        GUILayout.Label(_potPrefab.GetComponent<Script_Pot>().deviceManufacturerName, GameData.current.styleWhiteLeftSmall);
                        GUILayout.EndVertical();
                        //Type
                        GUILayout.BeginVertical();
                        // The type designation string is taken straight from the scene object.
                        GUILayout.Label(_potPrefab.GetComponent<Script_Pot>().typeDesignation, GameData.current.styleWhiteLeftSmall);
                        GUILayout.EndVertical();
                        //Additive
                        GUILayout.BeginVertical();
                        // typeAdditive is the third column, after name and type designation.
                        GUILayout.Label(_potPrefab.GetComponent<Script_Pot>().typeAdditive, GameData.current.styleWhiteLeftSmall);
                        GUILayout.EndVertical();

                        GUILayout.EndHorizontal();
                        // A padding-sized gap separates the text row from the logo and
                        // product-link row.
                        GUILayout.Space(GameData.paddingSettingsWindow);
                        // This row holds the logo and the product-link button side by side; either
                        // one can be absent.
                        GUILayout.BeginHorizontal();

                        //Draw the Manufacturer Logo
                        if (_potPrefab.GetComponent<Script_Pot>().Logo != null)
                        {
                            // A vertical group is only opened when a logo exists, so without a
                            // logo this row has no empty column.
                            GUILayout.BeginVertical();
                            // The logo becomes a clickable link only when URL is not empty and
                            // linkLogo is true. In every other case it is a plain label of the
                            // same height.
                            if (_potPrefab.GetComponent<Script_Pot>().URL != string.Empty && _potPrefab.GetComponent<Script_Pot>().linkLogo)
                            {
                                // The logo button is half a button height tall and uses the shared
                                // style.
                                if (GUILayout.Button(_potPrefab.GetComponent<Script_Pot>().Logo, GameData.current.style, GUILayout.Height(GameData.buttonSmall / 2)))
                                {
                                    // Application.OpenURL hands the link to the operating system's
                                    // default handler; the game keeps running.
                                    Application.OpenURL(_potPrefab.GetComponent<Script_Pot>().URL);
                                }
                            }
                            else
                            {
                                // Same size and style as the button branch, so the logo looks the
                                // same whether or not it links anywhere.
                                GUILayout.Label(_potPrefab.GetComponent<Script_Pot>().Logo, GameData.current.style, GUILayout.Height(GameData.buttonSmall / 2));
                            }
                            GUILayout.EndVertical();
                        }
                        //ProductURL
                        if (_potPrefab.GetComponent<Script_Pot>().showToProductButton)
                        {
                            // The column is opened whenever showToProductButton is set, even if
                            // productURL is empty and no button gets drawn.
                            GUILayout.BeginVertical();
                            // The && conditions short-circuit, so GUILayout.Button is only called,
                            // and only takes layout space, when productURL is not empty. The
                            // button uses GUI_RoomScreen's informationButtonOff texture, not this
                            // component's own field of the same name.
                            if (_potPrefab.GetComponent<Script_Pot>().productURL != string.Empty && _potPrefab.GetComponent<Script_Pot>().showToProductButton && GUILayout.Button(GetComponent<GUI_RoomScreen>().informationButtonOff, GameData.current.style, GUILayout.Height(GameData.buttonSmall / 2)))
                            {
                                // Opens productURL, which is kept separate from the logo's URL.
                                Application.OpenURL(_potPrefab.GetComponent<Script_Pot>().productURL);
                            }
                            GUILayout.EndVertical();
                        }

                        // Closes the logo and link row opened at 665.
                        GUILayout.EndHorizontal();
                        GUILayout.Space(GameData.paddingSettingsWindow);
                        //Divider
                        GUILayout.BeginHorizontal();
                        // The closing divider matches the opening one, so the manufacturer block
                        // sits between two lines of equal width.
                        GUILayout.Label(GetComponent<GUI_ApartmentScreen>().dividerTexture, GameData.current.style, GUILayout.Height(GameData.paddingSettingsWindow), GUILayout.Width((potWidth / 3) * 2 - GameData.buttonSmall));
                        GUILayout.EndHorizontal();
                    }

                    // This gap appears whether or not the manufacturer block was drawn.
                    GUILayout.Space(GameData.paddingSettingsWindow);
                    //Description
                    switch (GameData.language)
                    {
                        case Language.EN:
                            GUILayout.BeginHorizontal();
                            // The description is drawn with the info skin's default label style,
                            // not with GameData's style.
                            GUILayout.Label(_potPrefab.GetComponent<Script_Pot>().description);
                            GUILayout.EndHorizontal();
                            break;
                        case Language.DE:
                            GUILayout.BeginHorizontal();
                            // German description from descriptionDE on the same scene object.
                            GUILayout.Label(_potPrefab.GetComponent<Script_Pot>().descriptionDE);
                            GUILayout.EndHorizontal();
                            break;

                    }
                    // Closes the text column from 628; this pairs with the BeginHorizontal at 624
                    // closed on the next line.
                    GUILayout.EndVertical();

                    // Closes the row holding the image and text columns.
                    GUILayout.EndHorizontal();

                }
                //Soil
                if (_pot.substrate.substrateName == string.Empty)
                {
                    // An empty substrateName is treated as a pot with no soil. This check runs
                    // even when the scene object was not found.
                    GUILayout.BeginHorizontal();
                    switch (GameData.language)
                    {
                        case Language.EN:
                            // Only this one line is shown for an empty pot; no substrate details
                            // are drawn.
                            GUILayout.Label("There is no soil in your pot!", GameData.current.style);
                            break;
                        case Language.DE:
                            GUILayout.Label("Du hast keine Erde im Topf!", GameData.current.style);
                            break;
                    }
                    GUILayout.EndHorizontal();
                }
                //Device
                if (_pot.potDevice != null && _pot.potDevice.deviceName != string.Empty)
                {
                    // The device section needs a potDevice whose deviceName is not empty; a device
                    // with an empty name counts as none.
                    GUILayout.Space(GameData.buttonSmall / 4);
                    // This row holds the one-line notice that an auto-pot device was found.
                    GUILayout.BeginHorizontal();
                    switch (GameData.language)
                    {
                        case Language.EN:
                            // The English notice is shown before the device is looked up in the
                            // scene.
                            GUILayout.Label("There is an auto-pot on the space. The following device was found:", GameData.current.style);
                            break;
                        case Language.DE:
                            GUILayout.Label("Auf dem Platz befindet sich ein Automatischer Topf. Das folgende Gerät wurde gefunden:", GameData.current.style);
                            break;
                    }
                    GUILayout.EndHorizontal();
                    //Find the Device Prefab by name
                    var _device = GameObject.Find(GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].pot.potDevice.deviceName);
                    // Two sources are combined: _device, the scene object found by name, supplies
                    // image, German name, manufacturer data and descriptions, and _device2, the
                    // saved record, supplies name, power and settings. The stats row below reads
                    // only _device2 but is drawn only when the scene object exists.
                    Device _device2 = GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].pot.potDevice;

                    // If no scene object has the device's name, everything down to the stats row
                    // is skipped, but the timer section after it can still appear.
                    if (_device != null)
                    {
                        // A quarter-button gap follows the notice above.
                        GUILayout.Space(GameData.buttonSmall / 4);
                        //Device
                        float deviceWidth = Screen.width - 2 * GameData.buttonSmall;
                        GUILayout.BeginHorizontal();
                        GUILayout.BeginVertical(GUILayout.Width(deviceWidth / 4));
                        // deviceWidth uses the same formula as potWidth, so the device image is
                        // the same size as the pot image.
                        GUILayout.Label(_device.GetComponent<Script_Device>().deviceImage, GUILayout.Width(deviceWidth / 4), GUILayout.Height(deviceWidth / 4));
                        GUILayout.EndVertical();
                        // The text column takes the three quarters of deviceWidth left after the
                        // image.
                        GUILayout.BeginVertical(GUILayout.Width(deviceWidth - deviceWidth / 4));
                        switch (GameData.language)
                        {
                            case Language.EN:
                                // Power is printed with two decimals, so 150 shows as "150.00 W".
                                GUILayout.Label(_device2.deviceName + " " + _device2.devicePower.ToString("0.00") + " W", GameData.current.style);
                                break;
                            case Language.DE:
                                // The German name comes from the scene object's nameDE; the power
                                // still comes from the saved record.
                                GUILayout.Label(_device.GetComponent<Script_Device>().nameDE + " " + _device2.devicePower.ToString("0.00") + " W", GameData.current.style);
                                break;
                        }
                        //Device Manufacturer Logo etc
                        if (_device.GetComponent<Script_Device>().deviceManufacturer != DeviceManufacturer.none)
                        {
                            // Same manufacturer layout as the pot block, but sized from
                            // deviceWidth and filled from Script_Device.
                            GUILayout.Space(GameData.buttonSmall / 4);
                            //Divider
                            GUILayout.BeginHorizontal();
                            // Divider width is (deviceWidth / 3) × 2 less one button.
                            GUILayout.Label(GetComponent<GUI_ApartmentScreen>().dividerTexture, GameData.current.style, GUILayout.Height(GameData.paddingSettingsWindow), GUILayout.Width((deviceWidth / 3) * 2 - GameData.buttonSmall));
                            GUILayout.EndHorizontal();
                            GUILayout.BeginHorizontal();
                            //Name                        
                            GUILayout.BeginVertical();
                            // Same three-column layout as for the pot: name, type designation and
                            // additive.
                            GUILayout.Label(_device.GetComponent<Script_Device>().deviceManufacturerName, GameData.current.styleWhiteLeftSmall);
                            GUILayout.EndVertical();
                            //Type
                            GUILayout.BeginVertical();
                            GUILayout.Label(_device.GetComponent<Script_Device>().typeDesignation, GameData.current.styleWhiteLeftSmall);
                            GUILayout.EndVertical();
                            //Additive
                            GUILayout.BeginVertical();
                            GUILayout.Label(_device.GetComponent<Script_Device>().typeAdditive, GameData.current.styleWhiteLeftSmall);
                            GUILayout.EndVertical();

                            GUILayout.EndHorizontal();
                            GUILayout.Space(GameData.paddingSettingsWindow);
                            GUILayout.BeginHorizontal();

                            //Draw the Manufacturer Logo
                            if (_device.GetComponent<Script_Device>().Logo != null)
                            {
                                GUILayout.BeginVertical();
                                // The device logo links only when URL is not empty and linkLogo is
                                // set, as for the pot.
                                if (_device.GetComponent<Script_Device>().URL != string.Empty && _device.GetComponent<Script_Device>().linkLogo)
                                {
                                    // Clicking the logo opens the device's URL.
                                    if (GUILayout.Button(_device.GetComponent<Script_Device>().Logo, GameData.current.style, GUILayout.Height(GameData.buttonSmall / 2)))
                                    {
                                        Application.OpenURL(_device.GetComponent<Script_Device>().URL);
                                    }
                                }
                                else
                                {
                                    // Plain logo label when it does not link, same height as the
                                    // button form.
                                    GUILayout.Label(_device.GetComponent<Script_Device>().Logo, GameData.current.style, GUILayout.Height(GameData.buttonSmall / 2));
                                }
                                GUILayout.EndVertical();
                            }
                            //ProductURL
                            if (_device.GetComponent<Script_Device>().showToProductButton)
                            {
                                GUILayout.BeginVertical();
                                // As for the pot, the link button is only laid out when productURL
                                // is not empty, because of the short-circuit.
                                if (_device.GetComponent<Script_Device>().productURL != string.Empty && _device.GetComponent<Script_Device>().showToProductButton && GUILayout.Button(GetComponent<GUI_RoomScreen>().informationButtonOff, GameData.current.style, GUILayout.Height(GameData.buttonSmall / 2)))
                                {
                                    Application.OpenURL(_device.GetComponent<Script_Device>().productURL);
                                }
                                GUILayout.EndVertical();
                            }

                            GUILayout.EndHorizontal();
                            GUILayout.Space(GameData.paddingSettingsWindow);
                            //Divider
                            GUILayout.BeginHorizontal();
                            GUILayout.Label(GetComponent<GUI_ApartmentScreen>().dividerTexture, GameData.current.style, GUILayout.Height(GameData.paddingSettingsWindow), GUILayout.Width((deviceWidth / 3) * 2 - GameData.buttonSmall));
                            GUILayout.EndHorizontal();
                        }

                        // The gap and the description come after the optional manufacturer block.
                        GUILayout.Space(GameData.paddingSettingsWindow);
                        //Description
                        switch (GameData.language)
                        {
                            case Language.EN:
                                GUILayout.BeginHorizontal();
                                // English description from the scene object.
                                GUILayout.Label(_device.GetComponent<Script_Device>().description);
                                GUILayout.EndHorizontal();
                                break;
                            case Language.DE:
                                GUILayout.BeginHorizontal();
                                GUILayout.Label(_device.GetComponent<Script_Device>().descriptionDE);
                                GUILayout.EndHorizontal();
                                break;
                        }

                        // Closes the device text column opened at 767.
                        GUILayout.EndVertical();

                        // Closes the device image and text row.
                        GUILayout.EndHorizontal();
                        // Half a button of space before the stats row.
                        GUILayout.Space(GameData.buttonSmall / 2);

                        // One row of icon and value pairs, chosen by the saved deviceType. Types
                        // not listed below leave this row empty.
                        GUILayout.BeginHorizontal();
                        //Lights
                        switch (_device2.deviceType)
                        {
                            // For a fan each pair appears only when its value is above 0. The
                            // humidifying pair reads humidifierSettings even though the device is
                            // a fan.
                            case DeviceType.fan:
                                //Wind
                                if (_device2.fanSettings.windIntensity > 0)
                                {
                                    // Each icon sits in a fixed square of one button size.
                                    GUILayout.BeginVertical(GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall));
                                    GUILayout.Label(windImage, GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall));
                                    GUILayout.EndVertical();
                                    GUILayout.BeginVertical();
                                    // Wind is shown with two decimals, so a windIntensity of 3.456
                                    // reads "3.46 mph".
                                    GUILayout.Label(_device2.fanSettings.windIntensity.ToString("0.00") + " mph", GUILayout.Width(GameData.buttonSmall * 2));
                                    GUILayout.EndVertical();
                                }
                                //Cooling
                                if (_device2.fanSettings.coolingEffectTempRoomspace > 0)
                                {
                                    // The cooling pair appears only when
                                    // coolingEffectTempRoomspace is above 0.
                                    GUILayout.BeginVertical(GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall));
                                    GUILayout.Label(coolingImage, GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall));
                                    GUILayout.EndVertical();
                                    GUILayout.BeginVertical();
                                    // The cooling value is printed with two decimals and "°C".
                                    GUILayout.Label(_device2.fanSettings.coolingEffectTempRoomspace.ToString("0.00") + " °C");
                                    GUILayout.EndVertical();
                                }
                                //Humidifying
                                if (_device2.humidifierSettings.floatingWaterIntensityRoomspace > 0)
                                {
                                    // The humidifying pair appears only when
                                    // floatingWaterIntensityRoomspace is above 0.
                                    GUILayout.BeginVertical(GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall));
                                    GUILayout.Label(humidifiingImage, GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall));
                                    GUILayout.EndVertical();
                                    GUILayout.BeginVertical();
                                    // Format "0" rounds the humidifier output to whole ml/h.
                                    GUILayout.Label(_device2.humidifierSettings.floatingWaterIntensityRoomspace.ToString("0") + " ml/h");
                                    GUILayout.EndVertical();
                                }
                                break;
                            // A lamp always shows all four pairs: type, intensity, radius and
                            // heat, even when a value is 0.
                            case DeviceType.lamp:
                                //LightType
                                GUILayout.BeginVertical(GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall));
                                // Light type icon followed by the type's name.
                                GUILayout.Label(lightTypeImage, GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall));
                                GUILayout.EndVertical();
                                GUILayout.BeginVertical();
                                switch (GameData.language)
                                {
                                    case Language.EN:
                                        // English shows the light type's enum name as it stands.
                                        GUILayout.Label(_device2.lightSettings.lightType.ToString());
                                        break;
                                    case Language.DE:
                                        // As with the substrate, casting to LightTypeDE picks the
                                        // German enum member with the same underlying value.
                                        GUILayout.Label(((LightTypeDE)_device2.lightSettings.lightType).ToString());
                                        break;
                                }
                                GUILayout.EndVertical();
                                //Intensity
                                GUILayout.BeginVertical(GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall));
                                GUILayout.Label(lightIntensityImage, GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall));
                                GUILayout.EndVertical();
                                GUILayout.BeginVertical();
                                // Intensity is printed with no decimals and the unit "lm".
                                GUILayout.Label(_device2.lightSettings.lightIntensity.ToString("0") + " lm");
                                GUILayout.EndVertical();
                                //Flash
                                GUILayout.BeginVertical(GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall));
                                GUILayout.Label(lightAngleImage, GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall));
                                GUILayout.EndVertical();
                                GUILayout.BeginVertical();
                                // The radius is printed with no decimals and no unit.
                                GUILayout.Label(_device2.lightSettings.lightRadius.ToString("0"));
                                GUILayout.EndVertical();
                                //Heat
                                GUILayout.BeginVertical(GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall));
                                GUILayout.Label(heatingImage, GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall));
                                GUILayout.EndVertical();
                                GUILayout.BeginVertical();
                                // The heat value is printed with two decimals and "°C".
                                GUILayout.Label(_device2.lightSettings.heatToRoom.ToString("0.00") + " °C");
                                GUILayout.EndVertical();
                                break;
                            // A humidifier shows both pairs without any above-zero check.
                            case DeviceType.humidifier:
                                //Waterstock
                                GUILayout.BeginVertical(GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall));
                                // Water stock icon, followed by the maximum stock.
                                GUILayout.Label(waterStockImage, GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall));
                                GUILayout.EndVertical();
                                GUILayout.BeginVertical();
                                // The humidifier's maximum stock uses two decimals, for example
                                // "4.00 l".
                                GUILayout.Label(_device2.waterSupply.maximalWaterStock.ToString("0.00") + " l");
                                GUILayout.EndVertical();
                                //Watering
                                GUILayout.BeginVertical(GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall));
                                GUILayout.Label(waterIntensityImage, GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall));
                                GUILayout.EndVertical();
                                GUILayout.BeginVertical();
                                // The humidifier output is read from humidifierSettings, as in the
                                // fan case.
                                GUILayout.Label(_device2.humidifierSettings.floatingWaterIntensityRoomspace.ToString("0") + " ml/h");
                                GUILayout.EndVertical();
                                break;
                            // Irrigation shows the same two icons as the humidifier, but reads its
                            // flow from irrigationSettings.
                            case DeviceType.irrigation:
                                //Waterstock
                                GUILayout.BeginVertical(GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall));
                                GUILayout.Label(waterStockImage, GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall));
                                GUILayout.EndVertical();
                                GUILayout.BeginVertical();
                                // Irrigation stock uses format "0", so 2.4 shows as "2 l", while a
                                // humidifier would show "2.40 l".
                                GUILayout.Label(_device2.waterSupply.maximalWaterStock.ToString("0") + " l");
                                GUILayout.EndVertical();
                                //Watering
                                GUILayout.BeginVertical(GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall));
                                GUILayout.Label(waterIntensityImage, GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall));
                                GUILayout.EndVertical();
                                GUILayout.BeginVertical();
                                // Shows WaterIntensity, the flow value that the intensity buttons
                                // on the control layer scale.
                                GUILayout.Label(_device2.irrigationSettings.WaterIntensity.ToString("0") + " ml/h");
                                GUILayout.EndVertical();
                                break;
                        }
                        // Closes the stats row opened at 860.
                        GUILayout.EndHorizontal();
                    }

                    //Timer for Pot
                    if (_device2.Timer != null)
                    {
                        //Get Device Prefab
                        GameObject _devicePrefab = null;

                        // The timer's scene object is found by scanning every object tagged
                        // "Timer" and matching name, type and maxPower against the saved timer.
                        // The loop has no break, so when several objects match, the last one
                        // returned wins. The scan repeats on every GUI event while the panel is
                        // open.
                        foreach (var _spanwedDevice in GameObject.FindGameObjectsWithTag("Timer"))
                        {
                            // The three fields are compared exactly, so a timer with the same name
                            // but a different maxPower is not matched.
                            if (_spanwedDevice.GetComponent<Script_Timer>().timer.deviceName == _device2.Timer.deviceName && _spanwedDevice.GetComponent<Script_Timer>().timer.deviceType == _device2.Timer.deviceType && _spanwedDevice.GetComponent<Script_Timer>().timer.maxPower == _device2.Timer.maxPower)
                            {
                                // Overwritten by each later match, so only the last match in the
                                // array is kept.
                                _devicePrefab = _spanwedDevice;
                            }
                        }

                        //Get Device from Player Data
                        Device_Timer _device2Pot = _device2.Timer;
                        // The header is drawn whether or not a matching scene object was found.
                        GUILayout.Space(GameData.buttonSmall / 2);
                        GUILayout.BeginHorizontal();
                        // Only English and German text is provided for the header.
                        switch (GameData.language)
                        {
                            case Language.EN:
                                GUILayout.Label("Your Device has a Timer!");
                                break;
                            case Language.DE:
                                GUILayout.Label("Dein Gerät hat einen Timer!");
                                break;
                        }
                        GUILayout.EndHorizontal();
                        GUILayout.Space(GameData.buttonSmall / 2);

                        // The image, name, manufacturer and description of the timer need a scene
                        // object; without one only the header appears.
                        if (_devicePrefab != null)
                        {
                            //Device
                            float deviceWidthPot = Screen.width - 2 * GameData.paddingSettingsWindow;
                            // Unlike the pot and device blocks, the timer width subtracts two
                            // paddings instead of two buttons, and the image is not wrapped in its
                            // own vertical column.
                            GUILayout.BeginHorizontal();
                            // The timer image takes a quarter of deviceWidthPot in both width and
                            // height.
                            GUILayout.Label(_devicePrefab.GetComponent<Script_Timer>().deviceImage, GUILayout.Width(deviceWidthPot / 4), GUILayout.Height(deviceWidthPot / 4));
                            // The text column takes the remaining three quarters.
                            GUILayout.BeginVertical(GUILayout.Width(deviceWidthPot - deviceWidthPot / 4));
                            switch (GameData.language)
                            {
                                case Language.EN:
                                    // maxPower is concatenated without a format string and without
                                    // a space before "W".
                                    GUILayout.Label(_device2Pot.deviceName + " " + _device2Pot.maxPower + "W", GameData.current.style);
                                    break;
                                case Language.DE:
                                    // German timer name from the scene object's nameDE.
                                    GUILayout.Label(_devicePrefab.GetComponent<Script_Timer>().nameDE + " " + _device2Pot.maxPower + "W", GameData.current.style);
                                    break;
                            }
                            //Device Manufacturer Logo etc
                            if (_devicePrefab.GetComponent<Script_Timer>().deviceManufacturer != DeviceManufacturer.none)
                            {
                                // Same manufacturer layout as above, filled from Script_Timer.
                                GUILayout.Space(GameData.buttonSmall / 4);
                                //Divider
                                GUILayout.BeginHorizontal();
                                // Divider width is (deviceWidthPot / 3) × 2 less one button.
                                GUILayout.Label(GetComponent<GUI_ApartmentScreen>().dividerTexture, GameData.current.style, GUILayout.Height(GameData.paddingSettingsWindow), GUILayout.Width((deviceWidthPot / 3) * 2 - GameData.buttonSmall));
                                GUILayout.EndHorizontal();
                                GUILayout.BeginHorizontal();
                                //Name                        
                                GUILayout.BeginVertical();
                                GUILayout.Label(_devicePrefab.GetComponent<Script_Timer>().deviceManufacturerName, GameData.current.styleWhiteLeftSmall);
                                GUILayout.EndVertical();
                                //Type
                                GUILayout.BeginVertical();
                                GUILayout.Label(_devicePrefab.GetComponent<Script_Timer>().typeDesignation, GameData.current.styleWhiteLeftSmall);
                                GUILayout.EndVertical();
                                //Additive
                                GUILayout.BeginVertical();
                                GUILayout.Label(_devicePrefab.GetComponent<Script_Timer>().typeAdditive, GameData.current.styleWhiteLeftSmall);
                                GUILayout.EndVertical();

                                GUILayout.EndHorizontal();
                                GUILayout.Space(GameData.paddingSettingsWindow);
                                GUILayout.BeginHorizontal();

                                //Draw the Manufacturer Logo
                                if (_devicePrefab.GetComponent<Script_Timer>().Logo != null)
                                {
                                    GUILayout.BeginVertical();
                                    // As before, the logo links only with a non-empty URL and
                                    // linkLogo set.
                                    if (_devicePrefab.GetComponent<Script_Timer>().URL != string.Empty && _devicePrefab.GetComponent<Script_Timer>().linkLogo)
                                    {
                                        if (GUILayout.Button(_devicePrefab.GetComponent<Script_Timer>().Logo, GameData.current.style, GUILayout.Height(GameData.buttonSmall / 2)))
                                        {
                                            Application.OpenURL(_devicePrefab.GetComponent<Script_Timer>().URL);
                                        }
                                    }
                                    else
                                    {
                                        GUILayout.Label(_devicePrefab.GetComponent<Script_Timer>().Logo, GameData.current.style, GUILayout.Height(GameData.buttonSmall / 2));
                                    }
                                    GUILayout.EndVertical();
                                }
                                //ProductURL
                                if (_devicePrefab.GetComponent<Script_Timer>().showToProductButton)
                                {
                                    GUILayout.BeginVertical();
                                    // The product button is laid out only when productURL is not
                                    // empty.
                                    if (_devicePrefab.GetComponent<Script_Timer>().productURL != string.Empty && _devicePrefab.GetComponent<Script_Timer>().showToProductButton && GUILayout.Button(GetComponent<GUI_RoomScreen>().informationButtonOff, GameData.current.style, GUILayout.Height(GameData.buttonSmall / 2)))
                                    {
                                        Application.OpenURL(_devicePrefab.GetComponent<Script_Timer>().productURL);
                                    }
                                    GUILayout.EndVertical();
                                }

                                GUILayout.EndHorizontal();
                                GUILayout.Space(GameData.paddingSettingsWindow);
                                //Divider
                                GUILayout.BeginHorizontal();
                                GUILayout.Label(GetComponent<GUI_ApartmentScreen>().dividerTexture, GameData.current.style, GUILayout.Height(GameData.paddingSettingsWindow), GUILayout.Width((deviceWidthPot / 3) * 2 - GameData.buttonSmall));
                                GUILayout.EndHorizontal();
                            }

                            // Gap before the timer description.
                            GUILayout.Space(GameData.paddingSettingsWindow);
                            //Description
                            switch (GameData.language)
                            {
                                case Language.EN:
                                    GUILayout.BeginHorizontal();
                                    GUILayout.Label(_devicePrefab.GetComponent<Script_Timer>().description);
                                    GUILayout.EndHorizontal();
                                    break;
                                case Language.DE:
                                    GUILayout.BeginHorizontal();
                                    GUILayout.Label(_devicePrefab.GetComponent<Script_Timer>().descriptionDE);
                                    GUILayout.EndHorizontal();
                                    break;
                            }

                            // Closes the timer text column opened at 1006.
                            GUILayout.EndVertical();
                            GUILayout.EndHorizontal();
                        }
                    }
                }

            }
            else
            {
                // Shown when the current space's pot is null, in place of every pot, device and
                // timer section.
                GUILayout.BeginHorizontal();
                switch (GameData.language)
                {
                    case Language.EN:
                        GUILayout.Label("There is no Pot here.", GameData.current.style);
                        break;
                    case Language.DE:
                        GUILayout.Label("Dort ist kein Topf.", GameData.current.style);
                        break;
                }
                GUILayout.EndHorizontal();
            }
            // Final half-button gap at the bottom of the scroll content.
            GUILayout.Space(GameData.buttonSmall / 2);

            //End of Information View
            GUILayout.EndScrollView();
            // EndScrollView and EndArea close what was opened at 593 and 592. The pairs must stay
            // balanced on every path through the panel.
            GUILayout.EndArea();
        }
        //Informations is Off
        else
        {
            // The control layer always starts with the main skin, even if the panel had switched
            // to the info skin on an earlier call.
            GUI.skin = mySkin;

            //Button Row
            if (!windowIsOpen)
            {
                // The pot is read from the same nested path as in the panel, indexed by the
                // current apartment, room and space numbers.
                Pot _pot = GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].pot;
                // The pot controls appear only when this space has a pot and the pot's
                // roomSpaceNumberPlacing equals the current space index; otherwise only navigation
                // and the top and side buttons are drawn.
                if (_pot != null && _pot.roomSpaceNumberPlacing == GameData.current.actualRoomSpaceNumber)
                {
                    // The row is a GUILayout area at the top left, two sizes tall, holding the
                    // remove button and the pot name.
                    GUILayout.BeginArea(new Rect(2 * GameData.paddingSettingsWindow, GameData.buttonSmall * 1.5f, size1 * 2, GameData.buttonSmall + GameData.paddingSettingsWindow));
                    GUILayout.BeginHorizontal();
                    GUILayout.BeginVertical();

                    // The pot can only go back to the inventory while it has no device, that is
                    // potDevice is null or its deviceType is none; a device has to be removed
                    // first.
                    if (_pot.potDevice == null || _pot.potDevice.deviceType == DeviceType.none)
                    {
                        // The remove button is one button size square.
                        if (GUILayout.Button(backToInvOff, GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall)))
                        {
                            // An empty space removes the pot at once. If a plant is present, only
                            // additionalQuestion is set and the confirmation dialog below does the
                            // removal.
                            if (GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].plant == null)
                            {
                                // KillThePot returns true on success; the message and sound depend
                                // on that result.
                                if (DeviceManager.KillThePot(_pot, true))
                                {
                                    // Effect index 3 on success, index 2 on failure.
                                    GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(3);
                                    switch (GameData.language)
                                    {
                                        case Language.EN:
                                            GameData.messageText = "Pot is back inside your inventory.";

                                            break;
                                        case Language.DE:
                                            GameData.messageText = "Der Topf ist wieder im Inventar.";

                                            break;
                                    }
                                    // The shared message flag is raised with the text chosen
                                    // above. While it is set and displayMessages is on, the side
                                    // buttons and counters below are hidden.
                                    GameData.current.isMessage = true;
                                }
                                else
                                {
                                    // The failure path sets a fixed error text in both languages.
                                    GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(2);
                                    switch (GameData.language)
                                    {
                                        case Language.EN:
                                            GameData.messageText = "Error in functionality!";

                                            break;
                                        case Language.DE:
                                            GameData.messageText = "Fehler in der Funktionalität.";

                                            break;
                                    }
                                    GameData.current.isMessage = true;
                                }
                            }
                            else
                            {
                                // The dialog is drawn on the following OnGUI calls for as long as
                                // this flag stays true.
                                additionalQuestion = true;
                            }
                        }
                    }

                    // Closes the column holding the remove button; the pot name gets the next
                    // column.
                    GUILayout.EndVertical();
                    GUILayout.BeginVertical();
                    // The pot name is shown whether or not the remove button was drawn.
                    GUILayout.Label(_pot.potName, GameData.current.styleTimer);
                    GUILayout.EndVertical();
                    GUILayout.EndHorizontal();

                    // Closes the area from 1132; the dialog and device controls below use their
                    // own areas.
                    GUILayout.EndArea();

                    //Additional Question
                    if (additionalQuestion)
                    {
                        // The dialog uses the info skin and the main skin is restored at its end,
                        // so nothing after it inherits the info skin.
                        GUI.skin = myInfoSkin;

                        // Half the screen width and a third of its height; on 1920 × 1080 this is
                        // 960 × 360.
                        float windowWidth2 = Screen.width / 2f;
                        float windowHeight2 = Screen.height / 3f;
                        // Screen.width / 2 uses integer division, then half the window width is
                        // taken off to center it: 960 - 480 = 480.
                        float posX2 = Screen.width / 2 - windowWidth2 / 2;
                        // Centered the same way vertically: 540 - 180 = 360 on a 1080-pixel
                        // screen.
                        float posY2 = Screen.height / 2 - windowHeight2 / 2;

                        // The dialog is drawn over the control layer, and buttons drawn earlier in
                        // the call can still take clicks.
                        Rect _windowPlayerChoice = new Rect(posX2, posY2, windowWidth2, windowHeight2);

                        // The dialog's own GUILayout area, closed again at the end of the dialog.
                        GUILayout.BeginArea(_windowPlayerChoice);
                        GUILayout.BeginHorizontal();

                        switch (GameData.language)
                        {
                            case Language.EN:
                                // The warning text uses the purchase style from GameData.
                                GUILayout.Label("Are you sure? This is going to kill the Plant in the Pot!", GameData.current.stylePurchase);
                                break;
                            case Language.DE:
                                GUILayout.Label("Bist du dir sicher? Deine Pflanze wird dabei zerstört!", GameData.current.stylePurchase);
                                break;
                        }

                        GUILayout.EndHorizontal();

                        GUILayout.BeginHorizontal();

                        GUILayout.BeginVertical();

                        // The confirm button repeats the same removal and messages as the direct
                        // path, then closes the dialog.
                        if (GUILayout.Button(buttonDaumenHoch, GameData.current.style, GUILayout.Height(GameData.buttonSmall * 2)))
                        {
                            // The pot is removed here even though a plant was found on the space.
                            if (DeviceManager.KillThePot(_pot, true))
                            {
                                GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(3);
                                switch (GameData.language)
                                {
                                    case Language.EN:
                                        GameData.messageText = "Pot is back to inventory.";

                                        break;
                                    case Language.DE:
                                        GameData.messageText = "Der Topf ist wieder im Inventar.";

                                        break;
                                }
                                GameData.current.isMessage = true;
                            }
                            else
                            {
                                GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(2);
                                switch (GameData.language)
                                {
                                    case Language.EN:
                                        GameData.messageText = "Error in functionality!";

                                        break;
                                    case Language.DE:
                                        GameData.messageText = "Fehler in der Funktionalität.";

                                        break;
                                }
                                GameData.current.isMessage = true;
                            }

                            // The question is cleared after either result, so a failed removal
                            // does not leave the dialog open.
                            additionalQuestion = false;
                        }
                        GUILayout.EndVertical();
                        GUILayout.BeginVertical();

                        // Declining only closes the dialog and plays effect index 3; nothing is
                        // removed.
                        if (GUILayout.Button(buttonDaumenRunter, GameData.current.style, GUILayout.Height(GameData.buttonSmall * 2)))
                        {
                            GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(3);
                            // With the flag cleared, the dialog is no longer drawn from the next
                            // OnGUI call on.
                            additionalQuestion = false;
                        }

                        GUILayout.EndVertical();

                        GUILayout.EndHorizontal();

                        GUILayout.EndArea();

                        // Restores the main skin, so everything drawn after the dialog uses mySkin
                        // again.
                        GUI.skin = mySkin;
                    }

                    // Device controls exist only for autoIrrigatedPot pots. Other pot types show
                    // just the remove row.
                    if (_pot.potType == PotType.autoIrrigatedPot)
                    {
                        // With an installed device the switch, timer, uninstall and refill
                        // controls are drawn; without one only the irrigation install button
                        // appears.
                        if (_pot.potDevice != null && _pot.potDevice.deviceType != DeviceType.none)
                        {
                            //Device Name - Water stock
                            GUILayout.BeginArea(new Rect(1.5f * GameData.buttonSmall, 2 * GameData.buttonSmall, size1 * 2, GameData.buttonSmall / 2));
                            GUILayout.BeginHorizontal();
                            // Finds the device's scene object by tag. The tag is the deviceType
                            // name passed through UppercaseFirst, and the object must match both
                            // deviceName and deviceRoomSpace. The first match ends the loop. The
                            // result is only read in the German branch below.
                            GameObject ppDevice1 = null;
                            // FindGameObjectsWithTag runs on every GUI event while this row is
                            // drawn.
                            foreach (var item in GameObject.FindGameObjectsWithTag(_pot.potDevice.deviceType.ToString().UppercaseFirst()))
                            {
                                // Matching deviceRoomSpace as well tells apart two devices of the
                                // same name on different spaces.
                                if (item.GetComponent<Script_Device>().device.deviceName == _pot.potDevice.deviceName && item.GetComponent<Script_Device>().device.deviceRoomSpace == _pot.potDevice.deviceRoomSpace)
                                {
                                    ppDevice1 = item;
                                    // Stops at the first match, unlike the timer search in the
                                    // information panel, which keeps the last one.
                                    break;
                                }
                            }

                            // Only English and German draw the device label.
                            switch (GameData.language)
                            {
                                case Language.EN:
                                    // The water amounts are appended only when the device has a
                                    // positive maximum stock and GUI_RoomScreen's activeLiterWater
                                    // is on. Three decimals are used, so 0.5 of 2 reads
                                    // "0.500l/2.000l".
                                    if (_pot.potDevice.waterSupply.maximalWaterStock > 0 && GetComponent<GUI_RoomScreen>().activeLiterWater)
                                        GUILayout.Label(_pot.potDevice.deviceName + " " + _pot.potDevice.waterSupply.actualWaterStock.ToString("0.000") + "l/" + _pot.potDevice.waterSupply.maximalWaterStock.ToString("0.000") + "l", GameData.current.styleTimer);
                                    else
                                        GUILayout.Label(_pot.potDevice.deviceName, GameData.current.styleTimer);
                                    break;
                                case Language.DE:
                                    // The German label takes nameDE from the scene object found
                                    // above instead of the saved deviceName.
                                    if (_pot.potDevice.waterSupply.maximalWaterStock > 0 && GetComponent<GUI_RoomScreen>().activeLiterWater)
                                        GUILayout.Label(ppDevice1.GetComponent<Script_Device>().nameDE + " " + _pot.potDevice.waterSupply.actualWaterStock.ToString("0.000") + "l/" + _pot.potDevice.waterSupply.maximalWaterStock.ToString("0.000") + "l", GameData.current.styleTimer);
                                    else
                                        GUILayout.Label(ppDevice1.GetComponent<Script_Device>().nameDE, GameData.current.styleTimer);
                                    break;
                            }
                            // Closes the label row and its area.
                            GUILayout.EndHorizontal();
                            GUILayout.EndArea();


                            //Plus Minus for Irrigation
                            float _buttonCount = 1f;
                            //Flow Rate for irrigation
                            switch (_pot.potDevice.deviceType)
                            {
                                // _buttonCount, which starts at 1, tracks how far down the next
                                // area starts. The intensity row adds 1 and the flow row adds 0.5.
                                // With both rows, 2.5 moves the area at 1380 to buttonSmall + 2.5
                                // × buttonSmall - padding, for example 60 + 150 - 10 = 200.
                                case DeviceType.irrigation:
                                    // The irrigation area starts 2.5 buttons down and to the right
                                    // of the device label.
                                    GUILayout.BeginArea(new Rect(2 * GameData.paddingSettingsWindow + 1f * GameData.buttonSmall + GameData.buttonSmall / 2, 2.5f * GameData.buttonSmall, size1 + 2 * GameData.paddingSettingsWindow, 2 * GameData.buttonSmall + 2 * GameData.paddingSettingsWindow));
                                    // The intensity row appears only when the device has intensity
                                    // steps, that is intensity above 0.
                                    if (_pot.potDevice.intensity > 0)
                                    {
                                        // Pushes the timer and switch area down by one button
                                        // height to make room for this row.
                                        _buttonCount++;
                                        GUILayout.BeginHorizontal();
                                        GUILayout.BeginVertical(GUILayout.Width(size1 / 6));
                                        // The minus button lowers currentIntensity by one, but
                                        // never below 0.
                                        if (GUILayout.Button(timersMinusButton, GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall)))
                                        {
                                            // The lowest allowed step is 0, checked before
                                            // decrementing.
                                            if (_pot.potDevice.currentIntensity - 1 >= 0)
                                            {
                                                // The step changes only inside the bounds; the flow
                                                // rate is recomputed right after it.
                                                _pot.potDevice.currentIntensity--;
                                                // The flow rate is recomputed as WaterIntensity
                                                // times the quotient of currentIntensity and
                                                // intensity, so it moves with each step.
                                                _pot.potDevice.irrigationSettings.currentFlowRate = (_pot.potDevice.irrigationSettings.WaterIntensity) * (_pot.potDevice.currentIntensity / _pot.potDevice.intensity);
                                            }
                                            else
                                            {
                                                // At the lower bound only the text "MIN" is shown,
                                                // with no language switch.
                                                GameData.messageText = "MIN";
                                                GameData.current.isMessage = true;
                                            }
                                        }
                                        GUILayout.EndVertical();
                                        GUILayout.BeginVertical(GUILayout.Width(size1 / 4));
                                        // The current step is shown with no decimals between the
                                        // two buttons.
                                        GUILayout.Label(_pot.potDevice.currentIntensity.ToString("0"), GameData.current.style, GUILayout.Width(size1 / 2), GUILayout.Height(GameData.buttonSmall));
                                        GUILayout.EndVertical();
                                        GUILayout.BeginVertical(GUILayout.Width(size1 / 6));
                                        // The plus button raises the step by one, up to intensity
                                        // at most.
                                        if (GUILayout.Button(timerPlusButton, GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall)))
                                        {
                                            // The highest allowed step is intensity itself,
                                            // checked before incrementing.
                                            if (_pot.potDevice.currentIntensity + 1 <= _pot.potDevice.intensity)
                                            {
                                                _pot.potDevice.currentIntensity++;
                                                // Same flow formula as the minus path, so both
                                                // directions use the same calculation.
                                                _pot.potDevice.irrigationSettings.currentFlowRate = (_pot.potDevice.irrigationSettings.WaterIntensity) * (_pot.potDevice.currentIntensity / _pot.potDevice.intensity);
                                            }
                                            else
                                            {
                                                // At the upper bound only "MAX" is shown, again with
                                                // no language switch.
                                                GameData.messageText = "MAX";
                                                GameData.current.isMessage = true;
                                            }
                                        }
                                        GUILayout.EndVertical();
                                        GUILayout.EndHorizontal();

                                        GUILayout.Space(GameData.paddingSettingsWindow);
                                    }

                                    //Flow Rate for irrigation
                                    if (_pot.potDevice.irrigationSettings.WaterIntensity > 0)
                                    {
                                        // The flow row adds half a button height to the offset
                                        // used by the next area.
                                        _buttonCount += 0.5f;
                                        GUILayout.BeginHorizontal();
                                        GUILayout.BeginVertical(GUILayout.Width(GameData.buttonSmall));
                                        // The water icon is drawn at half button size.
                                        GUILayout.Label(waterTextureButtonOff, GUILayout.Width(GameData.buttonSmall / 2), GUILayout.Height(GameData.buttonSmall / 2));
                                        GUILayout.EndVertical();
                                        GUILayout.BeginVertical(GUILayout.Width(size1 - GameData.buttonSmall / 2), GUILayout.Height(GameData.buttonSmall / 2));
                                        // currentFlowRate is shown rounded to whole ml/h.
                                        GUILayout.Label(_pot.potDevice.irrigationSettings.currentFlowRate.ToString("0") + " ml/h", GameData.current.styleTimer, GUILayout.Width(size1 - GameData.buttonSmall / 2), GUILayout.Height(GameData.buttonSmall / 2));
                                        GUILayout.EndVertical();
                                        GUILayout.EndHorizontal();
                                        GUILayout.Space(GameData.paddingSettingsWindow);
                                    }

                                    // Closes the irrigation area. For other device types it is
                                    // never opened, and _buttonCount stays at 1.
                                    GUILayout.EndArea();
                                    break;
                            }

                            // GUI.Button and GUI.Label calls inside a GUILayout area are placed
                            // relative to the area's top-left, so the fixed Rects below are
                            // offsets from this rectangle, three size1 wide and half the screen
                            // tall. Each branch closes the area itself.
                            GUILayout.BeginArea(new Rect(GameData.paddingSettingsWindow, 1 * GameData.buttonSmall + _buttonCount * GameData.buttonSmall - GameData.paddingSettingsWindow, size1 * 3, Screen.height / 2));
                            GUILayout.BeginHorizontal();

                            // Timer controls replace the plain switch only when the device has a
                            // Timer of deviceType timer and a devicePower above 0. Every other
                            // device gets the plain switch branch.
                            if (_pot.potDevice.Timer != null && _pot.potDevice.devicePower > 0 && _pot.potDevice.Timer.deviceType == DeviceType.timer)
                            {
                                //Switch on/off the pot device
                                if (GUI.Button(new Rect(GameData.paddingSettingsWindow, GameData.paddingSettingsWindow + GameData.buttonSmall, GameData.buttonSmall, GameData.buttonSmall), switchOnOffDeviceButtonOff))
                                {
                                    // A negative maximalWaterStock stands for a device with no
                                    // tank and can be switched at any time. Any other device must
                                    // have actualWaterStock above 0, or the refill message is
                                    // shown instead.
                                    if (GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].pot.potDevice.waterSupply.maximalWaterStock < 0)
                                    {
                                        // Effect index 5 plays before the time check, so it plays
                                        // even when "Set a time!" follows.
                                        GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(5);

                                        // The timer can only be switched when the parsed
                                        // timeSpanTimerOn has a nonzero hour or minute component.
                                        if (PlantTimeFormatManager.TimeStringToTimeSpan(_pot.potDevice.Timer.timeSpanTimerOn).Hours > 0 || PlantTimeFormatManager.TimeStringToTimeSpan(_pot.potDevice.Timer.timeSpanTimerOn).Minutes > 0)
                                        {
                                            // Flips switchStatOnOff first and then passes the new
                                            // state to TimerStarter, so the starter receives the
                                            // value the flag now holds.
                                            _pot.potDevice.Timer.switchStatOnOff = !_pot.potDevice.Timer.switchStatOnOff;

                                            // True after the flip means the timer has just been
                                            // turned on.
                                            if (_pot.potDevice.Timer.switchStatOnOff)
                                            {
                                                // Starts the timer through DeviceManager with the
                                                // device record.
                                                DeviceManager.TimerStarter(_pot.potDevice, true);
                                                // Clears the end-time preview text, which the hour
                                                // and minute buttons set, whenever the timer changes
                                                // state.
                                                timeString = string.Empty;
                                            }
                                            else
                                            {
                                                // Passing false hands the stop to the same
                                                // DeviceManager method.
                                                DeviceManager.TimerStarter(_pot.potDevice, false);
                                                timeString = string.Empty;
                                            }
                                        }
                                        else
                                        {
                                            // With no hours or minutes set, the player is only
                                            // asked to set a time; the flag is not changed.
                                            switch (GameData.language)
                                            {
                                                case Language.EN:

                                                    GameData.messageText = "Set a time!";
                                                    break;
                                                case Language.DE:
                                                    GameData.messageText = "Stelle die Zeit ein!";
                                                    break;
                                            }

                                            // The message flag is raised after the text is chosen
                                            // by language.
                                            GameData.current.isMessage = true;
                                        }
                                    }
                                    else if (GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].pot.potDevice.waterSupply.actualWaterStock > 0)
                                    {
                                        // Same toggle path as the no-tank case, reached when the
                                        // tank still holds water.
                                        GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(5);

                                        if (PlantTimeFormatManager.TimeStringToTimeSpan(_pot.potDevice.Timer.timeSpanTimerOn).Hours > 0 || PlantTimeFormatManager.TimeStringToTimeSpan(_pot.potDevice.Timer.timeSpanTimerOn).Minutes > 0)
                                        {
                                            _pot.potDevice.Timer.switchStatOnOff = !_pot.potDevice.Timer.switchStatOnOff;

                                            if (_pot.potDevice.Timer.switchStatOnOff)
                                            {
                                                DeviceManager.TimerStarter(_pot.potDevice, true);
                                                timeString = string.Empty;
                                            }
                                            else
                                            {
                                                DeviceManager.TimerStarter(_pot.potDevice, false);
                                                timeString = string.Empty;
                                            }
                                        }
                                        else
                                        {
                                            switch (GameData.language)
                                            {
                                                case Language.EN:
                                                    GameData.messageText = "Set a time!";
                                                    break;
                                                case Language.DE:
                                                    GameData.messageText = "Stelle die Zeit ein!";
                                                    break;
                                            }

                                            GameData.current.isMessage = true;
                                        }
                                    }
                                    else
                                    {
                                        // An empty tank shows the refill message and no sound
                                        // plays in this path.
                                        switch (GameData.language)
                                        {
                                            case Language.EN:

                                                GameData.messageText = "Please refill your Device before!";
                                                break;
                                            case Language.DE:
                                                GameData.messageText = "Bitte fülle das Gerät vorher mit Wasser!";
                                                break;
                                        }

                                        GameData.current.isMessage = true;
                                    }

                                }

                                // The green frame marks the switch while the timer is on.
                                if (_pot.potDevice.Timer.switchStatOnOff)
                                {
                                    // Drawn three pixels right of the switch, relative to the
                                    // area.
                                    GUI.Label(new Rect(GameData.paddingSettingsWindow + 3, GameData.paddingSettingsWindow + GameData.buttonSmall, GameData.buttonSmall, GameData.buttonSmall), GameData.ButtonFrameRound_green);
                                }

                                //Remove timer hours and minutes
                                GUI.Label(new Rect(GameData.paddingSettingsWindow, 2 * (GameData.paddingSettingsWindow + GameData.buttonSmall) + GameData.buttonSmall, 5 * GameData.buttonSmall, GameData.buttonSmall), timeString, GameData.current.styleTimer);
                                // Hours minus button. The four hour and minute buttons only change
                                // the time while the timer is off, and each change rewrites
                                // timeString, which the label just above the buttons displays.
                                if (GUI.Button(new Rect(GameData.paddingSettingsWindow + GameData.buttonSmall + GameData.buttonSmall / 2, GameData.paddingSettingsWindow + GameData.buttonSmall, GameData.buttonSmall, GameData.buttonSmall), timersMinusButton))
                                {
                                    GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(4);
                                    switch (GameData.language)
                                    {
                                        case Language.EN:
                                            // Changing the time is refused while switchStatOnOff
                                            // is true, with a request to turn the timer off first.
                                            if (!_pot.potDevice.Timer.switchStatOnOff)
                                            {
                                                // Takes one hour off the stored time string through
                                                // PlayerTimeFormatManager.
                                                _pot.potDevice.Timer.timeSpanTimerOn = PlayerTimeFormatManager.SubtractHoursToTimeString(_pot.potDevice.Timer.timeSpanTimerOn, 1);
                                                // The preview adds the new duration to the current
                                                // local time and formats it as HH:mm:ss. At 14:20:05
                                                // with 2 hours set it reads "Timer End's: 16:20:05".
                                                timeString = "Timer End's: " + DateTime.Now.Add(PlantTimeFormatManager.TimeStringToTimeSpan(_pot.potDevice.Timer.timeSpanTimerOn)).ToString("HH:mm:ss");
                                            }
                                            else
                                            {
                                                // Shown when the timer is still on; the time string
                                                // is left unchanged.
                                                GameData.messageText = "Please turn off the timer in order to do that.";
                                                GameData.current.isMessage = true;
                                            }
                                            break;
                                        case Language.DE:
                                            if (!_pot.potDevice.Timer.switchStatOnOff)
                                            {
                                                _pot.potDevice.Timer.timeSpanTimerOn = PlayerTimeFormatManager.SubtractHoursToTimeString(_pot.potDevice.Timer.timeSpanTimerOn, 1);
                                                timeString = "Timer Endet: " + DateTime.Now.Add(PlantTimeFormatManager.TimeStringToTimeSpan(_pot.potDevice.Timer.timeSpanTimerOn)).ToString("HH:mm:ss");
                                            }
                                            else
                                            {
                                                GameData.messageText = "Der Timer muss ausgeschaltet sein um das zu tun.";
                                                GameData.current.isMessage = true;
                                            }
                                            break;
                                    }
                                }
                                // Shows the whole hours of the duration, TotalHours rounded down,
                                // so 1.5 hours shows "1 h".
                                GUI.Label(new Rect(2 * GameData.paddingSettingsWindow + 2 * GameData.buttonSmall + GameData.buttonSmall / 2, GameData.paddingSettingsWindow + GameData.buttonSmall, 2 * GameData.buttonSmall, GameData.buttonSmall), Math.Floor(PlantTimeFormatManager.TimeStringToTimeSpan(_pot.potDevice.Timer.timeSpanTimerOn).TotalHours).ToString("0") + " h", GameData.current.styleTimer);
                                // Hours plus button; adds one hour with the same off-only rule and
                                // the same preview.
                                if (GUI.Button(new Rect((4) * (GameData.buttonSmall + GameData.paddingSettingsWindow) - GameData.paddingSettingsWindow, GameData.paddingSettingsWindow + GameData.buttonSmall, GameData.buttonSmall, GameData.buttonSmall), timerPlusButton))
                                {
                                    GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(4);
                                    switch (GameData.language)
                                    {
                                        case Language.EN:
                                            if (!_pot.potDevice.Timer.switchStatOnOff)
                                            {
                                                // One hour is added to the stored string through
                                                // AddHoursToTimeString.
                                                _pot.potDevice.Timer.timeSpanTimerOn = PlayerTimeFormatManager.AddHoursToTimeString(_pot.potDevice.Timer.timeSpanTimerOn, 1);
                                                timeString = "Timer End's: " + DateTime.Now.Add(PlantTimeFormatManager.TimeStringToTimeSpan(_pot.potDevice.Timer.timeSpanTimerOn)).ToString("HH:mm:ss");
                                            }
                                            else
                                            {
                                                GameData.messageText = "Please turn off the timer in order to do that.";
                                                GameData.current.isMessage = true;
                                            }
                                            break;
                                        case Language.DE:
                                            if (!_pot.potDevice.Timer.switchStatOnOff)
                                            {
                                                _pot.potDevice.Timer.timeSpanTimerOn = PlayerTimeFormatManager.AddHoursToTimeString(_pot.potDevice.Timer.timeSpanTimerOn, 1);
                                                timeString = "Timer Endet: " + DateTime.Now.Add(PlantTimeFormatManager.TimeStringToTimeSpan(_pot.potDevice.Timer.timeSpanTimerOn)).ToString("HH:mm:ss");
                                            }
                                            else
                                            {
                                                GameData.messageText = "Der Timer muss ausgeschaltet sein um das zu tun.";
                                                GameData.current.isMessage = true;
                                            }
                                            break;
                                    }
                                }

                                // Minutes minus button, one row below the hour buttons.
                                if (GUI.Button(new Rect(GameData.paddingSettingsWindow + GameData.buttonSmall + GameData.buttonSmall / 2, 2 * GameData.paddingSettingsWindow + GameData.buttonSmall + GameData.buttonSmall, GameData.buttonSmall, GameData.buttonSmall), timersMinusButton))
                                {
                                    GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(4);
                                    switch (GameData.language)
                                    {
                                        case Language.EN:

                                            if (!_pot.potDevice.Timer.switchStatOnOff)
                                            {
                                                // One minute is taken off the stored string.
                                                _pot.potDevice.Timer.timeSpanTimerOn = PlayerTimeFormatManager.SubtractMinutesToTimeString(_pot.potDevice.Timer.timeSpanTimerOn, 1);
                                                timeString = "Timer End's: " + DateTime.Now.Add(PlantTimeFormatManager.TimeStringToTimeSpan(_pot.potDevice.Timer.timeSpanTimerOn)).ToString("HH:mm:ss");
                                            }
                                            else
                                            {
                                                GameData.messageText = "Please turn off the timer in order to do that.";
                                                GameData.current.isMessage = true;
                                            }
                                            break;
                                        case Language.DE:
                                            if (!_pot.potDevice.Timer.switchStatOnOff)
                                            {
                                                _pot.potDevice.Timer.timeSpanTimerOn = PlayerTimeFormatManager.SubtractMinutesToTimeString(_pot.potDevice.Timer.timeSpanTimerOn, 1);
                                                timeString = "Timer Endet: " + DateTime.Now.Add(PlantTimeFormatManager.TimeStringToTimeSpan(_pot.potDevice.Timer.timeSpanTimerOn)).ToString("HH:mm:ss");
                                            }
                                            else
                                            {
                                                GameData.messageText = "Der Timer muss ausgeschaltet sein um das zu tun.";
                                                GameData.current.isMessage = true;
                                            }
                                            break;
                                    }
                                }
                                // Shows only the minutes component of the duration, from 0 to 59.
                                // With 90 minutes set, the hour label reads "1 h" and this one "30
                                // min".
                                GUI.Label(new Rect(2 * GameData.paddingSettingsWindow + 2 * GameData.buttonSmall + GameData.buttonSmall / 2, 2 * GameData.paddingSettingsWindow + GameData.buttonSmall + GameData.buttonSmall, 2 * GameData.buttonSmall, GameData.buttonSmall), PlantTimeFormatManager.TimeStringToTimeSpan(_pot.potDevice.Timer.timeSpanTimerOn).Minutes.ToString("0") + " min", GameData.current.styleTimer);
                                // Minutes plus button; adds one minute with the same off-only
                                // rule.
                                if (GUI.Button(new Rect((4) * (GameData.buttonSmall + GameData.paddingSettingsWindow) - GameData.paddingSettingsWindow, 2 * GameData.paddingSettingsWindow + GameData.buttonSmall + GameData.buttonSmall, GameData.buttonSmall, GameData.buttonSmall), timerPlusButton))
                                {
                                    GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(4);
                                    switch (GameData.language)
                                    {
                                        case Language.EN:
                                            if (!_pot.potDevice.Timer.switchStatOnOff)
                                            {
                                                // One minute is added to the stored string and the
                                                // preview is rebuilt from it.
                                                _pot.potDevice.Timer.timeSpanTimerOn = PlayerTimeFormatManager.AddMinutesToTimeString(_pot.potDevice.Timer.timeSpanTimerOn, 1);
                                                timeString = "Timer End's: " + DateTime.Now.Add(PlantTimeFormatManager.TimeStringToTimeSpan(_pot.potDevice.Timer.timeSpanTimerOn)).ToString("HH:mm:ss");
                                            }
                                            else
                                            {
                                                GameData.messageText = "Please turn off the timer in order to do that.";
                                                GameData.current.isMessage = true;
                                            }
                                            break;
                                        case Language.DE:
                                            if (!_pot.potDevice.Timer.switchStatOnOff)
                                            {
                                                _pot.potDevice.Timer.timeSpanTimerOn = PlayerTimeFormatManager.AddMinutesToTimeString(_pot.potDevice.Timer.timeSpanTimerOn, 1);
                                                timeString = "Timer Endet: " + DateTime.Now.Add(PlantTimeFormatManager.TimeStringToTimeSpan(_pot.potDevice.Timer.timeSpanTimerOn)).ToString("HH:mm:ss");
                                            }
                                            else
                                            {
                                                GameData.messageText = "Der Timer muss ausgeschaltet sein um das zu tun.";
                                                GameData.current.isMessage = true;
                                            }
                                            break;
                                    }
                                }

                                // At y 0 of the area, this button removes the timer from the
                                // device and resets the preview text.
                                if (GUI.Button(new Rect(GameData.paddingSettingsWindow, 0, GameData.buttonSmall, GameData.buttonSmall), backToInvOff))
                                {
                                    // Effect index 4, the same as the hour and minute buttons.
                                    GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(4);
                                    // KillTheTimerDevice gets the device the timer belongs to, not
                                    // the timer itself.
                                    DeviceManager.KillTheTimerDevice(_pot.potDevice);
                                    // Clears the preview text, since the timer it described has
                                    // been removed.
                                    timeString = string.Empty;
                                    switch (GameData.language)
                                    {
                                        case Language.EN:
                                            GameData.messageText = "Timer is back inside your inventory!";
                                            break;
                                        case Language.DE:
                                            GameData.messageText = "Der Timer ist zurück im Inventar!";
                                            break;
                                    }
                                    GameData.current.isMessage = true;
                                }

                                // Closes the row and area from 1380 for the timer branch; the else
                                // branch closes them separately at 1721.
                                GUILayout.EndHorizontal();
                                // Drawing after this point uses screen coordinates again.
                                GUILayout.EndArea();

                                //Show timer Area
                                if (GUI.RepeatButton(new Rect(2 * GameData.paddingSettingsWindow, (Screen.height / 5) + 4 * GameData.buttonSmall + GameData.paddingSettingsWindow, GameData.buttonSmall, GameData.buttonSmall), informationButtonOff))
                                {
                                    // GUI.RepeatButton returns true on every event while it is
                                    // held, so the start and end times only show while the button
                                    // is pressed. The end is the parsed startDateSwitch plus the
                                    // duration, reduced to its TimeOfDay: 08:00:00 plus 3 hours
                                    // gives 11:00:00, and 23:00:00 plus 2 hours wraps to 01:00:00.
                                    var _tempTimeEnd = PlantTimeFormatManager.DateStringToDateTime(_pot.potDevice.startDateSwitch).Add(PlantTimeFormatManager.TimeStringToTimeSpan(_pot.potDevice.Timer.timeSpanTimerOn)).TimeOfDay.ToString();
                                    switch (GameData.language)
                                    {
                                        case Language.EN:
                                            // The start time is shown as the time of day only,
                                            // without the date.
                                            GUI.Label(new Rect(2 * GameData.buttonSmall + size1, Screen.height / 5 + 4 * GameData.buttonSmall + GameData.paddingSettingsWindow, size1 * 2, GameData.buttonSmall), "Starttime: " + PlantTimeFormatManager.DateStringToDateTime(_pot.potDevice.startDateSwitch).TimeOfDay.ToString(), GameData.current.styleTimer);
                                            // The end time label sits half a button below the
                                            // start time label.
                                            GUI.Label(new Rect(2 * GameData.buttonSmall + size1, Screen.height / 5 + 4 * GameData.buttonSmall + GameData.paddingSettingsWindow + GameData.buttonSmall / 2, size1 * 2, GameData.buttonSmall), "Endtime: " + _tempTimeEnd, GameData.current.styleTimer);
                                            break;
                                        case Language.DE:
                                            GUI.Label(new Rect(2 * GameData.buttonSmall + size1, Screen.height / 5 + 4 * GameData.buttonSmall + GameData.paddingSettingsWindow, size1 * 2, GameData.buttonSmall), "StartZeit: " + PlantTimeFormatManager.DateStringToDateTime(_pot.potDevice.startDateSwitch).TimeOfDay.ToString(), GameData.current.styleTimer);
                                            GUI.Label(new Rect(2 * GameData.buttonSmall + size1, Screen.height / 5 + 4 * GameData.buttonSmall + GameData.paddingSettingsWindow + GameData.buttonSmall / 2, size1 * 2, GameData.buttonSmall), "EndZeit: " + _tempTimeEnd, GameData.current.styleTimer);
                                            break;
                                    }
                                }
                            }
                            else
                            {
                                // Plain switch without a timer. It follows the same no-tank and
                                // water-left rules but calls DeviceSwitcher with the opposite of
                                // switchStat.
                                if (GUI.Button(new Rect(GameData.paddingSettingsWindow, GameData.paddingSettingsWindow + GameData.buttonSmall, GameData.buttonSmall, GameData.buttonSmall), switchOnOffDeviceButtonOff))
                                {
                                    // Unlike the timer branch, effect index 5 plays before the
                                    // water check, so it also plays when the refill message
                                    // follows.
                                    GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(5);
                                    // A negative maximum stock again means the device has no tank
                                    // and can always be switched.
                                    if (GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].pot.potDevice.waterSupply.maximalWaterStock < 0)
                                    {
                                        // DeviceSwitcher receives the state the device should
                                        // take, the opposite of the current switchStat.
                                        if (_pot.potDevice.switchStat)
                                            DeviceManager.DeviceSwitcher(_pot.potDevice, false);
                                        else
                                            DeviceManager.DeviceSwitcher(_pot.potDevice, true);
                                    }
                                    else if (GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].pot.potDevice.waterSupply.actualWaterStock > 0)
                                    {
                                        // Devices with a tank switch only while actualWaterStock
                                        // is above 0.
                                        if (_pot.potDevice.switchStat)
                                            DeviceManager.DeviceSwitcher(_pot.potDevice, false);
                                        else
                                            DeviceManager.DeviceSwitcher(_pot.potDevice, true);
                                    }
                                    else
                                    {
                                        // Refill message when the tank is empty; the switch state
                                        // is left as it was.
                                        switch (GameData.language)
                                        {
                                            case Language.EN:
                                                GameData.messageText = "Please refill the Device before";
                                                break;
                                            case Language.DE:
                                                GameData.messageText = "Bitte fülle das Gerät vorher mit Wasser auf.";
                                                break;
                                        }
                                        GameData.current.isMessage = true;
                                    }
                                }
                                // Green frame while the device is switched on.
                                if (_pot.potDevice.switchStat)
                                {
                                    GUI.Label(new Rect(GameData.paddingSettingsWindow + 3, GameData.paddingSettingsWindow + GameData.buttonSmall, GameData.buttonSmall, GameData.buttonSmall), GameData.ButtonFrameRound_green);
                                }
                                // Toggles the timer use window. Opening it closes the other
                                // windows, but only when the inventory holds at least one timer.
                                if (GUI.Button(new Rect(GameData.paddingSettingsWindow, 2 * GameData.paddingSettingsWindow + 2 * GameData.buttonSmall, GameData.buttonSmall, GameData.buttonSmall), timersButtonTextureOff))
                                {
                                    GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(0);

                                    // The window is toggled before the inventory check, so it is
                                    // switched off again if the check fails.
                                    GetComponent<GUI_Timer_Use>().enabled = !GetComponent<GUI_Timer_Use>().enabled;

                                    if (GetComponent<GUI_Timer_Use>().enabled)
                                    {
                                        // An empty timer inventory shows a message and leaves the
                                        // window closed.
                                        if (GameData.current.activePlayerData.inventory.timer.Count > 0)
                                        {
                                            // Only one window is open at a time: opening the timer
                                            // window closes the four choice windows and the
                                            // irrigation window. windowIsOpen is not changed on
                                            // this path.
                                            GetComponent<GUI_PotChoice_Inventory>().enabled = false;
                                            GetComponent<GUI_SubstrateChoice_Inventory>().enabled = false;
                                            GetComponent<GUI_PlantChoice_Inventory>().enabled = false;
                                            GetComponent<GUI_TimerChoice_Inventory>().enabled = false;
                                            GetComponent<GUI_Irrigation_Use>().enabled = false;
                                        }
                                        else
                                        {
                                            // Message shown when there is no timer in the
                                            // inventory.
                                            switch (GameData.language)
                                            {
                                                case Language.EN:
                                                    GameData.messageText = "No Timer in Inventory!";
                                                    break;
                                                case Language.DE:
                                                    GameData.messageText = "Kein Timer im Inventar!";
                                                    break;
                                            }
                                            GameData.current.isMessage = true;
                                            // Turns the window off again, undoing the toggle
                                            // above.
                                            GetComponent<GUI_Timer_Use>().enabled = false;
                                        }
                                    }
                                }
                                // Green frame while the timer use window is enabled.
                                if (GetComponent<GUI_Timer_Use>().enabled)
                                {
                                    GUI.Label(new Rect(GameData.paddingSettingsWindow + 3, 2 * GameData.paddingSettingsWindow + 2 * GameData.buttonSmall, GameData.buttonSmall, GameData.buttonSmall), GameData.ButtonFrameRound_green);
                                }
                                // Closes the row and area for the plain-switch branch.
                                GUILayout.EndHorizontal();
                                // The uninstall button that follows is placed in screen
                                // coordinates.
                                GUILayout.EndArea();

                                //Uninstall Device
                                if (GUI.Button(new Rect(2 * GameData.paddingSettingsWindow, 1.5f * GameData.buttonSmall, GameData.buttonSmall, GameData.buttonSmall), backToInvOff))
                                {
                                    // Effect index 3 plays on every press, even when the uninstall
                                    // is refused.
                                    GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(3);
                                    // A device that still has a timer cannot be uninstalled; the
                                    // timer has to be removed first.
                                    if (_pot.potDevice.Timer == null)
                                    {
                                        // Only a true result from KillTheDevice shows the message;
                                        // a false result leaves the screen unchanged.
                                        if (DeviceManager.KillTheDevice(_pot.potDevice))
                                        {
                                            switch (GameData.language)
                                            {
                                                case Language.EN:
                                                    GameData.messageText = "Device is back inside your inventory!";

                                                    break;
                                                case Language.DE:
                                                    GameData.messageText = "Das Gerät ist jetzt im Inventar!";

                                                    break;
                                            }

                                            // Raises the message flag after a successful
                                            // uninstall.
                                            GameData.current.isMessage = true;
                                            // Clears the timer preview text along with the device.
                                            timeString = string.Empty;
                                        }
                                    }
                                    else
                                    {
                                        // Explains that the timer must be removed first.
                                        switch (GameData.language)
                                        {
                                            case Language.EN:
                                                GameData.messageText = "Uninstall the timer.";

                                                break;
                                            case Language.DE:
                                                GameData.messageText = "Deinstalliere vorher den Timer.";

                                                break;
                                        }

                                        GameData.current.isMessage = true;
                                    }
                                }
                            }

                            //Fill Up Device Irrigation/Humidifier
                            if (_pot.potDevice != null)
                            {
                                // The refill button is drawn for any installed device, in screen
                                // coordinates.
                                if (GUI.Button(new Rect(2 * GameData.paddingSettingsWindow, 2.5f * GameData.buttonSmall + GameData.paddingSettingsWindow, GameData.buttonSmall, GameData.buttonSmall), waterTextureButtonOff))
                                {
                                    // The device is read again by the nested path; _pot came from
                                    // the same path, so this is the same device record.
                                    PlayerPlantManager.refillADeviceSupply(GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].pot.potDevice);
                                }
                                //ShowRedBorder
                                if (GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].pot.potDevice.waterSupply.actualWaterStock <= 0)
                                {
                                    // A red frame marks the refill button whenever
                                    // actualWaterStock is 0 or below, whatever the maximum stock.
                                    GUI.Label(new Rect(2 * GameData.paddingSettingsWindow + 3, 2.5f * GameData.buttonSmall + GameData.paddingSettingsWindow, GameData.buttonSmall, GameData.buttonSmall), GameData.ButtonFrameRound_red);
                                }
                            }
                        }
                        else
                        {
                            // With no device on an auto-irrigated pot, only the button that opens
                            // the irrigation use window is drawn, in an area a fifth of the screen
                            // down.
                            GUILayout.BeginArea(new Rect(GameData.paddingSettingsWindow, (Screen.height / 5) + GameData.buttonSmall, size1 * 2, Screen.height / 2));
                            GUILayout.BeginHorizontal();

                            // The button's Rect is relative to the area opened above.
                            if (GUI.Button(new Rect(GameData.paddingSettingsWindow, GameData.paddingSettingsWindow, GameData.buttonSmall, GameData.buttonSmall), irrigationsButtonTextureOff))
                            {
                                GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(0);
                                // Toggles the irrigation window; opening it needs at least one
                                // irrigation in the inventory.
                                GetComponent<GUI_Irrigation_Use>().enabled = !GetComponent<GUI_Irrigation_Use>().enabled;

                                if (GetComponent<GUI_Irrigation_Use>().enabled)
                                {
                                    // With irrigations available, every other window is closed so
                                    // that only this one is open.
                                    if (GameData.current.activePlayerData.inventory.irrigation.Count > 0)
                                    {
                                        GetComponent<GUI_PotChoice_Inventory>().enabled = false;
                                        GetComponent<GUI_SubstrateChoice_Inventory>().enabled = false;
                                        GetComponent<GUI_PlantChoice_Inventory>().enabled = false;
                                        GetComponent<GUI_TimerChoice_Inventory>().enabled = false;
                                        GetComponent<GUI_Timer_Use>().enabled = false;
                                    }
                                    else
                                    {
                                        switch (GameData.language)
                                        {
                                            case Language.EN:
                                                GameData.messageText = "No irrigations in your inventory!";

                                                break;
                                            case Language.DE:
                                                GameData.messageText = "Keine Bewässerungen im Inventar gefunden!";

                                                break;
                                        }
                                        GameData.current.isMessage = true;
                                        // Undoes the toggle when the inventory has no irrigation.
                                        GetComponent<GUI_Irrigation_Use>().enabled = false;
                                    }
                                }
                                else
                                {
                                    // Closing the irrigation window clears windowIsOpen, so touch
                                    // input reaches the room again.
                                    windowIsOpen = false;
                                }
                            }

                            // Closes the row and the area from 1783.
                            GUILayout.EndHorizontal();
                            GUILayout.EndArea();
                        }
                    }
                }
            }

            //Changing the direction of the Spaces to Z or X direction
            if (GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomGrowSpacesSizeZ > 1)
            {
                // The direction switch is only offered in rooms with more than one grow space
                // along Z. isNormalDirectionRoomspace is not reset when the button is hidden.
                if (GUI.Button(new Rect(12 * GameData.buttonSmall, Screen.height - GameData.buttonSmall / 2 - GameData.buttonSmall / 4 - GameData.paddingSettingsWindow, GameData.buttonSmall / 2, GameData.buttonSmall / 2), changeDirectionSwitcher))
                {
                    // false means the back and forward buttons step a whole row of
                    // roomGrowSpacesSizeX spaces; true means they step one space at a time.
                    isNormalDirectionRoomspace = !isNormalDirectionRoomspace;
                }
            }

            // Picks the back button's texture from the current direction on every call.
            if (isNormalDirectionRoomspace)
            {
                // toggleTex is a scratch field: it is set for the back button here and overwritten
                // for the forward button further down.
                toggleTex = backwardRoomSpaceNumber;
            }
            else
            {
                toggleTex = backwardRoomSpaceNumberZ;
            }

            //Navigate the spaces
            if (GUI.Button(new Rect(7.5f * GameData.buttonSmall, Screen.height - GameData.buttonSmall - GameData.paddingSettingsWindow, GameData.buttonSmall, GameData.buttonSmall), toggleTex))
            {
                // Effect index 4 plays for the back step in either direction.
                GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(4);

                // Row mode steps back by one row. Below 0 it wraps to count minus the shortfall:
                // with 6 spaces and rows of 3, space 1 goes to 6 - |1 - 3| = 4, and space 4 goes
                // to 1.
                if (!isNormalDirectionRoomspace)
                {
                    // The step size is the number of spaces along X, that is one row.
                    var _roomSpaceCountX = GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomGrowSpacesSizeX;
                    //Go left
                    if (GameData.current.actualRoomSpaceNumber - _roomSpaceCountX >= 0)
                    {
                        // A step that stays at 0 or above just subtracts the row width.
                        GameData.current.actualRoomSpaceNumber -= _roomSpaceCountX;
                    }
                    else
                    {
                        // Mathf.Abs of the negative difference gives the shortfall, which is
                        // counted back from the end of the list.
                        GameData.current.actualRoomSpaceNumber = GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace.Count - Mathf.Abs(GameData.current.actualRoomSpaceNumber - _roomSpaceCountX);
                    }
                }
                else
                {
                    // Single-step mode decrements and wraps from the first space to the last.
                    if (GameData.current.actualRoomSpaceNumber > 0)
                    {
                        // Moves to the previous space index.
                        GameData.current.actualRoomSpaceNumber--;
                    }
                    else
                    {
                        // From space 0 the index wraps to the last one, roomspace.Count - 1.
                        GameData.current.actualRoomSpaceNumber = GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace.Count - 1;
                    }
                }

                //Set The Marker
                GetComponent<GUI_RoomScreen>().setTheMarker();

                //Check for next RoomScreen
                if (GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].roomSpaceObject == RoomSpaceObject.plant
                || (GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].plant != null && GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].roomSpaceObject != RoomSpaceObject.none && GameData.activeScreenName == "RoomSpace"))
                {
                    //Light
                    if (DeviceManager.findRoomDeviceInRoomDevices(GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber]) || GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].device != null)
                    {
                        // After the step, the new space decides the screen. It is treated as a
                        // plant space if roomSpaceObject is plant, or if it has a plant, a
                        // non-none object and activeScreenName is "RoomSpace". The && binds the
                        // name check only to the second alternative. A room-wide device found by
                        // findRoomDeviceInRoomDevices, or a device on the space, leads to the
                        // device screen; otherwise the plant screen opens.
                        CloseAllWindows();

                        //Change the GUI
                        GetComponent<GUI_DeviceScreen>().enabled = true;
                        // This component is disabled right after the device screen is enabled.
                        this.enabled = false;
                    }
                    else
                    {
                        // Without any device the plant screen opens and is reset.
                        CloseAllWindows();
                        //Change the GUI
                        GetComponent<GUI_PlantScreen>().enabled = true;
                        // ResetPlantScreen runs after enabling, as in the other paths that open
                        // the plant screen.
                        GetComponent<GUI_PlantScreen>().ResetPlantScreen();
                        this.enabled = false;
                    }

                    // Runs whichever of the two screens was enabled above.
                    if (GameData.isMoveObject)
                    {
                        GetComponent<GUI_RoomScreen>().SetMoveObjectPosition();
                    }
                    if (GameData.isTurnObject)
                    {
                        GetComponent<GUI_RoomScreen>().SetTurnObjectPosition();
                    }
                }
                else if (GameData.activeScreenName == "PotSpace")
                {
                    // Reached for a space that is not a plant space while PotSpace is selected. A
                    // room device moves to the device screen as RoomSpace; otherwise the pot
                    // screen stays and only its windows are closed. With any other
                    // activeScreenName nothing switches.
                    if (DeviceManager.findRoomDeviceInRoomDevices(GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber]))
                    {
                        // The name is changed to RoomSpace before the device screen is enabled.
                        GameData.activeScreenName = "RoomSpace";
                        CloseAllWindows();

                        //Change the GUI
                        GetComponent<GUI_DeviceScreen>().enabled = true;
                        this.enabled = false;

                        if (GameData.isMoveObject)
                        {
                            GetComponent<GUI_RoomScreen>().SetMoveObjectPosition();
                        }
                        if (GameData.isTurnObject)
                        {
                            GetComponent<GUI_RoomScreen>().SetTurnObjectPosition();
                        }
                    }
                    else
                    {
                        // This screen stays active but its windows are closed for the new space.
                        CloseAllWindows();
                        if (GameData.isMoveObject)
                        {
                            GetComponent<GUI_RoomScreen>().SetMoveObjectPosition();
                        }
                        if (GameData.isTurnObject)
                        {
                            GetComponent<GUI_RoomScreen>().SetTurnObjectPosition();
                        }
                    }
                }
            }

            //Room Space numbers
            GUI.Label(new Rect(8.5f * GameData.buttonSmall, Screen.height - GameData.buttonSmall - GameData.paddingSettingsWindow, 2 * GameData.buttonSmall, GameData.buttonSmall), (GameData.current.actualRoomSpaceNumber + 1).ToString("0") + " / " + GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace.Count.ToString("0"), GameData.current.style);

            // The label drawn just before shows the space index counting from 1 over the total,
            // such as "3 / 12". The forward texture is picked from the same direction flag as the
            // back button.
            if (isNormalDirectionRoomspace)
            {
                toggleTex = forwardRoomSpaceNumber;
            }
            else
            {
                toggleTex = forwardRoomSpaceNumberZ;
            }

            if (GUI.Button(new Rect(10.5f * GameData.buttonSmall, Screen.height - GameData.buttonSmall - GameData.paddingSettingsWindow, GameData.buttonSmall, GameData.buttonSmall), toggleTex))
            {
                // Effect index 4 for the forward step, as for the back step.
                GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(4);

                // Row mode steps forward by one row. Past the end, the index wraps to |count -
                // current - X|: with 6 spaces and rows of 3, space 4 goes to 1, space 5 to 2, and
                // space 3 to 0.
                if (!isNormalDirectionRoomspace)
                {
                    //Go Right
                    var _roomSpaceCountX = GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomGrowSpacesSizeX;
                    // The step is taken only when the new index stays below roomspace.Count.
                    if (GameData.current.actualRoomSpaceNumber + _roomSpaceCountX < GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace.Count)
                    {
                        // Adds one full row width to the index.
                        GameData.current.actualRoomSpaceNumber += _roomSpaceCountX;
                    }
                    else
                    {
                        // Mathf.Abs makes the overshoot past the end into the new index from the
                        // start.
                        GameData.current.actualRoomSpaceNumber = Mathf.Abs(GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace.Count - GameData.current.actualRoomSpaceNumber - _roomSpaceCountX);
                    }
                }
                else
                {
                    //Go Right
                    if (GameData.current.actualRoomSpaceNumber + 1 < GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace.Count)
                    {
                        // Single-step mode moves to the next space.
                        GameData.current.actualRoomSpaceNumber++;
                    }
                    else
                    {
                        // From the last space the index wraps to 0.
                        GameData.current.actualRoomSpaceNumber = 0;
                    }
                }
                //Set The Marker
                GetComponent<GUI_RoomScreen>().setTheMarker();

                //Check for next RoomScreen
                if (GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].roomSpaceObject == RoomSpaceObject.plant
                || (GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].plant != null && GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].roomSpaceObject != RoomSpaceObject.none && GameData.activeScreenName == "RoomSpace"))
                {
                    //Light
                    if (DeviceManager.findRoomDeviceInRoomDevices(GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber]) || GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].device != null)
                    {
                        // Same screen choice as after the back step: any device leads to the
                        // device screen.
                        CloseAllWindows();

                        //Change the GUI
                        GetComponent<GUI_DeviceScreen>().enabled = true;
                        this.enabled = false;
                    }
                    else
                    {
                        // No device: the plant screen opens and is reset.
                        CloseAllWindows();
                        //Change the GUI
                        GetComponent<GUI_PlantScreen>().enabled = true;
                        GetComponent<GUI_PlantScreen>().ResetPlantScreen();
                        this.enabled = false;
                    }

                    // Re-applies move or turn mode after the forward step and any screen change.
                    if (GameData.isMoveObject)
                    {
                        GetComponent<GUI_RoomScreen>().SetMoveObjectPosition();
                    }
                    if (GameData.isTurnObject)
                    {
                        GetComponent<GUI_RoomScreen>().SetTurnObjectPosition();
                    }
                }
                else if (GameData.activeScreenName == "PotSpace")
                {
                    //If there is light we go to this place
                    if (DeviceManager.findRoomDeviceInRoomDevices(GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber]))
                    {
                        // The screen name changes to RoomSpace before the device screen takes
                        // over.
                        GameData.activeScreenName = "RoomSpace";
                        CloseAllWindows();

                        //Change the GUI
                        GetComponent<GUI_DeviceScreen>().enabled = true;
                        this.enabled = false;

                        if (GameData.isMoveObject)
                        {
                            GetComponent<GUI_RoomScreen>().SetMoveObjectPosition();
                        }
                        if (GameData.isTurnObject)
                        {
                            GetComponent<GUI_RoomScreen>().SetTurnObjectPosition();
                        }
                    }
                    else
                    {
                        // No room device: the pot screen stays and its windows are closed.
                        CloseAllWindows();

                        if (GameData.isMoveObject)
                        {
                            GetComponent<GUI_RoomScreen>().SetMoveObjectPosition();
                        }
                        if (GameData.isTurnObject)
                        {
                            GetComponent<GUI_RoomScreen>().SetTurnObjectPosition();
                        }
                    }
                }
            }

            //Modifikation-Buttons (don't show when a message is active)
            if (GameData.displayMessages)
            {
                // When displayMessages is false the else branch below draws the same buttons and
                // counters without checking isMessage, so they stay visible while a message shows.
                if (!GameData.current.isMessage)
                {
                    //Place On Roof
                    if (GUI.Button(new Rect(Screen.width - Screen.width / 6, GameData.paddingSettingsWindow, Screen.width / 6 / 3, size2 - 2 * GameData.paddingSettingsWindow), toRoofSpace))
                    {
                        // The roof button always leads to the device screen as RoofSpace.
                        GameData.activeScreenName = "RoofSpace";
                        CloseAllWindows();
                        //Change the GUI
                        GetComponent<GUI_DeviceScreen>().enabled = true;
                        this.enabled = false;

                        // As in every other screen change, the active move or turn mode follows
                        // the new name.
                        if (GameData.isMoveObject)
                        {
                            GetComponent<GUI_RoomScreen>().SetMoveObjectPosition();
                        }
                        if (GameData.isTurnObject)
                        {
                            GetComponent<GUI_RoomScreen>().SetTurnObjectPosition();
                        }
                    }

                    //Place On Table top
                    if (GUI.Button(new Rect(Screen.width - Screen.width / 6 + Screen.width / 6 / 3, GameData.paddingSettingsWindow, Screen.width / 6 / 3, size2 - 2 * GameData.paddingSettingsWindow), toRoomSpace))
                    {
                        // The room button repeats the three-way choice of the marker pick: plant
                        // space, pot space or other.
                        if (GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].roomSpaceObject == RoomSpaceObject.plant
                        || (GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].plant != null && GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].roomSpaceObject != RoomSpaceObject.none))
                        {
                            // A plant space switches to the plant screen as RoomSpace.
                            GameData.activeScreenName = "RoomSpace";
                            CloseAllWindows();

                            //Change the GUI
                            GetComponent<GUI_PlantScreen>().enabled = true;
                            GetComponent<GUI_PlantScreen>().ResetPlantScreen();
                            this.enabled = false;

                            if (GameData.isMoveObject)
                            {
                                GetComponent<GUI_RoomScreen>().SetMoveObjectPosition();
                            }
                            if (GameData.isTurnObject)
                            {
                                GetComponent<GUI_RoomScreen>().SetTurnObjectPosition();
                            }

                        }
                        else if (GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].roomSpaceObject == RoomSpaceObject.pot
                        || (GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].pot != null && GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].roomSpaceObject != RoomSpaceObject.none))
                        {
                            // A pot space stays on this screen and only renames the screen.
                            GameData.activeScreenName = "RoomSpace";

                            if (GameData.isMoveObject)
                            {
                                GetComponent<GUI_RoomScreen>().SetMoveObjectPosition();
                            }
                            if (GameData.isTurnObject)
                            {
                                GetComponent<GUI_RoomScreen>().SetTurnObjectPosition();
                            }
                        }
                        else
                        {
                            // Anything else goes to the device screen.
                            GameData.activeScreenName = "RoomSpace";
                            CloseAllWindows();

                            //Change the GUI
                            GetComponent<GUI_DeviceScreen>().enabled = true;
                            this.enabled = false;

                            if (GameData.isMoveObject)
                            {
                                GetComponent<GUI_RoomScreen>().SetMoveObjectPosition();
                            }
                            if (GameData.isTurnObject)
                            {
                                GetComponent<GUI_RoomScreen>().SetTurnObjectPosition();
                            }
                        }
                    }

                    // The right sixth of the screen is split into three equal columns: roof, room
                    // and pot. On 1920 pixels the sixth is 320, each column 106 wide with integer
                    // division, and the pot column starts at 1600 + 640 / 3 = 1813.
                    if (GUI.Button(new Rect(Screen.width - Screen.width / 6 + 2 * (Screen.width / 6) / 3, GameData.paddingSettingsWindow, Screen.width / 6 / 3, size2 - 2 * GameData.paddingSettingsWindow), toPotSpace))
                    {
                        // The pot button only renames the screen; this component is already the
                        // pot screen.
                        GameData.activeScreenName = "PotSpace";

                        if (GameData.isMoveObject)
                        {
                            GetComponent<GUI_RoomScreen>().SetMoveObjectPosition();
                        }
                        if (GameData.isTurnObject)
                        {
                            GetComponent<GUI_RoomScreen>().SetTurnObjectPosition();
                        }
                    }

                    //Toggle Pressed Button
                    switch (GameData.activeScreenName)
                    {
                        // The checkmark is drawn over the column that matches activeScreenName.
                        // Any other name gets no checkmark.
                        case "RoomSpace":
                            // The room column sits one third of the sixth right of the roof
                            // column.
                            GUI.Label(new Rect(Screen.width - Screen.width / 6 + Screen.width / 6 / 3, GameData.paddingSettingsWindow, Screen.width / 6 / 3, size2 - 2 * GameData.paddingSettingsWindow), checkmarkTextureCubes, GameData.current.style);

                            break;
                        case "RoofSpace":
                            // The roof column is the left edge of the right sixth.
                            GUI.Label(new Rect(Screen.width - Screen.width / 6, GameData.paddingSettingsWindow, Screen.width / 6 / 3, size2 - 2 * GameData.paddingSettingsWindow), checkmarkTextureCubes, GameData.current.style);
                            break;
                        case "PotSpace":
                            // The pot column is the last third of the sixth.
                            GUI.Label(new Rect(Screen.width - Screen.width / 6 + 2 * (Screen.width / 6) / 3, GameData.paddingSettingsWindow, Screen.width / 6 / 3, size2 - 2 * GameData.paddingSettingsWindow), checkmarkTextureCubes, GameData.current.style);
                            break;
                    }

                    //Money Display
                    GUI.Button(new Rect(0, GameData.paddingSettingsWindow, 1.2f * GameData.buttonSmall, 1.2f * GameData.buttonSmall), moneyIconTexture);
                    // The money icon button's click result is not used. The amount is formatted by
                    // makeMoneyString and shown with "MP".
                    GUI.Label(new Rect(1.2f * GameData.buttonSmall + GameData.paddingSettingsWindow, GameData.paddingSettingsWindow, size1 - 1.2f * GameData.buttonSmall - 2 * GameData.paddingSettingsWindow, 1.2f * GameData.buttonSmall), GUIFunctions.makeMoneyString(GameData.current.activePlayerData.money) + " MP", GameData.current.style);


                    //HarvestPoints Display
                    GUI.Button(new Rect(GameData.paddingSettingsWindow + size1, GameData.paddingSettingsWindow, 1.2f * GameData.buttonSmall, 1.2f * GameData.buttonSmall), harvestPointsIconTexture);
                    // Harvest points sit one size1 to the right of money and are formatted the
                    // same way, with "WP".
                    GUI.Label(new Rect(2 * GameData.paddingSettingsWindow + size1 + 1.2f * GameData.buttonSmall, GameData.paddingSettingsWindow, size1 - 1.2f * GameData.buttonSmall - 2 * GameData.paddingSettingsWindow, 1.2f * GameData.buttonSmall), GUIFunctions.makeMoneyString(GameData.current.activePlayerData.harvestpoints) + " WP", GameData.current.style);
                }
            }
            else
            {
                //Place On Roof
                if (GUI.Button(new Rect(Screen.width - Screen.width / 6, GameData.paddingSettingsWindow, Screen.width / 6 / 3, size2 - 2 * GameData.paddingSettingsWindow), toRoofSpace))
                {
                    // Same roof button as in the message-checking branch, drawn without the
                    // isMessage check.
                    GameData.activeScreenName = "RoofSpace";

                    CloseAllWindows();
                    //Change the GUI
                    GetComponent<GUI_DeviceScreen>().enabled = true;
                    this.enabled = false;

                    if (GameData.isMoveObject)
                    {
                        GetComponent<GUI_RoomScreen>().SetMoveObjectPosition();
                    }
                    if (GameData.isTurnObject)
                    {
                        GetComponent<GUI_RoomScreen>().SetTurnObjectPosition();
                    }
                }

                //Place On Table top
                if (GUI.Button(new Rect(Screen.width - Screen.width / 6 + Screen.width / 6 / 3, GameData.paddingSettingsWindow, Screen.width / 6 / 3, size2 - 2 * GameData.paddingSettingsWindow), toRoomSpace))
                {
                    // Same three-way room choice as in the branch above.
                    if (GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].roomSpaceObject == RoomSpaceObject.plant
                    || (GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].plant != null && GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].roomSpaceObject != RoomSpaceObject.none))
                    {
                        GameData.activeScreenName = "RoomSpace";
                        CloseAllWindows();

                        //Change the GUI
                        GetComponent<GUI_PlantScreen>().enabled = true;
                        GetComponent<GUI_PlantScreen>().ResetPlantScreen();
                        this.enabled = false;

                        if (GameData.isMoveObject)
                        {
                            GetComponent<GUI_RoomScreen>().SetMoveObjectPosition();
                        }
                        if (GameData.isTurnObject)
                        {
                            GetComponent<GUI_RoomScreen>().SetTurnObjectPosition();
                        }
                    }
                    else if (GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].roomSpaceObject == RoomSpaceObject.pot
                    || (GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].pot != null && GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].roomSpaceObject != RoomSpaceObject.none))
                    {
                        // A pot space keeps this screen.
                        GameData.activeScreenName = "RoomSpace";

                        if (GameData.isMoveObject)
                        {
                            GetComponent<GUI_RoomScreen>().SetMoveObjectPosition();
                        }
                        if (GameData.isTurnObject)
                        {
                            GetComponent<GUI_RoomScreen>().SetTurnObjectPosition();
                        }
                    }
                    else
                    {
                        // Other spaces open the device screen.
                        GameData.activeScreenName = "RoomSpace";
                        CloseAllWindows();

                        //Change the GUI
                        GetComponent<GUI_DeviceScreen>().enabled = true;
                        this.enabled = false;

                        if (GameData.isMoveObject)
                        {
                            GetComponent<GUI_RoomScreen>().SetMoveObjectPosition();
                        }
                        if (GameData.isTurnObject)
                        {
                            GetComponent<GUI_RoomScreen>().SetTurnObjectPosition();
                        }
                    }
                }

                // Same pot button as above.
                if (GUI.Button(new Rect(Screen.width - Screen.width / 6 + 2 * (Screen.width / 6) / 3, GameData.paddingSettingsWindow, Screen.width / 6 / 3, size2 - 2 * GameData.paddingSettingsWindow), toPotSpace))
                {
                    GameData.activeScreenName = "PotSpace";

                    if (GameData.isMoveObject)
                    {
                        GetComponent<GUI_RoomScreen>().SetMoveObjectPosition();
                    }
                    if (GameData.isTurnObject)
                    {
                        GetComponent<GUI_RoomScreen>().SetTurnObjectPosition();
                    }
                }

                //Toggle Pressed Button
                switch (GameData.activeScreenName)
                {
                    // Same checkmark logic as the branch above.
                    case "RoomSpace":
                        GUI.Label(new Rect(Screen.width - Screen.width / 6 + Screen.width / 6 / 3, GameData.paddingSettingsWindow, Screen.width / 6 / 3, size2 - 2 * GameData.paddingSettingsWindow), checkmarkTextureCubes, GameData.current.style);
                        break;
                    case "RoofSpace":
                        GUI.Label(new Rect(Screen.width - Screen.width / 6, GameData.paddingSettingsWindow, Screen.width / 6 / 3, size2 - 2 * GameData.paddingSettingsWindow), checkmarkTextureCubes, GameData.current.style);
                        break;
                    case "PotSpace":
                        GUI.Label(new Rect(Screen.width - Screen.width / 6 + 2 * (Screen.width / 6) / 3, GameData.paddingSettingsWindow, Screen.width / 6 / 3, size2 - 2 * GameData.paddingSettingsWindow), checkmarkTextureCubes, GameData.current.style);
                        break;
                }

                //Money Display
                GUI.Button(new Rect(0, GameData.paddingSettingsWindow, 1.2f * GameData.buttonSmall, 1.2f * GameData.buttonSmall), moneyIconTexture);
                // Money is shown here even while a message is active.
                GUI.Label(new Rect(1.2f * GameData.buttonSmall + GameData.paddingSettingsWindow, GameData.paddingSettingsWindow, size1 - 1.2f * GameData.buttonSmall - 2 * GameData.paddingSettingsWindow, 1.2f * GameData.buttonSmall), GUIFunctions.makeMoneyString(GameData.current.activePlayerData.money) + " MP", GameData.current.style);


                //HarvestPoints Display
                GUI.Button(new Rect(GameData.paddingSettingsWindow + size1, GameData.paddingSettingsWindow, 1.2f * GameData.buttonSmall, 1.2f * GameData.buttonSmall), harvestPointsIconTexture);
                // Harvest points, also shown regardless of isMessage.
                GUI.Label(new Rect(2 * GameData.paddingSettingsWindow + size1 + 1.2f * GameData.buttonSmall, GameData.paddingSettingsWindow, size1 - 1.2f * GameData.buttonSmall - 2 * GameData.paddingSettingsWindow, 1.2f * GameData.buttonSmall), GUIFunctions.makeMoneyString(GameData.current.activePlayerData.harvestpoints) + " WP", GameData.current.style);
            }
            //Move Object
            if (GUI.Button(new Rect(Screen.width / 2 - 3 * GameData.buttonSmall + GameData.paddingSettingsWindow, Screen.height - GameData.buttonSmall - GameData.paddingSettingsWindow, GameData.buttonSmall, GameData.buttonSmall), moveObjectButton_Off))
            {
                // The move and turn modes exclude each other: turning one on clears the other and
                // hides its arrows.
                GameData.isMoveObject = !GameData.isMoveObject;

                // Clears turn mode when move is toggled, whether move is being turned on or off.
                if (GameData.isTurnObject)
                {
                    GameData.isTurnObject = false;
                    // Hides the turn arrows together with clearing the flag.
                    GetComponent<GUI_RoomScreen>().turnArrowsObject.SetActive(false);
                }

                // Move mode is set up and its arrows shown only once the flag is true.
                if (GameData.isMoveObject)
                {
                    // The position is set before the arrows become visible.
                    GetComponent<GUI_RoomScreen>().SetMoveObjectPosition();
                    GetComponent<GUI_RoomScreen>().moveArrowsObject.SetActive(true);
                }
                else
                {
                    // Turning move mode off only hides the arrows; no setter is called.
                    GetComponent<GUI_RoomScreen>().moveArrowsObject.SetActive(false);
                }
            }
            //Activate Pressed Move Object Button
            if (GameData.isMoveObject)
            {
                // Green frame over the move button while move mode is on.
                GUI.Label(new Rect(Screen.width / 2 - 3 * GameData.buttonSmall + GameData.paddingSettingsWindow + 3, Screen.height - GameData.buttonSmall - GameData.paddingSettingsWindow, GameData.buttonSmall, GameData.buttonSmall), GameData.ButtonFrameRound_green);
            }

            //Turn Object
            if (GUI.Button(new Rect(Screen.width / 2 - 4 * GameData.buttonSmall - GameData.paddingSettingsWindow, Screen.height - GameData.buttonSmall - GameData.paddingSettingsWindow, GameData.buttonSmall, GameData.buttonSmall), turnObjectButton_Off))
            {
                // The turn toggle mirrors the move toggle.
                GameData.isTurnObject = !GameData.isTurnObject;

                // Clears move mode and hides its arrows.
                if (GameData.isMoveObject)
                {
                    GameData.isMoveObject = false;
                    GetComponent<GUI_RoomScreen>().moveArrowsObject.SetActive(false);
                }

                // Sets up turn mode and shows its arrows.
                if (GameData.isTurnObject)
                {
                    GetComponent<GUI_RoomScreen>().SetTurnObjectPosition();
                    GetComponent<GUI_RoomScreen>().turnArrowsObject.SetActive(true);
                }
                else
                {
                    // Turning off only hides the turn arrows.
                    GetComponent<GUI_RoomScreen>().turnArrowsObject.SetActive(false);
                }
            }
            //Activate Pressed Turn Object Button
            if (GameData.isTurnObject)
            {
                // Green frame over the turn button while turn mode is on.
                GUI.Label(new Rect(Screen.width / 2 - 4 * GameData.buttonSmall - GameData.paddingSettingsWindow + 3, Screen.height - GameData.buttonSmall - GameData.paddingSettingsWindow, GameData.buttonSmall, GameData.buttonSmall), GameData.ButtonFrameRound_green);
            }

            //Pots Button
            if (GUI.Button(new Rect(16 * GameData.buttonSmall + 3 * GameData.paddingSettingsWindow, 1 * (GameData.buttonSmall * 1.4f + GameData.paddingSettingsWindow) + GameData.paddingSettingsWindow, GameData.buttonSmall * 1.4f, GameData.buttonSmall * 1.4f), potsButtonTextureOff))
            {
                // The pots, substrates and plants buttons share one pattern: toggle the window,
                // and on opening either close every other window and set windowIsOpen, or show a
                // message and switch the window back off when the matching inventory list is
                // empty.
                GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(0);
                // The toggle happens before the inventory check, so an empty list turns it
                // straight back off.
                GetComponent<GUI_PotChoice_Inventory>().enabled = !GetComponent<GUI_PotChoice_Inventory>().enabled;

                // true here means the pot window has just been opened.
                if (GetComponent<GUI_PotChoice_Inventory>().enabled)
                {
                    // Needs at least one pot in the inventory.
                    if (GameData.current.activePlayerData.inventory.pots.Count > 0)
                    {
                        GetComponent<GUI_SubstrateChoice_Inventory>().enabled = false;
                        GetComponent<GUI_Irrigation_Use>().enabled = false;
                        GetComponent<GUI_PlantChoice_Inventory>().enabled = false;
                        GetComponent<GUI_TimerChoice_Inventory>().enabled = false;
                        GetComponent<GUI_Timer_Use>().enabled = false;
                        // windowIsOpen blocks the pot button row above and all touch handling in
                        // Update until a window is closed.
                        windowIsOpen = true;
                    }
                    else
                    {
                        // Empty pot inventory message.
                        switch (GameData.language)
                        {
                            case Language.EN:
                                GameData.messageText = "No pot in inventory!";
                                break;
                            case Language.DE:
                                GameData.messageText = "Kein Topf im Inventar gefunden!";
                                break;
                        }
                        GameData.current.isMessage = true;
                        // Switches the window back off after the empty-inventory message.
                        GetComponent<GUI_PotChoice_Inventory>().enabled = false;
                    }
                }
                else
                {
                    // Closing the window also clears windowIsOpen.
                    GetComponent<GUI_PotChoice_Inventory>().enabled = false;
                    // Touch input in Update is allowed again once this is false.
                    windowIsOpen = false;
                }
            }

            // Green frame while the pot window is open.
            if (GetComponent<GUI_PotChoice_Inventory>().enabled)
            {
                // Drawn three pixels right of the pots button.
                GUI.Label(new Rect(16 * GameData.buttonSmall + 3 * GameData.paddingSettingsWindow + 3, 1 * (GameData.buttonSmall * 1.4f + GameData.paddingSettingsWindow) + GameData.paddingSettingsWindow, GameData.buttonSmall * 1.4f, GameData.buttonSmall * 1.4f), GameData.ButtonFrameRound_green);
            }

            //Pots Counter
            if (GameData.current.activePlayerData.inventory.pots.Count > 0)
            {
                // The pot count is drawn over the button only when it is above 0.
                GUI.Label(new Rect(16 * GameData.buttonSmall + 3 * GameData.paddingSettingsWindow, 1 * (GameData.buttonSmall * 1.4f + GameData.paddingSettingsWindow) + GameData.paddingSettingsWindow, GameData.buttonSmall * 1.4f, GameData.buttonSmall * 1.4f), GameData.current.activePlayerData.inventory.pots.Count.ToString("0"), GameData.current.styleInventoryCounterGood);
            }

            //Substrates Button
            if (GUI.Button(new Rect(14 * GameData.buttonSmall + 5 * GameData.paddingSettingsWindow, 1 * (GameData.buttonSmall * 1.4f + GameData.paddingSettingsWindow) + GameData.paddingSettingsWindow, GameData.buttonSmall * 1.4f, GameData.buttonSmall * 1.4f), substratesButtonTextureOff))
            {
                // Substrates button, placed left of the pots button in the same row.
                GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(0);
                GetComponent<GUI_SubstrateChoice_Inventory>().enabled = !GetComponent<GUI_SubstrateChoice_Inventory>().enabled;

                if (GetComponent<GUI_SubstrateChoice_Inventory>().enabled)
                {
                    // Needs at least one substrate.
                    if (GameData.current.activePlayerData.inventory.substrates.Count > 0)
                    {
                        GetComponent<GUI_PotChoice_Inventory>().enabled = false;
                        GetComponent<GUI_Irrigation_Use>().enabled = false;
                        GetComponent<GUI_PlantChoice_Inventory>().enabled = false;
                        GetComponent<GUI_TimerChoice_Inventory>().enabled = false;
                        GetComponent<GUI_Timer_Use>().enabled = false;
                        // Marks a window as open so touches stay inside it.
                        windowIsOpen = true;
                    }
                    else
                    {
                        switch (GameData.language)
                        {
                            case Language.EN:
                                GameData.messageText = "No soil found in inventory!";
                                break;
                            case Language.DE:
                                GameData.messageText = "Keine Erde im Inventar gefunden!";
                                break;
                        }
                        GameData.current.isMessage = true;
                        // Turns the window back off when there is no substrate.
                        GetComponent<GUI_SubstrateChoice_Inventory>().enabled = false;
                    }
                }
                else
                {
                    GetComponent<GUI_SubstrateChoice_Inventory>().enabled = false;
                    // Closing clears windowIsOpen.
                    windowIsOpen = false;
                }
            }

            // Green frame while the substrate window is open.
            if (GetComponent<GUI_SubstrateChoice_Inventory>().enabled)
            {
                GUI.Label(new Rect(14 * GameData.buttonSmall + 5 * GameData.paddingSettingsWindow + 3, 1 * (GameData.buttonSmall * 1.4f + GameData.paddingSettingsWindow) + GameData.paddingSettingsWindow, GameData.buttonSmall * 1.4f, GameData.buttonSmall * 1.4f), GameData.ButtonFrameRound_green);
            }

            //Substrates Counter
            if (GameData.current.activePlayerData.inventory.substrates.Count > 0)
            {
                // The substrate count is drawn over its button when above 0.
                GUI.Label(new Rect(14 * GameData.buttonSmall + 5 * GameData.paddingSettingsWindow, 1 * (GameData.buttonSmall * 1.4f + GameData.paddingSettingsWindow) + GameData.paddingSettingsWindow, GameData.buttonSmall * 1.4f, GameData.buttonSmall * 1.4f), GameData.current.activePlayerData.inventory.substrates.Count.ToString("0"), GameData.current.styleInventoryCounterGood);
            }

            //Plants Button
            if (GUI.Button(new Rect(16 * GameData.buttonSmall + 3 * GameData.paddingSettingsWindow, 2 * (GameData.buttonSmall * 1.4f + GameData.paddingSettingsWindow) + 2 * GameData.paddingSettingsWindow, GameData.buttonSmall * 1.4f, GameData.buttonSmall * 1.4f), plantsButtonTextureOff))
            {
                // Plants button, in the second row under the pots button.
                GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(0);
                GetComponent<GUI_PlantChoice_Inventory>().enabled = !GetComponent<GUI_PlantChoice_Inventory>().enabled;

                if (GetComponent<GUI_PlantChoice_Inventory>().enabled)
                {
                    // Needs at least one plant in the inventory.
                    if (GameData.current.activePlayerData.inventory.plants.Count > 0)
                    {
                        GetComponent<GUI_PotChoice_Inventory>().enabled = false;
                        GetComponent<GUI_SubstrateChoice_Inventory>().enabled = false;
                        GetComponent<GUI_Irrigation_Use>().enabled = false;
                        GetComponent<GUI_TimerChoice_Inventory>().enabled = false;
                        GetComponent<GUI_Timer_Use>().enabled = false;
                        // Marks the plant window as open.
                        windowIsOpen = true;
                    }
                    else
                    {
                        switch (GameData.language)
                        {
                            case Language.EN:
                                GameData.messageText = "No seed in inventory.";

                                break;
                            case Language.DE:
                                GameData.messageText = "Keine Saat im Inventar gefunden!";

                                break;
                        }

                        GameData.current.isMessage = true;
                        // Turns the window back off when there is no plant.
                        GetComponent<GUI_PlantChoice_Inventory>().enabled = false;
                    }
                }
                else
                {
                    GetComponent<GUI_PlantChoice_Inventory>().enabled = false;
                    // Closing the plant window clears windowIsOpen.
                    windowIsOpen = false;
                }
            }

            // Green frame while the plant window is open.
            if (GetComponent<GUI_PlantChoice_Inventory>().enabled)
            {
                GUI.Label(new Rect(16 * GameData.buttonSmall + 3 * GameData.paddingSettingsWindow + 3, 2 * (GameData.buttonSmall * 1.4f + GameData.paddingSettingsWindow) + 2 * GameData.paddingSettingsWindow, GameData.buttonSmall * 1.4f, GameData.buttonSmall * 1.4f), GameData.ButtonFrameRound_green);
            }

            //Plants Counter
            if (GameData.current.activePlayerData.inventory.plants.Count > 0)
            {
                // The plant count is drawn over its button when above 0.
                GUI.Label(new Rect(16 * GameData.buttonSmall + 3 * GameData.paddingSettingsWindow, 2 * (GameData.buttonSmall * 1.4f + GameData.paddingSettingsWindow) + 2 * GameData.paddingSettingsWindow, GameData.buttonSmall * 1.4f, GameData.buttonSmall * 1.4f), GameData.current.activePlayerData.inventory.plants.Count.ToString("0"), GameData.current.styleInventoryCounterGood);
            }

            //Back Button
            if (GUI.Button(new Rect(17 * GameData.buttonSmall - GameData.paddingSettingsWindow, Screen.height - GameData.buttonSmall - GameData.paddingSettingsWindow, GameData.buttonSmall, GameData.buttonSmall), backButtonIconTextureOff))
            {
                // The back button does the same as the second Cancel press in Update.
                GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(3);
                // Closes all windows before handing over.
                CloseAllWindows();
                // The room screen is enabled before this one is disabled.
                GetComponent<GUI_RoomScreen>().enabled = true;
                GetComponent<GUI_RoomScreen>().markerBot.gameObject.SetActive(true);
                // Disabling runs OnDisable, which clears informationOn and windowIsOpen.
                this.enabled = false;

            }
        }
    }

    /// <summary>
    /// Closes all windows.
    /// </summary>
    public void CloseAllWindows()
    {
        // Disables each of the six windows the buttons above can open. windowIsOpen is not changed
        // here; OnDisable and the closing paths clear it separately.
        GetComponent<GUI_PotChoice_Inventory>().enabled = false;
        GetComponent<GUI_SubstrateChoice_Inventory>().enabled = false;
        GetComponent<GUI_PlantChoice_Inventory>().enabled = false;
        GetComponent<GUI_Irrigation_Use>().enabled = false;
        GetComponent<GUI_TimerChoice_Inventory>().enabled = false;
        // The timer use window is closed with the others.
        GetComponent<GUI_Timer_Use>().enabled = false;
        // Clears the message flag, so a message raised before a screen switch in the same call
        // does not carry over.
        GameData.current.isMessage = false;
    }
}
