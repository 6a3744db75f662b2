/*
 * Runs a casino screen with five mini-games: dice, a timed plant-touching game, memory, a
 * plant-name quiz and a video-ad reward. It pays their winnings into the active player's data in
 * GameData. OnEnable saves the room's camera, light and room-space settings and switches them to
 * casino values, and OnDisable puts them back. OnGUI redraws the game list, the difficulty row and
 * the selected game's panel on every GUI event and starts rounds from its buttons, while Update
 * drives the timers, the mouse and touch input and the spawning of targets. The games share
 * pointsCounter, failsCounter, anyGameIsRunning and the hitObject clone, and a round ends through
 * makeReward, through the bank dice coroutine on a lost roll, or through closeAnOpenWindow, which
 * aborts without a reward.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// Lives on the same GameObject as GUI_RoomScreen, Script_AudioEffectManager, GUI_CityScreen and
/// AdManager_UnityAds, which are all fetched with GetComponent. The mouse raycast in Update also
/// reads a Camera component from this object, so the component has to sit on an object that carries
/// a Camera.
/// </summary>
public class GUI_GameScreen : MonoBehaviour {
    /// <summary>
    /// The difficulty stat.
    /// </summary>
    /// 

    public difficulty difficultyStat { get; set; }
    /// <summary>
    /// Initializes a new instance of the <see cref="GUI_GameScreen"/> class.
    /// </summary>
    /// <param name="t">T.</param>
    /// 
    public GUI_GameScreen (difficulty t){ 
        this.difficultyStat = t; 
    } 
    /// <summary>
    /// The skin.
    /// </summary>
    [Header ("Required - Graphics")]
    public GUISkin mySkin;
    /// <summary>
    /// Skin swapped in for the running views of the dice, touch and quiz games. The intro panels,
    /// the memory board and the close button use mySkin, which OnGUI sets first and the
    /// close-button block sets again.
    /// </summary>
    public GUISkin myInfoSkin;
    /// <summary>
    /// The style of the toggle.
    /// </summary>
    GUIStyle toggleStyle;
    /// <summary>
    /// The toggle tex.
    /// </summary>
    Texture2D toggleTex;
    /// <summary>
    /// Dice game
    /// </summary>
    /// 
    [Header ("Standard Data Room")]
    public Texture2D moneyIconTexture;
    public Texture2D harvestPointsIconTexture;
    /// <summary>
    /// The player's pair is dice01 and dice02, and the bank's pair is dice03 and dice04. The start
    /// button sets all four to 1 and the coroutines reroll them, so the values from the last pass
    /// of each loop are the ones that get compared.
    /// </summary>
    int dice01 = 0;
    int dice02 = 0;
    int dice03 = 0;
    int dice04 = 0;
    /// <summary>
    /// playerDicing is true during the player's rolls, and bankDicing is true during the bank's
    /// rolls and the final hold. OnGUI reads both to pick the caption, to show the bank dice or
    /// dashes and to colour the sums.
    /// </summary>
    bool playerDicing = false;
    bool bankDicing = false;
    /// <summary>
    /// Covers the whole dice round, from the start button until WaitForBankDice finishes or the
    /// round is closed. While it is true the dice panel shows the roll view instead of the intro.
    /// </summary>
    bool isDicing = false;
    /// <summary>
    /// Holds the dice coroutine started last so that closeAnOpenWindow can stop it.
    /// WaitForPlayerDice overwrites it with the bank coroutine when that phase begins.
    /// </summary>
    Coroutine diceRoutine;
    /// <summary>
    /// The the sun lights parent.
    /// </summary>
    public Transform TheSunLightsParent;
    /// <summary>
    /// Light intensity read in OnEnable before the casino light is applied, and written back in
    /// OnDisable.
    /// </summary>
    float loggedIntensity = 0f;

    /// <summary>
    /// The back button icon texture off.
    /// </summary>
    /// 
    [Header ("Buttons Room")]
    public Texture2D backButtonIconTextureOff;
    public Texture2D informationButtonOff;
    /// <summary>
    /// Drawn once for each difficulty level in the bottom row.
    /// </summary>
    public Texture2D difficultyButtonOff;
    /// <summary>
    /// The scroll position informations.
    /// </summary>
    Vector2 scrollPositionInformations;
    /// <summary>
    /// The game choice buttons.
    /// </summary>
    public List<Texture2D> GameChoiceButtons;
    /// <summary>
    /// The scroll position game choice.
    /// </summary>
    Vector2 scrollPositionGameChoice;
    /// <summary>
    /// The start button.
    /// </summary>
    public Texture2D StartButton;

    /// <summary>
    /// Clix and Fast Game variables
    /// </summary>
    /// 
    [Header ("Monitor - Games")]
    public List<GameObject> currentGameObjectsList;
    /// <summary>
    /// Counts the rounds that went through makeReward. On the sixth call, countTheGames schedules
    /// an ad and resets the count to 0.
    /// </summary>
    public byte dailyGameCounter = 0;
    /// <summary>
    /// True while a round of any mini-game is active. It locks the difficulty buttons and the game
    /// choice, stops touch scrolling of the game list, and makes closeAnOpenWindow abort the round
    /// instead of leaving the screen.
    /// </summary>
    public bool anyGameIsRunning = false;
    /// <summary>
    /// Used only by the touch game. It stays false after the start button until the first target is
    /// hit, so the 60-second countdown in Update begins with that first hit.
    /// </summary>
    public bool gameIsRunning = false;
    /// <summary>
    /// Game selection flags. Choosing a game in the list sets one flag and clears the other four,
    /// and makeReward picks its scoring branch from them.
    /// </summary>
    public bool isFastTouchGame = false;
    public bool isMemoryGame = false;
    public bool isBotanyKnowledgeGame = false;
    public bool isAdsGame;
    /// <summary>
    /// Shared score and miss count of the touch, memory and quiz games. Each of those games resets
    /// them when it starts, and closeAnOpenWindow clears them when a round is aborted.
    /// </summary>
    private int pointsCounter = 0;
    private int failsCounter = 0;
    /// <summary>
    /// Touch-game countdown in seconds. It is set to 60 on the first hit and lowered every frame by
    /// deltaTime times (currentDifficulty + 1).
    /// </summary>
    private float timeCounter = 0f;
    /// <summary>
    /// Turns on the fallbackTimer countdown in Update. The memory game uses it as the delay before
    /// a mismatched pair turns face down, and the quiz uses it as its round time.
    /// </summary>
    bool isFallbackTimer = false;
    /// <summary>
    /// Read only through rewardStage.Max(), which sets how many difficulty buttons are drawn, from
    /// 0 up to that value.
    /// </summary>
    difficulty rewardStage = difficulty.Extreme;
    /// <summary>
    /// Index of the chosen difficulty, from 0 to rewardStage.Max(). It widens the dice range and
    /// speeds up the touch and memory timers. It also sets the quiz's answer count as 2 +
    /// difficulty and multiplies the touch, quiz and memory rewards by difficulty + 1.
    /// </summary>
    int currentDifficulty = 0;
    /// <summary>
    /// Text of the last result, shown at the bottom centre while no round runs. A null value hides
    /// the box, and OnDisable sets it back to null.
    /// </summary>
    string winResultString = null;
    /// <summary>
    /// Set by WaitForAdShowing when the ad after every sixth rewarded round starts. While it is
    /// true, makeReward skips every game branch and pays only the small ad bonus.
    /// </summary>
    public bool isShowingAd = false;
    /// <summary>
    /// Set by AdShowingAdsGame when the ad game's video is requested.
    /// </summary>
    public bool isShowingAdsGameAd;

    /// <summary>
    /// The hit it.
    /// </summary>
    /// 
    [Header ("-> FastTouch")]
    bool hitIt = false;
    /// <summary>
    /// The hit object.
    /// </summary>
    public GameObject hitObject;

    /// <summary>
    /// Memory game
    /// </summary>
    [Header ("-> Memory")]
    public int[,] memoryMatrix;
    /// <summary>
    /// Marks the face-up cards (true means shown). memoryMatrix holds each cell's pair value, which
    /// also serves as the index into currentGameObjectsList for the card's picture.
    /// </summary>
    public bool[,] memoryHelpMatrix;
    /// <summary>
    /// The size of the memory x.
    /// </summary>
    public int memorySizeX = 4;
    /// <summary>
    /// The size of the memory y.
    /// </summary>
    public int memorySizeY = 4;
    /// <summary>
    /// The remember value.
    /// </summary>
    int rememberValue = 0;
    /// <summary>
    /// Grid coordinates of the first card (lastPicture) and the second card (currentPicture) of the
    /// current pair, used by Update to turn a mismatched pair face down. rememberValue, just above,
    /// holds the first card's value, and 999 means a match was just scored or no first card is
    /// pending.
    /// </summary>
    int lastPictureX = 0;
    int lastPictureY = 0;
    int currentPictureX = 0;
    int currentPictureY = 0;
    /// <summary>
    /// True after the first card of a pair has been turned, so the next accepted click is handled
    /// as the second card. Every accepted click flips it.
    /// </summary>
    bool isLogged = false;

    /// <summary>
    /// Botany knowledge game
    /// </summary>
    [Header ("-> BotanyKnowledge")]
    public int numberOfAnswers = 3;
    /// <summary>
    /// Answer names for the quiz buttons, rebuilt by makeNewBotanyKnowledgeList. Button i shows
    /// entry i - 1, and theRealAnswer holds the 1-based position of the correct name.
    /// </summary>
    public List<string> theAnswersList;
    /// <summary>
    /// The current object number.
    /// </summary>
    private int currentObjectNumber = -1;
    /// <summary>
    /// The real answer.
    /// </summary>
    private int theRealAnswer = -1;
    /// <summary>
    /// The last answer.
    /// </summary>
    private string theLastAnswer = " ";

    /// <summary>
    /// Fast switcher
    /// </summary>
    /// 
    public bool switcher = false;
    /// <summary>
    /// If havig timer.
    /// </summary>
    /// 
    public float fallbackTimer = 1f;
    /// <summary>
    /// The fallbacktime.
    /// </summary>
    /// 
    [Range (0,5)]
    public float fallbackTime = 1f;

    /// <summary>
    /// Game light
    /// </summary>
    /// 
    [Range (0f,5f)]
    public float gameLightIntensity = 1f;

    /// <summary>
    /// Used object tags
    /// </summary>
    public string[] objectTags = new string[]{ "Plant"};

    /// <summary>
    /// The dice game.
    /// </summary>
    public bool isDiceGame = true;

    /// <summary>
    /// The index of the logged room space.
    /// </summary>
    int loggedRoomSpace = 0;
    /// <summary>
    /// The active room.
    /// </summary>
    RoomMap activeRoom;
    /// <summary> 
    /// The saved position.
    /// </summary>
    Vector3 savedCamPos = Vector3.zero;
    /// <summary>
    /// The saved rotation.
    /// </summary>
    Quaternion savedCamRot = Quaternion.identity;
    /// <summary>
    /// The saved zoom.
    /// </summary>
    float savedCamZoom = 0f;

    /// <summary>
    /// Switches the scene into casino mode. The values saved here are restored by OnDisable, so
    /// each save has to run before the line that overwrites that value.
    /// </summary>
    void OnEnable () {
        ArchivementManager.SetToInvOrSetStep ("EnterCasino");
        // When GameData flags an object move or turn in progress, GUI_RoomScreen's matching method
        // is called. OnDisable makes the same calls on the way out.
        if (GameData.isMoveObject) {
            gameObject.GetComponent<GUI_RoomScreen> ().SetMoveObjectPosition ();
        }
        if (GameData.isTurnObject) {
            gameObject.GetComponent<GUI_RoomScreen> ().SetTurnObjectPosition ();
        }
        // The current room, kept so the touch game can scatter its targets over the room's
        // grow-space size.
        activeRoom = GameData.current.activePlayerData.apartment [GameData.current.actualApartmentNumber].room [GameData.current.actualRoomNumber];
        GameData.isInGamingMode = true;

        // save light
        loggedRoomSpace = GameData.current.actualRoomSpaceNumber;
        // Must be read before setTheGameLight runs, or the casino intensity would be saved and
        // later restored instead of the room's own.
        loggedIntensity = getTheGameLight();
        setTheGameLight(gameLightIntensity);
        GameData.current.actualRoomSpaceNumber = 0;
        // setTheMarker runs after the index has changed to 0. The touch game later spawns its
        // targets at the first child of GUI_RoomScreen.markerBot.
        gameObject.GetComponent<GUI_RoomScreen> ().setTheMarker ();
        // Reloads the shared countdown with its configured length, so the first memory miss of the
        // visit starts from fallbackTime.
        fallbackTimer = fallbackTime;
        GameData.current.isMessage = false; 
        // Flips the visibility of the active player's children, judged by whether the first child
        // is currently active.
        ToggleSwitchAllPlayerChild ();

        //position cam to player room
        Transform cam = GameObject.Find ("Main Camera").transform;
        savedCamPos = cam.position;
        savedCamRot = cam.rotation;
        savedCamZoom = cam.GetComponent<Camera>().fieldOfView;

        cam.position = Vector3.zero;
        cam.rotation = Quaternion.identity;
        cam.GetComponent<Camera> ().fieldOfView = 40f;
    }

    /// <summary>
    /// Undoes OnEnable. It restores the room space, light, marker and camera, and destroys any
    /// touch-game or quiz clone so it does not remain in the room.
    /// </summary>
    void OnDisable(){
        GameData.isInGamingMode = false;
        GameData.current.actualRoomSpaceNumber = loggedRoomSpace;
        setTheGameLight (loggedIntensity);
        gameObject.GetComponent<GUI_RoomScreen> ().setTheMarker ();
        GameData.current.isMessage = false;

        if (hitObject != null) {
            Destroy (hitObject);
        }

        // Clears the last result so the next visit does not open with an old result box.
        winResultString = null;

        // The camera is looked up by name again instead of being kept, then given the pose saved
        // in OnEnable.
        Transform cam = GameObject.Find ("Main Camera").transform;
        cam.position = savedCamPos;
        cam.rotation = savedCamRot;
        cam.GetComponent<Camera> ().fieldOfView = savedCamZoom;

        if (GameData.isMoveObject) {
            gameObject.GetComponent<GUI_RoomScreen> ().SetMoveObjectPosition ();
        }
        if (GameData.isTurnObject) {
            gameObject.GetComponent<GUI_RoomScreen> ().SetTurnObjectPosition ();
        }
    }

    /// <summary>
    /// Sets the the game light.
    /// </summary>
    /// <param name="lightintensity">Lightintensity.</param>
    public void setTheGameLight(float lightintensity) {
        // Sets the intensity of every Light in TheSunLightsParent's hierarchy, including one on
        // the parent itself. GetComponentsInChildren without includeInactive skips lights on
        // inactive objects.
        foreach (Light trafolight in TheSunLightsParent.GetComponentsInChildren<Light>()) { 
            trafolight.intensity = lightintensity;
        }
    }

    /// <summary>
    /// Gets the the game light.
    /// </summary>
    /// <returns>The the game light.</returns>
    public float getTheGameLight() {
        // Returns the intensity of the first Light found, relying on setTheGameLight having given
        // them all one value. It returns 0 when no active Light is found, or when the parent has
        // no children, even if the parent carries a Light itself.
        float light = 0f;
        if (TheSunLightsParent.transform.childCount > 0) {
            foreach (Light trafolight in TheSunLightsParent.GetComponentsInChildren<Light>()) { 
                light = trafolight.intensity;
                break;
            }
        }
        return light;
    }

    /// <summary>
    /// Waits for player dice.
    /// </summary>
    /// <returns>The for player dice.</returns>
    /// <param name="seconds">Seconds.</param>
    public IEnumerator WaitForPlayerDice(float seconds) { 
        // First phase of a dice round, started by the start button with 0.2 s. It rerolls the
        // player's dice 20 times at that interval (4 s of changing numbers), holds the final
        // values for 5 × seconds (1 s), then runs the bank phase and waits for it to end.
        playerDicing = true;
        for (int i = 0; i < 20; i++) {
            yield return new WaitForSeconds (seconds);
            // Faces run from 1 to 6 + 2 × difficulty: 1 to 6 at difficulty 0 and 1 to 10 at
            // difficulty 2.
            dice01 = getRandomTimedNumber(6 + currentDifficulty * 2);
            dice02 = getRandomTimedNumber(6 + currentDifficulty * 2);
        }
        yield return new WaitForSeconds (seconds * 5f);
        playerDicing = false;
        // Stored in diceRoutine so that closing during the bank phase stops this inner coroutine.
        diceRoutine = StartCoroutine(WaitForBankDice(0.2f));
        yield return diceRoutine;
    }

    /// <summary>
    /// Waits for bank dice.
    /// </summary>
    /// <returns>The for bank dice.</returns>
    /// <param name="seconds">Seconds.</param>
    public IEnumerator WaitForBankDice(float seconds) { 
        // Second phase: 20 bank rerolls, a hold, then scoring. bankDicing stays true through the
        // closing 15 × seconds pause (3 s at 0.2), so both sums stay on screen before the intro
        // panel returns.
        bankDicing = true;
        for (int i = 0; i < 20; i++) {
            yield return new WaitForSeconds (seconds);
            dice03 = getRandomTimedNumber(6 + currentDifficulty * 2);
            dice04 = getRandomTimedNumber(6 + currentDifficulty * 2);
        }
        yield return new WaitForSeconds (seconds * 5f);
        // The player loses only with a strictly lower sum. A tie goes to makeReward, the same as a
        // win.
        if (dice01 + dice02 < dice03 + dice04) {
            // The loss equals the player's own sum. Rolling 3 and 4 against the bank's 9 takes 7
            // MP and sets winResultString to "-7.00 MP".
            int toPay = dice01 + dice02;
            GameData.current.activePlayerData.money -= toPay;

            switch (GameData.language) {
                case Language.EN:
                    GameData.messageText = "Sorry you lost " + toPay.ToString() + " MP";
                    break;
                case Language.DE:
                    GameData.messageText = "Du hast " + toPay.ToString() + " MP verloren";
                    break;
            }
            GameData.current.isMessage = true;
            winResultString = "-" + toPay.ToString("0.00") + " MP";
        } else {
            makeReward();
        }
        // The dice branch of makeReward leaves anyGameIsRunning set, so these lines end the round
        // after a win and after a loss alike.
        yield return new WaitForSeconds (seconds*15f);
        isDicing = false;
        bankDicing = false;
        anyGameIsRunning = false;
    }

    /// <summary>
    /// Gets the random timed number.
    /// </summary>
    /// <returns>The random timed number.</returns>
    /// <param name="maximumNumber">Maximum number.</param>
    public int getRandomTimedNumber(float maximumNumber) {
        // maximumNumber is a float, so Random.Range uses its float overload, which includes both
        // ends, and the result is then rounded. With a maximum of 6, values below 1.5 give 1 and
        // values from 5.5 up give 6, each with a chance of 1/10, while each face from 2 to 5 has a
        // chance of 1/5.
        int theNumber = Mathf.RoundToInt (Random.Range (1, maximumNumber));
        return theNumber;
    }

    void Update () {
        // Shared countdown for the memory game and the quiz. The memory game counts
        // (currentDifficulty + 1) times faster, so with fallbackTime 1 at difficulty 2 a
        // mismatched pair stays face up for about 1/3 s.
        if (isFallbackTimer) {
            if (isMemoryGame)
                fallbackTimer -= Time.deltaTime*(currentDifficulty+1);
            else
                fallbackTimer -= Time.deltaTime;

            if (fallbackTimer <= 0) {
                isFallbackTimer = false;
                // Reloads the timer with fallbackTime for its next use. The quiz's 60-second start
                // value is set separately by its initializer.
                fallbackTimer = fallbackTime;
                if (isMemoryGame) {
                    // rememberValue is 999 right after a match, so only a mismatched pair is
                    // turned back face down here.
                    if (rememberValue != 999) {
                        if (memoryHelpMatrix [lastPictureX, lastPictureY]) {
                            memoryHelpMatrix [lastPictureX, lastPictureY] = false;
                        }
                        if (memoryHelpMatrix [currentPictureX, currentPictureY]) {
                            memoryHelpMatrix [currentPictureX, currentPictureY] = false;
                        }
                    }
                    // Makes the next accepted click count as a first card again.
                    isLogged = false;
                }
                // For the quiz, the running-out timer ends the round and pays out.
                if (isBotanyKnowledgeGame) {
                    makeReward();
                }
            }
        }
        // One-shot request: the plant list is reloaded once and the flag is cleared.
        if (switcher) {
            fillCurrentObjectListRandomTag ();
            switcher = false;
        }
        // The Cancel button does the same as the close button.
        if(Input.GetButtonDown("Cancel")) {
            closeAnOpenWindow();
        }
        // A drag with the first touch scrolls the information text when it is open. Otherwise it
        // scrolls the game list, which stays fixed while a round runs.
        if(Input.touchCount > 0){
            Touch touch = Input.touches[0];
            if(touch.phase == TouchPhase.Moved){
                if (GameData.informationOn) {
                    scrollPositionInformations.y += touch.deltaPosition.y*GameData.current.scrollSpeedSrollviews;
                } else {
                    if(!anyGameIsRunning)
                        scrollPositionGameChoice.y += touch.deltaPosition.y*GameData.current.scrollSpeedSrollviews;
                }
            }
        }

        // Touch-game clicks only count while that game runs and the information panel is closed.
        // The ray goes from this object's Camera through the mouse position.
        if (Input.GetMouseButtonDown (0) && isFastTouchGame && anyGameIsRunning && ! GameData.informationOn) {
            Ray ray = GetComponent<Camera>().ScreenPointToRay (Input.mousePosition);
            RaycastHit hit;
            if (Physics.Raycast (ray, out hit)) {
                // A hit on the target or any of its children counts, and the first hit starts the
                // 60-second clock. Hitting any other collider costs a point, never going below 0,
                // and a click that hits nothing changes nothing.
                if (hitObject != null && hit.transform.IsChildOf (hitObject.transform)) {
                    if (!gameIsRunning) {
                        timeCounter = 60f;
                        gameIsRunning = true;
                    }
                    // Requests a new target, which the block below spawns during this same Update.
                    hitIt = true;
                    switch (GameData.language) {
                        case Language.EN:
                            GameData.messageText = "Hit";
                            break;
                        case Language.DE:
                            GameData.messageText = "Treffer";
                            break;
                    }
                    GameData.current.isMessage = true;
                    pointsCounter += 1;
                } else if (pointsCounter > 0) {
                    pointsCounter -= 1;
                }
            }
        }
        // Replaces the target: the old clone is destroyed and a random plant from
        // currentGameObjectsList is cloned at the pose of markerBot's first child.
        if (hitIt) {
            if (hitObject != null) {
                Destroy (hitObject);
            }
            // With two int arguments Random.Range excludes its upper bound, so the index runs from
            // 0 to Count - 1.
            hitObject = Instantiate(currentGameObjectsList[Mathf.RoundToInt(Random.Range(0, currentGameObjectsList.Count))] as GameObject, gameObject.GetComponent<GUI_RoomScreen>().markerBot.transform.GetChild(0).position, gameObject.GetComponent<GUI_RoomScreen>().markerBot.transform.GetChild(0).rotation);
            // Scatters the clone over the room's grow area, 0.1 lower. The x offset runs from
            // -0.25 to roomGrowSpacesSizeX × 0.25, and z does the same with roomGrowSpacesSizeZ.
            // With a size of 4, x lands between -0.25 and 1.
            hitObject.transform.position += new Vector3(Random.Range(-0.25f, activeRoom.roomGrowSpacesSizeX*0.25f), -0.1f, Random.Range(-0.25f, activeRoom.roomGrowSpacesSizeZ*0.25f));
            hitObject.name = "TouchGameObject";
            // Plant clones get a random growth of 60 to 99 and a random health of 50 to 99,
            // because the int ranges exclude their top, and a harvest mass of 100.
            if (hitObject.tag == "Plant") {
                hitObject.GetComponent<Script_Plant>().plant.plantGrowth = Random.Range(60,100);
                hitObject.GetComponent<Script_Plant>().plant.plantHarvestMass = 100;
                hitObject.GetComponent<Script_Plant>().plant.plantHealth = Random.Range(50,100);
            }
            // Switches on every child object of the new clone so the target is visible.
            DeviceManager.switchAllTransformChild(hitObject.transform, true);
            hitIt = false;
        }
        // The clock runs (currentDifficulty + 1) times faster than real time, so at difficulty 2
        // its 60 s last 20 real seconds. At 0 or below, makeReward pays out, clears gameIsRunning
        // and ends the round.
        if (gameIsRunning) {
            if (timeCounter > 0) {
                timeCounter -= Time.deltaTime*(currentDifficulty+1);
            }else{
                makeReward();
            }
        }
    }

    /// <summary>
    /// Immediate-mode GUI that is rebuilt on every GUI event. It draws the information button, the
    /// header with money and WP, the difficulty row, the result box, the scrolling game list, the
    /// selected game's panel and the close button. While the information panel is open it replaces
    /// all of these except its own button.
    /// </summary>
    private void OnGUI() {
        GUI.skin = mySkin;
        // objectButton, a fifth of the screen width, sizes the game list and its buttons.
        // backButton is the height kept free at the top and bottom.
        float objectButton = Screen.width / 5;
        float backButton = GameData.buttonSmall * 1.5f;
        if (GUI.Button(new Rect(16*GameData.buttonSmall  - 2*GameData.paddingSettingsWindow, Screen.height - GameData.buttonSmall - GameData.paddingSettingsWindow, GameData.buttonSmall, GameData.buttonSmall), informationButtonOff)) {
            GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(0);
            GameData.informationOn = !GameData.informationOn;
        }
        if (GameData.informationOn) {
            GUI.Label(new Rect(16*GameData.buttonSmall - 2*GameData.paddingSettingsWindow + 3, Screen.height - GameData.buttonSmall - GameData.paddingSettingsWindow, GameData.buttonSmall, GameData.buttonSmall), GameData.ButtonFrameRound_green);
            GUI.Box(new Rect (GameData.paddingSettingsWindow, GameData.paddingSettingsWindow, Screen.width - 2 * GameData.paddingSettingsWindow, Screen.height - backButton - 2 * GameData.paddingSettingsWindow), string.Empty);
            GUILayout.BeginArea(new Rect(2 * GameData.paddingSettingsWindow, 2 * GameData.paddingSettingsWindow, Screen.width - 2 * GameData.paddingSettingsWindow, Screen.height - backButton - 4 * GameData.paddingSettingsWindow));
            scrollPositionInformations = GUILayout.BeginScrollView (scrollPositionInformations, GUILayout.Width(Screen.width - 4*GameData.paddingSettingsWindow), GUILayout.Height(Screen.height-backButton - 4*GameData.paddingSettingsWindow));
            GUILayout.BeginHorizontal();
            switch (GameData.language) {
                case Language.EN:
                    GUILayout.Label ("Hi " + GameData.current.activePlayerData.playerName + ". Welcome into the Plants & Flowers Casino. For game instructions or to start a game press the desired play button in the left playlist.", GameData.current.style);
                    break;
                case Language.DE:
                    GUILayout.Label ("Hallo " + GameData.current.activePlayerData.playerName + ". Willkommen im Plants & Flowers Casino. Auf der Linken Seite kannst du dir ein Spiel aussuchen. Lies die Spielanleitung und schon kann es los gehen.", GameData.current.style);
                    break;
            }
            GUILayout.EndHorizontal();
            GUILayout.EndScrollView ();
            GUILayout.EndArea ();
        }else {
            // With displayMessages on, the header is hidden while a message is pending. With it
            // off, the header is always drawn.
            if (GameData.displayMessages) {
                if (!GameData.current.isMessage) {                   
                    GUI.Button (new Rect (0, GameData.paddingSettingsWindow, 1.2f * GameData.buttonSmall, 1.2f * GameData.buttonSmall), moneyIconTexture);
                    GUI.Label (new Rect (1.2f * GameData.buttonSmall + GameData.paddingSettingsWindow, GameData.paddingSettingsWindow, objectButton - 1.2f * GameData.buttonSmall - 2 * GameData.paddingSettingsWindow, 1.2f * GameData.buttonSmall), GUIFunctions.makeMoneyString (GameData.current.activePlayerData.money) + " MP", GameData.current.style);
                    GUI.Button (new Rect (GameData.paddingSettingsWindow+objectButton, GameData.paddingSettingsWindow, 1.2f * GameData.buttonSmall, 1.2f * GameData.buttonSmall), harvestPointsIconTexture);
                    GUI.Label (new Rect (2 * GameData.paddingSettingsWindow + objectButton + 1.2f * GameData.buttonSmall, GameData.paddingSettingsWindow, objectButton - 1.2f * GameData.buttonSmall - 2 * GameData.paddingSettingsWindow, 1.2f * GameData.buttonSmall), GUIFunctions.makeMoneyString (GameData.current.activePlayerData.harvestpoints) + " WP", GameData.current.style);
                }
            }else {
                GUI.Button (new Rect (0f, GameData.paddingSettingsWindow, 1.2f * GameData.buttonSmall, 1.2f * GameData.buttonSmall), moneyIconTexture);
                GUI.Label (new Rect (1.2f * GameData.buttonSmall + GameData.paddingSettingsWindow, GameData.paddingSettingsWindow, objectButton - 1.2f * GameData.buttonSmall - 2 * GameData.paddingSettingsWindow, 1.2f * GameData.buttonSmall), GUIFunctions.makeMoneyString (GameData.current.activePlayerData.money) + " MP", GameData.current.style);
                GUI.Button (new Rect (GameData.paddingSettingsWindow+objectButton, GameData.paddingSettingsWindow, 1.2f * GameData.buttonSmall, 1.2f * GameData.buttonSmall), harvestPointsIconTexture);
                GUI.Label (new Rect (2 * GameData.paddingSettingsWindow + objectButton + 1.2f * GameData.buttonSmall, GameData.paddingSettingsWindow, objectButton - 1.2f * GameData.buttonSmall - 2 * GameData.paddingSettingsWindow, 1.2f * GameData.buttonSmall), GUIFunctions.makeMoneyString (GameData.current.activePlayerData.harvestpoints) + " WP", GameData.current.style);
            }
            // One button per difficulty from 0 to rewardStage.Max(). Each level up to the chosen
            // one gets a green frame.
            for (int i = 0; i <= rewardStage.Max(); i++) {
                // GUI.Button comes first in the condition, so the button is still drawn while a
                // round locks it, but a press only changes the level between rounds.
                if (GUI.Button (new Rect (i*(GameData.paddingSettingsWindow+GameData.buttonSmall) + GameData.paddingSettingsWindow, Screen.height - GameData.buttonSmall - GameData.paddingSettingsWindow, GameData.buttonSmall, GameData.buttonSmall), difficultyButtonOff) && !anyGameIsRunning) {
                    currentDifficulty = i;
                }
                if (currentDifficulty >= i) {
                    GUI.Label (new Rect (i*(GameData.paddingSettingsWindow+GameData.buttonSmall) + GameData.paddingSettingsWindow + 3, Screen.height - GameData.buttonSmall - GameData.paddingSettingsWindow, GameData.buttonSmall, GameData.buttonSmall), GameData.ButtonFrameRound_green);
                }
                switch (GameData.language) {
                    case Language.EN:
                        // The level's name comes from casting currentDifficulty to the difficulty
                        // or difficultyDE enum, so both enums must list their levels in the same
                        // order as these buttons.
                        GUI.Label (new Rect ((rewardStage.Max()+1)*(GameData.paddingSettingsWindow+GameData.buttonSmall) + 2*GameData.paddingSettingsWindow, Screen.height - GameData.buttonSmall - GameData.paddingSettingsWindow, Screen.width / 4, GameData.buttonSmall), ((difficulty)currentDifficulty).ToString (), GameData.current.styleWhiteLeft);
                        break;
                    case Language.DE:
                        GUI.Label (new Rect ((rewardStage.Max()+1)*(GameData.paddingSettingsWindow+GameData.buttonSmall) + 2*GameData.paddingSettingsWindow, Screen.height - GameData.buttonSmall - GameData.paddingSettingsWindow, Screen.width / 4, GameData.buttonSmall), ((difficultyDE)currentDifficulty).ToString (), GameData.current.styleWhiteLeft);
                        break;
                }
            }
             
            // The result of the last round is shown only while no round runs.
            if (winResultString != null && !anyGameIsRunning) {
                GUI.Box (new Rect(Screen.width / 2 - objectButton / 2, Screen.height - GameData.buttonSmall - GameData.paddingSettingsWindow, objectButton, GameData.buttonSmall), string.Empty);
                GUI.Label (new Rect(Screen.width / 2 - objectButton / 2 + GameData.paddingSettingsWindow, Screen.height - GameData.buttonSmall - GameData.paddingSettingsWindow, objectButton - 2*GameData.paddingSettingsWindow  , GameData.buttonSmall), winResultString, GameData.current.style);
            }
             
            GUI.Box (new Rect(GameData.paddingSettingsWindow, backButton + GameData.paddingSettingsWindow, objectButton, Screen.height - 2*(backButton + GameData.paddingSettingsWindow)), string.Empty);
            GUILayout.BeginArea (new Rect(GameData.paddingSettingsWindow, backButton + 2 * GameData.paddingSettingsWindow, objectButton, Screen.height - 2 * backButton));
            scrollPositionGameChoice = GUILayout.BeginScrollView (scrollPositionGameChoice, GUILayout.Height(Screen.height - 2*backButton - 4*GameData.paddingSettingsWindow)); 
            // counterController is the 1-based position of each button in GameChoiceButtons, and
            // it picks the game: 1 dice, 2 touch, 3 memory, 4 quiz, 5 ads, and dice for any later
            // button. The memory game also uses the third texture in this list as its card back,
            // so the order of the list matters.
            int counterController = 1;
            foreach(Texture2D gameButtonTexture in GameChoiceButtons) {
                GUILayout.Space(GameData.buttonSmall/2);
                GUILayout.BeginHorizontal();
                if (GUILayout.Button(gameButtonTexture, GUILayout.Width(objectButton*0.8f), GUILayout.Height(objectButton*0.8f))) {
                    // Switching games is refused with a message while a round runs.
                    if (anyGameIsRunning) {
                        switch (GameData.language) {
                            case Language.EN:
                                GameData.messageText = "Close the running game before!";
                                break;
                            case Language.DE:
                                GameData.messageText = "Beende vorher das laufende Spiel!";
                                break;
                        }
                        GameData.current.isMessage = true;
                    } else {
                        switch (counterController) {
                            case 1:
                                isDiceGame = true;
                                if (isDiceGame) {
                                    isFastTouchGame = false;
                                    isMemoryGame = false;
                                    isBotanyKnowledgeGame = false;
                                    isAdsGame = false;
                                }
                                break;
                            case 2:
                                isFastTouchGame = true;
                                if (isFastTouchGame) {
                                    isDiceGame = false;
                                    isMemoryGame = false;
                                    isBotanyKnowledgeGame = false;
                                    isAdsGame = false;
                                }
                                break;
                            case 3:
                                isMemoryGame = true;
                                if (isMemoryGame) {
                                    isDiceGame = false;
                                    isFastTouchGame = false;
                                    isBotanyKnowledgeGame = false;
                                    isAdsGame = false;
                                }
                                break;
                            case 4:
                                isBotanyKnowledgeGame = true;
                                if (isBotanyKnowledgeGame) {
                                    isDiceGame = false;
                                    isFastTouchGame = false;
                                    isMemoryGame = false;
                                    isAdsGame = false;
                                }
                                break;
                            case 5:
                                isAdsGame = true;
                                if (isAdsGame) {
                                    isDiceGame = false;
                                    isFastTouchGame = false;
                                    isMemoryGame = false;
                                    isBotanyKnowledgeGame = false;
                                }
                                break;
                            default:
                                isDiceGame = true;
                                isFastTouchGame = false;
                                isMemoryGame = false;
                                isBotanyKnowledgeGame = false;
                                isAdsGame = false;
                                break;
                        }
                    }
                }
                GUILayout.EndHorizontal();
                counterController += 1;
            }
            GUILayout.Space(GameData.buttonSmall/2);
            GUILayout.EndScrollView();
            GUILayout.EndArea();
            // GAMES - DICE GAME
            if (isDiceGame) {
                // The intro returns when WaitForBankDice clears isDicing and anyGameIsRunning
                // together at the end of its hold, with the result box shown below.
                if (!anyGameIsRunning && !isDicing) {
                    // The panel spans from the game list to just left of the start button, which
                    // is 2 × buttonSmall wide. The content area is then inset by the padding on
                    // every side.
                    Rect box = new Rect(2*GameData.paddingSettingsWindow + objectButton, backButton + GameData.paddingSettingsWindow, Screen.width - objectButton - 2*GameData.buttonSmall - 4*GameData.paddingSettingsWindow, Screen.height - 2*(backButton + GameData.paddingSettingsWindow));
                    GUI.Box(box, string.Empty);
                    box.x += GameData.paddingSettingsWindow;
                    box.y += GameData.paddingSettingsWindow;
                    box.width -= 2*GameData.paddingSettingsWindow;
                    box.height -= 2*GameData.paddingSettingsWindow;
                    GUILayout.BeginArea(box);
                    switch (GameData.language) {
                        case Language.EN:
                            GUILayout.BeginHorizontal ();
                            GUILayout.Label("ROLL THE DICE", GameData.current.styleHeadline);
                            GUILayout.EndHorizontal ();
                            GUILayout.Space(GameData.buttonSmall);
                            GUILayout.BeginHorizontal ();
                            GUILayout.Label("Hi " + GameData.current.activePlayerData.playerName + ",", GameData.current.styleWhiteLeft);
                            GUILayout.EndHorizontal ();
                            GUILayout.BeginHorizontal ();
                            // The quoted ranges follow makeReward. Money runs from 2.50 to 6 + 4 ×
                            // difficulty. WP runs from 0.25 to 1 + (6 + 4 × difficulty) / 10 with
                            // integer division, giving a top of 1 at difficulty 0 and 2 at
                            // difficulties 1 to 3.
                            GUILayout.Label("here you can roll the dice. If you win get amazing gift's or you lose the result value + " + (currentDifficulty*4).ToString() + " MP difficulty bonus. Per game 2.50-" + (6+currentDifficulty*4).ToString() + " MP or 0.25-" + (1+(6+currentDifficulty*4)/10).ToString() + " WP wait for you.", GameData.current.styleWhiteLeft);
                            GUILayout.EndHorizontal();
                            GUILayout.Space(GameData.buttonSmall);
                            GUILayout.BeginHorizontal ();
                            GUILayout.Label("To start the game touch the right button!", GameData.current.style);
                            GUILayout.EndHorizontal ();
                            break;
                        case Language.DE:
                            GUILayout.BeginHorizontal ();
                            GUILayout.Label("ROLLE DIE WÜRFEL", GameData.current.styleHeadline);
                            GUILayout.EndHorizontal ();
                            GUILayout.Space(GameData.buttonSmall);
                            GUILayout.BeginHorizontal ();
                            GUILayout.Label("Hallo " + GameData.current.activePlayerData.playerName + ",", GameData.current.styleWhiteLeft);
                            GUILayout.EndHorizontal ();
                            GUILayout.BeginHorizontal ();
                            GUILayout.Label("hier kannst du würfeln und unglaubliche Preise gewinnen oder wenn du verlierst dein Geld um dein Spielergebnis + " + (currentDifficulty*4).ToString() + " MP je Schweregrad reduzieren. Pro Spiel warten auf dich 2.50 bis " + (6+currentDifficulty*4).ToString() + " MP oder 0.25 bis " + (1+(6+currentDifficulty*4)/10).ToString() + " WP.", GameData.current.styleWhiteLeft);
                            GUILayout.EndHorizontal();
                            GUILayout.Space(GameData.buttonSmall);
                            GUILayout.BeginHorizontal ();
                            GUILayout.Label("Um zu beginnen berühre den Startknopf!", GameData.current.style);
                            GUILayout.EndHorizontal ();
                            break;
                    }
                    GUILayout.EndArea();
                    // Start resets the dice and phase flags before WaitForPlayerDice runs.
                    // StartCoroutine runs the coroutine up to its first wait immediately, so
                    // playerDicing is already true by the next frame.
                    if (GUI.Button(new Rect(Screen.width - 2*GameData.buttonSmall - GameData.paddingSettingsWindow, Screen.height/2 - GameData.buttonSmall, 2*GameData.buttonSmall, 2*GameData.buttonSmall), StartButton)) {
                        dice01 = 1;
                        dice02 = 1;
                        dice03 = 1;
                        dice04 = 1;
                        playerDicing = false;
                        bankDicing = false;
                        isDicing = true;
                        diceRoutine = StartCoroutine(WaitForPlayerDice(0.2f));
                        anyGameIsRunning = true;
                    }
                } else {
                    // The roll view uses myInfoSkin, which stays in effect for the rest of this
                    // OnGUI call until a later block sets the skin again.
                    GUI.skin = myInfoSkin;
                    Rect box = new Rect(2*GameData.paddingSettingsWindow + objectButton, backButton + GameData.paddingSettingsWindow, Screen.width - objectButton - 2*GameData.paddingSettingsWindow, Screen.height - 2*(backButton + GameData.paddingSettingsWindow));
                    GUI.Box(box, string.Empty);
                    box.x += GameData.paddingSettingsWindow;
                    box.y += GameData.paddingSettingsWindow;
                    box.width -= 2*GameData.paddingSettingsWindow;
                    box.height -= 2*GameData.paddingSettingsWindow;
                    GUILayout.BeginArea(box);
                    GUILayout.BeginHorizontal();
                    switch (GameData.language) {
                        case Language.EN:
                            // The player caption shows only during the player phase. From the
                            // start of the bank phase through the final hold, the bank caption
                            // shows.
                            if (playerDicing && !bankDicing) {
                                GUILayout.Label("You roll the Dice", GameData.current.style);
						    } else {
                                GUILayout.Label("The Bank roll the Dice", GameData.current.style);
						    }
                            break;
                        case Language.DE:
                            if (playerDicing && !bankDicing) {
                                GUILayout.Label("Du würfelst", GameData.current.style);
						    } else {
                                GUILayout.Label("Die Bank würfelt", GameData.current.style);
						    }
                            break;
                    }
					GUILayout.EndHorizontal();
                    GUILayout.Space(GameData.buttonSmall);
					if (isDicing) {
                        GUILayout.BeginHorizontal();
                        GUILayout.BeginVertical();
						GUILayout.Label(GameData.current.activePlayerData.playerName, GameData.current.style);
                        GUILayout.EndVertical();
                        GUILayout.BeginVertical();
						GUILayout.Label("Rang Inc.", GameData.current.style);
                        GUILayout.EndVertical();
                        GUILayout.EndHorizontal();
                        GUILayout.BeginHorizontal ();
                        GUILayout.BeginVertical();
						// Each die is a non-interactive button, square, a quarter of the panel
						// width minus padding on each side. The bank's pair shows dashes until its
						// phase starts.
						GUILayout.Button(dice01.ToString(), GUILayout.Width(box.width/4 - 2*GameData.paddingSettingsWindow), GUILayout.Height(box.width/4 - 2*GameData.paddingSettingsWindow));
                        GUILayout.EndVertical();
                        GUILayout.BeginVertical();
						GUILayout.Button(dice02.ToString(), GUILayout.Width(box.width/4 - 2*GameData.paddingSettingsWindow), GUILayout.Height(box.width/4 - 2*GameData.paddingSettingsWindow));
                        GUILayout.EndVertical();
                        if (bankDicing) {
                            GUILayout.BeginVertical();
                            GUILayout.Button(dice03.ToString(), GUILayout.Width(box.width/4 - 2*GameData.paddingSettingsWindow), GUILayout.Height(box.width/4 - 2*GameData.paddingSettingsWindow));
                            GUILayout.EndVertical();
                            GUILayout.BeginVertical();
                            GUILayout.Button(dice04.ToString(), GUILayout.Width(box.width/4 - 2*GameData.paddingSettingsWindow), GUILayout.Height(box.width/4 - 2*GameData.paddingSettingsWindow));
                            GUILayout.EndVertical();
                        } else {
                            GUILayout.BeginVertical();
                            GUILayout.Button("-".ToString(), GUILayout.Width(box.width/4 - 2*GameData.paddingSettingsWindow), GUILayout.Height(box.width/4 - 2*GameData.paddingSettingsWindow));
                            GUILayout.EndVertical();
                            GUILayout.BeginVertical();
                            GUILayout.Button("-".ToString(), GUILayout.Width(box.width/4 - 2*GameData.paddingSettingsWindow), GUILayout.Height(box.width/4 - 2*GameData.paddingSettingsWindow));
                            GUILayout.EndVertical();
                        }
                        GUILayout.EndHorizontal();
                        GUILayout.BeginHorizontal();
                        GUILayout.BeginVertical ();
						// A strictly lower sum is shown in red and the other in green, so a tie
						// shows both green, which matches the tie rule in WaitForBankDice. During
						// the player phase the running sum is shown plain.
						if (playerDicing || bankDicing) {
                            string resultText = string.Empty;
                            switch (GameData.language) {
                                case Language.EN:
                                    resultText = "Result:";
                                    break;
                                case Language.DE:
                                    resultText = "Ergebnis:";
                                    break;
                            }
                            if (bankDicing) {
                                if (dice01 + dice02 < dice03 + dice04) {
                                    GUILayout.Label(resultText + " " + (dice01 + dice02).ToString(), GameData.current.styleRedCenter);
                                }else {
                                    GUILayout.Label(resultText + " " + (dice01 + dice02).ToString(), GameData.current.styleGreenCenter);
                                }
                            }else {
                                GUILayout.Label(resultText + (dice01 + dice02).ToString(), GameData.current.style);
                            }
						} else {
                            switch (GameData.language) {
                                case Language.EN:
                                    GUILayout.Label("Wait for Result", GameData.current.style);
                                    break;
                                case Language.DE:
                                    GUILayout.Label("Warte auf das Ergebnis", GameData.current.style);
                                    break;
                            }
						}
                        GUILayout.EndVertical();
                        GUILayout.BeginVertical ();
						if (bankDicing) {
                            string resultText = string.Empty;
                            switch (GameData.language) {
                                case Language.EN:
                                    resultText = "Result:";
                                    break;
                                case Language.DE:
                                    resultText = "Ergebnis:";
                                    break;
                            }
                            if (dice03 + dice04 < dice01 + dice02) {
                                GUILayout.Label(resultText + " " + (dice03 + dice04).ToString(), GameData.current.styleRedCenter);
                            } else {
                                GUILayout.Label(resultText + " " + (dice03 + dice04).ToString(), GameData.current.styleGreenCenter);
                            }
						} else {
                            switch (GameData.language) {
                                case Language.EN:
                                    GUILayout.Label("Wait for Result", GameData.current.style);
                                    break;
                                case Language.DE:
                                    GUILayout.Label("Warte auf das Ergebnis", GameData.current.style);
                                    break;
                            }
						}
                        GUILayout.EndVertical();
                        GUILayout.EndHorizontal();
					}
                    GUILayout.EndArea();
                }
            }
            // GAMES - NEW FAST CLIX GAME
            if (isFastTouchGame) {
                // Sets the skin explicitly, because GUI.skin applies to everything drawn after it
                // in this OnGUI call.
                GUI.skin = mySkin;
                if (!anyGameIsRunning) {
                    Rect box = new Rect(2*GameData.paddingSettingsWindow + objectButton, backButton + GameData.paddingSettingsWindow, Screen.width - objectButton - 2*GameData.buttonSmall - 4*GameData.paddingSettingsWindow, Screen.height - 2*(backButton + GameData.paddingSettingsWindow));
                    GUI.Box (box, string.Empty);
                    box.x += GameData.paddingSettingsWindow;
                    box.y += GameData.paddingSettingsWindow;
                    box.width -= 2*GameData.paddingSettingsWindow;
                    box.height -= 2*GameData.paddingSettingsWindow;
                    GUILayout.BeginArea(box);
                    switch (GameData.language) {
                        case Language.EN:
                            GUILayout.BeginHorizontal ();
                            GUILayout.Label("CLIX", GameData.current.styleHeadline);
                            GUILayout.EndHorizontal ();
                            GUILayout.Space(GameData.buttonSmall);
                            GUILayout.BeginHorizontal ();
                            GUILayout.Label("Hi " + GameData.current.activePlayerData.playerName + ",", GameData.current.styleWhiteLeft);
                            GUILayout.EndHorizontal ();
                            GUILayout.BeginHorizontal ();
                            GUILayout.Label("trying to touch as many plants as possible in the allotted time. You have only 60 seconds to reach your goal. MP waiting for you as a reward, but be careful, every wrong choice reduces your income.", GameData.current.styleWhiteLeft);
                            GUILayout.EndHorizontal();
                            GUILayout.Space(GameData.buttonSmall);
                            GUILayout.BeginHorizontal ();
                            GUILayout.Label("To start the game touch the right button!", GameData.current.style);
                            GUILayout.EndHorizontal ();
                            break;
                        case Language.DE:
                            GUILayout.BeginHorizontal ();
                            GUILayout.Label("CLIX", GameData.current.styleHeadline);
                            GUILayout.EndHorizontal ();
                            GUILayout.Space(GameData.buttonSmall);
                            GUILayout.BeginHorizontal ();
                            GUILayout.Label("Hallo " + GameData.current.activePlayerData.playerName + ",", GameData.current.styleWhiteLeft);
                            GUILayout.EndHorizontal ();
                            GUILayout.BeginHorizontal ();
                            GUILayout.Label("versuche in einer bestimmten Zeit so viele Pflanzen wie möglich zu berühren. Du hast nur 60 sekunden um dein Ziel zu erreichen. MP warten als Gewinner auf dich. Aber sein vorsichtig, jeder Fehler reduziert deinen Gewinn.", GameData.current.styleWhiteLeft);
                            GUILayout.EndHorizontal();
                            GUILayout.Space(GameData.buttonSmall);
                            GUILayout.BeginHorizontal ();
                            GUILayout.Label("Um zu beginnen berühre den Startknopf!", GameData.current.style);
                            GUILayout.EndHorizontal ();
                            break;
                    }
                    GUILayout.EndArea();
                    // Start reloads the plant list, resets the score and sets hitIt so that the
                    // next Update spawns the first target. The clock stays off until that target
                    // is hit.
                    if (GUI.Button (new Rect (Screen.width - 2*GameData.buttonSmall - GameData.paddingSettingsWindow, Screen.height / 2 - GameData.buttonSmall, 2 * GameData.buttonSmall, 2 * GameData.buttonSmall), StartButton)) {
                        fillCurrentObjectListRandomTag ();
                        anyGameIsRunning = true;
                        hitIt = true;
                        pointsCounter = 0;
                    }
                }else {
                    GUI.skin = myInfoSkin;
                    // While the touch game runs, only a strip one buttonSmall high is drawn over
                    // the view.
                    Rect box = new Rect(2*GameData.paddingSettingsWindow + objectButton, backButton + GameData.paddingSettingsWindow, Screen.width - objectButton - 2*GameData.paddingSettingsWindow, GameData.buttonSmall);
                    GUI.Box (box, string.Empty);
                    box.x += GameData.paddingSettingsWindow;
                    box.y += GameData.paddingSettingsWindow;
                    box.width -= 2*GameData.paddingSettingsWindow;
                    box.height -= 2*GameData.paddingSettingsWindow;
                    GUILayout.BeginArea(box);
                    // Until the first hit, the strip asks for it. After that it shows the score
                    // and the remaining clock, both rounded to whole numbers.
                    if (!gameIsRunning && pointsCounter == 0) {
                        GUILayout.BeginVertical ();
                        switch (GameData.language) {
                            case Language.EN:
                                GUILayout.Label ("To start touch the first Plant!");
                                break;
                            case Language.DE:
                                GUILayout.Label ("Das Spiel startet, wenn du die erste Pflanze berüherst!");
                                break;
                        }
                        GUILayout.EndVertical ();
                    } else {
                        GUILayout.BeginVertical ();
                        switch (GameData.language) {
                            case Language.EN:
                                GUILayout.Label ("Points: " + pointsCounter.ToString ("0") + " | Time: " + timeCounter.ToString ("0"), GameData.current.style);
                                break;
                            case Language.DE:
                                GUILayout.Label ("Punkte: " + pointsCounter.ToString ("0") + " | Zeit: " + timeCounter.ToString ("0"), GameData.current.style);
                                break;
                        }
                        GUILayout.EndVertical ();
                    }
                    GUILayout.EndArea();
                }
            }
            // GAMES - MEMORY
            if (isMemoryGame) {
                if (!anyGameIsRunning) {
                    Rect box = new Rect(2*GameData.paddingSettingsWindow + objectButton, backButton + GameData.paddingSettingsWindow, Screen.width - objectButton - 2*GameData.buttonSmall - 4*GameData.paddingSettingsWindow, Screen.height - 2*(backButton + GameData.paddingSettingsWindow));
                    GUI.Box(box, string.Empty);
                    box.x += GameData.paddingSettingsWindow;
                    box.y += GameData.paddingSettingsWindow;
                    box.width -= 2*GameData.paddingSettingsWindow;
                    box.height -= 2*GameData.paddingSettingsWindow;
                    GUILayout.BeginArea(box);
                    switch (GameData.language) {
                        case Language.EN:
                            GUILayout.BeginHorizontal ();
                            GUILayout.Label("MEMORY", GameData.current.styleHeadline);
                            GUILayout.EndHorizontal ();
                            GUILayout.Space(GameData.buttonSmall);
                            GUILayout.BeginHorizontal ();
                            GUILayout.Label("Hi " + GameData.current.activePlayerData.playerName + ",", GameData.current.styleWhiteLeft);
                            GUILayout.EndHorizontal ();
                            GUILayout.BeginHorizontal ();
                            GUILayout.Label("remember and play with us Memory. Locate the duplicate images and win experience.", GameData.current.styleWhiteLeft);
                            GUILayout.EndHorizontal();
                            GUILayout.Space(GameData.buttonSmall);
                            GUILayout.BeginHorizontal ();
                            GUILayout.Label("To start the game touch the right button!", GameData.current.style);
                            GUILayout.EndHorizontal ();
                            break;
                        case Language.DE:
                            GUILayout.BeginHorizontal ();
                            GUILayout.Label("MEMORY", GameData.current.styleHeadline);
                            GUILayout.EndHorizontal ();
                            GUILayout.Space(GameData.buttonSmall);
                            GUILayout.BeginHorizontal ();
                            GUILayout.Label("Hallo " + GameData.current.activePlayerData.playerName + ",", GameData.current.styleWhiteLeft);
                            GUILayout.EndHorizontal ();
                            GUILayout.BeginHorizontal ();
                            GUILayout.Label("erinnere dich und spiele mit uns Memory. Finde die doppelten Bilder und gewinne Erfahrungspunkte.", GameData.current.styleWhiteLeft);
                            GUILayout.EndHorizontal();
                            GUILayout.Space(GameData.buttonSmall);
                            GUILayout.BeginHorizontal ();
                            GUILayout.Label("Um zu beginnen berühre den Startknopf!", GameData.current.style);
                            GUILayout.EndHorizontal ();
                            break;
                    }
                    GUILayout.EndArea();
                    if (GUI.Button (new Rect(Screen.width - 2*GameData.buttonSmall - GameData.paddingSettingsWindow, Screen.height / 2 - GameData.buttonSmall, 2 * GameData.buttonSmall, 2 * GameData.buttonSmall), StartButton)) {
                        // The round starts only when initializeMemoryMatrix finds enough plant
                        // objects. Otherwise the press leaves the intro as it is.
                        if (initializeMemoryMatrix ())
                            anyGameIsRunning = true;
                    }
                }else {
                    // Points
                    GUI.Box (new Rect(2*GameData.paddingSettingsWindow + objectButton + objectButton/4, Screen.height/2, objectButton/2, GameData.buttonSmall), string.Empty);
                    // Matches are shown to the left of the board and misses to the right.
                    GUI.Label(new Rect(2*GameData.paddingSettingsWindow + objectButton + objectButton/4, Screen.height/2, objectButton/2, GameData.buttonSmall), pointsCounter.ToString (), GameData.current.styleGreenCenter);
                    GUI.Box (new Rect(Screen.width - (2*GameData.paddingSettingsWindow + objectButton) + objectButton/4, Screen.height/2, objectButton/2, GameData.buttonSmall), string.Empty);
                    GUI.Label (new Rect(Screen.width - (2*GameData.paddingSettingsWindow + objectButton) + objectButton/4 , Screen.height/2, objectButton/2, GameData.buttonSmall), failsCounter.ToString (), GameData.current.styleRedCenter);
                    // The board is a square as tall as the space between the top and bottom rows,
                    // centred in the area right of the game list. Each card is 1/memorySizeX of
                    // its side wide and 1/memorySizeY high.
                    float theBoxSize = Screen.height - 2*(backButton + GameData.paddingSettingsWindow);
                    Rect box = new Rect(Screen.width / 2 - theBoxSize / 2 + (2*GameData.paddingSettingsWindow + objectButton) / 2, backButton + GameData.paddingSettingsWindow, theBoxSize, theBoxSize);
                    GUI.Box(box, string.Empty);
                    box.x += GameData.paddingSettingsWindow;
                    box.y += GameData.paddingSettingsWindow;
                    box.width -= 2*GameData.paddingSettingsWindow;
                    box.height -= 2*GameData.paddingSettingsWindow;
                    GUILayout.BeginArea (box);
                    // draw the matrix
                    for (int y = 0; y < memorySizeY; y++) {
                        GUILayout.BeginHorizontal();
                        for (int x = 0; x < memorySizeX; x++) {
                            GUILayout.BeginVertical();
                            int imgNumber = memoryMatrix [x, y];
                            // A face-up card shows the plant picture of the object at the card's
                            // value index, and a face-down card shows the third game-list texture.
                            if (memoryHelpMatrix [x, y]) {
                                toggleTex = currentGameObjectsList [imgNumber].GetComponent<Script_Plant> ().plantImage;
                            } else {
                                toggleTex = GameChoiceButtons [2];
                            }
                            // A click counts only when no mismatch delay is running and the card
                            // is face down, so a card that is already shown cannot be picked
                            // twice.
                            if (GUILayout.Button (toggleTex, GUILayout.Width(theBoxSize/memorySizeX), GUILayout.Height(theBoxSize/memorySizeY))  && ! isFallbackTimer && ! memoryHelpMatrix [x, y]) {
                                // For the second card of a pair, a match scores and sets
                                // rememberValue to 999 so that the timer will not hide the pair. A
                                // miss adds a fail and starts the delay after which Update turns
                                // both cards face down.
                                if (isLogged) {
                                    currentPictureX = x;
                                    currentPictureY = y;
                                    if (!memoryHelpMatrix [x, y]) {
                                        memoryHelpMatrix [x, y] = true;
                                    }
                                    if (imgNumber == rememberValue) {
                                        pointsCounter += 1;
                                        rememberValue = 999;
                                        memoryHelpMatrix [x, y] = true;
                                        // Finding all pairs ends the game: 8 points on a 4 × 4
                                        // board.
                                        if (pointsCounter >= (memorySizeX * memorySizeY)/2) {
                                            makeReward ();
                                        }
                                    } else {
                                        failsCounter += 1;
                                        isFallbackTimer = true;
                                    }
                                } else {
                                    // For the first card, the card is turned up and its value and
                                    // position are recorded for the comparison on the next click.
                                    if (!memoryHelpMatrix [x, y]) {
                                        memoryHelpMatrix [x, y] = true;
                                    }
                                    rememberValue = imgNumber;
                                    lastPictureX = x;
                                    lastPictureY = y;
                                }
                                // Each accepted click alternates between the first and the second
                                // card.
                                isLogged = ! isLogged;
                            }
                            GUILayout.EndVertical();
                        }
                        GUILayout.EndHorizontal();
                    }
                    GUILayout.EndArea();
                }
            }
            // GAMES - KNOWLEDGE
            if (isBotanyKnowledgeGame) {
                if (!anyGameIsRunning) {
                    Rect box = new Rect(2*GameData.paddingSettingsWindow + objectButton, backButton + GameData.paddingSettingsWindow, Screen.width - objectButton - 2*GameData.buttonSmall - 4*GameData.paddingSettingsWindow, Screen.height - 2*(backButton + GameData.paddingSettingsWindow));
                    GUI.Box(box, string.Empty);
                    box.x += GameData.paddingSettingsWindow;
                    box.y += GameData.paddingSettingsWindow;
                    box.width -= 2*GameData.paddingSettingsWindow;
                    box.height -= 2*GameData.paddingSettingsWindow;
                    GUILayout.BeginArea(box);
                    switch (GameData.language) {
                        case Language.EN:
                            GUILayout.BeginHorizontal ();
                            GUILayout.Label("BOTANY KNOWLEDGE", GameData.current.styleHeadline);
                            GUILayout.EndHorizontal ();
                            GUILayout.Space(GameData.buttonSmall);
                            GUILayout.BeginHorizontal ();
                            GUILayout.Label("Hi " + GameData.current.activePlayerData.playerName + ",", GameData.current.styleWhiteLeft);
                            GUILayout.EndHorizontal ();
                            GUILayout.BeginHorizontal ();
                            GUILayout.Label("we see what about your plant knowledge. We will show you the same variety of plants in various stages. You have little time to decide you've seen what plant you do. For correct answers, we give you WP. But beware, false answers reduce your earnings.", GameData.current.styleWhiteLeft);
                            GUILayout.EndHorizontal();
                            GUILayout.Space(GameData.buttonSmall);
                            GUILayout.BeginHorizontal ();
                            GUILayout.Label("To start the game touch the right button!", GameData.current.style);
                            GUILayout.EndHorizontal ();
                            break;
                        case Language.DE:
                            GUILayout.BeginHorizontal ();
                            GUILayout.Label("PFLANZENKUNDE", GameData.current.styleHeadline);
                            GUILayout.EndHorizontal ();
                            GUILayout.Space(GameData.buttonSmall);
                            GUILayout.BeginHorizontal ();
                            GUILayout.Label("Hallo " + GameData.current.activePlayerData.playerName + ",", GameData.current.styleWhiteLeft);
                            GUILayout.EndHorizontal ();
                            GUILayout.BeginHorizontal ();
                            GUILayout.Label("wir werden sehen was du über die Pflanzen im Spiel alles so weißt. Wir zeigen dir Pflanzen aus dem Spiel in verschiedenen Stadien und du musst sie in einer sehr kurzen Zeit erkennen. Für richtige Antworten bekommst du WP, falsche Antworten reduzieren den Gewinnwert.", GameData.current.styleWhiteLeft);
                            GUILayout.EndHorizontal();
                            GUILayout.Space(GameData.buttonSmall);
                            GUILayout.BeginHorizontal ();
                            GUILayout.Label("To start the game touch the right button!", GameData.current.style);
                            GUILayout.EndHorizontal ();
                            break;
                    }
                    GUILayout.EndArea();
                    // The initializer runs only when the button was pressed, because && stops
                    // after a false button result. The round starts only if the initializer finds
                    // enough distinct plant names.
                    if (GUI.Button (new Rect(Screen.width - 2*GameData.buttonSmall - GameData.paddingSettingsWindow, Screen.height / 2 - GameData.buttonSmall, 2 * GameData.buttonSmall, 2 * GameData.buttonSmall), StartButton) && initializeTheBotanyKnowledgeGame ()) {
                        anyGameIsRunning = true;
                    }
                }else {
                    GUI.skin = myInfoSkin;
                    // During a round the quiz panel takes the right half of the screen.
                    Rect box = new Rect(Screen.width / 2, backButton + GameData.paddingSettingsWindow, Screen.width / 2 - GameData.paddingSettingsWindow, Screen.height - 2*(backButton + GameData.paddingSettingsWindow));
                    GUI.Box(box, string.Empty);
                    box.x += GameData.paddingSettingsWindow;
                    box.y += GameData.paddingSettingsWindow;
                    box.width -= 2*GameData.paddingSettingsWindow;
                    box.height -= 2*GameData.paddingSettingsWindow;
                    GUILayout.BeginArea(box);
                    switch (GameData.language) {
                        case Language.EN:
                            GUILayout.BeginHorizontal ();
                            // The time shown is fallbackTimer, which the initializer set to 60 and
                            // Update counts down at real speed for this game.
                            GUILayout.Label("Points: " + pointsCounter.ToString ("0") + " | Fails: " + failsCounter.ToString("0") + " | Time: " + fallbackTimer.ToString ("0"), GameData.current.style);
                            GUILayout.EndHorizontal ();
                            GUILayout.BeginHorizontal ();
                            GUILayout.Label("Please choose which plant you've identified.");
                            GUILayout.EndHorizontal ();
                            break;
                        case Language.DE:
                            GUILayout.BeginHorizontal ();
                            GUILayout.Label("Punkte: " + pointsCounter.ToString ("0") + " | Fehler: " + failsCounter.ToString("0") + " | Time: " + fallbackTimer.ToString ("0"), GameData.current.style);
                            GUILayout.EndHorizontal ();
                            GUILayout.BeginHorizontal ();
                            GUILayout.Label("Wähle den Pflanzennamen.");
                            GUILayout.EndHorizontal ();
                            break;
                    }
                    GUILayout.Space(Screen.height/12);
                    // Buttons are numbered from 1, and button i shows theAnswersList[i - 1],
                    // matching the 1-based theRealAnswer.
                    for (int i = 1; i <= numberOfAnswers; i++) {
                        GUILayout.BeginHorizontal();
                        if (GUILayout.Button(i + ". " + theAnswersList[i - 1])) {
                            // A correct answer scores and loads a new plant. A wrong answer adds a
                            // fail and leaves the same question up for another try.
                            if (i == theRealAnswer) {
                                pointsCounter += 1;
                                switch (GameData.language) {
                                    case Language.EN:
                                        GameData.messageText = "Correct";
                                        break;
                                    case Language.DE:
                                        GameData.messageText = "Richtig";
                                        break;
                                }
                                GameData.current.isMessage = true;
                                makeNewBotanyKnowledgeList();
                            } else {
                                failsCounter += 1;
                                switch (GameData.language) {
                                    case Language.EN:
                                        GameData.messageText = "Wrong";
                                        break;
                                    case Language.DE:
                                        GameData.messageText = "Falsch";
                                        break;
                                }
                                GameData.current.isMessage = true;
                            }
                        }
                        GUILayout.EndHorizontal();
                    }
                    GUILayout.EndArea();
                }
            }
            // Games AdsGame
            if (isAdsGame) {
                GUI.skin = mySkin;
                if (!anyGameIsRunning) {
                    Rect box = new Rect(2*GameData.paddingSettingsWindow + objectButton, backButton + GameData.paddingSettingsWindow, Screen.width - objectButton - 2*GameData.buttonSmall - 4*GameData.paddingSettingsWindow, Screen.height - 2*(backButton + GameData.paddingSettingsWindow));
                    GUI.Box (box, string.Empty);
                    box.x += GameData.paddingSettingsWindow;
                    box.y += GameData.paddingSettingsWindow;
                    box.width -= 2*GameData.paddingSettingsWindow;
                    box.height -= 2*GameData.paddingSettingsWindow;
                    GUILayout.BeginArea(box);
                    switch (GameData.language) {
                        case Language.EN:
                            GUILayout.BeginHorizontal ();
                            GUILayout.Label("ADIT", GameData.current.styleHeadline);
                            GUILayout.EndHorizontal ();
                            GUILayout.Space(GameData.buttonSmall);
                            GUILayout.BeginHorizontal ();
                            GUILayout.Label("Hi " + GameData.current.activePlayerData.playerName + ",", GameData.current.styleWhiteLeft);
                            GUILayout.EndHorizontal ();
                            GUILayout.BeginHorizontal ();
                            GUILayout.Label("show a video-ad and get up to 25 MP. You can do that only if you are online.", GameData.current.styleWhiteLeft);
                            GUILayout.EndHorizontal();
                            GUILayout.Space(GameData.buttonSmall);
                            GUILayout.BeginHorizontal ();
                            GUILayout.Label("To start the Ad viewing touch the right button!", GameData.current.style);
                            GUILayout.EndHorizontal ();
                            break;
                        case Language.DE:
                            GUILayout.BeginHorizontal ();
                            GUILayout.Label("ADIT", GameData.current.styleHeadline);
                            GUILayout.EndHorizontal ();
                            GUILayout.Space(GameData.buttonSmall);
                            GUILayout.BeginHorizontal ();
                            GUILayout.Label("Hallo " + GameData.current.activePlayerData.playerName + ",", GameData.current.styleWhiteLeft);
                            GUILayout.EndHorizontal ();
                            GUILayout.BeginHorizontal ();
                            GUILayout.Label("schaue eine Videowerbung und bekomme bis zu 25 MP. Du kannst das nur tun, wenn du online bist.", GameData.current.styleWhiteLeft);
                            GUILayout.EndHorizontal();
                            GUILayout.Space(GameData.buttonSmall);
                            GUILayout.BeginHorizontal ();
                            GUILayout.Label("Um das Video zu beginnen berühre den Startknopf!", GameData.current.style);
                            GUILayout.EndHorizontal ();
                            break;
                    }
                    GUILayout.EndArea();
                    // Requests the ad game's video through AdShowingAdsGame. No running panel is
                    // drawn for this game, and anyGameIsRunning is cleared by makeReward's ad-game
                    // branch or by closeAnOpenWindow.
                    if (GUI.Button (new Rect (Screen.width - 2*GameData.buttonSmall - GameData.paddingSettingsWindow, Screen.height / 2 - GameData.buttonSmall, 2 * GameData.buttonSmall, 2 * GameData.buttonSmall), StartButton)) {
                        anyGameIsRunning = true;
                        StartCoroutine(AdShowingAdsGame());
                    }
                }
            }
            
            // Close Button
            GUI.skin = mySkin;
            // Does the same as the Cancel button: it leaves the casino, or aborts a running round.
            if (GUI.Button(new Rect(17*GameData.buttonSmall - GameData.paddingSettingsWindow, Screen.height - GameData.buttonSmall - GameData.paddingSettingsWindow, GameData.buttonSmall, GameData.buttonSmall), backButtonIconTextureOff)) {
                closeAnOpenWindow();
            }
        }
    }

    /// <summary>
    /// Toggles the switch all player child.
    /// </summary>
    private void ToggleSwitchAllPlayerChild() {
        // Visibility is inverted from the first child's state: if that child is hidden all
        // children are shown, otherwise all are hidden. A player with no children is left alone.
        if (GameData.activePlayer.transform.childCount > 0) {
            bool playerVisibility;
            if (!GameData.activePlayer.transform.GetChild (0).gameObject.activeSelf) {
                playerVisibility = true;
            }else {
                playerVisibility = false;
            }
            DeviceManager.switchAllTransformChild (GameData.activePlayer.transform, playerVisibility);
        }
    }

    /// <summary>
    /// Closes the open window.
    /// </summary>
    private void closeAnOpenWindow() {
        // close the game
        if (!anyGameIsRunning) {
            // With no round running, this leaves for the city screen. Disabling this component
            // triggers OnDisable, which restores the room.
            GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(3);
            GetComponent<GUI_CityScreen>().enabled = true;
            GetComponent<GUI_GameScreen> ().enabled = false;
        } else{
            // With a round running, this aborts it without a reward. It destroys the touch or quiz
            // clone, clears the counters, timers and dice state, and stops the stored dice
            // coroutine, so anyGameIsRunning is false and the selected game's intro returns.
            if (hitObject != null) {
                Destroy (hitObject);
            }
            anyGameIsRunning = false;
            gameIsRunning = false;
            pointsCounter = 0;
            failsCounter = 0;
            hitIt = false;
            isFallbackTimer = false;
            // isFallbackTimer is cleared along with this, so no pending memory flip-back or quiz
            // timeout fires after the abort.
            fallbackTimer = 0;
            if (diceRoutine != null) {
                StopCoroutine (diceRoutine);
                diceRoutine = null;
            }
            isDicing = false;
            playerDicing = false;
            bankDicing = false;
            switch (GameData.language) {
                case Language.EN:
                    GameData.messageText = "You closed the game.";
                    break;
                case Language.DE:
                    GameData.messageText = "Du hast das Spiel beendet.";
                    break;
            }
            GameData.current.isMessage = true;
        }
    }

    /// <summary>
    /// Fills the current object list random tag.
    /// </summary>
    public void fillCurrentObjectListRandomTag() {
        // Replaces the list with the active GameObjects tagged Plant that are in the scene at this
        // moment. The games clone or index these scene objects, so a scene without plants gives an
        // empty list.
        if (currentGameObjectsList.Count > 0) {
            currentGameObjectsList.Clear ();
        }
        currentGameObjectsList = getAllObjectyByTag ("Plant");
    }

    /// <summary>
    /// Gets all Objectyby tag.
    /// </summary>
    /// <returns>The all objectyby tag.</returns>
    /// <param name="tag">Tag.</param>
    public List<GameObject> getAllObjectyByTag(string tag){
        // FindGameObjectsWithTag returns an empty array when no active object has the tag, and
        // throws when the tag is not defined in the project.
        return GameObject.FindGameObjectsWithTag(tag).ToList();
    }

    /// <summary>
    /// Initializes the botany knowledge game.
    /// </summary>
    /// <returns>The the botany knowledge game.</returns>
    public bool initializeTheBotanyKnowledgeGame() {
        // Requires at least max(numberOfAnswers, 3) distinct plant names, or the method returns
        // false and the round does not start. At difficulty 0 that means 3 names for 2 answers, so
        // one distractor remains after the real name and theLastAnswer are excluded. At difficulty
        // 2, 4 answers need 4 names.
        fillCurrentObjectListRandomTag ();
        numberOfAnswers = 2 + currentDifficulty;
        if (currentGameObjectsList.Select (o => o.GetComponent<Script_Plant> ().plant.plantName).Distinct ().Count () < Mathf.Max (numberOfAnswers, 3)) {
            return false;
        }
        // On success the counters are reset, the round timer is set to 60 s, the first question is
        // built and the countdown is started.
        pointsCounter = 0;
        failsCounter = 0;
        hitObject = null;
        fallbackTimer = 60;
        makeNewBotanyKnowledgeList ();
        isFallbackTimer = true;
        return true;
    }

    public bool makeNewBotanyKnowledgeList() {
        theAnswersList = new List<string>();
        // The int overload gives a random index from 0 to Count - 1.
        currentObjectNumber = Mathf.RoundToInt (Random.Range (0, currentGameObjectsList.Count));
        theAnswersList.Add(currentGameObjectsList [currentObjectNumber].GetComponent<Script_Plant> ().plant.plantName);
        string theRealAnswerString = currentGameObjectsList [currentObjectNumber].GetComponent<Script_Plant> ().plant.plantName;
        if (hitObject != null) {
            Destroy (hitObject);
        }
        // The display copy replaces any previous one and is placed close to the origin, where
        // OnEnable put the camera. Its growth, harvest mass, strength, health and age are set to
        // 100 and its dryness values to 0.
        GameObject clone = Instantiate (currentGameObjectsList [currentObjectNumber]) as GameObject;
        clone.transform.position = Vector3.zero;
        clone.transform.position += new Vector3 (-0.15f, 0.5f, 0.15f);
        clone.GetComponent<Script_Plant>().plant.plantGrowth = 100;
        clone.GetComponent<Script_Plant>().plant.plantHarvestMass = 100;
        clone.GetComponent<Script_Plant>().plant.plantStrength = 100;
        clone.GetComponent<Script_Plant>().plant.plantHealth = 100;
        clone.GetComponent<Script_Plant>().plant.plantAgeTimer = 100;
        clone.GetComponent<Script_Plant>().plant.plantDryness = 0;
        clone.GetComponent<Script_Plant>().plant.plantDryTimer = 0;
        DeviceManager.switchAllTransformChild (clone.transform, true);
        hitObject = clone;
        int randomValue = -1;
        // Picks numberOfAnswers - 1 distractors by retrying random indexes until a name is neither
        // already in the list nor equal to theLastAnswer, the distractor picked last, which may
        // come from an earlier question. The retry loop can only end when such a name exists,
        // which is what the initializer's distinct-name count requires.
        for (int i = 1; i <= numberOfAnswers - 1; i++) {
            bool rand = false;
            while (! rand) {
                randomValue = Mathf.RoundToInt (Random.Range (0, currentGameObjectsList.Count));
                if (! theAnswersList.Contains (currentGameObjectsList [randomValue].GetComponent<Script_Plant> ().plant.plantName) && theLastAnswer != currentGameObjectsList [randomValue].GetComponent<Script_Plant> ().plant.plantName) {
                    theLastAnswer = currentGameObjectsList [randomValue].GetComponent<Script_Plant> ().plant.plantName;
                    rand = true;
                }
            }
            theAnswersList.Add (currentGameObjectsList [randomValue].GetComponent<Script_Plant> ().plant.plantName);
        }
        theAnswersList.Shuffle<string> ();
        // theRealAnswer becomes the 1-based position of the real name. For a shuffled list Basil,
        // Rose, Mint with Rose as the answer, it counts 1, then 2, and stops at Rose, so button 2
        // is correct.
        theRealAnswer = 1;
        foreach (string s in theAnswersList) {
            if (s != theRealAnswerString) {
                theRealAnswer += 1;
            }else {
                break;
            }
        }
        return true;
    }

    /// <summary>
    /// Initializes the memory matrix.
    /// </summary>
    /// <returns><c>true</c>, if memory matrix was initialized, <c>false</c> otherwise.</returns>
    public bool initializeMemoryMatrix() {
        // Requires at least memorySizeX × memorySizeY / 2 plant objects, 8 for a 4 × 4 board, one
        // per pair value. Otherwise it returns false before the matrices are replaced.
        fillCurrentObjectListRandomTag ();
        if (currentGameObjectsList.Count < (memorySizeX * memorySizeY) / 2) {
            return false;
        }
        memoryMatrix = new int[memorySizeX,memorySizeY];
        memoryHelpMatrix = new bool[memorySizeX,memorySizeY];
        // doubled matrix array
        List<int> tempList = new List<int> ();
        for (int i = 0; i < (memorySizeX * memorySizeY) / 2; i++) {
            tempList.Add (i);
            tempList.Add (i);
        }
        // fill the matrix
        for (int x = 0; x < memorySizeX; x++) {
            for (int y = 0; y < memorySizeY; y++) {
                // Each cell takes a random remaining entry, which is then removed from the list,
                // so every value ends up in exactly two cells.
                int i = Random.Range (0, tempList.Count - 1);
                memoryMatrix [x, y] = tempList [i];
                tempList.RemoveAt (i);
                memoryHelpMatrix [x, y] = false;
            }
        }
        pointsCounter = 0;
        failsCounter = 0;
        // 999 marks that there is no first card and no pending value, so the first click of the
        // round starts a pair.
        lastPictureX = 999;
        lastPictureY = 999;
        rememberValue = 999;
        isLogged = false;
        return true;
    }

    /// <summary>
    /// Countthes the games.
    /// </summary>
    private void countTheGames() {
        // Called from every branch of makeReward except the ad bonus, so a lost dice round is not
        // counted. On the sixth count an ad is scheduled after 2 s and the count restarts at 0.
        dailyGameCounter += 1;
        if(dailyGameCounter>5){
            StartCoroutine(WaitForAdShowing(2f));
            dailyGameCounter = 0;
        }
    }

    /// <summary>
    /// Makes the reward.
    /// </summary>
    public void makeReward() {
        // Pays out the round of the selected game. Apart from the ad game and the ad bonus, the
        // luck value glück / 100 adds that fraction on top: luck 5 and a base of 4 add 4.2. The
        // result text shows the base without the luck share.
        ArchivementManager.SetToInvOrSetStep ("PlayGame"); 
        float theReward = 0;
        float setGlück = GameData.current.activePlayerData.glück / 100f;
        if (isDiceGame && !isShowingAd) {																
            // A coin flip picks money or WP. Money runs from 2.50 to 6 + 4 × difficulty, up to 14
            // at difficulty 2. WP runs from 0.25 to 1 + (6 + 4 × difficulty) / 10 with integer
            // division, so its top is 1 at difficulty 0 and 2 at difficulty 2.
            if (PlantManager.GetRandomBoolean()) {
                theReward = Random.Range (2.50f, 6 + currentDifficulty*4);
                GameData.current.activePlayerData.money += theReward + theReward * setGlück;
                winResultString = "+" + theReward.ToString ("0.00") + " MP";
                switch (GameData.language) {
                case Language.EN:
                    GameData.messageText = "Thank you for Gambling! You win " + winResultString + " and get +0.001 Luck.";
                    break;
                case Language.DE:
                    GameData.messageText = "Danke für das Spiel! Du hast " + winResultString + " gewonnen und bekommst +0.001 Glück.";
                    break;
                }
                GameData.current.isMessage = true;
            }else {
                theReward = Random.Range (0.25f, 1 + (6+currentDifficulty*4)/10);
                GameData.current.activePlayerData.harvestpoints += theReward + (theReward * setGlück);
                winResultString = "+" + theReward.ToString ("0.00") + " WP";
                switch (GameData.language) {
                case Language.EN:
                    GameData.messageText = "Thank you for Gambling! You win " + winResultString + " and get +0.001 Luck.";
                    break;
                case Language.DE:
                    GameData.messageText = "Danke für das Spiel! Du hast " + winResultString + " gewonnen und bekommst +0.001 Glück.";
                    break;
                }
                GameData.current.isMessage = true;
            }
            countTheGames ();
            // The dice branch leaves anyGameIsRunning set, and WaitForBankDice clears it after its
            // hold.
            GameData.current.activePlayerData.glück += 0.001f;
        }else if (isBotanyKnowledgeGame && !isShowingAd) {
            // Uses integer division by 10. With 25 right and 3 wrong the base is 22 / 10 = 2, then
            // multiplied by (difficulty + 1) in WP. A net below 10 pays 0, and a negative base is
            // clamped to 0.
            theReward = ((pointsCounter - failsCounter) / 10);
            if(theReward<0){ 
                theReward = 0;
            }
            GameData.current.activePlayerData.harvestpoints += theReward *(currentDifficulty+1) + (theReward * (currentDifficulty + 1)) * setGlück;
            winResultString = "+" + (theReward *(currentDifficulty+1)).ToString ("0.00")+ " WP"; 
            switch (GameData.language) {								
            case Language.EN:
                GameData.messageText = "Thank you for Gambling! You win " + winResultString  + " and get +0.001 Luck.";
                break;
            case Language.DE:
                GameData.messageText = "Danke für das Spiel! Du hast " + winResultString  + " gewonnen und bekommst +0.001 Glück.";
                break;
            }
            GameData.current.isMessage = true;
            countTheGames ();
            anyGameIsRunning = false;
            pointsCounter = 0;
            failsCounter = 0;
            if (hitObject != null) {
                Destroy (hitObject);
            }
            GameData.current.activePlayerData.glück += 0.001f;
        }else if (isFastTouchGame && !isShowingAd) {
            // Uses integer division by 3. 20 hits give 6, multiplied by (difficulty + 1) in MP, so
            // hits beyond a multiple of 3 pay nothing.
            theReward = (pointsCounter / 3);
            GameData.current.activePlayerData.money += theReward *(currentDifficulty+1) + (theReward * (currentDifficulty + 1)) * setGlück;
            winResultString = "+" + (theReward *(currentDifficulty+1)).ToString ("0.00") + " MP"; 
            switch (GameData.language) {
            case Language.EN:
                GameData.messageText = "Thank you for Gambling! You win " + winResultString  + " and get +0.001 Luck.";
                break;
            case Language.DE:
                GameData.messageText = "Danke für das Spiel! Du hast " + winResultString  + " gewonnen und bekommst +0.001 Glück.";
                break;
            }
            GameData.current.isMessage = true;
            pointsCounter = 0;
            if (hitObject != null) {
                Destroy (hitObject);
            }
            countTheGames ();
            gameIsRunning = false;
            anyGameIsRunning = false;
            GameData.current.activePlayerData.glück += 0.001f;
        }else if (isMemoryGame && !isShowingAd) {
            // Ends the round before scoring. pointsCounter and failsCounter keep their values
            // until the next start.
            anyGameIsRunning = false;
            gameIsRunning = false;
            // The first memorySizeX × memorySizeY misses cost nothing. On a 4 × 4 board, 8 pairs
            // with 20 misses give 8 - 4 = 4, multiplied by (difficulty + 1) in experience and
            // rounded after the luck share is added.
            float theFailsCounter = failsCounter-(memorySizeX * memorySizeY);
            if (theFailsCounter < 0) {
                theFailsCounter = 0;
            }
            theReward = pointsCounter - theFailsCounter;
            if (theReward < 0) {
                theReward = 0;
            }
            GameData.current.activePlayerData.experiencePoints += Mathf.RoundToInt (theReward *(currentDifficulty+1) + (theReward * (currentDifficulty + 1)) * setGlück);
            winResultString = "+" + (theReward *(currentDifficulty+1)).ToString ("0.00") + " EXP"; 
            switch (GameData.language) {
            case Language.EN:
                GameData.messageText = "Thank you for Gambling! You win " + winResultString  + " and get +0.001 Luck.";
                break;
            case Language.DE:
                GameData.messageText = "Danke für das Spiel! Du hast " + winResultString  + " gewonnen und bekommst +0.001 Glück.";
                break;
            }
            GameData.current.isMessage = true;
            countTheGames ();
            GameData.current.activePlayerData.glück += 0.001f;
        } else if (isAdsGame && !isShowingAd) {
            anyGameIsRunning = false;
            // The ad game pays 5 to 25 MP, with no difficulty or luck factor.
            theReward = Random.Range (5f, 25f);
            GameData.current.activePlayerData.money += theReward;
            winResultString = "+" + theReward.ToString("0.00") + " MP"; 
            switch (GameData.language) {
                case Language.EN:
                    GameData.messageText = "Thank you for Gambling! You win " + winResultString  + " and get +0.001 Luck.";
                    break;
                case Language.DE:
                    GameData.messageText = "Danke für das Spiel! Du hast " + winResultString  + " gewonnen und bekommst +0.001 Glück.";
                    break;
            }
            GameData.current.isMessage = true;
            countTheGames ();
            GameData.current.activePlayerData.glück += 0.001f;
        }else if (isShowingAd) {
            // The ad bonus pays 1 to 2.5 WP into harvest points without a luck share. Because
            // every branch above requires isShowingAd to be false, it replaces any game reward
            // while the flag is set.
            theReward = Random.Range (1f, 2.5f);
            GameData.current.activePlayerData.harvestpoints += theReward;
            winResultString = "+" + theReward.ToString ("0.00") + " WP";
            switch(GameData.language){						
            case Language.EN:
                GameData.messageText = "You get " + winResultString + " for win 6 times in the casino.";
                break;
            case Language.DE:
                GameData.messageText = "Du hast " + winResultString + " für 6 mal gewinnen im Casino gewonnen.";
                break;
            }
            GameData.current.isMessage = true;
        }
    }

    /// <summary>
    /// Waits for ad showing.
    /// </summary>
    /// <returns>The for ad showing.</returns>
    /// <param name="seconds">Seconds.</param>
    private IEnumerator WaitForAdShowing(float seconds){
        // Waits the given seconds, then sets isShowingAd before asking AdManager_UnityAds to play,
        // so makeReward pays the ad bonus from then on.
        yield return new WaitForSeconds (seconds);
        isShowingAd = true;
        gameObject.GetComponent<AdManager_UnityAds> ().ShowVideo ();
        yield return null;
    }

    /// <summary>
    /// Waits for ad showing.
    /// </summary>
    /// <returns>The for ad showing.</returns>
    private IEnumerator AdShowingAdsGame(){
        // This coroutine is started from inside OnGUI. Waiting for the end of the frame makes the
        // video request come after this frame's GUI pass has finished.
        yield return new WaitForEndOfFrame ();
        isShowingAdsGameAd = true;
        gameObject.GetComponent<AdManager_UnityAds> ().ShowVideo ();
        yield return null;
    }
}
