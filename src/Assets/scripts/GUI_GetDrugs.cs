/*
 * Lets the player try their harvested plants: OnGUI lists each harvested plant with its mass and
 * active-substance share, and a two-click test button. The first click selects a row and opens a
 * description box; a second click on the same row starts the MakeSmoking coroutine. The coroutine
 * turns on a screen effect chosen by plant type and deducts mass. Update animates that effect each
 * frame while makeSmoking is set. When the wait ends the coroutine turns the effect off, records
 * achievement steps and posts a quality message. The list is hidden while the effect runs.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityStandardAssets.ImageEffects;

public class GUI_GetDrugs : MonoBehaviour
{
    [Header("Required - GFX")]
    public GUISkin mySkin;

    [Header("Buttons")]
    public Texture2D TestingButtonTextureOff;
    public Texture2D TestingButtonTextureOn;
    public Texture2D cancelAction;

    [Header("Images")]
    public Texture2D harvestmassImage;
    public Texture2D substanceShareImage;

    [Header("Required - Game Data")]
    Vector2 scrollPositionPlantChoice;

    GameObject goPath;

    public bool makeSmoking = false;

    public int twirlSpeed = 100;

    public int smokingSeconds = 20;

    /// <summary>
    /// Index into harvestedPlants of the selected row. It is shared by OnGUI, Update and the
    /// coroutine, which all read the plant through it.
    /// </summary>
    int theChoice;
    /// <summary>
    /// Smoking description of the selected plant, in the current language. It is filled when a
    /// row's question opens and drawn in the lower box.
    /// </summary>
    string currentDescription = string.Empty;

    public bool isUpdate;

    /// <summary>
    /// True while the selected row waits for a confirming second click. It shows the cancel button
    /// and the description box and switches that row's button to the "on" texture.
    /// </summary>
    bool additionalQuestion;


    private void OnEnable()
    {
        isUpdate = false;
    }

    /// <summary>
    /// Runs one smoking session: it sets up the effect, waits a time scaled by substance share,
    /// then turns the effect off and reports the result. It reads harvestedPlants[theChoice] at
    /// each step, so theChoice must keep pointing at the same plant until it finishes.
    /// </summary>
    IEnumerator MakeSmoking(float seconds)
    {

        // The guard keeps a second start during a running session from turning the effect on again
        // and deducting mass again.
        if (!makeSmoking)
        {
            // The effect starts from a neutral value here, with spread 0, angle 0 or resolution 0.
            // Update then drives it while makeSmoking is true. Plant types other than these three
            // get no effect.
            switch (GameData.current.activePlayerData.inventory.harvestedPlants[theChoice].plantType)
            {
                case PlantType.hemp:
                    GetComponent<Blur>().blurSpread = 0f;
                    GetComponent<Blur>().enabled = true;
                    break;
                case PlantType.mushroom:
                    GetComponent<Twirl>().angle = 0f;
                    GetComponent<Twirl>().enabled = true;
                    break;
                case PlantType.poppy:
                    GetComponent<ScreenPixelization>().resolution = 0;
                    GetComponent<ScreenPixelization>().enabled = true;
                    break;
            }

            makeSmoking = true;

            // The cost is taken from plantHarvestMass, the same field the row shows as
            // plantHarvestMass / 100 * maxHarvestMass grams.
            GameData.current.activePlayerData.inventory.harvestedPlants[theChoice].plantHarvestMass -= 0.02f;
        }

        //determine substance effect
        float percent = (GameData.current.activePlayerData.inventory.harvestedPlants[theChoice].plantActiveSubstanceShare / 100f);
        // A share below 10 % is raised to 0.1, so a session always lasts at least a tenth of
        // smokingSeconds. For example, with smokingSeconds 20, a share of 40 gives 0.4 and an 8 s
        // wait, and a share of 5 gives 2 s.
        if (percent < 0.1f)
        {
            percent = 0.1f;
        }

        yield return new WaitForSeconds(seconds * (percent));

        // Each effect is reset and disabled so the camera returns to normal once the wait ends.
        switch (GameData.current.activePlayerData.inventory.harvestedPlants[theChoice].plantType)
        {
            case PlantType.hemp:
                GetComponent<Blur>().blurSpread = 0f;
                GetComponent<Blur>().enabled = false;
                break;
            case PlantType.mushroom:
                GetComponent<Twirl>().angle = 0f;
                GetComponent<Twirl>().enabled = false;
                break;
            case PlantType.poppy:
                GetComponent<ScreenPixelization>().resolution = 0;
                GetComponent<ScreenPixelization>().enabled = false;
                break;
        }

        // The general step is recorded on every session, then one more step that depends on the
        // plant type.
        ArchivementManager.SetToInvOrSetStep("TestDrugs");

        switch (GameData.current.activePlayerData.inventory.harvestedPlants[theChoice].plantType)
        {
            case PlantType.hemp:
                ArchivementManager.SetToInvOrSetStep("SmokeDope");
                break;
            case PlantType.mushroom:
                ArchivementManager.SetToInvOrSetStep("SmokeMushrooms");
                break;
            case PlantType.poppy:
                ArchivementManager.SetToInvOrSetStep("SmokeOpium");
                break;
        }

        string additionalSmokeStr = string.Empty;

        // The clamped percent picks the quality text: below 0.25 poor, 0.25 to under 0.5 could be
        // better, 0.5 to under 0.75 good, and above that super. A share of 60 gives 0.6, which is
        // "good quality". A language other than EN or DE leaves the message empty.
        if (percent < 0.25f)
        {
            switch (GameData.language)
            {
                case Language.EN:
                    additionalSmokeStr = "You notice the poor quality.";
                    break;
                case Language.DE:
                    additionalSmokeStr = "Dir fällt die schlechte Qualität auf.";
                    break;
            }
        }
        else if (percent >= 0.25f && percent < 0.5f)
        {
            switch (GameData.language)
            {
                case Language.EN:
                    additionalSmokeStr = "The quality could be better.";
                    break;
                case Language.DE:
                    additionalSmokeStr = "Die Qualität könnte besser sein.";
                    break;
            }
        }
        else if (percent >= 0.5f && percent < 0.75f)
        {
            switch (GameData.language)
            {
                case Language.EN:
                    additionalSmokeStr = "You feel very relaxed, good quality.";
                    break;
                case Language.DE:
                    additionalSmokeStr = "Du fühlst dich sehr entspannt, gute Qualität.";
                    break;
            }
        }
        else
        {
            switch (GameData.language)
            {
                case Language.EN:
                    additionalSmokeStr = "Wow super quality.";
                    break;
                case Language.DE:
                    additionalSmokeStr = "Wow super Qualität.";
                    break;
            }
        }

        // The text goes into the shared GameData message fields. Setting isMessage is what asks
        // for it to be shown.
        GameData.messageText = additionalSmokeStr;
        GameData.current.isMessage = true;

        // Clearing the flag stops Update driving the effect and lets OnGUI draw the list again.
        makeSmoking = false;


        yield return null;
    }

    /// <summary>
    /// Looks up a child named "Plant" under the active player, or creates one and parents it there.
    /// The result is kept in goPath.
    /// </summary>
    void Start()
    {
        if (!GameData.activePlayer.transform.Find("Plant"))
        {
            goPath = new GameObject();
            goPath.name = "Plant";
            goPath.transform.parent = GameData.activePlayer.transform;
        }
        else
        {
            goPath = (GameObject)GameData.activePlayer.transform.Find("Plant").gameObject;
        }
    }

    void Update()
    {
        // The effect is fed every frame while a session runs. Blur and pixelization are held at
        // fixed values, and the twirl angle grows.
        if (makeSmoking)
        {
            switch (GameData.current.activePlayerData.inventory.harvestedPlants[theChoice].plantType)
            {
                case PlantType.hemp:
                    GetComponent<Blur>().blurSpread = 0.6f;
                    break;
                case PlantType.mushroom:
                    float tmpAngle = GetComponent<Twirl>().angle;

                    // The angle rises by deltaTime * twirlSpeed and jumps back to 0 once it
                    // reaches 360. At twirlSpeed 100 that is one full turn in about 3.6 s.
                    if (tmpAngle < 360)
                    {
                        tmpAngle += Time.deltaTime * twirlSpeed;
                    }
                    else
                    {
                        tmpAngle = 0;
                    }
                    GetComponent<Twirl>().angle = tmpAngle;
                    break;
                case PlantType.poppy:
                    GetComponent<ScreenPixelization>().resolution = 8;
                    break;
            }
        }

        //Scroll with touch
        if (Input.touchCount > 0)
        {
            // Only the first touch scrolls the list. Its vertical drag is scaled by the shared
            // scroll speed and added to the scroll position that OnGUI reads.
            Touch touch = Input.touches[0];
            switch (touch.phase)
            {
                case TouchPhase.Moved:
                    scrollPositionPlantChoice.y += touch.deltaPosition.y * GameData.current.scrollSpeedSrollviews;
                    break;
            }
        }

        //Cancel Button
        if (Input.GetButtonDown("Cancel"))
        {
            // Cancel disables this component, which hides the window. A session that is already
            // running keeps going, because its coroutine and Update effect depend on makeSmoking.
            GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(Script_AudioEffectManager.AudioEffect.Cancel);
            GetComponent<GUI_GetDrugs>().enabled = false;
        }
    }

    void OnGUI()
    {
        // Nothing is drawn while a session runs, so no new selection can be made until makeSmoking
        // is cleared.
        if (!makeSmoking)
        {
            GUI.skin = mySkin;

            GUI.depth = 0;

            //set width and height
            float myWidth = Screen.width / 1.9f + 2 * GameData.buttonSmall;
            float myHeight = Screen.height / 2;

            float myPosX = Screen.width / 4 - GameData.buttonSmall;
            float myPosY = 2.0f * GameData.paddingSettingsWindow + GameData.buttonSmall * 1.2f;

            // Settings
            GUI.Box(new Rect(myPosX, myPosY, myWidth, myHeight), string.Empty);

            // The layout area and the scroll view are inset by paddingSettingsWindow on every side
            // of the drawn box.
            GUILayout.BeginArea(new Rect(myPosX + GameData.paddingSettingsWindow, myPosY + GameData.paddingSettingsWindow, myWidth - 2 * GameData.paddingSettingsWindow, myHeight - 2 * GameData.paddingSettingsWindow));

            scrollPositionPlantChoice = GUILayout.BeginScrollView(scrollPositionPlantChoice,
                                        GUILayout.Width(myWidth - 2 * GameData.paddingSettingsWindow),
                                        GUILayout.Height(myHeight - 2 * GameData.paddingSettingsWindow));

            for (int i = 0; i < GameData.current.activePlayerData.inventory.harvestedPlants.Count; i++)
            {
                GameObject tmpGO = null;

                // The plant's prefab is found by matching plantName, first in the shop list and
                // then in the sellable objects. A match is expected, because the row image and the
                // description are read from it directly.
                foreach (GameObject plantObj in GetComponent<GUI_PlantChoice_Shop>().plantList)
                {
                    if (GameData.current.activePlayerData.inventory.harvestedPlants[i].plantName == plantObj.GetComponent<Script_Plant>().plant.plantName)
                    {
                        tmpGO = plantObj;
                        break;
                    }
                }

                if (tmpGO == null)
                {
                    foreach (GameObject plantObj in GetComponent<GUI_PlantChoice_Selling>().collectableWeedObjects)
                    {
                        if (GameData.current.activePlayerData.inventory.harvestedPlants[i].plantName == plantObj.GetComponent<Script_Plant>().plant.plantName)
                        {
                            tmpGO = plantObj;
                            break;
                        }
                    }
                }

                GUILayout.Space(GameData.buttonSmall / 4);
                GUILayout.BeginHorizontal();

                GUILayout.BeginVertical();
                GUILayout.Label(tmpGO.GetComponent<Script_Plant>().plantImage, GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall));
                GUILayout.EndVertical();

                GUILayout.BeginVertical();
                GUILayout.Label(" " + GameData.current.activePlayerData.inventory.harvestedPlants[i].plantName, GameData.current.styleWhiteLeftSmall, GUILayout.Height(GameData.buttonSmall));
                GUILayout.EndVertical();

                GUILayout.Space(GameData.buttonSmall / 2);

                GUILayout.BeginVertical();
                GUILayout.Label(harvestmassImage, GameData.current.style, GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall));
                GUILayout.EndVertical();

                GUILayout.BeginVertical();
                // The stored mass is a percentage of maxHarvestMass, shown in grams. For example,
                // 50 with a max of 2 shows "1.00 g". The substance line below is scaled the same
                // way against maxSubstanceShare.
                GUILayout.Label(" " + (GameData.current.activePlayerData.inventory.harvestedPlants[i].plantHarvestMass / 100f * GameData.current.activePlayerData.inventory.harvestedPlants[i].maxHarvestMass).ToString("0.00") + " g", GameData.current.styleWhiteLeftSmall, GUILayout.Height(GameData.buttonSmall));
                GUILayout.EndVertical();

                GUILayout.Space(GameData.buttonSmall / 2);

                GUILayout.BeginVertical();
                GUILayout.Label(substanceShareImage, GameData.current.style, GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall));
                GUILayout.EndVertical();

                GUILayout.BeginVertical();
                GUILayout.Label(" " + (GameData.current.activePlayerData.inventory.harvestedPlants[i].plantActiveSubstanceShare / 100f * GameData.current.activePlayerData.inventory.harvestedPlants[i].maxSubstanceShare).ToString("0.00") + " ng/g", GameData.current.styleWhiteLeftSmall, GUILayout.Height(GameData.buttonSmall));
                GUILayout.EndVertical();

                GUILayout.FlexibleSpace();


                // Additional Question for Smoking
                if (additionalQuestion)
                {
                    // Only the selected row gets the cancel button and the amount label.
                    // Cancelling closes the question without starting a session.
                    if (i == theChoice)
                    {
                        if (GUILayout.Button(cancelAction, GameData.current.styleWhiteLeftSmall, GUILayout.Width(GameData.buttonSmall / 2), GUILayout.Height(GameData.buttonSmall / 2)))
                        {
                            GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(Script_AudioEffectManager.AudioEffect.Buttonclick);
                            additionalQuestion = false;
                        }
                        GUILayout.Space(GameData.buttonSmall / 4);

                        GUILayout.BeginVertical();
                        GUILayout.Label("Smoke 0.2g", GameData.current.styleWhiteLeftSmall, GUILayout.Height(GameData.buttonSmall));
                        GUILayout.EndVertical();

                        GUILayout.Space(GameData.buttonSmall / 4);
                    }
                }

                // BUTTONS
                GUILayout.BeginVertical();

                Texture2D buttonTexture = TestingButtonTextureOff;
                // The "on" texture marks the selected row while its question is open or its
                // session runs.
                if ((makeSmoking || additionalQuestion) && i == theChoice)
                {
                    buttonTexture = TestingButtonTextureOn;
                }

                if (GUILayout.Button(buttonTexture, GameData.current.styleWhiteLeftSmall, GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall)))
                {
                    // Clicking another row while a question is open first clears the flag. The
                    // toggle below then opens it again, so the question moves to the new row
                    // instead of confirming.
                    if (additionalQuestion && i != theChoice)
                    {
                        additionalQuestion = false;
                    }

                    GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(Script_AudioEffectManager.AudioEffect.Buttonclick);
                    theChoice = i;
                    // The toggle makes clicks alternate. The first click on a row opens the
                    // question, and a second click on the same row closes it and goes on to try to
                    // smoke.
                    additionalQuestion = !additionalQuestion;

                    if (!additionalQuestion)
                    {
                        // A session starts only when at least 0.02 of mass remains, which is the
                        // amount the coroutine deducts. Otherwise a localized message is posted
                        // through the shared message fields.
                        if (GameData.current.activePlayerData.inventory.harvestedPlants[theChoice].plantHarvestMass >= 0.02f)
                        {
                            StartCoroutine(MakeSmoking(smokingSeconds));
                        }
                        else
                        {
                            switch (GameData.language)
                            {
                                case Language.EN:
                                    GameData.messageText = "You need at least 0.02g Weed to feel something!";
                                    break;
                                case Language.DE:
                                    GameData.messageText = "Du brauchst mindestens 0.02g Weed um etwas zu merken!";
                                    break;
                            }

                            GameData.current.isMessage = true;
                        }
                    }
                    else
                    {
                        // Opening the question loads that plant's description. Any language other
                        // than DE falls to the English text.
                        switch (GameData.language)
                        {
                            case Language.EN:
                            default:
                                currentDescription = tmpGO.GetComponent<Script_Plant>().plantSmokingDescription;
                                break;
                            case Language.DE:
                                currentDescription = tmpGO.GetComponent<Script_Plant>().plantSmokingDescriptionDE;
                                break;
                        }
                    }
                }

                GUILayout.EndVertical();

                GUILayout.EndHorizontal();

                GUILayout.Space(GameData.buttonSmall / 4);
            }

            GUILayout.EndScrollView();
            GUILayout.EndArea();

            // description textarea
            if (additionalQuestion)
            {
                // Settings
                GUI.Box(new Rect(myPosX, myPosY + myHeight + GameData.paddingSettingsWindow, myWidth, myHeight / 2), string.Empty);

                GUILayout.BeginArea(new Rect(myPosX + GameData.paddingSettingsWindow, myPosY + myHeight + 2 * GameData.paddingSettingsWindow, myWidth - 2 * GameData.paddingSettingsWindow, myHeight / 2 - 2 * GameData.paddingSettingsWindow));

                GUILayout.Label(currentDescription, GameData.current.styleWhiteLeft);
                GUILayout.EndArea();
            }
        }
    }
}
