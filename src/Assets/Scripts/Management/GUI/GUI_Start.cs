/*
 * Draws a start-of-session information panel with Unity's immediate-mode GUI, in one of two modes:
 * update notes while isUpdate is set, or a summary of what happened while the player was away
 * (plant stages, disease counts, police level change, new messages and the weather). Pressing the
 * update panel's button clears isUpdate and raises isUpdate on five sibling components, so the
 * summary appears on the next OnGUI pass if it has not been shown yet. Pressing the summary's
 * button sets GameData.firstInformationsShown and then either starts the generateGiveAway
 * coroutine or hands off to the city or apartment screen at once. Both paths end by disabling this
 * component, and OnDisable then moves this transform and the player's first child to the stored
 * pose. OnEnable chooses the skybox from the time of day, and Update turns touch drags into
 * scrolling for whichever panel is drawn.
 */
using UnityEngine;
using System.Collections;

public class GUI_Start : MonoBehaviour
{
	/// <summary>
	/// While true, OnGUI draws the update notes instead of the absence summary, and Update scrolls
	/// that panel. Only the panel's own button clears it.
	/// </summary>
	public bool isUpdate;

	/// <summary>
	/// Icons and textures !!!
	/// </summary>
	[Header("Global Skin Initial - Required")]
	public GUISkin mySkin;
	/// <summary>
	/// Used as GUI.skin by both panels. Start runs all three skins through the same responsive font
	/// and slider helpers once.
	/// </summary>
	public GUISkin myInfoSkin;
	/// <summary>
	/// In this class this skin is only passed to the responsive helpers in Start; it is never
	/// assigned to GUI.skin.
	/// </summary>
	public GUISkin myPhoneSkin;
	
	[Header("Standard Icons Room")]
	public Texture2D moneyIconTexture;
	/// <summary>
	/// Drawn beside the fixed "150 WP" text in the update panel's gift row, just as
	/// moneyIconTexture is drawn beside "3000 MP".
	/// </summary>
	public Texture2D harvestPointsIconTexture;
	
	/// <summary>
	/// Shown to the left of the police level change in the summary, in both the increase and the
	/// decrease case.
	/// </summary>
	public Texture2D policeIcon_Off;
	
	// private:
	private Vector2 scrollPositionUpdateInformations;
	/// <summary>
	/// Each panel keeps its own scroll offset, so scrolling one never moves the other.
	/// BeginScrollView returns the offset after scrollbar or wheel input, and Update adds touch
	/// drag on top of it.
	/// </summary>
	private Vector2 scrollPositionFirstInformations = Vector2.zero;
	
	/// <summary>
	/// Chooses the screen that takes over when this panel is dismissed: the city screen when true,
	/// the apartment screen when false. OnDisable also reads it to decide whether the player's
	/// first child stays active.
	/// </summary>
	public bool toCityScreenAfter;
	/// <summary>
	/// Pose given in OnDisable to both this transform and the player's first child, so the two
	/// start the next screen in the same place.
	/// </summary>
	public Vector3 positionAfterScreen;
	public Quaternion rotationAfterScreen;

	/// <summary>
	/// Coroutine run for the daily giveaway. The parameter is overwritten by Random.Range(0,
	/// randomList); the int overload excludes the upper bound, so 4 would give 0 to 3, one for each
	/// case, and values of 4 or more would reach no case. This file passes 0, and Random.Range(0,
	/// 0) returns its minimum, 0, so case 0 is the one taken. The result is cast back to byte; it
	/// cannot exceed the input, so it fits.
	/// </summary>
	public IEnumerator generateGiveAway(byte randomList)
	{
		randomList = (byte)Random.Range(0,randomList);

		// Twenty rolls 0.1 seconds apart make about two seconds of dice animation. Each roll calls
		// the chosen makeRandom method, refreshes the image OnGUI draws and plays effect 7.
		for(int i=0;i<20;i++)
		{
			switch(randomList)
			{
			case 0:
				GetComponent<GUI_PlantChoice_Selling>().makeRandom_0(randomList);
				break;

			case 1:
				GetComponent<GUI_PlantChoice_Selling>().makeRandom_1(randomList);
				break;

			case 2:
				GetComponent<GUI_PlantChoice_Selling>().makeRandom_2(randomList);
				break;

		  	case 3:
				GetComponent<GUI_PlantChoice_Selling>().makeRandom_3(randomList);
				break;

			}


			// Builds the image from the randomGameObject the makeRandom call just picked. OnGUI's
			// dicing branch draws this image, so it has to be refreshed after every roll.
			GetComponent<GUI_PlantChoice_Selling>().randomGameObjectImage = GetComponent<GUI_PlantChoice_Selling>().GetElementImage(GetComponent<GUI_PlantChoice_Selling>().randomGameObject);
			// isDicing is what makes OnGUI draw the image, and only while the
			// GUI_PlantChoice_Selling component itself is disabled.
			GetComponent<GUI_PlantChoice_Selling>().isDicing = true; 

			GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(7);

			yield return new WaitForSeconds(0.1f);
		}

		// The item left from the last roll is the one awarded. The particle and effect 6 mark the
		// result during the three-second wait that follows.
		GetComponent<GUI_PlantChoice_Selling>().sellingParticle.SetActive(true);
		GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(6);

		yield return new WaitForSeconds(3f);

		// Clearing isDicing first stops OnGUI from drawing the image before the item is moved to
		// the inventory and the particle is switched off.
		GetComponent<GUI_PlantChoice_Selling>().isDicing = false; 
		GetComponent<GUI_PlantChoice_Selling>().sellingParticle.SetActive(false);
		
		// Only the final randomGameObject is added. The inventory bag's isUpdate flag is raised
		// only after that, once the item has been added.
		GetComponent<GUI_PlantChoice_Selling>().SetElementToInventory(GetComponent<GUI_PlantChoice_Selling>().randomGameObject);
		GetComponent<GUI_InventoryBag>().isUpdate = true;

		// Same hand-off as the button's branch without a giveaway in OnGUI; if one changes, the
		// other has to change with it to keep the two paths consistent.
		if(toCityScreenAfter)
		{
			GetComponent<GUI_RoomScreen>().markerBot.gameObject.SetActive(false);
			GetComponent<GUI_CityScreen>().enabled = true;
		}
		else
		{
			GetComponent<GUI_ApartmentScreen>().enabled = true;
		}
		
		// Disabling the component runs OnDisable, which plays a sound, clears informationOn and
		// moves this transform and the player to the stored pose.
		GetComponent<GUI_Start>().enabled = false;

		yield return null;
	}
	 
	
	/// <summary>
	/// Runs each time the panel is enabled: it sets GameData.informationOn, makes sure the player's
	/// first child is active and picks the in-game skybox for the current time of day.
	/// </summary>
	void OnEnable()
	{
		GameData.informationOn = true;
		
		// OnDisable deactivates this child when the next screen is the apartment, so it is
		// reactivated here before the panel shows again.
		if(!GameData.activePlayer.transform.GetChild(0).gameObject.activeSelf)
		{
			GameData.activePlayer.transform.GetChild(0).gameObject.SetActive(true);
		}
		
		
		// Morning through Night map to skyBoxesDaytime indices 0 to 4, so the array needs at least
		// five entries. A value matching none of these cases leaves skyBoxInGame unchanged.
		switch(GameData.actualWeather.weatherDayTime)
		{
		case WeatherDayTime.Morning:
			GetComponent<StartMenue>().skyBoxInGame = GetComponent<StartMenue>().skyBoxesDaytime[0];
			break;
		case WeatherDayTime.Noon:
			GetComponent<StartMenue>().skyBoxInGame = GetComponent<StartMenue>().skyBoxesDaytime[1];
			break;
		case WeatherDayTime.Afternoon:
			GetComponent<StartMenue>().skyBoxInGame = GetComponent<StartMenue>().skyBoxesDaytime[2];
			break;
		case WeatherDayTime.Evening:
			GetComponent<StartMenue>().skyBoxInGame = GetComponent<StartMenue>().skyBoxesDaytime[3];
			break;
		case WeatherDayTime.Night:
			GetComponent<StartMenue>().skyBoxInGame = GetComponent<StartMenue>().skyBoxesDaytime[4];
			break;
		}
	}
	
	
	/// <summary>
	/// Closes the panel: it plays effect 0 on the active camera, clears informationOn, places this
	/// transform and the player's first child at the stored pose, hides that child unless the city
	/// screen follows, and turns its PlayerControllerEnhanced back on.
	/// </summary>
	void OnDisable()
	{
		GameData.activeCamera.GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(0);

		GameData.informationOn = false;
		
		// This transform and the player child get the same position and rotation, so the camera
		// side and the character stay aligned.
		transform.position = positionAfterScreen;
		transform.rotation = rotationAfterScreen;
		
		Transform _activePlayer = GameData.activePlayer.transform.GetChild(0);
		
		_activePlayer.position = positionAfterScreen;
		_activePlayer.rotation = rotationAfterScreen;

		if(!toCityScreenAfter)
		{
			// This is the same child that _activePlayer refers to. It is hidden only on the way to
			// the apartment screen.
			GameData.activePlayer.transform.GetChild(0).gameObject.SetActive(false);
		}
		
		// The controller is enabled even when its object was just deactivated. It only starts
		// running once OnEnable or other code activates the child again.
		_activePlayer.GetComponent<PlayerControllerEnhanced>().enabled = true;
	}
	
	// Use this for initialization
	void Start () 
	{
		// Applied once per skin at start. Every GUI.skin assignment in OnGUI uses one of these
		// adjusted skins.
		StylesAndResponsives.setResponsiveFont(mySkin);
		StylesAndResponsives.setResponsiveSlider(mySkin);
		
		StylesAndResponsives.setResponsiveFont(myInfoSkin);
		StylesAndResponsives.setResponsiveSlider(myInfoSkin);
		
		StylesAndResponsives.setResponsiveFont(myPhoneSkin);
		StylesAndResponsives.setResponsiveSlider(myPhoneSkin);
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Only the first touch is read, and only while it is moving. Its vertical delta is scaled
		// by scrollSpeedSrollviews; for example, a delta of 10 at speed 2 adds 20 to the scroll y.
		// When neither panel is drawn, touches are ignored.
		if(Input.touchCount>0)
		{
			Touch _touch = Input.touches[0];
		
			
		
			if(_touch.phase == TouchPhase.Moved)
			{	 
				if(isUpdate)
				{		
					scrollPositionUpdateInformations.y += _touch.deltaPosition.y * GameData.current.scrollSpeedSrollviews;
				}
				else
				{
					if(!GameData.firstInformationsShown)
					{
						scrollPositionFirstInformations.y += _touch.deltaPosition.y * GameData.current.scrollSpeedSrollviews;
					}
				}
			}
		}
	}	
	
	/// <summary>
	/// Three states: update notes while isUpdate, the absence summary until firstInformationsShown,
	/// and after that only the giveaway dice image while it is rolling.
	/// </summary>
	void OnGUI()
	{
		if(isUpdate)
		{
			GUI.skin = myInfoSkin;
			// Outer box in screen pixels. For example, at 1920×1080 with a padding of 20 it is x
			// 480, y 20, width 1420 and height 1040, which leaves one padding gap at the right and
			// the bottom.
			Rect _informationArea = new Rect(Screen.width/4, GameData.paddingSettingsWindow, Screen.width-Screen.width/4-GameData.paddingSettingsWindow, Screen.height-2.0f*GameData.paddingSettingsWindow);
			GUI.Box(_informationArea, string.Empty);
		
			// Insets the layout area by two paddings on every side: with the numbers above it
			// becomes x 520, y 60, width 1340, height 960.
			_informationArea.x += 2.0f*GameData.paddingSettingsWindow;
			_informationArea.y += 2.0f*GameData.paddingSettingsWindow;
			_informationArea.width -= 4.0f*GameData.paddingSettingsWindow;
			_informationArea.height -= 4.0f*GameData.paddingSettingsWindow;
			
			GUILayout.BeginArea(_informationArea);
			// Writing the result back keeps scrollbar and wheel changes between frames. Update
			// adds touch drag to the same field.
			scrollPositionUpdateInformations = GUILayout.BeginScrollView(scrollPositionUpdateInformations);
			
			GUILayout.BeginHorizontal();
			GUILayout.Label("Weed & Crime - Update " + Application.version, GameData.current.styleHeadline);
			
			GUILayout.EndHorizontal();
			
			GUILayout.Space(GameData.buttonSmall/4.0f);
			
			// Only EN and DE have body text. Any other value of GameData.language shows just the
			// headline and the button.
			switch(GameData.language)
			{
			case Language.EN:
				
				GUILayout.BeginHorizontal();
				GUILayout.Label("The following gift is waiting for you on the bank of Greenow: ", GameData.current.styleWhiteLeft);
				GUILayout.EndHorizontal();
				
				GUILayout.Space(GameData.buttonSmall/4.0f);
				
				GUILayout.BeginHorizontal();
				
				GUILayout.BeginVertical(GUILayout.Width(GameData.buttonSmall));
				GUILayout.Label(moneyIconTexture, GameData.current.style, GUILayout.Width(GameData.buttonSmall/2.0f), GUILayout.Height(GameData.buttonSmall/2.0f));
				GUILayout.EndVertical();
				
				GUILayout.BeginVertical(GUILayout.Width(GameData.buttonSmall*2));
				// The gift amounts are fixed text. This panel only displays them and does not
				// credit anything.
				GUILayout.Label("3000 MP", GameData.current.styleWhiteLeft);
				GUILayout.EndVertical();
				
				GUILayout.BeginVertical(GUILayout.Width(GameData.buttonSmall));
				GUILayout.Label(harvestPointsIconTexture, GameData.current.style, GUILayout.Width(GameData.buttonSmall/2.0f), GUILayout.Height(GameData.buttonSmall/2.0f));
				GUILayout.EndVertical();
				
				GUILayout.BeginVertical(GUILayout.Width(GameData.buttonSmall*2));
				GUILayout.Label("150 WP", GameData.current.styleWhiteLeft);
				GUILayout.EndVertical();
				
				GUILayout.EndHorizontal();
				
				GUILayout.Space(GameData.buttonSmall/2.0f);
				
				GUILayout.BeginHorizontal();
				GUILayout.Label("New in the game", GameData.current.style);
				GUILayout.EndHorizontal();
				
				GUILayout.Space(GameData.buttonSmall/4.0f);
				GUILayout.BeginHorizontal();
				
				GUILayout.BeginVertical();
				
				GUILayout.Label("-your characters 'come to life'", GameData.current.styleWhiteLeft);
				GUILayout.Label("-walk through the city Greenow, visit various institutions, your homes or buy new land", GameData.current.styleWhiteLeft);
				GUILayout.Label("-meet people, talk to them, knock them down, rob them out or interact in different ways (policeman, dealer)", GameData.current.styleWhiteLeft);
				GUILayout.Label("-you can now collect archivements for many actions", GameData.current.styleWhiteLeft);
				GUILayout.Label("-if you have harvested something, you can now test the quality extensively anytime, anywhere", GameData.current.styleWhiteLeft);
				GUILayout.Label("-every day when you log in the first time, you get a present", GameData.current.styleWhiteLeft);
				GUILayout.Label("-with the new player statistics you keep the overview", GameData.current.styleWhiteLeft);
				GUILayout.Label("-the layout and the plant mathematics have been improved", GameData.current.styleWhiteLeft);
				GUILayout.Label("-gamers with GamePad now have full control", GameData.current.styleWhiteLeft);
				
			    GUILayout.EndVertical();
				GUILayout.EndHorizontal();
				
				GUILayout.Space(GameData.buttonSmall/2.0f);
				
				GUILayout.BeginHorizontal();
				GUILayout.Label("Bugfixes", GameData.current.style);
				GUILayout.EndHorizontal();
				
				GUILayout.Space(GameData.buttonSmall/4.0f);
				GUILayout.BeginHorizontal();
				
			    GUILayout.BeginVertical();
			
			    GUILayout.Label("-improvement of ingame purchase", GameData.current.styleWhiteLeft);
				GUILayout.Label("-weather adjustments when loading", GameData.current.styleWhiteLeft);
				GUILayout.Label("-loading the plants in the room (hidden 3D model)", GameData.current.styleWhiteLeft);
				GUILayout.Label("-harvest problems have been fixed", GameData.current.styleWhiteLeft);
				GUILayout.Label("-move/enlarge apartment overview", GameData.current.styleWhiteLeft);
				
				GUILayout.EndVertical();
				GUILayout.EndHorizontal();
				
				GUILayout.Space(GameData.buttonSmall/2.0f);

				GUILayout.BeginHorizontal();
				GUILayout.Label("Cheats", GameData.current.style);
				GUILayout.EndHorizontal();
				
				GUILayout.Space(GameData.buttonSmall/4.0f);
				GUILayout.BeginHorizontal();
				GUILayout.Label("1. There are little bags of weed left in the city that others have lost.", GameData.current.styleWhiteLeft);
				GUILayout.EndHorizontal();

				GUILayout.Space(GameData.buttonSmall/4.0f);
				GUILayout.BeginHorizontal();
				GUILayout.Label("2. If you surround others you can rob them if they have something that interests you. But beware that the police do not see you.", GameData.current.styleWhiteLeft);
				GUILayout.EndHorizontal();

				GUILayout.Space(GameData.buttonSmall/4.0f);
				GUILayout.BeginHorizontal();
				GUILayout.Label("3. If you have a crop, sell it quickly to a dealer, not that the police will catch you and punish you. Most of the time you can find dealers in parks, but beware they do not buy everything you offer.", GameData.current.styleWhiteLeft);
				GUILayout.EndHorizontal();

				break;
				
			case Language.DE:
				
				GUILayout.BeginHorizontal();
				GUILayout.Label("Auf der Bank von Greenow liegt folgendes Geschenk für dich bereit: ", GameData.current.styleWhiteLeft);
				GUILayout.EndHorizontal();
				
				GUILayout.Space(GameData.buttonSmall/4.0f);
				
				GUILayout.BeginHorizontal();
				
				GUILayout.BeginVertical(GUILayout.Width(GameData.buttonSmall));
				GUILayout.Label(moneyIconTexture, GameData.current.style, GUILayout.Width(GameData.buttonSmall/2.0f), GUILayout.Height(GameData.buttonSmall/2.0f));
				GUILayout.EndVertical();
				
				GUILayout.BeginVertical(GUILayout.Width(GameData.buttonSmall*2));
				GUILayout.Label("3000 MP", GameData.current.styleWhiteLeft);
				GUILayout.EndVertical();
				
				GUILayout.BeginVertical(GUILayout.Width(GameData.buttonSmall));
				GUILayout.Label(harvestPointsIconTexture, GameData.current.style, GUILayout.Width(GameData.buttonSmall/2.0f), GUILayout.Height(GameData.buttonSmall/2.0f));
				GUILayout.EndVertical();
				
				GUILayout.BeginVertical(GUILayout.Width(GameData.buttonSmall*2));
				GUILayout.Label("150 WP", GameData.current.styleWhiteLeft);
				GUILayout.EndVertical();
				
				GUILayout.EndHorizontal();
				
				GUILayout.Space(GameData.buttonSmall/2.0f);
				
				GUILayout.BeginHorizontal();
				GUILayout.Label("Neu im Spiel", GameData.current.style);
				GUILayout.EndHorizontal();
				
				GUILayout.Space(GameData.buttonSmall/4.0f);
				GUILayout.BeginHorizontal();
				
				GUILayout.BeginVertical();
				
				GUILayout.Label("-deine Charaktere 'erwachen zum Leben'", GameData.current.styleWhiteLeft);
				GUILayout.Label("-laufe durch Greenow, besuche verschiedenste Institutionen, deine Wohnhäuser oder erwerbe neue Grundstücke", GameData.current.styleWhiteLeft);
				GUILayout.Label("-treffe Personen, rede mit ihnen, hau sie um, bestehle sie oder interagiere auf verschiedenste Weise (Polizist, Dealer)", GameData.current.styleWhiteLeft);
				GUILayout.Label("-du kannst du jetzt Archivements für viele Aktionen sammeln", GameData.current.styleWhiteLeft);
				GUILayout.Label("-hast du etwas geerntet, kannst du die Qualität jetzt immer und überall ausgiebig testen", GameData.current.styleWhiteLeft);
				GUILayout.Label("-jeden Tag wenn du dich das erste mal einloggst, bekommst du ein Geschenk", GameData.current.styleWhiteLeft);
				GUILayout.Label("-mit den neuen Spielerstatistiken behältst du den Überblick", GameData.current.styleWhiteLeft);
				GUILayout.Label("-das Layout und die Pflanzenmathematik wurden verbessert", GameData.current.styleWhiteLeft);
				GUILayout.Label("-Spieler mit GamePad haben jetzt die volle Kontrolle", GameData.current.styleWhiteLeft);
				
			    GUILayout.EndVertical();
				GUILayout.EndHorizontal();
				
				GUILayout.Space(GameData.buttonSmall/2.0f);
				
				GUILayout.BeginHorizontal();
				GUILayout.Label("Fehlerbeseitigung", GameData.current.style);
				GUILayout.EndHorizontal();
				
				GUILayout.Space(GameData.buttonSmall/4.0f);
				GUILayout.BeginHorizontal();
				
			    GUILayout.BeginVertical();
			
			    GUILayout.Label("-Verbesserung des ingame Kaufes", GameData.current.styleWhiteLeft);
				GUILayout.Label("-Wetter Anpassungen beim laden", GameData.current.styleWhiteLeft);
				GUILayout.Label("-laden der Pflanzen im Raum (verborgenes 3D Modell)", GameData.current.styleWhiteLeft);
				GUILayout.Label("-Ernteprobleme wurden behoben", GameData.current.styleWhiteLeft);
				GUILayout.Label("-Apartmentübersicht verschieben/vergrößern", GameData.current.styleWhiteLeft);
				
				GUILayout.EndVertical();
				GUILayout.EndHorizontal();
				
				GUILayout.Space(GameData.buttonSmall/2.0f);

				GUILayout.BeginHorizontal();
				GUILayout.Label("Spieletip's", GameData.current.style);
				GUILayout.EndHorizontal();
				
				GUILayout.Space(GameData.buttonSmall/4.0f);
				GUILayout.BeginHorizontal();
				GUILayout.Label("1. In der Stadt liegen kleine Weedbeutel herum, die andere verloren haben.", GameData.current.styleWhiteLeft);
				GUILayout.EndHorizontal();

				GUILayout.Space(GameData.buttonSmall/4.0f);
				GUILayout.BeginHorizontal();
				GUILayout.Label("2. Wenn du andere umhaust kannst du sie berauben wenn sie etwas dabei haben was dich interessiert. Passe aber auf das dich die Polizei nicht sieht.", GameData.current.styleWhiteLeft);
				GUILayout.EndHorizontal();

				GUILayout.Space(GameData.buttonSmall/4.0f);
				GUILayout.BeginHorizontal();
				GUILayout.Label("3. Wenn du eine Ernte hast verkaufe sie schnell bei einem Dealer, nicht dass die Polizei dich damit erwischt und bestraft. Dealer findest du meistens in Parks, aber Achtung sie kaufen nicht alles was du Ihnen anbietest.", GameData.current.styleWhiteLeft);
				GUILayout.EndHorizontal();

				break;

			}
			
			GUILayout.Space(GameData.buttonSmall/2.0f);
			
			GUILayout.BeginHorizontal();
			
			// This button uses GameGUI's buttonDaumenHoch texture, while the summary's button uses
			// StartMenue's.
			if (GUILayout.Button(GetComponent<GameGUI>().buttonDaumenHoch, GameData.current.style, GUILayout.Height(GameData.buttonSmall*2.0f)))
			{
				GameData.activeCamera.GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(0);

				// Raises isUpdate on five sibling components. Clearing this component's own
				// isUpdate switches OnGUI to the absence summary on its next pass.
				GetComponent<GUI_CityScreen>().isUpdate = true;
				GetComponent<GUI_ApartmentScreen>().isUpdate = true;
				GetComponent<GUI_Archivements>().isUpdate = true;
				GetComponent<GUI_GetDrugs>().isUpdate = true;
				GetComponent<AdvancedCameraMovings>().isUpdate = true;
				
				isUpdate = false;
			}
			
			GUILayout.EndHorizontal();
			
			GUILayout.Space(GameData.buttonSmall/4.0f);
			// Layout groups must close in the reverse order they were opened: the scroll view
			// first, then the area that was begun before it.
			GUILayout.EndScrollView();
			GUILayout.EndArea();
		}
		else
		{
			// Once the summary's button sets this flag, the summary is never drawn again and only
			// the dicing branch below remains.
			if(!GameData.firstInformationsShown)
			{
				GUI.skin = myInfoSkin;
				Rect _informationArea = new Rect(Screen.width/4, GameData.paddingSettingsWindow, Screen.width-Screen.width/4-GameData.paddingSettingsWindow, Screen.height-2.0f*GameData.paddingSettingsWindow);
				GUI.Box(_informationArea, string.Empty);
				
				_informationArea.x += 2.0f*GameData.paddingSettingsWindow;
				_informationArea.y += 2.0f*GameData.paddingSettingsWindow;
				_informationArea.width -= 4.0f*GameData.paddingSettingsWindow;
				_informationArea.height -= 4.0f*GameData.paddingSettingsWindow;
				
				GUILayout.BeginArea(_informationArea);
				scrollPositionFirstInformations = GUILayout.BeginScrollView(scrollPositionFirstInformations);
				
				GUILayout.Space(GameData.buttonSmall/6.0f);
				
				GUILayout.BeginHorizontal();
				switch(GameData.language)
				{
				case Language.DE:
					GUILayout.Label("Aktionen in Abwesenheit", GameData.current.styleHeadline);
					break;
					
				default:
					GUILayout.Label("Actions in absence", GameData.current.styleHeadline);
					break;
				}
				GUILayout.EndHorizontal();
				
				// The plant-stage line appears only when at least one plant reached a new stage. A
				// count of 1 uses the singular text and 3 uses the plural; "0.00" prints an
				// increase of 1.5 as "1.50".
				if(PlantManager.plantsWithNewStadium > 0)
				{
					GUILayout.Space(GameData.buttonSmall/6.0f);
					GUILayout.BeginHorizontal();
					
					// The default case comes first here, but order in a switch does not matter: DE
					// still goes to its own case.
					switch(GameData.language)
					{
					default:
						
						string _plant;
						if(PlantManager.plantsWithNewStadium>1)
						{
							_plant = " plants have";
						}
						else
						{
							_plant = " plant has";
						}
						
						GUILayout.Label(PlantManager.plantsWithNewStadium.ToString("0") + _plant + " a new stage. You get <color=#ffa500ff>+" + PlantManager.currentGrowingStatIncrease.ToString("0.00") + " Growing</color>.", GameData.current.style);
						break;
						
					case Language.DE:
						
						string _plant2;
						if(PlantManager.plantsWithNewStadium>1)
						{
							_plant2 = " Pflanzen haben";
						}
						else
						{
							_plant2 = " Pflanze hat";
						}
						
						GUILayout.Label(PlantManager.plantsWithNewStadium.ToString("0") + _plant2 + " ein neues Stadium. Du bekommst <color=#ffa500ff>+" + PlantManager.currentGrowingStatIncrease.ToString("0.00") + " Growing</color>.", GameData.current.style);
						break;
					}
					GUILayout.EndHorizontal();
				}
				
				GUILayout.Space(GameData.buttonSmall/6.0f);
				GUILayout.BeginHorizontal();
				// Disease counts have only DE and EN cases. Any other language leaves this
				// horizontal group empty.
				switch(GameData.language)
				{
				case Language.DE:
					
					GUILayout.BeginVertical();
					GUILayout.Label("Krankheit abgewehrt: " + PlantManager.diseaseAttacksFailed.ToString("0"), GameData.current.style);
					GUILayout.EndVertical();
					
					GUILayout.BeginVertical();
					GUILayout.Label("Krankheitsangriff erfolgreich: " + PlantManager.diseaseAttacks.ToString("0"), GameData.current.style);
					GUILayout.EndVertical();
					
					break;
				case Language.EN:
					GUILayout.BeginVertical();
					GUILayout.Label("Disease parried: " + PlantManager.diseaseAttacksFailed.ToString("0"), GameData.current.style);
					GUILayout.EndVertical();
					GUILayout.BeginVertical();
					GUILayout.Label("Disease attack successful: " + PlantManager.diseaseAttacks.ToString("0"), GameData.current.style);
					GUILayout.EndVertical();
					break;

				}
				GUILayout.EndHorizontal();
				
				GUILayout.BeginHorizontal();
				switch(GameData.language)
				{
				case Language.DE:
					
					GUILayout.BeginVertical();
					GUILayout.Label("Kranke Pflanzen: " + LoadManager.illPlantNumber.ToString("0"), GameData.current.style);
					GUILayout.EndVertical();
					
					GUILayout.BeginVertical();
					GUILayout.Label("Vertrocknende Pflanzen: " + LoadManager.dryPlantNumber.ToString("0"), GameData.current.style);
					GUILayout.EndVertical();
					
					break;
				case Language.EN:
					GUILayout.BeginVertical();
					GUILayout.Label("Ill Plants: " + LoadManager.illPlantNumber.ToString("0"), GameData.current.style);
					GUILayout.EndVertical();
					GUILayout.BeginVertical();
					GUILayout.Label("To dry plants: " + LoadManager.dryPlantNumber.ToString("0"), GameData.current.style);
					GUILayout.EndVertical();
					break;
					
				}
				GUILayout.EndHorizontal();
				
				// The police change is shown only when its size is at least 0.01. A value of 0.004
				// is hidden, since "0.00" would print it as 0.00, while -0.02 is shown.
				if(LoadManager.newPoliceLevel>=0.01f || LoadManager.newPoliceLevel<=-0.01f)
				{
					GUILayout.Space(GameData.buttonSmall/6.0f);
					switch(GameData.language)
					{
					case Language.DE:
						
						GUILayout.BeginHorizontal();
						
						GUILayout.BeginVertical();
						GUILayout.Label(policeIcon_Off, GameData.current.style, GUILayout.Width(2.0f*GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall));
						GUILayout.EndVertical();
						
						// A rise is printed in red with "+", and each reason flag that is set adds
						// its own line, so several can show together. A drop is printed in green
						// with "-" and the absolute value: -0.25 becomes "- 0.25".
						if(LoadManager.newPoliceLevel>0.0f)
							{
							GUILayout.BeginVertical();
							GUILayout.Label("<color=#ff0000ff>+ " + LoadManager.newPoliceLevel.ToString("0.00") + "</color>", GameData.current.styleWhiteLeft, GUILayout.Width(3.0f*GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall));
							GUILayout.EndVertical();
							
							GUILayout.BeginVertical();
							if(LoadManager.isNoise)
							{
								GUILayout.Label("<color=#ffa500ff>Deine Nachbarn haben sich über Lärm beschwert. Dein Straflevel steigt.</color>", GameData.current.styleWhiteLeft);
							}
							if(LoadManager.isOdor)
							{
								GUILayout.Label("<color=#ffa500ff>Deine Nachbarn haben einen komischen Geruch im Hausflur bemerkt. Dein Straflevel steigt.</color>", GameData.current.styleWhiteLeft);
							}
							if(LoadManager.leftAllPlants)
							{
								// The apartment number is followed by a period, giving an ordinal
								// such as "2." in the sentence.
								GUILayout.Label("<color=#ffa500ff>Die Polizei hat dein " + LoadManager.leftAllPlantsAppartment.ToString() + ". Appartment gefunden und alle Pflanzen konfisziert.</color>", GameData.current.styleWhiteLeft);
							}
							GUILayout.EndVertical();
						}
						else
						{
							GUILayout.BeginVertical();
							GUILayout.Label("<color=#00ff00ff>- "+ Mathf.Abs(LoadManager.newPoliceLevel).ToString("0.00") + "</color>", GameData.current.styleWhiteLeft, GUILayout.Width(3.0f*GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall));
							GUILayout.EndVertical();
							GUILayout.BeginVertical();
							GUILayout.Label("<color=#ffa500ff>Du warst unauffällig und hast keine ungewollte Aufmerksamkeit erregt. Dein Straflevel sinkt.</color>", GameData.current.styleWhiteLeft);
							GUILayout.EndVertical();
						}
						
						GUILayout.EndHorizontal();
						
						break;
					// The English case is the default, so it covers every language except DE. Its
					// noise and odor lines use the small style, while the German lines use the
					// regular one.
					default:
						GUILayout.BeginHorizontal();
						GUILayout.BeginVertical();
						GUILayout.Label(policeIcon_Off, GameData.current.style, GUILayout.Width(2.0f*GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall));
						GUILayout.EndVertical();
						if(LoadManager.newPoliceLevel>0.0f)
							{
							GUILayout.BeginVertical();
							GUILayout.Label("<color=#ff0000ff>+ " + LoadManager.newPoliceLevel.ToString("0.00") + "</color>", GameData.current.styleWhiteLeft, GUILayout.Width(3.0f*GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall));
							GUILayout.EndVertical();
							GUILayout.BeginVertical();
							if(LoadManager.isNoise)
							{
								GUILayout.Label("<color=#ffa500ff>Your neighbors have complained about noise. Your penalty level increases.</color>", GameData.current.styleWhiteLeftSmall);
							}
							if(LoadManager.isOdor)
							{
								GUILayout.Label("<color=#ffa500ff>Your neighbors have noticed a strange odor in the house. Your penalty level increases.</color>", GameData.current.styleWhiteLeftSmall);
							}
							if(LoadManager.leftAllPlants)
							{
								GUILayout.Label("<color=#ffa500ff>The police found your " + LoadManager.leftAllPlantsAppartment.ToString() + ". apartment and confiscated all your plants.</color>", GameData.current.styleWhiteLeft);
							}
							GUILayout.EndVertical();
						}
						else
						{
							GUILayout.BeginVertical();
							GUILayout.Label("<color=#00ff00ff>- "+ Mathf.Abs(LoadManager.newPoliceLevel).ToString("0.00") + "</color>", GameData.current.styleWhiteLeft, GUILayout.Width(3.0f*GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall));
							GUILayout.EndVertical();
							GUILayout.BeginVertical();
							GUILayout.Label("<color=#ffa500ff>You were inconspicuous and did not attract any unwanted attention. Your penalty level drops.</color>", GameData.current.styleWhiteLeft);
							GUILayout.EndVertical();
						}
						GUILayout.EndHorizontal();
						break;
						
					}
				}
				
				GUILayout.Space(GameData.buttonSmall/6.0f);
				GUILayout.BeginHorizontal();
				switch(GameData.language)
				{
				case Language.DE:
					GUILayout.Label("Deine Nachrichten", GameData.current.styleHeadline);
					break;
					
				default:
					GUILayout.Label("Your Messages", GameData.current.styleHeadline);
					break;
				}
				GUILayout.EndHorizontal();
				
				// Set when the message row or the gift row is drawn. If neither is drawn, a single
				// "no news" line appears instead.
				bool _isNew = false;
				
				// News !!!
				if(GetComponent<GUI_Community>().isNewMessages)
				{
					_isNew = true;

					GUILayout.Space(GameData.buttonSmall/6.0f);
					GUILayout.BeginHorizontal();
					
					GUILayout.BeginVertical(GUILayout.Width(GameData.buttonSmall*2.0f));
					// The icons come from GUI_Community's MessageMenueChoiceButtonsOff at indices
					// 1 and 2, so that array needs at least three entries.
					GUILayout.Label(GetComponent<GUI_Community>().MessageMenueChoiceButtonsOff[1], GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall));
					GUILayout.EndVertical();
					
					GUILayout.BeginVertical();
					switch(GameData.language)
					{
						case Language.DE:
						GUILayout.Label("Du hast neue Nachrichten", GameData.current.styleWhiteLeft);
					break;
						default:
						GUILayout.Label("You have new messages", GameData.current.styleWhiteLeft);
					break;
					}
					GUILayout.EndVertical();
					
					GUILayout.EndHorizontal();
				}
				
				// Gifts !!!
				if(GetComponent<GUI_Community>().isNewObjects)
				{
					_isNew = true;

					GUILayout.Space(GameData.buttonSmall/6.0f);
					GUILayout.BeginHorizontal();
					
					GUILayout.BeginVertical(GUILayout.Width(GameData.buttonSmall*2.0f));
					GUILayout.Label(GetComponent<GUI_Community>().MessageMenueChoiceButtonsOff[2], GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall));
					GUILayout.EndVertical();
					
					GUILayout.BeginVertical();
					switch(GameData.language)
					{
					case Language.DE:
						GUILayout.Label("Ein Spieler hat dir Geld gesendet", GameData.current.styleWhiteLeft);
						break;
					default:
						GUILayout.Label("A player send you money", GameData.current.styleWhiteLeft);
						break;
					}
					GUILayout.EndVertical();
					
					GUILayout.EndHorizontal();
				}
				
				if(!_isNew)
				{
					GUILayout.Space(GameData.buttonSmall/6.0f);
					GUILayout.BeginHorizontal();
					switch(GameData.language)
					{
					case Language.DE:
						GUILayout.Label("Du hast keine neuen Nachrichten.", GameData.current.style);
						break;
					default:
						GUILayout.Label("You have no news.", GameData.current.style);
						break;
					}
					GUILayout.EndHorizontal();
				}
				
				// weather !!!
				GUILayout.Space(GameData.buttonSmall/6.0f);
				
				GUILayout.BeginHorizontal();
				switch(GameData.language)
				{
				case Language.DE:
					GUILayout.Label("Das aktuelle Wetter", GameData.current.styleHeadline);
					break;
					
				default:
					GUILayout.Label("The current weather", GameData.current.styleHeadline);
					break;
				}
				GUILayout.EndHorizontal();
				
				GUILayout.BeginHorizontal();

				// The weather description is printed as it is stored in GameData.actualWeather, in
				// every language.
				GUILayout.Label(GameData.actualWeather.weatherDescription, GameData.current.style);
				
				GUILayout.EndHorizontal();
				
				GUILayout.Space(GameData.buttonSmall/2.0f);
				
				GUILayout.BeginHorizontal();
				
				// The flag is set first, so the summary disappears on the next OnGUI pass and the
				// dicing branch takes over. dailyGiveAway is cleared right after the coroutine
				// starts, so only one giveaway runs, and the coroutine later does the screen
				// hand-off and disables this component itself.
				if (GUILayout.Button(GetComponent<StartMenue>().buttonDaumenHoch, GameData.current.style, GUILayout.Height(2.0f*GameData.buttonSmall)))
				{
					GameData.firstInformationsShown = true;

					if(GameData.dailyGiveAway)
					{	
						StartCoroutine(generateGiveAway(0));
						GameData.dailyGiveAway = false;
					}
					else
					{
						if(toCityScreenAfter)
						{
							GetComponent<GUI_RoomScreen>().markerBot.gameObject.SetActive(false);
							GetComponent<GUI_CityScreen>().enabled = true;
						}
						else
						{
							GetComponent<GUI_ApartmentScreen>().enabled = true;
						}
						
						// Disabling this component runs OnDisable here as well, just as at the end
						// of the giveaway coroutine.
						GetComponent<GUI_Start>().enabled = false;
					}
					 

				}				
				   
				GUILayout.EndHorizontal();
				
				GUILayout.Space(GameData.buttonSmall/4.0f);
				GUILayout.EndScrollView();
				GUILayout.EndArea();
			}
			else
			{
				// dicing for MP and Plants !!!
				if(GetComponent<GUI_PlantChoice_Selling>().isDicing && !GetComponent<GUI_PlantChoice_Selling>().enabled)
				{
					// The image is a square of two buttonSmall centred on the screen: with
					// buttonSmall 100 at 1920×1080 it is x 860, y 440, width and height 200.
					GUI.depth = 0;
					GUI.Label(new Rect(Screen.width/2 - GameData.buttonSmall, Screen.height/2 - GameData.buttonSmall,GameData.buttonSmall*2.0f, GameData.buttonSmall*2.0f), GetComponent<GUI_PlantChoice_Selling>().randomGameObjectImage, GameData.current.style);
				}
			}
		}
	}
}
