/*
 * Runs a dialogue between the player and a friendly NPC: Update opens it and OnGUI draws it each
 * frame with Unity's immediate-mode GUI. Update opens it once StartIt is set, stops the NPC's
 * patrol, moves the camera and notes whether any harvested plant is hemp. OnGUI shows either a
 * help page or the dialogue, whose current step is picked from the private flags bribeMenue,
 * foundDopeMenue, canExit and isbribed. The step's buttons change the player's money,
 * polizeiresistenz, punishmentLevel and harvested plant list. Once canExit is set an exit button
 * appears, and ExitWindow puts the NPC, camera and shared GameData flags back to normal.
 */
using UnityEngine;

public class Script_Policeman : MonoBehaviour
{
    #region required
    
    [Header("Required")]

    public string officersName;
    
    public GUISkin mySkin;
    public GUISkin myInfoSkin;

    [Header("Required - Buttons")]
    public Texture2D informationButtonOff;
    public Texture2D bribeButtonOff;
    /// <summary>
    /// buttonDaumenHoch is the confirm button in every dialogue step; buttonDaumenRunter appears
    /// only in the bribe offer, where it declines.
    /// </summary>
    public Texture2D buttonDaumenHoch;
    public Texture2D buttonDaumenRunter;
    private Texture2D toggleTex;
    /// <summary>
    /// When false the bribe button is never drawn, so the bribe offer can't be reached; Start may
    /// replace this value with a random one.
    /// </summary>
    public bool canBribe;
    public Texture2D exitButton;
    /// <summary>
    /// Set when the current dialogue step is done; it shows the exit button and makes the dialogue
    /// fall through to the greeting. Cleared in ExitWindow.
    /// </summary>
    private bool canExit;

    /// <summary>
    /// Toggled by the bribe button; while set and canExit is false, the bribe offer replaces every
    /// other step.
    /// </summary>
    private bool bribeMenue;
    /// <summary>
    /// Set by a bag check that finds plants; it selects the confiscation step.
    /// </summary>
    private bool foundDopeMenue;
    /// <summary>
    /// Set after a paid bribe; it hides the bribe button and keeps Update from opening another
    /// conversation with this NPC.
    /// </summary>
    private bool isbribed;

    /// <summary>
    /// Upper bound of the random price when makeRandom_bribeCosts is set; after Start it is a whole
    /// number either way.
    /// </summary>
    public float bribeCosts;
    /// <summary>
    /// Help page scroll offset, written both by the GUI scroll view and by touch drags in Update.
    /// </summary>
    private Vector2 scrollPositionInformations;

    #endregion required

    /// <summary>
    /// StartIt is a one-shot request to open the conversation: Update clears it when it acts on it
    /// and leaves it set while the other checks fail.
    /// </summary>
    [Header("current actions")]
    public bool StartIt;
    /// <summary>
    /// Computed when the conversation opens and not refreshed afterwards; true if at least one
    /// harvested plant has PlantType.hemp.
    /// </summary>
    private bool isHempInPlayerBag;

    /// <summary>
    /// Gates all drawing in OnGUI and blocks a new conversation while one is open; set in Update,
    /// cleared in ExitWindow.
    /// </summary>
    public bool isConversation;
    public bool makeRandom_bribeCosts = true;
    public bool makeRandom_canBribe = true;

    // Use this for initialization
    void Start()
    {
        // Float Random.Range includes both ends, so a configured 20 gives a price in [1, 20], e.g.
        // 7.6, which the next line rounds to 8.
        if (makeRandom_bribeCosts)
            bribeCosts = UnityEngine.Random.Range(1f, bribeCosts);
        // Rounding runs even without randomising, so a configured 12.4 becomes 12; the offer text
        // prints it with format "0".
        bribeCosts = Mathf.RoundToInt(bribeCosts);

        // Overwrites the Inspector value, so a canBribe set there only counts when
        // makeRandom_canBribe is off.
        if (makeRandom_canBribe)
            canBribe = Extensions.GetRandomBoolean();
    }

    // Update is called once per frame
    void Update()
    {
        // Every nested check must pass: the player is not under attack, no conversation is open,
        // StartIt is pending, no bribe was paid and this object's EnemyAI is friendly.
        if (!GameData.playerUnderAttack)
            if (!isConversation)
                if (StartIt && !isbribed)
                    if (GetComponent<EnemyAI>().isFriendly)
                    {
                        // Sound effect 0 on the active camera marks the opening; ExitWindow plays
                        // effect 1 on closing, and the shared isHitCityNPC flag set next is also
                        // reset there.
                        GameData.activeCamera.GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(0);

                        GameData.isHitCityNPC = true;

                        // Clearing StartIt and then setting isConversation makes this block run
                        // once per request.
                        StartIt = false;
                        // The hemp flag is rebuilt each time, stopping at the first hemp plant; an
                        // empty plant list leaves it false.
                        isHempInPlayerBag = false;
                        foreach (Plant plant in GameData.current.activePlayerData.inventory.harvestedPlants)
                            if (plant.plantType == PlantType.hemp) { isHempInPlayerBag = true; break; }

                        ArchivementManager.SetToInvOrSetStep("SpeakOfficer");

                
                        isConversation = true;
                        // The NPC stops object messages and patrolling while the camera switches
                        // to a first-person view; ExitWindow moves the camera back to its follower
                        // position.
                        transform.GetComponent<EnemyAI>().makeObjectMessage = false;

                        GameData.activeCamera.GetComponent<AdvancedCameraMovings>().CamToCityFirstPersonPosition(); 
                        GetComponent<EnemyAI>().patrolSpeed = 0; 
                    }

        // Touch scrolling runs every frame, conversation or not, but only moves the offset while
        // informationOn is set: a drag of 10 pixels with scrollSpeedSrollviews 2 shifts it by 20.
        if (Input.touchCount > 0)
        {
            Touch touch = Input.touches[0];

            if (touch.phase == TouchPhase.Moved)
            {
                if (GameData.informationOn)
                    scrollPositionInformations.y += touch.deltaPosition.y * GameData.current.scrollSpeedSrollviews;
            }
        }

    }
     
    void OnGUI()
    { 
        // All drawing happens only while a conversation is open.
        if (isConversation)
        {
            GUI.skin = myInfoSkin;
            #region infos off 
            // With the help page closed, the NPC's title sits in the right half of the top row;
            // this switch has no default, so only EN and DE draw a title here.
            if (!GameData.informationOn)
            {
                switch (GameData.language)
                {
                    case Language.EN: GUI.Label(new Rect(Screen.width / 2 + GameData.buttonSmall, GameData.paddingSettingsWindow, (Screen.width / 2) - (GameData.buttonSmall), +GameData.buttonSmall + 2 * GameData.paddingSettingsWindow), "Officer " + officersName, GameData.current.style); break;
                    case Language.DE: GUI.Label(new Rect(Screen.width / 2 + GameData.buttonSmall, GameData.paddingSettingsWindow, (Screen.width / 2) - (GameData.buttonSmall), +GameData.buttonSmall + 2 * GameData.paddingSettingsWindow), "Polizist " + officersName, GameData.current.style); break;
                }
            }

            // The help toggle in the bottom-right corner is drawn in both modes and flips
            // GameData.informationOn, the same flag that enables touch scrolling in Update.
            if (GUI.Button(new Rect(Screen.width - GameData.buttonSmall - GameData.paddingSettingsWindow, Screen.height - (GameData.buttonSmall) - GameData.paddingSettingsWindow, GameData.buttonSmall, GameData.buttonSmall), informationButtonOff))
                GameData.informationOn = !GameData.informationOn;
            #endregion infos off
            #region infos on

            if (GameData.informationOn)
            {
                // A green ring drawn 3 pixels right of the toggle marks the help page as open.
                GUI.Label(new Rect(Screen.width - GameData.buttonSmall - GameData.paddingSettingsWindow + 3f, Screen.height - (GameData.buttonSmall) - GameData.paddingSettingsWindow, GameData.buttonSmall, GameData.buttonSmall), GameData.ButtonFrameRound_green);
                // The box fills the screen above the toggle row, inset by paddingSettingsWindow;
                // the layout area inside it is inset once more.
                GUI.Box(new Rect(GameData.paddingSettingsWindow, GameData.paddingSettingsWindow, Screen.width - 2 * GameData.paddingSettingsWindow, Screen.height - (GameData.buttonSmall) - 3 * GameData.paddingSettingsWindow), string.Empty);
                GUILayout.BeginArea(new Rect(2 * GameData.paddingSettingsWindow, 2 * GameData.paddingSettingsWindow, Screen.width - (2 * GameData.paddingSettingsWindow), Screen.height - (GameData.buttonSmall) - (3 * GameData.paddingSettingsWindow)));
                // Assigning the result back keeps GUI scrolling and touch scrolling on one shared
                // offset.
                scrollPositionInformations = GUILayout.BeginScrollView(scrollPositionInformations);

                // Any language other than DE falls through default to the English text.
                switch (GameData.language)
                {
                    case Language.EN:
                    default:
                        GUILayout.BeginHorizontal();
                        GUILayout.Label("Officer " + officersName, GameData.current.styleHeadline);
                        GUILayout.EndHorizontal();
                        GUILayout.Space(GameData.buttonSmall / 4f);
                        GUILayout.BeginHorizontal();
                        GUILayout.Label("You can meet police officers everywhere in Greenow. If you have a lot of grass to sell in your pocket, do not get caught. Some policemen are corrupt. If you are lucky, you escape from your punishment.", GameData.current.styleWhiteLeft);
                        GUILayout.EndHorizontal();
                        GUILayout.Space(GameData.buttonSmall / 2f);
                        GUILayout.BeginHorizontal();
                        GUILayout.BeginVertical();
                        GUILayout.Label(bribeButtonOff, GameData.current.style, GUILayout.Width(GameData.buttonSmall * 2), GUILayout.Height(GameData.buttonSmall * 2));
                        GUILayout.EndVertical();
                        GUILayout.BeginVertical();
                        GUILayout.Label("The police officer looks corruptible. Bribe him and he will not nerve you anymore.", GameData.current.styleWhiteLeft);
                        GUILayout.EndVertical();
                        GUILayout.EndHorizontal();
                        break;
                    case Language.DE:
                        GUILayout.BeginHorizontal();
                        GUILayout.Label("Polizist " + officersName, GameData.current.styleHeadline);
                        GUILayout.EndHorizontal();
                        GUILayout.Space(GameData.buttonSmall / 4f);
                        GUILayout.BeginHorizontal();
                        GUILayout.Label("Du kannst überall in Greenow auf Polizisten treffen. Wenn du gerade viel Grass in der Tasche hast und verkaufen möchtest, lass dich nicht erwischen. Einige Polizisten sind bestechlich. Wenn du Glück hast, entkommst du so deiner Strafe..", GameData.current.styleWhiteLeft);
                        GUILayout.EndHorizontal();
                        GUILayout.Space(GameData.buttonSmall / 2f);
                        GUILayout.BeginHorizontal();
                        GUILayout.BeginVertical();
                        GUILayout.Label(bribeButtonOff, GameData.current.style, GUILayout.Width(GameData.buttonSmall * 2), GUILayout.Height(GameData.buttonSmall * 2));
                        GUILayout.EndVertical();
                        GUILayout.BeginVertical();
                        GUILayout.Label("Der Polizist sieht bestechlich aus. Besteche ihn und er wir dich nicht mehr nerfen.", GameData.current.styleWhiteLeft);
                        GUILayout.EndVertical();
                        GUILayout.EndHorizontal();
                        break;
                }

                // EndScrollView and EndArea close the Begin calls in reverse order; unbalanced
                // GUILayout groups make Unity report a layout error.
                GUILayout.EndScrollView();
                GUILayout.EndArea();

            }

            #endregion infos on
            #region conversation
            else
            {
                // The bribe button sits at the bottom centre and exists only for a bribable NPC
                // that has not been bribed yet; each press toggles the offer.
                if (canBribe)
                    if (!isbribed)
                    {
                        if (GUI.Button(new Rect((Screen.width) / 2 - GameData.buttonSmall, Screen.height - (2 * GameData.buttonSmall) - GameData.paddingSettingsWindow, GameData.buttonSmall * 2, GameData.buttonSmall * 2), bribeButtonOff))                        
                            bribeMenue = !bribeMenue;                        

                        // The green ring marks the bribe offer as toggled on; the offer text
                        // itself still needs canExit false.
                        if (bribeMenue)
                            GUI.Label(new Rect((Screen.width) / 2 - GameData.buttonSmall + 3, Screen.height - (2 * GameData.buttonSmall) - GameData.paddingSettingsWindow, GameData.buttonSmall * 2, GameData.buttonSmall * 2), GameData.ButtonFrameRound_green);
                    }

                // The exit button appears only after a step has set canExit, so the player can't
                // leave before answering.
                if (canExit)
                    if (GUI.Button(new Rect(GameData.paddingSettingsWindow, Screen.height - (2 * GameData.buttonSmall) - GameData.paddingSettingsWindow, GameData.buttonSmall * 2, GameData.buttonSmall * 2), exitButton))                    
                        ExitWindow();                    

                // Panel height is the screen minus the 1.2 buttonSmall title row, the 2
                // buttonSmall button row and four paddings: with height 1000, buttonSmall 100 and
                // padding 10 that is 1000 - 120 - 200 - 40 = 640.
                GUI.Box(new Rect(GameData.paddingSettingsWindow, 2 * GameData.paddingSettingsWindow + 1.2f * GameData.buttonSmall, Screen.width - 2 * GameData.paddingSettingsWindow, Screen.height - 1.2f * GameData.buttonSmall - 2 * GameData.buttonSmall - 4 * GameData.paddingSettingsWindow), string.Empty);
                GUILayout.BeginArea(new Rect(2 * GameData.paddingSettingsWindow, 3 * GameData.paddingSettingsWindow + 1.2f * GameData.buttonSmall, Screen.width - 2 * GameData.paddingSettingsWindow, Screen.height - 1.2f * GameData.buttonSmall - 2 * GameData.buttonSmall - 4 * GameData.paddingSettingsWindow));

                #region conversation1

                // Exactly one step is drawn per frame: the bribe offer first; without
                // foundDopeMenue the bail check, the plant check or the greeting; otherwise the
                // confiscation.
                if (bribeMenue && !canExit)
                {
                    switch (GameData.language)
                    {
                        case Language.EN:
                        default:
                            GUILayout.BeginHorizontal();
                            GUILayout.Label(officersName + " whisper to you", GameData.current.styleHeadline);
                            GUILayout.EndHorizontal();
                            GUILayout.Space(GameData.buttonSmall / 4f);
                            GUILayout.BeginHorizontal();
                            GUILayout.Label("Okay, let's just do it, you give me " + bribeCosts.ToString("0") + " MP and I forget you very quickly.", GameData.current.styleWhiteLeft);
                            GUILayout.EndHorizontal();
                            break;
                        case Language.DE:
                            GUILayout.BeginHorizontal();
                            GUILayout.Label(officersName + " flüstert zu dir", GameData.current.styleHeadline);
                            GUILayout.EndHorizontal();
                            GUILayout.Space(GameData.buttonSmall / 4f);
                            GUILayout.BeginHorizontal();
                            GUILayout.Label("Okay, lass es uns einfach machen, du gibst mir " + bribeCosts.ToString("0") + " MP und ich vergesse dich sehr schnell.", GameData.current.styleWhiteLeft);
                            GUILayout.EndHorizontal();
                            break;
                    }
                    GUILayout.FlexibleSpace();
                    GUILayout.BeginHorizontal();
                    GUILayout.BeginVertical();
                    // buttonDaumenHoch accepts the offer.
                    if (GUILayout.Button(buttonDaumenHoch, GameData.current.style, GUILayout.Height(GameData.buttonSmall * 2), GUILayout.Width(GameData.buttonSmall * 4)))
                    {
                        // With too little money nothing happens and the offer stays open; with
                        // money 50 and bribeCosts 8 the player keeps 42.
                        if (GameData.current.activePlayerData.money >= bribeCosts)
                        {
                            GameData.current.activePlayerData.money -= bribeCosts;
                            // The bonus is skipped when it would pass 100: at 99.995 the sum
                            // 100.005 is over the limit, so polizeiresistenz stays unchanged while
                            // the bribe still goes through.
                            if (GameData.current.activePlayerData.polizeiresistenz + 0.01f <= 100f)
                            {
                                GameData.current.activePlayerData.polizeiresistenz += 0.01f;
                                switch (GameData.language)
                                {
                                    case Language.EN:
                                    default: GameData.messageText = "You get +0.01 police resistance"; break;
                                    case Language.DE: GameData.messageText = "Du bekommst + 0.01 Polizeiresistenz"; break;
                                }
                            }

                            // These flags end the dialogue: the exit button appears, the bribe
                            // button and Update's trigger stay off for this NPC, and any pending
                            // bag check or confiscation is dropped.
                            canExit = true;
                            isbribed = true;
                            bribeMenue = false;
                            foundDopeMenue = false;
                            isHempInPlayerBag = false;

                            ArchivementManager.SetToInvOrSetStep("BribePoliceman");
                        }

                    }
                    GUILayout.Space(GameData.paddingSettingsWindow);
                    GUILayout.EndVertical();
                    GUILayout.FlexibleSpace();
                    GUILayout.BeginVertical();
                    // Declining only closes the offer; on the next frame the dialogue falls back
                    // to the check or greeting steps.
                    if (GUILayout.Button(buttonDaumenRunter, GameData.current.style, GUILayout.Height(GameData.buttonSmall * 2), GUILayout.Width(GameData.buttonSmall * 4)))
                    {
                        bribeMenue = false;                        
                    }
                    GUILayout.EndVertical();
                    GUILayout.EndHorizontal();
                    GUILayout.Space(GameData.buttonSmall / 4f);
                }
                #endregion conversation1
                #region foundDope?
                else if (!foundDopeMenue)
                { 
                    #region differentConversation -2

                    // A player with punishmentLevel above 0 gets the bail check, which takes
                    // priority over the plant check below.
                    if (!canExit && GameData.current.activePlayerData.punishmentLevel > 0)
                        {                            
                            switch (GameData.language)
                            {
                                case Language.EN:
                                default:
                                    GUILayout.BeginHorizontal();
                                    GUILayout.Label("Officer " + officersName + " speaks  to you", GameData.current.styleHeadline);
                                    GUILayout.EndHorizontal();
                                    GUILayout.Space(GameData.buttonSmall / 4f);
                                    GUILayout.BeginHorizontal();
                                    GUILayout.Label("Your criminal record shows me that you are free on bail. Show me the contents of your bags and I let you go.", GameData.current.styleWhiteLeft);
                                    GUILayout.EndHorizontal();
                                    break;
                                case Language.DE:
                                    GUILayout.BeginHorizontal();
                                    GUILayout.Label("Polizist " + officersName + " spricht dich an", GameData.current.styleHeadline);
                                    GUILayout.EndHorizontal();
                                    GUILayout.Space(GameData.buttonSmall / 4f);
                                    GUILayout.BeginHorizontal();
                                    GUILayout.Label("Ihre Vorstrafen zeigen mir, dass Sie auf Kaution frei sind. Zeigen Sie mir bitte den Inhalt Ihrer Taschen und ich lass Sie gehen.", GameData.current.styleWhiteLeft);
                                    GUILayout.EndHorizontal();
                                    break;
                            }
                            
                            GUILayout.FlexibleSpace();

                            GUILayout.BeginHorizontal();
                            if (GUILayout.Button(buttonDaumenHoch, GameData.current.style, GUILayout.Height(GameData.buttonSmall * 2)))
                            {
                                // Here any harvested plant, hemp or not, leads to confiscation;
                                // with an empty list the player may leave.
                                if (GameData.current.activePlayerData.inventory.harvestedPlants.Count > 0)
                                    foundDopeMenue = true;
                                else
                                    canExit = true;
                            }
                            GUILayout.EndHorizontal();
                            GUILayout.Space(GameData.buttonSmall / 4f);
                        }
                        else if (!canExit && GameData.current.activePlayerData.inventory.harvestedPlants.Count > 0)
                            {                                
                                // Reached with no punishment but a non-empty plant list; text and
                                // outcome depend on the hemp flag computed when Update opened the
                                // conversation.
                                switch (GameData.language)
                                {
                                    case Language.EN:
                                    default:
                                        GUILayout.BeginHorizontal();
                                        GUILayout.Label("Officer " + officersName + " speaks  to you", GameData.current.styleHeadline);
                                        GUILayout.EndHorizontal();
                                        GUILayout.Space(GameData.buttonSmall / 4f);
                                        GUILayout.BeginHorizontal();
                                        if (isHempInPlayerBag)
                                            GUILayout.Label("You smell suspiciously like marijuana. Please empty your bags, I will not let you go before.", GameData.current.styleWhiteLeft);
                                        else
                                            GUILayout.Label("Something is wrong with you, I know it. Unfortunately I have to let you go. But I promise you, I will watch you.", GameData.current.styleWhiteLeft);
                                        GUILayout.EndHorizontal();
                                        break;
                                    case Language.DE:
                                        GUILayout.BeginHorizontal();
                                        GUILayout.Label("Polizist " + officersName + " spricht dich an", GameData.current.styleHeadline);
                                        GUILayout.EndHorizontal();
                                        GUILayout.Space(GameData.buttonSmall / 4f);
                                        GUILayout.BeginHorizontal();
                                        if (isHempInPlayerBag)
                                            GUILayout.Label("Sie riechen verdächtig nach Marihuana. Bitte leeren Sie Ihre Taschen, vorher lasse Ich Sie nicht gehen.", GameData.current.styleWhiteLeft);
                                        else
                                            GUILayout.Label("Irgendwas stimmt nicht mit Ihnen, ich weiß es. Leider muss ich Sie gehen lassen. Ich verspreche Ihnen aber, ich werde Sie beobachten.", GameData.current.styleWhiteLeft);
                                        GUILayout.EndHorizontal();
                                        break;
                                }
                                GUILayout.FlexibleSpace();
                                GUILayout.BeginHorizontal();
                                if (GUILayout.Button(buttonDaumenHoch, GameData.current.style, GUILayout.Height(GameData.buttonSmall * 2)))
                                {
                                    // Only hemp leads to confiscation here; other plants let the
                                    // player go.
                                    if (isHempInPlayerBag)
                                        foundDopeMenue = true;
                                    else
                                        canExit = true;
                                }
                                GUILayout.EndHorizontal();
                                GUILayout.Space(GameData.buttonSmall / 4f);
                            }
                    #endregion differentConversation -2
                    #region generial text
                            else
                            {                                
                                // The greeting is the fallback step: shown to a player with no
                                // record and no plants, and after any other step once canExit is
                                // set, because those steps all need canExit false.
                                switch (GameData.language)
                                {
                                    case Language.EN:
                                    default:
                                        GUILayout.BeginHorizontal();
                                        GUILayout.Label("Hello, pay attention to your valuables. The police will protect you around the clock.", GameData.current.styleWhiteLeft);
                                        GUILayout.EndHorizontal();
                                        GUILayout.BeginHorizontal();
                                        // The day-time word comes from the current weather; the DE
                                        // text reads its own field, weatherDayTimeDE.
                                        GUILayout.Label("Have a nice " + GameData.actualWeather.weatherDayTime + " citizen.", GameData.current.styleWhiteLeft);
                                        GUILayout.EndHorizontal();
                                        break;
                                    case Language.DE:
                                        GUILayout.BeginHorizontal();
                                        GUILayout.Label("Hallo, achten Sie auf Ihre Wertsachen. Die Polizei beschützt Sie rund um die Uhr.", GameData.current.styleWhiteLeft);
                                        GUILayout.EndHorizontal();
                                        GUILayout.BeginHorizontal();
                                        GUILayout.Label("Einen schönen " + GameData.actualWeather.weatherDayTimeDE + " Bürger.", GameData.current.styleWhiteLeft);
                                        GUILayout.EndHorizontal();
                                        break;
                                }
                                
                                // With nothing to check, the player only confirms to reveal the
                                // exit button.
                                if (!canExit)
                                {
                                    GUILayout.FlexibleSpace();
                                    GUILayout.BeginHorizontal();
                                    if (GUILayout.Button(buttonDaumenHoch, GameData.current.style, GUILayout.Height(GameData.buttonSmall * 2)))
                                    {
                                        canExit = true;
                                    }
                                    GUILayout.EndHorizontal();
                                }
                                GUILayout.Space(GameData.buttonSmall / 4f);

                            }
                    #endregion generial text
                }
                #endregion foundDope?
                #region geiltText -3
                else if (foundDopeMenue)
                {

                    // Reached only after a bag check set foundDopeMenue; the confirm click applies
                    // the penalty once, since the same click clears the flag.
                    switch (GameData.language)
                    {
                        case Language.EN:
                        default:
                            GUILayout.BeginHorizontal();
                            GUILayout.Label("Officer " + officersName + " yells at you", GameData.current.styleHeadline);
                            GUILayout.EndHorizontal();
                            GUILayout.Space(GameData.buttonSmall / 4f);
                            GUILayout.BeginHorizontal();
                            GUILayout.Label("You know what you did? I have found a significant amount of drugs and will immediately confiscate them. Your penalty level increases by a quarter point.", GameData.current.styleWhiteLeft);
                            GUILayout.EndHorizontal();
                            GUILayout.BeginHorizontal();
                            GUILayout.Label("Your penalty level increases by a quarter point.", GameData.current.styleWhiteLeft);
                            GUILayout.EndHorizontal();
                            break;
                        case Language.DE:
                            GUILayout.BeginHorizontal();
                            GUILayout.Label("Polizist " + officersName + " schreit dich an", GameData.current.styleHeadline);
                            GUILayout.EndHorizontal();
                            GUILayout.Space(GameData.buttonSmall / 4f);
                            GUILayout.BeginHorizontal();
                            GUILayout.Label("Sie wissen was sie getan haben? Ich habe eine nicht unerhebliche Menge Drogen bei Ihnen gefunden und werde diese unverzüglich konfiszieren. Dein Straflevel steigt um einen viertel Punkt.", GameData.current.styleWhiteLeft);
                            GUILayout.EndHorizontal();
                            GUILayout.BeginHorizontal();
                            GUILayout.Label("Dein Straflevel steigt um einen viertel Punkt.", GameData.current.styleWhiteLeft);
                            GUILayout.EndHorizontal();
                            break;
                    }
                    
                    GUILayout.FlexibleSpace();
                    GUILayout.BeginHorizontal();
                    if (GUILayout.Button(buttonDaumenHoch, GameData.current.style, GUILayout.Height(GameData.buttonSmall * 2)))
                    {
                        // A quarter point per confiscation: 0 becomes 0.25, so later conversations
                        // open with the bail check.
                        GameData.current.activePlayerData.punishmentLevel += 0.25f;
                        // Clear removes every harvested plant, not only hemp.
                        GameData.current.activePlayerData.inventory.harvestedPlants.Clear();
                        canExit = true;
                        foundDopeMenue = false;
                        isHempInPlayerBag = false;
                    }
                    GUILayout.EndHorizontal();
                    GUILayout.Space(GameData.buttonSmall / 4f);
                }
                #endregion geiltText -3

                // Closes the area opened for the text panel; every dialogue branch above draws
                // inside it.
                GUILayout.EndArea();
            }
            #endregion conversation
        }
    }

    /// <summary>
    /// Called only by the exit button; it closes the conversation so Update can open a new one,
    /// unless isbribed is set.
    /// </summary>
    private void ExitWindow()
    {            
        // The NPC goes back to normal behaviour with an attack distance of 0.5.
        EnemyAI anAI = transform.GetComponent<EnemyAI>(); 
        anAI.behaviour = AIBehaviour.normal;
        anAI.targetDistanceAttack = 0.5f;
        GameData.isHitCityNPC = false;

        // The camera leaves the first-person view set in Update, and informationOn is cleared so
        // the help page is not still open next time.
        GameData.activeCamera.GetComponent<AdvancedCameraMovings>().CamToCityFollowerPosition(); 
        GameData.informationOn = false;
        isConversation = false;
        // canExit is cleared so the next conversation starts without the exit button.
        canExit = false;

        // Multiplying on the right turns the player's first child 180 degrees about its own up
        // axis.
        GameData.activePlayer.transform.GetChild(0).transform.rotation *= Quaternion.Euler(0, 180, 0);

        GameData.activeCamera.GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(1);
    }
}
