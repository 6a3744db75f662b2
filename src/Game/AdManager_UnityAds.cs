/*
 * Turns watched Unity Ads videos into a 30-step plant time bonus with a cooldown, and also routes
 * ad results for the GUI_GameScreen component. A click on the OnGUI button passes through
 * showVideoAd and ShowVideo to showRewardedVideo, whose result reaches AdHandlerResultNormalAds. A
 * finished video with isShowingAd set and GUI_GameScreen inactive calls MakeTheAdsBreakMinutes,
 * which ages or dries plants and sets AdsBreakTimer and isAdsBreakTime. Update counts that timer
 * down, and OnGUI ignores the button until it runs out. With GameData.current.noAdsScreen set, the
 * step is applied at once without a video.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.Advertisements;
using UnityEngine.Purchasing;
using System;

/// <summary>
/// Reads and writes shared game state through GameData and looks up sibling components with
/// GetComponent at each use. GUI_RealEstate, GUI_Start, GameGUI, GUI_ApartmentScreen,
/// GUI_CityScreen, AdvancedCameraMovings, Script_AudioEffectManager and GUI_GameScreen must
/// therefore sit on the same GameObject wherever they are reached; a missing one makes GetComponent
/// return null and the member access that follows throw.
/// </summary>
public class AdManager_UnityAds : MonoBehaviour
{
    [Header("Required - Graphics")]
    public GUISkin mySkin;

    [Header("Ad-Settings")]
    public int AdsBeforeViewing = 4;
    /// <summary>
    /// Placement passed to Advertisement.IsReady and Advertisement.Show in showRewardedVideo. An
    /// empty value is replaced by null there after the readiness check, and the null stays in the
    /// field.
    /// </summary>
    public string zoneId = "rewardedVideo";
    /// <summary>
    /// Game identifier handed to Advertisement.Initialize in Start; being private and not
    /// serialized, it does not appear in the Inspector.
    /// </summary>
    private string gameId = "YOUR_UNITY_ADS_GAME_ID";

    [Header("Ad-Break Required")]
    public Texture2D AdsTimeBreak;
    /// <summary>
    /// Cooldown in seconds. MakeTheAdsBreakMinutes sets it from the step number, Update subtracts
    /// frame time while isAdsBreakTime is true, and the information panel shows it as the remaining
    /// wait. Start and the end of each countdown put it back to AdsBreakTimerTime.
    /// </summary>
    public float AdsBreakTimer;
    /// <summary>
    /// Base seconds per step: stage 1 waits this times the step number, stages 2 and 3 this times
    /// half or a third of the step (integer division). It is also the value the timer returns to.
    /// Default 60.
    /// </summary>
    public int AdsBreakTimerTime = 60;
    /// <summary>
    /// Minutes of plant time per step: each step advances plants by this times AdsBreakNumber, e.g.
    /// 20 at step 3 gives 60 minutes. The panel shows it in its introduction and in the next-bonus
    /// line.
    /// </summary>
    public int AdsBreakTimerMinutesLess = 20;
    /// <summary>
    /// Step counter from 0 to 30. MakeTheAdsBreakMinutes raises it before use: steps 1 to 10 are
    /// stage 1 (current room), 11 to 20 stage 2 (current apartment), 21 to 30 stage 3 (all
    /// apartments), and after step 30 it returns to 0. Zero makes the panel show its introduction.
    /// </summary>
    public int AdsBreakNumber;
    /// <summary>
    /// Image of the small button that opens and closes the information panel.
    /// </summary>
    public Texture2D informationButtonOff;
    private Texture2D toggleTex;

    [Header("Watchman")]
    public bool isAdsBreakTime;
    /// <summary>
    /// Whether the scrollable information panel is open; toggled by the information button, and
    /// while true, touch drags in Update scroll the panel.
    /// </summary>
    public bool breakTimeInformations;
    /// <summary>
    /// Marks an ad requested through showVideoAd for the plant bonus. The result handler grants the
    /// step only when it is true outside GUI_GameScreen and clears it after Finished, Skipped or
    /// Failed there. Calls that show an ad directly, such as CountAds, leave it as it is.
    /// </summary>
    public bool isShowingAd;

    //AdsBreak-Informations
    private Vector2 scrollPositionBreakTimeInformations;

    /// <summary>
    /// Forced to false in Start, so a value set in the Inspector does not reach the Advertisement
    /// API.
    /// </summary>
    public bool debugModeOn;

    /// <summary>
    /// Unity calls this once before the first Update. It fills the cooldown with its base value,
    /// switches ad debug output off and initializes the Advertisement SDK on supported platforms;
    /// showRewardedVideo later shows nothing unless Advertisement.IsReady reports the placement
    /// ready.
    /// </summary>
    private void Start()
    {
        AdsBreakTimer = AdsBreakTimerTime;

        //set debug mode
        debugModeOn = false;
        // The same false flag is passed to Initialize below as its second argument.
        Advertisement.debugMode = debugModeOn;

        //Unity-Ads
        if (Advertisement.isSupported)
        {
            // Skipped on platforms where Advertisement.isSupported is false, leaving the SDK
            // uninitialized there.
            Advertisement.Initialize(gameId, debugModeOn);
        }

    }

    //Count Ads
    public void CountAds()
    {
        // Counts calls and shows an ad on the call after AdsBeforeViewing calls. The counter lives
        // in static GameData, so every caller shares one cycle.
        if (GameData.AdsCounter < AdsBeforeViewing)
        {
            GameData.AdsCounter += 1;
        }
        else
        {
            // Players flagged with noAdsScreen see no ad, but the counter still resets, so the
            // cycle keeps its length.
            if (!GameData.current.noAdsScreen)
            {
                // Plays through showRewardedVideo without setting isShowingAd, so a finished video
                // from here grants no plant step outside GUI_GameScreen.
                showRewardedVideo();
            }
            GameData.AdsCounter = 0;
        }
    }


    /// <summary>
    /// Applies one ad-break step. It raises AdsBreakNumber, picks the scope from the new value,
    /// sets the cooldown, moves each plant in scope forward by AdsBreakTimerMinutesLess *
    /// AdsBreakNumber minutes, writes a message to GameData.messageText and starts the cooldown.
    /// Called after a finished ad in AdHandlerResultNormalAds, or directly for noAdsScreen players
    /// in showVideoAd and ShowVideo. A counter outside 1 to 30 after the increment matches no
    /// stage, so then only isAdsBreakTime changes.
    /// </summary>
    public void MakeTheAdsBreakMinutes()
    {
        // Incremented first, so the first call works with step 1; a counter that reached 30 was
        // set back to 0 at the end of the previous call.
        AdsBreakNumber += 1;
        // Comma-separated roomspace indices collected only in stage 1: plants that grew, plants
        // that finished growing, plants that dried further and plants that finished drying. The
        // message builder after the loop reads them.
        string minusGrow = string.Empty;
        string plusGrow = string.Empty;
        string minusDry = string.Empty;
        string plusDry = string.Empty;
        // Index into the current room's roomspace list, used for the numbers in the stage 1
        // message; positions start at 0.
        int counter = 0;

        // Stage 1 touches only the room selected by GameData.current.actualApartmentNumber and
        // actualRoomNumber.
        if (AdsBreakNumber > 0 && AdsBreakNumber <= 10)
        {
            // Cooldown grows with the step: with AdsBreakTimerTime 60, step 3 waits 180 seconds
            // and step 10 waits 600.
            AdsBreakTimer = AdsBreakTimerTime * AdsBreakNumber;

            foreach (RoomSpace roomSpace in GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace)
            {
                // An entry counts as a plant when its object type is plant or it holds a plant;
                // the body then reads roomSpace.plant directly.
                if (roomSpace.roomSpaceObject == RoomSpaceObject.plant || roomSpace.plant != null)
                {

                    //Add Time 
                    int addGrowingOfTimeSpan = AdsBreakTimerMinutesLess * AdsBreakNumber;

                    // Format for each date string written back here: day/month/two-digit year and
                    // 24-hour time. In .NET custom formats, '/' and ':' stand for the current
                    // culture's date and time separators.
                    string dateTimeStringFormatDefine = "dd/MM/yy HH:mm:ss";

                    // Plants not harvested and below 100% growth take the growing path; all
                    // others, harvested or at 100% growth, take the drying path.
                    if (roomSpace.plant.plantStage != PlantStage.harvested && roomSpace.plant.plantGrowth < 100)
                    {
                        //Plant grow
                        if (PlantTimeFormatManager.TimeStringToTimeSpan(roomSpace.plant.plantRemainingTime) > TimeSpan.FromMinutes(addGrowingOfTimeSpan))
                        {
                            // Partial growth, when the remaining time exceeds the bonus, e.g. 90
                            // minutes left and a 60-minute bonus. Growth and harvest mass rise by
                            // PlantManager's amounts for the 60 minutes, and the time fields below
                            // shift by the same span.
                            roomSpace.plant.plantGrowth = roomSpace.plant.plantGrowth + PlantManager.GetGrowthOfDefinedTimeSpan(roomSpace.plant, TimeSpan.FromMinutes(addGrowingOfTimeSpan));
                            roomSpace.plant.plantHarvestMass = roomSpace.plant.plantHarvestMass + PlantManager.GetHarvestMassOfDefinedTimeSpan(roomSpace.plant, TimeSpan.FromMinutes(addGrowingOfTimeSpan));
                            // Time fields move together: total and remaining time shrink by the
                            // bonus, elapsed growth time grows by it, and the end and dry-to dates
                            // come earlier. In the 90/60 example the remaining time becomes
                            // 00:30:00 in TimeSpan's default text form.
                            roomSpace.plant.allGrowthTimeAndDate = (PlantTimeFormatManager.TimeStringToTimeSpan(roomSpace.plant.allGrowthTimeAndDate)).Subtract(TimeSpan.FromMinutes(addGrowingOfTimeSpan)).ToString();
                            roomSpace.plant.endGrowthTimeAndDate = ((PlantTimeFormatManager.DateStringToDateTime(roomSpace.plant.endGrowthTimeAndDate)).Subtract(TimeSpan.FromMinutes(addGrowingOfTimeSpan))).ToString(dateTimeStringFormatDefine);
                            roomSpace.plant.plantRemainingTime = PlantTimeFormatManager.TimeStringToTimeSpan(roomSpace.plant.plantRemainingTime).Subtract(TimeSpan.FromMinutes(addGrowingOfTimeSpan)).ToString();
                            roomSpace.plant.plantGrowthTime = PlantTimeFormatManager.TimeStringToTimeSpan(roomSpace.plant.plantGrowthTime).Add(TimeSpan.FromMinutes(addGrowingOfTimeSpan)).ToString();
                            roomSpace.plant.plantDryToDate = ((PlantTimeFormatManager.DateStringToDateTime(roomSpace.plant.plantDryToDate)).Subtract(TimeSpan.FromMinutes(addGrowingOfTimeSpan))).ToString(dateTimeStringFormatDefine);

                            //Grow
                            if (minusGrow == string.Empty)
                            {
                                // First index is written bare and later ones after a comma, giving
                                // lists like 0,3,5.
                                minusGrow = minusGrow + counter.ToString();
                            }
                            else
                            {
                                minusGrow = minusGrow + "," + counter.ToString();
                            }
                        }
                        else
                        {
                            // Remaining time at or below the bonus finishes the plant at once.
                            // Harvest mass still gets the full-span amount but is capped at 100.
                            roomSpace.plant.plantHarvestMass = roomSpace.plant.plantHarvestMass + PlantManager.GetHarvestMassOfDefinedTimeSpan(roomSpace.plant, TimeSpan.FromMinutes(addGrowingOfTimeSpan));
                            if (roomSpace.plant.plantHarvestMass > 100)
                            {
                                roomSpace.plant.plantHarvestMass = 100;
                            }

                            // Counters are zeroed as TimeSpan strings (00:00:00) and growth is
                            // pinned at 100, so the next step sends this plant down the drying
                            // path.
                            roomSpace.plant.allGrowthTimeAndDate = TimeSpan.Zero.ToString();
                            roomSpace.plant.plantGrowthTime = TimeSpan.Zero.ToString();
                            roomSpace.plant.plantRemainingTime = TimeSpan.Zero.ToString();
                            roomSpace.plant.plantGrowth = 100;
                            roomSpace.plant.plantHealth = 0;
                            roomSpace.plant.plantStrength = 0;
                            roomSpace.plant.plantAgeTimer = 100;
                            roomSpace.plant.plantStage = PlantStage.harvest;
                            // Drying starts now: the dry-to date becomes the current local time
                            // plus the plant's maxDryTime, in the shared date format.
                            roomSpace.plant.plantDryToDate = DateTime.Now.AddTicks(PlantTimeFormatManager.TimeStringToTimeSpan(roomSpace.plant.maxDryTime).Ticks).ToString(dateTimeStringFormatDefine);


                            //Grow
                            if (plusGrow == string.Empty)
                            {
                                plusGrow = plusGrow + counter.ToString();
                            }
                            else
                            {
                                plusGrow = plusGrow + "," + counter.ToString();
                            }
                        }
                    }
                    else
                    {
                        //Grow plant dry
                        if (roomSpace.plant.plantDryness < 100)
                        {
                            // Only plants below 100% dryness are dried; fully dry ones skip to the
                            // mesh reset unchanged. With more dry time left than the bonus the
                            // plant dries partly, otherwise it is finished.
                            if (PlantTimeFormatManager.TimeStringToTimeSpan(roomSpace.plant.remainingDrytime) > TimeSpan.FromMinutes(addGrowingOfTimeSpan))
                            {
                                // Partial drying adds dryness, harvest mass and active substance
                                // share for the bonus span, then shortens the remaining dry time
                                // and pulls the dry-to date earlier by the same span.
                                roomSpace.plant.plantDryness = roomSpace.plant.plantDryness + PlantManager.GetPlantDrynessOfDefinedTimeSpan(roomSpace.plant, TimeSpan.FromMinutes(addGrowingOfTimeSpan));
                                roomSpace.plant.plantHarvestMass = roomSpace.plant.plantHarvestMass + PlantManager.GetHarvestMassOfDefinedTimeSpan(roomSpace.plant, TimeSpan.FromMinutes(addGrowingOfTimeSpan));
                                roomSpace.plant.plantActiveSubstanceShare = roomSpace.plant.plantActiveSubstanceShare + PlantManager.GetSubstanceShareOfDefinedTimeSpan(roomSpace.plant, TimeSpan.FromMinutes(addGrowingOfTimeSpan));

                                roomSpace.plant.remainingDrytime = (PlantTimeFormatManager.TimeStringToTimeSpan(roomSpace.plant.remainingDrytime)).Subtract(TimeSpan.FromMinutes(addGrowingOfTimeSpan)).ToString();
                                roomSpace.plant.plantDryToDate = ((PlantTimeFormatManager.DateStringToDateTime(roomSpace.plant.plantDryToDate)).Subtract(TimeSpan.FromMinutes(addGrowingOfTimeSpan))).ToString(dateTimeStringFormatDefine);

                                //Dry
                                if (minusDry == string.Empty)
                                {
                                    minusDry = minusDry + counter.ToString();
                                }
                                else
                                {
                                    minusDry = minusDry + "," + counter.ToString();
                                }
                            }
                            else
                            {
                                // Remaining dry time at or below the bonus: mass and substance
                                // still get the full-span amounts, and the plant is marked fully
                                // dry as of now.
                                roomSpace.plant.plantHarvestMass = roomSpace.plant.plantHarvestMass + PlantManager.GetHarvestMassOfDefinedTimeSpan(roomSpace.plant, TimeSpan.FromMinutes(addGrowingOfTimeSpan));
                                roomSpace.plant.plantActiveSubstanceShare = roomSpace.plant.plantActiveSubstanceShare + PlantManager.GetSubstanceShareOfDefinedTimeSpan(roomSpace.plant, TimeSpan.FromMinutes(addGrowingOfTimeSpan));

                                roomSpace.plant.plantDryToDate = DateTime.Now.ToString(dateTimeStringFormatDefine);
                                roomSpace.plant.remainingDrytime = TimeSpan.Zero.ToString();
                                roomSpace.plant.plantDryTimer = 100;
                                roomSpace.plant.plantDryness = 100;

                                //Dry
                                if (plusDry == string.Empty)
                                {
                                    plusDry = plusDry + counter.ToString();
                                }
                                else
                                {
                                    plusDry = plusDry + "," + counter.ToString();
                                }
                            }

                        }

                    }

                    //Render Plant
                    if (PlayerPlantManager.resetAPlantMesh(roomSpace.plant) == true)
                    {
                    }

                }
                // Sits outside the plant check, so entries without a plant also use up an index
                // and the numbers match list positions.
                counter += 1;
            }

            //Make Messages
            string messageTextArea = string.Empty;

            // Each non-empty list replaces messageTextArea instead of adding to it, so when
            // several lists are filled only the last one in the order minusGrow, plusGrow,
            // minusDry, plusDry is shown.
            if (minusGrow != string.Empty)
            {
                switch (GameData.language)
                {
                    // Example at step 3 with 20 minutes per step and growing plants at positions 0
                    // and 2: Plants older: Place 0,2 (60min), with the list coloured by Unity
                    // rich-text tags. A language other than EN or DE leaves the text empty.
                    case Language.EN: messageTextArea = "Plants older: <color=#ff0000ff>Place " + minusGrow + "</color>" + " (" + AdsBreakTimerMinutesLess * AdsBreakNumber + "min) "; break;
                    case Language.DE: messageTextArea = "Pflanzen älter: <color=#ff0000ff>Platz " + minusGrow + "</color>" + " (" + AdsBreakTimerMinutesLess * AdsBreakNumber + "min) "; break;
                }
            }

            if (plusGrow != string.Empty)
            {
                switch (GameData.language)
                {
                    case Language.EN: messageTextArea = "Plants mature: " + "<color=#ff0000ff>Place " + plusGrow + "</color>" + " "; break;
                    case Language.DE: messageTextArea = "Pflanzen ausgewachsen: " + "<color=#ff0000ff>Platz " + plusGrow + "</color>" + " "; break;
                }
            }

            if (minusDry != string.Empty)
            {
                switch (GameData.language)
                {
                    case Language.EN: messageTextArea = "Plants more dry: " + "<color=#ff0000ff>Place " + minusDry + "</color>" + " (" + AdsBreakTimerMinutesLess * AdsBreakNumber + "min) "; break;
                    case Language.DE: messageTextArea = "Pflanzen trockener: " + "<color=#ff0000ff>Platz " + minusDry + "</color>" + " (" + AdsBreakTimerMinutesLess * AdsBreakNumber + "min) "; break;
                }

            }

            if (plusDry != string.Empty)
            {
                switch (GameData.language)
                {
                    case Language.EN: messageTextArea = "Plants dry: " + "<color=#ff0000ff>Place " + plusDry + "</color>" + " "; break;
                    case Language.DE: messageTextArea = "Pflanzen trocken: " + "<color=#ff0000ff>Platz " + plusDry + "</color>" + " "; break;
                }
            }

            // A message is raised only when some list was filled; a room without plants produces
            // none, while the cooldown still starts below.
            if (messageTextArea != string.Empty)
            {
                GameData.messageText = messageTextArea;
                GameData.current.isMessage = true;
            }
        }
        else if (AdsBreakNumber > 10 && AdsBreakNumber <= 20)
        {
            // Stage 2 halves the step with integer division: step 11 gives 60 * 5 = 300 seconds,
            // step 15 gives 420, step 20 gives 600.
            AdsBreakTimer = AdsBreakTimerTime * (AdsBreakNumber / 2); // Less Time better Grow ( more ads but faster grow)

            // Covers each room of the current apartment. The per-plant rules match stage 1, but no
            // index lists are kept, so the message does not depend on what changed.
            foreach (RoomMap room in GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room)
            {
                foreach (RoomSpace roomSpace in room.roomspace)
                {
                    if (roomSpace.roomSpaceObject == RoomSpaceObject.plant || roomSpace.plant != null)
                    {

                        //Add Time 
                        int addGrowingOfTimeSpan = AdsBreakTimerMinutesLess * AdsBreakNumber;

                        string dateTimeStringFormatDefine = "dd/MM/yy HH:mm:ss";

                        if (roomSpace.plant.plantStage != PlantStage.harvested && roomSpace.plant.plantGrowth < 100)
                        {
                            //Plant grow
                            if (PlantTimeFormatManager.TimeStringToTimeSpan(roomSpace.plant.plantRemainingTime) > TimeSpan.FromMinutes(addGrowingOfTimeSpan))
                            {
                                roomSpace.plant.plantGrowth = roomSpace.plant.plantGrowth + PlantManager.GetGrowthOfDefinedTimeSpan(roomSpace.plant, TimeSpan.FromMinutes(addGrowingOfTimeSpan));
                                roomSpace.plant.plantHarvestMass = roomSpace.plant.plantHarvestMass + PlantManager.GetHarvestMassOfDefinedTimeSpan(roomSpace.plant, TimeSpan.FromMinutes(addGrowingOfTimeSpan));
                                roomSpace.plant.allGrowthTimeAndDate = (PlantTimeFormatManager.TimeStringToTimeSpan(roomSpace.plant.allGrowthTimeAndDate)).Subtract(TimeSpan.FromMinutes(addGrowingOfTimeSpan)).ToString();
                                roomSpace.plant.endGrowthTimeAndDate = ((PlantTimeFormatManager.DateStringToDateTime(roomSpace.plant.endGrowthTimeAndDate)).Subtract(TimeSpan.FromMinutes(addGrowingOfTimeSpan))).ToString(dateTimeStringFormatDefine);
                                roomSpace.plant.plantRemainingTime = PlantTimeFormatManager.TimeStringToTimeSpan(roomSpace.plant.plantRemainingTime).Subtract(TimeSpan.FromMinutes(addGrowingOfTimeSpan)).ToString();
                                roomSpace.plant.plantGrowthTime = PlantTimeFormatManager.TimeStringToTimeSpan(roomSpace.plant.plantGrowthTime).Add(TimeSpan.FromMinutes(addGrowingOfTimeSpan)).ToString();
                                roomSpace.plant.plantDryToDate = ((PlantTimeFormatManager.DateStringToDateTime(roomSpace.plant.plantDryToDate)).Subtract(TimeSpan.FromMinutes(addGrowingOfTimeSpan))).ToString(dateTimeStringFormatDefine);

                            }
                            else
                            {
                                roomSpace.plant.plantHarvestMass = roomSpace.plant.plantHarvestMass + PlantManager.GetHarvestMassOfDefinedTimeSpan(roomSpace.plant, TimeSpan.FromMinutes(addGrowingOfTimeSpan));
                                if (roomSpace.plant.plantHarvestMass > 100)
                                {
                                    roomSpace.plant.plantHarvestMass = 100;
                                }

                                roomSpace.plant.allGrowthTimeAndDate = TimeSpan.Zero.ToString();
                                roomSpace.plant.plantGrowthTime = TimeSpan.Zero.ToString();
                                roomSpace.plant.plantRemainingTime = TimeSpan.Zero.ToString();
                                roomSpace.plant.plantGrowth = 100;
                                roomSpace.plant.plantHealth = 0;
                                roomSpace.plant.plantStrength = 0;
                                roomSpace.plant.plantAgeTimer = 100;
                                roomSpace.plant.plantStage = PlantStage.harvest;
                                roomSpace.plant.plantDryToDate = DateTime.Now.AddTicks(PlantTimeFormatManager.TimeStringToTimeSpan(roomSpace.plant.maxDryTime).Ticks).ToString(dateTimeStringFormatDefine);
                            }
                        }
                        else
                        {
                            //Grow plant dry
                            if (roomSpace.plant.plantDryness < 100)
                            {
                                if (PlantTimeFormatManager.TimeStringToTimeSpan(roomSpace.plant.remainingDrytime) > TimeSpan.FromMinutes(addGrowingOfTimeSpan))
                                {
                                    roomSpace.plant.plantDryness = roomSpace.plant.plantDryness + PlantManager.GetPlantDrynessOfDefinedTimeSpan(roomSpace.plant, TimeSpan.FromMinutes(addGrowingOfTimeSpan));
                                    roomSpace.plant.plantHarvestMass = roomSpace.plant.plantHarvestMass + PlantManager.GetHarvestMassOfDefinedTimeSpan(roomSpace.plant, TimeSpan.FromMinutes(addGrowingOfTimeSpan));
                                    roomSpace.plant.plantActiveSubstanceShare = roomSpace.plant.plantActiveSubstanceShare + PlantManager.GetSubstanceShareOfDefinedTimeSpan(roomSpace.plant, TimeSpan.FromMinutes(addGrowingOfTimeSpan));

                                    roomSpace.plant.remainingDrytime = (PlantTimeFormatManager.TimeStringToTimeSpan(roomSpace.plant.remainingDrytime)).Subtract(TimeSpan.FromMinutes(addGrowingOfTimeSpan)).ToString();
                                    roomSpace.plant.plantDryToDate = ((PlantTimeFormatManager.DateStringToDateTime(roomSpace.plant.plantDryToDate)).Subtract(TimeSpan.FromMinutes(addGrowingOfTimeSpan))).ToString(dateTimeStringFormatDefine);
                                }
                                else
                                {
                                    roomSpace.plant.plantHarvestMass = roomSpace.plant.plantHarvestMass + PlantManager.GetHarvestMassOfDefinedTimeSpan(roomSpace.plant, TimeSpan.FromMinutes(addGrowingOfTimeSpan));
                                    roomSpace.plant.plantActiveSubstanceShare = roomSpace.plant.plantActiveSubstanceShare + PlantManager.GetSubstanceShareOfDefinedTimeSpan(roomSpace.plant, TimeSpan.FromMinutes(addGrowingOfTimeSpan));

                                    roomSpace.plant.plantDryToDate = DateTime.Now.ToString(dateTimeStringFormatDefine);
                                    roomSpace.plant.remainingDrytime = TimeSpan.Zero.ToString();
                                    roomSpace.plant.plantDryTimer = 100;
                                    roomSpace.plant.plantDryness = 100;
                                }
                            }

                        }

                        //Render Plant
                        if (PlayerPlantManager.resetAPlantMesh(roomSpace.plant) == true)
                        {
                        }

                    }
                }
            }

            //Make Messages
            switch (GameData.language)
            {
                // The number shown is AdsBreakTimerTime * (AdsBreakNumber / 2), e.g. 420 at step
                // 15. The message is set even when the apartment holds no plants.
                case Language.EN: GameData.messageText = "All plants in the apartment are " + (AdsBreakTimerTime * (AdsBreakNumber / 2)).ToString() + " minutes older/more dry."; break;
                case Language.DE: GameData.messageText = "Die Pflanzen im Apartment sind " + (AdsBreakTimerTime * (AdsBreakNumber / 2)).ToString() + " Minuten älter/trockener."; break;
            }

            GameData.current.isMessage = true;
        }
        else if (AdsBreakNumber > 20 && AdsBreakNumber <= 30)
        {
            // Stage 3 divides the step by 3: step 21 gives 60 * 7 = 420 seconds, step 25 gives
            // 480, step 30 gives 600.
            AdsBreakTimer = AdsBreakTimerTime * (AdsBreakNumber / 3); // Less Time better Grow ( more ads but faster grow)

            // Covers each room of each apartment in activePlayerData, with the same per-plant
            // rules as the earlier stages.
            foreach (ApartmentMap apartment in GameData.current.activePlayerData.apartment)
            {
                foreach (RoomMap room in apartment.room)
                {
                    foreach (RoomSpace roomSpace in room.roomspace)
                    {
                        if (roomSpace.roomSpaceObject == RoomSpaceObject.plant || roomSpace.plant != null)
                        {
                            //Add Time 
                            int addGrowingOfTimeSpan = AdsBreakTimerMinutesLess * AdsBreakNumber;

                            string dateTimeStringFormatDefine = "dd/MM/yy HH:mm:ss";

                            if (roomSpace.plant.plantStage != PlantStage.harvested && roomSpace.plant.plantGrowth < 100)
                            {
                                //Plant grow
                                if (PlantTimeFormatManager.TimeStringToTimeSpan(roomSpace.plant.plantRemainingTime) > TimeSpan.FromMinutes(addGrowingOfTimeSpan))
                                {
                                    roomSpace.plant.plantGrowth = roomSpace.plant.plantGrowth + PlantManager.GetGrowthOfDefinedTimeSpan(roomSpace.plant, TimeSpan.FromMinutes(addGrowingOfTimeSpan));
                                    roomSpace.plant.plantHarvestMass = roomSpace.plant.plantHarvestMass + PlantManager.GetHarvestMassOfDefinedTimeSpan(roomSpace.plant, TimeSpan.FromMinutes(addGrowingOfTimeSpan));
                                    roomSpace.plant.allGrowthTimeAndDate = (PlantTimeFormatManager.TimeStringToTimeSpan(roomSpace.plant.allGrowthTimeAndDate)).Subtract(TimeSpan.FromMinutes(addGrowingOfTimeSpan)).ToString();
                                    roomSpace.plant.endGrowthTimeAndDate = ((PlantTimeFormatManager.DateStringToDateTime(roomSpace.plant.endGrowthTimeAndDate)).Subtract(TimeSpan.FromMinutes(addGrowingOfTimeSpan))).ToString(dateTimeStringFormatDefine);
                                    roomSpace.plant.plantRemainingTime = PlantTimeFormatManager.TimeStringToTimeSpan(roomSpace.plant.plantRemainingTime).Subtract(TimeSpan.FromMinutes(addGrowingOfTimeSpan)).ToString();
                                    roomSpace.plant.plantGrowthTime = PlantTimeFormatManager.TimeStringToTimeSpan(roomSpace.plant.plantGrowthTime).Add(TimeSpan.FromMinutes(addGrowingOfTimeSpan)).ToString();
                                    roomSpace.plant.plantDryToDate = ((PlantTimeFormatManager.DateStringToDateTime(roomSpace.plant.plantDryToDate)).Subtract(TimeSpan.FromMinutes(addGrowingOfTimeSpan))).ToString(dateTimeStringFormatDefine);

                                }
                                else
                                {
                                    roomSpace.plant.plantHarvestMass = roomSpace.plant.plantHarvestMass + PlantManager.GetHarvestMassOfDefinedTimeSpan(roomSpace.plant, TimeSpan.FromMinutes(addGrowingOfTimeSpan));
                                    if (roomSpace.plant.plantHarvestMass > 100)
                                    {
                                        roomSpace.plant.plantHarvestMass = 100;
                                    }

                                    roomSpace.plant.allGrowthTimeAndDate = TimeSpan.Zero.ToString();
                                    roomSpace.plant.plantGrowthTime = TimeSpan.Zero.ToString();
                                    roomSpace.plant.plantRemainingTime = TimeSpan.Zero.ToString();
                                    roomSpace.plant.plantGrowth = 100;
                                    roomSpace.plant.plantHealth = 0;
                                    roomSpace.plant.plantStrength = 0;
                                    roomSpace.plant.plantAgeTimer = 100;
                                    roomSpace.plant.plantStage = PlantStage.harvest;
                                    roomSpace.plant.plantDryToDate = DateTime.Now.AddTicks(PlantTimeFormatManager.TimeStringToTimeSpan(roomSpace.plant.maxDryTime).Ticks).ToString(dateTimeStringFormatDefine);
                                }
                            }
                            else
                            {
                                //Grow plant dry
                                if (roomSpace.plant.plantDryness < 100)
                                {
                                    if (PlantTimeFormatManager.TimeStringToTimeSpan(roomSpace.plant.remainingDrytime) > TimeSpan.FromMinutes(addGrowingOfTimeSpan))
                                    {
                                        roomSpace.plant.plantDryness = roomSpace.plant.plantDryness + PlantManager.GetPlantDrynessOfDefinedTimeSpan(roomSpace.plant, TimeSpan.FromMinutes(addGrowingOfTimeSpan));
                                        roomSpace.plant.plantHarvestMass = roomSpace.plant.plantHarvestMass + PlantManager.GetHarvestMassOfDefinedTimeSpan(roomSpace.plant, TimeSpan.FromMinutes(addGrowingOfTimeSpan));
                                        roomSpace.plant.plantActiveSubstanceShare = roomSpace.plant.plantActiveSubstanceShare + PlantManager.GetSubstanceShareOfDefinedTimeSpan(roomSpace.plant, TimeSpan.FromMinutes(addGrowingOfTimeSpan));

                                        roomSpace.plant.remainingDrytime = (PlantTimeFormatManager.TimeStringToTimeSpan(roomSpace.plant.remainingDrytime)).Subtract(TimeSpan.FromMinutes(addGrowingOfTimeSpan)).ToString();
                                        roomSpace.plant.plantDryToDate = ((PlantTimeFormatManager.DateStringToDateTime(roomSpace.plant.plantDryToDate)).Subtract(TimeSpan.FromMinutes(addGrowingOfTimeSpan))).ToString(dateTimeStringFormatDefine);
                                    }
                                    else
                                    {
                                        roomSpace.plant.plantHarvestMass = roomSpace.plant.plantHarvestMass + PlantManager.GetHarvestMassOfDefinedTimeSpan(roomSpace.plant, TimeSpan.FromMinutes(addGrowingOfTimeSpan));
                                        roomSpace.plant.plantActiveSubstanceShare = roomSpace.plant.plantActiveSubstanceShare + PlantManager.GetSubstanceShareOfDefinedTimeSpan(roomSpace.plant, TimeSpan.FromMinutes(addGrowingOfTimeSpan));

                                        roomSpace.plant.plantDryToDate = DateTime.Now.ToString(dateTimeStringFormatDefine);
                                        roomSpace.plant.remainingDrytime = TimeSpan.Zero.ToString();
                                        roomSpace.plant.plantDryTimer = 100;
                                        roomSpace.plant.plantDryness = 100;
                                    }
                                }

                            }

                            //Render Plant
                            if (PlayerPlantManager.resetAPlantMesh(roomSpace.plant) == true)
                            {
                            }

                        }
                    }
                }
            }

            //Make Messages
            switch (GameData.language)
            {
                // The number shown is AdsBreakTimerTime * (AdsBreakNumber / 2), e.g. 60 * 12 = 720
                // at step 25.
                case Language.EN: GameData.messageText = "All plants in all apartments are " + (AdsBreakTimerTime * (AdsBreakNumber / 2)).ToString() + " minutes older/more dry."; break;
                case Language.DE: GameData.messageText = "Die Pflanzen in allen Apartments sind " + (AdsBreakTimerTime * (AdsBreakNumber / 2)).ToString() + " Minuten älter/trockener."; break;
            }

            GameData.current.isMessage = true;
        }

        // After step 30 the counter wraps to 0, so the next call starts stage 1 again at step 1
        // and the panel shows its introduction meanwhile.
        if (AdsBreakNumber == 30)
        {
            AdsBreakNumber = 0;
        }

        // Set on each call, also when no stage ran; this starts the countdown in Update and makes
        // OnGUI ignore the button.
        isAdsBreakTime = true;
    }

    /// <summary>
    /// Runs each frame: counts the cooldown down and turns touch drags into panel scrolling.
    /// </summary>
    void Update()
    {
        if (isAdsBreakTime == true)
        {
            // Time.deltaTime is in seconds, so AdsBreakTimer counts real time regardless of frame
            // rate.
            AdsBreakTimer -= Time.deltaTime;

            if (AdsBreakTimer <= 0)
            {
                isAdsBreakTime = false;
                // On expiry the timer returns to the base value rather than staying at zero, and
                // the button works again.
                AdsBreakTimer = AdsBreakTimerTime;
            }
        }

        //Touch Controlls
        if (this.GetComponent<AdvancedCameraMovings>().cameraSettingsActive == false)
        {
            // Only the first touch is read, and only while the camera settings of
            // AdvancedCameraMovings are closed.
            if (Input.touchCount > 0)
            {
                Touch finger1 = Input.touches[0];

                //Break-Time Informations
                if (breakTimeInformations == true)
                {
                    // Adds the finger's vertical movement since the last frame, scaled by the
                    // shared scroll speed, to the panel's scroll offset, which OnGUI passes to
                    // GUILayout.BeginScrollView.
                    scrollPositionBreakTimeInformations.y += finger1.deltaPosition.y * GameData.current.scrollSpeedSrollviews;
                }
            }
        }

    }

    /// <summary>
    /// Immediate-mode GUI that Unity may call several times per frame. All drawing sits behind one
    /// gate of global and component states; the buttons additionally need the screen checks below,
    /// while the panel depends only on breakTimeInformations.
    /// </summary>
    void OnGUI()
    {
        // Nothing is drawn while the real-estate or start screen is enabled, during a call, a city
        // NPC hit, an information overlay or the first-time flow, before the first informations
        // were shown, or while exiting.
        if (this.GetComponent<GUI_RealEstate>().enabled == false && GameData.isCalling == false && GameData.isHitCityNPC == false && GameData.informationOn == false && GameData.current.isFirstTime == false && GameData.firstInformationsShown == true && GameData.exitProgress == false && this.GetComponent<GUI_Start>().enabled == false)
        {

            GUI.skin = mySkin;

            // The ad-break controls appear only while GameGUI is disabled and either the apartment
            // or the city screen is enabled.
            if (this.GetComponent<GameGUI>().enabled == false)
            {
                if (this.GetComponent<GUI_ApartmentScreen>().enabled == true || this.GetComponent<GUI_CityScreen>().enabled == true)
                {
                    // Screen.width / 5 is integer division, then / 3 is float: 1920 px gives 384
                    // and then 128. Only the police label below uses these values.
                    float buttonAreaWidth = Screen.width / 5;
                    float buttonAreaHeightWidth = buttonAreaWidth / 3;

                    //Ads-Break
                    if (GUI.Button(new Rect(GameData.paddingSettingsWindow, Screen.height / 3 - (GameData.buttonSmall * 1.8f) / 2, GameData.buttonSmall * 1.8f, GameData.buttonSmall * 1.8f), AdsTimeBreak) && isAdsBreakTime == false)
                    {
                        // The button is drawn before the isAdsBreakTime check, so it stays visible
                        // during the cooldown but its clicks then do nothing.
                        showVideoAd();
                    }

                    if (isAdsBreakTime == true)
                    {
                        // Red frame drawn as a second button over the same rectangle to mark the
                        // running cooldown; its click result is not read.
                        GUI.Button(new Rect(GameData.paddingSettingsWindow, Screen.height / 3 - (GameData.buttonSmall * 1.8f) / 2, GameData.buttonSmall * 1.8f, GameData.buttonSmall * 1.8f), GameData.ButtonFrameRound_red);
                    }

                    //Ads-Break Informations
                    if (GUI.Button(new Rect(GameData.paddingSettingsWindow + (GameData.buttonSmall * 1.8f), Screen.height / 3 + (GameData.buttonSmall * 1.8f) / 2 + GameData.paddingSettingsWindow, GameData.buttonSmall / 1.5f, GameData.buttonSmall / 1.5f), informationButtonOff))
                    {
                        // At punishment level 3 or above the panel cannot be opened; the player
                        // gets a message about the penalty instead.
                        if (GameData.current.activePlayerData.punishmentLevel < 3)
                        {
                            this.GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(0);
                            // Plays audio effect 0 and flips the panel state, so a second click
                            // closes it.
                            breakTimeInformations = !breakTimeInformations;
                        }
                        else
                        {
                            switch (GameData.language)
                            {
                                case Language.EN: GameData.messageText = "Pay the penalty in the police station!"; break;
                                case Language.DE: GameData.messageText = "Bezahle vorher die Strafe in der Polizeistation!"; break;
                            }
                            GameData.current.isMessage = true;
                        }
                    }


                    if (breakTimeInformations == true)
                    {
                        // Green frame beside the information button marks that the panel is open;
                        // being a label, it takes no clicks.
                        GUI.Label(new Rect(GameData.paddingSettingsWindow + (GameData.buttonSmall * 1.8f + 3), Screen.height / 3 + (GameData.buttonSmall * 1.8f) / 2 + GameData.paddingSettingsWindow, GameData.buttonSmall / 1.5f, GameData.buttonSmall / 1.5f), GameData.ButtonFrameRound_green);
                    }

                    //Police is blocking the Zoom
                    if (GameData.current.activePlayerData.punishmentLevel >= 3)
                    {
                        // Top-right label with the camera component's policeBlocked content at
                        // punishment level 3 or more. At 1920 px wide: x 1600, width 106 by
                        // integer division, height 128 minus twice the padding.
                        GUI.Label(new Rect(Screen.width - (Screen.width / 6), GameData.paddingSettingsWindow, Screen.width / 6 / 3, (buttonAreaHeightWidth - 2 * GameData.paddingSettingsWindow)), this.GetComponent<AdvancedCameraMovings>().policeBlocked, GameData.current.style);
                    }

                }

            }


            // Drawn outside the screen checks above, so an open panel stays visible even with
            // GameGUI enabled or neither apartment nor city screen active, as long as the outer
            // gate holds.
            if (breakTimeInformations == true)
            {
                // Background box 1/1.6 of the screen wide and 1/2.5 high; the layout area on the
                // next line is inset by the padding on each side so content stays inside it.
                GUI.Box(new Rect((2 * (GameData.paddingSettingsWindow + GameData.buttonSmall)) + GameData.buttonSmall / 2, (Screen.height / 3) - GameData.buttonSmall * 2 - GameData.paddingSettingsWindow, (Screen.width / 1.6f), (Screen.height / 2.5f)), string.Empty);
                GUILayout.BeginArea(new Rect((2 * (GameData.paddingSettingsWindow + GameData.buttonSmall)) + GameData.buttonSmall / 2 + GameData.paddingSettingsWindow, (Screen.height / 3) - GameData.buttonSmall * 2, (Screen.width / 1.6f) - 2 * GameData.paddingSettingsWindow, (Screen.height / 2.5f) - 2 * GameData.paddingSettingsWindow));
                // The returned offset is stored so scrolling done by the view itself and the touch
                // offset from Update share one value.
                scrollPositionBreakTimeInformations = GUILayout.BeginScrollView(scrollPositionBreakTimeInformations);
                // Copies the timer once so every wait label in this pass shows the same number.
                float tempTimeNum = AdsBreakTimer;

                switch (GameData.language)
                {

                    case Language.EN:

                        GUILayout.BeginHorizontal();
                        GUILayout.Label("Magic Growth", GameData.current.style);
                        GUILayout.EndHorizontal();
                        GUILayout.Space(GameData.buttonSmall / 6);

                        // Step 0 shows the introduction with the three stages; steps 1 to 30 show
                        // the current stage, its bonus, the wait and the next bonus.
                        if (AdsBreakNumber == 0)
                        {
                            GUILayout.BeginHorizontal();
                            // The minutes in this text are AdsBreakTimerMinutesLess, 20 by
                            // default, which is the bonus the first step gives.
                            GUILayout.Label("Start the magic growth and your plants grow faster. There are 3 stages and 10 steps. Each step grows or dry the plants more, but you have to wait for the next stage longer. The current magic loss of time is " + AdsBreakTimerMinutesLess + " Minutes.", GameData.current.styleWhiteLeftSmall);
                            GUILayout.EndHorizontal();
                            GUILayout.Space(GameData.buttonSmall / 6);

                            GUILayout.BeginHorizontal();
                            GUILayout.Label("Stage 1 - All plants in the current room are growing/drying", GameData.current.styleWhiteLeftSmall);
                            GUILayout.EndHorizontal();

                            GUILayout.BeginHorizontal();
                            GUILayout.Label("Stage 2 - All plants in the current apartment are growing/drying", GameData.current.styleWhiteLeftSmall);
                            GUILayout.EndHorizontal();

                            GUILayout.BeginHorizontal();
                            GUILayout.Label("Stage 3 - All plants in all apartments are growing/drying", GameData.current.styleWhiteLeftSmall);
                            GUILayout.EndHorizontal();

                        }
                        else if (AdsBreakNumber > 0 && AdsBreakNumber <= 10)
                        {

                            GUILayout.BeginHorizontal();
                            // The step count is printed from the raw counter value followed by
                            // /10.
                            GUILayout.Label("Stage 1: " + AdsBreakNumber.ToString("0") + "/10", GameData.current.style);
                            GUILayout.EndHorizontal();

                            GUILayout.BeginHorizontal();
                            GUILayout.Label("All plants in the current room are " + AdsBreakTimerMinutesLess * AdsBreakNumber + " minutes older/more dry", GameData.current.styleWhiteLeft);
                            GUILayout.EndHorizontal();


                            // The wait line appears once the timer is below AdsBreakTimerTime *
                            // AdsBreakNumber; at step 3 it starts at 180 and shows from the first
                            // frame it drops.
                            if (tempTimeNum < AdsBreakTimerTime * AdsBreakNumber)
                            {
                                GUILayout.BeginHorizontal();
                                GUILayout.Label(tempTimeNum.ToString("0") + " sek wait", GameData.current.style);
                                GUILayout.EndHorizontal();

                            }
                            GUILayout.Space(GameData.buttonSmall / 4);

                            GUILayout.BeginHorizontal();
                            // Below step 10 the next bonus is one step higher, e.g. 80 minutes
                            // after step 3 with 20 per step; at step 10 the text names the base
                            // bonus and the next stage.
                            if (AdsBreakNumber < 10)
                            {
                                GUILayout.Label("Next magic loss of time: " + (AdsBreakTimerMinutesLess * (AdsBreakNumber + 1)).ToString() + " minutes", GameData.current.styleWhiteLeft);
                            }
                            else
                            {
                                GUILayout.Label("Next magic loss of time: " + (AdsBreakTimerMinutesLess).ToString() + " minutes and next stage", GameData.current.styleWhiteLeft);
                            }

                            GUILayout.EndHorizontal();

                        }
                        else if (AdsBreakNumber > 10 && AdsBreakNumber <= 20)
                        {

                            GUILayout.BeginHorizontal();
                            GUILayout.Label("Stage 2: " + AdsBreakNumber.ToString("0") + "/10", GameData.current.style);
                            GUILayout.EndHorizontal();

                            GUILayout.BeginHorizontal();
                            GUILayout.Label("All plants in the current apartment are " + AdsBreakTimerMinutesLess * AdsBreakNumber + " minutes older/more dry", GameData.current.styleWhiteLeft);
                            GUILayout.EndHorizontal();


                            if (tempTimeNum < AdsBreakTimerTime * AdsBreakNumber)
                            {
                                GUILayout.BeginHorizontal();
                                GUILayout.Label(tempTimeNum.ToString("0") + " sek wait", GameData.current.style);
                                GUILayout.EndHorizontal();

                            }
                            GUILayout.Space(GameData.buttonSmall / 4);

                            GUILayout.BeginHorizontal();
                            if (AdsBreakNumber < 10)
                            {
                                GUILayout.Label("Next magic loss of time: " + (AdsBreakTimerMinutesLess * (AdsBreakNumber + 1)).ToString() + " minutes", GameData.current.styleWhiteLeft);
                            }
                            else
                            {
                                GUILayout.Label("Next magic loss of time: " + (AdsBreakTimerMinutesLess).ToString() + " minutes and next stage", GameData.current.styleWhiteLeft);
                            }

                            GUILayout.EndHorizontal();

                        }
                        else if (AdsBreakNumber > 20 && AdsBreakNumber <= 30)
                        {

                            GUILayout.BeginHorizontal();
                            GUILayout.Label("Stage 3: " + AdsBreakNumber.ToString("0") + "/10", GameData.current.style);
                            GUILayout.EndHorizontal();

                            GUILayout.BeginHorizontal();
                            GUILayout.Label("All plants in the all apartments are " + AdsBreakTimerMinutesLess * AdsBreakNumber + " minutes older/more dry", GameData.current.styleWhiteLeft);
                            GUILayout.EndHorizontal();


                            if (tempTimeNum < AdsBreakTimerTime * AdsBreakNumber)
                            {
                                GUILayout.BeginHorizontal();
                                GUILayout.Label(tempTimeNum.ToString("0") + " sek wait", GameData.current.style);
                                GUILayout.EndHorizontal();

                            }
                            GUILayout.Space(GameData.buttonSmall / 4);

                            GUILayout.BeginHorizontal();
                            if (AdsBreakNumber < 10)
                            {
                                GUILayout.Label("Next magic loss of time: " + (AdsBreakTimerMinutesLess * (AdsBreakNumber + 1)).ToString() + " minutes", GameData.current.styleWhiteLeft);
                            }
                            else
                            {
                                GUILayout.Label("Next magic loss of time: " + (AdsBreakTimerMinutesLess).ToString() + " minutes and next stage", GameData.current.styleWhiteLeft);
                            }

                            GUILayout.EndHorizontal();

                        }

                        break;

                    // The German branch mirrors the English one case by case, with the same
                    // conditions and numbers.
                    case Language.DE:

                        GUILayout.BeginHorizontal();
                        GUILayout.Label("Magisches Wachstum", GameData.current.style);
                        GUILayout.EndHorizontal();
                        GUILayout.Space(GameData.buttonSmall / 6);

                        if (AdsBreakNumber == 0)
                        {
                            GUILayout.BeginHorizontal();
                            GUILayout.Label("Starte das magische Wachstum und alle deine Pflanzen wachsen schneller. Es gibt drei Stadien a 10 Stufen. Jede Stufe wachsen oder trocknen die Pflanzen mehr, du musst aber bis zur nächsten Stufe länger warten. Die aktuelle magische Wachstumszeit beträgt " + AdsBreakTimerMinutesLess + " Minuten", GameData.current.styleWhiteLeftSmall);
                            GUILayout.EndHorizontal();
                            GUILayout.Space(GameData.buttonSmall / 6);

                            GUILayout.BeginHorizontal();
                            GUILayout.Label("Stadium 1 - Alle Pflanzen im aktuellen Raum wachsen/trocknen", GameData.current.styleWhiteLeftSmall);
                            GUILayout.EndHorizontal();

                            GUILayout.BeginHorizontal();
                            GUILayout.Label("Stadium 2 - Alle Pflanzen im aktuellen Apartment wachsen/trocknen", GameData.current.styleWhiteLeftSmall);
                            GUILayout.EndHorizontal();

                            GUILayout.BeginHorizontal();
                            GUILayout.Label("Stadium 3 - Alle Pflanzen in allen Apartments wachsen/trocknen", GameData.current.styleWhiteLeftSmall);
                            GUILayout.EndHorizontal();

                        }
                        else if (AdsBreakNumber > 0 && AdsBreakNumber <= 10)
                        {

                            GUILayout.BeginHorizontal();
                            GUILayout.Label("Stadium 1: " + AdsBreakNumber.ToString("0") + "/10", GameData.current.style);
                            GUILayout.EndHorizontal();

                            GUILayout.BeginHorizontal();
                            GUILayout.Label("Alle Pflanzen im aktuellen Raum sind jetzt " + AdsBreakTimerMinutesLess * AdsBreakNumber + " Minuten älter/trockener", GameData.current.styleWhiteLeft);
                            GUILayout.EndHorizontal();


                            if (tempTimeNum < AdsBreakTimerTime * AdsBreakNumber)
                            {
                                GUILayout.BeginHorizontal();
                                GUILayout.Label(tempTimeNum.ToString("0") + " Sek warten", GameData.current.style);
                                GUILayout.EndHorizontal();

                            }
                            GUILayout.Space(GameData.buttonSmall / 4);

                            GUILayout.BeginHorizontal();
                            if (AdsBreakNumber < 10)
                            {
                                GUILayout.Label("Nächster Zeitbonus: " + (AdsBreakTimerMinutesLess * (AdsBreakNumber + 1)).ToString() + " Minuten", GameData.current.styleWhiteLeft);
                            }
                            else
                            {
                                GUILayout.Label("Nächster Zeitbonus: " + (AdsBreakTimerMinutesLess).ToString() + " Minuten und nächste Stufe", GameData.current.styleWhiteLeft);
                            }

                            GUILayout.EndHorizontal();

                        }
                        else if (AdsBreakNumber > 10 && AdsBreakNumber <= 20)
                        {

                            GUILayout.BeginHorizontal();
                            GUILayout.Label("Stadium 2: " + AdsBreakNumber.ToString("0") + "/10", GameData.current.style);
                            GUILayout.EndHorizontal();

                            GUILayout.BeginHorizontal();
                            GUILayout.Label("Alle Pflanzen im aktuellen Apartment sind jetzt " + AdsBreakTimerMinutesLess * AdsBreakNumber + " Minuten älter/trockener", GameData.current.styleWhiteLeft);
                            GUILayout.EndHorizontal();


                            if (tempTimeNum < AdsBreakTimerTime * AdsBreakNumber)
                            {
                                GUILayout.BeginHorizontal();
                                GUILayout.Label(tempTimeNum.ToString("0") + " Sek warten", GameData.current.style);
                                GUILayout.EndHorizontal();

                            }
                            GUILayout.Space(GameData.buttonSmall / 4);

                            GUILayout.BeginHorizontal();
                            if (AdsBreakNumber < 10)
                            {
                                GUILayout.Label("Nächster Zeitbonus: " + (AdsBreakTimerMinutesLess * (AdsBreakNumber + 1)).ToString() + " Minuten", GameData.current.styleWhiteLeft);
                            }
                            else
                            {
                                GUILayout.Label("Nächster Zeitbonus: " + (AdsBreakTimerMinutesLess).ToString() + " Minuten und nächste Stufe", GameData.current.styleWhiteLeft);
                            }

                            GUILayout.EndHorizontal();

                        }
                        else if (AdsBreakNumber > 20 && AdsBreakNumber <= 30)
                        {

                            GUILayout.BeginHorizontal();
                            GUILayout.Label("Stadium 3: " + AdsBreakNumber.ToString("0") + "/10", GameData.current.style);
                            GUILayout.EndHorizontal();

                            GUILayout.BeginHorizontal();
                            GUILayout.Label("Alle Pflanzen in alle Apartments sind jetzt " + AdsBreakTimerMinutesLess * AdsBreakNumber + " Minuten älter/trockener", GameData.current.styleWhiteLeft);
                            GUILayout.EndHorizontal();


                            if (tempTimeNum < AdsBreakTimerTime * AdsBreakNumber)
                            {
                                GUILayout.BeginHorizontal();
                                GUILayout.Label(tempTimeNum.ToString("0") + " Sek warten", GameData.current.style);
                                GUILayout.EndHorizontal();

                            }
                            GUILayout.Space(GameData.buttonSmall / 4);

                            GUILayout.BeginHorizontal();
                            if (AdsBreakNumber < 10)
                            {
                                GUILayout.Label("Nächster Zeitbonus: " + (AdsBreakTimerMinutesLess * (AdsBreakNumber + 1)).ToString() + " Minuten", GameData.current.styleWhiteLeft);
                            }
                            else
                            {
                                GUILayout.Label("Nächster Zeitbonus: " + (AdsBreakTimerMinutesLess).ToString() + " Minuten und nächste Stufe", GameData.current.styleWhiteLeft);
                            }

                            GUILayout.EndHorizontal();

                        }


                        break;
                }



                // Closes the scroll view and area opened above; each Begin needs its matching End
                // on every path, or GUILayout reports a mismatch.
                GUILayout.EndScrollView();
                GUILayout.EndArea();
            }

        }



    }


    //Rewarded Ad
    public void showVideoAd()
    {
        // Entry point of the button. Ad-free players get the step directly; others need
        // GameData.isNetwork, and without it a message says the bonus requires internet or the
        // no-ads purchase.
        if (!GameData.current.noAdsScreen)
        {

            if (GameData.isNetwork)
            {
                // Set before the request so the result handler knows the video is for the plant
                // bonus; if no video ends up shown, nothing here clears it.
                isShowingAd = true;
                ShowVideo();
            }
            else
            {
                switch (GameData.language)
                {
                    case Language.EN: GameData.messageText = "You need Internet or a No-Ads purchase to use the magic growing"; break;
                    case Language.DE: GameData.messageText = "Du brauchst Internet oder ein No-Ads Kauf um das magische Wachstum zu benutzen"; break;
                }
                GameData.current.isMessage = true;
            }

        }
        else
        {
            // No-ads path: the step is applied without a video, and isShowingAd is not touched.
            MakeTheAdsBreakMinutes();
        }

    }

    /// <summary>
    /// Dispatches an ad request by screen state. Outside GUI_GameScreen it serves the plant bonus;
    /// with that component active it serves its isShowingAd or isShowingAdsGameAd flag, checked in
    /// that order, and does nothing when neither is set.
    /// </summary>
    public void ShowVideo()
    {
        // isActiveAndEnabled is true only when the component is enabled and its GameObject is
        // active in the hierarchy.
        if (!this.GetComponent<GUI_GameScreen>().isActiveAndEnabled)
        {
            if (!GameData.current.noAdsScreen)
            {
                showRewardedVideo();
            }
            else
            {
                MakeTheAdsBreakMinutes();
                // The step is granted at once and the request flag cleared here, since no ad
                // callback will arrive on this path.
                isShowingAd = false;
            }
        }
        else if (this.GetComponent<GUI_GameScreen>().isShowingAd)
        {
            if (!GameData.current.noAdsScreen)
            {
                showRewardedVideo();
            }
            else
            {
                // For ad-free players only the GUI_GameScreen flag is cleared; makeReward is not
                // called on this path.
                this.GetComponent<GUI_GameScreen>().isShowingAd = false;
            }
        }
        else if (this.GetComponent<GUI_GameScreen>().isShowingAdsGameAd)
        {
            if (!GameData.current.noAdsScreen)
            {
                showRewardedVideo();
            }
            else
            {
                this.GetComponent<GUI_GameScreen>().isShowingAdsGameAd = false;
            }
        }


    }

    /// <summary>
    /// Shows a rewarded video with AdHandlerResultNormalAds as result callback, only when the
    /// placement is ready. Otherwise it returns without a message or callback, so any request flag
    /// set by the caller stays set.
    /// </summary>
    public void showRewardedVideo()
    {
        if (Advertisement.IsReady(zoneId))
        {
            // Runs after the readiness check, so IsReady has already been asked with the empty
            // string; the null is what Show receives and what the field keeps afterwards.
            if (String.IsNullOrEmpty(zoneId)) zoneId = null;

            var options = new ShowOptions
            {
                resultCallback = AdHandlerResultNormalAds
            };

            // The outcome is delivered to AdHandlerResultNormalAds through options.resultCallback
            // rather than returned here.
            Advertisement.Show(zoneId, options);
        }
    }


    /// <summary>
    /// Handles Finished, Skipped and Failed. For the plant bonus (GUI_GameScreen inactive,
    /// isShowingAd set) it applies the step or shows a message; with GUI_GameScreen active it
    /// rewards or explains according to that component's flags and clears them.
    /// </summary>
    private void AdHandlerResultNormalAds(ShowResult result)
    {
        switch (result)
        {
            // Finished with GUI_GameScreen inactive but isShowingAd false, e.g. an ad shown by
            // CountAds, changes nothing.
            case ShowResult.Finished:

                if (!this.GetComponent<GUI_GameScreen>().isActiveAndEnabled && isShowingAd == true)
                {
                    MakeTheAdsBreakMinutes();
                    isShowingAd = false;
                }
                else if (this.GetComponent<GUI_GameScreen>().isActiveAndEnabled == true)
                {
                    // isShowingAd is checked before isShowingAdsGameAd, so with both set only the
                    // first gets makeReward and is cleared.
                    if (this.GetComponent<GUI_GameScreen>().isShowingAd)
                    {
                        //Ad Watched
                        this.GetComponent<GUI_GameScreen>().makeReward();
                        this.GetComponent<GUI_GameScreen>().isShowingAd = false;
                    }
                    else if (this.GetComponent<GUI_GameScreen>().isShowingAdsGameAd)
                    {
                        //Ad Watched
                        this.GetComponent<GUI_GameScreen>().makeReward();
                        this.GetComponent<GUI_GameScreen>().isShowingAdsGameAd = false;
                    }
                }

                break;
            // Skipped gives no reward: the bonus path gets a message asking for the whole video,
            // and on the game screen each set flag gets its own message and is cleared; with both
            // set, the second message replaces the first.
            case ShowResult.Skipped:

                if (!this.GetComponent<GUI_GameScreen>().isActiveAndEnabled && isShowingAd == true)
                {
                    switch (GameData.language)
                    {
                        case Language.EN: GameData.messageText = "Sorry, you become Time if you look the whole video."; break;
                        case Language.DE: GameData.messageText = "Du musst das gesamte Video sehen um Zeit gutgeschrieben zu bekommen."; break;
                    }
                    GameData.current.isMessage = true;
                    isShowingAd = false;
                }
                else if (this.GetComponent<GUI_GameScreen>().isActiveAndEnabled == true)
                {
                    if (this.GetComponent<GUI_GameScreen>().isShowingAdsGameAd == true)
                    {
                        switch (GameData.language)
                        {
                            case Language.EN: GameData.messageText = "Sorry, you skipped the Video, and get nothing!"; break;
                            case Language.DE: GameData.messageText = "Weil du das Video übersprungen hast, bekommst du nichts!"; break;
                        }
                        GameData.current.isMessage = true;
                        this.GetComponent<GUI_GameScreen>().isShowingAdsGameAd = false;
                    }

                    if (this.GetComponent<GUI_GameScreen>().isShowingAd == true)
                    {
                        switch (GameData.language)
                        {
                            case Language.EN: GameData.messageText = "If you break, you miss your chance to win!"; break;
                            case Language.DE: GameData.messageText = "Wenn du abbrichst verpasst du deine Chance auf einen Gewinn!"; break;
                        }
                        GameData.current.isMessage = true;
                        this.GetComponent<GUI_GameScreen>().isShowingAd = false;
                    }

                }

                break;
            // Failed shows the same retry message on both paths; on the game screen it clears only
            // isShowingAdsGameAd and leaves GUI_GameScreen.isShowingAd as it was.
            case ShowResult.Failed:

                if (!this.GetComponent<GUI_GameScreen>().isActiveAndEnabled && isShowingAd == true)
                {
                    switch (GameData.language)
                    {
                        case Language.EN: GameData.messageText = "Sorry the video failed, please try it again."; break;
                        case Language.DE: GameData.messageText = "Video konnte nicht geladen werden, bitte versuche es erneut."; break;
                    }
                    GameData.current.isMessage = true;
                    isShowingAd = false;
                }
                else if (this.GetComponent<GUI_GameScreen>().isActiveAndEnabled == true)
                {
                    switch (GameData.language)
                    {
                        case Language.EN: GameData.messageText = "Sorry the video failed, please try it again."; break;
                        case Language.DE: GameData.messageText = "Video konnte nicht geladen werden, bitte versuche es erneut."; break;
                    }
                    GameData.current.isMessage = true;
                    this.GetComponent<GUI_GameScreen>().isShowingAdsGameAd = false;
                }
                break;
        }

        //Reset Running Game
        if (this.GetComponent<GUI_GameScreen>().isActiveAndEnabled == true && this.GetComponent<GUI_GameScreen>().isShowingAdsGameAd == true)
        {
            // Every branch above that sees isShowingAdsGameAd set clears it, except Finished with
            // isShowingAd also set, so this reset of the running game happens in that case only.
            this.GetComponent<GUI_GameScreen>().anyGameIsRunning = false;
        }

    }

}
