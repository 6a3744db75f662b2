/*
 * Holds the save data and the live session state in one class. Instance fields, reached through
 * the static current instance, are what serializing a GameData object carries: settings, camera
 * limits, audio, counts of additional room spaces, rooms and apartments, GUI styles and the nested
 * Player. Static fields are never part of a serialized instance, so they hold per-session flags,
 * scene references, combat values and loading progress. Assigning a new object to current swaps
 * every instance value at once, while statics keep theirs.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Save data class.
/// </summary>
[Serializable]
public class GameData
{
    /// <summary>
    /// Created when the type is initialized, so GameData.current can be read before anything else
    /// assigns it.
    /// </summary>
    public static GameData current = new GameData();
	public static string activeScreenName = string.Empty;
	public static GameObject activePlayer;
	public static Transform activeCamera;
	/// <summary>
	/// isFirstTime is an instance field and starts true in every new GameData, unlike the static
	/// flags around it.
	/// </summary>
	public bool isFirstTime = true;
	public static bool isCalling = false;
	public static bool informationOn;
	public static float buttonSmall;
	public static float paddingSettingsWindow;
	public static int currentRank = 0;
	public static int currentNumberOfPlayers = 0;
	public static Performance performance = Performance.MID;
	public static Language language = Language.EN;
	public static bool isNetwork = false;
	public string DBmessages = string.Empty;
    public string DBObjects;
	public static Weather actualWeather;

	public static bool isInGamingMode;

	public static bool displayMessages = true;
	public static string messageText = string.Empty;

	public int actualApartmentNumber;
	public int actualRoomNumber;
	public int actualRoomSpaceNumber;
	public static bool exitProgress;

	/// <summary>
	/// A new GameData always carries a fresh Player, so activePlayerData is not null after
	/// construction.
	/// </summary>
	public Player activePlayerData = new Player();

	public bool noAdsScreen;

	/// <summary>
	/// These counts are bytes, so each holds 0 to 255.
	/// </summary>
	public byte additionalRoomSpaces;
	public byte additionalRoom;
	public byte additionalApartment;

    public bool actualZoomingDirection;
	/// <summary>
	/// Zoom starts at step 1, with cameraZoom at 35 and maxZoom at 70, and nothing in this class
	/// clamps the current value.
	/// </summary>
	public byte actualZooming = 1;
    public float cameraZoom = 35.0f;
    public float maxZoom = 70.0f;

    /// <summary>
    /// Each camera offset has a max partner of 2.0 beside it; both are plain fields with no checks
    /// here.
    /// </summary>
    public float cameraRotationY;
    public float maxRotationY = 2.0f;

    public float cameraPositionX;
    public float maxCameraX = 2.0f;

    public float cameraPositionY;
    public float maxCameraY = 2.0f;
    
    public float cameraPositionZ;
    public float maxCameraZ = 2.0f;

	public bool getSmoothCamera = true;
	public float smoothfade = 0.0f;
	
	public float touchSpeedCamera = 155f;


	public float touchSpeedObjecMovement = 10f;
	public float touchSpeedObjectRotation = 4f;
	
	public bool getFirstPersonCamera = false;
	
	public bool audioMusic;
	public bool audioEffects;
	public bool vibrationOnOff;
	
	/// <summary>
	/// Loudness defaults to 30 for music and 60 for effects, independent of the audioMusic and
	/// audioEffects switches.
	/// </summary>
	public float audioMusicLoudness = 30.0f;
	public float audioEffectLoudness = 60.0f;
	
	public bool isMessage = true;
	public byte messagTime = 3;
	
	public float scrollSpeedSrollviews = 4.0f;

	public static bool firstInformationsShown;

	[Header("Joystick-Mouse Control:")]
	public static bool isJoyMenuControl = true;
	public static float joystickCurrentMenueSpeed = 4f;

	public static bool isTurnObject;
	public static bool isMoveObject;

	public static Transform currentSpaceObject;
	public static Transform currentSpaceObjectPot;
	public static Transform currentSpaceObjectPotDevice;
	
	public static bool isGamePad;
	public static bool dailyGiveAway;

	//******************************************************************************
	//************ Player Functions ************************************************
	//******************************************************************************
	[Header("Special Objects")]
	public static GameObject RoomObject;

	[Header("Player Functionss")]
	public static Vector3 moveDirectionPlayer = Vector3.zero;
	public static float playerSpeed = 2;
	public static float jumpSpeed = 2;
	public static float runSpeed = 2;
	
	public static float playerGravity = 6.0f;
	
	public static int life = 3;
	public static float health = 100.0f;
	public static float healthModificator = 0.0f;
	public static float damage = 1;
	
	/// <summary>
	/// One list shared by the whole process: entries stay until code removes them, and replacing
	/// current does not reset it.
	/// </summary>
	public static List<ShootingSkript> SimultaneausShots = new List<ShootingSkript>();
	
	public static float shootingSpeed = 2;
	public static float shootingLength = 10;
	
	/// <summary>
	/// Starts at 0 bullets against a cap of 1000; being static, these values survive a swap of
	/// current unless code resets them.
	/// </summary>
	public static int bullets	= 0;
	public static int maxBullets = 1000;
	public static bool isShooting;
	public static bool playerInformationOn;
	public static bool playerUnderAttack;
	public static bool isHitDefinedObjects;
	public static bool isHitCityNPC = false;
	public static bool isKnockOut;

	public static string playerGround = string.Empty;


	public GUIStyle style;
	public GUIStyle styleLink;
	public GUIStyle styleVersion;
	public GUIStyle styleHeadline;
	public GUIStyle styleDiscount;
	public GUIStyle styleNoDiscount;
	public GUIStyle styleSellingScreen;
	public GUIStyle stylePurchase;
	public GUIStyle styleRed;
	public GUIStyle styleGreen;
	public GUIStyle styleRedCenter;
	public GUIStyle styleRedSmallCenter;
	public GUIStyle styleGreenCenter;
	public GUIStyle styleInventoryCounter;
	public GUIStyle styleInventoryCounterGood;
	public GUIStyle styleTimer;
	public GUIStyle styleWhiteLeft;
	public GUIStyle styleWhiteLeftSmall;
	
	/// <summary>
	/// Four-byte array created with every GameData, all zeros at first.
	/// </summary>
	public byte[] backgroundColor = new byte[4];
	
	public static Texture2D ButtonFrameRound_red;
	public static Texture2D ButtonFrameRound_blue;
	public static Texture2D ButtonFrameRound_green;
	
	public static Texture2D dividerTexture;

	public static float loadingProgress = 0f;

	public static bool isLoadingRoomObjects;
	public static bool isLoadingRoom;
	public static bool isLoadingCity;

	public static Vector3 savePositionMoving = Vector3.zero;
	public static Vector3 savePositionMovingPot = Vector3.zero;
	public static Vector3 savePositionMovingPotDevice = Vector3.zero;

	public static int AdsCounter = 0;
}
