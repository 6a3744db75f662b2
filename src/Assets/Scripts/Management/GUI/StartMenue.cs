/*
 * Runs the start screen. Start fills GameData's shared sizes, styles and language, gathers the
 * characters and reads the savegames. OnGUI draws exactly one of three menus, chosen by the
 * newGameMenue and loadGameMenue flags, and Update turns a touch drag into scrolling and Cancel
 * into stepping back a level. Confirming a new game or a load fills GameData.current and the
 * GUI_Start fields, then StartTheGame switches GUI_Start on and this component off.
 */
using UnityEngine;
using System.Collections.Generic;

// The start screen: new game (character class and name) or load a savegame, and the language.
// It does the start-up of the game and then hands over to GUI_Start.
// The characters are the Script_Player objects under "Player", named after their class (the names LoadSaveManager.SaveIt
// saves and checks); the chosen one (new game) or the savegame's (load) becomes GameData.activePlayer, the others go off.
public class StartMenue : MonoBehaviour
{
	[Header("Global Skin Initial - Required")]
	public GUISkin mySkin;

	[Header("Standard Icons")]
	public Texture2D buttonDaumenHoch;
	public Texture2D letsGrowButtonTexture;
	public Texture2D[] languagePictures = new Texture2D[2];
	public Texture2D ButtonFrameRound_red;
	public Texture2D ButtonFrameRound_blue;
	public Texture2D ButtonFrameRound_green;

	[Header("Skyboxes")]
	public Material skyBoxStartScreen;
	public Material skyBoxInGame;
	public Material[] skyBoxesDaytime = new Material[5];

	[Header("Present for a new version")]
	public MoneyPack[] upDateGiveAwayMoneyPacks = new MoneyPack[] { new MoneyPack { name = "Update Present", description = "A present for the new version.", mp = 3000, wp = 150 } };

	[Header("Monitor")]
	public bool languageMenu;
	public bool newGameMenue;
	public bool loadGameMenue;

	// private:
	private List<Script_Player> characters = new List<Script_Player>();
	/// <summary>
	/// An index into characters. It starts at 0, the first class found, and NewGameMenue highlights
	/// and describes that entry.
	/// </summary>
	private int characterChoice;
	private string playerName = string.Empty;
	/// <summary>
	/// This is -1 when no delete is pending. Otherwise it holds the savegame index whose Delete
	/// button was clicked once and now asks for confirmation.
	/// </summary>
	private int deleteChoice = -1;
	private Vector2 scrollPosition = Vector2.zero;

	void Start()
	{
		// For example, a screen 1080 pixels wide gives a small button of 60 and a window padding
		// of 3.
		GameData.buttonSmall = Screen.width / 18;
		GameData.paddingSettingsWindow = GameData.buttonSmall / 20f;

		GameData.ButtonFrameRound_red = ButtonFrameRound_red;
		GameData.ButtonFrameRound_blue = ButtonFrameRound_blue;
		GameData.ButtonFrameRound_green = ButtonFrameRound_green;

		GUIFunctions.initialTheStyles();
		StylesAndResponsives.setResponsiveFont(mySkin);
		StylesAndResponsives.setResponsiveSlider(mySkin);

		// The language is stored as the enum's number, which the language buttons write with
		// SetInt.
		if(PlayerPrefs.HasKey("Language"))
		{
			GameData.language = (Language)PlayerPrefs.GetInt("Language");
		}

		GetComponent<Skybox>().material = skyBoxStartScreen;

		// the photo gallery of the share screen: its folder, and the photos kept there
		ShareController.initialThePhotobase();

		// Characters are collected in the enum's order. A class is skipped when no active object
		// carries its name or that object has no Script_Player.
		foreach(playerClass currentClass in System.Enum.GetValues(typeof(playerClass)))
		{
			GameObject character = GameObject.Find(currentClass.ToString());
			if(character != null && character.GetComponent<Script_Player>() != null)
			{
				characters.Add(character.GetComponent<Script_Player>());
			}
		}
		// This needs at least one character found. It is the active player until a new game or a
		// load chooses another.
		GameData.activePlayer = characters[0].gameObject;

		// An unreadable savegame file is only logged. A null list is then replaced by an empty
		// one, so the menus can read its Count.
		try
		{
			LoadSaveManager.LoadIt();
		}
		catch(System.Exception e)
		{
			Debug.Log("Savegames not readable: " + e.Message);
		}
		if(LoadSaveManager.savedGames == null)
		{
			LoadSaveManager.savedGames = new List<SaveGameData>();
		}
	}

	void Update()
	{
		// Only the first touch scrolls, and only while it moves: its vertical movement times the
		// saved scroll speed is added to the menu's scroll position.
		if(Input.touchCount > 0)
		{
			Touch _touch = Input.touches[0];
			if(_touch.phase == TouchPhase.Moved)
			{
				scrollPosition.y += _touch.deltaPosition.y * GameData.current.scrollSpeedSrollviews;
			}
		}

		// Cancel goes back one level per press. It closes the language list first, else disarms a
		// pending delete, else leaves both submenus and drops any chosen savegame to overwrite.
		if(Input.GetButtonDown("Cancel"))
		{
			GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(Script_AudioEffectManager.AudioEffect.Cancel);

			if(languageMenu)
			{
				languageMenu = false;
			}
			else if(deleteChoice >= 0)
			{
				deleteChoice = -1;
			}
			else
			{
				newGameMenue = false;
				loadGameMenue = false;
				LoadSaveManager.isOverwriteGame = false;
			}
		}
	}

	void OnGUI()
	{
		GUI.skin = mySkin;

		// The window is the middle half of the screen's width, reaching from one padding below the
		// top to one padding above the bottom. Its contents are inset by two paddings on each
		// side.
		Rect _area = new Rect(Screen.width/4, GameData.paddingSettingsWindow, Screen.width/2, Screen.height-2.0f*GameData.paddingSettingsWindow);
		GUI.Box(_area, string.Empty);

		_area.x += 2.0f*GameData.paddingSettingsWindow;
		_area.y += 2.0f*GameData.paddingSettingsWindow;
		_area.width -= 4.0f*GameData.paddingSettingsWindow;
		_area.height -= 4.0f*GameData.paddingSettingsWindow;

		GUILayout.BeginArea(_area);
		// All three menus share this scroll position, which Update's touch scrolling also moves.
		scrollPosition = GUILayout.BeginScrollView(scrollPosition);

		if(newGameMenue)
		{
			NewGameMenue();
		}
		else if(loadGameMenue)
		{
			LoadGameMenue();
		}
		else
		{
			MainMenue();
		}

		GUILayout.EndScrollView();
		GUILayout.EndArea();
	}

	void MainMenue()
	{
		GUILayout.Label(GameData.language == Language.DE ? "Willkommen" : "Welcome", GameData.current.styleHeadline);
		GUILayout.Space(GameData.buttonSmall/2.0f);

		if(GUILayout.Button(GameData.language == Language.DE ? "Neues Spiel" : "New Game", GameData.current.style, GUILayout.Height(GameData.buttonSmall)))
		{
			GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(Script_AudioEffectManager.AudioEffect.Buttonclick);
			newGameMenue = true;
		}

		if(LoadSaveManager.savedGames.Count > 0)
		{
			if(GUILayout.Button(GameData.language == Language.DE ? "Spiel laden" : "Load Game", GameData.current.style, GUILayout.Height(GameData.buttonSmall)))
			{
				GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(Script_AudioEffectManager.AudioEffect.Buttonclick);
				loadGameMenue = true;
			}
		}

		GUILayout.Space(GameData.buttonSmall/2.0f);

		GUILayout.BeginHorizontal();
		// The flag picture is chosen by the current language's number in languagePictures.
		if(GUILayout.Button(languagePictures[(int)GameData.language], GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall)))
		{
			GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(Script_AudioEffectManager.AudioEffect.Buttonclick);
			languageMenu = !languageMenu;
		}

		if(languageMenu)
		{
			// One button for each language number from 0 up to what Max returns. Choosing one
			// stores it, applies it at once and closes the list.
			for(int i = 0; i <= GameData.language.Max(); i++)
			{
				Language currentValue = (Language)i;
				if(GUILayout.Button(currentValue.ToString(), currentValue == GameData.language ? GameData.current.styleGreenCenter : GameData.current.style, GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall)))
				{
					GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(Script_AudioEffectManager.AudioEffect.Buttonclick);
					PlayerPrefs.SetInt("Language", i);
					PlayerPrefs.Save();
					GameData.language = currentValue;
					languageMenu = false;
				}
			}
		}
		GUILayout.EndHorizontal();
	}

	void NewGameMenue()
	{
		GUILayout.Label(GameData.language == Language.DE ? "Wähle deinen Charakter" : "Choose your character", GameData.current.styleHeadline);

		for(int i = 0; i < characters.Count; i++)
		{
			// The German label comes from the same class number read as playerClassDE.
			string _className = GameData.language == Language.DE ? ((playerClassDE)characters[i].playerClass).ToString() : characters[i].playerClass.ToString();

			GUILayout.BeginHorizontal();
			GUILayout.Label(characters[i].playerImage, GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall));
			if(GUILayout.Button(_className, i == characterChoice ? GameData.current.styleGreenCenter : GameData.current.style, GUILayout.Height(GameData.buttonSmall)))
			{
				GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(Script_AudioEffectManager.AudioEffect.Buttonclick);
				characterChoice = i;
			}
			GUILayout.EndHorizontal();
		}

		if(characterChoice < characters.Count)
		{
			GUILayout.Label(GameData.language == Language.DE ? characters[characterChoice].playerDescriptionDE : characters[characterChoice].playerDescription, GameData.current.styleWhiteLeftSmall);
		}

		GUILayout.Space(GameData.buttonSmall/4.0f);
		GUILayout.Label(GameData.language == Language.DE ? "Dein Name:" : "Your name:", GameData.current.styleWhiteLeft);
		// Names are cut at 20 characters.
		playerName = GUILayout.TextField(playerName, 20);

		// no free savegame: the new game overwrites the one chosen here when it is saved
		if(LoadSaveManager.savedGames.Count >= LoadSaveManager.maxSaveGames)
		{
			GUILayout.Label(GameData.language == Language.DE ? "Alle Spielstände sind belegt. Welcher soll überschrieben werden?" : "All savegames are used. Which one shall be overwritten?", GameData.current.styleWhiteLeftSmall);
			for(int i = 0; i < LoadSaveManager.savedGames.Count; i++)
			{
				// A savegame is highlighted only when overwriting is switched on and its index is
				// the chosen one.
				bool _chosen = LoadSaveManager.isOverwriteGame && LoadSaveManager.overWriteValue == i;
				if(GUILayout.Button(LoadSaveManager.savedGames[i].saveGameName, _chosen ? GameData.current.styleGreenCenter : GameData.current.style))
				{
					GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(Script_AudioEffectManager.AudioEffect.Buttonclick);
					LoadSaveManager.isOverwriteGame = true;
					LoadSaveManager.overWriteValue = i;
				}
			}
		}

		GUILayout.Space(GameData.buttonSmall/4.0f);

		// The confirm button shows only with a character chosen, a name that isn't blank after
		// trimming, and either a free savegame slot or a savegame chosen for overwriting. With all
		// slots full and none chosen, it stays hidden.
		if(characterChoice < characters.Count && playerName.Trim() != string.Empty && (LoadSaveManager.savedGames.Count < LoadSaveManager.maxSaveGames || LoadSaveManager.isOverwriteGame))
		{
			if(GUILayout.Button(buttonDaumenHoch, GameData.current.style, GUILayout.Height(2.0f*GameData.buttonSmall)))
			{
				GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(Script_AudioEffectManager.AudioEffect.Confirm);
				StartNewGame();
			}
		}
	}

	void LoadGameMenue()
	{
		GUILayout.Label(GameData.language == Language.DE ? "Spiel laden" : "Load Game", GameData.current.styleHeadline);

		// Clicks are only recorded while the list is drawn and acted on after the loop, so the
		// list isn't changed while it is being drawn. A load click wins over a delete click in the
		// same pass.
		int _load = -1;
		int _delete = -1;

		for(int i = 0; i < LoadSaveManager.savedGames.Count; i++)
		{
			GUILayout.BeginHorizontal();
			if(GUILayout.Button(LoadSaveManager.savedGames[i].saveGameName, GameData.current.style, GUILayout.Height(GameData.buttonSmall)))
			{
				_load = i;
			}

			string _deleteText;
			if(deleteChoice == i)
			{
				_deleteText = GameData.language == Language.DE ? "Wirklich löschen?" : "Really delete?";
			}
			else
			{
				_deleteText = GameData.language == Language.DE ? "Löschen" : "Delete";
			}
			if(GUILayout.Button(_deleteText, GameData.current.styleRedCenter, GUILayout.Width(3.0f*GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall)))
			{
				_delete = i;
			}
			GUILayout.EndHorizontal();
		}

		if(_load >= 0)
		{
			GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(Script_AudioEffectManager.AudioEffect.Confirm);
			LoadGame(LoadSaveManager.savedGames[_load]);
		}
		else if(_delete >= 0)
		{
			GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(Script_AudioEffectManager.AudioEffect.Buttonclick);
			// The first click on a row's Delete arms it and the second deletes it. Deleting
			// removes the player through HSController and the savegame from the local list, then
			// saves the list. The menu falls back to the main page once no savegame is left.
			if(deleteChoice == _delete)
			{
				StartCoroutine(GetComponent<HSController>().DeletePlayer(LoadSaveManager.savedGames[_delete].player.playerName));
				LoadSaveManager.DeleteSavegame(_delete);
				StartCoroutine(LoadSaveManager.SaveSavegameList());
				deleteChoice = -1;
				loadGameMenue = LoadSaveManager.savedGames.Count > 0;
			}
			else
			{
				deleteChoice = _delete;
			}
		}
	}

	void StartNewGame()
	{
		// This is the same date format LoadGame writes into actualLoginTime.
		string _now = System.DateTime.Now.ToString("dd/MM/yy HH:mm:ss");

		// the new player starts with the data and the class of the chosen character
		Player _player = characters[characterChoice].player;
		ChooseCharacter(characters[characterChoice]);

		_player.playerName = playerName.Trim();
		_player.startTime = _now;
		_player.actualLoginTime = _now;
		_player.lastLogoutTime = _now;
		_player.actualVersionNumber = Application.version;
		// Missing lists are filled in, so later code can add to them without a null check.
		if(_player.apartment == null)
		{
			_player.apartment = new List<ApartmentMap>();
		}
		if(_player.inventory == null)
		{
			_player.inventory = new Player_Inventory();
		}
		if(_player.moneyBank == null)
		{
			_player.moneyBank = new List<MoneyPack>();
		}

		// A new game starts in apartment 0, room 0, and is marked as the first time.
		GameData.current.activePlayerData = _player;
		GameData.current.isFirstTime = true;
		GameData.current.actualApartmentNumber = 0;
		GameData.current.actualRoomNumber = 0;
		GameData.current.actualRoomSpaceNumber = 0;

		SetTheWeather();

		// the first apartment of a new player
		if(_player.apartment.Count == 0)
		{
			PlayerManager.AddOneToApartmentArray(_player.apartment);
		}

		GUI_Start _start = GetComponent<GUI_Start>();
		_start.isUpdate = false;
		_start.toCityScreenAfter = false;
		// GUI_Start places the player, after its screen, at the current position and rotation of
		// the active character's first child.
		_start.positionAfterScreen = GameData.activePlayer.transform.GetChild(0).position;
		_start.rotationAfterScreen = GameData.activePlayer.transform.GetChild(0).rotation;

		// A new game always gets the daily present, and it doesn't go to the city screen
		// afterwards.
		GameData.dailyGiveAway = true;

		StartCoroutine(GetComponent<HSController>().IsInDBCheck(_player.playerName));

		// This comes last, after GameData.current and GUI_Start have been filled.
		StartTheGame();
	}

	// the savegame back into GameData, as LoadSaveManager.SaveIt took it from there
	void LoadGame(SaveGameData savegame)
	{
		GameData.current.isFirstTime = savegame.isFirstTime;
		GameData.current.activePlayerData = savegame.player;

		GameData.current.DBmessages = savegame.DBmessages;
		GameData.current.DBObjects = savegame.DBObjects;

		GameData.current.actualApartmentNumber = savegame.actualApartmentNumber;
		GameData.current.actualRoomNumber = savegame.actualRoomNumber;
		GameData.current.actualRoomSpaceNumber = savegame.actualRoomSpaceNumber;

		GameData.current.actualZooming = savegame.actualZooming;
		GameData.current.actualZoomingDirection = savegame.actualZoomingDirection;
		GameData.current.cameraZoom = savegame.cameraZoom;
		GameData.current.cameraRotationY = savegame.cameraRotationY;
		GameData.current.cameraPositionX = savegame.cameraPositionX;
		GameData.current.cameraPositionY = savegame.cameraPositionY;
		GameData.current.cameraPositionZ = savegame.cameraPositionZ;
		GameData.current.smoothfade = savegame.smoothfade;
		GameData.current.maxZoom = savegame.maxZoom;
		GameData.current.maxRotationY = savegame.maxRotationY;
		GameData.current.maxCameraX = savegame.maxCameraX;
		GameData.current.maxCameraY = savegame.maxCameraY;
		GameData.current.maxCameraZ = savegame.maxCameraZ;
		GameData.current.getSmoothCamera = savegame.getSmoothCamera;
		GameData.current.getFirstPersonCamera = savegame.getFirstPersonCamera;

		GameData.current.touchSpeedCamera = savegame.touchSpeedCamera;
		GameData.current.touchSpeedObjecMovement = savegame.touchSpeedObjecMovement;
		GameData.current.touchSpeedObjectRotation = savegame.touchSpeedObjectRotation;
		GameData.joystickCurrentMenueSpeed = savegame.joystickMenueSpeed;

		GameData.current.audioMusic = savegame.audioMusic;
		GameData.current.audioMusicLoudness = savegame.audioMusicLoudness;
		GameData.current.audioEffects = savegame.audioEffects;
		GameData.current.audioEffectLoudness = savegame.audioEffectLoudness;
		GameData.current.vibrationOnOff = savegame.vibrationOnOff;

		GameData.current.scrollSpeedSrollviews = savegame.scrollSpeedSrollviews;
		if(savegame.backgroundColor != null)
		{
			GameData.current.backgroundColor = savegame.backgroundColor;
		}

		GameData.displayMessages = savegame.isMessage;
		GameData.current.messagTime = savegame.messagTime;

		GameData.current.noAdsScreen = savegame.noAdsScreen;

		// The character is found by its object name. If no name matches, nothing is switched off
		// and the active player stays the one Start set.
		foreach(Script_Player character in characters)
		{
			if(character.name == savegame.playerNameExplicite)
			{
				ChooseCharacter(character);
				character.player = savegame.player;
				character.onStartPlayerStat = savegame.player.playerStatus;
			}
		}

		// the saved music, effects and background colour take effect at once (as the settings page sets them)
		GameData.activePlayer.GetComponent<AudioSource>().volume = GameData.current.audioMusicLoudness/100f;
		GetComponent<AudioSource>().volume = GameData.current.audioEffectLoudness/2000f;
		if(GameData.current.audioMusic)
		{
			GameData.activePlayer.GetComponent<AudioSource>().Play();
		}
		// An alpha of 0 leaves the current background colour as it is.
		if(GameData.current.backgroundColor[3] > 0)
		{
			GetComponent<GameGUI>().setBackgroundColor(new Color32(GameData.current.backgroundColor[0], GameData.current.backgroundColor[1], GameData.current.backgroundColor[2], GameData.current.backgroundColor[3]));
		}

		Player _player = savegame.player;
		if(_player.moneyBank == null)
		{
			_player.moneyBank = new List<MoneyPack>();
		}

		// the first login of a day brings the daily present (the last logout time is the last login's, see SaveIt)
		System.DateTime _now = System.DateTime.Now;
		// Only the calendar dates are compared. A logout yesterday at 23:50 and a login today at
		// 00:10 give the present; two times on the same day don't.
		GameData.dailyGiveAway = PlayerTimeFormatManager.DateStringToDate(_player.lastLogoutTime).Date < _now.Date;
		_player.actualLoginTime = _now.ToString("dd/MM/yy HH:mm:ss");

		GUI_Start _start = GetComponent<GUI_Start>();

		// a newer version of the game: the news page and the present for the update
		_start.isUpdate = _player.actualVersionNumber != Application.version;
		if(_start.isUpdate)
		{
			GetComponent<GUI_BankScreen>().isUpdate = true;
			_player.moneyBank.AddRange(upDateGiveAwayMoneyPacks);
			_player.actualVersionNumber = Application.version;
		}

		SetTheWeather();

		// rotY is the y part of a rotation about the vertical axis. It is clamped so 1 − rotY²
		// can't go negative, and w is rebuilt from it: rotY 0.6 gives w 0.8, a turn of about
		// 73.7°. The saved x and z are used with the character's current height.
		float _rotY = Mathf.Clamp(savegame.playerPosition.rotY, -1f, 1f);
		_start.toCityScreenAfter = savegame.playerPosition.isInCity;
		_start.positionAfterScreen = new Vector3(savegame.playerPosition.x, GameData.activePlayer.transform.GetChild(0).position.y, savegame.playerPosition.z);
		_start.rotationAfterScreen = new Quaternion(0f, _rotY, 0f, Mathf.Sqrt(1f - _rotY*_rotY));

		// A loaded game keeps its own slot, so any overwrite chosen in the new-game menu is
		// dropped.
		LoadSaveManager.isOverwriteGame = false;

		StartCoroutine(GetComponent<HSController>().AddPlayerScores(_player.playerName));

		// The room must start loading before StartTheGame hands over to GUI_Start.
		LoadTheRoom();

		StartTheGame();
	}

	// the savegame's room is loaded behind the start page (as GUI_ApartmentScreen loads it): its plants count their
	// time in absence (PlantManager, LoadManager), which the "actions in absence" page shows
	void LoadTheRoom()
	{
		GUI_RoomScreen _room = GetComponent<GUI_RoomScreen>();
		// The apartment and room numbers are those just copied from the savegame. The wall and
		// ground materials are picked by the room type's number.
		RoomMap _map = GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber];
		_room.markerBot.SetActive(true);
		StartCoroutine(LoadManager.LoadRoomObject(_room.basementMaterial, _room.roomWallMaterial[(int)_map.roomType], _room.roomGroundMaterial[(int)_map.roomType], _room.WindowMaterial, _room.DoorMaterial, _room.RoomShineMaterial));
		StartCoroutine(_room.LoadTheRoomObjects(_map, false));
		_room.setTheMarker();
	}

	// the chosen character is the player; the other two are switched off
	void ChooseCharacter(Script_Player chosen)
	{
		// Only the chosen character stays active.
		GameData.activePlayer = chosen.gameObject;
		foreach(Script_Player character in characters)
		{
			character.gameObject.SetActive(character == chosen);
		}
	}

	void SetTheWeather()
	{
		GameData.actualWeather = GetWeather.GetTheActualWeather();
		GameData.actualWeather.weatherDescription = GetWeather.GetWeatherDescription();
	}

	void StartTheGame()
	{
		// The menu flags are cleared, so the start screen opens on its main menu if it is enabled
		// again. Disabling this component stops its Update and OnGUI.
		GetWeather.SetTheWeatherToLists(GameData.current.activePlayerData);

		newGameMenue = false;
		loadGameMenue = false;
		languageMenu = false;

		GameData.firstInformationsShown = false;
		GetComponent<GUI_Start>().enabled = true;
		this.enabled = false;
	}
}
