/*
 * Shows the heads-up display and a scrollable help panel while the player is in the city view.
 * OnEnable switches to the in-game skybox, shows the city, hides the room and every player child
 * except the first, and moves the camera to the city follower position. OnDisable undoes the
 * skybox and camera changes. Update turns a one-finger drag into scrolling of the help panel.
 * OnGUI draws money and harvest-point counters, the settings and information buttons, the English
 * or German help list, and red markers when the inventory or achievements report updates. State is
 * shared through static GameData fields such as informationOn, language, buttonSmall and
 * paddingSettingsWindow, and through sibling components that GetComponent must find on this same
 * GameObject.
 */
using UnityEngine;

public class GUI_CityScreen : MonoBehaviour {
 
	/// <summary>
	/// myInfoSkin is assigned to GUI.skin at the start of every guarded OnGUI pass. CityObject is
	/// activated in OnEnable and may be deactivated in OnDisable.
	/// </summary>
	[Header("Required")]
	public GUISkin myInfoSkin;
	public GameObject CityObject;
	[Header("Standard Icons Room")]
	public Texture2D moneyIconTexture;
	public Texture2D harvestPointsIconTexture;

	//Information
	[Header("Required - Buttons")]
	public Texture2D informationButtonOff;
	/// <summary>
	/// Scroll offset of the help panel. Update writes it from touch drags and OnGUI reads it back
	/// from BeginScrollView. Nothing here resets it, so the panel reopens at its last position.
	/// </summary>
	private Vector2 scrollPositionInformations;

	//Settings
	public Texture2D settingButtonTextureOff;
	/// <summary>
	/// Flipped each time the settings button is pressed.
	/// </summary>
	private bool settingsOn = false;


	//Buttons
	public Texture2D appartmentTextureOff;
	public Texture2D propertyTextureOff;
	public Texture2D growShopButtonTextureOff;
	public Texture2D hardwareShopButtonTextureOff;
	public Texture2D chemicalsShopButtonTextureOff;
	public Texture2D realPurchaseShopButtonTextureOff;
	public Texture2D bankButtonTextureOff;
	public Texture2D communityButtonTextureOff;
	public Texture2D GameButtonTextureOff;
	public Texture2D harvestSellingButtonTextureOff;
	public Texture2D policeIcon_Off;
	public Texture2D playerMove;
	public Texture2D playerJump;
	public Texture2D playerattack;
	public Texture2D playerFirstPersonView;
	public Texture2D policeOfficer;
	public Texture2D dealer;
	public Texture2D aggressiveEnemy;
	public Texture2D friendlyEnemy;
	public Texture2D knockedOutEnemy;


	//Update
	private bool oldIsSmoothCam;
	private bool oldIsFirstPerson;
	private float oldSmoothfade;
	private byte oldActualZooming;
	private float oldCameraPositionX;
	private float oldCameraPositionY;
	private float oldCameraPositionZ;
	private float oldCameraZoom;
	private bool oldActualZoomingDirection;
	private float oldRotationY;
	private bool oldView;

	/// <summary>
	/// Cleared in OnEnable. While true, the end of OnGUI checks GUI_InventoryBag and
	/// GUI_Archivements and draws a marker for whichever has its own isUpdate set.
	/// </summary>
	public bool isUpdate = false;

	/// <summary>
	/// The steps run in a fixed order. The camera state is handled by safeCamPosition before
	/// CamToCityFollowerPosition moves the camera, and OnDisable later calls reloadCamPosition, so
	/// these calls bracket the time spent in the city view.
	/// </summary>
	void OnEnable()
	{
		// Runs with the key "EnterCity" every time the component is enabled, not only the first
		// time.
		ArchivementManager.SetToInvOrSetStep("EnterCity");

		isUpdate = false;
		// Needs Skybox and StartMenue on this GameObject. If either is missing, GetComponent
		// returns null and the property access throws.
		GetComponent<Skybox>().material = GetComponent<StartMenue>().skyBoxInGame;
		GetComponent<AdvancedCameraMovings>().safeCamPosition();
		CityObject.SetActive(true);
		// The null check covers only hiding the room and the player's children. The GetChild(0)
		// call below still runs, so GameData.activePlayer must be set even when there is no room
		// object.
		if(GameData.RoomObject != null)
		{
			GameData.RoomObject.SetActive(false);

			// Every child is switched off first, and then the next statement switches child 0 back
			// on, so only child 0 stays visible. With no RoomObject, the other children keep
			// whatever state they already had.
			foreach(Transform child in GameData.activePlayer.transform)
			{
				child.gameObject.SetActive(false);
			}
		}
		// Throws if the active player has no children, because GetChild(0) has no index to return.
		GameData.activePlayer.transform.GetChild(0).gameObject.SetActive(true);

		// Runs last, after the city and player child are active, so the camera is moved onto the
		// objects it will follow.
		GetComponent<AdvancedCameraMovings>().CamToCityFollowerPosition();
	}
	void OnDisable()
	{
		// Mirrors OnEnable by restoring the start-screen skybox and the camera state that
		// reloadCamPosition restores.
		GetComponent<Skybox>().material = GetComponent<StartMenue>().skyBoxStartScreen;
		GetComponent<AdvancedCameraMovings>().reloadCamPosition();

		// The city and the player's first child are hidden only when no exit is in progress and a
		// player exists. Otherwise both keep their current active state.
		if(!GameData.exitProgress && GameData.activePlayer != null)
		{
			GameData.activePlayer.transform.GetChild(0).gameObject.SetActive(false);

			CityObject.SetActive(false);
		}

	}
    /// <summary>
    /// Reads only the first touch, and only during its Moved phase while the help panel is open.
    /// For example, a finger moving 10 pixels up with scrollSpeedSrollviews at 2 adds 20 to the
    /// vertical offset that OnGUI passes into the scroll view on the next pass.
    /// </summary>
    void Update()
	{

		if(Input.touchCount > 0)
		{
			
			Touch touch = Input.touches[0];
			
			if(touch.phase == TouchPhase.Moved)
			{
				if(GameData.informationOn)
				{
					scrollPositionInformations.y += touch.deltaPosition.y * GameData.current.scrollSpeedSrollviews;
				}
			}			
		}
	}
	/// <summary>
	/// The guarded block draws nothing while an NPC hit or a call is active (isHitCityNPC or
	/// isCalling). The update markers at the end sit outside that guard, so they can still appear.
	/// </summary>
	void OnGUI()
	{
		if (!GameData.isHitCityNPC && !GameData.isCalling)
		{
			
			GUI.skin = myInfoSkin;

			// The counters, ground label and the settings and information buttons are drawn only
			// while GameGUI is disabled. The help panel further down is outside this check, so it
			// still draws whenever informationOn is true.
			if(!GetComponent<GameGUI>().enabled)
			{
				// Opening the help panel hides the counters, the ground label and the settings
				// button. The information button below stays visible so the panel can be closed
				// again.
				if (!GameData.informationOn)
				{
					// Centred along the bottom edge: it starts a quarter of the way in, is half
					// the screen wide and is one small button high.
					GUI.Label(new Rect (Screen.width/4, Screen.height - GameData.buttonSmall, Screen.width/2, GameData.buttonSmall), GameData.playerGround, GameData.current.style);

					// Each counter takes one fifth of the screen width. This is integer division,
					// so a 1003-pixel screen gives 200.
					var widthg = Screen.width / 5;

					//position 1
					if(GameData.displayMessages)
					{
						// With messages enabled, the counters are hidden whenever the current game
						// data reports an active message. With messages disabled, the else branch
						// draws them unconditionally.
						if(!GameData.current.isMessage)
						{
							// With buttonSmall 50 and padding 10, the icon is a 60×60 square at x
							// 0. The label starts at x 70 and is 200 − 60 − 20 = 120 wide. The
							// button result is not checked, so pressing the icon does nothing
							// here.
							GUI.Button(new Rect(0, GameData.paddingSettingsWindow, (1.2f * GameData.buttonSmall), (1.2f * GameData.buttonSmall)), moneyIconTexture);
							GUI.Label(new Rect((1.2f * GameData.buttonSmall) + GameData.paddingSettingsWindow, GameData.paddingSettingsWindow, widthg - (1.2f * GameData.buttonSmall) - (2 * GameData.paddingSettingsWindow), (1.2f * GameData.buttonSmall)), GUIFunctions.makeMoneyString(GameData.current.activePlayerData.money) + " MP" , GameData.current.style);
					
							// The second slot is shifted right by one padding plus one widthg.
							// With the same numbers, the icon sits at x 210 and its label at x
							// 280.
							GUI.Button(new Rect(GameData.paddingSettingsWindow + widthg, GameData.paddingSettingsWindow, (1.2f * GameData.buttonSmall), (1.2f * GameData.buttonSmall)), harvestPointsIconTexture);
							GUI.Label(new Rect((2 * GameData.paddingSettingsWindow) + widthg + (1.2f * GameData.buttonSmall), GameData.paddingSettingsWindow, widthg - (1.2f * GameData.buttonSmall) - (2 * GameData.paddingSettingsWindow), (1.2f * GameData.buttonSmall)), GUIFunctions.makeMoneyString(GameData.current.activePlayerData.harvestpoints) + " WP", GameData.current.style);
						}
					}
					else
					{
						// Same layout as the message-enabled branch, drawn whenever
						// displayMessages is off.
						GUI.Button(new Rect(0, GameData.paddingSettingsWindow, (1.2f * GameData.buttonSmall), (1.2f * GameData.buttonSmall)), moneyIconTexture);
						GUI.Label(new Rect((1.2f * GameData.buttonSmall) + GameData.paddingSettingsWindow, GameData.paddingSettingsWindow, widthg - (1.2f * GameData.buttonSmall) - (2 * GameData.paddingSettingsWindow), (1.2f * GameData.buttonSmall)), GUIFunctions.makeMoneyString(GameData.current.activePlayerData.money) + " MP" , GameData.current.style);
						
						GUI.Button(new Rect(GameData.paddingSettingsWindow + widthg, GameData.paddingSettingsWindow, (1.2f * GameData.buttonSmall), (1.2f * GameData.buttonSmall)), harvestPointsIconTexture);
						GUI.Label(new Rect((2 * GameData.paddingSettingsWindow) + widthg + (1.2f * GameData.buttonSmall), GameData.paddingSettingsWindow, widthg - (1.2f * GameData.buttonSmall) - (2 * GameData.paddingSettingsWindow), (1.2f * GameData.buttonSmall)), GUIFunctions.makeMoneyString(GameData.current.activePlayerData.harvestpoints) + " WP", GameData.current.style);
					}


					// The position is a fixed multiple of buttonSmall, not a fraction of the
					// screen width. With buttonSmall 50 and padding 10 it sits at x 840, one
					// padding above the bottom edge. A press plays effect 0, tells GameGUI it was
					// opened from the city screen, enables GameGUI and disables the apartment
					// screen. From the next pass, the GameGUI check above hides this whole button
					// group.
					if (GUI.Button(new Rect(17 * GameData.buttonSmall - GameData.paddingSettingsWindow, Screen.height - GameData.buttonSmall - GameData.paddingSettingsWindow, GameData.buttonSmall, GameData.buttonSmall), settingButtonTextureOff))
					{
						settingsOn = !settingsOn;
						
						GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(0);
						GetComponent<GameGUI>().fromApartmentScreen = false;
						GetComponent<GameGUI>().fromCityScreen = true;
						GetComponent<GameGUI>().enabled = true;
						GetComponent<GUI_ApartmentScreen>().enabled = false;
						
					}
				}
				
				// Placed one button plus one padding to the left of the settings button. With 50
				// and 10, it is at x 780 against the settings button's 840, which leaves a
				// 10-pixel gap. Each press plays effect 0 and toggles the shared informationOn
				// flag, which Update also reads.
				if (GUI.Button (new Rect (16 * GameData.buttonSmall - 2 * GameData.paddingSettingsWindow, Screen.height - GameData.buttonSmall - GameData.paddingSettingsWindow, GameData.buttonSmall, GameData.buttonSmall), informationButtonOff))
				{
					GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(0);
					GameData.informationOn = !GameData.informationOn;
				}
				// While the panel is open, a green round frame is drawn over the information
				// button, shifted 3 pixels right, to mark it as active.
				if(GameData.informationOn)
					GUI.Label(new Rect((16 * GameData.buttonSmall - 2 * GameData.paddingSettingsWindow) + 3, Screen.height - GameData.buttonSmall - GameData.paddingSettingsWindow, GameData.buttonSmall, GameData.buttonSmall), GameData.ButtonFrameRound_green);
			}

				//Information
				if(GameData.informationOn)
				{
					// The background box fills the screen inside one padding and stops above the
					// bottom button row. On an 800-pixel-high screen with 50 and 10, its height is
					// 800 − 50 − 30 = 720.
					GUI.Box(new Rect(GameData.paddingSettingsWindow, GameData.paddingSettingsWindow, Screen.width - 2 * GameData.paddingSettingsWindow, Screen.height - GameData.buttonSmall - 3 * GameData.paddingSettingsWindow), "");
					GUILayout.BeginArea(new Rect(2 * GameData.paddingSettingsWindow, 2 * GameData.paddingSettingsWindow, Screen.width - 2 * GameData.paddingSettingsWindow, Screen.height - GameData.buttonSmall - 3 * GameData.paddingSettingsWindow));
					// The scroll view is screen width minus four paddings wide and screen height
					// minus one button and five paddings high, so 960×700 on a 1000×800 screen.
					// Assigning the result back keeps scrollbar or mouse changes alongside the
					// touch changes from Update.
					scrollPositionInformations = GUILayout.BeginScrollView(scrollPositionInformations, GUILayout.Width (Screen.width - 4 * GameData.paddingSettingsWindow), GUILayout.Height(Screen.height - GameData.buttonSmall - 5 * GameData.paddingSettingsWindow));
					// Each language switch here and below has only EN and DE cases. Any other
					// value of GameData.language leaves that text out.
					switch (GameData.language)
					{
						case Language.EN:
							GUILayout.BeginHorizontal();
							GUILayout.Label("Your City", GameData.current.styleHeadline);
							GUILayout.EndHorizontal();
							GUILayout.BeginHorizontal();
							GUILayout.Label("Welcome to the Altevex. You will find the usual shops and institutions as well as various dealers, much NPCs and police officers. You can also be lucky and find something dope that others have lost.", GameData.current.styleWhiteLeft);
							GUILayout.EndHorizontal();
							GUILayout.Space(GameData.buttonSmall / 2);
							GUILayout.BeginHorizontal();
							GUILayout.Label("To enter the building simply touch the door of the building. With the transporter system you can easily reach all places in Altevex.", GameData.current.styleWhiteLeft);
							GUILayout.EndHorizontal();
						break;
						case Language.DE:
							GUILayout.BeginHorizontal();
							GUILayout.Label("Deine Stadt", GameData.current.styleHeadline);
							GUILayout.EndHorizontal();
							GUILayout.BeginHorizontal();
							GUILayout.Label("Willkommen in Altevex. Du findest hier die gängigen Läden und Institutionen aber auch verschiedene Dealer, viele NPCs und Polizisten. Du kannst auch Glück haben und etwas Dope finden was andere verloren haben.", GameData.current.styleWhiteLeft);
							GUILayout.EndHorizontal();
							GUILayout.BeginHorizontal();
							GUILayout.Label("Um das Gebäude zu betreten berühre einfach die jeweilige Tür des Gebäudes. Mit dem Transportersystem kannst du alle Orte von Altevex bequem erreichen.", GameData.current.styleWhiteLeft);
							GUILayout.EndHorizontal();
							break;
					}
					GUILayout.Space(GameData.buttonSmall);

					// Each following row uses the same nesting: a horizontal group holding a
					// vertical group with a buttonSmall-square icon, then a vertical group with
					// the description. The Begin and End calls must stay paired in reverse order,
					// or GUILayout reports a layout mismatch.
					GUILayout.BeginHorizontal();
					switch (GameData.language)
					{
						case Language.EN:
							GUILayout.Label("Buttons", GameData.current.styleHeadline, GUILayout.Height(GameData.buttonSmall));
							break;
						case Language.DE:
							GUILayout.Label("Tasten", GameData.current.styleHeadline, GUILayout.Height(GameData.buttonSmall));
							break;
					}
					GUILayout.EndHorizontal();
					GUILayout.Space(GameData.buttonSmall / 2);
					GUILayout.BeginHorizontal();
					GUILayout.BeginVertical();
					// The icon textures for this group come from AdvancedCameraMovings, so that
					// component must be on the same GameObject and expose these fields.
					GUILayout.Label(GetComponent<AdvancedCameraMovings>().inventoryBag_Off, GameData.current.style, GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall));
					GUILayout.EndVertical();
					GUILayout.BeginVertical();
					switch (GameData.language)
					{
						case Language.EN:
							GUILayout.Label("Open your inventory and get an overview of all your items.", GameData.current.styleWhiteLeft);
							break;
						case Language.DE:
							GUILayout.Label("Öffne dein Inventar und bekomme Überblick über alle deine Gegenstände.", GameData.current.styleWhiteLeft);
							break;
					}
					GUILayout.EndVertical();
					GUILayout.EndHorizontal();
				
					GUILayout.Space(GameData.buttonSmall / 2);
					GUILayout.BeginHorizontal();
					GUILayout.BeginVertical();

					// Same row pattern, with the achievements icon taken from
					// AdvancedCameraMovings.
					GUILayout.Label(GetComponent<AdvancedCameraMovings>().Archivements_Off, GameData.current.style, GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall));
					GUILayout.EndVertical();
					GUILayout.BeginVertical();
					switch (GameData.language)
					{
						case Language.EN:
							GUILayout.Label("Open your archivements.", GameData.current.styleWhiteLeft);
							break;
						case Language.DE:
							GUILayout.Label("Öffne deine Archivements.", GameData.current.styleWhiteLeft);
							break;
					}
					GUILayout.EndVertical();
					GUILayout.EndHorizontal();

					GUILayout.Space(GameData.buttonSmall / 2);
					GUILayout.BeginHorizontal();
					GUILayout.BeginVertical();
					
					// Same row pattern, with the drug-test icon from AdvancedCameraMovings.
					GUILayout.Label(GetComponent<AdvancedCameraMovings>().TestDrugs_Off, GameData.current.style, GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall));
					GUILayout.EndVertical();
					GUILayout.BeginVertical();
					switch (GameData.language)
					{
						case Language.EN:
							GUILayout.Label("Test your drugs.", GameData.current.styleWhiteLeft);
							break;
						case Language.DE:
							GUILayout.Label("Teste deine Drogen.", GameData.current.styleWhiteLeft);
							break;
					}
					GUILayout.EndVertical();
					GUILayout.EndHorizontal();

					GUILayout.Space(GameData.buttonSmall / 2);
					GUILayout.BeginHorizontal();
					GUILayout.BeginVertical();
					// Same row pattern, with the player information icon from
					// AdvancedCameraMovings.
					GUILayout.Label(GetComponent<AdvancedCameraMovings>().playerInformations, GameData.current.style, GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall));
					GUILayout.EndVertical();
					GUILayout.BeginVertical();
					switch (GameData.language)
					{
						case Language.EN:
							GUILayout.Label("Your Stats.", GameData.current.styleWhiteLeft);
							break;
						case Language.DE:
							GUILayout.Label("Deine Statistiken.", GameData.current.styleWhiteLeft);
							break;
					}
					GUILayout.EndVertical();
					GUILayout.EndHorizontal();

					GUILayout.Space(GameData.buttonSmall / 2);
					GUILayout.BeginHorizontal();
					GUILayout.BeginVertical();
					// Reuses the texture of this screen's own settings button, so the help icon
					// matches the button at the bottom.
					GUILayout.Label(settingButtonTextureOff, GameData.current.style, GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall));
					GUILayout.EndVertical();
					GUILayout.BeginVertical();
					switch (GameData.language)
					{
					case Language.EN:
						GUILayout.Label("Go to the game settings and change the music, messages and the graphic behavior of the game. Here you can get more information, can load other game stacks, but also leave the game.", GameData.current.styleWhiteLeft);
						break;
					case Language.DE:
						GUILayout.Label("Gehe zu den Spieleinstellungen und verändere das Musik, Nachrichten und das grafische Verhalten des Spieles. Hier beommst du weitere Informationen, kannst andere Spielstände laden aber auch das Spiel verlassen.", GameData.current.styleWhiteLeft);
						break;
					}
					GUILayout.EndVertical();
					GUILayout.EndHorizontal();


					GUILayout.Space(GameData.buttonSmall / 2);

					//HeadLine
					GUILayout.BeginHorizontal();
					// Section headline, set to one small button high like the other headlines.
					switch (GameData.language)
					{
						case Language.EN:
							GUILayout.Label("Player control", GameData.current.styleHeadline, GUILayout.Height(GameData.buttonSmall));
							break;
						case Language.DE:
							GUILayout.Label("Spieler Kontrolle", GameData.current.styleHeadline, GUILayout.Height(GameData.buttonSmall));
							break;
					}
					GUILayout.EndHorizontal();
					GUILayout.Space(GameData.buttonSmall / 2);

					GUILayout.BeginHorizontal();
					GUILayout.BeginVertical();
					// The player-control rows use textures assigned directly to this component in
					// the Inspector.
					GUILayout.Label(playerMove, GameData.current.style, GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall));
					GUILayout.EndVertical();
					GUILayout.BeginVertical();
					switch (GameData.language)
					{
						case Language.EN:
							GUILayout.Label("Move the player.", GameData.current.styleWhiteLeft);
							break;
						case Language.DE:
							GUILayout.Label("Bewege den Spieler.", GameData.current.styleWhiteLeft);
							break;
					}
					GUILayout.EndVertical();
					GUILayout.EndHorizontal();
					
					GUILayout.Space(GameData.buttonSmall / 2);
					GUILayout.BeginHorizontal();
					GUILayout.BeginVertical();
					GUILayout.Label(playerJump, GameData.current.style, GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall));
					GUILayout.EndVertical();
					GUILayout.BeginVertical();
					switch (GameData.language)
					{
						case Language.EN:
							GUILayout.Label("Jump with the player.", GameData.current.styleWhiteLeft);
							break;
						case Language.DE:
							GUILayout.Label("Springe mit dem Spieler.", GameData.current.styleWhiteLeft);
							break;
					}
					GUILayout.EndVertical();
					GUILayout.EndHorizontal();

					GUILayout.Space(GameData.buttonSmall / 2);
					GUILayout.BeginHorizontal();
					GUILayout.BeginVertical();
					GUILayout.Label(playerattack, GameData.current.style, GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall));
					GUILayout.EndVertical();
					GUILayout.BeginVertical();
					switch (GameData.language)
					{
						case Language.EN:
							GUILayout.Label("Attack other.", GameData.current.styleWhiteLeft);
							break;
						case Language.DE:
							GUILayout.Label("Attakiere Andere.", GameData.current.styleWhiteLeft);
							break;
					}
					GUILayout.EndVertical();
					GUILayout.EndHorizontal();


					GUILayout.Space(GameData.buttonSmall / 2);
					GUILayout.BeginHorizontal();
					GUILayout.BeginVertical();
					GUILayout.Label(playerFirstPersonView, GameData.current.style, GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall));
					GUILayout.EndVertical();
					GUILayout.BeginVertical();
					switch (GameData.language)
					{
						case Language.EN:
							GUILayout.Label("Change between first and third person view.", GameData.current.styleWhiteLeft);
							break;
						case Language.DE:
							GUILayout.Label("Wechsel zwischen erster und dritter Person Ansicht.", GameData.current.styleWhiteLeft);
							break;
					}
					GUILayout.EndVertical();
					GUILayout.EndHorizontal();

					GUILayout.Space(GameData.buttonSmall / 2);

					//HeadLine
					GUILayout.BeginHorizontal();
					switch (GameData.language)
					{
						case Language.EN:
							GUILayout.Label("Institutions", GameData.current.styleHeadline, GUILayout.Height(GameData.buttonSmall));
							break;
						case Language.DE:
							GUILayout.Label("Institutionen", GameData.current.styleHeadline, GUILayout.Height(GameData.buttonSmall));
							break;
					}
					GUILayout.EndHorizontal();
					GUILayout.Space(GameData.buttonSmall / 2);
					
					//CityFrame Icons
					GUILayout.BeginHorizontal();
					GUILayout.BeginVertical();
					// GetComponent<GUI_CityScreen>() returns the first GUI_CityScreen on this
					// GameObject. That is this instance when only one is attached, in which case
					// it reads the same field as appartmentTextureOff.
					GUILayout.Label(GetComponent<GUI_CityScreen>().appartmentTextureOff, GameData.current.style, GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall));
					GUILayout.EndVertical();
					GUILayout.BeginVertical();
					switch (GameData.language)
					{
						case Language.EN:
							GUILayout.Label("Your House.", GameData.current.styleWhiteLeft);
							break;
						case Language.DE:
							GUILayout.Label("Dein Haus.", GameData.current.styleWhiteLeft);
							break;
					}
					GUILayout.EndVertical();
					GUILayout.EndHorizontal();

					GUILayout.Space(GameData.buttonSmall / 2);
					GUILayout.BeginHorizontal();
					GUILayout.BeginVertical();
					GUILayout.Label(GetComponent<GUI_CityScreen>().propertyTextureOff, GameData.current.style, GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall));
					GUILayout.EndVertical();
					GUILayout.BeginVertical();
					switch (GameData.language)
					{
						case Language.EN:
							GUILayout.Label("You can purchase these properties.", GameData.current.styleWhiteLeft);
							break;
						case Language.DE:
							GUILayout.Label("Du kannst diese Grundstücke erwerben.", GameData.current.styleWhiteLeft);
							break;
					}
					GUILayout.EndVertical();
					GUILayout.EndHorizontal();

					GUILayout.Space(GameData.buttonSmall / 2);
					GUILayout.BeginHorizontal();
					GUILayout.BeginVertical();
					// From here on, the shop and institution icons are read straight from this
					// component's own fields.
					GUILayout.Label(growShopButtonTextureOff, GameData.current.style, GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall));
					GUILayout.EndVertical();
					GUILayout.BeginVertical();
					switch (GameData.language)
					{
						case Language.EN:
							GUILayout.Label("Buy seeds, soil or pots.", GameData.current.styleWhiteLeft);
							break;
						case Language.DE:
							GUILayout.Label("Kaufe Saat, Erde oder Töpfe.", GameData.current.styleWhiteLeft);
							break;
					}
					GUILayout.EndVertical();
					GUILayout.EndHorizontal();

					GUILayout.Space(GameData.buttonSmall / 2);
					GUILayout.BeginHorizontal();
					GUILayout.BeginVertical();
					GUILayout.Label(hardwareShopButtonTextureOff, GameData.current.style, GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall));
					GUILayout.EndVertical();
					GUILayout.BeginVertical();
					switch (GameData.language)
					{
						case Language.EN:
							GUILayout.Label("Buy equipment.", GameData.current.styleWhiteLeft);
							break;
						case Language.DE:
							GUILayout.Label("Kaufe Geräte.", GameData.current.styleWhiteLeft);
							break;
					}
					GUILayout.EndVertical();
					GUILayout.EndHorizontal();

					GUILayout.Space(GameData.buttonSmall / 2);
					GUILayout.BeginHorizontal();
					GUILayout.BeginVertical();
					GUILayout.Label(chemicalsShopButtonTextureOff, GameData.current.style, GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall));
					GUILayout.EndVertical();
					GUILayout.BeginVertical();
					switch (GameData.language)
					{
						case Language.EN:
							GUILayout.Label("Buy booster and chemistry.", GameData.current.styleWhiteLeft);
							break;
						case Language.DE:
							GUILayout.Label("Kaufe Booster und Chemie.", GameData.current.styleWhiteLeft);
							break;
					}
					GUILayout.EndVertical();
					GUILayout.EndHorizontal();

					GUILayout.Space(GameData.buttonSmall / 2);
					GUILayout.BeginHorizontal();
					GUILayout.BeginVertical();
					GUILayout.Label(realPurchaseShopButtonTextureOff, GameData.current.style, GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall));
					GUILayout.EndVertical();
					GUILayout.BeginVertical();
					switch (GameData.language)
					{
						case Language.EN:
							GUILayout.Label("Buy very special things with real money.", GameData.current.styleWhiteLeft);
							break;
						case Language.DE:
							GUILayout.Label("Kaufe sehr spezielle Dinge mit echtem Geld.", GameData.current.styleWhiteLeft);
							break;
					}
					GUILayout.EndVertical();
					GUILayout.EndHorizontal();

					GUILayout.Space(GameData.buttonSmall / 2);
					GUILayout.BeginHorizontal();
					GUILayout.BeginVertical();
					GUILayout.Label(bankButtonTextureOff, GameData.current.style, GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall));
					GUILayout.EndVertical();
					GUILayout.BeginVertical();
					switch (GameData.language)
					{
						case Language.EN:
							GUILayout.Label("In the bank you can change money and pick up the money.", GameData.current.styleWhiteLeft);
							break;
						case Language.DE:
							GUILayout.Label("In der Bank kannst du Geld wechseln und empfangene Geldpakete abheben.", GameData.current.styleWhiteLeft);
							break;
					}
					GUILayout.EndVertical();
					GUILayout.EndHorizontal();

					GUILayout.Space(GameData.buttonSmall / 2);
					GUILayout.BeginHorizontal();
					GUILayout.BeginVertical();
					GUILayout.Label(communityButtonTextureOff, GameData.current.style, GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall));
					GUILayout.EndVertical();
					GUILayout.BeginVertical();
					switch (GameData.language)
					{
						case Language.EN:
							GUILayout.Label("Found guilds, join, send money and many things await you in the P&F community.", GameData.current.styleWhiteLeft);
							break;
						case Language.DE:
							GUILayout.Label("Gründe Gilden, tritt welchen bei, versende Geld und viele Dinge erwarten dich in der P&F-Community.", GameData.current.styleWhiteLeft);
							break;
					}
					GUILayout.EndVertical();
					GUILayout.EndHorizontal();

					GUILayout.Space(GameData.buttonSmall / 2);
					GUILayout.BeginHorizontal();
					GUILayout.BeginVertical();
					GUILayout.Label(GameButtonTextureOff, GameData.current.style, GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall));
					GUILayout.EndVertical();
					GUILayout.BeginVertical();
					switch (GameData.language)
					{
						case Language.EN:
							GUILayout.Label("If your money is tight, go to the P&F casino and trust in your luck.", GameData.current.styleWhiteLeft);
							break;
						case Language.DE:
							GUILayout.Label("Ist dein Geld knapp, gehe in das P&F - Casino und vertraue auf dein Glück.", GameData.current.styleWhiteLeft);
							break;
					}
					GUILayout.EndVertical();
					GUILayout.EndHorizontal();
					
					GUILayout.Space(GameData.buttonSmall / 2);
					GUILayout.BeginHorizontal();
					GUILayout.BeginVertical();
					GUILayout.Label(policeIcon_Off, GameData.current.style, GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall));
					GUILayout.EndVertical();
					GUILayout.BeginVertical();
					switch (GameData.language)
					{
						case Language.EN:
							GUILayout.Label("Pay your penalties.", GameData.current.styleWhiteLeft);
							break;
						case Language.DE:
							GUILayout.Label("Bezahle deine Strafen.", GameData.current.styleWhiteLeft);
							break;
					}
					GUILayout.EndVertical();
					GUILayout.EndHorizontal();

					GUILayout.Space(GameData.buttonSmall / 2);

					//HeadLine
					GUILayout.BeginHorizontal();
					// Both language cases print the same headline.
					switch (GameData.language)
					{
						case Language.EN:
							GUILayout.Label("NPCs", GameData.current.styleHeadline, GUILayout.Height(GameData.buttonSmall));
							break;
						case Language.DE:
							GUILayout.Label("NPCs", GameData.current.styleHeadline, GUILayout.Height(GameData.buttonSmall));
							break;
					}
					GUILayout.EndHorizontal();
					GUILayout.Space(GameData.buttonSmall / 2);

					GUILayout.BeginHorizontal();
					GUILayout.BeginVertical();
					// The NPC rows follow the same icon-and-text pattern, using the NPC textures
					// assigned to this component.
					GUILayout.Label(policeOfficer, GameData.current.style, GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall));
					GUILayout.EndVertical();
					GUILayout.BeginVertical();
					switch (GameData.language)
					{
						case Language.EN:
							GUILayout.Label("A policeman. Policemen protect you and all the other citizens of the city and impose fines if they catch you. Many policemen in Altevex are corrupt.", GameData.current.styleWhiteLeft);
							break;
						case Language.DE:
							GUILayout.Label("Ein Polizist. Polizisten beschützen dich und alle anderen Bürger der Stadt und verhängen Strafen wenn sie dich erwischen. Viele Polizisten in Altevex sind bestechlich.", GameData.current.styleWhiteLeft);
							break;
					}
					GUILayout.EndVertical();
					GUILayout.EndHorizontal();

					GUILayout.Space(GameData.buttonSmall / 2);
					GUILayout.BeginHorizontal();
					GUILayout.BeginVertical();
					GUILayout.Label(dealer, GameData.current.style, GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall));
					GUILayout.EndVertical();
					GUILayout.BeginVertical();
					switch (GameData.language)
					{
						case Language.EN:
							GUILayout.Label("At a dealer, you can sell your crop. Dealers do not have to buy everything and have different conditions.", GameData.current.styleWhiteLeft);
							break;
						case Language.DE:
							GUILayout.Label("Bei einem Dealer kannst du deine Ernte verkaufen. Dealer müssen nicht alles kaufen und haben unterschiedliche Konditionen.", GameData.current.styleWhiteLeft);
							break;
					}
					GUILayout.EndVertical();
					GUILayout.EndHorizontal();

					GUILayout.Space(GameData.buttonSmall / 2);
					GUILayout.BeginHorizontal();
					GUILayout.BeginVertical();
					GUILayout.Label(aggressiveEnemy, GameData.current.style, GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall));
					GUILayout.EndVertical();
					GUILayout.BeginVertical();
					switch (GameData.language)
					{
						case Language.EN:
							GUILayout.Label("If people are aggressive they may attack you if you get too close.", GameData.current.styleWhiteLeft);
							break;
						case Language.DE:
							GUILayout.Label("Wenn Personen aggressiv sind kann es gut sein das sie dich angreifen, wenn du ihnen zu nahe kommmst.", GameData.current.styleWhiteLeft);
							break;
					}
					GUILayout.EndVertical();
					GUILayout.EndHorizontal();

					GUILayout.Space(GameData.buttonSmall / 2);
					GUILayout.BeginHorizontal();
					GUILayout.BeginVertical();
					GUILayout.Label(friendlyEnemy, GameData.current.style, GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall));
					GUILayout.EndVertical();
					GUILayout.BeginVertical();
					switch (GameData.language)
					{
						case Language.EN:
							GUILayout.Label("These people are friendly, but also very passive. When you hit them, they react to you and become aggressive or run away.", GameData.current.styleWhiteLeft);
							break;
						case Language.DE:
							GUILayout.Label("Diese Personen sind freundlich, aber auch sehr passiv. Wenn du sie schlägst reagieren sie auf dich und werden agressiv oder rennen weg.", GameData.current.styleWhiteLeft);
							break;
					}
					GUILayout.EndVertical();
					GUILayout.EndHorizontal();

					GUILayout.Space(GameData.buttonSmall / 2);
					GUILayout.BeginHorizontal();
					GUILayout.BeginVertical();
					GUILayout.Label(knockedOutEnemy, GameData.current.style, GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall));
					GUILayout.EndVertical();
					GUILayout.BeginVertical();
					switch (GameData.language)
					{
						case Language.EN:
							GUILayout.Label("You have knocked down these people. If they have something, you can rob them.", GameData.current.styleWhiteLeft);
							break;
						case Language.DE:
							GUILayout.Label("Diese Personen hast du umgehauen. Wenn sie etwas dabei haben kannst du sie ausrauben.", GameData.current.styleWhiteLeft);
							break;
					}
					GUILayout.EndVertical();
					GUILayout.EndHorizontal();

					GUILayout.Space(GameData.buttonSmall / 2);

					// Closes the scroll view and then the area, in reverse order of the calls that
					// opened them.
					GUILayout.EndScrollView();
					GUILayout.EndArea();

				}

			}
			
			
		// Evaluated on every OnGUI pass regardless of the NPC-hit and call guard, so the markers
		// can appear over other screens driven by this GameObject.
		if(isUpdate)
		{
			if(GetComponent<GUI_InventoryBag>().isUpdate)
			{
				// Setting GUI.depth to 0 orders this script's GUI against other scripts' OnGUI
				// drawing.
				GUI.depth = 0;
				// The "+" ends one padding left of the screen centre. With width 1000, buttonSmall
				// 50 and padding 10, x = 500 − 60 − 10 = 430 and the 60-pixel label ends at 490.
				GUI.Label(new Rect(Screen.width / 2 - GameData.buttonSmall * 1.2f - GameData.paddingSettingsWindow, GameData.paddingSettingsWindow, GameData.buttonSmall * 1.2f, GameData.buttonSmall * 1.2f), "+", GameData.current.styleRedCenter);
			}
			if(GetComponent<GUI_Archivements>().isUpdate)
			{
				GUI.depth = 0;
				// The text stays empty for any language other than EN or DE. The label then starts
				// one padding right of centre, x 510 in the same example, mirroring the inventory
				// marker.
				string newsText = "";
				switch (GameData.language)
				{
					case Language.EN:
						newsText = "News";
						break;
					case Language.DE:
						newsText = "Neu";
						break;
				}
				GUI.Label(new Rect(Screen.width / 2 + GameData.paddingSettingsWindow, GameData.paddingSettingsWindow, GameData.buttonSmall * 1.2f, GameData.buttonSmall * 1.2f), newsText, GameData.current.styleRedCenter);
			}

		
		}
	}
}
