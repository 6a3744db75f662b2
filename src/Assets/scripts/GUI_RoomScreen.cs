/*
 * Computes the environment figures of the currently selected room from the shared save data, and
 * holds the screen's assets and per-room totals. ResetTheRoom walks every room slot and roof slot
 * of the room picked by GameData.current's apartment and room indexes. It sums power, lamp heat,
 * light, fan cooling and wind, humidity, loudness and plant counts, then writes the results onto
 * that room and sets the meter flags from the room-level devices. OnEnable runs it and sizes the
 * shared button metrics, Update restarts it each frame outside move and turn modes, and OnDisable
 * closes open panels.
 */
using System.Linq;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public partial class GUI_RoomScreen : MonoBehaviour
{
	#region Required - Graphics
	[Header ("Required - Graphics")]
	public GUISkin mySkin;
	public GUISkin myInfoSkin;
    public Material basementMaterial;
	public List<Material> roomWallMaterial = new List<Material>();
    public List<Material> roomGroundMaterial = new List<Material>();
    public Material RoomShineMaterial;
    public List<Color> RoomShineColors = new List<Color>();

	public Material WindowMaterial;
	public Material DoorMaterial;
	#endregion



	// STANDARD ROOM ICONS
	#region Standard Icons Room
	[Header ("Standard Icons Room")]
	public Texture2D moneyIconTexture;
	public Texture2D harvestPointsIconTexture;

	public Texture2D toPotSpace;
	public Texture2D toRoomSpace;
	public Texture2D toRoofSpace;

	public Texture2D checkmarkTextureCubes;

	public Texture2D turnObjectButton_Off; 
	public Texture2D moveObjectButton_Off;
	public GameObject turnArrowsObject;
	public GameObject moveArrowsObject;
	/// <summary>
	/// Read by Update: while it is true and an object is being moved or turned,
	/// SetMovedObjectToRoomSpace is called every frame.
	/// </summary>
	public bool isSettingProcess = false;

	public Texture2D dateIconTexture;
	public Texture2D manureIconTexture;

	#endregion



	// Room Data
	// RIGHT ICONS DESIGN
	#region Right Icons Room Data
	[Header ("Right Icons Room Data")]
	private Texture2D toggleTex;
	public Texture2D plantNumberIconTexture;
	public Texture2D hempNumber;
	public Texture2D grassNumber;
	public Texture2D mushroomNumber;
	public Texture2D cactusNumber;
	public Texture2D cocaNumber;
	public Texture2D poppyNumber;
	public Texture2D otherPlantsNumber;

	// Light
	public Texture2D lightIntensityIconTextureOff;
	// Irrigation
	public Texture2D waterIconTextureOff;
	// pH Meter
	public Texture2D phValueIconTexture;
	// EC Meter
	public Texture2D ecValueIconTexture;
	// Thermometer
	public Texture2D temperatureIconTexture;
	// Humidity
	public Texture2D humidityIconTexture;
	public Texture2D humidifireIconTexture;
	public Texture2D fanIconTextureOff;
	#endregion



	#region Buttons Room
	[Header ("Buttons Room")]

	// To share or apartment screen
	public Texture2D toShareScreenButtonOff;
	public Texture2D toApartmentScreenButton;

	// STANDARD BUTTONS ROOM DESIGN
	public Texture2D forwardRoomSpaceNumber;
	public Texture2D backwardRoomSpaceNumber;
	public Texture2D changeDirectionSwitcher;
	public Texture2D forwardRoomSpaceNumberZ;
	public Texture2D backwardRoomSpaceNumberZ;

	public Texture2D settingButtonTextureOff;
	public Texture2D inventoryButtonTexture;
	#endregion



	// FIRST TIME BUTTON DESIGN
	#region Firsttime GFX
	[Header ("Firsttime GFX")]
	public Texture2D cameraButton;
	public Texture2D DeviceScreen01;
	public Texture2D DeviceScreen02;
	public Texture2D DeviceScreen03;
	public Texture2D DeviceScreen04;
	public Texture2D DeviceScreen05;
	public Texture2D PlantScreen01;
	public Texture2D PlantScreen02;
	public Texture2D PlantScreen03;
	public Texture2D PlantScreen04;
	public Texture2D PlantScreen05;
	public Texture2D PotScreen01;
	public Texture2D PotScreen02;
	public Texture2D PotScreen03;
	public Texture2D InventoryScreen01;
	public Texture2D InventoryScreen02;
	public Texture2D RankingButton;
	#endregion




	// INFORMATION BUTTON DESIGN
	#region Information GFX
	[Header ("Information GFX")]
	public Texture2D informationButtonOff;
	public Texture2D camDescription1;
	public Texture2D camDescription2;
	public Texture2D camDescription3;
	public Texture2D camDescription4;
	public Texture2D camDescription5;
	public Texture2D camDescription6;

	// Information Scroll Position
	private Vector2 scrollPositionInformations;
	/// <summary>
	/// Update adds each vertical drag times scrollSpeedSrollviews to this offset's y, only while
	/// the camera settings panel is open.
	/// </summary>
	private Vector2 scrollPositionCamInformations;
	// Check a Window is open
	private bool windowIsOpen;
	#endregion



	#region Actual Room Data

	// SLIDER SCROLLBAR POSITION
	private Vector2 scrollPositionRoomScreen;

	// Is PH-Meter on?
	public bool activePhMeter;
	// Is EC-Meter on?
	public bool activeEcMeter;
	// Is Thermometer on?
	public bool activeThermometer;
	// Is Luxmeter on?
	public bool activeLuxmeter;
	// Is Humudity on?
	public bool activeHumidity;
	// Windmeter
	public bool activeWindmeter;
	// Measuring Cup
	public bool activeLiterWater;

	// Private Room Space Character
	public GameObject markerBot;

	// How many Lamps in the Room
	public float counterLamps = 0f;
	// How many Devices with Buttlights to count
	private int counterButtLight = 0;
	// How many Devices with Growlights to count
	private int counterGrowLight = 0;
	// How many Devices with UVlights to count
	private int counterUVLight = 0;
	// How many Devices with warm light to count
	private int counterWarmLight = 0;
	// How many Devices with daylight to count
	private int counterDayLight = 0;
	// How many fans to count
	public float counterFans = 0f;
	/// <summary>
	/// Counts running fans whose currentWindIntensity is above 0, while counterFans counts every
	/// running fan with power above 0; ResetTheRoom recounts both from zero.
	/// </summary>
	public float counterFansWind = 0f;
	// How many irrigations to count
	public float counterIrrigations = 0f;
	// How many humidifirer and dryces to count
	public float counterHumidifier = 0f;
	// How many hemp are in this room
	public float counterHemp = 0f;
	// How many mushrooms are in this room
	public float counterMushroom = 0f;
	// How many gras are in this room
	private float counterGrass = 0f;
	// How many cactus are in this room
	private float counterCactus = 0f;
	// How many "coca" are in this room
	private float counterCoca = 0f;
	// How many "poppy" are in this room
	public float counterPoppy = 0f;
	// How many "Other" are in this room
	private float counterOtherPlants = 0f;
	// How many plants are there in this room
	private byte counterAllPlants = 0;
	// How many Water Devices have this room
	private float counterWaterSupplys = 0;
	// How many Watercontainer are in this room
	private float waterStock = 0f;
	// Actual Lamp Temperature
	private float actualLampTemperature = 0f;
	// Actual Light Intensity
	public float actualLightIntensity = 0f;
	// Actual Light Type
	public LightType actualLightType = LightType.None;
	// Actual Fan Temperature
	private float actualFanTemperature = 0f;
	// Actual Fan Wind Intensity
	public float actualFanIntensity = 0f;
	// Actual Humidity Value
	public float actualHumidifierFloatingWaterIntensity = 0f;
	// Actual All Devices Power
	public float actualPower = 0f;
	// Actual Room Loudness
	public float actualRoomLoudness = 0f;

	#endregion




	// Private Booleans
	private bool win01;
	private bool win02;
	private bool win03;

	/// <summary>
	/// Set while the update notes are showing. Update then sends drags to
	/// scrollPositionUpdateInformations and takes no room input; Cancel clears it, and OnDisable
	/// resets it.
	/// </summary>
	public bool isUpdate;
	/// <summary>
	/// The vertical offset grows by each drag's y times scrollSpeedSrollviews; OnDisable does not
	/// reset it.
	/// </summary>
	private Vector2 scrollPositionUpdateInformations;

	// REPEATING can be a little easier
	private bool repeatbuttonPressed;

	// SPACE ON ROOM AND ROOF Or POT
	private bool isNormalDirectionRoomspace = true;


	#region Room StartUp Reset

	// ALLE PARAMETER MUESSEN NEU ZUSAMMENGERECHNET UND GESETZT WERDEN
	// GRUND: andere Welt
	void OnDisable()
	{
		// Clearing the information view, the window flag and the update notes here means the
		// screen reopens with no panel showing.
		GameData.informationOn = false;
		windowIsOpen = false;
		isUpdate = false;
	}
	
	/// <summary>
	/// Runs each time this component is enabled. It recomputes the room figures, shows the marker
	/// figure and sets the shared button size and padding that Update uses for its tap bands. It
	/// then warns when no measuring device is present.
	/// </summary>
	void OnEnable()
	{
		// RESET ALL VALUES
        StartCoroutine(ResetTheRoom());

        // The marker is shown again here because Update hides it when it hands over to GameGUI or
        // the plant screen.
        markerBot.SetActive(true);

		// buttonSmall is a whole-number share of the screen width: 1920 / 18 gives 106 after
		// integer division, and the padding is that divided by 20, here 5.3.
		GameData.buttonSmall = Screen.width / 18;
		// Static padding for information window
		GameData.paddingSettingsWindow = GameData.buttonSmall / 20f;

		// The meter flags read here were just set by ResetTheRoom, which runs to its final yield
		// inside StartCoroutine. Outside first-time play, if none of the flags is set, a message
		// asks for display devices.
		if (!GameData.current.isFirstTime && !activePhMeter && !activeEcMeter && !activeThermometer && !activeLuxmeter && !activeHumidity && !activeWindmeter && !activeLiterWater) {
			switch (GameData.language) {
			case Language.EN:
					GameData.messageText = "To display the room data you need displays.";
					break;
			case Language.DE:
					GameData.messageText = "Für Raumdaten brauchst du Anzeigegeräte.";
					break;
			}
			GameData.current.isMessage = true;
		}
		
	}

    // Ermittelt die Raumdaten
    public IEnumerator ResetTheRoom()
    {
        // During first-time play nothing is recomputed; the fields and the room keep their
        // previous values and the coroutine only yields once.
        if (!GameData.current.isFirstTime)
        {
            // On Reinstate

            // FOLGENDE WERTE MUESSEN NEU BERECHNET WERDEN

            counterLamps = 0;
            // Every total restarts at zero because Update starts this coroutine every frame
            // outside move and turn modes; without the reset, the sums would grow frame after
            // frame.
            counterButtLight = 0;
            counterGrowLight = 0;
            counterUVLight = 0;
            counterWarmLight = 0;
            counterDayLight = 0;

            counterFans = 0;
            counterFansWind = 0;

            counterIrrigations = 0;

            counterHumidifier = 0;

            counterHemp = 0;
            counterMushroom = 0;

            counterGrass = 0;
            counterCactus = 0;
            counterCoca = 0;
            counterPoppy = 0;
            counterOtherPlants = 0;
            counterAllPlants = 0;

            counterWaterSupplys = 0;

            waterStock = 0;

            actualLampTemperature = 0;

            actualLightIntensity = 0;

            actualLightType = LightType.None;

            actualFanTemperature = 0;

            actualFanIntensity = 0;

            actualHumidifierFloatingWaterIntensity = 0;

            actualPower = 0;

            actualRoomLoudness = 0;

            #region Room Space Discovery

            // ROOM SPACE LADEN
            for (int i = 0; i < GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace.Count; i++)
            {

                #region Plant check

                // Load Plants, View PowerManager.cs
                if (GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[i].plant != null)
                {

                    // -----------
                    // HUMIDIFFIER FLOATING WATER
                    actualHumidifierFloatingWaterIntensity += (GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[i].plant.plantGrowth / 100f) * GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[i].plant.humidityIncreaseMaximalInPercent;
                    // REACHING MAXIMUM 100 max, this is no number until now on each wateringcan and each plant prior!!!
                    if (actualHumidifierFloatingWaterIntensity >= 100)
                    {
                        // Each plant adds its growth share of its maximal humidity increase, so
                        // growth 50 with a maximum of 20 adds 10. The cap at 100 is checked right
                        // after each plant's addition, so device additions later in the same slot
                        // or in later slots can still take the total past 100 before the averaging
                        // below.
                        actualHumidifierFloatingWaterIntensity = 100;
                    }
                    // -----------

                    // COUNTING THE PLANTS
                    counterAllPlants++;

                    // Each plant counts once in counterAllPlants and once in the counter for its
                    // type; a type not listed here adds only to the total.
                    switch (GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[i].plant.plantType)
                    {
                        case PlantType.grass:
                            counterGrass++;
                            break;

                        case PlantType.hemp:
                            counterHemp++;
                            break;

                        case PlantType.mushroom:
                            counterMushroom++;
                            break;

                        case PlantType.cactus:
                            counterCactus++;
                            break;

                        case PlantType.coca:
                            counterCoca++;
                            break;

                        case PlantType.poppy:
                            counterPoppy++;
                            break;

                        case PlantType.other:
                            counterOtherPlants++;
                            break;
                    }
                }
                #endregion

                #region On Device

                // Load Device, View PowerManager.cs
                if (GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[i].device != null)
                {
                    // LOUDNESS

                    // Gucken, ob man das Gerät eingeschaltet wurde
                    if (GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[i].device.switchStat == true
                        && GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[i].device.currentIntensity > 0)
                    {
                        // Loudness counts only devices that are switched on with a current
                        // intensity above 0, scaled by the share of currentIntensity in intensity;
                        // unlike the power sums below, a timer being on is not enough here.
                        actualRoomLoudness += GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[i].device.currentLoudnessDevices * ((GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[i].device.currentIntensity) / GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[i].device.intensity);
                    }

                    // For each device type below, power and effects count only if the device is
                    // switched on or its timer reports on, and only if devicePower is above 0.
                    switch (GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[i].device.deviceType)
                    {

                        // LIGHT
                        case DeviceType.lamp:
                            // OVERALL TEMPERATURE FOR LAMP DEVICES
                            if (GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[i].device.switchStat == true ||
                                (GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[i].device.Timer != null &&
                                        GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[i].device.Timer.switchStatOnOff == true))
                            {
                                // Lamps with devicePower of 0 or less are skipped entirely, so
                                // they add neither power, heat nor light.
                                if (GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[i].device.devicePower > 0)
                                {
                                    // ADD IT ON THE ACTUAL DEVICE POWER
                                    actualPower += GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[i].device.devicePower;

                                    // counterLamps is a float and rises by one for each lamp that
                                    // passes the power test.
                                    counterLamps += 1;
                                    
                                    // TEMPERATURE RESULT ONLY ON LAMP
                                    actualLampTemperature += GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[i].device.lightSettings.heatToRoom;
                                    
                                    // ADD TP THE ACTUAL LIGHT INTENSITY ON ROOM
                                    actualLightIntensity += GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[i].device.lightSettings.lightIntensity;


                                    // Each running lamp adds to at most one light-type counter,
                                    // and IR lamps go into counterWarmLight. A lamp of any other
                                    // type still counts toward power, heat and intensity, but not
                                    // toward the dominant type.
                                    if (GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[i].device.lightSettings.lightType == LightType.Butt)
                                    {
                                        counterButtLight += 1;
                                    }
                                    if (GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[i].device.lightSettings.lightType == LightType.Grow)
                                    {
                                        counterGrowLight += 1;
                                    }
                                    if (GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[i].device.lightSettings.lightType == LightType.Daylight)
                                    {
                                        counterDayLight += 1;
                                    }
                                    if (GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[i].device.lightSettings.lightType == LightType.UV)
                                    {
                                        counterUVLight += 1;
                                    }

                                    if (GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[i].device.lightSettings.lightType == LightType.IR)
                                    {
                                        counterWarmLight += 1;
                                    }
                                }
                            }
                            break;

                        // FAN DEVICES
                        case DeviceType.fan:
                            if (GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[i].device.switchStat == true ||
                                    (GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[i].device.Timer != null &&
                                    GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[i].device.Timer.switchStatOnOff == true))
                            {
                                if (GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[i].device.devicePower > 0)
                                {
                                    // ADD IT ON THE ACTUAL DEVICE POWER
                                    actualPower += GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[i].device.devicePower;

                                    // A fan with a wind intensity of 0 still counts in counterFans
                                    // and adds its power and cooling, but not in counterFansWind.
                                    if (GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[i].device.fanSettings.currentWindIntensity > 0)
                                    {
                                        counterFansWind += 1;
                                    }

                                    counterFans += 1;

                                    // COOLING EFFECT TMEPERATURE RESULTL
                                    actualFanTemperature += GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[i].device.fanSettings.currentCoolingEffectTemp;

                                    // COOLING EFFECT INTENSITY RESULT
                                    actualFanIntensity += GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[i].device.fanSettings.currentWindIntensity;

                                    // -----------
                                    // HUMIDIFFIER FLOATING WATER
                                    // Ein Humidifier ist an
                                    if (GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[i].device.humidifierSettings.currentFloatingWaterIntensity > 0)
                                    {

                                        // Ein humidifier ist vorhanden, addieren wir
                                        if (GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[i].device.humidifierSettings.humidifierType == HumidifierType.Humidifier)
                                        {
                                            // A fan with a floating-water intensity above 0 adds
                                            // it as a humidifier or subtracts it as a
                                            // dehumidifier, and counts as a humidifier in either
                                            // case; for fans the tank state is not checked.
                                            actualHumidifierFloatingWaterIntensity += GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[i].device.humidifierSettings.currentFloatingWaterIntensity;
                                        }

                                        if (GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[i].device.humidifierSettings.humidifierType == HumidifierType.Dehumidifier)
                                        {
                                            actualHumidifierFloatingWaterIntensity -= GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[i].device.humidifierSettings.currentFloatingWaterIntensity;
                                        }
                                        counterHumidifier += 1;
                                    }
                                    // -----------
                                }
                            }
                            break;

                        // IRRIGATION DEVICES
                        case DeviceType.irrigation:
                            if (GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[i].device.switchStat == true ||
                                (GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[i].device.Timer != null &&
                                    GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[i].device.Timer.switchStatOnOff == true))
                            {
                                if (GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[i].device.devicePower > 0)
                                {
                                    // ADD IT ON THE ACTUAL DEVICE POWER
                                    actualPower += GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[i].device.devicePower;

                                    // Each running irrigation unit, in a room slot, on the roof or
                                    // fitted to a pot, adds one to counterIrrigations.
                                    counterIrrigations += 1;
                                }
                            }
                            break;
                        // Dedicated humidifiers count in counterHumidifier as soon as they run
                        // with power, even when the tank tests below keep them from changing
                        // humidity.
                        case DeviceType.humidifier:
                            if (GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[i].device.switchStat == true ||
                                    (GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[i].device.Timer != null &&
                                            GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[i].device.Timer.switchStatOnOff == true))
                            {
                                if (GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[i].device.devicePower > 0)
                                {
                                    // ADD IT ON THE ACTUAL DEVICE POWER
                                    actualPower += GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[i].device.devicePower;

                                    counterHumidifier += 1;

                                    // -----------
                                    // HUMIDIFFIER FLOATING WATER
                                    // Ein Humidifier ist vorhanden, addieren wir
                                    if (GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[i].device.humidifierSettings.humidifierType == HumidifierType.Humidifier)
                                    {
                                        // Ist ein "HumidifierType.humidifier" und hat Wasser im Tank, also throws dann Wolken aus bzw. werden aktiv
                                        if (GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[i].device.waterSupply.actualWaterStock > 0)
                                        {
                                            actualHumidifierFloatingWaterIntensity += GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[i].device.humidifierSettings.currentFloatingWaterIntensity;
                                        }
                                    }

                                    // Ein Dryces ist vorhanden, subtrahieren wir
                                    if (GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[i].device.humidifierSettings.humidifierType == HumidifierType.Dehumidifier)
                                    {
                                        // Ist ein "HumidifierType.DryCes" ist läuft aber nicht mit, wenn der Tank voll ist, also: actualWaterStock < maximalWaterStock
                                        if (GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[i].device.waterSupply.actualWaterStock < GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[i].device.waterSupply.maximalWaterStock)
                                        {
                                            actualHumidifierFloatingWaterIntensity -= GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[i].device.humidifierSettings.currentFloatingWaterIntensity;
                                        }
                                    }
                                    // -----------
                                }
                            }
                            break;
                    }

                    // Check Device Timer
                    if (GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[i].device.Timer != null)
                    {
                        // An/Aus Timer überprüfen
                        LoadManager.CheckTheDeviceTimer(GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[i].device);
                    }

                }
                #endregion

                #region On Pot

                // Lade Geräte, siehe PowerManager.cs
                if (GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[i].pot != null &&
                    GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[i].pot.potDevice != null)
                {
                    // Of the devices fitted to a pot, only irrigation units count, adding their
                    // power and one irrigation; any other pot device type still has its timer
                    // checked below.
                    switch (GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[i].pot.potDevice.deviceType)
                    {
                        case DeviceType.irrigation:
                            if (GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[i].pot.potDevice.switchStat == true ||
                            (GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[i].pot.potDevice.Timer != null &&
                            GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[i].pot.potDevice.Timer.switchStatOnOff == true))
                            {
                                if (GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[i].pot.potDevice.devicePower > 0)
                                {
                                    // ADD IT ON THE ACTUAL DEVICE POWER
                                    actualPower += GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[i].pot.potDevice.devicePower;

                                    counterIrrigations += 1;
                                }
                            }
                            break;
                    }

                    // Check Device Timer
                    if (GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[i].pot.potDevice.Timer != null)
                    {
                        // An/Aus Timer überprüfen
                        LoadManager.CheckTheDeviceTimer(GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[i].pot.potDevice);
                    }

                }
                #endregion

            }
            #endregion

            #region Roof Space Discovery 
            // ROOF SPACE LADEN
            for (int i = 0; i < GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roofspace.Count; i++)
            {

                // Only each roof slot's device is read, and it follows the same per-type rules as
                // the room-slot devices above.
                RoofSpace actualRoofspace = GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roofspace[i];


                #region On Roofspace Device

                // Load Device, View PowerManager.cs
                if (actualRoofspace.device != null)
                {
                    // Gucken, ob man das Gerät eingeschaltet wurde
                    if (actualRoofspace.device.switchStat == true && actualRoofspace.device.currentIntensity > 0)
                    {
                        // Same loudness rule as for room slots: switched on with current intensity
                        // above 0, scaled by its share of full intensity.
                        actualRoomLoudness += actualRoofspace.device.currentLoudnessDevices * ((actualRoofspace.device.currentIntensity) / actualRoofspace.device.intensity);
                    }

                    switch (actualRoofspace.device.deviceType)
                    {

                        // LIGHT
                        case DeviceType.lamp:
                            // OVERALL TEMPERATURE FOR LAMP DEVICES
                            if (actualRoofspace.device.switchStat == true ||
                                    (actualRoofspace.device.Timer != null &&
                                            actualRoofspace.device.Timer.switchStatOnOff == true))
                            {
                                if (actualRoofspace.device.devicePower > 0)
                                {
                                    // ADD IT ON THE ACTUAL DEVICE POWER
                                    actualPower += actualRoofspace.device.devicePower;
                                    counterLamps += 1;

                                    // TEMPERATURE RESULT ONLY ON LAMP
                                    actualLampTemperature += actualRoofspace.device.lightSettings.heatToRoom;

                                    // ADD TP THE ACTUAL LIGHT INTENSITY ON ROOM
                                    actualLightIntensity += actualRoofspace.device.lightSettings.lightIntensity;

                                    if (actualRoofspace.device.lightSettings.lightType == LightType.Butt)
                                    {
                                        counterButtLight += 1;
                                    }
                                    if (actualRoofspace.device.lightSettings.lightType == LightType.Grow)
                                    {
                                        counterGrowLight += 1;
                                    }
                                    if (actualRoofspace.device.lightSettings.lightType == LightType.Daylight)
                                    {
                                        counterDayLight += 1;
                                    }
                                    if (actualRoofspace.device.lightSettings.lightType == LightType.UV)
                                    {
                                        counterUVLight += 1;
                                    }

                                    if (actualRoofspace.device.lightSettings.lightType == LightType.IR)
                                    {
                                        counterWarmLight += 1;
                                    }
                                }
                            }
                            break;

                        // FAN DEVICES
                        case DeviceType.fan:
                            if (actualRoofspace.device.switchStat == true ||
                                    (actualRoofspace.device.Timer != null &&
                                            actualRoofspace.device.Timer.switchStatOnOff == true))
                            {
                                if (actualRoofspace.device.devicePower > 0)
                                {
                                    // ADD IT ON THE ACTUAL DEVICE POWER
                                    actualPower += actualRoofspace.device.devicePower;

                                    if (actualRoofspace.device.fanSettings.currentWindIntensity > 0)
                                    {
                                        counterFansWind += 1;
                                    }

                                    counterFans += 1;

                                    // COOLING EFFECT TMEPERATURE RESULTL
                                    actualFanTemperature += actualRoofspace.device.fanSettings.currentCoolingEffectTemp;

                                    // COOLING EFFECT INTENSITY RESULT
                                    actualFanIntensity += actualRoofspace.device.fanSettings.currentWindIntensity;

                                    // -----------
                                    // HUMIDIFFIER FLOATING WATER
                                    // Ein Humidifier ist an
                                    if (actualRoofspace.device.humidifierSettings.currentFloatingWaterIntensity > 0)
                                    {

                                        // Ein humidifier ist vorhanden, addieren wir
                                        if (actualRoofspace.device.humidifierSettings.humidifierType == HumidifierType.Humidifier)
                                        {
                                            actualHumidifierFloatingWaterIntensity += actualRoofspace.device.humidifierSettings.currentFloatingWaterIntensity;
                                        }

                                        if (actualRoofspace.device.humidifierSettings.humidifierType == HumidifierType.Dehumidifier)
                                        {
                                            actualHumidifierFloatingWaterIntensity -= actualRoofspace.device.humidifierSettings.currentFloatingWaterIntensity;
                                        }
                                        counterHumidifier += 1;
                                    }
                                    // -----------
                                }
                            }
                            break;

                        // IRRIGATION DEVICES
                        case DeviceType.irrigation:
                            if (actualRoofspace.device.switchStat == true ||
                                    (actualRoofspace.device.Timer != null &&
                                            actualRoofspace.device.Timer.switchStatOnOff == true))
                            {
                                if (actualRoofspace.device.devicePower > 0)
                                {
                                    // ADD IT ON THE ACTUAL DEVICE POWER
                                    actualPower += actualRoofspace.device.devicePower;

                                    counterIrrigations += 1;
                                }
                            }
                            break;
                        case DeviceType.humidifier:
                            if (actualRoofspace.device.switchStat == true ||
                                    (actualRoofspace.device.Timer != null &&
                                            actualRoofspace.device.Timer.switchStatOnOff == true))
                            {
                                if (actualRoofspace.device.devicePower > 0)
                                {
                                    // ADD IT ON THE ACTUAL DEVICE POWER
                                    actualPower += actualRoofspace.device.devicePower;

                                    counterHumidifier += 1;

                                    // -----------
                                    // HUMIDIFFIER FLOATING WATER
                                    // Ein Humidifier ist vorhanden, addieren wir
                                    if (actualRoofspace.device.humidifierSettings.humidifierType == HumidifierType.Humidifier)
                                    {
                                        // Ist ein "HumidifierType.humidifier" und hat Wasser im Tank, also throws dann Wolken aus bzw. werden aktiv
                                        if (actualRoofspace.device.waterSupply.actualWaterStock > 0)
                                        {
                                            actualHumidifierFloatingWaterIntensity += actualRoofspace.device.humidifierSettings.currentFloatingWaterIntensity;
                                        }
                                    }

                                    // Ein Dryces ist vorhanden, subtrahieren wir
                                    if (actualRoofspace.device.humidifierSettings.humidifierType == HumidifierType.Dehumidifier)
                                    {
                                        // Ist ein "HumidifierType.DryCes" ist läuft aber nicht mit, wenn der Tank voll ist, also: actualWaterStock < maximalWaterStock
                                        if (actualRoofspace.device.waterSupply.actualWaterStock < actualRoofspace.device.waterSupply.maximalWaterStock)
                                        {
                                            actualHumidifierFloatingWaterIntensity -= actualRoofspace.device.humidifierSettings.currentFloatingWaterIntensity;
                                        }
                                    }
                                    // -----------
                                }
                            }
                            break;
                    }

                    // Check Device Timer
                    if (actualRoofspace.device.Timer != null)
                    {
                        // An/Aus Timer überprüfen
                        LoadManager.CheckTheDeviceTimer(actualRoofspace.device);
                    }

                }
                #endregion
            }
            #endregion
            #region CalculateTheRoom

            // The room's currentPower is the raw sum over all running devices; two lamps of 250
            // and a fan of 50 give 550.
            GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].currentPower = actualPower;

            // Lamp heat and fan cooling are averaged over the number of room slots, not over the
            // number of devices, and roof devices are included in the sums. Two lamps with
            // heatToRoom 3 in a room of four slots give 6 / 4 = 1.5. The zero check skips the
            // division when nothing was added.
            if (actualLampTemperature != 0)
                actualLampTemperature = actualLampTemperature / GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace.Count;
            // With a fan cooling average of 0.5 and temperatureStandard 20, the temperature
            // written below is 20 + (1.5 - 0.5) = 21.
            if (actualFanTemperature != 0)
                actualFanTemperature = actualFanTemperature / GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace.Count;

            // TEMPERATURE RESULT
            GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].temperature = GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].temperatureStandard + (actualLampTemperature - actualFanTemperature);

            // LIGHT INTENSITY RESULT
            GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].lightIntensity = actualLightIntensity;

            // WHICH LIGHT TYPE IS THE DOMINANT LIGHT IN THIS ROOM?
            int[] counterList = new[] { counterGrowLight, counterButtLight, counterUVLight, counterWarmLight, counterDayLight };
            // The dominant light type is the one with the highest count, and ties are settled in
            // the order Grow, Butt, UV, IR, Daylight; two Grow and two UV lamps give Grow. With no
            // counted lamp the type is None.
            int maximum = counterList.Max();

            if (maximum == 0)
            {
                actualLightType = LightType.None;
            }
            else if (maximum == counterGrowLight)
            {
                actualLightType = LightType.Grow;
            }
            else if (maximum == counterButtLight)
            {
                actualLightType = LightType.Butt;
            }
            else if (maximum == counterUVLight)
            {
                actualLightType = LightType.UV;
            }
            else if (maximum == counterWarmLight)
            {
                actualLightType = LightType.IR;
            }
            else if (maximum == counterDayLight)
            {
                actualLightType = LightType.Daylight;
            }
            else
            {
                actualLightType = LightType.None;
            }
            // The same value stays in the public actualLightType field of this component.
            GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].dominantLightType = actualLightType;

            // Wind is the summed wind intensity of running fans, not averaged, rounded to the
            // nearest whole number and stored as a byte; 12.6 becomes 13.
            GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].wind = (byte)Mathf.RoundToInt(actualFanIntensity);

            // HUMIDITY RESULT
            if (actualHumidifierFloatingWaterIntensity != 0)
                actualHumidifierFloatingWaterIntensity = actualHumidifierFloatingWaterIntensity / GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace.Count;

            // HUMIDITY IN TERMS FROM MINIMUM 0 TO MAXIMUM 100
            if (GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].humidityStandard + actualHumidifierFloatingWaterIntensity < 99 && GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].humidityStandard + actualHumidifierFloatingWaterIntensity > 5)
            {
                // Humidity is the apartment's standard plus the slot-averaged contribution: with a
                // standard of 50, a sum of 30 and six slots, the result is 50 + 5 = 55. Only
                // values strictly between 5 and 99 are stored this way, rounded, so 62.4 becomes
                // 62.
                GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].humidity = Mathf.RoundToInt(GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].humidityStandard + actualHumidifierFloatingWaterIntensity);
            }
            else
            {
                //		TOO LESS HUMIDITY
                if (GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].humidityStandard + actualHumidifierFloatingWaterIntensity < 5)
                {
                    // Below 5 the stored humidity is held at 5, and the next test holds values
                    // above 99 at 99.
                    GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].humidity = 5;
                }
                //		TOO MUCH HUMIDITY
                if (GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].humidityStandard + actualHumidifierFloatingWaterIntensity > 99)
                {
                    // A value of exactly 5 or exactly 99 matches none of the three tests and
                    // leaves the stored humidity unchanged.
                    GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].humidity = 99;
                }

            }
            #endregion

            #region RoomDevice

            // The meter flags are cleared and rebuilt from the room-level devices. Each meter only
            // switches flags on, so the result is the union over all meters in the room.
            if (GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomDevice.Count > 0)
            {

                activePhMeter = false;
                activeEcMeter = false;
                activeThermometer = false;
                activeLuxmeter = false;
                activeHumidity = false;
                activeWindmeter = false;
                activeLiterWater = false;

                // Show meter
                foreach (Device actualDevice in GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomDevice)
                {
                    // Look if something den deviceType MeterType
                    if (actualDevice.deviceType == DeviceType.meter)
                    {

                        // WHICH METER TYPE DO WE HAVE?
                        switch (actualDevice.meterSettings.meterType)
                        {

                            // Combination meters set several flags at once: combinationPhEc sets
                            // pH and EC, combinationPhEcTherm adds the thermometer,
                            // combinationHumidityTherm sets humidity and thermometer, and
                            // combinationAll sets all seven.
                            case MeterType.ph:
                                activePhMeter = true;
                                break;
                            case MeterType.ec:
                                activeEcMeter = true;
                                break;
                            case MeterType.combinationPhEc:
                                activePhMeter = true;
                                activeEcMeter = true;
                                break;
                            case MeterType.thermometer:
                                activeThermometer = true;
                                break;
                            case MeterType.combinationPhEcTherm:
                                activePhMeter = true;
                                activeEcMeter = true;
                                activeThermometer = true;
                                break;
                            case MeterType.lux:
                                activeLuxmeter = true;
                                break;
                            case MeterType.humidity:
                                activeHumidity = true;
                                break;
                            case MeterType.wind:
                                activeWindmeter = true;
                                break;
                            case MeterType.measuringCup:
                                activeLiterWater = true;
                                break;
                            case MeterType.combinationAll:
                                activePhMeter = true;
                                activeEcMeter = true;
                                activeThermometer = true;
                                activeLuxmeter = true;
                                activeHumidity = true;
                                activeWindmeter = true;
                                activeLiterWater = true;
                                break;
                            case MeterType.combinationHumidityTherm:
                                activeHumidity = true;
                                activeThermometer = true;
                                break;
                        }
                    }

                    // ACTUAL MAXIMAL WATER STOCK IN ROOM
                    if (actualDevice.deviceType == DeviceType.watersupply)
                    {
                        // waterStock sums maximalWaterStock over the room's water supply devices,
                        // so two tanks of 10 give 20.
                        waterStock += actualDevice.waterSupply.maximalWaterStock;
                        counterWaterSupplys++;
                    }
                } // foreach

                // The room's maximal water stock is written only in this branch, so a room without
                // room-level devices keeps its previous value.
                GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].actualWaterSupply.maximalWaterStock = waterStock;

            } // if
            else
            {
                // Without any room-level device every meter flag is off, which makes OnEnable show
                // its missing-display message outside first-time play.
                activePhMeter = false;
                activeEcMeter = false;
                activeThermometer = false;
                activeLuxmeter = false;
                activeHumidity = false;
                activeWindmeter = false;
                activeLiterWater = false;
            }
            #endregion
        } // if

        // All the computing happens before this yield, so the caller's StartCoroutine has already
        // done the work; the coroutine only ends on the next frame.
        yield return null;

    } // reset

    #endregion
} // class
