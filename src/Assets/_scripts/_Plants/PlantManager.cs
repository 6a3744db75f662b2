/*
 * Advances the simulated state of plants: stage, age, health, strength, water, substrate quality,
 * disease, growth, harvest mass, drying and active substance share. One group of methods, bundled
 * by ResetAPlant, recomputes derived fields such as time strings, age percentage and stage from
 * the times stored on the plant through PlantTimeFormatManager. ResetAPlantLoading takes the span
 * between the stored logout and login times and applies each time-based step in a fixed order,
 * reading and writing the current room in GameData.current at the plant's roomSpaceNumberPlacing.
 * The DeepCopy methods build new Plant, disease, Modifier, Substrate, Fertilizer and Booster
 * objects field by field, and the static counters keep growing across calls.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using System.Linq;

/// <summary>
/// Holds no instance state: every member is static, so all callers share the counters below and the
/// GameData.current room they read.
/// </summary>
public class PlantManager
{
    /// <summary>
    /// Disease counters filled only by ResetAPlantDiseasesLoading. diseaseAttacks grows on each
    /// successful roll, diseaseAttacksFailed on each failed one, and newDiseases only on
    /// substrate-susceptibility infections, not on mold; nothing in this class resets any of them.
    /// </summary>
    public static int diseaseAttacksFailed = 0;
    public static int diseaseAttacks = 0;
    public static int newDiseases = 0;
    /// <summary>
    /// Sum of the 0.01 steps that ResetPlantStatus also passes to
    /// PlayerManager.SetPlayerGrowingStat, so it equals the total stat gained through stage changes
    /// since the value was last reset elsewhere.
    /// </summary>
    public static float currentGrowingStatIncrease = 0.0f;
    /// <summary>
    /// Grows by one per ResetPlantStatus call that moved a plant into a new stage from seed to
    /// adult; a single call adds at most one, and reaching harvest does not count.
    /// </summary>
    public static int plantsWithNewStadium = 0;

    /**
     * Get and replace remaining time for growing
     * and elapsed time since start the Plant
     * @param Plant plant
     */
    public static void ResetPlantTimer(Plant plant)
    {
        // Once age or growth reaches 100 the strings are no longer rewritten, so a finished plant
        // keeps its last remaining and elapsed values; both are written with TimeSpan.ToString,
        // for example 1.02:03:04.
        if (plant != null && plant.plantAgeTimer < 100 && plant.plantGrowth < 100)
        {
            plant.plantRemainingTime = PlantTimeFormatManager.GetRestTimeOfPlant(plant).ToString();
            plant.plantGrowthTime = PlantTimeFormatManager.GetPastTimeOfPlant(plant).ToString();
        }
    }
    /**
     * A list of Plantobjects go throug the 
     * method ResetPlantTimer
     * @param ListGameobject plantList
     */
    public static void ResetPlantListTimer(List<GameObject> plantList)
    {      
        // Unlike ResetPlantTimer there is no null or 100% check here, so every object must carry a
        // Script_Plant whose plant is set, and finished plants are rewritten too.
        foreach(GameObject obj in plantList)
        {
            obj.GetComponent<Script_Plant>().plant.plantRemainingTime = PlantTimeFormatManager.GetRestTimeOfPlant(obj.GetComponent<Script_Plant>().plant).ToString();
            obj.GetComponent<Script_Plant>().plant.plantGrowthTime = PlantTimeFormatManager.GetPastTimeOfPlant(obj.GetComponent<Script_Plant>().plant).ToString();
        }
    }
    /**
     * Get and replace growPercentage of the age from Plant
     * If the growing of the Plant in Percentage between 0 to 99 grows.
     * @param Plant plant
     */
    public static void ResetPlantAge(Plant plant)
    {
        if (plant != null)
        {
            // Only runs while age is under 100 and the total growth span parses to zero or more.
            // The result is 100 - 100 / (all / rest), which is 100 * past / all rounded: all 10
            // days, past 4 days gives rest 6, all / rest 1.667, 100 / 1.667 = 60, so the age is
            // 40.
            if (plant.plantAgeTimer < 100 && PlantTimeFormatManager.TimeStringToTimeSpan(plant.allGrowthTimeAndDate) >= TimeSpan.Zero)
            {
                TimeSpan past = PlantTimeFormatManager.GetPastTimeOfPlant(plant);
                TimeSpan allGrowthtime = PlantTimeFormatManager.TimeStringToTimeSpan(plant.allGrowthTimeAndDate);
                TimeSpan restGrowthTime = allGrowthtime.Subtract(past);
                float percentage;
                percentage = Mathf.RoundToInt(((100.0f) - ((100.0f) / Convert.ToSingle(allGrowthtime.TotalSeconds / restGrowthTime.TotalSeconds))));
                // When past exceeds the total, rest is negative and the value goes past 100: all
                // 10, past 12 gives rest -2, ratio -5, 100 - (-20) = 120, which the else branch
                // pins to 100. ResetPlantHealth is called only for values of 100 or less.
                if(percentage <= 100.0f)
                {
                    plant.plantAgeTimer = percentage;
                    ResetPlantHealth(plant);
                }
                else
                {
                    plant.plantAgeTimer = 100.0f;
                }
            }
            else if (plant.plantAgeTimer >= 100 && PlantTimeFormatManager.TimeStringToTimeSpan(plant.allGrowthTimeAndDate) <= TimeSpan.Zero)
            {
                plant.plantAgeTimer = 100.0f;
            }
        }
    }
    /**
     * A list of Plantobjects go throug the 
     * method ResetPlantAge
     * @param ListGameobject plantList
     */
    public static void ResetPlantAgeList(List<GameObject> plantList)
    {
        // The list itself must be non-null; each object needs a Script_Plant component, whose
        // plant may be null since ResetPlantAge checks that.
        if (plantList.Count > 0)
        {
            foreach (GameObject obj in plantList)
            {
                ResetPlantAge(obj.GetComponent<Script_Plant>().plant);
            }
        }
    }
    /**
     * Reduces the status of the Plant if it has no more Plant age
     * and no more Plant growth then 95 and it has a higher value
     * than 0.
     * @param Plant plant
     */
    public static void ResetPlantHealth(Plant plant)
    {
        if (plant != null)
        {
            // Health is only touched while strictly between 0 and 100. Once age or growth reaches
            // 95 it is replaced, not reduced, by 100 - growth rounded, so growth 97.4 gives health
            // 3, and growth 90 with age 96 gives 10 even if health was lower before.
            if (plant.plantHealth < 100 && plant.plantHealth > 0)
            {
                if (plant.plantAgeTimer >= 95 || plant.plantGrowth >= 95)
                {
                    plant.plantHealth = Mathf.RoundToInt(100.0f - plant.plantGrowth);
                }
            }

            // Relies on the PlantStage order, in which harvest comes before harvested: a plant
            // with no health that is not yet harvested loses all strength and is moved to harvest.
            if (plant.plantHealth <= 0 && plant.plantStage <= PlantStage.harvest)
            {
                plant.plantStrength = 0;
                plant.plantStage = PlantStage.harvest;
            }
        }
    }
    /**
     * Reset the day numbers of Plants, c
     * controls the plant drying and end of the Plant
     * @param Plant plant
     */
    public static void ResetPlantDryness(Plant plant)
    {
        // The drying countdown starts only after growth or age reaches 100 and stops at dryness
        // 100. remainingDrytime is rewritten only while the remaining time is positive, so at zero
        // it keeps its last positive value, rounded by RoundToSeconds.
        if (plant != null && plant.plantDryness < 100)
        {
            if (plant.plantGrowth >= 100 || plant.plantAgeTimer >= 100)
            {
                TimeSpan remaining = PlantTimeFormatManager.GetRestTimeOfPlantDrying(plant);
                if (remaining > TimeSpan.Zero)
                {
                    remaining = PlantTimeFormatManager.RoundToSeconds(remaining, 1);
                    plant.remainingDrytime = remaining.ToString();
                }
            }
        }
    }
    /**
     * Reset the status of the Plant which are x parts of sukzes example:
     * 1/7 = seed, 2/7 = germ, ..., 7/7 = adult, afterwards the plant is
     * ready for the harvest
     * If the status is reached it give the Player a experience point (growSpirit)
     * @param Plant plant
     */
    public static void ResetPlantStatus(Plant plant)
    {
        // Growth bands map to stages: [0,1) seed, [1,5) germ, [5,35) cutting, [35,60) young,
        // [60,100) adult, anything else harvest, including negative values. A move into a new band
        // from seed to adult adds 0.01 to the player stat; growth 40 on a cutting plant becomes
        // young and scores once, and a second call with the same growth scores nothing. Harvested
        // plants are left untouched.
        if (plant != null && plant.plantStage != PlantStage.harvested)
        {
            bool stadiumUp = false;
            if (plant.plantGrowth >= 0 && plant.plantGrowth < 1)
            {
                if (plant.plantStage != PlantStage.seed)
                {
                    plant.plantStage = PlantStage.seed;
                    PlayerManager.SetPlayerGrowingStat(0.01f);
                    currentGrowingStatIncrease += 0.01f;
                    stadiumUp = true;
                }
            }
            else if (plant.plantGrowth >= 1 && plant.plantGrowth < 5)
            {
                if (plant.plantStage != PlantStage.germ)
                {
                    plant.plantStage = PlantStage.germ;
                    PlayerManager.SetPlayerGrowingStat(0.01f);
                    currentGrowingStatIncrease += 0.01f;
                    stadiumUp = true;
                }
            }
            else if (plant.plantGrowth >= 5 && plant.plantGrowth < 35)
            {
                if (plant.plantStage != PlantStage.cutting)
                {
                    plant.plantStage = PlantStage.cutting;
                    PlayerManager.SetPlayerGrowingStat(0.01f);
                    currentGrowingStatIncrease += 0.01f;
                    stadiumUp = true;
                }
            }
            else if (plant.plantGrowth >= 35 && plant.plantGrowth < 60)
            {
                if (plant.plantStage != PlantStage.young)
                {
                    plant.plantStage = PlantStage.young;
                    PlayerManager.SetPlayerGrowingStat(0.01f);
                    currentGrowingStatIncrease += 0.01f;
                    stadiumUp = true;
                }
            }
            else if (plant.plantGrowth >= 60 && plant.plantGrowth < 100)
            {
                if (plant.plantStage != PlantStage.adult)
                {
                    plant.plantStage = PlantStage.adult;
                    PlayerManager.SetPlayerGrowingStat(0.01f);
                    currentGrowingStatIncrease += 0.01f;
                    stadiumUp = true;
                }
            }
            else
            {
                plant.plantStage = PlantStage.harvest;
            }

            // stadiumUp stays false when the stage was already right and when the harvest branch
            // runs, so only real changes among the first five stages are counted.
            if (stadiumUp) ++plantsWithNewStadium;
        }
    }
    /**
     * A list of Plantobjects go throug the 
     * method ResetPlantStatus
     * @param ListGameobject plantList
     */
    public static void ResetPlantStatusList(List<GameObject> plantList)
    {
        // Same requirements as ResetPlantListTimer: every object needs a Script_Plant; a null
        // plant is skipped inside ResetPlantStatus.
        foreach (GameObject obj in plantList)
        {
            ResetPlantStatus(obj.GetComponent<Script_Plant>().plant);
        }
    }

    ///// **** loadManager functions **** //

    /**
     * Calls the function DeepCopyDisease
     * and returns the Disease deep
     * @param Plant_Disease
     * @return Plant_Disease
     */
    public static Plant_Disease DeepCopyDisease(Plant_Disease disease)
    {
        // Builds a new disease instance from the fields of a non-null source; the description is
        // set to empty rather than copied.
        return new Plant_Disease
        {
            plantDiseases = disease.plantDiseases,
            diseaseName = disease.diseaseName,
            diseaseDescription = string.Empty,
            spreadRate = disease.spreadRate,
            contagious = disease.contagious,
            infectionRate = disease.infectionRate,
            infectionRadius = disease.infectionRadius,
            StarttimeOfDisease = disease.StarttimeOfDisease,
            diseaseDegree = disease.diseaseDegree
        };
    }
    /**
     * Calls the function DeepCopyModifier
     * and returns the Modifier deep
     * @param Modifier
     * @return Modifier
     */
    public static Modifier DeepCopyModifier(Modifier modifier) 
    {
        // Besides emptying the description, the copy always has displayedInTheShop set to true
        // whatever the source says; modifierType is first set to none and then to the source
        // value, so the source value is what remains.
        Modifier copyModifier = new Modifier();
        copyModifier.modifierName = modifier.modifierName;
        copyModifier.description = string.Empty;
        copyModifier.price = modifier.price;
        copyModifier.harvestPoints = modifier.harvestPoints;
        copyModifier.discount = modifier.discount;
        copyModifier.displayedInTheShop = true;
        copyModifier.modifierType = ModifierType.none;
        copyModifier.modifierType = modifier.modifierType;
        copyModifier.deviceManufacturer = modifier.deviceManufacturer;
        copyModifier.typeDesignation = modifier.typeDesignation;
        copyModifier.typeAdditive = modifier.typeAdditive;
        copyModifier.placeHolder01Manufactorer = modifier.placeHolder01Manufactorer;
        copyModifier.placeHolder02Manufactorer = modifier.placeHolder02Manufactorer;
        copyModifier.amountInMilliliter = modifier.amountInMilliliter;
        copyModifier.dosage = modifier.dosage;
        copyModifier.effectPerLiterWater = modifier.effectPerLiterWater;
        return copyModifier;
    }
    /**
     * Calls the function DeepCopyPlant
     * and returns the Plant deep
     * @param Plant
     * @return Plant
     */
    public static Plant DeepCopyPlant(Plant plant)
    {
        // Each enum is first set to its none value and then to the source's value, so the result
        // matches the source. plantDisease goes through DeepCopyDisease and must therefore be
        // non-null. Fields not assigned here, such as plantPower, keep whatever the Plant
        // constructor gives them.
        Plant copyPlant = new Plant();
        copyPlant.plantName = plant.plantName;
        copyPlant.plantType = PlantType.none;
        copyPlant.plantType = plant.plantType;
        copyPlant.price = plant.price;
        copyPlant.harvestPoints = plant.harvestPoints;
        copyPlant.discount = plant.discount;
        copyPlant.displayedInTheShop = plant.displayedInTheShop;
        copyPlant.sellingCostsPerGramm = plant.sellingCostsPerGramm;
        copyPlant.neededSubstrateType = SubstrateType.none;
        copyPlant.neededSubstrateType = plant.neededSubstrateType;
        copyPlant.insectResistance = plant.insectResistance;
        copyPlant.growStrength = plant.growStrength;
        copyPlant.requiredWind = plant.requiredWind;
        copyPlant.requiredMilliliterWaterInTheHour = plant.requiredMilliliterWaterInTheHour;
        copyPlant.requiredPhValueGrowth = plant.requiredPhValueGrowth;
        copyPlant.requiredPhValueButt = plant.requiredPhValueButt;
        copyPlant.requiredEcValueGrowth = plant.requiredEcValueGrowth;
        copyPlant.requiredEcValueButt = plant.requiredEcValueButt;
        copyPlant.substrateQualityReductionPerDayInPercent = plant.substrateQualityReductionPerDayInPercent;
        copyPlant.humidityIncreaseMaximalInPercent = plant.humidityIncreaseMaximalInPercent;
        copyPlant.requiredLightIntensity = plant.requiredLightIntensity;
        copyPlant.startAccelerationBooster = plant.startAccelerationBooster;
        copyPlant.HoursToDeathWithoutWater = plant.HoursToDeathWithoutWater;
        copyPlant.accelerationFactor = plant.accelerationFactor;
        copyPlant.requiredLightGrowthHoursADay = plant.requiredLightGrowthHoursADay;
        copyPlant.lightTypeGrow = LightType.None;
        copyPlant.lightTypeGrow = plant.lightTypeGrow;
        copyPlant.requiredHumidityGrowth = plant.requiredHumidityGrowth;
        copyPlant.requiredTemperatureGrowth = plant.requiredTemperatureGrowth;
        copyPlant.requiredLightFlowerHoursADay = plant.requiredLightFlowerHoursADay;
        copyPlant.lightTypeButt = LightType.None;
        copyPlant.lightTypeButt = plant.lightTypeButt;
        copyPlant.requiredHumidityButt = plant.requiredHumidityButt;
        copyPlant.requiredTemperatureButt = plant.requiredTemperatureButt;
        copyPlant.maxGrowTime = plant.maxGrowTime;
        copyPlant.maxDryTime = plant.maxDryTime;
        copyPlant.maxHarvestMass = plant.maxHarvestMass;
        copyPlant.maxSubstanceShare = plant.maxSubstanceShare;
        copyPlant.plantStage = PlantStage.none;
        copyPlant.plantStage = plant.plantStage;
        copyPlant.plantGrowthTime = plant.plantGrowthTime;
        copyPlant.plantRemainingTime = plant.plantRemainingTime;
        copyPlant.plantDryToDate = plant.plantDryToDate;
        copyPlant.remainingDrytime = plant.remainingDrytime;
        copyPlant.plantStrength = plant.plantStrength;
        copyPlant.plantHealth = plant.plantHealth;
        copyPlant.plantDisease = DeepCopyDisease(plant.plantDisease);
        copyPlant.plantAgeTimer = plant.plantAgeTimer;
        copyPlant.plantGrowth = plant.plantGrowth;
        copyPlant.plantDryTimer = plant.plantDryTimer;
        copyPlant.plantDryness = plant.plantDryness;
        copyPlant.plantHarvestMass = plant.plantHarvestMass;
        copyPlant.plantActiveSubstanceShare = plant.plantActiveSubstanceShare;
        copyPlant.startGrowthTimeAndDate = plant.startGrowthTimeAndDate;
        copyPlant.endGrowthTimeAndDate = plant.endGrowthTimeAndDate;
        copyPlant.allGrowthTimeAndDate = plant.allGrowthTimeAndDate;
        copyPlant.roomSpaceNumberPlacing = plant.roomSpaceNumberPlacing;
        copyPlant.cuttedSubmeshesList = plant.cuttedSubmeshesList;
        copyPlant.numberOfCuttings = plant.numberOfCuttings;
        return copyPlant;
    }
    /**
     * Calls the function DeepCopySubstrate
     * and returns the Substrate deep
     * @param Substrate substrate
     * @return Substrate
     */
    public static Substrate DeepCopySubstrate(Substrate substrate)
    {
        // The three nested objects are copied through their own helpers (DeepCopyDisease,
        // DeviceManager.DeepCopyWaterSupply and DeepCopyFertilizer), so diseaseSusceptibility and
        // fertilizer must be non-null. The description is emptied.
        Substrate copySubstrate = new Substrate();
        copySubstrate.substrateName = substrate.substrateName;
        copySubstrate.description =  string.Empty;
        copySubstrate.price =  substrate.price;
        copySubstrate.harvestPoints = substrate.harvestPoints;
        copySubstrate.discount =  substrate.discount;
        copySubstrate.displayedInTheShop =  substrate.displayedInTheShop;
        copySubstrate.substrateType =  SubstrateType.none;
        copySubstrate.substrateType =  substrate.substrateType;
        copySubstrate.planttype =  PlantType.none;
        copySubstrate.planttype =  substrate.planttype;
        copySubstrate.deviceManufacturer =  substrate.deviceManufacturer;
        copySubstrate.typeDesignation =  substrate.typeDesignation;
        copySubstrate.typeAdditive =  substrate.typeAdditive;
        copySubstrate.placeHolder01Manufactorer =  substrate.placeHolder01Manufactorer;
        copySubstrate.placeHolder02Manufactorer =  substrate.placeHolder02Manufactorer;
        copySubstrate.maxWaterIntakePerKilogram =  substrate.maxWaterIntakePerKilogram;
        copySubstrate.quality =  substrate.quality;
        copySubstrate.amountInGramm =  substrate.amountInGramm;
        copySubstrate.diseaseSusceptibility =  DeepCopyDisease(substrate.diseaseSusceptibility);
        copySubstrate.susceptibilityFactor =  substrate.susceptibilityFactor;
        copySubstrate.waterSupply =  DeviceManager.DeepCopyWaterSupply(substrate.waterSupply);
        copySubstrate.fertilizer =  DeepCopyFertilizer(substrate.fertilizer);
        copySubstrate.roomSpaceNumberPlacing =  substrate.roomSpaceNumberPlacing;
        return copySubstrate;
    }
    /**
     * Calls the function DeepCopyFertilizer
     * and returns the fertilizer deep
     * @param Fertilizer fertilizer
     * @return Fertilizer
     */
    public static Fertilizer DeepCopyFertilizer(Fertilizer fertilizer)
    {
        // As with the other copies, the description is emptied and each enum is preset then
        // overwritten, leaving the source's value; siteOfAction is preset to space before taking
        // the source value.
        Fertilizer copyFertilizer = new Fertilizer();
        copyFertilizer.fertilizerName = fertilizer.fertilizerName;
        copyFertilizer.description = string.Empty;
        copyFertilizer.price = fertilizer.price;
        copyFertilizer.harvestPoints =  fertilizer.harvestPoints;
        copyFertilizer.discount = fertilizer.discount;
        copyFertilizer.displayedInTheShop = fertilizer.displayedInTheShop;
        copyFertilizer.fertilizerType = FertilizerType.none;
        copyFertilizer.fertilizerType = fertilizer.fertilizerType;
        copyFertilizer.protectorType = ProtectorType.none;
        copyFertilizer.protectorType = fertilizer.protectorType;
        copyFertilizer.deviceManufacturer = fertilizer.deviceManufacturer;
        copyFertilizer.typeDesignation = fertilizer.typeDesignation;
        copyFertilizer.typeAdditive = fertilizer.typeAdditive;
        copyFertilizer.placeHolder01Manufactorer = fertilizer.placeHolder01Manufactorer;
        copyFertilizer.placeHolder02Manufactorer = fertilizer.placeHolder02Manufactorer;
        copyFertilizer.quality = fertilizer.quality;
        copyFertilizer.amountInGramm = fertilizer.amountInGramm;
        copyFertilizer.dosage = fertilizer.dosage;
        copyFertilizer.usableFromPlantstage = PlantStage.none;
        copyFertilizer.usableFromPlantstage = fertilizer.usableFromPlantstage;
        copyFertilizer.usableToPlantstage = PlantStage.none;
        copyFertilizer.usableToPlantstage = fertilizer.usableToPlantstage;
        copyFertilizer.modType = ModifierType.none;
        copyFertilizer.modType = fertilizer.modType;
        copyFertilizer.changeToPerfectValue = fertilizer.changeToPerfectValue;
        copyFertilizer.changeValuePhEc = fertilizer.changeValuePhEc;
        copyFertilizer.siteOfAction = SiteOfAction.space;
        copyFertilizer.siteOfAction = fertilizer.siteOfAction;
        return copyFertilizer;
    }
    /**
     * Calls the function DeepCopyBooster
     * and returns the Booster deep
     * @param Booster booster
     * @return Booster
     */
    public static Booster DeepCopyBooster(Booster booster)
    {
        // boosterType, boosterTime and siteOfAction end with the source's values despite the
        // preset assignments; only the description differs from the source.
        Booster copyBooster = new Booster();
        copyBooster.boosterName = booster.boosterName;
        copyBooster.description = string.Empty;
        copyBooster.price = booster.price;
        copyBooster.harvestPoints = booster.harvestPoints;
        copyBooster.discount = booster.discount;
        copyBooster.displayedInTheShop = booster.displayedInTheShop;
        copyBooster.boosterType = BoosterType.grow;
        copyBooster.boosterType = booster.boosterType;
        copyBooster.boosterTime = BoosterTime.none;
        copyBooster.boosterTime = booster.boosterTime;
        copyBooster.numberOfTime = booster.numberOfTime;
        copyBooster.boostValue = booster.boostValue;
        copyBooster.siteOfAction = SiteOfAction.space;
        copyBooster.siteOfAction = booster.siteOfAction;
        return copyBooster;
    }
    /**
     * Resets All Plants (plantStatus, plantAge, plantTimer, plantDryness)
     * @param Plant plant
     */
    public static void ResetAPlant(Plant plant)
    {
        // Order matters: the timer strings are refreshed first, age next (it may also adjust
        // health), then the stage from growth, and last the drying countdown, which needs the age
        // that ResetPlantAge has just written.
        ResetPlantTimer(plant);
        ResetPlantAge(plant);
        ResetPlantStatus(plant);
        ResetPlantDryness(plant);
    }

    ///// **** LoadManager Functions Begin **** //

    /**
     * If logged out get a timeSpan between
     * the logout and login time
     */
    public static TimeSpan getTimespanLogoutToLogin()
    {
        // Both stamps are parsed by PlayerTimeFormatManager; the span is negative if the login
        // stamp is earlier than the logout stamp. Logout at 10:00 and login at 16:00 the next day
        // gives 30 hours.
        DateTime logout = PlayerTimeFormatManager.DateStringToDate(GameData.current.activePlayerData.lastLogoutTime);
        DateTime login = PlayerTimeFormatManager.DateStringToDate(GameData.current.activePlayerData.actualLoginTime);
        TimeSpan span = login.Subtract(logout); 
        return span;
    }
    /**
     * Get and replace the status dryness value
     * @param Plant plant
     * @param TimeSpan timespan
     */
    public static void ResetAPlantWaterLoading(Plant plant, TimeSpan timespan)
    {
        // Hourly water use is scaled by growth once growth exceeds 10%, otherwise it is fixed at
        // 10% of the requirement: 50 ml per hour at growth 40 gives 20. sky is that times the
        // span's hours divided by 1000, so 20 over 30 hours gives 0.6.
        if (plant != null && plant.plantDryness < 100 && plant.plantStage < PlantStage.harvested)
        {
            // Humidity, temperature and the pot are all taken from the currently selected
            // apartment and room, so the plant is assumed to stand in that room at
            // roomSpaceNumberPlacing.
            float humidity = GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].humidity;
            float waterToSpend;
            if (plant.plantGrowth > 10f) waterToSpend = plant.requiredMilliliterWaterInTheHour *(plant.plantGrowth / 100);
            else waterToSpend = plant.requiredMilliliterWaterInTheHour * 0.1f;
            float actualWater = GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[plant.roomSpaceNumberPlacing].pot.substrate.waterSupply.actualWaterStock;
            float timeOfDay = Convert.ToSingle(timespan.TotalHours);
            float sky = waterToSpend * timeOfDay / 1000;
            // The pot's water temperature is overwritten with the room temperature before the loss
            // formula below reads it, so that formula always works with the room temperature.
            GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[plant.roomSpaceNumberPlacing].pot.substrate.waterSupply.actualWaterTemperature = GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].temperature;
            // This loss only reduces the local copy, used in the comparison below; the stored
            // stock is not lowered by it. With room temperature 20, 30 hours, stock 10 and
            // humidity 50 the loss is 1.01325 * 20 * 1.25 * 0.1 * 0.5 = 1.27, leaving 8.73.
            actualWater = actualWater - (1.01325f * GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[plant.roomSpaceNumberPlacing].pot.substrate.waterSupply.actualWaterTemperature) * (timeOfDay / 24) * (actualWater / 100) * ((100 - humidity) / 100);
            
            // When demand exceeds the reduced local stock, the shortfall is weighted by hourly
            // use: waterToSpend 20, sky 0.6 and local water 0.4 give hurtfull 4, and with
            // HoursToDeathWithoutWater 48 health and dryness each drop by 4 / 48 * 100 = 8.33
            // points.
            if (sky > actualWater)
            {
                float hurtfull = waterToSpend * (sky - actualWater);
                // Health and dryness are changed on the plant stored at the room space in
                // GameData, not on the parameter, and each is floored at 0 instead of going
                // negative.
                if ((GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[plant.roomSpaceNumberPlacing].plant.plantHealth - ((hurtfull / plant.HoursToDeathWithoutWater) * 100)) >= 0)
                {
                    GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[plant.roomSpaceNumberPlacing].plant.plantHealth -= (hurtfull / plant.HoursToDeathWithoutWater) * 100;
                }
                else
                {
                    GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[plant.roomSpaceNumberPlacing].plant.plantHealth = 0;
                }
                if ((GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[plant.roomSpaceNumberPlacing].plant.plantDryness - ((hurtfull / plant.HoursToDeathWithoutWater) * 100)) >= 0)
                {
                    GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[plant.roomSpaceNumberPlacing].plant.plantDryness -= (hurtfull / plant.HoursToDeathWithoutWater) * 100;
                }
                else
                {
                    GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[plant.roomSpaceNumberPlacing].plant.plantDryness = 0;
                }

                // After a shortfall the pot is emptied; otherwise only the demand is taken from
                // the stored stock.
                GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[plant.roomSpaceNumberPlacing].pot.substrate.waterSupply.actualWaterStock = 0;
            }
            else
            {
                GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[plant.roomSpaceNumberPlacing].pot.substrate.waterSupply.actualWaterStock -= sky;
            }

            // The stored stock is capped at one and a half times the pot's maximum: maximum 10
            // caps it at 15.
            if(GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[plant.roomSpaceNumberPlacing].pot.substrate.waterSupply.actualWaterStock > (GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[plant.roomSpaceNumberPlacing].pot.substrate.waterSupply.maximalWaterStock * 1.5f))
            {
                GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[plant.roomSpaceNumberPlacing].pot.substrate.waterSupply.actualWaterStock = GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[plant.roomSpaceNumberPlacing].pot.substrate.waterSupply.maximalWaterStock * 1.5f;
            }
        }
    }
    /**
     * Get and replace the status substrate quality value
     * @param Plant plant
     * @param TimeSpan timespan
     */
    public static void ResetASubstrateQualityLoading(Plant plant, TimeSpan timespan)
    {
		// The daily reduction is spread per hour and multiplied by the elapsed hours: 2% a day
		// over 30 hours lowers quality by 2.5. There is no null check here and no lower bound on
		// quality.
		if (plant.plantStage < PlantStage.harvested)
        {
			float diffrencePerHour = plant.substrateQualityReductionPerDayInPercent / 24.0f;
			float hoursPast = Convert.ToSingle (timespan.TotalHours);
			float maxDifference = diffrencePerHour * hoursPast;
			GameData.current.activePlayerData.apartment [GameData.current.actualApartmentNumber].room [GameData.current.actualRoomNumber].roomspace [plant.roomSpaceNumberPlacing].pot.substrate.quality -= maxDifference;
		}
    }
    /**
     * Get and replace the status disease value
     * @param Plant plant
     * @param TimeSpan timespan
     */
    public static void ResetAPlantDiseasesLoading(Plant plant, TimeSpan timespan)
    {
        // Only a plant with no disease can catch one. The outbreak chance is 100 minus the mean of
        // resistance, strength, health and substrate quality: 80, 60, 90 and 70 give 20 + 15 +
        // 22.5 + 17.5 = 75, so 25.
        if (plant.plantStage < PlantStage.harvested && plant.plantDisease.plantDiseases == Diseases.none)
        {
            float insectResistance = plant.insectResistance;
            float plantStrength = plant.plantStrength;
            float plantHealth = plant.plantHealth;
            Substrate substrateInRoom = GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[plant.roomSpaceNumberPlacing].pot.substrate;
            float substrateQality = substrateInRoom.quality;
            float outbreakPercentage = 100.0f - ((insectResistance / 4) + (plantStrength / 4) + (plantHealth / 4) + (substrateQality / 4));
            if (outbreakPercentage > 0.0f)
            {
                // The player's healfähigkeit lowers the chance by up to 25 points and it is
                // floored at 0: healfähigkeit 40 removes 10, turning 25 into 15.
                if (outbreakPercentage - (25.0f * ((float)GameData.current.activePlayerData.healfähigkeit / 100.0f)) > 0.0f)
                {
                    outbreakPercentage -= (25.0f * ((float)GameData.current.activePlayerData.healfähigkeit / 100.0f));
                }
                else
                {
                    outbreakPercentage = 0.0f;
                }
            }

			if (outbreakPercentage > 0.0f)
			{
				// The span is rounded to whole hours and the loop runs once more than that count,
				// from hour 0 up to and including the last hour; i is also how many hours before
				// now a disease is dated.
				int runTimeInHours = Mathf.RoundToInt (Convert.ToSingle (timespan.TotalHours));
                for (int i = 0; i <= runTimeInHours; ++i)
				{
                    // Each hour is checked only while the plant still has no disease; the
                    // susceptibility branch also leaves the loop with break on a hit.
                    if (plant.plantDisease.plantDiseases == Diseases.none)
                    {
                        // The mold path needs a stock above 115% of the maximum, a prime hour and
                        // an hour of at least 11, so over 30 hours it can fire at hours 11, 13,
                        // 17, 19, 23 and 29; each such hour is a coin flip from GetRandomBoolean.
                        // All other hours use the susceptibility roll.
                        if (substrateInRoom.waterSupply.maximalWaterStock * 1.15f < substrateInRoom.waterSupply.actualWaterStock && checkItIsAPrime(i) && i >= 11)
                        {
                            if (GetRandomBoolean())
                            {
                                ++diseaseAttacks;

                                // Looks up the first GameObject tagged Disease whose
                                // Script_Disease holds mold; every tagged object must carry that
                                // component. If none exists the attack is still counted but
                                // nothing is assigned.
                                var disease = GameObject.FindGameObjectsWithTag("Disease").FirstOrDefault(o => o.GetComponent<Script_Disease>().disease.plantDiseases == Diseases.mold);
                                if (disease != null)
                                {
                                    GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[plant.roomSpaceNumberPlacing].plant.plantDisease = DeepCopyDisease(disease.GetComponent<Script_Disease>().disease);
                                    // The start time is set to now minus i hours in dd/MM/yy
                                    // HH:mm:ss, measured from the current clock rather than the
                                    // login stamp, and the degree starts at 1.
                                    GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[plant.roomSpaceNumberPlacing].plant.plantDisease.StarttimeOfDisease = SubstractTimeFromDateTime(System.DateTime.Now, i, 0, 0).ToString("dd/MM/yy HH:mm:ss");
                                    GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[plant.roomSpaceNumberPlacing].plant.plantDisease.diseaseDegree = 1.0f;
                                }
                            }
                            else
                            {
                                ++diseaseAttacksFailed;
                            }
                        }
                        else
                        {
                            // A hit needs a value below 0.5 from the range 0 to 100 minus the
                            // outbreak chance, so each hour hits with about 0.5 / (100 - chance):
                            // chance 15 gives 0.5 / 85, about 0.59% an hour. Higher chances shrink
                            // the range and raise the odds.
                            float value = UnityEngine.Random.Range(0.0f, 100.0f - outbreakPercentage);
                            if (value < 0.5f)
                            {
                                ++diseaseAttacks;
                                ++newDiseases;
                                // The new disease is a copy of the pot substrate's
                                // diseaseSusceptibility, dated like the mold case, and the loop
                                // ends at once.
                                GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[plant.roomSpaceNumberPlacing].plant.plantDisease = DeepCopyDisease(GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[plant.roomSpaceNumberPlacing].pot.substrate.diseaseSusceptibility);
                                GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[plant.roomSpaceNumberPlacing].plant.plantDisease.StarttimeOfDisease = SubstractTimeFromDateTime(System.DateTime.Now, i, 0, 0).ToString("dd/MM/yy HH:mm:ss");
                                GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[plant.roomSpaceNumberPlacing].plant.plantDisease.diseaseDegree = 1.0f;
                                break;
                            }
                            else
                            {
                                ++diseaseAttacksFailed;
                            }
                        }
                    }
				}
			}
        }
    }
    // Substract time from date Example: substract 4 hours from 17.12.2015 21:21:45 you get 17.12.2015 17:21:45
    public static DateTime SubstractTimeFromDateTime(DateTime theTime, int hours, int minutes, int seconds)
    {
        // The TimeSpan constructor accepts hours past 24, so 30 hours becomes one day and six
        // hours and moves the date back by a day as well.
        TimeSpan substractTime = new TimeSpan(hours, minutes, seconds);
        return theTime.Subtract(substractTime);
    }
    /**
     * Method to decide wheter or not a mold disease
     * occurs when this method is processed
     */
    public static bool GetRandomBoolean()
    {
        // Next(0, 2) returns 0 or 1, so true comes with even odds; a new System.Random is created
        // on every call.
        System.Random rnd = new System.Random();
        return rnd.Next(0, 2) == 0;
    }
    /**
     * Method to decide whether a value is a prime number or not
     * @param int number as value to process
     */
    public static bool checkItIsAPrime(int number)
    {
        int result1;
        // For numbers above 3 it tries every divisor from 2 up to number / 2 + 2, the count given
        // to Enumerable.Range being number / 2 + 1: 9 tries 2 to 6 and finds 3, so false; 11 tries
        // 2 to 7, finds none, so true. 2 and 3 are prime, and 0, 1 and negatives are not.
        if (number > 3)
        {
            result1 = (from x in Enumerable.Range(2, (number / 2) + 1) where number %x == 0 select x).Count() > 0? 0 : 1;
        }
        else if (number == 2 || number == 3)
        {
            result1 = 1;
        }
        else
        {
            result1 = 0;
        }
        bool result2 = result1 == 1;
        return result2;
    }
    /**
     * Start treatment of phytosanitary products plants
     * will increase after it once again plant resistant to pests
     * @param Plant plant
     */
    public static void SetPlantHealthInDisease(Plant plant)
    {
        // Runs only for a plant with health left and a disease. runTime is what
        // PlantTimeFormatManager.DateTimeToTimeSpan returns for the parsed start stamp of the
        // disease.
        if (plant.plantHealth > 0.0f && plant.plantDisease.plantDiseases != Diseases.none)
        {
            TimeSpan runTime = PlantTimeFormatManager.DateTimeToTimeSpan(PlantTimeFormatManager.DateStringToDateTime(plant.plantDisease.StarttimeOfDisease));
            // The rounding happens after multiplying by 0.25, so the subtracted amount is
            // round(hours + 1) and the test holds whenever that is positive: 3 hours gives 4.
            // Otherwise the else branch sets health to 0 and the degree to 10.
            if ((plant.plantHealth - Mathf.RoundToInt(Convert.ToSingle(4.0 * (runTime.TotalHours + 1.0)) * 0.25f)) < plant.plantHealth)
            {
                float diseaseDegree = 0.0f;
                // Mold harms only while the stock is at most 115% of the pot's maximum, taking
                // round(4 * (hours + 1)) * 0.1 points: 5 hours gives 24 * 0.1 = 2.4. Above that
                // level neither health nor the local degree changes, so the write after the
                // branches stores 0.
                if (plant.plantDisease.plantDiseases == Diseases.mold)
                {
                    Substrate substrateInRoom = GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[plant.roomSpaceNumberPlacing].pot.substrate;
                    if((substrateInRoom.waterSupply.maximalWaterStock * 1.15f) >= substrateInRoom.waterSupply.actualWaterStock)
                    {
                        GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[plant.roomSpaceNumberPlacing].plant.plantHealth -= (Mathf.RoundToInt(Convert.ToSingle(4.0 * (runTime.TotalHours + 1.0))) * 0.1f);
                        diseaseDegree = GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[plant.roomSpaceNumberPlacing].plant.plantDisease.diseaseDegree;
                        // A degree below 5 is raised to 5; from 5 upward the rate per rounded hour
                        // is added: Normal at 10 hours adds 1.5, so 6 becomes 7.5. The hours count
                        // from the disease start, so each call adds the whole span again.
                        if (diseaseDegree < 5.0f)
                        {
                            diseaseDegree = 5.0f; // Because 5 is the min value for this type of disease
                        }
                        else
                        {
                            int hours = Mathf.RoundToInt(Convert.ToSingle(runTime.TotalHours));
                            switch (plant.plantDisease.spreadRate)
                            {
                                case SpreadRate.VerySlow:
                                    diseaseDegree += 0.05f * hours;
                                    break;
                                case SpreadRate.Slow:
                                    diseaseDegree += 0.1f * hours;
                                    break;
                                case SpreadRate.Normal:
                                    diseaseDegree += 0.15f * hours;
                                    break;
                                case SpreadRate.Fast:
                                    diseaseDegree += 0.2f * hours;
                                    break;
                                case SpreadRate.VeryFast:
                                    diseaseDegree += 0.25f * hours;
                                    break;
                            }
                        }
                    }
                }
                else
                {
                    // Other diseases cost round(4 * (hours + 1)) * 0.25 points, about hours + 1: 5
                    // hours costs 6. A degree above 10 is set to 10; otherwise it is replaced, not
                    // raised, by rate times hours, so Fast at 12 hours gives 4.8. A spreadRate
                    // outside the five cases keeps the stored degree.
                    GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[plant.roomSpaceNumberPlacing].plant.plantHealth -= (Mathf.RoundToInt(Convert.ToSingle(4.0 * (runTime.TotalHours + 1.0))) * 0.25f);
                    diseaseDegree = GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[plant.roomSpaceNumberPlacing].plant.plantDisease.diseaseDegree;
                    if (diseaseDegree > 10.0f)
                    {
                        diseaseDegree = 10.0f; // Because 10 is the max value for this type of disease
                    }
                    else
                    {
                        int hours = Mathf.RoundToInt(Convert.ToSingle(runTime.TotalHours));
                        switch (plant.plantDisease.spreadRate)
                        {
                            case SpreadRate.VerySlow:
                                diseaseDegree = 0.1f * hours;
                                break;
                            case SpreadRate.Slow:
                                diseaseDegree = 0.2f * hours;
                                break;
                            case SpreadRate.Normal:
                                diseaseDegree = 0.3f * hours;
                                break;
                            case SpreadRate.Fast:
                                diseaseDegree = 0.4f * hours;
                                break;
                            case SpreadRate.VeryFast:
                                diseaseDegree = 0.5f * hours;
                                break;
                        }
                    }
                }

                // Writes the local degree back to the plant at the room space in GameData, which
                // is where the disease was read from.
                GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[plant.roomSpaceNumberPlacing].plant.plantDisease.diseaseDegree = diseaseDegree;
            }
            else
            {
                // Health is zeroed on the parameter, while the degree of 10 goes to the plant
                // stored at the room space.
                plant.plantHealth = 0.0f;
                GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[plant.roomSpaceNumberPlacing].plant.plantDisease.diseaseDegree = 10.0f;
            }
        }
    }
    /*
     * Start the spread of disease between plants
     * for Diseases that are transferable between od plant to plant
     * @param Plant plant
     */
    public static void SetDiseaseSpread(Plant plant)
    {
        // Only contagious diseases spread, and only once degree * 10 reaches 100 minus
        // infectionRate: infectionRate 40 needs a degree of at least 6.
        if (plant.plantDisease.contagious)
        {
            float diseaseDegree = plant.plantDisease.diseaseDegree;
            if ((diseaseDegree * 10) >= (100 - plant.plantDisease.infectionRate))
            {
                byte infectionRadius = plant.plantDisease.infectionRadius;
                // GetPositionInRoom returns the grid cell with x at [0,0] and z at [0,1], as used
                // in the comparisons below.
                byte[,] pos = DeviceManager.GetPositionInRoom(plant.roomSpaceNumberPlacing);
                RoomMap room = GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber];
                for (int i = 0; i < room.roomspace.Count; ++i)
                {
                    // Each other occupied, healthy room space is tested. The square of side 2r + 1
                    // around it matches only on the source's own cell, so the neighbour is reached
                    // when the source lies within r cells on both axes and inside the room bounds:
                    // r 1, source (2,2), neighbour (3,1) qualifies. Each reached neighbour then
                    // gets a coin flip.
                    if (room.roomspace[i].plant != null && i != plant.roomSpaceNumberPlacing && room.roomspace[i].plant.plantDisease.plantDiseases == Diseases.none)
                    {
                        byte[,] posit = DeviceManager.GetPositionInRoom(i);
                        for (int z = (posit[0, 1] - infectionRadius); z <= (posit[0, 1] + infectionRadius); ++z)
                        {
                            for (int x = (posit[0, 0] - infectionRadius); x <= (posit[0, 0] + infectionRadius); ++x)
                            {
                                if (x <= room.roomGrowSpacesSizeX && z <= room.roomGrowSpacesSizeZ && x >= 0 && z >= 0 && x == pos[0, 0] && z == pos[0, 1])
                                {
                                    if (GetRandomBoolean())
                                    {
                                        // The neighbour gets its own copy of the source's disease,
                                        // dated now and restarted at degree 1, so it grows
                                        // independently from there.
                                        room.roomspace[i].plant.plantDisease = DeepCopyDisease(plant.plantDisease);
                                        room.roomspace[i].plant.plantDisease.StarttimeOfDisease = DateTime.Now.ToString("dd/MM/yy HH:mm:ss");
                                        room.roomspace[i].plant.plantDisease.diseaseDegree = 1.0f;
                                    }
                                }
                            }
                        }
                    }

                }
            }
        }
    }
    /**
     * Get the inside situated lamp for
     * a specific roomspace back
     * @param int roomSpaceNumber
     * @return DeviceTime
     */
        public static DeviceTime GetLightOnRoomSpaceLoading(int roomSpaceNumber)
        {
        // Adds up every lamp, on the roof grid and on the floor grid, whose square radius covers
        // the target cell. Each adds I / ((|dx| + 1) * 4) + I / ((|dz| + 1) * 4), so with
        // intensity 400 a lamp directly overhead adds 200 and one cell off in x adds 50 + 100 =
        // 150.
        float lightInt = 0.0f;
        TimeSpan spentTime = TimeSpan.Zero;
        int deviceNumber = 0;

        byte[,] pos = DeviceManager.GetPositionInRoom(roomSpaceNumber);
        RoomMap room = GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber];
        for (int i = 0; i < room.roofspace.Count; ++i)
        {
            if (room.roofspace[i].device != null && room.roofspace[i].device.deviceType == DeviceType.lamp)
            {
                // Roof indices go through the same GetPositionInRoom mapping as room space
                // indices, so roof slot i and floor slot i share a cell.
                byte[,] posit = DeviceManager.GetPositionInRoom(i);
                byte radius = room.roofspace[i].device.lightSettings.lightRadius;
                for (int z = (posit[0, 1] - radius); z <= (posit[0, 1] + radius); ++z)
                {
                    for (int x = (posit[0, 0] - radius); x <= (posit[0, 0] + radius); ++x)
                    {
                        if (x <= room.roomGrowSpacesSizeX && z <= room.roomGrowSpacesSizeZ && x >= 0 && z >= 0 && x == pos[0, 0] && z == pos[0, 1])
                        {
                            lightInt += room.roofspace[i].device.lightSettings.lightIntensity / ((Math.Abs(posit[0, 0] - pos[0, 0]) + 1) * 4);
                            lightInt += room.roofspace[i].device.lightSettings.lightIntensity / ((Math.Abs(posit[0, 1] - pos[0, 1]) + 1) * 4);
                            ++deviceNumber;
                            // Runtimes of all covering lamps are summed here and averaged after
                            // both loops.
                            spentTime += DeviceManager.GetRuntimeDevice(room.roofspace[i].device);
                        }
                    }
                }
            }
        }

        for (int i = 0; i < room.roomspace.Count; ++i)
        {
            if (room.roomspace[i].device != null && room.roomspace[i].device.deviceType == DeviceType.lamp)
            {
                byte[,] posit = DeviceManager.GetPositionInRoom(i);
                byte radius = room.roomspace[i].device.lightSettings.lightRadius;
                for (int z = (posit[0, 1] - radius); z <= (posit[0, 1] + radius); ++z)
                {
                    for (int x = (posit[0, 0] - radius); x <= (posit[0, 0] + radius); ++x)
                    {
                        if (x <= room.roomGrowSpacesSizeX && z <= room.roomGrowSpacesSizeZ && x >= 0 && z >= 0 && x == pos[0, 0] && z == pos[0, 1])
                        {
                            lightInt += room.roomspace[i].device.lightSettings.lightIntensity / ((Math.Abs(posit[0, 0] - pos[0, 0]) + 1) * 4);
                            lightInt += room.roomspace[i].device.lightSettings.lightIntensity / ((Math.Abs(posit[0, 1] - pos[0, 1]) + 1) * 4);
                            ++deviceNumber;
                            spentTime += DeviceManager.GetRuntimeDevice(room.roomspace[i].device);
                        }
                    }
                }
            }
        }

        // The sum is divided by the lamp count only when positive, which also avoids dividing by a
        // zero count: lamps running 10 and 6 hours give 8 hours. With no covering lamp both values
        // are zero.
        if(spentTime > TimeSpan.Zero) spentTime = TimeSpan.FromTicks(spentTime.Ticks / deviceNumber); // get the median or affected time of devices on the roomSpace
        return new DeviceTime { deviceValue = lightInt, runTimeDevice = spentTime };
    }
    /**
     * Change/Get the value plantstrength from plant
     * by help of a formar that checks the plantstatus
     * @param Plant plant
     * @param TimeSpan timespan
     */
    public static void ResetAPlantStrengthLoading(Plant plant, TimeSpan timespan)
    {
        // Only plants with strength within 0 to 100 that are not yet harvested are updated; the
        // result is clamped back into that range.
        if (plant != null && plant.plantStage < PlantStage.harvested && plant.plantStrength <= 100 && plant.plantStrength >= 0)
        {
            Substrate substrateInRoom = GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[plant.roomSpaceNumberPlacing].pot.substrate;
            RoomMap room = GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber];

            // PH-Value & EC-Value
            float phEcvalue;
            if (plant.plantGrowth <= 50 && plant.plantAgeTimer <= 50)
            {
                // The pH score is (200 - 100 * actual / required) * 0.05, clamped to 0 to 5, using
                // the growth requirement while growth and age are at most 50: 7.2 against 6.0
                // gives 80, so 4; 4.8 against 6.0 gives 120, so 6, clamped to 5. The EC score
                // below works the same way.
                phEcvalue = (200.0f - (Math.Abs(substrateInRoom.waterSupply.actualPhValue / plant.requiredPhValueGrowth) * 100));
            }
            else
            {
                phEcvalue = (200.0f - (Math.Abs(substrateInRoom.waterSupply.actualPhValue / plant.requiredPhValueButt) * 100));
            }
            phEcvalue = phEcvalue * 0.05f;
            if (phEcvalue <= 0.0f)
            {
                phEcvalue = 0.0f;
            }
            else if (phEcvalue >= 5.0f)
            {
                phEcvalue = 5.0f;
            }


            float ecValue;
            if (plant.plantGrowth <= 50 && plant.plantAgeTimer <= 50)
            {
                ecValue = (200.0f - (Math.Abs(substrateInRoom.waterSupply.actualEcValue / plant.requiredEcValueGrowth) * 100));
            }
            else
            {
                ecValue = (200.0f - (Math.Abs(substrateInRoom.waterSupply.actualEcValue / plant.requiredEcValueButt) * 100));
            }
            ecValue = ecValue * 0.05f;
            if (ecValue <= 0.0f)
            {
                ecValue = 0.0f;
            }
            else if (ecValue >= 5.0f)
            {
                ecValue = 5.0f;
            }

            DeviceTime deviceTime = GetLightOnRoomSpaceLoading(plant.roomSpaceNumberPlacing);
            // Lightsupply
            float lightSupply = 0.0f;
            // Light ratio is the summed lamp value over requiredLightIntensity, scored up to 20.
            // UV scores 20 at 1 or below, 0 from 2, linear between, so 1.5 gives 10. Daylight
            // scores 20 from 1, 0 at or below 0, 20 times the ratio between. Other types rise to
            // 20 at 1 and fall to 0 at 2, so 1.25 gives 15.
            if (plant.plantAgeTimer < 50 && plant.plantGrowth < 50)
            {
                switch (plant.lightTypeGrow)
                {
                    case LightType.UV:
                        lightSupply = deviceTime.deviceValue / plant.requiredLightIntensity;
                        if (lightSupply <= 1)
                        {
                            lightSupply = 20.0f;
                        }
                        else if (lightSupply >= 2)
                        {
                            lightSupply = 0.0f;
                        }
                        else
                        {
                            lightSupply = 0.2f * (100.0f - ((lightSupply - 1) * 100.0f));
                        }
                        break;
                    case LightType.Daylight:
                        lightSupply = deviceTime.deviceValue / plant.requiredLightIntensity;
                        if (lightSupply >= 1)
                        {
                            lightSupply = 20.0f;
                        }
                        else if (lightSupply <= 0)
                        {
                            lightSupply = 0.0f;
                        }
                        else
                        {
                            lightSupply = 0.2f * (lightSupply * 100.0f);
                        }
                        break;
                    default:
                        lightSupply = deviceTime.deviceValue / plant.requiredLightIntensity;
                        if (lightSupply < 0 || lightSupply >= 2)
                        {
                            lightSupply = 0.0f;
                        }
                        else if (lightSupply <= 1)
                        {
                            lightSupply = lightSupply * 100.0f;
                        }
                        else
                        {
                            lightSupply = 100.0f - ((lightSupply - 1) * 100.0f);
                        }
                        lightSupply = lightSupply * 0.2f;
                        break;
                }
            }
            else
            {
                // Same scoring as the branch above, using the flowering light type once age or
                // growth reaches 50.
                switch (plant.lightTypeButt)
                {
                    case LightType.UV:
                        lightSupply = deviceTime.deviceValue / plant.requiredLightIntensity;
                        if (lightSupply <= 1)
                        {
                            lightSupply = 20.0f;
                        }
                        else if (lightSupply >= 2)
                        {
                            lightSupply = 0.0f;
                        }
                        else
                        {
                            lightSupply = 0.2f * (100.0f - ((lightSupply - 1) * 100.0f));
                        }
                        break;
                    case LightType.Daylight:
                        lightSupply = deviceTime.deviceValue / plant.requiredLightIntensity;
                        if (lightSupply >= 1)
                        {
                            lightSupply = 20.0f;
                        }
                        else if (lightSupply <= 0)
                        {
                            lightSupply = 0.0f;
                        }
                        else
                        {
                            lightSupply = 0.2f * (lightSupply * 100.0f);
                        }
                        break;
                    default:
                        lightSupply = deviceTime.deviceValue / plant.requiredLightIntensity;
                        if (lightSupply < 0 || lightSupply >= 2)
                        {
                            lightSupply = 0.0f;
                        }
                        else if (lightSupply <= 1)
                        {
                            lightSupply = lightSupply * 100.0f;
                        }
                        else
                        {
                            lightSupply = 100.0f - ((lightSupply - 1) * 100.0f);
                        }
                        lightSupply = lightSupply * 0.2f;
                        break;
                }
            }

            float dominantLight;
            float lightDayOrNigth;
            // The averaged lamp runtime is capped at the plant's elapsed growth time parsed from
            // plantGrowthTime.
            TimeSpan runDaylightOrElectricity = PlantTimeFormatManager.TimeStringToTimeSpan(plant.plantGrowthTime);
            if (runDaylightOrElectricity.TotalSeconds <= deviceTime.runTimeDevice.TotalSeconds)
            {
                deviceTime.runTimeDevice = runDaylightOrElectricity;
            }

            // The daily light ratio is lamp hours over the required hours per day for the current
            // phase; dominantLight adds 10 when that phase's light type matches the room's
            // dominant type, otherwise 1.
            if (plant.plantAgeTimer >= 50 || plant.plantGrowth >= 50)
            {
                lightDayOrNigth = Convert.ToSingle(deviceTime.runTimeDevice.TotalHours / TimeSpan.FromHours(plant.requiredLightFlowerHoursADay).TotalHours); // Light Need For day
                if (plant.lightTypeButt == room.dominantLightType)
                {
                    dominantLight = 10.0f;
                }
                else
                {
                    dominantLight = 1.0f;
                }
            }
            else
            {
                lightDayOrNigth = Convert.ToSingle(deviceTime.runTimeDevice.TotalHours / TimeSpan.FromHours(plant.requiredLightGrowthHoursADay).TotalHours); // Light Need For night
                if (plant.lightTypeGrow == room.dominantLightType)
                {
                    dominantLight = 10.0f;
                }
                else
                {
                    dominantLight = 1.0f;
                }
            }

            // Ratio r above 0.0001 and below 1.35 becomes 20r, so 0.75 gives 15 and 1.2 gives 24.
            // Below 0 or from 2 it becomes 0.01. From 1.35 to below 2 it becomes (1 - r) * 20, a
            // negative score: 1.5 gives -10. Values from 0 to 0.0001 are left as they are.
            if (lightDayOrNigth > 0.0001f && lightDayOrNigth < 1.35f)// bug fixes
            {
                lightDayOrNigth = lightDayOrNigth * 20.0f;
            }
            else if (lightDayOrNigth < 0 || lightDayOrNigth >= 2)
            {
                lightDayOrNigth = 0.01f; // bug fix
            }
            else if (lightDayOrNigth > 1 && lightDayOrNigth < 2)
            {
                lightDayOrNigth = (1 - lightDayOrNigth) * 100.0f * 0.2f;
            }

            // Wind
            float wind = (200.0f - (Math.Abs(room.wind / plant.requiredWind) * 100)); // 100 is Perfect
            // Wind is scored like pH but weighted to a maximum of 15: room wind at 1.5 times the
            // requirement gives 50, so 7.5; wind at or below the requirement gives the full 15.
            wind = wind * 0.15f;
            if (wind <= 0.0f)
            {
                wind = 0.0f;
            }
            else if (wind >= 15.0f)
            {
                wind = 15.0f;
            }

            // Humidity
            float humidity;
            if (plant.plantGrowth >= 50 || plant.plantAgeTimer >= 50)
            {
                // Humidity is unclamped, 0.1 times the ratio in percent: room 60 against a
                // requirement of 50 gives 12.
                humidity = 0.1f * (room.humidity / plant.requiredHumidityButt * 100);
            }
            else
            {
                humidity = 0.1f * (room.humidity / plant.requiredHumidityGrowth * 100);
            }

            // Temperature
            float temperature;
            if (plant.plantGrowth >= 50 || plant.plantAgeTimer >= 50)
            {
                // Up to 20% above the requirement the score is a flat 15; beyond that it is 0.15
                // times the ratio in percent, so requirement 25 and room 33 gives 19.8.
                if (room.temperature > plant.requiredTemperatureButt * 1.2f) // 20% over Fault tolerance
                {
                    temperature = 0.15f * (room.temperature / plant.requiredTemperatureButt * 100);
                }
                else
                {
                    temperature = 15.0f;
                }
            }
            else
            {
                if (room.temperature > plant.requiredTemperatureGrowth * 1.2f) // 20% over Fault tolerance
                {
                    temperature = 0.15f * (room.temperature / plant.requiredTemperatureGrowth * 100);
                }
                else
                {
                    temperature = 15.0f;
                }
            }

            // Drying
            float dying = 0.1f * (100.0f - plant.plantDryness);

            // All scores add into one daily total, with drying contributing 0.1 * (100 - dryness).
            // It is scaled by plantPower in percent, and multiplied by accelerationFactor while
            // the stage is at or before startAccelerationBooster and the total is positive.
            float powerMax = ecValue + phEcvalue + lightSupply + dominantLight + lightDayOrNigth + wind + humidity + temperature + dying;
            powerMax = powerMax  * (plant.plantPower / 100.0f);
            if (plant.plantStage <= plant.startAccelerationBooster && powerMax > 0)
            {
                powerMax = powerMax * plant.accelerationFactor;
            }
            // Subtracting from 100 and negating leaves total - 100, so a total above 100 raises
            // strength and below lowers it; that daily change is prorated by hours: total 90 over
            // 36 hours gives -10 / 24 * 36 = -15.
            powerMax = 100.0f - powerMax;
            powerMax = -powerMax;
            powerMax = (powerMax / 24.0f) * Convert.ToSingle(timespan.TotalHours);
            // The new strength is clamped to 0 to 100 instead of applying a change that would
            // cross either end.
            if ((plant.plantStrength + powerMax) < 100 && (plant.plantStrength + powerMax) > 0)
            {
                plant.plantStrength += powerMax;
            }
            else if ((plant.plantStrength + powerMax) >= 100)
            {
                plant.plantStrength = 100;
            }
            else if ((plant.plantStrength + powerMax) <= 0)
            {
                plant.plantStrength = 0;
            }
        }
    }
    /**
     * Get and replace the status plantHealth value
     * @param Plant plant
     * @param TimeSpan timespan
     */
    public static void ResetAPlantHealthLoading(Plant plant, TimeSpan timespan)
    {
        // A current disease first runs SetPlantHealthInDisease and SetDiseaseSpread and multiplies
        // the total by 1.15. A recovering plant sheds 0.15 degree per day, 0.3 over 48 hours with
        // no floor, and gets 1.25; a healthy plant gets 1.
        if (plant != null && plant.plantStage < PlantStage.harvested)
        {
            RoomMap room = GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber];

            // Disease
            float usage;
            if (plant.plantDisease.plantDiseases != Diseases.none)
            {
                SetPlantHealthInDisease(plant);
                SetDiseaseSpread(plant);
                usage = 1.15f;
            }
            else
            {
                if (plant.plantDisease.diseaseDegree > 0.0f)
                {
                    plant.plantDisease.diseaseDegree -= (Convert.ToSingle(timespan.TotalHours) / 24.0f) * 0.15f;
                    usage = 1.25f;
                }
                else
                {
                    usage = 1.0f;
                }
            }

            // Light time is taken exactly as in ResetAPlantStrengthLoading, capped at the elapsed
            // growth time.
            DeviceTime deviceTime = GetLightOnRoomSpaceLoading(plant.roomSpaceNumberPlacing);
            TimeSpan runDaylightOrElectricity = PlantTimeFormatManager.TimeStringToTimeSpan(plant.plantGrowthTime);
            if (runDaylightOrElectricity.TotalSeconds <= deviceTime.runTimeDevice.TotalSeconds)
            {
                deviceTime.runTimeDevice = runDaylightOrElectricity;
            }

            float lightDayOrNigth;
            float dominantLight;
            if (plant.plantAgeTimer >= 50 || plant.plantGrowth >= 50)
            {
                lightDayOrNigth = Convert.ToSingle(deviceTime.runTimeDevice.TotalHours / TimeSpan.FromHours(plant.requiredLightFlowerHoursADay).TotalHours); // Light Need For day
                if (plant.lightTypeButt == room.dominantLightType)
                {
                    dominantLight = 10.0f;
                }
                else
                {
                    dominantLight = 1.0f;
                }
            }
            else
            {
                lightDayOrNigth = Convert.ToSingle(deviceTime.runTimeDevice.TotalHours / TimeSpan.FromHours(plant.requiredLightGrowthHoursADay).TotalHours); // Light Need For Night
                if (plant.lightTypeGrow == room.dominantLightType)
                {
                    dominantLight = 10.0f;
                }
                else
                {
                    dominantLight = 1.0f;
                }
            }

            // Same bands as in the strength formula but weighted by 30: r 0.75 gives 22.5, r 1.5
            // gives -15, and outside the range it is 0.01.
            if (lightDayOrNigth > 0.0001f && lightDayOrNigth < 1.35f)// bug fixes
            {
                lightDayOrNigth = lightDayOrNigth * 30.000002f;
            }
            else if (lightDayOrNigth < 0 || lightDayOrNigth >= 2)
            {
                lightDayOrNigth = 0.01f; // bug fix
            }
            else if (lightDayOrNigth > 1 && lightDayOrNigth < 2)
            {
                lightDayOrNigth = (1 - lightDayOrNigth) * 100.0f * 0.3f;
            }

            // Drying
            float dying = 0.15f * ((100.0f - plant.plantDryness) / 100.0f * 100.0f);

            // Temperature
            float temperature;
            // The tolerance before temperature scoring switches from the flat 15 to the ratio is
            // 15% here, against 20% in the strength formula: requirement 20 switches above 23.
            if (plant.plantGrowth >= 50 || plant.plantAgeTimer >= 50)
            {
                if (room.temperature > plant.requiredTemperatureButt * 1.15f) // 15% over Fault tolerance
                {
                    temperature = 0.15f * (room.temperature / plant.requiredTemperatureButt * 100);
                }
                else
                {
                    temperature = 15.0f;
                }
            }
            else
            {
                if (room.temperature > plant.requiredTemperatureGrowth * 1.15f) // 15% over Fault tolerance
                {
                    temperature = 0.15f * (room.temperature / plant.requiredTemperatureGrowth * 100);
                }
                else
                {
                    temperature = 15.0f;
                }
            }

            // Plantstrength
            float plantStrength = 0.2f * ((plant.plantStrength / 100.0f) * 100.0f);

            // Humidity
            float humidity;
            if (plant.plantGrowth >= 50 || plant.plantAgeTimer >= 50)
            {
                humidity = 0.2f * (room.humidity / plant.requiredHumidityButt * 100); //the value must be increased if the climatic conditions are bad
            }
            else
            {
                humidity = 0.2f * (room.humidity / plant.requiredHumidityGrowth * 100); //the value must be increased if the climatic conditions are bad
            }

            // InsectResistance
            float insectResistance = 0.2f * (plant.insectResistance / 100.0f * 100.0f);

            // Strength, humidity and resistance each weigh 0.2 and drying 0.15. The sum is
            // multiplied by the disease factor and by plantPower in percent, boosted like
            // strength, turned into total - 100 per day, prorated by hours and clamped to 0 to
            // 100: a sum of 80 with factor 1.25 and power 100 gives 100 and no change.
            float health = insectResistance + plantStrength + humidity + dying + temperature + lightDayOrNigth + dominantLight;
            health = health * usage;
            health = health * (plant.plantPower / 100.0f);
            if (plant.plantStage <= plant.startAccelerationBooster && health > 0)
            {
                health = health * plant.accelerationFactor;
            }
            health = 100.0f - health;
            health = -health;
            health = (health / 24.0f) * Convert.ToSingle(timespan.TotalHours);
            if ((plant.plantHealth + health) < 100 && (plant.plantHealth + health) > 0)
            {
                plant.plantHealth += health;
            }
            else if ((plant.plantHealth + health) >= 100)
            {
                plant.plantHealth = 100;
            }
            else if ((plant.plantHealth + health) <= 0)
            {
                plant.plantHealth = 0;
            }
        }
    }
    /**
     * Get and replace the status about the plants growing
     * by help of a formar that checks the plantstatus
     * @param Plant plant
     * @param TimeSpan timespan
     */
    public static void ResetPlantGrowthLoading(Plant plant, TimeSpan timespan)
    {
        // The offline span as a share of the total growth time: 30 hours of 300 is 10%. If that
        // alone reaches 100 with the current growth, growth is set to 100; a total parsed as zero
        // makes the share infinite and lands there too.
        if (plant != null && plant.plantStage < PlantStage.harvested && plant.plantGrowth < 100 && plant.plantAgeTimer < 100)
        {
            double ticks = timespan.TotalSeconds;
            double all = PlantTimeFormatManager.TimeStringToTimeSpan(plant.allGrowthTimeAndDate).TotalSeconds;
            double result = (ticks / all) * 100.0;
            if ((plant.plantGrowth + result) < 100.0)
            {
                float pastPercentage = Convert.ToSingle(result);
                // Light here comes from LoadManager.GetLightIntensityOnRoomSpace and is scored on
                // a 0 to 100 scale with the same per-type shapes as the strength formula.
                float lightIntensity = LoadManager.GetLightIntensityOnRoomSpace(plant.roomSpaceNumberPlacing);
                float roomLightQuality = 0.0f;
                if (plant.plantAgeTimer < 50 && plant.plantGrowth < 50)
                {
                    switch (plant.lightTypeGrow)
                    {
                        case LightType.UV:
                            roomLightQuality = lightIntensity / plant.requiredLightIntensity;
                            if (roomLightQuality <= 1)
                            {
                                roomLightQuality = 100.0f;
                            }
                            else if (roomLightQuality >= 2)
                            {
                                roomLightQuality = 0.0f;
                            }
                            else
                            {
                                roomLightQuality = 100.0f - ((roomLightQuality - 1) * 100.0f);
                            }
                            break;
                        case LightType.Daylight:
                            roomLightQuality = lightIntensity / plant.requiredLightIntensity;
                            if (roomLightQuality >= 1)
                            {
                                roomLightQuality = 100.0f;
                            }
                            else if (roomLightQuality <= 0)
                            {
                                roomLightQuality = 0.0f;
                            }
                            else
                            {
                                roomLightQuality = roomLightQuality * 100.0f;
                            }
                            break;
                        default:
                            roomLightQuality = lightIntensity / plant.requiredLightIntensity;
                            if (roomLightQuality < 0 || roomLightQuality >= 2)
                            {
                                roomLightQuality = 0.0f;
                            }
                            else if (roomLightQuality <= 1)
                            {
                                roomLightQuality = roomLightQuality * 100.0f;
                            }
                            else
                            {
                                roomLightQuality = 100.0f - ((roomLightQuality - 1) * 100.0f);
                            }
                            break;
                    }
                }
                else
                {
                    switch (plant.lightTypeButt)
                    {
                        case LightType.UV:
                            roomLightQuality = lightIntensity / plant.requiredLightIntensity;
                            if (roomLightQuality <= 1)
                            {
                                roomLightQuality = 100.0f;
                            }
                            else if (roomLightQuality >= 2)
                            {
                                roomLightQuality = 0.0f;
                            }
                            else
                            {
                                roomLightQuality = 100.0f - ((roomLightQuality - 1) * 100.0f);
                            }
                            break;
                        case LightType.Daylight:
                            roomLightQuality = lightIntensity / plant.requiredLightIntensity;
                            if (roomLightQuality >= 1)
                            {
                                roomLightQuality = 100.0f;
                            }
                            else if (roomLightQuality <= 0)
                            {
                                roomLightQuality = 0.0f;
                            }
                            else
                            {
                                roomLightQuality = roomLightQuality * 100.0f;
                            }
                            break;
                        default:
                            roomLightQuality = lightIntensity / plant.requiredLightIntensity;
                            if (roomLightQuality < 0 || roomLightQuality >= 2)
                            {
                                roomLightQuality = 0.0f;
                            }
                            else if (roomLightQuality <= 1)
                            {
                                roomLightQuality = roomLightQuality * 100.0f;
                            }
                            else
                            {
                                roomLightQuality = 100.0f - ((roomLightQuality - 1) * 100.0f);
                            }
                            break;
                    }
                }

                // The +20 lifts the quality to the range 20 to 120, so even a dark room keeps some
                // growth.
                roomLightQuality += 20.0f; // increase the intensity to the 20% because of normal sunlight that are concentrated through windows to the plant and so form the bugfix start

                float lampType = 100.0f;
                // The room's current light type is read from the GUI_RoomScreen on the object
                // named Main Camera, which must exist while loading. A mismatch with the phase's
                // light type sets lampType to 75 for Grow or Butt, 85 for Daylight, 55 for UV or
                // IR and 25 for None.
                LightType actualLightType = UnityEngine.GameObject.Find("Main Camera").GetComponent<GUI_RoomScreen>().actualLightType;
                if (plant.plantAgeTimer < 50 && plant.plantGrowth < 50)
                {
                    if (plant.lightTypeGrow != actualLightType)
                    {
                        switch (actualLightType)
                        {
                            case LightType.Grow:
                                lampType = lampType * 0.75f;
                                break;
                            case LightType.Butt:
                                lampType = lampType * 0.75f;
                                break;
                            case LightType.Daylight:
                                lampType = lampType * 0.85f;
                                break;
                            case LightType.UV:
                                lampType = lampType * 0.55f;
                                break;
                            case LightType.IR:
                                lampType = lampType * 0.55f;
                                break;
                            case LightType.None:
                                lampType = lampType * 0.25f;
                                break;
                        }
                    }
                }
                else
                {
                    if (plant.lightTypeButt != actualLightType)
                    {
                        switch (actualLightType)
                        {
                            case LightType.Grow:
                                lampType = lampType * 0.75f;
                                break;
                            case LightType.Butt:
                                lampType = lampType * 0.75f;
                                break;
                            case LightType.Daylight:
                                lampType = lampType * 0.85f;
                                break;
                            case LightType.UV:
                                lampType = lampType * 0.55f;
                                break;
                            case LightType.IR:
                                lampType = lampType * 0.55f;
                                break;
                            case LightType.None:
                                lampType = lampType * 0.25f;
                                break;
                        }
                    }
                }

                // The time share is scaled by the mean of lampType and light quality: 10% with
                // lampType 75 and quality 120 gives mean 97.5 and 9.75.
                pastPercentage = pastPercentage * (((lampType + roomLightQuality) / 2) / 100.0f);
                if (plant.plantStage <= plant.startAccelerationBooster)
                {
                    // The booster applies only while the boosted amount stays at or below
                    // plantAgeTimer: 9.75 with factor 2 gives 19.5, used only if age is at least
                    // 19.5.
                    if (pastPercentage > 0 && (pastPercentage * plant.accelerationFactor) <= Convert.ToSingle(plant.plantAgeTimer))
                    {
                        pastPercentage = pastPercentage * plant.accelerationFactor;
                    }
                }

                // The added growth is scaled by the mean of strength and health in percent: 80 and
                // 60 give 0.7, so 9.75 adds 6.825; a sum reaching 100 is capped there.
                if (plant.plantGrowth + ((((plant.plantStrength + plant.plantHealth) / 2) / 100) * pastPercentage) < 100)
                {
                    plant.plantGrowth += (((plant.plantStrength + plant.plantHealth) / 2) / 100) * pastPercentage;
                }
                else
                {
                    plant.plantGrowth = 100;
                }
            }
            else
            {
                plant.plantGrowth = 100;
            }
        }
    }

    ///// **** Formular calculation **** //

    public static float GetGrowthOfDefinedTimeSpan(Plant plant, TimeSpan timeSpan)
    {
        // Returns the share of maxGrowTime covered by the span, capped at 100 and at what growth
        // still lacks: maxGrowTime 100 hours, span 10 hours and growth 95 give 5 instead of 10.
        // Null or fully grown plants give 0.
        float percentage = 0;
        if (plant != null && plant.plantGrowth < 100)
        {
            double ticks = timeSpan.Ticks;
            double all = PlantTimeFormatManager.TimeStringToTimeSpan(plant.maxGrowTime).Ticks;
            double result = (ticks / all) * 100;
            if (result > 100) result = 100;
            if ((plant.plantGrowth + result) < 100)
            {
                percentage = Convert.ToSingle(result);
            }
            else
            {
                percentage = 100 - plant.plantGrowth;
            }
        }
        return percentage;
    }
    /// <summary>
    /// Returns a change in harvest mass: positive before the harvest stage, negative from harvest
    /// on. Other cases, including a plant at harvest stage with growth under 100, give 0.
    /// </summary>
    public static float GetHarvestMassOfDefinedTimeSpan(Plant plant, TimeSpan timeSpan)
    {
        float percentage = 0;
        if (plant != null)
        {
            if(plant.plantStage < PlantStage.harvest) // Harvest mass only active from 1 to 5 day and also not harvest day (Easy growth only in the grow period)
            {
                // Before harvest, mass grows only once growth exceeds 50, by the span's share of
                // maxGrowTime, capped at 100 and at what mass still lacks.
                if (plant.plantGrowth > 50 && plant.plantHarvestMass < 100)
                {
                    double ticks = timeSpan.Ticks;
                    double all = PlantTimeFormatManager.TimeStringToTimeSpan(plant.maxGrowTime).Ticks;
                    double result = (ticks / all) * 100;
                    if (result >= 100) result = 100;
                    if ((plant.plantHarvestMass + result) < 100)
                    {
                        percentage = Convert.ToSingle(result);
                    }
                    else
                    {
                        percentage = 100 - plant.plantHarvestMass;
                    }
                }
            }
            else if (plant.plantGrowth >= 100) // Harvest mass only minimal from the day after the last growth day (Only from harvested time, because the plant stand till harvest)
            {
                // From the harvest stage on, the span's share of maxDryTime times 0.43 is returned
                // as a loss: 24 hours of 240 gives 10 * 0.43 = -4.3. If the loss would take mass
                // to 0 or below, 0 is returned instead.
                double ticks = timeSpan.Ticks;
                double all = PlantTimeFormatManager.TimeStringToTimeSpan(plant.maxDryTime).Ticks;
                double result = (ticks / all) * 100;
                result = result * 0.43f;
                if (result <= 0)
                {
                    result = 0;
                }

                if ((plant.plantHarvestMass - result) > 0)
                {
                    percentage = Convert.ToSingle(-result);
                }
                else
                {
                    percentage = 0.0f;
                }
            }
        }
        return percentage;
    }
    /// <summary>
    /// Returns an increase of the active substance share: needs share under 100, some harvest mass,
    /// and growth or age above 50. Before harvest it is 20% of the span's share of maxGrowTime.
    /// </summary>
    public static float GetSubstanceShareOfDefinedTimeSpan(Plant plant, TimeSpan timeSpan)
    {
        float percentage = 0;
        if (plant != null && plant.plantActiveSubstanceShare < 100 && plant.plantHarvestMass > 0)
        {
            if (plant.plantGrowth > 50 || plant.plantAgeTimer > 50)
            {
                double ticks = 0;
                if (plant.plantStage < PlantStage.harvest)
                {
                    if (plant.plantHarvestMass > 0)
                    {
                        ticks = timeSpan.Ticks;
                        double all = PlantTimeFormatManager.TimeStringToTimeSpan(plant.maxGrowTime).Ticks;
                        ticks = (ticks / all) * 100;
                        ticks *= 0.2f; // min 20% (Dependence on time and quality)
                    }
                }
                else
                {
                    // From harvest on the span is measured against maxDryTime, halved at the
                    // harvest stage but full once harvested: 24 hours of 240 gives 5 at harvest
                    // and 10 after; the result is capped at what the share still lacks.
                    ticks = timeSpan.Ticks;
                    double all = PlantTimeFormatManager.TimeStringToTimeSpan(plant.maxDryTime).Ticks;
                    ticks = (ticks / all) * 100;
                    if (plant.plantStage == PlantStage.harvest)
                    {
                        ticks *= 0.5f;
                    }
                }

                if (ticks >= 100) ticks = 100;
                if ((plant.plantActiveSubstanceShare + ticks) < 100)
                {
                    percentage = Convert.ToSingle(ticks);
                }
                else
                {
                    percentage = 100 - plant.plantActiveSubstanceShare;
                }
            }
        }
        return percentage;
    }
    /// <summary>
    /// Returns a dryness increase from the harvest stage on, measured against remainingDrytime,
    /// which ResetPlantDryness keeps up to date.
    /// </summary>
    public static float GetPlantDrynessOfDefinedTimeSpan(Plant plant, TimeSpan timeSpan)
    {
        float percentage = 0;
        if (plant != null && plant.plantStage >= PlantStage.harvest && plant.plantDryness < 100)
        {
            double ticks = timeSpan.TotalSeconds;
            double all = PlantTimeFormatManager.TimeStringToTimeSpan(plant.remainingDrytime).TotalSeconds;
            // Clamped to 0 to 100 and to what dryness still lacks: 12 hours of 48 gives 25. A
            // remaining time of zero with a positive span makes the share infinite, clamped to
            // 100, so the plant is brought to full dryness.
            double result = (ticks / all) * 100;
            if (result >= 100)
            {
                result = 100;
            }
            else if (result <= 0)
            {
                result = 0;
            }
            
            if ((plant.plantDryness + result) < 100)
            {
                if ((plant.plantDryness + result) > 0)
                {
                    percentage = Convert.ToSingle(result);
                }
                else
                {
                    percentage = 0.0f;
                }
            }
            else
            {
                percentage = 100 - plant.plantDryness;
            }
        }
        return percentage;
    }

    ///// **** LoadManager Functions End **** //


    /**
     * Change/Get the value plantHarvestMass from plant
     * by help of a formar that checks the plantstatus
     * @param Plant plant
     * @param TimeSpan timespan
     */
    public static void ResetPlantButtLoading(Plant plant, TimeSpan timespan)
    {
        // Harvest mass grows only past 50 on age or growth, before either reaches 100, and only
        // when the room's dominant light is the plant's flowering type. The reference is half the
        // elapsed growth time: 200 hours gives 100, so 10 hours is 10%.
        if (plant != null && plant.plantAgeTimer < 100 && plant.plantGrowth < 100)
        {
            if (plant.plantAgeTimer > 50 || plant.plantGrowth > 50)
            {
                if(GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].dominantLightType == plant.lightTypeButt)
                {
                    double ticks = timespan.TotalSeconds;
                    double all = PlantTimeFormatManager.TimeStringToTimeSpan(plant.plantGrowthTime).TotalSeconds / 2;
                    double result = (ticks / all) * 100.0;
                    if ((plant.plantHarvestMass + result) < 100.0)
                    {
                        float butt = Convert.ToSingle(result);
                        float lightIntensity = LoadManager.GetLightIntensityOnRoomSpace(plant.roomSpaceNumberPlacing);
                        float roomLightQuality = 0.0f;
                        if (plant.plantAgeTimer < 50 && plant.plantGrowth < 50)
                        {
                            switch (plant.lightTypeGrow)
                            {
                                case LightType.UV:
                                    roomLightQuality = lightIntensity / plant.requiredLightIntensity;
                                    if (roomLightQuality <= 1)
                                    {
                                        roomLightQuality = 100.0f;
                                    }
                                    else if (roomLightQuality >= 2)
                                    {
                                        roomLightQuality = 0.0f;
                                    }
                                    else
                                    {
                                        roomLightQuality = 100.0f - ((roomLightQuality - 1) * 100.0f);
                                    }
                                    break;
                                case LightType.Daylight:
                                    roomLightQuality = lightIntensity / plant.requiredLightIntensity;
                                    if (roomLightQuality >= 1)
                                    {
                                        roomLightQuality = 100.0f;
                                    }
                                    else if (roomLightQuality <= 0)
                                    {
                                        roomLightQuality = 0.0f;
                                    }
                                    else
                                    {
                                        roomLightQuality = roomLightQuality * 100.0f;
                                    }
                                    break;
                                default:
                                    roomLightQuality = lightIntensity / plant.requiredLightIntensity;
                                    if (roomLightQuality < 0 || roomLightQuality >= 2)
                                    {
                                        roomLightQuality = 0.0f;
                                    }
                                    else if (roomLightQuality <= 1)
                                    {
                                        roomLightQuality = roomLightQuality * 100.0f;
                                    }
                                    else
                                    {
                                        roomLightQuality = 100.0f - ((roomLightQuality - 1) * 100.0f);
                                    }
                                    break;
                            }
                        }
                        else
                        {
                            switch (plant.lightTypeButt)
                            {
                                case LightType.UV:
                                    roomLightQuality = lightIntensity / plant.requiredLightIntensity;
                                    if (roomLightQuality <= 1)
                                    {
                                        roomLightQuality = 100.0f;
                                    }
                                    else if (roomLightQuality >= 2)
                                    {
                                        roomLightQuality = 0.0f;
                                    }
                                    else
                                    {
                                        roomLightQuality = 100.0f - ((roomLightQuality - 1) * 100.0f);
                                    }
                                    break;
                                case LightType.Daylight:
                                    roomLightQuality = lightIntensity / plant.requiredLightIntensity;
                                    if (roomLightQuality >= 1)
                                    {
                                        roomLightQuality = 100.0f;
                                    }
                                    else if (roomLightQuality <= 0)
                                    {
                                        roomLightQuality = 0.0f;
                                    }
                                    else
                                    {
                                        roomLightQuality = roomLightQuality * 100.0f;
                                    }
                                    break;
                                default:
                                    roomLightQuality = lightIntensity / plant.requiredLightIntensity;
                                    if (roomLightQuality < 0 || roomLightQuality >= 2)
                                    {
                                        roomLightQuality = 0.0f;
                                    }
                                    else if (roomLightQuality <= 1)
                                    {
                                        roomLightQuality = roomLightQuality * 100.0f;
                                    }
                                    else
                                    {
                                        roomLightQuality = 100.0f - ((roomLightQuality - 1) * 100.0f);
                                    }
                                    break;
                            }
                        }

                        // The base light quality is raised by 35 here, more than the 20 used for
                        // growth.
                        roomLightQuality += 35.0f; // increase the intensity to the 35% because of normal sunlight that are concentrated through windows to the plant and so form the bugfix start

                        float lampType = 100.0f;
                        // A light type other than the flowering type scales lampType to 60. If it
                        // is not the growth type either, that 60 is scaled again to 30 for Grow or
                        // Butt, 12 for Daylight and 39 for UV, IR or None; the growth type alone
                        // leaves 60.
                        LightType actualLightType = UnityEngine.GameObject.Find("Main Camera").GetComponent<GUI_RoomScreen>().actualLightType;
                        if (plant.lightTypeButt != actualLightType)
                        {
                            lampType = lampType * 0.60f;
                            if (plant.lightTypeGrow != actualLightType)
                            {
                                switch (actualLightType)
                                {
                                    case LightType.Grow:
                                        lampType = lampType * 0.5f;
                                        break;
                                    case LightType.Butt:
                                        lampType = lampType * 0.5f;
                                        break;
                                    case LightType.Daylight:
                                        lampType = lampType * 0.2f;
                                        break;
                                    case LightType.UV:
                                        lampType = lampType * 0.65f;
                                        break;
                                    case LightType.IR:
                                        lampType = lampType * 0.65f;
                                        break;
                                    case LightType.None:
                                        lampType = lampType * 0.65f;
                                        break;
                                }
                            }
                        }

                        // Scaled like growth: 10% with lampType 60 and quality 135 gives mean
                        // 97.5, so 9.75, and strength and health averaging 50 halve that to 4.875.
                        // Mass is capped at 100.
                        butt = butt * (((lampType + roomLightQuality) / 2) / 100.0f);
                        plant.plantHarvestMass += ((((plant.plantStrength + plant.plantHealth) / 2) / 100) * butt);
                        if (plant.plantHarvestMass > 100)
                        {
                            plant.plantHarvestMass = 100;
                        }
                    }
                    else
                    {
                        plant.plantHarvestMass = 100;
                    }
                }
            }
        }
    }
    /**
     * Change/Get the value plantActiveSubstanceShare from plant
     * by help of a formar that checks the plantstatus, 
     * and light in the room
     * @param Plant plant
     * @param TimeSpan timespan
     */
    public static void ResetPlantSubstanceShareLoading(Plant plant, TimeSpan timespan)
    {
        if (plant != null)
        {
            // The base share is scaled by the mean of three factors with ceilings 0.5, 0.25 and
            // 0.25, so at most a third of it is added. Light at half the requirement gives 0.25,
            // dryness 20 gives 0.2, room 18 against a mean requirement of 24 gives 0.0625; the
            // mean is 0.171, so a base of 5 adds 0.85.
            float getPercentage = GetSubstanceShareOfDefinedTimeSpan(plant, timespan);
            float lightIntensity = LoadManager.GetLightIntensityOnRoomSpace(plant.roomSpaceNumberPlacing);
            float roomLightQuality = 1.0f - (lightIntensity / plant.requiredLightIntensity);
            if (roomLightQuality < 0) roomLightQuality = 0;
            roomLightQuality = roomLightQuality * 0.50f; // min 50% litght
            float dryness = (100.0f - plant.plantDryness) / 100;
            dryness = dryness * 0.25f; // min 25% (Dependence on time, dryness and light strong)

            float qualityTemperature;
            RoomMap room = GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber];
            qualityTemperature = 1 - (room.temperature / ((plant.requiredTemperatureButt + plant.requiredTemperatureGrowth) / 2));
            if (qualityTemperature < 0)
            {
                qualityTemperature = 0;
            }
            qualityTemperature = qualityTemperature * 0.25f; // min 25% (Dependence on time, dryness, temperature and light strong)

            getPercentage = getPercentage * ((roomLightQuality + dryness + qualityTemperature) / 3);
            plant.plantActiveSubstanceShare += getPercentage;
        }
    }
    /**
     * Change/Get the value plantDryness and plantHarvestMass from plant
     * by help of a formar that checks the plantstatus
     * @param Plant plant
     * @param TimeSpan timespan
     */
    public static void ResetPlantDryingLoading(Plant plant, TimeSpan timespan)
    {
        if (plant != null)
        {
            // Dryness gain is scaled by the mean of a temperature and a humidity factor, each 1
            // minus the room value over the mean requirement, floored at 0 and halved: room 20
            // against 25 and humidity 40 against 50 both give 0.1, so a base of 25 adds 2.5.
            RoomMap room = GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber];
            float getDryness = GetPlantDrynessOfDefinedTimeSpan(plant, timespan);
            float temperature = 1 - (room.temperature / ((plant.requiredTemperatureButt + plant.requiredTemperatureGrowth) / 2));
            if (temperature < 0)
            {
                temperature = 0;
            }
            temperature = temperature * 0.5f; // min 50% (Dependence on time and temperature)

            float humidity = 1 - (room.humidity / ((plant.requiredHumidityGrowth + plant.requiredHumidityButt) / 2));
            if (humidity < 0)
            {
                humidity = 0;
            }
            humidity = humidity * 0.5f; // min 50% (Dependence on time and humidity)
            getDryness = getDryness * ((humidity + temperature) / 2);
            plant.plantDryness += getDryness;

            // The harvest mass change is positive before the harvest stage and already negative
            // afterwards, so it is added either way.
            float getHarvest = GetHarvestMassOfDefinedTimeSpan(plant, timespan);
            plant.plantHarvestMass += getHarvest;
        }
    }

    /**
     * Change a String from plant logout time stamp to render the correct time
     * into plant in the room
     * @param String dateString   // the old stamp
     * @return String substractDateString   // the modified stamp
     */
    public static string DateStringSubstractLoggedInTime(string dateString)
    {
        // Subtracting date minus login from date leaves the login time, so the result is the
        // actual login time in dd/MM/yy HH:mm:ss whatever stamp is passed in: a stamp at 08:00
        // with login at 10:00 gives a difference of -2 hours, and 08:00 minus -2 hours is 10:00.
        string dateFormat = "dd/MM/yy HH:mm:ss";
        DateTime date = PlayerTimeFormatManager.DateStringToDate(dateString);
        DateTime actualLoginTime = PlayerTimeFormatManager.DateStringToDate(GameData.current.activePlayerData.actualLoginTime);
        TimeSpan loggedOutTime = date.Subtract(actualLoginTime);
        date = date.Subtract(loggedOutTime);
        return date.ToString(dateFormat);
    }

    /**
     * Total calculation of all plants
     * @param Plant plant
     */
    public static void ResetAPlantLoading(Plant plant)
    {
        // The offline span is read once and fed to every step in this order: water and substrate
        // before disease, which reads stock and quality; strength before health, which uses
        // strength; both before growth, which uses their mean; the stage after growth; then
        // harvest mass, drying and substance share, which reads dryness and mass. Nothing marks
        // the span as used, so a second call applies it again.
        TimeSpan timeSpan = getTimespanLogoutToLogin();
        ResetAPlant(plant);
        ResetAPlantWaterLoading(plant, timeSpan);
        ResetASubstrateQualityLoading(plant, timeSpan);
        ResetAPlantDiseasesLoading(plant, timeSpan);
        ResetAPlantStrengthLoading(plant, timeSpan);
        ResetAPlantHealthLoading(plant, timeSpan);
        ResetPlantGrowthLoading(plant, timeSpan);
        ResetPlantStatus(plant);
        ResetPlantButtLoading(plant, timeSpan);
        ResetPlantDryingLoading(plant, timeSpan);
        ResetPlantSubstanceShareLoading(plant, timeSpan);
    }
}
