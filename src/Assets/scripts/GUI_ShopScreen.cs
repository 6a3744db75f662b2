/*
 * Runs the shop screen with Unity's immediate-mode GUI: currency readouts, a grid of category
 * buttons, a scrollable help overlay, and info and back buttons. OnEnable reads
 * currentStore.shopType to choose which of four button groups (plants, devices, chemicals, others)
 * are shown, and for some shop types opens a first category window. Each category window is a
 * separate component on this GameObject. A category click toggles its own component and switches
 * the other seventeen off, while CloseAllWindows turns all eighteen off. Leaving through the back
 * button or the Cancel input enables GUI_CityScreen and disables this component, whose OnDisable
 * closes the windows again.
 */
using UnityEngine;
using UnityEngine.Purchasing;
/// <summary>
/// Every GetComponent call here searches this same GameObject. So this object must also carry the
/// eighteen category window components, GUI_RoomScreen, GUI_CityScreen, ShopFunctions and
/// Script_AudioEffectManager for the paths that use them. A missing one makes GetComponent return
/// null, and the following member access throws a NullReferenceException.
/// </summary>
public class GUI_ShopScreen : MonoBehaviour {
	
	[Header("Required - Graphics")]
	public GUISkin mySkin;
	/// <summary>
	/// Skin for the help overlay only. It stays on GUI.skin for the rest of that OnGUI call and is
	/// replaced by mySkin at the start of the next call.
	/// </summary>
	public GUISkin myInfoSkin;
	
	
	
	[Header("Standard Icons Room")]
	public Texture2D moneyIconTexture;
	public Texture2D harvestPointsIconTexture;

	
	
	
	
	
	[Header("Buttons")]
	public Texture2D backButtonIconTextureOff;
	
	Texture2D toggleTex;
	
	/// <summary>
	/// Each of the category textures below is used twice: as the category's button in the grid, and
	/// as the row icon for the same category in the help overlay.
	/// </summary>
	public Texture2D packagesButtonTextureOff;
	public Texture2D AdProductsButtonTextureOff;
	public Texture2D roomBoostersButtonTextureOff;
	public Texture2D boostersButtonTextureOff;
	public Texture2D deviceBoostersButtonTextureOff;
	public Texture2D potsButtonTextureOff;
	public Texture2D substratesButtonTextureOff;
	public Texture2D plantsButtonTextureOff;
	public Texture2D fertilizerButtonTextureOff;
	public Texture2D protectionButtonTextureOff;
	public Texture2D lampsButtonTextureOff;
	public Texture2D fansButtonTextureOff;
	public Texture2D humidifiersButtonTextureOff;
	public Texture2D irrigationsButtonTextureOff;
	public Texture2D supplysButtonTextureOff;
	public Texture2D metersButtonTextureOff;
	public Texture2D timersButtonTextureOff;
	public Texture2D modifierButtonTextureOff;
	/// <summary>
	/// Texture of the button that flips GameData.informationOn. It is drawn on every OnGUI call,
	/// including while the overlay is open, so the overlay can always be closed with it.
	/// </summary>
	public Texture2D informationButtonOff;
	
	/// <summary>
	/// Scroll offset of the help overlay. OnGUI stores back what GUILayout.BeginScrollView returns,
	/// and Update adds touch drag deltas between GUI events, so both input paths move the same
	/// value. It is private and nothing here resets it, so the overlay reopens at the offset it had
	/// when it was closed.
	/// </summary>
	private Vector2 scrollPositionInformations;
	
	[Header("The Sorting-Filter")]
	public Texture2D imageSortAscending;
	public Texture2D imageSortDescending;
	public Texture2D imageSortShuffle;
	
	/// <summary>
	/// Set to true by every category button click, including a click that toggles that category's
	/// window off. Only CloseAllWindows sets it back to false. So it records that a category was
	/// clicked since the last CloseAllWindows, not that a window is enabled right now.
	/// </summary>
	public bool windowIsOpen;


	/// <summary>
	/// These flags pick which of the four groups OnGUI draws, both in the help overlay and in the
	/// button grid. OnEnable assigns all four in every branch of its switch, so no value carries
	/// over from a previous visit.
	/// </summary>
	bool showPlantsButtons;
	bool showDevicesButtons;
	bool showChemicalsButtons;
	bool showOthersButtons;


	/// <summary>
	/// Cleared to false each time this screen is disabled.
	/// </summary>
	public bool isUpdate;
	
	/// <summary>
	/// Shop whose shopType decides the visible groups. OnEnable dereferences it immediately, so it
	/// must be assigned before the component is enabled.
	/// </summary>
	public Shop currentStore;

	
	/// <summary>
	/// Runs whenever this component is disabled, including when the back button and Cancel paths
	/// set enabled to false. It clears isUpdate, hides the help overlay so the next visit starts on
	/// the normal screen, and makes sure no category component stays enabled after leaving.
	/// </summary>
	void OnDisable(){
		isUpdate = false;
		GameData.informationOn = false;

		CloseAllWindows ();
	}
	
	
	/// <summary>
	/// Runs each time the shop screen is enabled. It first records the generic shop entry with
	/// ArchivementManager, then sets the group flags. For the four single-group shop types it also
	/// records a type-specific step and enables one category component, so that category is open
	/// without a click.
	/// </summary>
	void OnEnable () {
		ArchivementManager.SetToInvOrSetStep ("EnterShop");

		// The all case and any unlisted shopType share one branch: all four groups are shown and
		// no window is opened. Each other branch shows one group and opens one of its categories.
		// Chemicals opens modifiers, hardware opens fans, realPurchasing opens the ads window, and
		// seedgrowing opens substrates.
		switch(currentStore.shopType)
		{
		case shopType.all:
		default:
			showPlantsButtons = true;
			showDevicesButtons = true;
			showChemicalsButtons = true;
			showOthersButtons = true;
			break;
		case shopType.chemicals:
			showChemicalsButtons = true;
			showPlantsButtons = false;
			showDevicesButtons = false;
			showOthersButtons = false;
			ArchivementManager.SetToInvOrSetStep ("EnterShop_Chemicals");
			// Enabling a window here does not set windowIsOpen. That flag can therefore stay false
			// while this window is open, until a category button is clicked.
			GetComponent<GUI_ModifierChoice_Shop>().enabled = true;
			break;
		case shopType.hardware:
			showDevicesButtons = true;
			showPlantsButtons = false;
			showChemicalsButtons = false;
			showOthersButtons = false;
			ArchivementManager.SetToInvOrSetStep ("EnterShop_Hardware");
			GetComponent<GUI_FanChoice_Shop>().enabled = true;
			break;
		case shopType.realPurchasing:
			showOthersButtons = true;
			showPlantsButtons = false;
			showDevicesButtons = false;
			showChemicalsButtons = false;
			ArchivementManager.SetToInvOrSetStep ("EnterShop_RealPurchase");
			GetComponent<GUI_AdsChoice_Shop>().enabled = true;
			break;
		case shopType.seedgrowing:
			showPlantsButtons = true;
			showDevicesButtons = false;
			showChemicalsButtons = false;
			showOthersButtons = false;
			ArchivementManager.SetToInvOrSetStep ("EnterShop_Growing");
			GetComponent<GUI_SubstrateChoice_Shop>().enabled = true;
		break;
		}

		// If a room object was being moved or turned, the matching GUI_RoomScreen method is called
		// on entry. The two checks are independent, so both calls run when both flags are set.
		if (GameData.isMoveObject) {
			GetComponent<GUI_RoomScreen>().SetMoveObjectPosition();
		}

		if (GameData.isTurnObject) {
			GetComponent<GUI_RoomScreen>().SetTurnObjectPosition();
		}

	}
	
	/// <summary>
	/// Handles the input that OnGUI does not: finger dragging inside the help overlay, and the
	/// Cancel virtual button from the Input Manager.
	/// </summary>
	void Update ()
	{
		
		// Only the first touch counts, and only in its Moved phase. A second finger, a tap or a
		// stationary touch does not scroll.
		if (Input.touchCount > 0)
		{
			Touch firstTouch = Input.touches[0];
			
			if(firstTouch.phase == TouchPhase.Moved)
			{
				// Drag scrolling applies only while the overlay is shown. Unity gives an upward
				// drag a positive deltaPosition.y, so the content follows the finger. Example: a
				// delta of 12 pixels with scrollSpeedSrollviews 2 adds 24 to the offset, which
				// OnGUI passes to BeginScrollView on its next call.
				if(GameData.informationOn)
				{
					scrollPositionInformations.y += (firstTouch.deltaPosition.y * GameData.current.scrollSpeedSrollviews);
				}
			}
		}
		
		// Cancel works in two stages. If the overlay is shown, it only closes the overlay.
		// Otherwise it leaves the shop, but not while ShopFunctions reports a purchase in
		// progress; the same flag hides the back button and the package and ads buttons.
		if(Input.GetButtonDown("Cancel")){
			if(GameData.informationOn)
			{
				GameData.informationOn=false;
			}
			else{
				if(!GetComponent<ShopFunctions>().m_PurchaseInProgress)
				{
				// Sound 3 is the leave sound, also used by the back button. Unlike the back
				// button, this path does not deactivate the markerBot object of GUI_RoomScreen.
				// Disabling this component last triggers OnDisable, which runs CloseAllWindows a
				// second time with the same result.
				GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(3);
				CloseAllWindows();
				GetComponent<GUI_CityScreen>().enabled = true;
				GetComponent<GUI_ShopScreen>().enabled = false;
				}
			}
		}	
	}
	
	/// <summary>
	/// Runs once per GUI event, so several times a frame. It draws either the help overlay or the
	/// normal screen (currency readouts, button grid, back button), never both. The info button is
	/// drawn before that split, so it appears in both modes.
	/// </summary>
	void OnGUI () {
		
		// Reset on every call because the overlay branch switches to myInfoSkin for the rest of
		// the call.
		GUI.skin = mySkin;

		// Screen.width and 5 are both integers, so the division truncates before the result
		// becomes a float. A 1366-pixel-wide screen gives 273, not 273.2.
		float currencyWidth = Screen.width/5;

		// Info button at the bottom edge. With buttonSmall 50 and paddingSettingsWindow 10 it is a
		// 50-pixel square at x 780, with its top 60 pixels above the bottom. The back button,
		// drawn later, sits just right of it at x 840.
		if (GUI.Button (new Rect (16f * GameData.buttonSmall - 2f*GameData.paddingSettingsWindow, Screen.height- GameData.buttonSmall - GameData.paddingSettingsWindow, GameData.buttonSmall, GameData.buttonSmall), informationButtonOff)){
			GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(0);
			// GameData.informationOn is shared static state. Update reads it for touch scrolling
			// and for Cancel, and OnDisable clears it.
			GameData.informationOn = !GameData.informationOn;
		}
		
		// The green frame marks the toggle as on. It uses the button's square shifted 3 pixels
		// right, the same offset every active-state frame in this class uses.
		if(GameData.informationOn)
		{
			GUI.Label (new Rect (16f * GameData.buttonSmall - 2f*GameData.paddingSettingsWindow + 3f, Screen.height- GameData.buttonSmall - GameData.paddingSettingsWindow, GameData.buttonSmall, GameData.buttonSmall),GameData.ButtonFrameRound_green);
		}
		
		if(GameData.informationOn)
		{
			// The skin switch affects every control drawn after it in this call, so the box,
			// scroll view and all labels use myInfoSkin.
			GUI.skin = myInfoSkin;
			
			// An empty-text box forms the overlay background, inset by one padding at the left and
			// top and ending above the bottom button row. Example: a 1000 by 600 screen with
			// buttonSmall 50 and padding 10 gives a box from x 10 to 990 and from y 10 to 530.
			GUI.Box(new Rect(GameData.paddingSettingsWindow,
			                 GameData.paddingSettingsWindow,
			                 Screen.width-2f*GameData.paddingSettingsWindow,
			                 Screen.height- GameData.buttonSmall-3f*GameData.paddingSettingsWindow),string.Empty);
			
			// The layout area starts one padding further in than the box, at twice the padding. It
			// must be closed by the EndArea at the end of this branch. The scroll view and every
			// BeginHorizontal and BeginVertical likewise need their End call within the same OnGUI
			// call, or the GUILayout nesting breaks.
			GUILayout.BeginArea(new Rect( 2f*GameData.paddingSettingsWindow,
			                             2f*GameData.paddingSettingsWindow,
			                             Screen.width-2f*GameData.paddingSettingsWindow,
			                             Screen.height- GameData.buttonSmall - 3f*GameData.paddingSettingsWindow));
			
			// The scroll view width leaves two paddings on each side: 960 on a 1000-pixel screen
			// with padding 10. Its height subtracts the button row and five paddings: 600 - 50 -
			// 50 = 500 on a 600-pixel-tall screen.
			float infoWidth = Screen.width-4f*GameData.paddingSettingsWindow;
			
			scrollPositionInformations = GUILayout.BeginScrollView(scrollPositionInformations,
			                                                       GUILayout.Width(infoWidth),
			                                                       GUILayout.Height(Screen.height- GameData.buttonSmall - 5f*GameData.paddingSettingsWindow));
			
			GUILayout.BeginHorizontal();
			// Only English and German have text. For any other GameData.language this switch draws
			// nothing and the greeting row stays empty. The player name is joined by string
			// concatenation, so a null name shows as empty text instead of throwing.
			switch (GameData.language) {
			case Language.EN:
					GUILayout.Label("Hi "+GameData.current.activePlayerData.playerName+", here you can buy devices, seeds and all the things a grower’s heart carves for.");

				break;
			case Language.DE:
					GUILayout.Label("Hallo "+GameData.current.activePlayerData.playerName+", hier kannst du Geräte, Saat und alle anderen Dinge die dein Growerherz begehrt, kaufen.");
				break;
			}
			
			GUILayout.EndHorizontal();
			// Each row is followed by half a buttonSmall of vertical space: 25 pixels when
			// buttonSmall is 50.
			GUILayout.Space(GameData.buttonSmall/2f);
			
			// The overlay explains only the groups whose buttons this shop shows. Every row has
			// the same shape: the icon in one vertical group, fixed to a buttonSmall square, then
			// the current language's text in a second vertical group, both inside one horizontal
			// row.
			if(showPlantsButtons)
			{
			
			
			GUILayout.BeginHorizontal();
			
			GUILayout.BeginVertical();
			
			// The icon is a label, not a button, so it cannot be clicked. Its style is built fresh
			// by StylesAndResponsives.makeMyStyle from a new GUIStyle on every GUI event, for
			// every row.
			GUILayout.Label(potsButtonTextureOff,StylesAndResponsives.makeMyStyle(new GUIStyle(),
			                                                                                Color.white,
			                                                                                1.0f,
			                                                                                TextAnchor.UpperCenter),
			                GUILayout.Width(GameData.buttonSmall),
			                                                          GUILayout.Height(GameData.buttonSmall));
			
			GUILayout.EndVertical();
			
			GUILayout.BeginVertical();
			// As with the greeting, only EN and DE cases exist. For other languages the text group
			// stays empty while the icon still shows.
			switch (GameData.language) {
			case Language.EN:
					GUILayout.Label ("Pots are necessary for growing plants. Ok, you can make a pile of sand, but let’s face it that’s not very professional.");

				break;
			case Language.DE:
					GUILayout.Label ("Du brauchst unbedingt Töpfe, wenn du growen willst. Ok, du könntest auch einnen haufen Sand stapeln, dass ist aber nicht gerade professionell.");
				break;
			}
			GUILayout.EndVertical();
			
			// The End calls mirror the Begin calls in reverse: EndVertical closes the text group,
			// then EndHorizontal closes the row. Swapping or dropping one breaks the nesting of
			// the rows that follow.
			GUILayout.EndHorizontal();
			GUILayout.Space(GameData.buttonSmall/2f);			
			
			
			// Rows in this group run pots, substrates, plants, protection, fertilizer. In the
			// grid, pots and substrates share row 1, fertilizer and protection row 2, and plants
			// sit alone in row 3.
			GUILayout.BeginHorizontal();
			
			GUILayout.BeginVertical();
			
			GUILayout.Label(substratesButtonTextureOff,StylesAndResponsives.makeMyStyle(new GUIStyle(),
			                                                                                Color.white,
			                                                                                1.0f,
			                                                                                TextAnchor.UpperCenter),
			                GUILayout.Width(GameData.buttonSmall),
			                                                          GUILayout.Height(GameData.buttonSmall));
			
			GUILayout.EndVertical();
			
			GUILayout.BeginVertical();
			switch (GameData.language) {
			case Language.EN:
					GUILayout.Label ("You can not grow strong plants without soil. Soil is the best nutrition for a plant.");

				break;
			case Language.DE:
					GUILayout.Label ("Ohne Erden oder Nährböden wächst einfach keine Pflanze. Erden haben verschiedene Qualitäten.");
				break;
			}
			GUILayout.EndVertical();
			
			GUILayout.EndHorizontal();
			GUILayout.Space(GameData.buttonSmall/2f);			
			
			
			
			
			// Plants row. Its grid button in the right column of row 3 is also where the red
			// update label is drawn.
			GUILayout.BeginHorizontal();
			
			GUILayout.BeginVertical();
			
			GUILayout.Label(plantsButtonTextureOff,StylesAndResponsives.makeMyStyle(new GUIStyle(),
			                                                                                Color.white,
			                                                                                1.0f,
			                                                                                TextAnchor.UpperCenter),
			                GUILayout.Width(GameData.buttonSmall),
			                                                          GUILayout.Height(GameData.buttonSmall));
			
			GUILayout.EndVertical();
			
			GUILayout.BeginVertical();
			switch (GameData.language) {
			case Language.EN:
					GUILayout.Label ("Get seeds and cuttings?. Different strains have different advantages like a shorter growing time. But they also have different requirements.");

				break;
			case Language.DE:
					GUILayout.Label ("Kaufe Saat und Stecklinge. Unterschiedliche Pflanzen haben unterschiedliche Ansprüche und wachsen verschieden lang.");
				break;
			}
			GUILayout.EndVertical();
			
			GUILayout.EndHorizontal();
			GUILayout.Space(GameData.buttonSmall/2f);			
			
			
			GUILayout.BeginHorizontal();
			
			GUILayout.BeginVertical();
			
			GUILayout.Label(protectionButtonTextureOff,StylesAndResponsives.makeMyStyle(new GUIStyle(),
			                                                                                Color.white,
			                                                                                1.0f,
			                                                                                TextAnchor.UpperCenter),
			                GUILayout.Width(GameData.buttonSmall),
			                                                          GUILayout.Height(GameData.buttonSmall));
			
			GUILayout.EndVertical();
			
			GUILayout.BeginVertical();
			switch (GameData.language) {
			case Language.EN:
					GUILayout.Label ("Protectors heal the pants from different diseases.");

				break;
			case Language.DE:
					GUILayout.Label ("Pflanzenschutz heilt deine Pflanzen von verschiedensten Krankheiten.");
				break;
			}
			GUILayout.EndVertical();
			
			GUILayout.EndHorizontal();
			GUILayout.Space(GameData.buttonSmall/2f);			
			
			
			
			GUILayout.BeginHorizontal();
			
			GUILayout.BeginVertical();
			
			GUILayout.Label(fertilizerButtonTextureOff,StylesAndResponsives.makeMyStyle(new GUIStyle(),
			                                                                                Color.white,
			                                                                                1.0f,
			                                                                                TextAnchor.UpperCenter),
			                GUILayout.Width(GameData.buttonSmall),
			                                                          GUILayout.Height(GameData.buttonSmall));
			
			GUILayout.EndVertical();
			
			GUILayout.BeginVertical();
			switch (GameData.language) {
			case Language.EN:
					GUILayout.Label ("Fertilizers improve the strength of your plants.");

				break;
			case Language.DE:
					GUILayout.Label ("Dünger erhöhen die Wachstumskraft deiner Pflanzen.");
				break;
			}
			GUILayout.EndVertical();
			
			GUILayout.EndHorizontal();
			GUILayout.Space(GameData.buttonSmall/2f);			
			
			}
			
			// Device rows: lamps, fans, irrigations, humidifiers, meters, timers and water
			// supplies. These seven match the seven device buttons in the grid, though in a
			// different order.
			if(showDevicesButtons)
			{
			
			GUILayout.BeginHorizontal();
			
			GUILayout.BeginVertical();
			
			GUILayout.Label(lampsButtonTextureOff,StylesAndResponsives.makeMyStyle(new GUIStyle(),
			                                                                                Color.white,
			                                                                                1.0f,
			                                                                                TextAnchor.UpperCenter),
			                GUILayout.Width(GameData.buttonSmall),
			                                                          GUILayout.Height(GameData.buttonSmall));
			
			GUILayout.EndVertical();
			
			GUILayout.BeginVertical();
			switch (GameData.language) {
			case Language.EN:
					GUILayout.Label ("Get your lights. You need different types for different plant stages.");

				break;
			case Language.DE:
					GUILayout.Label ("Kaufe dir Lampen. Du brauchst für verschiedene Lampen für verschiednee Pflanzen und Stadien.");
				break;
			}
			GUILayout.EndVertical();
			
			GUILayout.EndHorizontal();
			GUILayout.Space(GameData.buttonSmall/2f);
			
			
			GUILayout.BeginHorizontal();
			
			GUILayout.BeginVertical();
			
			GUILayout.Label(fansButtonTextureOff,StylesAndResponsives.makeMyStyle(new GUIStyle(),
			                                                                                Color.white,
			                                                                                1.0f,
			                                                                                TextAnchor.UpperCenter),
			                GUILayout.Width(GameData.buttonSmall),
			                                                          GUILayout.Height(GameData.buttonSmall));
			
			GUILayout.EndVertical();
			
			GUILayout.BeginVertical();
			switch (GameData.language) {
			case Language.EN:
					GUILayout.Label ("Fans can dehumidify the room, cool it down or provide air circulation. You need it for the health and strenght of your plants.");

				break;
			case Language.DE:
					GUILayout.Label ("Lüfter können die Raumluft entfeuchten, den Raum kühlen und ermöglichen eine Luftzirkulation im Raum. Du brauchst Lüfter für starke und gesunde Pflanzen.");
				break;
			}
			GUILayout.EndVertical();
			
			GUILayout.EndHorizontal();
			GUILayout.Space(GameData.buttonSmall/2f);
			
			
			// Irrigation row. Its icon is the texture of the button that opens
			// GUI_IrrigationChoice_Shop.
			GUILayout.BeginHorizontal();
			
			GUILayout.BeginVertical();
			
			GUILayout.Label(irrigationsButtonTextureOff,StylesAndResponsives.makeMyStyle(new GUIStyle(),
			                                                                                Color.white,
			                                                                                1.0f,
			                                                                                TextAnchor.UpperCenter),
			                GUILayout.Width(GameData.buttonSmall),
			                                                          GUILayout.Height(GameData.buttonSmall));
			
			GUILayout.EndVertical();
			
			GUILayout.BeginVertical();
			switch (GameData.language) {
			case Language.EN:
					GUILayout.Label ("Irrigations water your plants automatically. But consider that you need an Autopot to do this.");

				break;
			case Language.DE:
					GUILayout.Label ("Mit bewässerungen kannst du deine Pflanze automatisch bewässern und brauchst sie nicht mehr so oft gießen. Dafür benötigst du jedoch spezielle Töpfe, wo du sie befestigen kannst.");
				break;
			}
			GUILayout.EndVertical();
			
			GUILayout.EndHorizontal();
			GUILayout.Space(GameData.buttonSmall/2f);
			
			
			GUILayout.BeginHorizontal();
			
			GUILayout.BeginVertical();
			
			GUILayout.Label(humidifiersButtonTextureOff,StylesAndResponsives.makeMyStyle(new GUIStyle(),
			                                                                                Color.white,
			                                                                                1.0f,
			                                                                                TextAnchor.UpperCenter),
			                GUILayout.Width(GameData.buttonSmall),
			                                                          GUILayout.Height(GameData.buttonSmall));
			
			GUILayout.EndVertical();
			
			GUILayout.BeginVertical();
			switch (GameData.language) {
			case Language.EN:
					GUILayout.Label ("Humidifiers increase the humidity, dehumidifiers reduce it. It is important for the growth of your plants and various other stats.");

				break;
			case Language.DE:
					GUILayout.Label ("Luftbefeuchter erhöhen die Luftfeuchte, Raumentfeuchter verringern sie. Das ist wichtig für das Wachstum deiner Pflanze, so wie verschiedenste andere Werte.");
				break;
			}
			GUILayout.EndVertical();
			
			GUILayout.EndHorizontal();
			GUILayout.Space(GameData.buttonSmall/2f);
			
			
			
			// Meters row. The English and German texts differ in detail, so changing behaviour
			// described here means updating both strings.
			GUILayout.BeginHorizontal();
			
			GUILayout.BeginVertical();
			
			GUILayout.Label(metersButtonTextureOff,StylesAndResponsives.makeMyStyle(new GUIStyle(),
			                                                                                Color.white,
			                                                                                1.0f,
			                                                                                TextAnchor.UpperCenter),
			                GUILayout.Width(GameData.buttonSmall),
			                                                          GUILayout.Height(GameData.buttonSmall));
			
			GUILayout.EndVertical();
			
			GUILayout.BeginVertical();
			switch (GameData.language) {
			case Language.EN:
					GUILayout.Label ("You need meters to show real and actual values. You can set a list of meters in your Room. To remove from the list it touch the name and the meter is placed back into the inventory.");

				break;
			case Language.DE:
					GUILayout.Label ("Wenn du aktuelle Raumwerte sehen willst, brauchst du Anzeigegeräte. Du kannst eine ganze Anzahl von Anzeigegeräten in deinem Rauminventar (pro Raum) installieren.");
				break;
			}
			GUILayout.EndVertical();
			
			GUILayout.EndHorizontal();
			GUILayout.Space(GameData.buttonSmall/2f);
			
			
			
			GUILayout.BeginHorizontal();
			
			GUILayout.BeginVertical();
			
			GUILayout.Label(timersButtonTextureOff,StylesAndResponsives.makeMyStyle(new GUIStyle(),
			                                                                                Color.white,
			                                                                                1.0f,
			                                                                                TextAnchor.UpperCenter),
			                GUILayout.Width(GameData.buttonSmall),
			                                                          GUILayout.Height(GameData.buttonSmall));
			
			GUILayout.EndVertical();
			
			GUILayout.BeginVertical();
			switch (GameData.language) {
			case Language.EN:
					GUILayout.Label ("Timers help to set the timing of a device. Make sure to buy the right timer for the right device.");

				break;
			case Language.DE:
					GUILayout.Label ("Timer helfen dir deine Geräte nach Zeit zu steuern. Das kann besonders hilfreich sein, we man nicht immer das Licht an und aus schalten will. Timer vertragen verschiedene Energieleistungen, also achte beim kauf auf die richtige Leistung des Timers zum Gerät.");
				break;
			}
			GUILayout.EndVertical();
			
			GUILayout.EndHorizontal();
			GUILayout.Space(GameData.buttonSmall/2f);
			
			
			// Water supply row, last in the device group. Its icon opens
			// GUI_WaterSupplyChoice_Shop in the grid.
			GUILayout.BeginHorizontal();
			
			GUILayout.BeginVertical();
			
			GUILayout.Label(supplysButtonTextureOff,StylesAndResponsives.makeMyStyle(new GUIStyle(),
			                                                                                Color.white,
			                                                                                1.0f,
			                                                                                TextAnchor.UpperCenter),
			                GUILayout.Width(GameData.buttonSmall),
			                                                          GUILayout.Height(GameData.buttonSmall));
			
			GUILayout.EndVertical();
			
			GUILayout.BeginVertical();
			switch (GameData.language) {
			case Language.EN:
					GUILayout.Label ("Water tanks increase the water supply of your room. You can change the PH- and EC-value of your water supply in the room inventory. Beware, when you refill your water tank the values are likely to change. ");

				break;
			case Language.DE:
					GUILayout.Label ("Ohne Wassertanks hast du kein Wasser und kannst deine Pflanzen nicht gießen. Jeder Wassertank erhöht das Wasser eines Raumes. Die PH und EC Werte des Wassers kannst du im Rauminventar angleichen. Wenn du die Tanks neu füllst, verändern sich auch die modifizierten Wasserwerte. ");
				break;
			}
			GUILayout.EndVertical();
			
			GUILayout.EndHorizontal();
			GUILayout.Space(GameData.buttonSmall/2f);
			}
			
			// Chemicals rows pair modifierButtonTextureOff with modifiers,
			// deviceBoostersButtonTextureOff with power packages, roomBoostersButtonTextureOff
			// with planting space, and boostersButtonTextureOff with growth boosters. The same
			// four textures form the chemicals group in the grid.
			if(showChemicalsButtons)
			{
			
			GUILayout.BeginHorizontal();
			
			GUILayout.BeginVertical();
			
			GUILayout.Label(modifierButtonTextureOff,StylesAndResponsives.makeMyStyle(new GUIStyle(),
			                                                                                Color.white,
			                                                                                1.0f,
			                                                                                TextAnchor.UpperCenter),
			                GUILayout.Width(GameData.buttonSmall),
			                                                          GUILayout.Height(GameData.buttonSmall));
			
			GUILayout.EndVertical();
			
			GUILayout.BeginVertical();
			switch (GameData.language) {
			case Language.EN:
					GUILayout.Label ("Modifiers regulate the PH- and EC-values of the water supply in your room.");

				break;
			case Language.DE:
					GUILayout.Label ("Modifikatoren regulieren PH- und EC-Werte der Wasserversorgung des Raumes.");
				break;
			}
			GUILayout.EndVertical();
			
			GUILayout.EndHorizontal();
			GUILayout.Space(GameData.buttonSmall/2f);
			
			

			// Power package row. Its icon is the texture of the button that opens
			// GUI_DeviceBoosterChoice_Shop.
			GUILayout.BeginHorizontal();
			
			GUILayout.BeginVertical();
			
			GUILayout.Label(deviceBoostersButtonTextureOff,StylesAndResponsives.makeMyStyle(new GUIStyle(),
			                                                                                Color.white,
			                                                                                1.0f,
			                                                                                TextAnchor.UpperCenter),
			                GUILayout.Width(GameData.buttonSmall),
			                                                          GUILayout.Height(GameData.buttonSmall));
			
			GUILayout.EndVertical();
			
			GUILayout.BeginVertical();
			switch (GameData.language) {
			case Language.EN:
					GUILayout.Label ("Buy power packages to increase the maximum power of your room. You can see your current power limit in the room info screen.");

				break;
			case Language.DE:
					GUILayout.Label ("Kaufe Energiepakete um den maximalen Energieverbrauch deines Raumes zu erhöhen. In der Rauminformation siehst du die aktuellen Energiewerte.");
				break;
			}
			GUILayout.EndVertical();
			
			GUILayout.EndHorizontal();
			GUILayout.Space(GameData.buttonSmall/2f);	
			
			
			// Planting space row. Its icon is the texture of the button that opens
			// GUI_RoomBooster_Shop.
			GUILayout.BeginHorizontal();
			
			GUILayout.BeginVertical();
			
			GUILayout.Label(roomBoostersButtonTextureOff,StylesAndResponsives.makeMyStyle(new GUIStyle(),
			                                                                                Color.white,
			                                                                                1.0f,
			                                                                                TextAnchor.UpperCenter),
			                GUILayout.Width(GameData.buttonSmall),
			                                                          GUILayout.Height(GameData.buttonSmall));
			
			GUILayout.EndVertical();
			
			GUILayout.BeginVertical();
			switch (GameData.language) {
			case Language.EN:
					GUILayout.Label ("Get more planting spaces.");

				break;
			case Language.DE:
					GUILayout.Label ("Erhalte mehr Platz. Du kannst Räume und Apartments vergrößern und neue Apartments erwerben.");
				break;
			}
			GUILayout.EndVertical();
			
			GUILayout.EndHorizontal();
			GUILayout.Space(GameData.buttonSmall/2f);
			
			
			GUILayout.BeginHorizontal();
			
			GUILayout.BeginVertical();
			
			GUILayout.Label(boostersButtonTextureOff,StylesAndResponsives.makeMyStyle(new GUIStyle(),
			                                                                                Color.white,
			                                                                                1.0f,
			                                                                                TextAnchor.UpperCenter),
			                GUILayout.Width(GameData.buttonSmall),
			                                                          GUILayout.Height(GameData.buttonSmall));
			
			GUILayout.EndVertical();
			
			GUILayout.BeginVertical();
			switch (GameData.language) {
			case Language.EN:
					GUILayout.Label ("Boosters improve the time your plants need to grow or dry, their strenght or health. Use them for faster and saver growing.");

				break;
			case Language.DE:
					GUILayout.Label ("Beschleuniger verkürzen die Zeit die Pflanzen zum wachsen oder zum trocknen bauchen. Sie können auch die Stärke oder die Gesundheit verbessern. Benutze Beschleuniger für ein schnelles und sicheres growen.");
				break;
			}
			GUILayout.EndVertical();
			
			GUILayout.EndHorizontal();
			GUILayout.Space(GameData.buttonSmall/2f);
			}
			
			// The others rows describe WP packages and ad products. Unlike the grid buttons, these
			// rows appear even while a purchase is in progress, because the overlay does not check
			// m_PurchaseInProgress.
			if(showOthersButtons)
			{
			
			GUILayout.BeginHorizontal();
			
			GUILayout.BeginVertical();
			
			GUILayout.Label(packagesButtonTextureOff,StylesAndResponsives.makeMyStyle(new GUIStyle(),
			                                                                                Color.white,
			                                                                                1.0f,
			                                                                                TextAnchor.UpperCenter),
			                GUILayout.Width(GameData.buttonSmall),
			                                                          GUILayout.Height(GameData.buttonSmall));
			
			GUILayout.EndVertical();
			
			GUILayout.BeginVertical();
			switch (GameData.language) {
			case Language.EN:
					GUILayout.Label ("Get different weed point (WP) packages");

				break;
			case Language.DE:
					GUILayout.Label ("Bekomme verschiedene Weed-Point (WP) Pakete");
				break;
			}
			GUILayout.EndVertical();
			
			GUILayout.EndHorizontal();
			GUILayout.Space(GameData.buttonSmall/2f);
			
			
			GUILayout.BeginHorizontal();
			
			GUILayout.BeginVertical();
			
			GUILayout.Label(AdProductsButtonTextureOff,StylesAndResponsives.makeMyStyle(new GUIStyle(),
			                                                                                Color.white,
			                                                                                1.0f,
			                                                                                TextAnchor.UpperCenter),
			                GUILayout.Width(GameData.buttonSmall),
			                                                          GUILayout.Height(GameData.buttonSmall));
			
			GUILayout.EndVertical();
			
			GUILayout.BeginVertical();
			switch (GameData.language) {
			case Language.EN:
					GUILayout.Label ("With the products in this categoy you can clean your Gamefrom advertisements, who are not interactive. There are different types of possibilities to do that.");

				break;
			case Language.DE:
					GUILayout.Label ("Mit No-Ads Produkten kannst du dein Spiel von lästiger Werbung befreien.");
				break;
			}
			GUILayout.EndVertical();
			
			GUILayout.EndHorizontal();
			GUILayout.Space(GameData.buttonSmall/2f);
			}
			
			
			// Groups close in reverse order of opening: the scroll view first, then the area begun
			// at the top of this branch.
			GUILayout.EndScrollView();
			
			
			GUILayout.EndArea();
			
		}
		else
		{
			// With displayMessages on, the readouts are hidden while GameData.current.isMessage is
			// true. With displayMessages off, they always show. Both branches draw the same four
			// controls.
			if(GameData.displayMessages)
			{
				if(!GameData.current.isMessage)
				{
			
					// Layout example with a 1000-pixel-wide screen, buttonSmall 50 and padding 10.
					// currencyWidth is 200, and the money icon is a 60-pixel square at x 0. Its
					// label starts at x 70 and is 120 wide. The WP icon starts at x 210 and its
					// label at x 280.
					GUI.Button(new Rect(0, GameData.paddingSettingsWindow,1.2f*GameData.buttonSmall,1.2f*GameData.buttonSmall), moneyIconTexture);
					GUI.Label (new Rect(1.2f*GameData.buttonSmall+GameData.paddingSettingsWindow, GameData.paddingSettingsWindow,currencyWidth-1.2f*GameData.buttonSmall-2f*GameData.paddingSettingsWindow,1.2f*GameData.buttonSmall), GUIFunctions.makeMoneyString(GameData.current.activePlayerData.money)+" MP", GameData.current.style);



					GUI.Button(new Rect(GameData.paddingSettingsWindow+currencyWidth, GameData.paddingSettingsWindow,1.2f*GameData.buttonSmall,1.2f*GameData.buttonSmall), harvestPointsIconTexture);
					GUI.Label (new Rect(2f*GameData.paddingSettingsWindow+currencyWidth+1.2f*GameData.buttonSmall, GameData.paddingSettingsWindow,currencyWidth-1.2f*GameData.buttonSmall-2f*GameData.paddingSettingsWindow,1.2f*GameData.buttonSmall), GUIFunctions.makeMoneyString(GameData.current.activePlayerData.harvestpoints)+" WP", GameData.current.style);
				}
				}
				else
				{
					// Same controls as the branch above, drawn without the isMessage check.
					GUI.Button(new Rect(0, GameData.paddingSettingsWindow,1.2f*GameData.buttonSmall,1.2f*GameData.buttonSmall), moneyIconTexture);
					GUI.Label (new Rect(1.2f*GameData.buttonSmall+GameData.paddingSettingsWindow, GameData.paddingSettingsWindow,currencyWidth-1.2f*GameData.buttonSmall-2f*GameData.paddingSettingsWindow,1.2f*GameData.buttonSmall), GUIFunctions.makeMoneyString(GameData.current.activePlayerData.money)+" MP", GameData.current.style);
					
					
					
					GUI.Button(new Rect(GameData.paddingSettingsWindow+currencyWidth, GameData.paddingSettingsWindow,1.2f*GameData.buttonSmall,1.2f*GameData.buttonSmall), harvestPointsIconTexture);
					GUI.Label (new Rect(2f*GameData.paddingSettingsWindow+currencyWidth+1.2f*GameData.buttonSmall, GameData.paddingSettingsWindow,currencyWidth-1.2f*GameData.buttonSmall-2f*GameData.paddingSettingsWindow,1.2f*GameData.buttonSmall), GUIFunctions.makeMoneyString(GameData.current.activePlayerData.harvestpoints)+" WP", GameData.current.style);
					
				}
			
			// The grid has two columns, at x = 16*buttonSmall + 3*padding and x = 14*buttonSmall +
			// 5*padding. The top of row n is n*(1.4*buttonSmall + padding) + n*padding. With
			// buttonSmall 50 and padding 10, the columns start at 830 (right) and 750 (left), rows
			// 1 to 4 start at 90, 180, 270 and 360, and buttons are 70 pixels square. Groups reuse
			// the same cells.
			if(showPlantsButtons)
			{
			
			// Fertilizers, right column, row 2. Every category button follows this pattern: sound
			// 0, invert its own component's enabled flag, switch the other seventeen off, set
			// windowIsOpen. Its own component is left out of the off list, because including it
			// after the toggle would always leave it off. A new category needs its own button, a
			// line in every other list and a line in CloseAllWindows.
			if(GUI.Button (new Rect (16f*GameData.buttonSmall+3f*GameData.paddingSettingsWindow,2f*(GameData.buttonSmall*1.4f+ GameData.paddingSettingsWindow)+2f*GameData.paddingSettingsWindow, GameData.buttonSmall*1.4f, GameData.buttonSmall*1.4f),fertilizerButtonTextureOff)) {
				GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(0);
				GetComponent<GUI_Fertilizers_Shop>().enabled = !GetComponent<GUI_Fertilizers_Shop>().enabled;
				GetComponent<GUI_PackageChoice_Shop>().enabled = false;
				GetComponent<GUI_AdsChoice_Shop>().enabled = false;
				GetComponent<GUI_BoosterChoice_Shop>().enabled = false;
				GetComponent<GUI_PotChoice_Shop>().enabled = false;
				GetComponent<GUI_PlantChoice_Shop>().enabled = false;
				GetComponent<GUI_SubstrateChoice_Shop>().enabled = false;
				GetComponent<GUI_LampChoice_Shop>().enabled = false;
				GetComponent<GUI_HumidifierChoice_Shop>().enabled = false;
				GetComponent<GUI_FanChoice_Shop>().enabled = false;
				GetComponent<GUI_IrrigationChoice_Shop>().enabled = false;
				GetComponent<GUI_MeterChoice_Shop>().enabled = false;
				GetComponent<GUI_ModifierChoice_Shop>().enabled = false;
				GetComponent<GUI_WaterSupplyChoice_Shop>().enabled = false;
				GetComponent<GUI_TimerChoice_Shop>().enabled = false;
				GetComponent<GUI_Protections_Shop>().enabled = false;
				GetComponent<GUI_DeviceBoosterChoice_Shop>().enabled = false;
				GetComponent<GUI_RoomBooster_Shop>().enabled = false;
				windowIsOpen = true;
			}
			
			// The frame reads the component's enabled flag directly. So a window opened elsewhere,
			// such as by OnEnable, also gets its frame.
			if(GetComponent<GUI_Fertilizers_Shop>().enabled)
			{
				GUI.Label (new Rect (16f*GameData.buttonSmall+3f*GameData.paddingSettingsWindow+3f,2f*(GameData.buttonSmall*1.4f+ GameData.paddingSettingsWindow)+2f*GameData.paddingSettingsWindow, GameData.buttonSmall*1.4f, GameData.buttonSmall*1.4f),GameData.ButtonFrameRound_green);
			}
			
			// Protections, left column, row 2.
			if(GUI.Button (new Rect (14f*GameData.buttonSmall+5f*GameData.paddingSettingsWindow,2f*(GameData.buttonSmall*1.4f+ GameData.paddingSettingsWindow)+2f*GameData.paddingSettingsWindow, GameData.buttonSmall*1.4f, GameData.buttonSmall*1.4f),protectionButtonTextureOff)) {
				GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(0);
				GetComponent<GUI_Protections_Shop>().enabled = !GetComponent<GUI_Protections_Shop>().enabled;
				GetComponent<GUI_PackageChoice_Shop>().enabled = false;
				GetComponent<GUI_AdsChoice_Shop>().enabled = false;
				GetComponent<GUI_BoosterChoice_Shop>().enabled = false;
				GetComponent<GUI_PotChoice_Shop>().enabled = false;
				GetComponent<GUI_PlantChoice_Shop>().enabled = false;
				GetComponent<GUI_SubstrateChoice_Shop>().enabled = false;
				GetComponent<GUI_LampChoice_Shop>().enabled = false;
				GetComponent<GUI_HumidifierChoice_Shop>().enabled = false;
				GetComponent<GUI_FanChoice_Shop>().enabled = false;
				GetComponent<GUI_IrrigationChoice_Shop>().enabled = false;
				GetComponent<GUI_MeterChoice_Shop>().enabled = false;
				GetComponent<GUI_ModifierChoice_Shop>().enabled = false;
				GetComponent<GUI_WaterSupplyChoice_Shop>().enabled = false;
				GetComponent<GUI_TimerChoice_Shop>().enabled = false;
				GetComponent<GUI_Fertilizers_Shop>().enabled = false;
				GetComponent<GUI_DeviceBoosterChoice_Shop>().enabled = false;
				GetComponent<GUI_RoomBooster_Shop>().enabled = false;
				windowIsOpen = true;
			}
			
			if(GetComponent<GUI_Protections_Shop>().enabled)
			{
				GUI.Label (new Rect (14f*GameData.buttonSmall+5f*GameData.paddingSettingsWindow+3f,2f*(GameData.buttonSmall*1.4f+ GameData.paddingSettingsWindow)+2f*GameData.paddingSettingsWindow, GameData.buttonSmall*1.4f, GameData.buttonSmall*1.4f),GameData.ButtonFrameRound_green);
			}
			
			// Pots, right column, row 1.
			if(GUI.Button (new Rect (16f*GameData.buttonSmall+3f*GameData.paddingSettingsWindow,1f*(GameData.buttonSmall*1.4f+ GameData.paddingSettingsWindow)+GameData.paddingSettingsWindow, GameData.buttonSmall*1.4f, GameData.buttonSmall*1.4f),potsButtonTextureOff)) {
				GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(0);
				GetComponent<GUI_PotChoice_Shop>().enabled = !GetComponent<GUI_PotChoice_Shop>().enabled;
				GetComponent<GUI_PackageChoice_Shop>().enabled = false;
				GetComponent<GUI_AdsChoice_Shop>().enabled = false;
				GetComponent<GUI_BoosterChoice_Shop>().enabled = false;
				GetComponent<GUI_PlantChoice_Shop>().enabled = false;
				GetComponent<GUI_SubstrateChoice_Shop>().enabled = false;
				GetComponent<GUI_LampChoice_Shop>().enabled = false;
				GetComponent<GUI_HumidifierChoice_Shop>().enabled = false;
				GetComponent<GUI_FanChoice_Shop>().enabled = false;
				GetComponent<GUI_IrrigationChoice_Shop>().enabled = false;
				GetComponent<GUI_MeterChoice_Shop>().enabled = false;
				GetComponent<GUI_Fertilizers_Shop>().enabled = false;
				GetComponent<GUI_ModifierChoice_Shop>().enabled = false;
				GetComponent<GUI_WaterSupplyChoice_Shop>().enabled = false;
				GetComponent<GUI_TimerChoice_Shop>().enabled = false;
				GetComponent<GUI_Protections_Shop>().enabled = false;
				GetComponent<GUI_DeviceBoosterChoice_Shop>().enabled = false;
				GetComponent<GUI_RoomBooster_Shop>().enabled = false;
				windowIsOpen = true;
			}
			
			if(GetComponent<GUI_PotChoice_Shop>().enabled)
			{
				GUI.Label (new Rect (16f*GameData.buttonSmall+3f*GameData.paddingSettingsWindow+3f,1f*(GameData.buttonSmall*1.4f+ GameData.paddingSettingsWindow)+GameData.paddingSettingsWindow, GameData.buttonSmall*1.4f, GameData.buttonSmall*1.4f),GameData.ButtonFrameRound_green);
			}
			
			// Substrates, left column, row 1. This is the window OnEnable opens for the
			// seedgrowing shop.
			if(GUI.Button (new Rect (14f*GameData.buttonSmall+5f*GameData.paddingSettingsWindow,1f*(GameData.buttonSmall*1.4f+ GameData.paddingSettingsWindow)+GameData.paddingSettingsWindow, GameData.buttonSmall*1.4f, GameData.buttonSmall*1.4f),substratesButtonTextureOff)) {
				GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(0);
				GetComponent<GUI_SubstrateChoice_Shop>().enabled = !GetComponent<GUI_SubstrateChoice_Shop>().enabled;
				GetComponent<GUI_PackageChoice_Shop>().enabled = false;
				GetComponent<GUI_AdsChoice_Shop>().enabled = false;
				GetComponent<GUI_BoosterChoice_Shop>().enabled = false;
				GetComponent<GUI_PlantChoice_Shop>().enabled = false;
				GetComponent<GUI_PotChoice_Shop>().enabled = false;
				GetComponent<GUI_LampChoice_Shop>().enabled = false;
				GetComponent<GUI_HumidifierChoice_Shop>().enabled = false;
				GetComponent<GUI_FanChoice_Shop>().enabled = false;
				GetComponent<GUI_IrrigationChoice_Shop>().enabled = false;
				GetComponent<GUI_MeterChoice_Shop>().enabled = false;
				GetComponent<GUI_Fertilizers_Shop>().enabled = false;
				GetComponent<GUI_ModifierChoice_Shop>().enabled = false;
				GetComponent<GUI_WaterSupplyChoice_Shop>().enabled = false;
				GetComponent<GUI_TimerChoice_Shop>().enabled = false;
				GetComponent<GUI_Protections_Shop>().enabled = false;
				GetComponent<GUI_DeviceBoosterChoice_Shop>().enabled = false;
				GetComponent<GUI_RoomBooster_Shop>().enabled = false;
				windowIsOpen = true;
			}
			
			if(GetComponent<GUI_SubstrateChoice_Shop>().enabled)
			{
				GUI.Label (new Rect (14f*GameData.buttonSmall+5f*GameData.paddingSettingsWindow+3f,1f*(GameData.buttonSmall*1.4f+ GameData.paddingSettingsWindow)+GameData.paddingSettingsWindow, GameData.buttonSmall*1.4f, GameData.buttonSmall*1.4f),GameData.ButtonFrameRound_green);
			}
			
			// Plants, right column, row 3. The same cell later receives the red label drawn when
			// GUI_PlantChoice_Shop.isUpdate is set.
			if(GUI.Button (new Rect (16f*GameData.buttonSmall+3f*GameData.paddingSettingsWindow,3f*(GameData.buttonSmall*1.4f+ GameData.paddingSettingsWindow)+3f*GameData.paddingSettingsWindow, GameData.buttonSmall*1.4f, GameData.buttonSmall*1.4f),plantsButtonTextureOff)) {
				GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(0);
				GetComponent<GUI_PlantChoice_Shop>().enabled = !GetComponent<GUI_PlantChoice_Shop>().enabled;
				GetComponent<GUI_PackageChoice_Shop>().enabled = false;
				GetComponent<GUI_AdsChoice_Shop>().enabled = false;
				GetComponent<GUI_BoosterChoice_Shop>().enabled = false;
				GetComponent<GUI_PotChoice_Shop>().enabled = false;
				GetComponent<GUI_SubstrateChoice_Shop>().enabled = false;
				GetComponent<GUI_LampChoice_Shop>().enabled = false;
				GetComponent<GUI_HumidifierChoice_Shop>().enabled = false;
				GetComponent<GUI_FanChoice_Shop>().enabled = false;
				GetComponent<GUI_IrrigationChoice_Shop>().enabled = false;
				GetComponent<GUI_MeterChoice_Shop>().enabled = false;
				GetComponent<GUI_Fertilizers_Shop>().enabled = false;
				GetComponent<GUI_ModifierChoice_Shop>().enabled = false;
				GetComponent<GUI_WaterSupplyChoice_Shop>().enabled = false;
				GetComponent<GUI_TimerChoice_Shop>().enabled = false;
				GetComponent<GUI_Protections_Shop>().enabled = false;
				GetComponent<GUI_DeviceBoosterChoice_Shop>().enabled = false;
				GetComponent<GUI_RoomBooster_Shop>().enabled = false;
				windowIsOpen = true;
			}
			
			if(GetComponent<GUI_PlantChoice_Shop>().enabled)
			{
				GUI.Label (new Rect (16f*GameData.buttonSmall+3f*GameData.paddingSettingsWindow+3f,3f*(GameData.buttonSmall*1.4f+ GameData.paddingSettingsWindow)+3f*GameData.paddingSettingsWindow, GameData.buttonSmall*1.4f, GameData.buttonSmall*1.4f),GameData.ButtonFrameRound_green);
			}
			
		}
			
			// Chemicals group: modifiers and device boosters fill the left column of rows 1 and 2,
			// and boosters and room boosters fill the right column of the same rows.
			if(showChemicalsButtons)
			{
			
			// Modifiers, left column, row 1. This is the window OnEnable opens for the chemicals
			// shop.
			if(GUI.Button (new Rect (14f*GameData.buttonSmall+5f*GameData.paddingSettingsWindow,1f*(GameData.buttonSmall*1.4f+ GameData.paddingSettingsWindow)+GameData.paddingSettingsWindow, GameData.buttonSmall*1.4f,GameData.buttonSmall*1.4f),modifierButtonTextureOff)) {
				GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(0);
				GetComponent<GUI_ModifierChoice_Shop>().enabled = !GetComponent<GUI_ModifierChoice_Shop>().enabled;
				GetComponent<GUI_PackageChoice_Shop>().enabled = false;
				GetComponent<GUI_AdsChoice_Shop>().enabled = false;
				GetComponent<GUI_BoosterChoice_Shop>().enabled = false;
				GetComponent<GUI_PotChoice_Shop>().enabled = false;
				GetComponent<GUI_PlantChoice_Shop>().enabled = false;
				GetComponent<GUI_SubstrateChoice_Shop>().enabled = false;
				GetComponent<GUI_LampChoice_Shop>().enabled = false;
				GetComponent<GUI_HumidifierChoice_Shop>().enabled = false;
				GetComponent<GUI_FanChoice_Shop>().enabled = false;
				GetComponent<GUI_IrrigationChoice_Shop>().enabled = false;
				GetComponent<GUI_MeterChoice_Shop>().enabled = false;
				GetComponent<GUI_Fertilizers_Shop>().enabled = false;
				GetComponent<GUI_WaterSupplyChoice_Shop>().enabled = false;
				GetComponent<GUI_TimerChoice_Shop>().enabled = false;
				GetComponent<GUI_Protections_Shop>().enabled = false;
				GetComponent<GUI_DeviceBoosterChoice_Shop>().enabled = false;
				GetComponent<GUI_RoomBooster_Shop>().enabled = false;
				windowIsOpen = true;
			}
			
			if(GetComponent<GUI_ModifierChoice_Shop>().enabled)
			{
				GUI.Label (new Rect (14f*GameData.buttonSmall+5f*GameData.paddingSettingsWindow+3f,1f*(GameData.buttonSmall*1.4f+ GameData.paddingSettingsWindow)+GameData.paddingSettingsWindow, GameData.buttonSmall*1.4f, GameData.buttonSmall*1.4f),GameData.ButtonFrameRound_green);
			}
			
			// Device boosters, left column, row 2. Its off list puts GUI_BoosterChoice_Shop last;
			// order within the list does not matter because all switches happen in one call.
			if(GUI.Button (new Rect (14f*GameData.buttonSmall+5f*GameData.paddingSettingsWindow,2f*(GameData.buttonSmall*1.4f+ GameData.paddingSettingsWindow)+2f*GameData.paddingSettingsWindow, GameData.buttonSmall*1.4f,GameData.buttonSmall*1.4f),deviceBoostersButtonTextureOff)) {
				GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(0);
				GetComponent<GUI_DeviceBoosterChoice_Shop>().enabled = !GetComponent<GUI_DeviceBoosterChoice_Shop>().enabled;
				GetComponent<GUI_PackageChoice_Shop>().enabled = false;
				GetComponent<GUI_AdsChoice_Shop>().enabled = false;
				GetComponent<GUI_PlantChoice_Shop>().enabled = false;
				GetComponent<GUI_PotChoice_Shop>().enabled = false;
				GetComponent<GUI_SubstrateChoice_Shop>().enabled = false;
				GetComponent<GUI_LampChoice_Shop>().enabled = false;
				GetComponent<GUI_HumidifierChoice_Shop>().enabled = false;
				GetComponent<GUI_FanChoice_Shop>().enabled = false;
				GetComponent<GUI_IrrigationChoice_Shop>().enabled = false;
				GetComponent<GUI_MeterChoice_Shop>().enabled = false;
				GetComponent<GUI_Fertilizers_Shop>().enabled = false;
				GetComponent<GUI_ModifierChoice_Shop>().enabled = false;
				GetComponent<GUI_WaterSupplyChoice_Shop>().enabled = false;
				GetComponent<GUI_TimerChoice_Shop>().enabled = false;
				GetComponent<GUI_Protections_Shop>().enabled = false;
				GetComponent<GUI_RoomBooster_Shop>().enabled = false;
				GetComponent<GUI_BoosterChoice_Shop>().enabled = false;
				windowIsOpen = true;
			}
			
			if(GetComponent<GUI_DeviceBoosterChoice_Shop>().enabled)
			{
				GUI.Label (new Rect (14f*GameData.buttonSmall+5f*GameData.paddingSettingsWindow+3f, 2f*(GameData.buttonSmall*1.4f+ GameData.paddingSettingsWindow)+2f*GameData.paddingSettingsWindow, GameData.buttonSmall*1.4f, GameData.buttonSmall*1.4f),GameData.ButtonFrameRound_green);
			}
			
			// Boosters, right column, row 1.
			if(GUI.Button (new Rect (16f*GameData.buttonSmall+3f*GameData.paddingSettingsWindow,1f*(GameData.buttonSmall*1.4f+ GameData.paddingSettingsWindow)+GameData.paddingSettingsWindow, GameData.buttonSmall*1.4f,GameData.buttonSmall*1.4f),boostersButtonTextureOff)) {
				GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(0);
				GetComponent<GUI_BoosterChoice_Shop>().enabled = !GetComponent<GUI_BoosterChoice_Shop>().enabled;
				GetComponent<GUI_PackageChoice_Shop>().enabled = false;
				GetComponent<GUI_AdsChoice_Shop>().enabled = false;
				GetComponent<GUI_PlantChoice_Shop>().enabled = false;
				GetComponent<GUI_PotChoice_Shop>().enabled = false;
				GetComponent<GUI_SubstrateChoice_Shop>().enabled = false;
				GetComponent<GUI_LampChoice_Shop>().enabled = false;
				GetComponent<GUI_HumidifierChoice_Shop>().enabled = false;
				GetComponent<GUI_FanChoice_Shop>().enabled = false;
				GetComponent<GUI_IrrigationChoice_Shop>().enabled = false;
				GetComponent<GUI_MeterChoice_Shop>().enabled = false;
				GetComponent<GUI_Fertilizers_Shop>().enabled = false;
				GetComponent<GUI_ModifierChoice_Shop>().enabled = false;
				GetComponent<GUI_WaterSupplyChoice_Shop>().enabled = false;
				GetComponent<GUI_TimerChoice_Shop>().enabled = false;
				GetComponent<GUI_Protections_Shop>().enabled = false;
				GetComponent<GUI_DeviceBoosterChoice_Shop>().enabled = false;
				GetComponent<GUI_RoomBooster_Shop>().enabled = false;
				windowIsOpen = true;
			}
			
			if(GetComponent<GUI_BoosterChoice_Shop>().enabled)
			{
				GUI.Label (new Rect (16f*GameData.buttonSmall+3f*GameData.paddingSettingsWindow+3f, 1f*(GameData.buttonSmall*1.4f+ GameData.paddingSettingsWindow)+GameData.paddingSettingsWindow, GameData.buttonSmall*1.4f, GameData.buttonSmall*1.4f),GameData.ButtonFrameRound_green);
			}
			
			// Room boosters, right column, row 2.
			if(GUI.Button (new Rect (16f*GameData.buttonSmall+3f*GameData.paddingSettingsWindow,2f*(GameData.buttonSmall*1.4f+ GameData.paddingSettingsWindow)+2f*GameData.paddingSettingsWindow, GameData.buttonSmall*1.4f,GameData.buttonSmall*1.4f), roomBoostersButtonTextureOff)) {
				GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(0);
				GetComponent<GUI_RoomBooster_Shop>().enabled = !GetComponent<GUI_RoomBooster_Shop>().enabled;
				GetComponent<GUI_PackageChoice_Shop>().enabled = false;
				GetComponent<GUI_AdsChoice_Shop>().enabled = false;
				GetComponent<GUI_PlantChoice_Shop>().enabled = false;
				GetComponent<GUI_PotChoice_Shop>().enabled = false;
				GetComponent<GUI_SubstrateChoice_Shop>().enabled = false;
				GetComponent<GUI_LampChoice_Shop>().enabled = false;
				GetComponent<GUI_HumidifierChoice_Shop>().enabled = false;
				GetComponent<GUI_FanChoice_Shop>().enabled = false;
				GetComponent<GUI_IrrigationChoice_Shop>().enabled = false;
				GetComponent<GUI_MeterChoice_Shop>().enabled = false;
				GetComponent<GUI_Fertilizers_Shop>().enabled = false;
				GetComponent<GUI_ModifierChoice_Shop>().enabled = false;
				GetComponent<GUI_WaterSupplyChoice_Shop>().enabled = false;
				GetComponent<GUI_TimerChoice_Shop>().enabled = false;
				GetComponent<GUI_Protections_Shop>().enabled = false;
				GetComponent<GUI_BoosterChoice_Shop>().enabled = false;
				GetComponent<GUI_DeviceBoosterChoice_Shop>().enabled = false;
				windowIsOpen = true;
			}

			if(GetComponent<GUI_RoomBooster_Shop>().enabled)
			{
				GUI.Label (new Rect (16f*GameData.buttonSmall+3f*GameData.paddingSettingsWindow+3f, 2f*(GameData.buttonSmall*1.4f+ GameData.paddingSettingsWindow)+2f*GameData.paddingSettingsWindow, GameData.buttonSmall*1.4f, GameData.buttonSmall*1.4f),GameData.ButtonFrameRound_green);
			}

			}
			
			// Devices group over four rows: lamps and fans in row 1, irrigations and humidifiers
			// in row 2, water supplies and meters in row 3, and timers alone in the right column
			// of row 4.
			if(showDevicesButtons)
			{
			
			// Lamps, right column, row 1.
			if(GUI.Button (new Rect (16f*GameData.buttonSmall+3f*GameData.paddingSettingsWindow,1f*(GameData.buttonSmall*1.4f+ GameData.paddingSettingsWindow)+GameData.paddingSettingsWindow, GameData.buttonSmall*1.4f,GameData.buttonSmall*1.4f),lampsButtonTextureOff)) {
				GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(0);
				GetComponent<GUI_LampChoice_Shop>().enabled = !GetComponent<GUI_LampChoice_Shop>().enabled;
				GetComponent<GUI_PackageChoice_Shop>().enabled = false;
				GetComponent<GUI_AdsChoice_Shop>().enabled = false;
				GetComponent<GUI_BoosterChoice_Shop>().enabled = false;
				GetComponent<GUI_PlantChoice_Shop>().enabled = false;
				GetComponent<GUI_PotChoice_Shop>().enabled = false;
				GetComponent<GUI_SubstrateChoice_Shop>().enabled = false;
				GetComponent<GUI_FanChoice_Shop>().enabled = false;
				GetComponent<GUI_HumidifierChoice_Shop>().enabled = false;
				GetComponent<GUI_IrrigationChoice_Shop>().enabled = false;
				GetComponent<GUI_MeterChoice_Shop>().enabled = false;
				GetComponent<GUI_Fertilizers_Shop>().enabled = false;
				GetComponent<GUI_ModifierChoice_Shop>().enabled = false;
				GetComponent<GUI_WaterSupplyChoice_Shop>().enabled = false;
				GetComponent<GUI_TimerChoice_Shop>().enabled = false;
				GetComponent<GUI_Protections_Shop>().enabled = false;
				GetComponent<GUI_DeviceBoosterChoice_Shop>().enabled = false;
				GetComponent<GUI_RoomBooster_Shop>().enabled = false;
				windowIsOpen = true;
			}
			
			if(GetComponent<GUI_LampChoice_Shop>().enabled)
			{
				GUI.Label (new Rect (16f*GameData.buttonSmall+3f*GameData.paddingSettingsWindow+3f,1f*(GameData.buttonSmall*1.4f+ GameData.paddingSettingsWindow)+GameData.paddingSettingsWindow, GameData.buttonSmall*1.4f, GameData.buttonSmall*1.4f),GameData.ButtonFrameRound_green);
			}
			
			// Fans, left column, row 1. This is the window OnEnable opens for the hardware shop.
			if(GUI.Button (new Rect (14f*GameData.buttonSmall+5f*GameData.paddingSettingsWindow,1f*(GameData.buttonSmall*1.4f+ GameData.paddingSettingsWindow)+GameData.paddingSettingsWindow, GameData.buttonSmall*1.4f,GameData.buttonSmall*1.4f),fansButtonTextureOff)) {
				GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(0);
				GetComponent<GUI_FanChoice_Shop>().enabled = !GetComponent<GUI_FanChoice_Shop>().enabled;
				GetComponent<GUI_PackageChoice_Shop>().enabled = false;
				GetComponent<GUI_AdsChoice_Shop>().enabled = false;
				GetComponent<GUI_BoosterChoice_Shop>().enabled = false;
				GetComponent<GUI_PlantChoice_Shop>().enabled = false;
				GetComponent<GUI_PotChoice_Shop>().enabled = false;
				GetComponent<GUI_SubstrateChoice_Shop>().enabled = false;
				GetComponent<GUI_LampChoice_Shop>().enabled = false;
				GetComponent<GUI_HumidifierChoice_Shop>().enabled = false;
				GetComponent<GUI_IrrigationChoice_Shop>().enabled = false;
				GetComponent<GUI_MeterChoice_Shop>().enabled = false;
				GetComponent<GUI_Fertilizers_Shop>().enabled = false;
				GetComponent<GUI_ModifierChoice_Shop>().enabled = false;
				GetComponent<GUI_WaterSupplyChoice_Shop>().enabled = false;
				GetComponent<GUI_TimerChoice_Shop>().enabled = false;
				GetComponent<GUI_Protections_Shop>().enabled = false;
				GetComponent<GUI_DeviceBoosterChoice_Shop>().enabled = false;
				GetComponent<GUI_RoomBooster_Shop>().enabled = false;
				windowIsOpen = true;
			}
			
			if(GetComponent<GUI_FanChoice_Shop>().enabled)
			{
				GUI.Label (new Rect (14f*GameData.buttonSmall+5f*GameData.paddingSettingsWindow+3f,1f*(GameData.buttonSmall*1.4f+ GameData.paddingSettingsWindow)+GameData.paddingSettingsWindow, GameData.buttonSmall*1.4f, GameData.buttonSmall*1.4f),GameData.ButtonFrameRound_green);
			}
			
			// Irrigations, right column, row 2.
			if(GUI.Button (new Rect (16f*GameData.buttonSmall+3f*GameData.paddingSettingsWindow,2f*(GameData.buttonSmall*1.4f+ GameData.paddingSettingsWindow)+2f*GameData.paddingSettingsWindow, GameData.buttonSmall*1.4f,GameData.buttonSmall*1.4f),irrigationsButtonTextureOff)) {
				GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(0);
				GetComponent<GUI_IrrigationChoice_Shop>().enabled = !GetComponent<GUI_IrrigationChoice_Shop>().enabled;
				GetComponent<GUI_PackageChoice_Shop>().enabled = false;
				GetComponent<GUI_AdsChoice_Shop>().enabled = false;
				GetComponent<GUI_BoosterChoice_Shop>().enabled = false;
				GetComponent<GUI_PlantChoice_Shop>().enabled = false;
				GetComponent<GUI_PotChoice_Shop>().enabled = false;
				GetComponent<GUI_SubstrateChoice_Shop>().enabled = false;
				GetComponent<GUI_LampChoice_Shop>().enabled = false;
				GetComponent<GUI_HumidifierChoice_Shop>().enabled = false;
				GetComponent<GUI_FanChoice_Shop>().enabled = false;
				GetComponent<GUI_MeterChoice_Shop>().enabled = false;
				GetComponent<GUI_Fertilizers_Shop>().enabled = false;
				GetComponent<GUI_ModifierChoice_Shop>().enabled = false;
				GetComponent<GUI_WaterSupplyChoice_Shop>().enabled = false;
				GetComponent<GUI_TimerChoice_Shop>().enabled = false;
				GetComponent<GUI_Protections_Shop>().enabled = false;
				GetComponent<GUI_DeviceBoosterChoice_Shop>().enabled = false;
				GetComponent<GUI_RoomBooster_Shop>().enabled = false;
				windowIsOpen = true;
			}
			
			if(GetComponent<GUI_IrrigationChoice_Shop>().enabled)
			{
				GUI.Label (new Rect (16f*GameData.buttonSmall+3f*GameData.paddingSettingsWindow+3f,2f*(GameData.buttonSmall*1.4f+ GameData.paddingSettingsWindow)+2f*GameData.paddingSettingsWindow, GameData.buttonSmall*1.4f, GameData.buttonSmall*1.4f),GameData.ButtonFrameRound_green);
			}
			
			// Humidifiers, left column, row 2.
			if(GUI.Button (new Rect (14f*GameData.buttonSmall+5f*GameData.paddingSettingsWindow,2f*(GameData.buttonSmall*1.4f+ GameData.paddingSettingsWindow)+2f*GameData.paddingSettingsWindow, GameData.buttonSmall*1.4f,GameData.buttonSmall*1.4f),humidifiersButtonTextureOff)) {
				GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(0);
				GetComponent<GUI_HumidifierChoice_Shop>().enabled = !GetComponent<GUI_HumidifierChoice_Shop>().enabled;
				GetComponent<GUI_PackageChoice_Shop>().enabled = false;
				GetComponent<GUI_AdsChoice_Shop>().enabled = false;
				GetComponent<GUI_BoosterChoice_Shop>().enabled = false;
				GetComponent<GUI_PlantChoice_Shop>().enabled = false;
				GetComponent<GUI_PotChoice_Shop>().enabled = false;
				GetComponent<GUI_SubstrateChoice_Shop>().enabled = false;
				GetComponent<GUI_LampChoice_Shop>().enabled = false;
				GetComponent<GUI_FanChoice_Shop>().enabled = false;
				GetComponent<GUI_IrrigationChoice_Shop>().enabled = false;
				GetComponent<GUI_MeterChoice_Shop>().enabled = false;
				GetComponent<GUI_Fertilizers_Shop>().enabled = false;
				GetComponent<GUI_ModifierChoice_Shop>().enabled = false;
				GetComponent<GUI_WaterSupplyChoice_Shop>().enabled = false;
				GetComponent<GUI_TimerChoice_Shop>().enabled = false;
				GetComponent<GUI_Protections_Shop>().enabled = false;
				GetComponent<GUI_DeviceBoosterChoice_Shop>().enabled = false;
				GetComponent<GUI_RoomBooster_Shop>().enabled = false;
				windowIsOpen = true;
			}
			
			if(GetComponent<GUI_HumidifierChoice_Shop>().enabled)
			{
				GUI.Label (new Rect (14f*GameData.buttonSmall+5f*GameData.paddingSettingsWindow+3f, 2f*(GameData.buttonSmall*1.4f+ GameData.paddingSettingsWindow)+2f*GameData.paddingSettingsWindow, GameData.buttonSmall*1.4f, GameData.buttonSmall*1.4f),GameData.ButtonFrameRound_green);
			}
			
			// Water supplies, right column, row 3.
			if(GUI.Button (new Rect (16f*GameData.buttonSmall+3f*GameData.paddingSettingsWindow,3f*(GameData.buttonSmall*1.4f+ GameData.paddingSettingsWindow)+3f*GameData.paddingSettingsWindow, GameData.buttonSmall*1.4f,GameData.buttonSmall*1.4f),supplysButtonTextureOff)) {
				GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(0);
				GetComponent<GUI_WaterSupplyChoice_Shop>().enabled = !GetComponent<GUI_WaterSupplyChoice_Shop>().enabled;
				GetComponent<GUI_PackageChoice_Shop>().enabled = false;
				GetComponent<GUI_AdsChoice_Shop>().enabled = false;
				GetComponent<GUI_BoosterChoice_Shop>().enabled = false;
				GetComponent<GUI_PlantChoice_Shop>().enabled = false;
				GetComponent<GUI_PotChoice_Shop>().enabled = false;
				GetComponent<GUI_SubstrateChoice_Shop>().enabled = false;
				GetComponent<GUI_LampChoice_Shop>().enabled = false;
				GetComponent<GUI_HumidifierChoice_Shop>().enabled = false;
				GetComponent<GUI_IrrigationChoice_Shop>().enabled = false;
				GetComponent<GUI_FanChoice_Shop>().enabled = false;
				GetComponent<GUI_Fertilizers_Shop>().enabled = false;
				GetComponent<GUI_ModifierChoice_Shop>().enabled = false;
				GetComponent<GUI_MeterChoice_Shop>().enabled = false;
				GetComponent<GUI_TimerChoice_Shop>().enabled = false;
				GetComponent<GUI_Protections_Shop>().enabled = false;
				GetComponent<GUI_DeviceBoosterChoice_Shop>().enabled = false;
				GetComponent<GUI_RoomBooster_Shop>().enabled = false;
				windowIsOpen = true;
			}
			
			if(GetComponent<GUI_WaterSupplyChoice_Shop>().enabled)
			{
				GUI.Label (new Rect (16f*GameData.buttonSmall+3f*GameData.paddingSettingsWindow+3f, 3f*(GameData.buttonSmall*1.4f+ GameData.paddingSettingsWindow)+3f*GameData.paddingSettingsWindow, GameData.buttonSmall*1.4f, GameData.buttonSmall*1.4f),GameData.ButtonFrameRound_green);
			}
			
			// Meters, left column, row 3.
			if(GUI.Button (new Rect (14f*GameData.buttonSmall+5f*GameData.paddingSettingsWindow,3f*(GameData.buttonSmall*1.4f+ GameData.paddingSettingsWindow)+3f*GameData.paddingSettingsWindow, GameData.buttonSmall*1.4f,GameData.buttonSmall*1.4f),metersButtonTextureOff)) {
				GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(0);
				GetComponent<GUI_MeterChoice_Shop>().enabled = !GetComponent<GUI_MeterChoice_Shop>().enabled;
				GetComponent<GUI_PackageChoice_Shop>().enabled = false;
				GetComponent<GUI_AdsChoice_Shop>().enabled = false;
				GetComponent<GUI_BoosterChoice_Shop>().enabled = false;
				GetComponent<GUI_PlantChoice_Shop>().enabled = false;
				GetComponent<GUI_PotChoice_Shop>().enabled = false;
				GetComponent<GUI_SubstrateChoice_Shop>().enabled = false;
				GetComponent<GUI_LampChoice_Shop>().enabled = false;
				GetComponent<GUI_IrrigationChoice_Shop>().enabled = false;
				GetComponent<GUI_HumidifierChoice_Shop>().enabled = false;
				GetComponent<GUI_FanChoice_Shop>().enabled = false;
				GetComponent<GUI_Fertilizers_Shop>().enabled = false;
				GetComponent<GUI_ModifierChoice_Shop>().enabled = false;
				GetComponent<GUI_WaterSupplyChoice_Shop>().enabled = false;
				GetComponent<GUI_TimerChoice_Shop>().enabled = false;
				GetComponent<GUI_Protections_Shop>().enabled = false;
				GetComponent<GUI_DeviceBoosterChoice_Shop>().enabled = false;
				GetComponent<GUI_RoomBooster_Shop>().enabled = false;
				windowIsOpen = true;
			}
			
			if(GetComponent<GUI_MeterChoice_Shop>().enabled)
			{
				GUI.Label (new Rect (14f*GameData.buttonSmall+5f*GameData.paddingSettingsWindow+3f, 3f*(GameData.buttonSmall*1.4f+ GameData.paddingSettingsWindow)+3f*GameData.paddingSettingsWindow, GameData.buttonSmall*1.4f, GameData.buttonSmall*1.4f),GameData.ButtonFrameRound_green);
			}
			
			// Timers, right column, row 4, the only button in that row. With buttonSmall 50 and
			// padding 10 its top is at 360.
			if(GUI.Button (new Rect (16f*GameData.buttonSmall+3f*GameData.paddingSettingsWindow,4f*(GameData.buttonSmall*1.4f+ GameData.paddingSettingsWindow)+4f*GameData.paddingSettingsWindow, GameData.buttonSmall*1.4f,GameData.buttonSmall*1.4f),timersButtonTextureOff)) {
				GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(0);
				GetComponent<GUI_TimerChoice_Shop>().enabled = !GetComponent<GUI_TimerChoice_Shop>().enabled;
				GetComponent<GUI_PackageChoice_Shop>().enabled = false;
				GetComponent<GUI_AdsChoice_Shop>().enabled = false;
				GetComponent<GUI_BoosterChoice_Shop>().enabled = false;
				GetComponent<GUI_PlantChoice_Shop>().enabled = false;
				GetComponent<GUI_PotChoice_Shop>().enabled = false;
				GetComponent<GUI_SubstrateChoice_Shop>().enabled = false;
				GetComponent<GUI_LampChoice_Shop>().enabled = false;
				GetComponent<GUI_IrrigationChoice_Shop>().enabled = false;
				GetComponent<GUI_HumidifierChoice_Shop>().enabled = false;
				GetComponent<GUI_FanChoice_Shop>().enabled = false;
				GetComponent<GUI_Fertilizers_Shop>().enabled = false;
				GetComponent<GUI_ModifierChoice_Shop>().enabled = false;
				GetComponent<GUI_WaterSupplyChoice_Shop>().enabled = false;
				GetComponent<GUI_MeterChoice_Shop>().enabled = false;
				GetComponent<GUI_Protections_Shop>().enabled = false;
				GetComponent<GUI_DeviceBoosterChoice_Shop>().enabled = false;
				GetComponent<GUI_RoomBooster_Shop>().enabled = false;
				windowIsOpen = true;
			}
			
			if(GetComponent<GUI_TimerChoice_Shop>().enabled)
			{
				GUI.Label (new Rect (16f*GameData.buttonSmall+3f*GameData.paddingSettingsWindow+3f, 4f*(GameData.buttonSmall*1.4f+ GameData.paddingSettingsWindow)+4f*GameData.paddingSettingsWindow, GameData.buttonSmall*1.4f, GameData.buttonSmall*1.4f),GameData.ButtonFrameRound_green);
			}			
		}
			
			// Package and ads buttons, and their frames, are drawn only while ShopFunctions
			// reports no purchase in progress. A window already open then stays enabled but loses
			// its frame until the purchase ends.
			if(showOthersButtons)
			{
			if(!GetComponent<ShopFunctions>().m_PurchaseInProgress){
			// Packages, right column, row 1.
			if(GUI.Button (new Rect (16f*GameData.buttonSmall+3f*GameData.paddingSettingsWindow,1f*(GameData.buttonSmall*1.4f+ GameData.paddingSettingsWindow)+GameData.paddingSettingsWindow, GameData.buttonSmall*1.4f, GameData.buttonSmall*1.4f),packagesButtonTextureOff)) {
				GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(0);
				GetComponent<GUI_PackageChoice_Shop>().enabled = !GetComponent<GUI_PackageChoice_Shop>().enabled;
				GetComponent<GUI_BoosterChoice_Shop>().enabled = false;
				GetComponent<GUI_PlantChoice_Shop>().enabled = false;
				GetComponent<GUI_PotChoice_Shop>().enabled = false;
				GetComponent<GUI_SubstrateChoice_Shop>().enabled = false;
				GetComponent<GUI_LampChoice_Shop>().enabled = false;
				GetComponent<GUI_HumidifierChoice_Shop>().enabled = false;
				GetComponent<GUI_FanChoice_Shop>().enabled = false;
				GetComponent<GUI_IrrigationChoice_Shop>().enabled = false;
				GetComponent<GUI_MeterChoice_Shop>().enabled = false;
				GetComponent<GUI_Fertilizers_Shop>().enabled = false;
				GetComponent<GUI_ModifierChoice_Shop>().enabled = false;
				GetComponent<GUI_WaterSupplyChoice_Shop>().enabled = false;
				GetComponent<GUI_TimerChoice_Shop>().enabled = false;
				GetComponent<GUI_AdsChoice_Shop>().enabled = false;
				GetComponent<GUI_Protections_Shop>().enabled = false;
				GetComponent<GUI_DeviceBoosterChoice_Shop>().enabled = false;
				GetComponent<GUI_RoomBooster_Shop>().enabled = false;
				windowIsOpen = true;
			}
			
			if(GetComponent<GUI_PackageChoice_Shop>().enabled)
			{
				GUI.Label (new Rect (16f*GameData.buttonSmall+3f*GameData.paddingSettingsWindow+3f,1f*(GameData.buttonSmall*1.4f+ GameData.paddingSettingsWindow)+GameData.paddingSettingsWindow, GameData.buttonSmall*1.4f, GameData.buttonSmall*1.4f),GameData.ButtonFrameRound_green);
			}
			
			// Ads, left column, row 1. This is the window OnEnable opens for the realPurchasing
			// shop.
			if(GUI.Button (new Rect (14f*GameData.buttonSmall+5f*GameData.paddingSettingsWindow,1f*(GameData.buttonSmall*1.4f+ GameData.paddingSettingsWindow)+GameData.paddingSettingsWindow, GameData.buttonSmall*1.4f, GameData.buttonSmall*1.4f),AdProductsButtonTextureOff)) {
				GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(0);
				GetComponent<GUI_AdsChoice_Shop>().enabled = !GetComponent<GUI_AdsChoice_Shop>().enabled;
				GetComponent<GUI_BoosterChoice_Shop>().enabled = false;
				GetComponent<GUI_PlantChoice_Shop>().enabled = false;
				GetComponent<GUI_PotChoice_Shop>().enabled = false;
				GetComponent<GUI_SubstrateChoice_Shop>().enabled = false;
				GetComponent<GUI_LampChoice_Shop>().enabled = false;
				GetComponent<GUI_HumidifierChoice_Shop>().enabled = false;
				GetComponent<GUI_FanChoice_Shop>().enabled = false;
				GetComponent<GUI_IrrigationChoice_Shop>().enabled = false;
				GetComponent<GUI_MeterChoice_Shop>().enabled = false;
				GetComponent<GUI_Fertilizers_Shop>().enabled = false;
				GetComponent<GUI_ModifierChoice_Shop>().enabled = false;
				GetComponent<GUI_WaterSupplyChoice_Shop>().enabled = false;
				GetComponent<GUI_TimerChoice_Shop>().enabled = false;
				GetComponent<GUI_PackageChoice_Shop>().enabled = false;
				GetComponent<GUI_Protections_Shop>().enabled = false;
				GetComponent<GUI_DeviceBoosterChoice_Shop>().enabled = false;
				GetComponent<GUI_RoomBooster_Shop>().enabled = false;
				windowIsOpen = true;
			}
			
			if(GetComponent<GUI_AdsChoice_Shop>().enabled)
			{
				GUI.Label (new Rect (14f*GameData.buttonSmall+5f*GameData.paddingSettingsWindow+3f, 1f*(GameData.buttonSmall*1.4f+ GameData.paddingSettingsWindow)+GameData.paddingSettingsWindow, GameData.buttonSmall*1.4f, GameData.buttonSmall*1.4f),GameData.ButtonFrameRound_green);
			}

			}
			}
			
			// Back button at x = 17*buttonSmall - padding on the bottom edge, hidden during a
			// purchase like the Cancel path in Update. It plays sound 3, closes the windows,
			// enables the city screen and deactivates GUI_RoomScreen's markerBot object. It
			// disables this component last, which triggers OnDisable and its second
			// CloseAllWindows.
			if(!GetComponent<ShopFunctions>().m_PurchaseInProgress){
			if(GUI.Button (new Rect (17f*GameData.buttonSmall-GameData.paddingSettingsWindow, Screen.height - GameData.buttonSmall - GameData.paddingSettingsWindow, GameData.buttonSmall, GameData.buttonSmall),backButtonIconTextureOff)) {
				GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(3);
				CloseAllWindows();
				GetComponent<GUI_CityScreen>().enabled = true;
				GetComponent<GUI_RoomScreen>().markerBot.gameObject.SetActive(false);
				GetComponent<GUI_ShopScreen>().enabled = false;
			}
			}
			
			
			// Drawn whenever GUI_PlantChoice_Shop.isUpdate is true, even when showPlantsButtons is
			// false. It appears as red centred text over the plants button cell (right column, row
			// 3). Languages other than English and German draw nothing.
			if(GetComponent<GUI_PlantChoice_Shop>().isUpdate)
			{
				switch (GameData.language) {
				case Language.EN:
					GUI.Label (new Rect (16f*GameData.buttonSmall+3f*GameData.paddingSettingsWindow, 3f*(GameData.buttonSmall*1.4f+ GameData.paddingSettingsWindow)+3f*GameData.paddingSettingsWindow, GameData.buttonSmall*1.4f, GameData.buttonSmall*1.4f),"Poppy",GameData.current.styleRedCenter);

					break;
				case Language.DE:
					GUI.Label (new Rect (16f*GameData.buttonSmall+3f*GameData.paddingSettingsWindow, 3f*(GameData.buttonSmall*1.4f+ GameData.paddingSettingsWindow)+3f*GameData.paddingSettingsWindow, GameData.buttonSmall*1.4f, GameData.buttonSmall*1.4f),"Mohn",GameData.current.styleRedCenter);
					break;
				}
			}
			
			
		}
	}
	
	
	/// <summary>
	/// Switches all eighteen category components off and clears windowIsOpen. OnDisable, the Cancel
	/// path in Update and the back button call it, and it is public for other callers. A category
	/// component missing from this list would stay enabled after the shop is left.
	/// </summary>
	public void CloseAllWindows()
	{
		
		GetComponent<GUI_AdsChoice_Shop>().enabled = false;
		GetComponent<GUI_PackageChoice_Shop>().enabled = false;
		GetComponent<GUI_BoosterChoice_Shop>().enabled = false;
		GetComponent<GUI_PlantChoice_Shop>().enabled = false;
		GetComponent<GUI_PotChoice_Shop>().enabled = false;
		GetComponent<GUI_SubstrateChoice_Shop>().enabled = false;
		GetComponent<GUI_LampChoice_Shop>().enabled = false;
		GetComponent<GUI_FanChoice_Shop>().enabled = false;
		GetComponent<GUI_IrrigationChoice_Shop>().enabled = false;
		GetComponent<GUI_HumidifierChoice_Shop>().enabled = false;
		GetComponent<GUI_MeterChoice_Shop>().enabled = false;
		GetComponent<GUI_Fertilizers_Shop>().enabled = false;
		GetComponent<GUI_ModifierChoice_Shop>().enabled = false;
		GetComponent<GUI_WaterSupplyChoice_Shop>().enabled = false;
		GetComponent<GUI_TimerChoice_Shop>().enabled = false;
		GetComponent<GUI_Protections_Shop>().enabled = false;
		GetComponent<GUI_DeviceBoosterChoice_Shop>().enabled = false;
		GetComponent<GUI_RoomBooster_Shop>().enabled = false;
		
		windowIsOpen=false;
		
	}
	
}
