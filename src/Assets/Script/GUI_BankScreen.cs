/*
 * Runs the bank screen, where the player trades money (MP) for harvest points (WP) at a set rate
 * minus a percentage commission, and redeems queued money packages into those two balances. Update
 * recomputes the commission from the amount being offered, moves the scroll views by touch drag,
 * and handles the Cancel button. OnGUI draws whichever view the flags select: the exchange panel
 * with the package list, a confirmation dialog for an exchange or a redemption, the information
 * window, or an update-reward popup. Balances and the package list live on
 * GameData.current.activePlayerData, so every confirmed exchange or redemption writes straight to
 * shared game state. The screen is left by enabling GUI_CityScreen and disabling this component,
 * and OnDisable then clears the dialog and popup flags.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Collections;

/// <summary>
/// Keeps the bank screen's state between frames. In this class, balances change only in OnGUI, when
/// a confirm button is clicked. Update runs before OnGUI in a Unity frame, so the commission that
/// is drawn and charged is the one computed from the amount as it stood at the start of that frame.
/// </summary>
public class GUI_BankScreen : MonoBehaviour
{
    // Skin wich is used
    [Header("Required - GFX")]
    public GUISkin mySkin;
    /// <summary>
    /// OnGUI starts each call with myInfoSkin and returns to it before drawing the balance row;
    /// mySkin is switched in for the exchange confirm button, the package list, any dialog opened
    /// that frame and the update popup.
    /// </summary>
    public GUISkin myInfoSkin;
    /// <summary>
    /// These two icons mark MP and WP amounts in the exchange row and in the top balance row, where
    /// they are drawn as buttons whose clicks are ignored.
    /// </summary>
    public Texture2D moneyIconTexture;
    public Texture2D harvestPointsIconTexture;

    // public texture data
    [Header("Images Bank & Packs")]
    public Texture2D informationButtonOff;
    /// <summary>
    /// Pressing the back button leaves for the city screen, just as Cancel does when no popup or
    /// information window is open.
    /// </summary>
    public Texture2D backButtonIconTextureOff;
    public Texture2D arrowLeftImage;
    public Texture2D arrowRightImage;
    /// <summary>
    /// addImage and subtractImage are repeat buttons that step the offered amount up and down.
    /// </summary>
    public Texture2D addImage;
    public Texture2D subtractImage;
    /// <summary>
    /// changeMoneyImage is the button between the two balances that flips the direction of the
    /// exchange.
    /// </summary>
    public Texture2D changeMoneyImage;
    /// <summary>
    /// buttonDaumenHoch confirms whichever dialog is open and buttonDaumenRunter closes it with no
    /// changes.
    /// </summary>
    public Texture2D buttonDaumenHoch;
    public Texture2D buttonDaumenRunter;

    /// <summary>
    /// The exchange math treats exchangeRate as the number of MP worth one WP: MP to WP divides by
    /// it and WP to MP multiplies by it. With a rate of 2, 100 MP become 50 WP and 10 WP become 20
    /// MP, both before commission. The rate is also the size of one step in MP mode.
    /// </summary>
    [Header("Needed Data for Exchange")]
    public float exchangeRate;
    /// <summary>
    /// bankProvision is a percentage, not a fraction. Update computes bankProvision * currentValue
    /// / 100, so a value of 5 on an offered amount of 200 gives a commission of 10, charged in the
    /// currency being given up.
    /// </summary>
    public float bankProvision;

    /// <summary>
    /// The amount being offered. It is in MP when changeValueBool is true and in WP otherwise. It
    /// goes back to 0 when the direction is flipped and after a confirmed exchange, but not when
    /// the screen is disabled, because Start zeroes it only once.
    /// </summary>
    private float currentValue;
    /// <summary>
    /// True means MP is traded for WP. It starts false, so the first visit shows WP to MP.
    /// </summary>
    private bool changeValueBool;
    /// <summary>
    /// Opens the redemption dialog for moneyBank[theChoice]. While this flag or additionalQuestion
    /// is set, the exchange panel and package list are skipped.
    /// </summary>
    private bool makeTheBankMenue;
    /// <summary>
    /// Opens the confirmation dialog for the current exchange.
    /// </summary>
    private bool additionalQuestion;
    /// <summary>
    /// An index into moneyBank, set by a package's Get button and read only while makeTheBankMenue
    /// is true.
    /// </summary>
    private int theChoice;

    /// <summary>
    /// Throttle for the repeat buttons. GUILayout.RepeatButton returns true on every event while it
    /// is held, so a step sets this flag and WaitCor clears it about 0.1 s later. A held button
    /// therefore steps about ten times a second.
    /// </summary>
    private bool controlbool;
    /// <summary>
    /// Derived value, recomputed each Update from currentValue and bankProvision. Nothing else
    /// writes to it except Start, which zeroes it once.
    /// </summary>
    private float currentCommision;

    /// <summary>
    /// When true, OnGUI draws only the update-reward popup. Nothing in this class sets it to true.
    /// The popup's button, Cancel and OnDisable all clear it.
    /// </summary>
    public bool isUpdate;

    /// <summary>
    /// Each scroll view keeps its own position. OnGUI writes back any scrolling done inside the
    /// view, and Update adds touch drag to the one currently visible.
    /// </summary>
    [Header("current data monitor")]
    private Vector2 scrollPositionMoneyPackChoice = Vector2.zero;
    private Vector2 scrollPositionInformations = Vector2.zero;
    private Vector2 scrollPositionUpdateInformations = Vector2.zero;

    #region waitCor
    /// <summary>
    /// Started by its string name at every step, so renaming it would break the StartCoroutine
    /// calls. It is the only code that clears controlbool.
    /// </summary>
    IEnumerator WaitCor()
    {
        yield return new WaitForSeconds(0.1f);
        controlbool = false;
    }
    #endregion

    #region void OnEnable
    /// <summary>
    /// Records the "EnterBank" achievement step each time the screen opens. It calls the
    /// GUI_RoomScreen position setters whenever the matching GameData flag is set, and OnDisable
    /// repeats them on the way out.
    /// </summary>
    void OnEnable()
    {
        ArchivementManager.SetToInvOrSetStep("EnterBank");

        if (GameData.isMoveObject)
        {
            GetComponent<GUI_RoomScreen>().SetMoveObjectPosition();
        }
        if (GameData.isTurnObject)
        {
            GetComponent<GUI_RoomScreen>().SetTurnObjectPosition();
        }

    }
    #endregion

    #region void OnDisable()
    void OnDisable()
    {
        if (GameData.isMoveObject)
        {
            GetComponent<GUI_RoomScreen>().SetMoveObjectPosition();
        }
        if (GameData.isTurnObject)
        {
            GetComponent<GUI_RoomScreen>().SetTurnObjectPosition();
        }

        // Clearing these means the next visit opens on the main view, with no dialog, information
        // window or popup. currentValue and changeValueBool keep their values.
        makeTheBankMenue = false;
        additionalQuestion = false;
        GameData.informationOn = false;
        isUpdate = false;
    }
    #endregion

    #region void Start()
    /// <summary>
    /// Runs once in the component's lifetime, not on each enable, so later visits start from
    /// whatever amount was left.
    /// </summary>
    void Start()
    {
        currentValue = 0.0f;
        currentCommision = 0.0f;
    }
    #endregion

    #region void Update()
    void Update()
    {
        #region touchPhase Moved Scrollpositions
        // Only the first touch is read. Its drag in the Moved phase, scaled by
        // scrollSpeedSrollviews, is added to one scroll view's y position.
        if (Input.touchCount > 0)
        {
            Touch touch = Input.touches[0];
            if (touch.phase == TouchPhase.Moved)
            {
                // The scroll view is chosen in the same order OnGUI draws: the update popup first,
                // then the information window, then the package list.
                if (isUpdate)
                {
                    scrollPositionUpdateInformations.y += touch.deltaPosition.y * GameData.current.scrollSpeedSrollviews;
                }
                else
                {
                    if (!GameData.informationOn)
                    {
                        scrollPositionMoneyPackChoice.y += touch.deltaPosition.y * GameData.current.scrollSpeedSrollviews;
                    }
                    else
                    {
                        scrollPositionInformations.y += touch.deltaPosition.y * GameData.current.scrollSpeedSrollviews;
                    }
                }
            }
        }
        #endregion

        #region Cancel
        // Cancel backs out one layer at a time: first the popup, then the information window, and
        // only then the screen. The dialog flags are not checked here, so Cancel with a dialog
        // open leaves the screen, and OnDisable then clears that dialog.
        if (Input.GetButtonDown("Cancel"))
        {
            // Play Audio Effect_3
            GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(3);

            if (isUpdate)
            {
                isUpdate = false;
            }
            else if (GameData.informationOn)
            {
                GameData.informationOn = false;
            }
            else
            {
                // The city screen is enabled before this one is disabled.
                // GetComponent<GUI_BankScreen>() is this same component.
                GetComponent<GUI_CityScreen>().enabled = true;
                GetComponent<GUI_BankScreen>().enabled = false;
            }
        }
        #endregion

        // Example: bankProvision 5 and currentValue 107 give 5.35. Because this runs before OnGUI,
        // a step made in OnGUI uses the commission of the amount it started from.
        currentCommision = (bankProvision * currentValue) / 100;
    }
    #endregion

    #region void OnGUI()
    void OnGUI()
    {
        // The skin is reset at the start of each call because later branches switch to mySkin.
        // OnGUI runs more than once per frame, for layout and for repaint, and the GUILayout calls
        // must match on each pass.
        GUI.skin = myInfoSkin;

        // Screen.width and Screen.height are ints, so these divisions round down before the result
        // becomes a float; a width of 1921 gives 384.
        float gui_space_x = Screen.width / 5;
        float gui_space_y = Screen.height / 8;

        // Each half-panel is 45% of the screen width and 55% of its height, so 864 by 594 at
        // 1920x1080.
        float roomWidth = Screen.width * 0.45f;
        float roomHeight = Screen.height * 0.55f;

        #region interfaces negative
        // The update popup replaces everything else. Otherwise the main view is drawn, with the
        // dialogs in place of the exchange panel and package list, and the information window on
        // top when it is on.
        if (isUpdate == false)
        {
            #region bank style
            if (GameData.informationOn == false)
            {
                #region box
                // The main panels are drawn only with no dialog open. When a dialog is open, these
                // panels are skipped and the dialog drawn below takes their place.
                if (makeTheBankMenue == false && additionalQuestion == false)
                {
                    // The background box spans the full width, from under the headline row down to
                    // just above the bottom buttons.
                    GUI.Box(new Rect(GameData.paddingSettingsWindow, Screen.height / 8 + 2 *
                        GameData.paddingSettingsWindow, Screen.width - 2 *
                        GameData.paddingSettingsWindow, Screen.height - GameData.buttonSmall - 4 *
                        GameData.paddingSettingsWindow - Screen.height / 8), string.Empty);

                    GUILayout.BeginArea(new Rect(GameData.buttonSmall + GameData.paddingSettingsWindow,
                        Screen.height / 2 - roomHeight / 2 + GameData.buttonSmall / 2, roomWidth, GameData.buttonSmall * 2.5f));

                    GUILayout.BeginHorizontal();

                    // The balances are laid out in the direction of the trade: MP, toggle, WP when
                    // MP is being given up, and WP, toggle, MP otherwise.
                    if (changeValueBool)
                    {
                        GUILayout.BeginVertical();
                        GUILayout.Label(GUIFunctions.makeMoneyString(GameData.current.activePlayerData.money) + " MP", GameData.current.styleHeadline, GUILayout.Width(
                            roomWidth / 2 - GameData.buttonSmall - 2 * GameData.paddingSettingsWindow), GUILayout.Height
                            (GameData.buttonSmall));
                        GUILayout.EndVertical();

                        GUILayout.BeginVertical(GUILayout.Width(GameData.buttonSmall * 1.5f), GUILayout.Height(GameData.buttonSmall * 1.5f));
                        // Flipping the direction zeroes the amount, because the old value was in
                        // the other currency.
                        if (GUILayout.Button(changeMoneyImage, GUILayout.Width(GameData.buttonSmall * 1.5f), GUILayout.Height
                            (GameData.buttonSmall * 1.5f)))
                        {
                            changeValueBool = !changeValueBool;
                            currentValue = 0.0f;
                        }
                        GUILayout.EndVertical();

                        GUILayout.BeginVertical();
                        GUILayout.Label(GUIFunctions.makeMoneyString(GameData.current.activePlayerData.harvestpoints) + " WP", GameData.current.styleHeadline, GUILayout.Width(
                            roomWidth / 2 - GameData.buttonSmall - 2 * GameData.paddingSettingsWindow),
                            GUILayout.Height(GameData.buttonSmall));
                        GUILayout.EndVertical();
                    }
                    else
                    {
                        GUILayout.BeginVertical(GUILayout.Width(roomWidth / 3), GUILayout.Height(roomHeight / 2 - GameData.paddingSettingsWindow));

                        GUILayout.Label(GUIFunctions.makeMoneyString(GameData.current.activePlayerData.harvestpoints) + " WP", GameData.current.styleHeadline, GUILayout.Width(
                            roomWidth / 2 - GameData.buttonSmall - 2 * GameData.paddingSettingsWindow),
                            GUILayout.Height(GameData.buttonSmall));
                        GUILayout.EndVertical();

                        GUILayout.BeginVertical(GUILayout.Width(GameData.buttonSmall * 1.5f), GUILayout.Height(GameData.buttonSmall * 1.5f));
                        // Same toggle as in the MP layout; both branches flip changeValueBool and
                        // zero currentValue.
                        if (GUILayout.Button(changeMoneyImage, GUILayout.Width(GameData.buttonSmall * 1.5f), GUILayout.Height(GameData.buttonSmall * 1.5f)))
                        {
                            changeValueBool = !changeValueBool;
                            currentValue = 0.0f;
                        }
                        GUILayout.EndVertical();

                        GUILayout.BeginVertical(GUILayout.Width(roomWidth / 3), GUILayout.Height(roomHeight / 2 - GameData.paddingSettingsWindow));

                        GUILayout.Label(GUIFunctions.makeMoneyString(GameData.current.activePlayerData.money) + " MP", GameData.current.styleHeadline, GUILayout.Width(roomWidth / 2 - GameData.buttonSmall - GameData.paddingSettingsWindow), GUILayout.Height(GameData.buttonSmall));
                        GUILayout.EndVertical();
                    }

                    GUILayout.EndHorizontal();
                    GUILayout.EndArea();

                    // The second row holds the subtract button, the offered amount and its icon,
                    // an arrow, the converted amount and its icon, and the add button.
                    GUILayout.BeginArea(new Rect(GameData.buttonSmall / 2 + 3 * GameData.paddingSettingsWindow, Screen.height / 2 - GameData.buttonSmall / 2, (roomWidth) - 2 * GameData.paddingSettingsWindow, (roomHeight / 3) - GameData.paddingSettingsWindow));

                    GUILayout.BeginHorizontal();
                    if (changeValueBool)
                    {
                        GUILayout.BeginVertical();

                        // While controlbool is set, a held button is ignored until WaitCor clears
                        // it.
                        if (GUILayout.RepeatButton(subtractImage, GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall)) && controlbool == false)
                        {
                            // In MP mode, one step down removes exchangeRate plus the current
                            // commission. At rate 2 and 5%, a value of 7 has a commission of 0.35
                            // and steps down to 4.65. A value of 2 would go below zero (2 - 2.1),
                            // so it snaps to 0 and "Min" is shown.
                            if (currentValue - (currentCommision + exchangeRate) >= 0.0f)
                            {
                                currentValue -= exchangeRate + currentCommision;
                            }
                            else
                            {
                                currentValue = 0.0f;

                                GameData.messageText = "Min";
                                GameData.current.isMessage = true;
                            }
                            // The throttle starts in both branches, so a click that hits Min or
                            // Max waits just like a normal step.
                            controlbool = true;
                            StartCoroutine("WaitCor");
                        }
                        GUILayout.EndVertical();

                        GUILayout.BeginVertical();
                        GUILayout.Label(GUIFunctions.makeMoneyString(currentValue), GameData.current.style, GUILayout.Height(GameData.buttonSmall));
                        GUILayout.EndVertical();

                        GUILayout.BeginVertical();
                        GUILayout.Label(moneyIconTexture, GameData.current.style, GUILayout.Width(GameData.buttonSmall / 2), GUILayout.Height(GameData.buttonSmall));
                        GUILayout.EndVertical();

                        GUILayout.BeginVertical();
                        GUILayout.Label(" -> ", GameData.current.style, GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall));
                        GUILayout.EndVertical();

                        GUILayout.BeginVertical();
                        // The preview divides by exchangeRate and leaves out the commission, which
                        // is taken only on confirm. At rate 2, 100 MP shows 50 WP, but only 47.5
                        // is credited at 5%.
                        GUILayout.Label(GUIFunctions.makeMoneyString(currentValue / exchangeRate), GameData.current.style, GUILayout.Height(GameData.buttonSmall));
                        GUILayout.EndVertical();

                        GUILayout.BeginVertical();
                        GUILayout.Label(harvestPointsIconTexture, GameData.current.style, GUILayout.Width(GameData.buttonSmall / 2), GUILayout.Height(GameData.buttonSmall));
                        GUILayout.EndVertical();

                        GUILayout.BeginVertical();
                        if (GUILayout.RepeatButton(addImage, GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall)) && controlbool == false)
                        {
                            // The next step must fit under the MP balance minus the current
                            // commission. If it does not, the value clamps to money - commission
                            // and "Max" is shown. Example: money 100, rate 2, 5%, value 94
                            // (commission 4.7): 94 + 4.7 + 2 = 100.7 > 95.3, so the value becomes
                            // 95.3.
                            if (currentValue + currentCommision + exchangeRate <= (GameData.current.activePlayerData.money - currentCommision))
                            {
                                currentValue += exchangeRate + currentCommision;
                            }
                            else
                            {
                                currentValue = GameData.current.activePlayerData.money - currentCommision;

                                GameData.messageText = "Max";
                                GameData.current.isMessage = true;

                            }
                            controlbool = true;
                            StartCoroutine("WaitCor");
                        }
                        GUILayout.EndVertical();
                    }
                    else
                    {
                        GUILayout.BeginVertical();
                        if (GUILayout.RepeatButton(subtractImage, GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall)) && controlbool == false)
                        {
                            // In WP mode, one step is 1 plus the commission. At 5%, a value of 10
                            // (commission 0.5) steps down to 8.5. A value of 0.8 would go below
                            // zero (0.8 - 0.04 - 1 < 0), so it snaps to 0 with "Min".
                            if (currentValue - currentCommision - 1 >= 0.0f)
                            {
                                currentValue--;
                                currentValue -= currentCommision;
                            }
                            else
                            {
                                currentValue = 0.0f;

                                GameData.messageText = "Min";
                                GameData.current.isMessage = true;

                            }
                            controlbool = true;
                            StartCoroutine("WaitCor");
                        }
                        GUILayout.EndVertical();

                        GUILayout.BeginVertical();
                        GUILayout.Label(GUIFunctions.makeMoneyString(currentValue), GameData.current.style, GUILayout.Height(GameData.buttonSmall));
                        GUILayout.EndVertical();

                        GUILayout.BeginVertical();
                        GUILayout.Label(harvestPointsIconTexture, GameData.current.style, GUILayout.Width(GameData.buttonSmall / 2), GUILayout.Height(GameData.buttonSmall));
                        GUILayout.EndVertical();

                        GUILayout.BeginVertical();
                        GUILayout.Label(" -> ", GameData.current.style, GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall));
                        GUILayout.EndVertical();

                        GUILayout.BeginVertical();
                        // The preview multiplies by exchangeRate and, as in MP mode, leaves out
                        // the commission.
                        GUILayout.Label(GUIFunctions.makeMoneyString(currentValue * exchangeRate), GameData.current.style, GUILayout.Height(GameData.buttonSmall));
                        GUILayout.EndVertical();

                        GUILayout.BeginVertical();
                        GUILayout.Label(moneyIconTexture, GameData.current.style, GUILayout.Width(GameData.buttonSmall / 2), GUILayout.Height(GameData.buttonSmall));
                        GUILayout.EndVertical();

                        GUILayout.BeginVertical();
                        if (GUILayout.RepeatButton(addImage, GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall)) && controlbool == false)
                        {
                            // Same upper limit with a unit step. Example: 20 WP, 10%, value 18
                            // (commission 1.8): 18 + 1.8 + 1 = 20.8 > 18.2, so the value clamps to
                            // 18.2.
                            if (currentValue + currentCommision + 1 <= GameData.current.activePlayerData.harvestpoints - currentCommision)
                            {
                                currentValue++;
                                currentValue += currentCommision;
                            }
                            else
                            {
                                currentValue = GameData.current.activePlayerData.harvestpoints - currentCommision;

                                GameData.messageText = "Max";
                                GameData.current.isMessage = true;
                            }
                            controlbool = true;
                            StartCoroutine("WaitCor");
                        }
                        GUILayout.EndVertical();
                    }

                    GUILayout.EndHorizontal();

                    GUILayout.EndArea();

                    // From here until the balance row, controls use mySkin, including any dialog
                    // opened this frame.
                    GUI.skin = mySkin;

                    string theCommision = string.Empty;
                    // The commission is labelled in the currency being given up and shown with a
                    // minus sign on the confirm button.
                    if (changeValueBool)
                    {
                        theCommision = GUIFunctions.makeMoneyString(currentCommision) + " MP";
                    }
                    else
                    {
                        theCommision = GUIFunctions.makeMoneyString(currentCommision) + " WP";
                    }

                    string changeLanguage = string.Empty;
                    // Only EN and DE have text here; any other language leaves the label empty.
                    switch (GameData.language)
                    {
                        case Language.EN:
                            changeLanguage = "<color=#ffa500ff>Change</color>";
                            break;
                        case Language.DE:
                            changeLanguage = "<color=#ffa500ff>Wechseln</color>";
                            break;
                    }

                    // This button only opens the confirmation dialog. Balances change only when
                    // that dialog is confirmed.
                    if (GUI.Button(new Rect(GameData.buttonSmall / 2 + 3 * GameData.paddingSettingsWindow, Screen.height - GameData.buttonSmall * 2 - roomHeight / 3, roomWidth - 2 * GameData.paddingSettingsWindow, roomHeight / 3), changeLanguage + " / -" + theCommision))
                    {
                        additionalQuestion = true;
                    }

                    // The right-hand box holds the list of money packages waiting to be redeemed.
                    GUI.Box(new Rect(Screen.width / 2 + GameData.paddingSettingsWindow, Screen.height / 2 -
                        roomHeight / 2 + GameData.buttonSmall / 2, roomWidth, roomHeight), string.Empty);

                    GUILayout.BeginArea(new Rect(Screen.width / 2 + 2 * GameData.paddingSettingsWindow,
                        Screen.height / 2 - roomHeight / 2 + GameData.buttonSmall / 2 +
                        GameData.paddingSettingsWindow, roomWidth - 2 * GameData.paddingSettingsWindow,
                        roomHeight));

                    // With no packages, a red "0 packages" label is shown in place of the scroll
                    // view.
                    if (GameData.current.activePlayerData.moneyBank.Count > 0)
                    {
                        // The returned position is stored so that GUI scrolling and the touch
                        // offsets from Update both persist.
                        scrollPositionMoneyPackChoice = GUILayout.BeginScrollView(scrollPositionMoneyPackChoice);

                        for (int i = 0; i < GameData.current.activePlayerData.moneyBank.Count; i++)
                        {
                            GUILayout.BeginHorizontal();

                            GUILayout.BeginVertical();

                            switch (GameData.language)
                            {
                                case Language.EN:
                                    changeLanguage = "<color=#ffa500ff>Get</color>";
                                    break;
                                case Language.DE:
                                    changeLanguage = "<color=#ffa500ff>Bekomme</color>";
                                    break;
                            }

                            // Get records the row index and opens the redemption dialog. From the
                            // next draw on, this list is hidden behind the dialog.
                            if (GUILayout.Button(changeLanguage + " '" + GameData.current.activePlayerData.moneyBank[i].name + "'", GUILayout.Height(roomWidth / 3)))
                            {
                                GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(0);

                                theChoice = i;
                                makeTheBankMenue = true;
                            }

                            GUILayout.EndVertical();
                            GUILayout.EndHorizontal();
                            GUILayout.BeginHorizontal();
                            GUILayout.BeginVertical(GUILayout.Width(roomWidth - GameData.buttonSmall));
                            // Shows what the package adds to each balance, followed by its
                            // description.
                            GUILayout.Label("+" + GUIFunctions.makeMoneyString(GameData.current.activePlayerData.moneyBank[i].mp) + " MP / +" + GUIFunctions.makeMoneyString(GameData.current.activePlayerData.moneyBank[i].wp) + " WP", GameData.current.styleNoDiscount);
                            GUILayout.Label(GameData.current.activePlayerData.moneyBank[i].description);
                            GUILayout.EndVertical();
                            GUILayout.EndHorizontal();

                            GUILayout.Space(GameData.buttonSmall / 2);

                            // The gap is added only between entries, not after the last one.
                            if (i < GameData.current.activePlayerData.moneyBank.Count - 1)
                                GUILayout.Space(Screen.height / 14);
                        }

                        GUILayout.EndScrollView();
                    }
                    else
                    {
                        GUILayout.BeginHorizontal();
                        switch (GameData.language)
                        {
                            case Language.EN:
                                GUILayout.Label("0 Packages available", GameData.current.styleRedCenter);
                                break;
                            case Language.DE:
                                GUILayout.Label("0 Geldpakete verfügbar", GameData.current.styleRedCenter);
                                break;
                        }
                        GUILayout.EndHorizontal();
                    }

                    GUILayout.EndArea();
                }
                #endregion

                // The dialog is centred. Screen.width / 2 divides ints here, so at 1920x1080 the
                // area is 960 by about 308.6 at (480, about 385.7).
                if (makeTheBankMenue)
                {
                    float w = Screen.width / 2;
                    float h = Screen.height / 3.5f;
                    float _x = Screen.width / 2 - w / 2;
                    float _y = Screen.height / 2 - h / 2;

                    Rect viewRect = new Rect(_x, _y, w, h);

                    GUILayout.BeginArea(viewRect);

                    GUILayout.BeginHorizontal();

                    string header = string.Empty;
                    switch (GameData.language)
                    {
                        case Language.EN:
                            // The header reads moneyBank[theChoice], so it relies on the list not
                            // having changed since Get was clicked.
                            header = "Get " + GameData.current.activePlayerData.moneyBank[theChoice].mp.ToString("0.00") + " MP and " + GameData.current.activePlayerData.moneyBank[theChoice].wp.ToString("0.00") + " WP";
                            break;
                        case Language.DE:
                            header = "Bekomme " + GameData.current.activePlayerData.moneyBank[theChoice].mp.ToString("0.00") + " MP und " + GameData.current.activePlayerData.moneyBank[theChoice].wp.ToString("0.00") + " WP";
                            break;
                    }

                    GUILayout.Label(header, GameData.current.style);

                    GUILayout.EndHorizontal();

                    GUILayout.Space(GameData.buttonSmall / 4);

                    GUILayout.BeginHorizontal();

                    GUILayout.BeginVertical();
                    if (GUILayout.Button(buttonDaumenHoch, GUILayout.Height(GameData.buttonSmall * 2)))
                    {
                        // Play Audio Effect_2
                        GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(2);

                        // Both amounts are credited first, and then the package at theChoice is
                        // taken out of moneyBank, so it cannot be redeemed twice.
                        GameData.current.activePlayerData.money += GameData.current.activePlayerData.moneyBank[theChoice].mp;
                        GameData.current.activePlayerData.harvestpoints += GameData.current.activePlayerData.moneyBank[theChoice].wp;
                        GameData.current.activePlayerData.moneyBank.Remove(GameData.current.activePlayerData.moneyBank[theChoice]);

                        // The "RedeemPackages" achievement step is recorded once for each redeemed
                        // package.
                        ArchivementManager.SetToInvOrSetStep("RedeemPackages");

                        switch (GameData.language)
                        {
                            case Language.EN:
                                GameData.messageText = "You have redeemed the package.";
                                break;
                            case Language.DE:
                                GameData.messageText = "Du hast das Geld eingelöst.";
                                break;
                        }

                        GameData.current.isMessage = true;

                        // Closing the dialog shows the list again. theChoice keeps its old index,
                        // but Get sets it anew before it is read again.
                        makeTheBankMenue = false;
                    }
                    GUILayout.EndVertical();

                    GUILayout.BeginVertical();
                    // Declining only closes the dialog; nothing changes.
                    if (GUILayout.Button(buttonDaumenRunter, GUILayout.Height(GameData.buttonSmall * 2)))
                    {
                        // Play Audio Effect_3
                        GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(3);
                        makeTheBankMenue = false;
                    }
                    GUILayout.EndVertical();

                    GUILayout.EndHorizontal();

                    GUILayout.EndArea();
                }

                // The exchange confirmation dialog uses the same centred rectangle. Here 2.0f
                // makes the width division a float division.
                if (additionalQuestion)
                {
                    float w = Screen.width / 2.0f;
                    float h = Screen.height / 3.5f;
                    float _x = Screen.width / 2 - w / 2;
                    float _y = Screen.height / 2 - h / 2;

                    Rect viewRect = new Rect(_x, _y, w, h);

                    GUILayout.BeginArea(viewRect);
                    GUILayout.BeginHorizontal();
                    // The question repeats the preview amounts without the commission. The message
                    // shown after confirming gives the amount actually credited.
                    switch (GameData.language)
                    {
                        case Language.EN:
                            if (changeValueBool)
                            {
                                GUILayout.Label("Are you sure you want change " + GUIFunctions.makeMoneyString(currentValue) + "MP in " + GUIFunctions.makeMoneyString(currentValue / exchangeRate) + "WP ?", GameData.current.stylePurchase);
                            }
                            else
                            {
                                GUILayout.Label("Are you sure you want change " + GUIFunctions.makeMoneyString(currentValue) + "WP in " + GUIFunctions.makeMoneyString(currentValue * exchangeRate) + "MP ?", GameData.current.stylePurchase);
                            }
                            break;
                        case Language.DE:
                            if (changeValueBool)
                            {
                                GUILayout.Label("Willst du " + GUIFunctions.makeMoneyString(currentValue) + "MP in " + GUIFunctions.makeMoneyString(currentValue / exchangeRate) + "WP tauschen?", GameData.current.stylePurchase);

                            }
                            else
                            {
                                GUILayout.Label("Willst du " + GUIFunctions.makeMoneyString(currentValue) + "WP in " + GUIFunctions.makeMoneyString(currentValue * exchangeRate) + "MP tauschen?", GameData.current.stylePurchase);
                            }
                            break;
                    }
                    GUILayout.EndHorizontal();

                    GUILayout.Space(GameData.buttonSmall / 4);

                    GUILayout.BeginHorizontal();

                    GUILayout.BeginVertical();
                    if (GUILayout.Button(buttonDaumenHoch, GUILayout.Height(GameData.buttonSmall * 2)))
                    {
                        // In MP to WP, the full offered MP is deducted and the WP credited is
                        // (value - commission) / rate. With value 100, 5% and rate 2, the
                        // commission is 5, so the player gets +47.5 WP and pays 100 MP.
                        if (changeValueBool)
                        {
                            GameData.current.activePlayerData.harvestpoints += ((currentValue - currentCommision) / exchangeRate);
                            GameData.current.activePlayerData.money -= currentValue;

                            GameData.messageText = "+ " + GUIFunctions.makeMoneyString((currentValue - currentCommision) / exchangeRate) + " WP";
                            GameData.current.isMessage = true;
                        }
                        else
                        {
                            // In WP to MP, with value 10, 10% and rate 2, the commission is 1, so
                            // the player gets +18 MP and pays 10 WP.
                            GameData.current.activePlayerData.money += (currentValue - currentCommision) * exchangeRate;
                            GameData.current.activePlayerData.harvestpoints -= currentValue;

                            GameData.messageText = "+ " + GUIFunctions.makeMoneyString((currentValue - currentCommision) * exchangeRate) + " MP";
                            GameData.current.isMessage = true;
                        }

                        // The "ChangeMoney" achievement step is recorded on every confirmed
                        // exchange, in either direction.
                        ArchivementManager.SetToInvOrSetStep("ChangeMoney");

                        // Play Audio Effect_2
                        GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(2);

                        // Zeroing the amount makes the next Update compute a zero commission.
                        currentValue = 0.0f;
                        additionalQuestion = false;
                    }
                    GUILayout.EndVertical();

                    GUILayout.BeginVertical();
                    if (GUILayout.Button(buttonDaumenRunter, GUILayout.Height(GameData.buttonSmall * 2)))
                    {
                        // Play Audio Effect_3
                        GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(3);
                        additionalQuestion = false;
                    }
                    GUILayout.EndVertical();

                    GUILayout.EndHorizontal();

                    GUILayout.EndArea();
                }

                #region show money & Harvestpoints
                // Switching back to myInfoSkin here keeps the balance row in the same skin
                // whichever branch ran before it.
                GUI.skin = myInfoSkin;
                // With displayMessages on, the balance row is hidden while
                // GameData.current.isMessage is true. With it off, the row is always drawn.
                if (GameData.displayMessages)
                {
                    if (!GameData.current.isMessage)
                    {
                        GUI.Button(new Rect(0, GameData.paddingSettingsWindow, 1.2f *
                            GameData.buttonSmall, 1.2f * GameData.buttonSmall), moneyIconTexture);
                        GUI.Label(new Rect(1.2f * GameData.buttonSmall + GameData.paddingSettingsWindow,
                            GameData.paddingSettingsWindow, gui_space_x - 1.2f * GameData.buttonSmall - 2 *
                            GameData.paddingSettingsWindow, 1.2f * GameData.buttonSmall),
                            GUIFunctions.makeMoneyString(GameData.current.activePlayerData.money) + " MP", GameData.current.style);

                        GUI.Button(new Rect(GameData.paddingSettingsWindow + gui_space_x,
                            GameData.paddingSettingsWindow, 1.2f * GameData.buttonSmall,
                            1.2f * GameData.buttonSmall), harvestPointsIconTexture);
                        GUI.Label(new Rect(2 * GameData.paddingSettingsWindow + gui_space_x + 1.2f *
                            GameData.buttonSmall, GameData.paddingSettingsWindow, gui_space_x -
                            1.2f * GameData.buttonSmall - 2 * GameData.paddingSettingsWindow, 1.2f *
                            GameData.buttonSmall), GUIFunctions.makeMoneyString(GameData.current.activePlayerData.harvestpoints) + " WP", GameData.current.style);
                    }
                }
                else
                {
                    GUI.Button(new Rect(0, GameData.paddingSettingsWindow, 1.2f * GameData.buttonSmall, 1.2f * GameData.buttonSmall), moneyIconTexture);
                    GUI.Label(new Rect(1.2f * GameData.buttonSmall + GameData.paddingSettingsWindow, GameData.paddingSettingsWindow, gui_space_x - 1.2f * GameData.buttonSmall - 2 * GameData.paddingSettingsWindow, 1.2f * GameData.buttonSmall), GUIFunctions.makeMoneyString(GameData.current.activePlayerData.money) + " MP", GameData.current.style);

                    GUI.Button(new Rect(GameData.paddingSettingsWindow + gui_space_x, GameData.paddingSettingsWindow, 1.2f * GameData.buttonSmall, 1.2f * GameData.buttonSmall), harvestPointsIconTexture);
                    GUI.Label(new Rect(2 * GameData.paddingSettingsWindow + gui_space_x + 1.2f * GameData.buttonSmall, GameData.paddingSettingsWindow, gui_space_x - 1.2f * GameData.buttonSmall - 2 * GameData.paddingSettingsWindow, 1.2f * GameData.buttonSmall), GUIFunctions.makeMoneyString(GameData.current.activePlayerData.harvestpoints) + " WP", GameData.current.style);
                }
                #endregion

                #region back button
                // Drawn only while the information window is off; it leaves the screen the same
                // way the last branch of Cancel does.
                if (GUI.Button(new Rect(17 * GameData.buttonSmall - GameData.paddingSettingsWindow, Screen.height - GameData.buttonSmall -
                    GameData.paddingSettingsWindow, GameData.buttonSmall, GameData.buttonSmall),
                    backButtonIconTextureOff))
                {
                    // Play Audio Effect_3
                    GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(3);
                    // The city screen is enabled before this screen is disabled, in the same order
                    // Cancel uses.
                    GetComponent<GUI_CityScreen>().enabled = true;
                    GetComponent<GUI_BankScreen>().enabled = false;
                }
                #endregion
            }
            #endregion

            // While the information window is off, the right-hand headline is always drawn and the
            // left one is hidden while a dialog is open.
            if (GameData.informationOn == false)
            {
                switch (GameData.language)
                {
                    case Language.EN:
                        if (makeTheBankMenue == false && additionalQuestion == false)
                        {
                            GUI.Label(new Rect(GameData.buttonSmall / 2 + 2 * GameData.paddingSettingsWindow, gui_space_y + 2 * GameData.paddingSettingsWindow, roomWidth, GameData.buttonSmall), "Money Exchange", GameData.current.styleHeadline);
                        }

                        GUI.Label(new Rect(Screen.width / 2 + GameData.paddingSettingsWindow, gui_space_y + 2 * GameData.paddingSettingsWindow, roomWidth, GameData.buttonSmall), "Your Payments", GameData.current.styleHeadline);
                        break;
                    case Language.DE:
                        if (makeTheBankMenue == false && additionalQuestion == false)
                        {
                            GUI.Label(new Rect(GameData.buttonSmall / 2 + 2 * GameData.paddingSettingsWindow, gui_space_y + 2 * GameData.paddingSettingsWindow, roomWidth, GameData.buttonSmall), "Geldumtausch", GameData.current.styleHeadline);
                        }

                        GUI.Label(new Rect(Screen.width / 2 + GameData.paddingSettingsWindow, gui_space_y + 2 * GameData.paddingSettingsWindow, roomWidth, GameData.buttonSmall), "Dein Konto", GameData.current.styleHeadline);
                        break;
                }
            }

            // The information button is drawn whenever the popup is not shown, so it also works
            // while a dialog is open.
            if (GUI.Button(new Rect(16 * GameData.buttonSmall - 2 * GameData.paddingSettingsWindow, Screen.height - GameData.buttonSmall -
               GameData.paddingSettingsWindow, GameData.buttonSmall, GameData.buttonSmall),
               informationButtonOff))
            {
                // Play Audio Effect_0
                GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(0);
                // Each click flips the shared GameData.informationOn flag.
                GameData.informationOn = GameData.informationOn == false;
            }

            if (GameData.informationOn)
            {
                // A green frame is drawn over the information button for as long as the window is
                // on.
                GUI.Label(new Rect(16 * GameData.buttonSmall - 2 * GameData.paddingSettingsWindow + 3, Screen.height - GameData.buttonSmall -
                          GameData.paddingSettingsWindow, GameData.buttonSmall, GameData.buttonSmall),
                          GameData.ButtonFrameRound_green);
            }

            // INFORMATION WINDOW IF YOU PRESS THE BUTTON

            if (GameData.informationOn && GetComponent<AdvancedCameraMovings>().cameraSettingsActive == false)
            {
                // The window covers almost the whole screen. It is skipped while
                // AdvancedCameraMovings.cameraSettingsActive is true, but informationOn stays set,
                // so the window appears once that flag clears.
                GUI.Box(new Rect(GameData.paddingSettingsWindow, GameData.paddingSettingsWindow,
                       Screen.width - 2 * GameData.paddingSettingsWindow,
                       Screen.height - GameData.buttonSmall - 3 * GameData.paddingSettingsWindow), string.Empty);

                GUILayout.BeginArea(new Rect(2 * GameData.paddingSettingsWindow, 2 *
                    GameData.paddingSettingsWindow, Screen.width - 2 * GameData.paddingSettingsWindow,
                    Screen.height - GameData.buttonSmall - 3 * GameData.paddingSettingsWindow));

                // This scroll position is saved on its own, so the information text keeps its
                // place between openings.
                scrollPositionInformations = GUILayout.BeginScrollView(scrollPositionInformations, GUILayout.Width(Screen.width - 4 * GameData.paddingSettingsWindow), GUILayout.Height(Screen.height - GameData.buttonSmall - 5 * GameData.paddingSettingsWindow));

                switch (GameData.language)
                {
                    case Language.EN:
                        GUILayout.BeginHorizontal();
                        GUILayout.Label("The Bank", GameData.current.styleHeadline);
                        GUILayout.EndHorizontal();

                        GUILayout.Space(GameData.buttonSmall / 4);

                        GUILayout.BeginHorizontal();
                        // The rate and tax lines carry the current local time from DateTime.Now,
                        // which changes on every repaint, next to the inspector values of
                        // exchangeRate and bankProvision.
                        GUILayout.Label("ExchangeRate " + DateTime.Now.ToString("dd/MM/yy HH:mm:ss") + ": 1MP/" + exchangeRate.ToString("0.00") + "WP", GameData.current.style);
                        GUILayout.EndHorizontal();

                        GUILayout.Space(GameData.buttonSmall / 4);

                        GUILayout.BeginHorizontal();
                        GUILayout.Label("Bank Tax " + DateTime.Now.ToString("dd/MM/yy HH:mm:ss") + ": " + bankProvision.ToString("0.00") + "%", GameData.current.style);
                        GUILayout.EndHorizontal();

                        GUILayout.Space(GameData.buttonSmall / 4);

                        GUILayout.BeginHorizontal();
                        GUILayout.Label("Money Exchange", GameData.current.styleHeadline);
                        GUILayout.EndHorizontal();

                        GUILayout.Space(GameData.buttonSmall / 4);

                        GUILayout.BeginHorizontal();
                        GUILayout.Label("Use the Money Exchange on the left side to change money to an other currency. But beware, the bank wants a small commission to do that.", GameData.current.styleWhiteLeft);
                        GUILayout.EndHorizontal();

                        GUILayout.Space(GameData.buttonSmall / 2);

                        GUILayout.BeginHorizontal();
                        GUILayout.Label("Payments", GameData.current.styleHeadline);
                        GUILayout.EndHorizontal();

                        GUILayout.Space(GameData.buttonSmall / 4);

                        GUILayout.BeginHorizontal();
                        GUILayout.Label("Get money for updates or various other actions within the game. Whenever you get a money package, the bank button lights up on the screen space.", GameData.current.styleWhiteLeft);
                        GUILayout.EndHorizontal();
                        break;
                    case Language.DE:
                        GUILayout.BeginHorizontal();
                        GUILayout.Label("Die Bank", GameData.current.styleHeadline);
                        GUILayout.EndHorizontal();

                        GUILayout.Space(GameData.buttonSmall / 2);

                        GUILayout.BeginHorizontal();
                        GUILayout.Label("Wechselrate " + DateTime.Now.ToString("dd/MM/yy HH:mm:ss") + ": 1MP/" + exchangeRate.ToString("0.00") + "WP", GameData.current.style);
                        GUILayout.EndHorizontal();

                        GUILayout.Space(GameData.buttonSmall / 4);

                        GUILayout.BeginHorizontal();
                        GUILayout.Label("Bankprovision " + DateTime.Now.ToString("dd/MM/yy HH:mm:ss") + ": " + bankProvision.ToString("0.00") + "%", GameData.current.style);
                        GUILayout.EndHorizontal();

                        GUILayout.Space(GameData.buttonSmall / 4);

                        GUILayout.BeginHorizontal();
                        GUILayout.Label("Geldumtausch", GameData.current.styleHeadline);
                        GUILayout.EndHorizontal();

                        GUILayout.Space(GameData.buttonSmall / 4);

                        GUILayout.BeginHorizontal();
                        GUILayout.Label("Hier kannst du die verschiedenen Währungen umtauschen. Aber Vorsicht, es werden jeh nach Geschick Gebühren fällig.", GameData.current.styleWhiteLeft);
                        GUILayout.EndHorizontal();

                        GUILayout.Space(GameData.buttonSmall / 2);

                        GUILayout.BeginHorizontal();
                        GUILayout.Label("Dein Konto", GameData.current.styleHeadline);
                        GUILayout.EndHorizontal();

                        GUILayout.Space(GameData.buttonSmall / 4);

                        GUILayout.BeginHorizontal();
                        GUILayout.Label("Für Updates oder von anderen Spielern kannst du Geldpakete bekommen. In deinem Konto kannst du sie verwalten und in aktives Geld umwandeln.", GameData.current.styleWhiteLeft);
                        GUILayout.EndHorizontal();
                        break;
                }
                // Blank space after the last paragraph, inside the scroll view.
                GUILayout.Space(GameData.buttonSmall);

                GUILayout.EndScrollView();
                GUILayout.EndArea();
            }

            #endregion
        }
        else
        {
            // The update-reward popup is a centred box half the screen wide and half the screen
            // high, drawn with mySkin.
            GUI.skin = mySkin;

            GUI.Box(new Rect(Screen.width / 4, Screen.height / 4, Screen.width / 2, Screen.height / 2), string.Empty);

            GUILayout.BeginArea(new Rect(Screen.width / 4 + GameData.paddingSettingsWindow, Screen.height / 4 + GameData.paddingSettingsWindow,
                Screen.width / 2 - 2 * GameData.paddingSettingsWindow,
                Screen.height / 2 - 2 * GameData.paddingSettingsWindow));

            // The popup has its own scroll position, which Update moves by touch while isUpdate is
            // true.
            scrollPositionUpdateInformations = GUILayout.BeginScrollView(scrollPositionUpdateInformations, GUILayout.Width(Screen.width / 2 - 4 * GameData.paddingSettingsWindow), GUILayout.Height(Screen.height / 2 - 4 * GameData.paddingSettingsWindow));

            GUILayout.BeginHorizontal();
            switch (GameData.language)
            {
                case Language.EN:
                    // Reads the first entry of upDateGiveAwayMoneyPacks on the StartMenue
                    // component of this GameObject. The popup only shows these amounts; nothing
                    // here credits them.
                    GUILayout.Label("You get for this update " + GetComponent<StartMenue>().upDateGiveAwayMoneyPacks[0].mp + " MP and " + GetComponent<StartMenue>().upDateGiveAwayMoneyPacks[0].wp + " WP.");
                    GUILayout.EndHorizontal();
                    GUILayout.BeginHorizontal();
                    if (GUILayout.Button("Ok, Close", GUILayout.Height(GameData.buttonSmall * 2)))
                    {
                        // Closing the popup clears both isUpdate and informationOn, so the main
                        // view returns with the information window shut.
                        isUpdate = false;
                        GameData.informationOn = false;
                    }
                    break;
                case Language.DE:
                    GUILayout.Label("Du bekommst für dieses Update " + GetComponent<StartMenue>().upDateGiveAwayMoneyPacks[0].mp + " MP und " + GetComponent<StartMenue>().upDateGiveAwayMoneyPacks[0].wp + " WP.");
                    GUILayout.EndHorizontal();
                    GUILayout.BeginHorizontal();
                    if (GUILayout.Button("Schließen", GUILayout.Height(GameData.buttonSmall * 2)))
                    {
                        isUpdate = false;
                        GameData.informationOn = false;
                    }
                    break;
            }
            GUILayout.EndHorizontal();
            GUILayout.EndScrollView();

            GUILayout.EndArea();
        }
    }
    #endregion
}
