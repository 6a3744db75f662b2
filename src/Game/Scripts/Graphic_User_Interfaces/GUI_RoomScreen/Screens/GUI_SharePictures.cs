/*
 * Runs a touch-driven photo screen over the room: the player drags and pinches a capture frame,
 * takes screenshots through ShareController, pages through stored images against a limit of 10,
 * deletes, shares or gifts them for player rewards, and can upload the current one. OnGUI only
 * raises request flags such as isMakeFoto and deleteProcess, and LateUpdate turns them into
 * ShareController coroutines, so capture starts after a frame in which the controls are not drawn.
 * Update handles the Cancel key and the gestures that change offsetPositionWindow and
 * offsetSizeWindow, which hold the frame with its origin at the bottom left and are flipped into
 * GUI coordinates wherever something is drawn. OnEnable records the sun light intensity and hides
 * the marker bot; closeTheScreen restores the light and hands control to the room or plant screen,
 * after which OnDisable re-enables the scene objects.
 */
using UnityEngine;

public class GUI_SharePictures : MonoBehaviour
{
    [Header("Monitor - Data")]
    public bool isSharing;
    /// <summary>
    /// Set when the player confirms the upload dialog; while true OnGUI draws the money balance and
    /// a "being sent" notice. It is cleared in this class only when no network is available.
    /// </summary>
    public bool isSending;
    /// <summary>
    /// While true OnGUI draws none of the frame controls, the frame outline or the title, and
    /// LateUpdate keeps trying to start the screenshot coroutine until ShareController reports a
    /// photo in progress.
    /// </summary>
    public bool photoProcess;
    /// <summary>
    /// One-frame request from the camera button; LateUpdate turns it into photoProcess after it has
    /// checked photoProcess, so the capture starts one LateUpdate later than the press.
    /// </summary>
    public bool isMakeFoto;
    /// <summary>
    /// Set by the delete confirmation; LateUpdate starts the delete coroutine for the current image
    /// while ShareController is not already deleting, and the image box is not drawn while it is
    /// true.
    /// </summary>
    public bool deleteProcess;
    /// <summary>
    /// True while the "really delete?" dialog is open; it replaces the delete button and the image
    /// preview until one of the two thumb buttons is pressed.
    /// </summary>
    bool additionalQuestionDelete;
    /// <summary>
    /// Chooses between the gift and share variants for the title, the button texture, the help
    /// text, the reward and the screen returned to on close. OnDisable resets it, so it must be set
    /// again each time the screen is opened.
    /// </summary>
    public bool isGift;

    [Header("Required - Graphics")]
    public GUISkin mySkin;
    public GUISkin myRectSkin;
    public GUISkin myInfoSkin;

    [Header("Required - GameObjects")]
    public GameObject TheSunObject;
    public GameObject TheMarkerBotObject;
    public GameObject TheRoomObject;

    [Header("Required - Buttons Room")]
    public Texture2D moneyIconTexture;
    public Texture2D backButtonIconTextureOff;
    public Texture2D informationButtonOff;
    public Texture2D shareButtonOff;
    public Texture2D giftButtonOff;
    public Texture2D makePhotoButtonOff;
    public Texture2D deleteImageOff;
    public Texture2D forwardImageOff;
    public Texture2D backwardImageOff;
    public Texture2D buttonDaumenHoch;
    public Texture2D buttonDaumenRunter;
    /// <summary>
    /// Scroll offset of the full-screen help shown when GameData.informationOn is set.
    /// </summary>
    Vector2 scrollPositionInformations;
    /// <summary>
    /// Scroll offset of the help panel drawn inside the frame when information is set.
    /// </summary>
    Vector2 scrollPositionInformation;
    /// <summary>
    /// In-frame help panel toggle; it and settings are mutually exclusive because each toggle
    /// button clears the other flag.
    /// </summary>
    bool information;
    public Texture2D settingsOff;
    public Texture2D visibilityScreenshotOff;
    /// <summary>
    /// True while the "send photo for 25MP" dialog is open inside the frame.
    /// </summary>
    bool additionalQuestionScreenshotSending;
    /// <summary>
    /// Switches the preview between the stored image and the live scene; it also switches the
    /// counter under the frame from "count / 10" to "index / count" and shows the navigation and
    /// delete buttons.
    /// </summary>
    bool screenshotIsVisible;
    public Texture2D sendScreenshotToRangOff;
    /// <summary>
    /// In-frame settings panel toggle holding the light slider and the capture toggles.
    /// </summary>
    bool settings;
    Vector2 scrollPositionSettings = Vector3.zero;
    /// <summary>
    /// Read while ShareController.isPhoto is true to decide whether the player name is overlaid on
    /// the capture.
    /// </summary>
    bool displayNameInPhoto = true;
    /// <summary>
    /// Only has an effect when GameData.current.noAdsScreen is set; otherwise the logo is always
    /// overlaid.
    /// </summary>
    bool displayLogoInPhoto = false;
    /// <summary>
    /// True while a touch that began strictly inside the frame is held; only then does a one-finger
    /// drag move the frame.
    /// </summary>
    bool touchPositionLogg;

    /// <summary>
    /// Bottom-left corner of the capture frame in screen pixels with y growing upward, the same
    /// space as touch positions. Zero is treated as "not yet set" by OnEnable, so a frame placed at
    /// the exact origin would be re-centred.
    /// </summary>
    Vector2 offsetPositionWindow = Vector2.zero;
    /// <summary>
    /// Width and height of the capture frame in pixels; Update keeps each axis above a quarter of
    /// the screen and below the full screen minus one.
    /// </summary>
    Vector2 offsetSizeWindow = Vector2.zero;
    /// <summary>
    /// Offset added to the recorded sun intensity by the settings slider; it lies between
    /// -loggedLightIntensity and +loggedLightIntensity.
    /// </summary>
    float lightIntensityOffset;
    /// <summary>
    /// Intensity of the first child Light of TheSunObject, taken on every enable; it is the
    /// slider's base and the value closeTheScreen restores to all child lights.
    /// </summary>
    float loggedLightIntensity;
    /// <summary>
    /// Scratch texture chosen per draw from giftButtonOff or shareButtonOff according to isGift.
    /// </summary>
    Texture2D toggleTex;
    /// <summary>
    /// 10x10 outline texture created once by DrawQuad and repainted on every call.
    /// </summary>
    Texture2D quadTex;

    [Header("Required - AdditionalPictureGFX")]
    public Texture2D theLogoPicture;

    /// <summary>
    /// Scratch text shared by the title and the settings buttons, so at any moment it holds
    /// whatever the last branch of OnGUI wrote; the full-screen help title reuses the value left
    /// from the last non-help frame.
    /// </summary>
    string stringAdditional;

    /// <summary>
    /// Prepares the screen each time it is enabled: records the light base, gives the frame a
    /// default size and position only if none is stored, so a frame moved earlier keeps its place,
    /// finds the room object and hides the marker bot.
    /// </summary>
    void OnEnable()
    {
        if (GameData.isMoveObject)
            GetComponent<GUI_RoomScreen>().SetMoveObjectPosition();		

		if (GameData.isTurnObject)
			GetComponent<GUI_RoomScreen>().SetTurnObjectPosition();

        // Only child 0 is read here, but the slider and closeTheScreen write to every Light under
        // TheSunObject, so all of them end up at this one value.
        loggedLightIntensity = TheSunObject.transform.GetChild(0).GetComponent<Light>().intensity;
        // Default frame is two thirds of the screen and centred; on 1920x1080 the size is 1280x720
        // and the corner 960-640=320, 540-360=180.
        if (offsetSizeWindow == Vector2.zero)
            offsetSizeWindow = new Vector2(Screen.width / 1.5f, Screen.height / 1.5f);

        if (offsetPositionWindow == Vector2.zero)
            offsetPositionWindow = new Vector2(
            Screen.width / 2 - offsetSizeWindow.x / 2f,
            Screen.height / 2 - offsetSizeWindow.y / 2f);

        // Looked up by name on every enable because OnDisable clears the reference; Find returns
        // only active objects, so the room has to be active at this point.
        TheRoomObject = GameObject.Find("TheRoom");

        // The marker bot is hidden for the whole session on this screen; OnDisable shows it again.
        GetComponent<GUI_RoomScreen>().markerBot.SetActive(false);
    }
    /// <summary>
    /// Undoes what the screen may have changed in the scene: shows the marker bot again, clears
    /// isGift, and re-enables the skybox, marker bot object and room if they were found disabled.
    /// </summary>
    void OnDisable()
    {
        GetComponent<GUI_RoomScreen>().markerBot.SetActive(true);
        // Reset here rather than on enable, which is why closeTheScreen must read isGift before it
        // disables this component.
        isGift = false;
        // Each object is switched back on only when it is currently off, so objects that are
        // already active are left untouched.
        if (GetComponent<Skybox>().enabled == false)
            GetComponent<Skybox>().enabled = true;

        if (TheMarkerBotObject.activeSelf == false)
            TheMarkerBotObject.SetActive(true);

        if (TheRoomObject.activeSelf == false)
            TheRoomObject.SetActive(true);

        // Dropped so the next OnEnable looks the room up afresh.
        TheRoomObject = null;

        if (GameData.isMoveObject)
            GetComponent<GUI_RoomScreen>().SetMoveObjectPosition();
        
		if (GameData.isTurnObject)
			GetComponent<GUI_RoomScreen>().SetTurnObjectPosition();
    }

    // Use this for initialization
    void Start()
    {
        isSharing = false;
    }
    /// <summary>
    /// Turns the request flags raised in OnGUI into coroutines after the frame's update; the order
    /// of the three blocks decides the one-frame delay between the camera button and the capture.
    /// </summary>
    void LateUpdate()
    {
        // The frame rectangle is passed in bottom-up screen coordinates; the check on
        // ShareController.isPhoto stops further starts once the capture has begun.
        if (photoProcess && !ShareController.isPhoto)
            StartCoroutine(ShareController.makeScreenshot(offsetPositionWindow, offsetSizeWindow));

        // Promoted after the check above, so in the next OnGUI pass photoProcess already hides
        // every control and the following LateUpdate captures a clean view.
        if (isMakeFoto)
        {
            photoProcess = true;
            isMakeFoto = false;
        }

        // Deletes the image currently selected by ShareController.currentTextureNumber; the
        // isDeleting check stops a second start while a deletion runs.
        if (deleteProcess && !ShareController.isDeleting)
            StartCoroutine(ShareController.deleteScreenshot(ShareController.fileNames[ShareController.currentTextureNumber]));
    }

    // Update is called once per frame
    void Update()
    {
        // Cancel closes one layer per press, innermost first: the full-screen help, then the
        // in-frame help, then the settings, and only when none is open the whole screen.
        if (Input.GetButtonDown("Cancel"))
        {
            if (GameData.informationOn)
                GameData.informationOn = false;
            else
            if (information)
                information = false;
            else
            if (settings)
                settings = false;
            else
                closeTheScreen();
        }

        // Records whether the first touch began strictly inside the frame; touch positions and
        // offsetPositionWindow share the bottom-left origin, so they compare without conversion.
        // The else pairs with the Began test, so lifting that finger clears the flag.
        if (Input.touchCount > 0)
            if (Input.touches[0].phase == TouchPhase.Began)
            {
                if (Input.touches[0].position.x > offsetPositionWindow.x)
                    if (Input.touches[0].position.x < offsetPositionWindow.x + offsetSizeWindow.x)
                        if (Input.touches[0].position.y > offsetPositionWindow.y)
                            if (Input.touches[0].position.y < offsetPositionWindow.y + offsetSizeWindow.y)
                                touchPositionLogg = true;

            }
            else
            if (Input.touches[0].phase == TouchPhase.Ended)
            {
                touchPositionLogg = false;
            }

        // Every move of the first finger, or of a second finger, is routed to one target; the
        // full-screen help scroll is tested on its own, outside the chain below that picks between
        // in-frame help, settings, moving and resizing.
        if (Input.touchCount > 0)
            if (Input.touches[0].phase == TouchPhase.Moved || (Input.touches.Length > 1 && Input.touches[1].phase == TouchPhase.Moved))
            {
                if (GameData.informationOn)
                    scrollPositionInformations.y += Input.touches[0].deltaPosition.y * GameData.current.scrollSpeedSrollviews;

                // Scrolling by the finger's vertical delta scaled by the player's scroll speed
                // setting; the in-frame help and the settings panel take precedence over moving or
                // resizing the frame.
                if (information)
                    scrollPositionInformation.y += Input.touches[0].deltaPosition.y * GameData.current.scrollSpeedSrollviews;
                else
                if (settings)
                    scrollPositionSettings.y += Input.touches[0].deltaPosition.y * GameData.current.scrollSpeedSrollviews;
                else
                if (touchPositionLogg && Input.touches.Length < 2)
                {
                    // The frame is moved only when at least one delta component exceeds 0.1
                    // pixels.
                    if (Input.touches[0].deltaPosition.x > 0.1f || Input.touches[0].deltaPosition.y > 0.1f)
                    {
                        // Each axis moves only if the new value stays strictly between 1 and the
                        // screen size minus the frame size minus 1; otherwise that axis keeps its
                        // old value in full. With width 1200, frame 800 and x 390, a delta of 15
                        // gives 405, which is not below 399, so x stays 390.
                        if (offsetPositionWindow.x + Input.touches[0].deltaPosition.x < Screen.width - offsetSizeWindow.x - 1)
                            if (offsetPositionWindow.x + Input.touches[0].deltaPosition.x > 1)
                                offsetPositionWindow.x += Input.touches[0].deltaPosition.x;

                        if (offsetPositionWindow.y + Input.touches[0].deltaPosition.y < Screen.height - offsetSizeWindow.y - 1)
                            if (offsetPositionWindow.y + Input.touches[0].deltaPosition.y > 1)
                                offsetPositionWindow.y += Input.touches[0].deltaPosition.y;
                    }
                }
                else
                if (Input.touches.Length > 1)
                {
                    // Two-finger resize: the summed deltas of both fingers change the size while
                    // the position is kept, so in GUI terms the frame grows upward and to the
                    // right from its bottom-left corner.
                    if (Input.touches[0].deltaPosition.x + Input.touches[1].deltaPosition.x > 0.1f ||
                        Input.touches[0].deltaPosition.y + Input.touches[1].deltaPosition.y > 0.1f)
                    {

                        // Each axis changes only if the new size stays strictly between a quarter
                        // of the screen and the screen size minus 1; Screen.width / 4 uses integer
                        // division, so a 1201 px wide screen gives a lower bound of 300.
                        if (offsetSizeWindow.x + (Input.touches[0].deltaPosition.x + Input.touches[1].deltaPosition.x) < Screen.width - 1)
                            if (offsetSizeWindow.x + (Input.touches[0].deltaPosition.x + Input.touches[1].deltaPosition.x) > Screen.width / 4)
                                offsetSizeWindow.x += Input.touches[0].deltaPosition.x + Input.touches[1].deltaPosition.x;
                        if (offsetSizeWindow.y + (Input.touches[0].deltaPosition.y + Input.touches[1].deltaPosition.y) < Screen.height - 1)
                            if (offsetSizeWindow.y + (Input.touches[0].deltaPosition.y + Input.touches[1].deltaPosition.y) > Screen.height / 4)
                                offsetSizeWindow.y += Input.touches[0].deltaPosition.y + Input.touches[1].deltaPosition.y;

                    }
                }
            }

    }

    /// <summary>
    /// Draws the whole screen every GUI event in one of four states tested in order: full-screen
    /// help, the overlay drawn during capture, the interactive frame, or nothing while photoProcess
    /// waits for the capture to start.
    /// </summary>
    void OnGUI()
    {
        GUI.skin = mySkin;
        // Integer division before the float conversion; on a 1920 px wide screen width is 384 and
        // height 128, and height sets the title strip and the space kept free under the
        // full-screen help.
        float width = Screen.width / 5;
        float height = width / 3f;
        float widthElement = Screen.width - GameData.paddingSettingsWindow * 2;

        // The title sits at the bottom while the full-screen help is open and at the top
        // otherwise; the top title is kept out of captures because it needs both isPhoto and
        // photoProcess to be false.
        if (GameData.informationOn)
        {
            switch (GameData.language)
            {
                case Language.EN:
                    GUI.Label(new Rect(GameData.paddingSettingsWindow, Screen.height - GameData.buttonSmall - GameData.paddingSettingsWindow, Screen.width, GameData.buttonSmall), stringAdditional + " Informations", GameData.current.style);
                    break;
                    

                case Language.DE:
                    GUI.Label(new Rect(GameData.paddingSettingsWindow, Screen.height - GameData.buttonSmall - GameData.paddingSettingsWindow, Screen.width, GameData.buttonSmall), stringAdditional + " Informationen", GameData.current.style);

                    break;
            }
        }
        else
        if (!ShareController.isPhoto && !photoProcess)
        {
            switch (GameData.language)
            {
                case Language.EN:
                    if (isGift)
                        stringAdditional = "make a gift";
                    else
                        stringAdditional = "share a pic";
                    break;

                case Language.DE:
                    if (isGift)
                        stringAdditional = "ein Geschenk machen";
                    else
                        stringAdditional = "ein Bild teilen";

                    break;
            }

            // With in-game messages enabled the title gives way to an active message, which is
            // drawn in the same place.
            if (GameData.displayMessages)
            {
                if (!GameData.current.isMessage)
                    GUI.Label(new Rect(GameData.paddingSettingsWindow, GameData.paddingSettingsWindow, widthElement, (height) - GameData.paddingSettingsWindow * 2), stringAdditional, GameData.current.style);
            }
            else
                GUI.Label(new Rect(GameData.paddingSettingsWindow, GameData.paddingSettingsWindow, widthElement, (height) - GameData.paddingSettingsWindow * 2), stringAdditional, GameData.current.style);

        }
        // The global help toggle is drawn only while no capture is pending; the green frame drawn
        // over it below marks it as active.
        if (!photoProcess)
            if (GUI.Button(new Rect(GameData.buttonSmall * 16 - GameData.paddingSettingsWindow * 2, Screen.height - GameData.buttonSmall - GameData.paddingSettingsWindow, GameData.buttonSmall, GameData.buttonSmall), informationButtonOff))
            {
                GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(0);
                GameData.informationOn = !GameData.informationOn;
            }
        if (GameData.informationOn)
            GUI.Label(new Rect(GameData.buttonSmall * 16 - GameData.paddingSettingsWindow * 2, Screen.height - GameData.buttonSmall - GameData.paddingSettingsWindow, GameData.buttonSmall, GameData.buttonSmall), GameData.ButtonFrameRound_green, GameData.current.styleWhiteLeft);   
        
        // Full-screen help: a box and a scroll view below which a strip of height pixels is left
        // free for the bottom title and buttons.
        if (GameData.informationOn)
        {
            GUI.Box(new Rect(GameData.paddingSettingsWindow, GameData.paddingSettingsWindow, Screen.width - GameData.paddingSettingsWindow * 2, Screen.height - height - GameData.paddingSettingsWindow * 2), string.Empty);
            GUILayout.BeginArea(new Rect(GameData.paddingSettingsWindow * 2, GameData.paddingSettingsWindow * 2,
                    Screen.width - GameData.paddingSettingsWindow * 2, Screen.height - height - GameData.paddingSettingsWindow * 4));
            scrollPositionInformations = GUILayout.BeginScrollView(scrollPositionInformations,
            GUILayout.Width(Screen.width - GameData.paddingSettingsWindow * 4), GUILayout.Height(Screen.height - (height) - GameData.paddingSettingsWindow * 4));

            GUILayout.BeginHorizontal();

            switch (GameData.language)
            {
                case Language.EN:
                    GUILayout.Label("Hi " + GameData.current.activePlayerData.playerName + ". Here you can " + stringAdditional + ".", GameData.current.style);
                    break;

                case Language.DE:
                    GUILayout.Label("Hallo " + GameData.current.activePlayerData.playerName + ". Hier kannst du " + stringAdditional + ".", GameData.current.style);
                    break;
            }

            GUILayout.EndHorizontal();
            GUILayout.Space(GameData.buttonSmall / 4f);

            switch (GameData.language)
            {
                case Language.EN:
                    GUILayout.BeginHorizontal();
                    GUILayout.Label("In order to position the photo frame touching with a finger the frame and move it. With two fingers you can change the frame shape.", GameData.current.styleWhiteLeft);
                    GUILayout.EndHorizontal();
                    GUILayout.Space(GameData.buttonSmall / 4f);
                    GUILayout.BeginHorizontal();
                    GUILayout.Label("Change the Light with the Light Fader in the upper left corner or switch on/off Objets with the action buttons at the end of the screen, to make the most beautiful photo. If you have a no-ads purchase, you can also hide the game logo.", GameData.current.styleWhiteLeft);
                    GUILayout.EndHorizontal();
                    break;

                case Language.DE:
                    GUILayout.BeginHorizontal();
                    GUILayout.Label("Den Fotorahmen kannst du mit einem Finger verschieben, mit zwei Fingern kannst du seine Größe verändern.", GameData.current.styleWhiteLeft);
                    GUILayout.EndHorizontal();
                    GUILayout.Space(GameData.buttonSmall / 4f);
                    GUILayout.BeginHorizontal();
                    GUILayout.Label("Ändere das Licht mit dem Licht-Fader in der oberen linken Ecke oder schalte Objekte mit den Aktionstasten am Ende des Bildschirms ein oder aus, um ein schönes Foto zu machen. Besitzt du einen No-Ads Kauf, kannst du das Spiellogo ebenfalls ausblenden.", GameData.current.styleWhiteLeft);
                    GUILayout.EndHorizontal();
                    break;
            }
            GUILayout.Space(GameData.buttonSmall / 4f);
            GUILayout.BeginHorizontal();
            GUILayout.BeginVertical();

			GUILayout.Label(makePhotoButtonOff, GameData.current.style, GUILayout.Width(GameData.buttonSmall * 2), GUILayout.Height(GameData.buttonSmall * 2));
            GUILayout.EndVertical();
            GUILayout.BeginVertical();
            switch (GameData.language)
            {
                case Language.EN:

                    GUILayout.Label("To take a picture press this button. Your photo will be displayed in a preview.", GameData.current.style);
                    break;
                case Language.DE:
                    GUILayout.Label("Um ein Foto zu machen musst du diesen Knopf drücken. Dein Foto wird im Vorschaubildschirm gezeigt.", GameData.current.style);

                    break;
            }
            GUILayout.EndVertical();
            GUILayout.EndHorizontal();
            GUILayout.Space(GameData.buttonSmall / 4f);
            if (isGift)
                toggleTex = giftButtonOff;
            else
                toggleTex = shareButtonOff;

            GUILayout.BeginHorizontal();
            GUILayout.BeginVertical();

			GUILayout.Label(toggleTex, GameData.current.style, GUILayout.Width(GameData.buttonSmall * 2), GUILayout.Height(GameData.buttonSmall * 2));
            GUILayout.EndVertical();
            GUILayout.BeginVertical();
            switch (GameData.language)
            {

                case Language.EN:
                    if (isGift)
                        GUILayout.Label("Give away the Picture to an other.", GameData.current.style);
                    else
                        GUILayout.Label("Share your photo with others.", GameData.current.style);
                    break;
                case Language.DE:
                    if (isGift)
                        GUILayout.Label("Sende dein Bild als Geschenk.", GameData.current.style);
                    else
                        GUILayout.Label("Teile dein Foto mit anderen.", GameData.current.style);
                    break;
            }
            GUILayout.EndVertical();
            GUILayout.EndHorizontal();
            GUILayout.Space(GameData.buttonSmall / 4f);
            GUILayout.BeginHorizontal();
            GUILayout.BeginVertical();

			GUILayout.Label(settingsOff, GameData.current.style, GUILayout.Width(GameData.buttonSmall * 2), GUILayout.Height(GameData.buttonSmall * 2));
            GUILayout.EndVertical();
            GUILayout.BeginVertical();
            switch (GameData.language)
            {

                case Language.EN:
                    GUILayout.Label("Make your settings for the photos.", GameData.current.style);
                    break;
                case Language.DE:
                    GUILayout.Label("Stelle verschiedenste Dinge für deine Fotos ein.", GameData.current.style);
                    break;
            }
            GUILayout.EndVertical();
            GUILayout.EndHorizontal();
            GUILayout.Space(GameData.buttonSmall / 4f);
            GUILayout.BeginHorizontal();
            GUILayout.BeginVertical();

			GUILayout.Label(informationButtonOff, GameData.current.style, GUILayout.Width(GameData.buttonSmall * 2), GUILayout.Height(GameData.buttonSmall * 2));
            GUILayout.EndVertical();
            GUILayout.BeginVertical();
            switch (GameData.language)
            {

                case Language.EN:
                    GUILayout.Label("Get all the informations you need.", GameData.current.style);
                    break;
                case Language.DE:
                    GUILayout.Label("Bekomme alle Informationen die du brauchst.", GameData.current.style);
                    break;
            }
            GUILayout.EndVertical();
            GUILayout.EndHorizontal();
            GUILayout.Space(GameData.buttonSmall / 4f);
            GUILayout.BeginHorizontal();
            GUILayout.BeginVertical();

			GUILayout.Label(sendScreenshotToRangOff, GameData.current.style, GUILayout.Width(GameData.buttonSmall * 2),
				GUILayout.Height(GameData.buttonSmall * 2));
            GUILayout.EndVertical();
            GUILayout.BeginVertical();
            switch (GameData.language)
            {

                case Language.EN:
                    GUILayout.Label("Send us a Screenshot and get 25MP.", GameData.current.style);
                    break;
                case Language.DE:
                    GUILayout.Label("Sende uns einen Screenshot und bekomme 25MP.", GameData.current.style);
                    break;
            }
            GUILayout.EndVertical();
            GUILayout.EndHorizontal();
            GUILayout.Space(GameData.buttonSmall / 4f);
            GUILayout.BeginHorizontal();
            GUILayout.BeginVertical();

			GUILayout.Label(visibilityScreenshotOff, GameData.current.style, GUILayout.Width(GameData.buttonSmall * 2), GUILayout.Height(GameData.buttonSmall * 2));
            GUILayout.EndVertical();
            GUILayout.BeginVertical();
            switch (GameData.language)
            {

                case Language.EN:
                    GUILayout.Label("Switch on or off your photo navigation.", GameData.current.style);
                    break;
                case Language.DE:
                    GUILayout.Label("Schalte deine Fotonavigation ein oder aus.", GameData.current.style);
                    break;
            }
            GUILayout.EndVertical();
            GUILayout.EndHorizontal();
            GUILayout.Space(GameData.buttonSmall / 4f);
            GUILayout.BeginHorizontal();
            GUILayout.BeginVertical();

			GUILayout.Label(backwardImageOff, GameData.current.style, GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall));
            GUILayout.EndVertical();
            GUILayout.BeginVertical();

			GUILayout.Label(forwardImageOff, GameData.current.style, GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall));
            GUILayout.EndVertical();
            GUILayout.BeginVertical();
            switch (GameData.language)
            {

                case Language.EN:
                    GUILayout.Label("Navigate in your photo gallery.", GameData.current.style);
                    break;
                case Language.DE:
                    GUILayout.Label("Navigiere in deiner Photogalerie.", GameData.current.style);
                    break;
            }
            GUILayout.EndVertical();
            GUILayout.EndHorizontal();
            GUILayout.EndScrollView();
            GUILayout.EndArea();
        }
        else
        if (ShareController.isPhoto)
        {
            // Overlays drawn while ShareController takes the screenshot, so they become part of
            // the picture; in frame mode the name sits in a strip at the frame's top edge,
            // converted from bottom-up to GUI coordinates as Screen.height - y - height.
            if (displayNameInPhoto)
            {
                if (!ShareController.isFullscreenShot)
                    GUI.Label(new Rect(offsetPositionWindow.x, Screen.height - offsetPositionWindow.y - offsetSizeWindow.y,
                        offsetSizeWindow.x, GameData.buttonSmall), GameData.current.activePlayerData.playerName, GameData.current.styleHeadline);
                else
                    GUI.Label(new Rect(GameData.buttonSmall * 2, GameData.buttonSmall * 2,
                        Screen.width - GameData.buttonSmall * 4, GameData.buttonSmall), GameData.current.activePlayerData.playerName, GameData.current.styleHeadline);
            }

            // The logo is hidden only when the player owns the no-ads purchase and has turned it
            // off in the settings.
            if (!GameData.current.noAdsScreen || (displayLogoInPhoto && GameData.current.noAdsScreen))
            {
                // In frame mode the logo is a square one sixth of the frame height centred on the
                // frame's bottom edge; for a 1280x720 frame at (320,180) on a 1080 px screen it is
                // 120 px wide at x 900, y 780.
                if (!ShareController.isFullscreenShot)
                    GUI.Label(new Rect(offsetPositionWindow.x + offsetSizeWindow.x / 2 - offsetSizeWindow.y / 6f / 2,
                        Screen.height - offsetPositionWindow.y - offsetSizeWindow.y / 6f,
                    offsetSizeWindow.y / 6f, offsetSizeWindow.y / 6f), theLogoPicture);
                else
                    GUI.Label(new Rect(Screen.width / 2 - GameData.buttonSmall,
                        Screen.height - GameData.paddingSettingsWindow - GameData.buttonSmall * 2,
                         GameData.buttonSmall * 2, GameData.buttonSmall * 2), theLogoPicture);

            }
        }
        else
        if (!photoProcess)
        {
            GUI.skin = mySkin;
            // Interactive frame state: the back button, the help and settings toggles at the two
            // top corners of the frame, the image counter and, unless a panel is open, the photo
            // controls.
            if (GUI.Button(new Rect(GameData.buttonSmall * 17 - GameData.paddingSettingsWindow, Screen.height - GameData.buttonSmall - GameData.paddingSettingsWindow, GameData.buttonSmall, GameData.buttonSmall), backButtonIconTextureOff))
                closeTheScreen();
            // Opening the help closes the settings and vice versa, so at most one panel fills the
            // frame.
            if (GUI.Button(new Rect(offsetPositionWindow.x - GameData.buttonSmall/2, Screen.height - offsetPositionWindow.y - offsetSizeWindow.y - GameData.buttonSmall / 2,
                            GameData.buttonSmall / 2, GameData.buttonSmall / 2), informationButtonOff))
            {
                information = !information;
                settings = false;
            }
            if (information)
                GUI.Label(new Rect(offsetPositionWindow.x - GameData.buttonSmall / 2, Screen.height - offsetPositionWindow.y - offsetSizeWindow.y - GameData.buttonSmall / 2,
                            GameData.buttonSmall / 2, GameData.buttonSmall / 2), GameData.ButtonFrameRound_green, GameData.current.styleWhiteLeft);   
            if (GUI.Button(new Rect(offsetPositionWindow.x  + offsetSizeWindow.x, Screen.height - offsetPositionWindow.y - offsetSizeWindow.y - GameData.buttonSmall / 2,
                            GameData.buttonSmall / 2, GameData.buttonSmall / 2), settingsOff))
            {
                settings = !settings;
                information = false;
            }   
            if (settings)
                GUI.Label(new Rect(offsetPositionWindow.x + offsetSizeWindow.x, Screen.height - offsetPositionWindow.y - offsetSizeWindow.y - GameData.buttonSmall / 2,
                            GameData.buttonSmall / 2, GameData.buttonSmall / 2), GameData.ButtonFrameRound_green, GameData.current.styleWhiteLeft);   

              
             // The counter and navigation appear only when stored images exist and no panel covers
             // the frame.
             if (ShareController.images.Count > 0 &&
                 !settings &&
                 !information)
            {
                // With the preview hidden the counter shows the stored count against the limit,
                // e.g. "4 / 10", and turns red once 10 are stored.
                if (!screenshotIsVisible)
                {
                    if (ShareController.images.Count != 10)
                        GUI.Label(new Rect(offsetPositionWindow.x + offsetSizeWindow.x / 2 - GameData.buttonSmall, Screen.height - offsetPositionWindow.y,
                           GameData.buttonSmall * 2, GameData.buttonSmall / 2), ShareController.images.Count.ToString("0") + " / " + 10.ToString("0"), GameData.current.style);
                    else
                        GUI.Label(new Rect(offsetPositionWindow.x + offsetSizeWindow.x / 2 - GameData.buttonSmall, Screen.height - offsetPositionWindow.y,
                            GameData.buttonSmall * 2, GameData.buttonSmall / 2), ShareController.images.Count.ToString("0") + " / " + 10.ToString("0"), GameData.current.styleRedCenter);
                }
                else
                {
                    // With the preview shown it reports the 1-based index, e.g. index 2 of 4 gives
                    // "3 / 4", and against 10 once the store is full.
                    if (ShareController.images.Count != 10)
                        GUI.Label(new Rect(offsetPositionWindow.x + offsetSizeWindow.x / 2 - GameData.buttonSmall, Screen.height - offsetPositionWindow.y,
                            GameData.buttonSmall * 2, GameData.buttonSmall / 2), (ShareController.currentTextureNumber + 1).ToString("0") + " / " + ShareController.images.Count.ToString("0"), GameData.current.style);
                    else
                        GUI.Label(new Rect(offsetPositionWindow.x + offsetSizeWindow.x / 2 - GameData.buttonSmall, Screen.height - offsetPositionWindow.y,
                           GameData.buttonSmall * 2, GameData.buttonSmall / 2), (ShareController.currentTextureNumber + 1).ToString("0") + " / " + 10.ToString("0"), GameData.current.styleRedCenter);
                    // Arrows need at least two images; pressing back at index 0 leaves the index
                    // and posts a message instead.
                    if (ShareController.images.Count > 1)
                    {
                        if (GUI.Button(new Rect(offsetPositionWindow.x- GameData.buttonSmall/2, Screen.height - offsetPositionWindow.y - GameData.buttonSmall / 2,
                            GameData.buttonSmall / 2, GameData.buttonSmall / 2), backwardImageOff))
                            if (ShareController.currentTextureNumber - 1 >= 0)
                                ShareController.currentTextureNumber--;
                            else
                            {
                                switch (GameData.language)
                                {
                                    case Language.EN:
                                        GameData.messageText = "Minimum Screenshots";
                                        break;
                                    case Language.DE:
                                        GameData.messageText = "Minimum Screenshots";
                                        break;

                                }
                                GameData.current.isMessage = true;
                                
                                
                            }
                                
                        // The back arrow gets a green frame while the index is 0 or 1.
                        if (ShareController.currentTextureNumber <= 1)
                            GUI.Label(new Rect(offsetPositionWindow.x - GameData.buttonSmall / 2, Screen.height - offsetPositionWindow.y - GameData.buttonSmall / 2,
                            GameData.buttonSmall / 2, GameData.buttonSmall / 2), GameData.ButtonFrameRound_green, GameData.current.styleWhiteLeft);
                        
                        // Forward advances only while the next index is below both the image count
                        // and 10; with 4 images at index 3 it posts a message instead.
                        if (GUI.Button(new Rect(offsetPositionWindow.x + offsetSizeWindow.x, Screen.height - offsetPositionWindow.y-  GameData.buttonSmall / 2,
                                       GameData.buttonSmall / 2, GameData.buttonSmall / 2), forwardImageOff))
                            if (ShareController.currentTextureNumber + 1 < ShareController.images.Count && ShareController.currentTextureNumber + 1 < 10)
                                ShareController.currentTextureNumber++;
                            else
                            {
                                switch (GameData.language)
                                {
                                    case Language.EN:
                                        GameData.messageText = "Maximum Screenshots";
                                        break;
                                    case Language.DE:
                                        GameData.messageText = "Maximum Screenshots";
                                        break;

                                }
                                GameData.current.isMessage = true;
                                
                            }

                        // The forward arrow gets a green frame only when the index is at least 10
                        // and at least the image count.
                        if (ShareController.currentTextureNumber >= 10 && ShareController.currentTextureNumber >= ShareController.images.Count)
                            GUI.Label(new Rect(offsetPositionWindow.x + offsetSizeWindow.x, Screen.height - offsetPositionWindow.y - GameData.buttonSmall / 2,
                            GameData.buttonSmall / 2, GameData.buttonSmall / 2), GameData.ButtonFrameRound_green, GameData.current.styleWhiteLeft);
                    }
                }
            }
            
            // Outline colour for the frame, chosen by the branch below: yellow for help, green for
            // settings, blue with images, translucent white without.
            Color boxColor = Color.white;
                        
            if (information)
            {

                // The help panel is laid out inside the frame with padding on every side, so its
                // size follows the player's pinch.
                GUILayout.BeginArea(new Rect(offsetPositionWindow.x + GameData.paddingSettingsWindow, Screen.height - offsetPositionWindow.y - offsetSizeWindow.y + GameData.paddingSettingsWindow,
                offsetSizeWindow.x - GameData.paddingSettingsWindow * 2, offsetSizeWindow.y - GameData.paddingSettingsWindow * 2));
                scrollPositionInformation = GUILayout.BeginScrollView(scrollPositionInformation);
                switch (GameData.language)
                {
                    case Language.EN:
                    default:

                        GUILayout.BeginHorizontal();
                        GUILayout.Label("Hi " + GameData.current.activePlayerData.playerName + ". Here you can make a photo and share it with other App's.", GameData.current.style);
                        GUILayout.EndHorizontal();
                        GUILayout.Space(GameData.buttonSmall / 4f);

                        GUILayout.BeginHorizontal();
                        GUILayout.Label("In order to position the photo frame touching with a finger the frame and move it. With two fingers you can change the frame shape.", GameData.current.styleWhiteLeft);
                        GUILayout.EndHorizontal();
                        GUILayout.Space(GameData.buttonSmall / 4f);
                        GUILayout.BeginHorizontal();
                        GUILayout.Label("Change the Light with the Light Fader in the upper left corner or switch on/off Objets with the action buttons at the end of the screen, to make the most beautiful photo. If you have a no-ads purchase, you can also hide the game logo.", GameData.current.styleWhiteLeft);
                        GUILayout.EndHorizontal();
                        GUILayout.Space(GameData.buttonSmall / 4f);

                        GUILayout.BeginHorizontal();
                        GUILayout.BeginVertical(GUILayout.Width(GameData.buttonSmall / 2), GUILayout.Height(GameData.buttonSmall / 2));

						GUILayout.Label(makePhotoButtonOff, StylesAndResponsives.makeMyStyle(new GUIStyle(), Color.white, 1, TextAnchor.UpperCenter), 
							GUILayout.Width(GameData.buttonSmall / 2), GUILayout.Height(GameData.buttonSmall / 2));

                        GUILayout.EndVertical();
                        GUILayout.BeginVertical();
                        GUILayout.Label("To take a picture press this button. Your photo will be displayed in a preview.", GameData.current.styleWhiteLeft);
                        GUILayout.EndVertical();
                        GUILayout.EndHorizontal();
                        GUILayout.Space(GameData.buttonSmall / 4f);
                        GUILayout.BeginHorizontal();
                        GUILayout.BeginVertical(GUILayout.Width(GameData.buttonSmall / 2), GUILayout.Height(GameData.buttonSmall / 2));

						GUILayout.Label(shareButtonOff, StylesAndResponsives.makeMyStyle(new GUIStyle(), Color.white, 1, TextAnchor.UpperCenter), 
							GUILayout.Width(GameData.buttonSmall / 2), GUILayout.Height(GameData.buttonSmall / 2));
                        GUILayout.EndVertical();
                        GUILayout.BeginVertical();

                        GUILayout.Label("To share a picture press this button. Your photo can be shared with other Apps on your mobile device.", GameData.current.styleWhiteLeft);
                        GUILayout.EndVertical();
                        GUILayout.EndHorizontal();
                        break;
                    case Language.DE:

                        GUILayout.BeginHorizontal();
                        GUILayout.Label("Hi " + GameData.current.activePlayerData.playerName + ". Hier kannst du Fotos machen und sie mit anderen App's teilen.", GameData.current.style);
                        GUILayout.EndHorizontal();
                        GUILayout.Space(GameData.buttonSmall / 4f);

                        GUILayout.BeginHorizontal();
                        GUILayout.Label("Wenn du den Rahmen bewegen willst, berühre Ihn und bewege deinen Finger. mit zwei fingern kannst du seine Größe verändern. In den Einstellungen kannst du zwischen Rahmen und Fullscreen - Shot wählen.", GameData.current.styleWhiteLeft);
                        GUILayout.EndHorizontal();
                        GUILayout.Space(GameData.buttonSmall / 4f);
                        GUILayout.BeginHorizontal();
                        GUILayout.Label("Weitere Einstellungen lassen dich das Umgebungslicht wählen und Anzeigen verschwinden oder auftauchen. Besitzt du einen No-Ads Kauf, kannst du das Spiellogo ebenfalls ausblenden.", GameData.current.styleWhiteLeft);
                        GUILayout.EndHorizontal();
                        GUILayout.Space(GameData.buttonSmall / 4f);

                        GUILayout.BeginHorizontal();
                        GUILayout.BeginVertical(GUILayout.Width(GameData.buttonSmall / 2), GUILayout.Height(GameData.buttonSmall / 2));

						GUILayout.Label(makePhotoButtonOff, StylesAndResponsives.makeMyStyle(new GUIStyle(), Color.white, 1, TextAnchor.UpperCenter),
							GUILayout.Width(GameData.buttonSmall / 2), GUILayout.Height(GameData.buttonSmall / 2));

                        GUILayout.EndVertical();
                        GUILayout.BeginVertical();
                        GUILayout.Label("Willst du einen Foto schießen nutze diesen Knopf. Dein Foto wird danach im Rahmen gezeigt.", GameData.current.styleWhiteLeft);
                        GUILayout.EndVertical();
                        GUILayout.EndHorizontal();
                        GUILayout.Space(GameData.buttonSmall / 4f);
                        GUILayout.BeginHorizontal();
                        GUILayout.BeginVertical(GUILayout.Width(GameData.buttonSmall / 2), 
							GUILayout.Height(GameData.buttonSmall / 2));

						GUILayout.Label(shareButtonOff, StylesAndResponsives.makeMyStyle(new GUIStyle(), Color.white, 1, TextAnchor.UpperCenter), 
							GUILayout.Width(GameData.buttonSmall / 2), GUILayout.Height(GameData.buttonSmall / 2));
                        GUILayout.EndVertical();
                        GUILayout.BeginVertical();
                        GUILayout.Label("Willst du ein Foto mit anderen Apps teilen, nutze diesne Konopf. Du verlässt das Spiel im Pausemodus und begibst dich zu der gewählten App.", GameData.current.styleWhiteLeft);
                        GUILayout.EndVertical();
                        GUILayout.EndHorizontal();
                        break;
                }
                GUILayout.Space(GameData.buttonSmall / 4f);
                if (isGift)
                    toggleTex = giftButtonOff;
                else
                    toggleTex = shareButtonOff;
                GUILayout.BeginHorizontal();
                GUILayout.BeginVertical();

				GUILayout.Label(toggleTex, GameData.current.style, GUILayout.Width(GameData.buttonSmall / 2), GUILayout.Height(GameData.buttonSmall / 2));
                GUILayout.EndVertical();
                GUILayout.BeginVertical();
                switch (GameData.language)
                {
                    case Language.EN:
                        if (isGift)
                            GUILayout.Label("Give away the Picture to an other.", GameData.current.styleWhiteLeft);
                        else
                            GUILayout.Label("Share your photo with others.", GameData.current.styleWhiteLeft);
                        break;
                    case Language.DE:
                        if (isGift)
                            GUILayout.Label("Sende dein Bild als Geschenk.", GameData.current.styleWhiteLeft);
                        else
                            GUILayout.Label("Teile dein Foto mit anderen.", GameData.current.styleWhiteLeft);
                        break;
                }
                GUILayout.EndVertical();
                GUILayout.EndHorizontal();
                GUILayout.Space(GameData.buttonSmall / 4f);
                GUILayout.BeginHorizontal();
                GUILayout.BeginVertical();

				GUILayout.Label(settingsOff, GameData.current.style, GUILayout.Width(GameData.buttonSmall / 2), GUILayout.Height(GameData.buttonSmall / 2));
                GUILayout.EndVertical();
                GUILayout.BeginVertical();
                switch (GameData.language)
                {
                    case Language.EN:
                        GUILayout.Label("Make your settings for the photos.", GameData.current.styleWhiteLeft);
                        break;
                    case Language.DE:
                        GUILayout.Label("Stelle verschiedenste Dinge für deine Fotos ein.", GameData.current.styleWhiteLeft);
                        break;
                }
                GUILayout.EndVertical();
                GUILayout.EndHorizontal();
                GUILayout.Space(GameData.buttonSmall / 4f);
                GUILayout.BeginHorizontal();
                GUILayout.BeginVertical();

				GUILayout.Label(informationButtonOff, GameData.current.style, GUILayout.Width(GameData.buttonSmall / 2), GUILayout.Height(GameData.buttonSmall / 2));
                GUILayout.EndVertical();
                GUILayout.BeginVertical();
                switch (GameData.language)
                {
                    case Language.EN:
                        GUILayout.Label("Get all the informations you need.", GameData.current.styleWhiteLeft);
                        break;
                    case Language.DE:
                        GUILayout.Label("Bekomme alle Informationen die du brauchst.", GameData.current.styleWhiteLeft);
                        break;
                }
                GUILayout.EndVertical();
                GUILayout.EndHorizontal();
                GUILayout.Space(GameData.buttonSmall / 4f);
                GUILayout.BeginHorizontal();
                GUILayout.BeginVertical();

				GUILayout.Label(sendScreenshotToRangOff, GameData.current.style, GUILayout.Width(GameData.buttonSmall / 2), GUILayout.Height(GameData.buttonSmall / 2));
                GUILayout.EndVertical();
                GUILayout.BeginVertical();
                switch (GameData.language)
                {

                    case Language.EN:
                        GUILayout.Label("Send us a Screenshot and get 25MP.", GameData.current.styleWhiteLeft);
                        break;
                    case Language.DE:
                        GUILayout.Label("Sende uns einen Screenshot und bekomme 25MP.", GameData.current.styleWhiteLeft);
                        break;
                }
                GUILayout.EndVertical();
                GUILayout.EndHorizontal();
                GUILayout.Space(GameData.buttonSmall / 4f);
                GUILayout.BeginHorizontal();
                GUILayout.BeginVertical();

				GUILayout.Label(visibilityScreenshotOff, GameData.current.style, GUILayout.Width(GameData.buttonSmall / 2), GUILayout.Height(GameData.buttonSmall / 2));
                GUILayout.EndVertical();
                GUILayout.BeginVertical();
                switch (GameData.language)
                {

                    case Language.EN:
                        GUILayout.Label("Switch on or off your photo navigation.", GameData.current.styleWhiteLeft);
                        break;
                    case Language.DE:
                        GUILayout.Label("Schalte deine Fotonavigation ein oder aus.", GameData.current.styleWhiteLeft);
                        break;
                }
                GUILayout.EndVertical();
                GUILayout.EndHorizontal();
                GUILayout.Space(GameData.buttonSmall / 4f);
                GUILayout.BeginHorizontal();
                GUILayout.BeginVertical();

				GUILayout.Label(backwardImageOff, GameData.current.style, GUILayout.Width(GameData.buttonSmall / 2), GUILayout.Height(GameData.buttonSmall / 2));
                GUILayout.EndVertical();
                GUILayout.BeginVertical();

				GUILayout.Label(forwardImageOff, GameData.current.style, GUILayout.Width(GameData.buttonSmall / 2), GUILayout.Height(GameData.buttonSmall / 2));
                GUILayout.EndVertical();
                GUILayout.BeginVertical();
                switch (GameData.language)
                {

                    case Language.EN:
                        GUILayout.Label("Navigate in your photo gallery.", GameData.current.styleWhiteLeft);
                        break;
                    case Language.DE:
                        GUILayout.Label("Navigiere in deiner Photogalerie.", GameData.current.styleWhiteLeft);
                        break;
                }
                GUILayout.EndVertical();
                GUILayout.EndHorizontal();
                GUILayout.EndScrollView();
                GUILayout.EndArea();
                boxColor = Color.yellow;

            }
            else
            if (settings)
            {   
                // Settings panel in the same padded area as the help panel; it changes the light,
                // the capture mode and the name and logo overlays.
                GUILayout.BeginArea(new Rect(offsetPositionWindow.x + GameData.paddingSettingsWindow, Screen.height - offsetPositionWindow.y - offsetSizeWindow.y + GameData.paddingSettingsWindow,
                offsetSizeWindow.x - GameData.paddingSettingsWindow * 2, offsetSizeWindow.y - GameData.paddingSettingsWindow * 2));
                scrollPositionSettings = GUILayout.BeginScrollView(scrollPositionSettings);
                GUILayout.BeginHorizontal();
                switch (GameData.language)
                {
                    case Language.EN:
                    default:
                        GUILayout.Label("Settings", GameData.current.styleHeadline);

                        break;
                    case Language.DE:
                        GUILayout.Label("Einstellungen", GameData.current.styleHeadline);
                        break;
                }
                GUILayout.EndHorizontal();
                GUILayout.Space(GameData.buttonSmall / 2f);
                GUILayout.BeginHorizontal();
                GUILayout.BeginVertical(GUILayout.Width(GameData.buttonSmall * 2));
                switch (GameData.language)
                {

                    case Language.EN:
                    default:

                        GUILayout.Label("Light " + lightIntensityOffset.ToString("0.00"), GameData.current.styleWhiteLeft, GUILayout.Width(GameData.buttonSmall * 2));
                        break;
                    case Language.DE:
                        GUILayout.Label("Licht " + lightIntensityOffset.ToString("0.00"), GameData.current.styleWhiteLeft, GUILayout.Width(GameData.buttonSmall * 2));
                        break;
                }
                GUILayout.EndVertical();
                GUILayout.BeginVertical();

				float tmpOffset = lightIntensityOffset;
                // The slider runs from -base to +base around the recorded intensity, so the lights
                // range from 0 to twice the base; with a base of 1.2 the result lies between 0 and
                // 2.4.
                lightIntensityOffset = GUILayout.HorizontalScrollbar(lightIntensityOffset, 0.01f, -loggedLightIntensity, loggedLightIntensity, GUILayout.Height(GameData.buttonSmall / 2));

                // Lights are written only when the slider value changed this event, not on every
                // repaint; every Light under TheSunObject gets the same value.
                if (tmpOffset != lightIntensityOffset)
                    foreach (Light aLight in TheSunObject.GetComponentsInChildren<Light>())
                        aLight.intensity = loggedLightIntensity + lightIntensityOffset;
                GUILayout.EndVertical();
                GUILayout.EndHorizontal();
                GUILayout.Space(GameData.buttonSmall / 4f);
                // The toggle buttons below use the info skin; the default skin is set back only
                // inside the no-ads block, and OnGUI sets it again at the start of each event.
                GUI.skin = myInfoSkin;
                GUILayout.BeginHorizontal();
                switch (GameData.language)
                {
                    case Language.EN:
                    default:
                        if (ShareController.isFullscreenShot)
                            stringAdditional = "Fullscreen Photo";
                        else
                            stringAdditional = "Photo-Frame";
                        break;
                    case Language.DE:
                        if (ShareController.isFullscreenShot)
                            stringAdditional = "Fullscreen Foto";
                        else
                            stringAdditional = "Fotorahmen";
                        break;
                }
                // Flips ShareController between capturing the framed area and the whole screen;
                // the overlay positions above follow the same flag.
                if (GUILayout.Button(stringAdditional, GUILayout.Height( GameData.buttonSmall * 1.5f)))
                    ShareController.isFullscreenShot = !ShareController.isFullscreenShot;
                GUILayout.EndHorizontal();
                GUILayout.BeginHorizontal();
                switch (GameData.language)
                {
                    case Language.EN:
                    default:
                        if (!displayNameInPhoto)
                            stringAdditional = "No Name into Photo";
                        else
                            stringAdditional = "Show your Name in the Photo";
                        break;
                    case Language.DE:
                        if (!displayNameInPhoto)
                            stringAdditional = "Kein Name im Foto";
                        else
                            stringAdditional = "Zeige deinen Namen im Foto";
                        break;
                }
                if (GUILayout.Button(stringAdditional, GUILayout.Height(GameData.buttonSmall * 1.5f)))
                    displayNameInPhoto = !displayNameInPhoto;

                GUILayout.EndHorizontal();

                // The logo toggle is offered only to players with the no-ads purchase, matching
                // the rule used when drawing the overlay.
                if (GameData.current.noAdsScreen)
                {
                    GUILayout.BeginHorizontal();
                    switch (GameData.language)
                    {
                        case Language.EN:
                        default:
                            if (!displayLogoInPhoto)
                                stringAdditional = "No logo on photo";
                            else
                                stringAdditional = "Show the logo on the Photo";
                            break;
                        case Language.DE:
                            if (!displayLogoInPhoto)
                                stringAdditional = "Kein Logo auf dem Foto";
                            else
                                stringAdditional = "Zeige das Logo auf dem Foto";
                            break;
                    }
                    if (GUILayout.Button(stringAdditional, GUILayout.Height(GameData.buttonSmall * 1.5f)))
                        displayLogoInPhoto = !displayLogoInPhoto;
                    GUILayout.EndHorizontal();
                    GUI.skin = mySkin;
                }
                GUILayout.EndScrollView();
                GUILayout.EndArea();
                boxColor = Color.green;
            }
            else
			if (!ShareController.isPhoto && !photoProcess)
            {
				// Photo controls: share or gift, delete, preview toggle, upload and the camera
				// button, laid out around the frame edges.
				if (isGift)
					toggleTex = giftButtonOff;
				else
					toggleTex = shareButtonOff;

				if (GUI.Button(new Rect(offsetPositionWindow.x + offsetSizeWindow.x, Screen.height - offsetPositionWindow.y - offsetSizeWindow.y / 2 - GameData.buttonSmall / 2,
	                            GameData.buttonSmall, GameData.buttonSmall), toggleTex))
                        if (ShareController.images.Count > 0)
                        {
                            // Rewards are granted at the press, before the share coroutine starts,
                            // and they are not rolled back by anything in this class.
                            ShareController.isSharing = true;
							if (isGift)
							{
								// Experience is 20 scaled by the contact skill as a percentage and
								// truncated; a skill of 45 gives 9, a skill of 37 gives 7.4 and so
								// 7.
								long tmpSave = (long)(20 * (GameData.current.activePlayerData.kontaktfähigkeit / 100f));
								switch (GameData.language)
								{
									case Language.EN:
										GameData.messageText = "You earn " + tmpSave.ToString("0") + "Experience and 0.002 Contact";
										break;
									case Language.DE:
										GameData.messageText = "You bekommst " + tmpSave.ToString("0") + "Erfahrung und 0.002 Kontakt";
										break;
								}
								GameData.current.isMessage = true;
								GameData.current.activePlayerData.experiencePoints += tmpSave;
								// The skill rises by 0.002 only while the result stays below 100;
								// at 99.999 the sum would be 100.001, so it stays at 99.999.
								if (GameData.current.activePlayerData.kontaktfähigkeit + 0.002f < 100)
									GameData.current.activePlayerData.kontaktfähigkeit += 0.002f;
							}
							else
							{
								// Gold is 50 scaled by the selling skill as a percentage, i.e.
								// half the skill; a skill of 60 adds 30. Odd skills add a half
								// that the message, formatted with no decimals, does not show.
								float tmpgeld = (float)(50 * (GameData.current.activePlayerData.verkaufstalent / 100f));
								switch (GameData.language)
								{
									case Language.EN:
										GameData.messageText = "You earn " + tmpgeld.ToString("0") + "Gold, 0.002 Sell and lost 0.001 police resistence";
										break;
									case Language.DE:
										GameData.messageText = "You bekommst " + tmpgeld.ToString("0") + "Gold, 0.002 Verkauf und verlierst 0.001 Polizeiresistenz";
										break;
								}
								GameData.current.isMessage = true;
								GameData.current.activePlayerData.money += tmpgeld;
								if (GameData.current.activePlayerData.verkaufstalent + 0.002f < 100)
									GameData.current.activePlayerData.verkaufstalent += 0.002f;
								// The police resistance drops by 0.001 only if it stays above 0;
								// at 0.0005 it is left unchanged.
								if (GameData.current.activePlayerData.polizeiresistenz - 0.001f > 0)
									GameData.current.activePlayerData.polizeiresistenz -= 0.001f;
							}
							// Shares the file of the image selected by currentTextureNumber, which
							// is the image shown when the preview is on.
							StartCoroutine(ShareController.ShareImage(ShareController.fileNames[ShareController.currentTextureNumber]));
                        }
                        else
                        {
                            GameData.messageText = "Please make a photo first.";
                            GameData.current.isMessage = true;
                        }

                // A green frame marks the share button as usable whenever at least one image is
                // stored.
                if (ShareController.images.Count > 0)
                    GUI.Label(new Rect(offsetPositionWindow.x + offsetSizeWindow.x, Screen.height - offsetPositionWindow.y - offsetSizeWindow.y / 2 - GameData.buttonSmall / 2,
                            GameData.buttonSmall, GameData.buttonSmall), GameData.ButtonFrameRound_green, GameData.current.styleWhiteLeft);

                if (ShareController.images.Count > 0)
                {
                    boxColor = new Color(0, 0, 200, 255);
                    if (screenshotIsVisible)
                    {
                        if (!additionalQuestionDelete)
                        {
                            // The delete button only opens the confirmation; the delete itself is
                            // started by LateUpdate once deleteProcess is set.
                            if (GUI.Button(new Rect(offsetPositionWindow.x - GameData.buttonSmall, Screen.height - offsetPositionWindow.y - offsetSizeWindow.y / 2- GameData.buttonSmall / 2  - (GameData.buttonSmall + GameData.paddingSettingsWindow),
                            GameData.buttonSmall, GameData.buttonSmall), deleteImageOff))
                                additionalQuestionDelete = true;

                            if (deleteProcess)
                                GUI.Label(new Rect(offsetPositionWindow.x - GameData.buttonSmall + 2, Screen.height - offsetPositionWindow.y - offsetSizeWindow.y / 2 - GameData.buttonSmall / 2 - (GameData.buttonSmall + GameData.paddingSettingsWindow),
                           GameData.buttonSmall, GameData.buttonSmall), GameData.ButtonFrameRound_green, GameData.current.styleWhiteLeft);
                            
                            // The stored image fills the frame as a box background, but not while
                            // a delete is requested or running, so a slot being removed is not
                            // drawn.
                            if (!deleteProcess && !ShareController.isDeleting && ShareController.images.Count > 0)
                            GUI.Box(new Rect(offsetPositionWindow.x, Screen.height - offsetPositionWindow.y - offsetSizeWindow.y,
                                offsetSizeWindow.x, offsetSizeWindow.y), ShareController.images[ShareController.currentTextureNumber]);
                        }
                        else
                        {
                            // Confirmation dialog centred on the screen, 40 percent of its width
                            // and four small buttons high; on 1920x1080 with buttonSmall 60 it is
                            // 768x240 at (576,420).
                            float widthRt = Screen.width / 2.5f;
                            float heightRt = GameData.buttonSmall * 4;
                            float RTX = Screen.width / 2 - widthRt / 2;
                            float RTY = Screen.height / 2 - heightRt / 2;
                            Rect tmpr = new Rect(RTX, RTY, widthRt, heightRt);
                            GUILayout.BeginArea(tmpr);
                            GUILayout.BeginHorizontal();
                            switch (GameData.language)
                            {
                                case Language.EN:
                                default:
                                    GUILayout.Label("You really want to delete the picture number " + 
                                        (ShareController.currentTextureNumber + 1).ToString() + "?", GameData.current.style);
                                    break;
                                case Language.DE:
                                    GUILayout.Label("Willst du wirklich das Bild Nummer " + 
                                        (ShareController.currentTextureNumber + 1).ToString() + " löschen?", GameData.current.style);
                                    break;
                            }
                            GUILayout.EndHorizontal();
                            GUILayout.Space(GameData.buttonSmall / 2f);
                            GUILayout.BeginHorizontal();
                            GUILayout.BeginVertical();
                            // Yes sets deleteProcess for LateUpdate and closes the dialog; No only
                            // closes it.
                            if (GUILayout.Button(buttonDaumenHoch, GUILayout.Height(GameData.buttonSmall * 2)))
                            {
                                deleteProcess = true;
                                additionalQuestionDelete = false;
                            }
                            GUILayout.EndVertical();
                            GUILayout.BeginVertical();
                            if (GUILayout.Button(buttonDaumenRunter, GUILayout.Height(GameData.buttonSmall * 2)))
                                additionalQuestionDelete = false;
                            GUILayout.EndVertical();
                            GUILayout.EndHorizontal();
                            GUILayout.EndArea();
                        }
                    }

                    // Toggles between the stored image and the live scene inside the frame.
                    if (GUI.Button(new Rect(offsetPositionWindow.x + GameData.paddingSettingsWindow, Screen.height - offsetPositionWindow.y - offsetSizeWindow.y 
                        + GameData.paddingSettingsWindow, GameData.buttonSmall, GameData.buttonSmall), visibilityScreenshotOff))
                        screenshotIsVisible = !screenshotIsVisible;

                    if (screenshotIsVisible)
                        GUI.Label(new Rect(offsetPositionWindow.x + GameData.paddingSettingsWindow, Screen.height - offsetPositionWindow.y - offsetSizeWindow.y + GameData.paddingSettingsWindow,
                                GameData.buttonSmall, GameData.buttonSmall), GameData.ButtonFrameRound_green, GameData.current.styleWhiteLeft);
                   

                    // Opening the upload question also turns the preview on, so the image offered
                    // for upload is the selected one.
                    if (GUI.Button(new Rect(
                        offsetPositionWindow.x + offsetSizeWindow.x - GameData.buttonSmall - GameData.paddingSettingsWindow,
                        Screen.height - offsetPositionWindow.y - offsetSizeWindow.y + GameData.paddingSettingsWindow
                        , GameData.buttonSmall, GameData.buttonSmall), sendScreenshotToRangOff))
                    {
                        additionalQuestionScreenshotSending = !additionalQuestionScreenshotSending;
                        if (additionalQuestionScreenshotSending)
                            screenshotIsVisible = true;
                    }
                    if (additionalQuestionScreenshotSending)
                        GUI.Label(new Rect(offsetPositionWindow.x + offsetSizeWindow.x - GameData.buttonSmall - GameData.paddingSettingsWindow, Screen.height - offsetPositionWindow.y - offsetSizeWindow.y + GameData.paddingSettingsWindow,
                                GameData.buttonSmall, GameData.buttonSmall), GameData.ButtonFrameRound_green, GameData.current.styleWhiteLeft);

                    // Upload dialog drawn over the frame: a box, a question pushed down by about a
                    // third of the frame height, and yes and no buttons.
                    if (additionalQuestionScreenshotSending)
                    {
                        GUI.Box(new Rect(offsetPositionWindow.x + GameData.paddingSettingsWindow,
                            Screen.height - offsetPositionWindow.y - offsetSizeWindow.y + GameData.paddingSettingsWindow, 
                            offsetSizeWindow.x - GameData.paddingSettingsWindow * 2, 
                            offsetSizeWindow.y - GameData.paddingSettingsWindow * 2 
                            ), string.Empty);
                        GUILayout.BeginArea(new Rect(offsetPositionWindow.x + GameData.paddingSettingsWindow,
                            Screen.height - offsetPositionWindow.y - offsetSizeWindow.y + GameData.paddingSettingsWindow,
                            offsetSizeWindow.x - GameData.paddingSettingsWindow * 2,
                            offsetSizeWindow.y - GameData.paddingSettingsWindow * 2    
                            ));
                        GUILayout.Space(offsetSizeWindow.y / 3.5f);
                        GUILayout.BeginHorizontal();
                        switch (GameData.language)
                        {
                            case Language.EN:
                                GUILayout.Label("Send the current photo and get 25MP?", GameData.current.style);
                                break;
                            case Language.DE:
                                GUILayout.Label("Sende uns das aktuelle Foto und bekomme 25MP?", GameData.current.style);
                                break;
                        }
                        GUILayout.EndHorizontal();
                        GUILayout.Space(GameData.buttonSmall / 2f);
                        GUILayout.BeginHorizontal();
                        GUILayout.BeginVertical();
                        if (GUILayout.Button(buttonDaumenHoch, GameData.current.style, GUILayout.Height(2 * GameData.buttonSmall)))
                        {
                            // With a network available the selected file goes to
                            // HSController.FtpUploadFile; without one a message is posted and
                            // isSending is dropped again; either way the dialog closes.
                            isSending = true;
                            if (GameData.isNetwork)
                                StartCoroutine(GetComponent<HSController>().FtpUploadFile(ShareController.fileNames[ShareController.currentTextureNumber],
                                    "ftp://upload.example/",
                                    "FTP_USER_PLACEHOLDER",
                                    "FTP_PASSWORD_PLACEHOLDER"));
                            else
                            {
                                switch (GameData.language)
                                {

                                    case Language.EN:
                                        GameData.messageText = "Sorry, you need Internet to upload pictures for MP.";
                                        break;
                                    case Language.DE:
                                        GameData.messageText = "Entschuldige, du brauchst Internet um Bilder für MP hoch zu laden.";
                                        break;
                                }
                                GameData.current.isMessage = true;
                                isSending = false;
                            }
                            additionalQuestionScreenshotSending = false;
                        }
                        GUILayout.EndVertical();
                        GUILayout.BeginVertical();
                        if (GUILayout.Button(buttonDaumenRunter, GameData.current.style, GUILayout.Height(2 * GameData.buttonSmall)))
                            additionalQuestionScreenshotSending = false;
                        GUILayout.EndVertical();
                        GUILayout.EndHorizontal();
                        GUILayout.EndArea();
                    }
                    // While sending, the money icon and balance are drawn at the top left in place
                    // of the title, with a red notice across the screen centre.
                    if (isSending)
                    {
                        GUI.Button(new Rect(0, GameData.paddingSettingsWindow,
                            1.2f * GameData.buttonSmall, 1.2f * GameData.buttonSmall), moneyIconTexture);


                        GUI.Label(new Rect(1.2f * GameData.buttonSmall + GameData.paddingSettingsWindow, GameData.paddingSettingsWindow,
                            width - (1.2f * GameData.buttonSmall) - GameData.paddingSettingsWindow * 2, (1.2f * GameData.buttonSmall)),
                        GUIFunctions.makeMoneyString(GameData.current.activePlayerData.money) + " MP", GameData.current.style);
                        switch (GameData.language)
                        {

                            case Language.EN:
                                GUI.Label(new Rect(0, Screen.height / 2, Screen.width, GameData.buttonSmall), 
                                    "The image is being sent..", GameData.current.styleRedCenter);
                                break;
                            case Language.DE:
                                GUI.Label(new Rect(0, Screen.height / 2, Screen.width, GameData.buttonSmall), 
                                    "Das Bild wird gesendet..", GameData.current.styleRedCenter);
                                break;

                        }
                    }

                }
                else
                     boxColor = new Color(1f, 1f, 1f, 0.6f);

                // The camera button sits at the left middle of the frame and only raises
                // isMakeFoto; the green frame on it marks that 10 images are stored.
                if (!photoProcess)
                {
					if (GUI.Button(new Rect(offsetPositionWindow.x - GameData.buttonSmall, Screen.height - offsetPositionWindow.y - offsetSizeWindow.y / 2 
                        - GameData.buttonSmall / 2, GameData.buttonSmall, GameData.buttonSmall), makePhotoButtonOff))
                    {   
                        isMakeFoto = true;
                    }
                    if (ShareController.images.Count == 10)
                        GUI.Label(new Rect(offsetPositionWindow.x - GameData.buttonSmall,
                        Screen.height - offsetPositionWindow.y - offsetSizeWindow.y / 2 - GameData.buttonSmall / 2, 
                        GameData.buttonSmall, GameData.buttonSmall), GameData.ButtonFrameRound_green, GameData.current.styleWhiteLeft);
                }
            }
            // The rectangle keeps the bottom-up y of the frame; DrawQuad converts it to GUI
            // coordinates.
            Rect a = new Rect(offsetPositionWindow.x, offsetPositionWindow.y,
                        offsetSizeWindow.x, offsetSizeWindow.y);

            DrawQuad(a, boxColor);
        }
    }

    /// <summary>
    /// Draws the frame outline by painting a small bordered texture into the box style of
    /// myRectSkin and drawing an empty box at the frame's position.
    /// </summary>
    void DrawQuad(Rect position, Color color)
    {

        GUI.skin = myRectSkin;
        // The texture is created once and reused, but its pixels are rewritten and uploaded with
        // Apply on every call, so a new colour takes effect immediately.
        Vector2 sz = new Vector2(10, 10);
        if (quadTex == null)
            quadTex = new Texture2D((int)sz.x, (int)sz.y);
        Texture2D tex = quadTex;
        // Columns and rows 0, 1 and 8 get the colour and all other pixels, including row and
        // column 9, are transparent; pixel (5,5) is clear while (0,5) and (8,5) are coloured.
        for (int w = 0; w < sz.x; w++)
            for (int h = 0; h < sz.y; h++)
                if (w <= 1 || w == sz.x - 2 || h <= 1 || h == sz.y - 2)
                    tex.SetPixel(w, h, color);
                else tex.SetPixel(w, h, Color.clear);

        tex.Apply();

        // Changes the box style of the myRectSkin asset itself, so any other box drawn with that
        // skin shows this outline too.
        GUI.skin.box.normal.background = tex;
        // Flips y from bottom-up to GUI top-down using the frame height; with a 1080 px screen, y
        // 180 and height 720 the box starts at 180, with y 100 it starts at 260.
        position.y = Screen.height - position.y - offsetSizeWindow.y;
        GUI.Box(position, GUIContent.none);
    }
    /// <summary>
    /// Leaves the screen: restores every sun light to the recorded intensity, plays effect 3 and
    /// enables the room or plant screen before disabling itself.
    /// </summary>
    private void closeTheScreen()
    {
        foreach (Light aLight in TheSunObject.GetComponentsInChildren<Light>())
            aLight.intensity = loggedLightIntensity;
        GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(3);
        // Both callers here reach this only when the full-screen help is closed, so the room or
        // plant screen is always enabled; isGift must be read before this component is disabled,
        // because OnDisable clears it.
        if (GameData.informationOn)
            GameData.informationOn = false;
        else
        if (!isGift)
            GetComponent<GUI_RoomScreen>().enabled = true;
        else
            GetComponent<GUI_PlantScreen>().enabled = true;

        // Disabling triggers OnDisable, which re-enables the scene objects and clears isGift.
        GetComponent<GUI_SharePictures>().enabled = false;
    }
}
