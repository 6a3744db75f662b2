/*
 * Declares the game's enumerations, grouped under comments for player, room, plant, device, enemy
 * and world settings. Seventeen enums have a German twin ending in DE. Each twin has the same
 * number of members in the same order and starts at the same value, so one integer picks the
 * matching English and German entry. Language chooses between the two, as the message code in
 * ShareController shows by switching on it.
 */
using UnityEngine;


/// <summary>
/// Noop is 0 and BlodyBeginner is pinned to 1, so the later ranks count on to WeedLegend at 12.
/// PlayerStatDE has no explicit values, so its 13 entries run from 0 to 12 and line up index for
/// index.
/// </summary>
public enum PlayerStat{Noop = 0, BlodyBeginner = 1, MaybyGrower, MasterOfPlantage, BetterThanTheOther, GrandMaster, Expert, TheMan, GuruOfThePlants, GodOfPot, MasterOfTheUniverse, HippyLeader, WeedLegend}
public enum PlayerStatDE{Neuling, BlutigerAnfaenger, Vielleichtverlierer, MeisterDerAnfänger, BesserAlsZuvor, MeisterDesGemüses, ExperteLevelEins, DerMann, Pflanzenguru, GottDesTopfes, MeisterDesUniversums, HippieFührer, WeedLegende}
/// <summary>
/// EN is 0, so it is the value of any Language field that has not been set; ShareController
/// switches on this value to choose between English and German message text.
/// </summary>
public enum Language{EN = 0, DE}


// Room
public enum ApartmentType{LowerWorkingClass = 4, WorkingClass, MiddleClass, HeighClass, LuxaryClass, RoyalClass, DictatorClass}
/// <summary>
/// Both apartment enums start at 4, so LowerWorkingClass and NiedrigeArbeiterKlasse are 4, and
/// DictatorClass and Diktatorklasse are 10. The default value 0 names no member of either enum.
/// </summary>
public enum ApartmentTypeDE{NiedrigeArbeiterKlasse = 4, ArbeiterKlasse, Mittelstand, HoherMittelstand, LuxusKlasse, Koenigsklasse, Diktatorklasse}
public enum RoomType{Bathroom, Kitchen, Dressingroom, Childrensroom, Bedroom, Livingroom}
public enum RoomTypeDE{Bad, Kueche, Ankleidezimmer, Kinderzimmer, Schlafzimmer, Wohnzimmer}
public enum RoomSpaceObject{none, plant, device, roomDevice, pot}
public enum ArmMode{Mirror, MirrorAngle, Induvidual}


// Plant
public enum PlantStage{none, seed, germ, cutting, young, adult, harvest, harvested};
/// <summary>
/// PlantStage and PlantStageDE each run from none/Keins at 0 to harvested/Geerntet at 7.
/// </summary>
public enum PlantStageDE{Keins, Saat, Keimling, Steckling, Jung, Alt, Ernte, Geerntet};
public enum PlantType{none, all, other, hemp, mushroom, grass, cactus, coca, poppy}
public enum PlantTypeDE{Keiner, Alle, Andere, Hanf, Pilz, Gras, Kaktus, Koa, Mohn}
public enum SubstrateType{none, all, soil, breedigGround, hydro, hydroAndSoil, hydroAndBreedingGround}
public enum SubstrateTypeDE{nichts, alles, Erde, Naehrboden, Hydro, HydroUndErde, HydroUndNaehrboden}
public enum SpreadRate{VerySlow, Slow, Normal, Fast, VeryFast};

public enum LightType{None, Grow, Butt, Daylight, UV, IR}
public enum LightTypeDE{Keiner, Wachstum, Blüte, Tageslicht, UV, IR}
public enum FertilizerType{none, all, mushroom, grass, hemp, poppy}
public enum FertilizerTypeDE{nichts, alles, Pilze, Gras, Hanf, Schlafmohn}
public enum ProtectorType{none, allInsects, all, spiderMite, aphid, mold}
public enum ProtectorTypeDE{nichts, AlleInsekten, alles, Spinnenmilben, Blattlaeuse, Schimmel}

public enum PotType{soilPot, hydroPot, autoIrrigatedPot, mushroomBox}

// Device
public enum DeviceType{none, lamp, fan, irrigation, holder, meter, humidifier, watersupply, combination, timer}
public enum IrrigationType{none, wateringCan, AutoPot, Nutriculture, Aeroponik, Hydroponik}
public enum HumidifierType{Dehumidifier, Humidifier}
public enum DeviceBoosterType{none, power}
public enum DeviceManufacturer{ none, yes}
public enum DeviceRoomSpace{none, RoomSpace, RoofSpace, Space, Plant, Pot, Substrate, Device, Room, Apartment}
public enum MeterType{none, ph, ec, combinationPhEc, thermometer, combinationPhEcTherm, lux, humidity, wind, measuringCup, combinationAll, combinationHumidityTherm}
public enum ModifierType{none, ph, ec, phEc}

public enum SiteOfAction{space, room, apartment}
public enum SiteOfActionDE{Platz, Raum, Apartment}

// Enemy
public enum Diseases{none, mold, spidermite, aphid}

public enum AIBehaviour{coward, scared, attentively,  normal, courageous, veryBrave, suicidal, searchingly, irritating}
public enum AIAnimations{Idle, Walk, Jump, Gothit, Attack, Death}

public enum playerClass{Grower, Trader, Criminal}
public enum playerClassDE{Erzeuger, Händler, Krimineller}
public enum difficulty{Easy, Normal, Hard, Extreme}
public enum difficultyDE{Einfach, Normal, Schwer, Extrem}

public enum SurroundingType{criminal, low, middle, hight, luxary, royal}
public enum SurroundingTypeDE{kriminell, niedrig, mittel, hoch, luxus, koeniglich}

public enum PointType{all, loot, enemy, quest, specialNpc}

public enum Performance{MIN, MID, MAX}

public enum BoosterType{grow, dry, health, strength};
/// <summary>
/// BoosterTime has 8 members, from none at 0 to jear at 7. BoosterTimeDE ends with a trailing
/// comma, which C# accepts, and it still holds 8 matching entries.
/// </summary>
public enum BoosterTime{none, allTime, minute, hour, day, week, month, jear};
public enum BoosterTypeDE{Wachstum, Trocknung, Heilung, Staerke};
public enum BoosterTimeDE{Keine, AlleZeit, Minute, Stunde, Tag, Woche, Monat, Jahr, };


public enum WeatherSeason{Winter, Spring, Summer, Autumn};
public enum WeatherSeasonDE{Winter, Frühling, Sommer, Herbst};
public enum WeatherDayTime{Morning, Noon, Afternoon, Evening, Night};
public enum WeatherDayTimeDE{Morgen, Mittag, Nachmittag, Abend, Nacht};

public enum shopType{all, seedgrowing, hardware, chemicals, realPurchasing}
