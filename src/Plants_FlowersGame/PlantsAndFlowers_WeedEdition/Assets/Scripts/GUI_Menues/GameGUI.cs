/*
 * Draws and runs an in-game menu with the Unity immediate-mode GUI. It starts with three stacked
 * buttons that open a scrollable settings window, a scrolling about/credits window or an exit
 * dialog, plus a colour-picker mode for the camera background. OnGUI draws whichever view the bool
 * flags select and changes those flags and the values in GameData.current. Update handles touch
 * scrolling, the about window's auto-scroll and colour sampling by mouse. The Cancel button and
 * the back button go back one step at a time. At the last step this component disables itself and
 * re-enables the room, apartment or city screen on the same GameObject.
 */
using UnityEngine;

public class GameGUI : MonoBehaviour 
{
	/// <summary>
	/// Textures and skins set in the Inspector. mySkin is used for the menus and the colour picker,
	/// and myBackButtonSkin for the side buttons and the back button.
	/// </summary>
	[Header("Required - GFX")]
	public GUISkin mySkin;
	public GUISkin myBackButtonSkin;
	public Texture2D buttonSettings;
	public Texture2D buttonAbout;
	public Texture2D buttonExit ;
	public Texture2D backButtonIconTextureOff;
	/// <summary>
	/// Drawn at its native pixel size in colour mode and sampled by GetPixel in Update, so its
	/// width and height set both the on-screen area and the pixel lookup.
	/// </summary>
	public Texture2D colorPicker;
	/// <summary>
	/// x is the picker's distance in pixels from the right screen edge and y its distance from the
	/// top edge. OnGUI and the hit test in Update both use it, so they line up.
	/// </summary>
	public Vector2 colorPickerOffset;
	/// <summary>
	/// Toggle images for the on/off rows. The On texture is drawn when the setting is true, and
	/// clicking it sets the setting to false.
	/// </summary>
	public Texture2D toggleButtonOff;
	public Texture2D toggleButtonOn;
	public Texture2D mailButtonOff;
	public Texture2D facebookButtonOff;
	public Texture2D rankImage;
	public Texture2D buttonDaumenHoch;
	public Texture2D buttonDaumenRunter;

	private Texture2D toggleTex;

	private string nameOfSG;

	[Header("Monitor")]
	public bool windowIsOpen;
	public bool exitMenue;
	public bool settingsMenue;
	public bool aboutMenue;
	/// <summary>
	/// Colour-picker mode. While it is set, OnGUI draws only the picker and the side and back
	/// buttons, and Update turns clicks on the picker into a background colour.
	/// </summary>
	public bool colorChange;
	/// <summary>
	/// Read here only to pick which screen the back step hands control to. If neither flag is set,
	/// the room screen is used.
	/// </summary>
	public bool fromApartmentScreen;	
	public bool fromCityScreen;

	/// <summary>
	/// Scroll offsets for the two windows. OnGUI writes them through GUILayout.BeginScrollView and
	/// Update shifts them by touch drags or auto-scroll. OnDisable does not reset them, so a
	/// reopened window keeps its last offset.
	/// </summary>
	private Vector2 scrollPositionSettingsMenue = Vector2.zero;
	private Vector2 scrollPositionAboutMenue = Vector2.zero;


	/// <summary>
	/// Sets the GameData.isHitCityNPC flag for as long as this menu is enabled. OnDisable clears it
	/// again.
	/// </summary>
	void OnEnable()
	{
		GameData.isHitCityNPC = true;
	}

	
	/// <summary>
	/// Clears the flag and every view flag, so the next time the menu is enabled it starts at the
	/// three-button screen. The from-screen flags are left as they are.
	/// </summary>
	void OnDisable()
	{
		GameData.isHitCityNPC = false;
		exitMenue = false;		
		settingsMenue = false;		
		aboutMenue = false;		
		colorChange = false;		
		windowIsOpen = false;
	}
	
	/// <summary>
	/// Runs before OnGUI each frame. It handles touch scrolling, the about window's auto-scroll,
	/// colour sampling and the Cancel key.
	/// </summary>
	void Update()
	{
		// Only the first touch counts. The exit dialog has no scroll view, so drags are ignored
		// while it is open.
		if(Input.touchCount > 0 &&  !exitMenue && windowIsOpen)
		{
			Touch touch = Input.touches[0];
			
			// The drag's vertical delta in pixels is scaled by the user's scroll-speed setting. A
			// 12-pixel drag at speed 5 moves the view 60 units.
			if(touch.phase == TouchPhase.Moved)
			{
				if(settingsMenue)
				{
					scrollPositionSettingsMenue.y += touch.deltaPosition.y * GameData.current.scrollSpeedSrollviews;			
				}
				if(aboutMenue)
				{
					scrollPositionAboutMenue.y += touch.deltaPosition.y * GameData.current.scrollSpeedSrollviews;	
				}
			}
		}else{
			// Runs whenever the touch branch above is not taken, for example when no finger is
			// down. So the credits scroll down by 30 units per second, about one unit per frame at
			// 30 fps, and pause while a finger is on the screen with a window open.
			if(aboutMenue)
			{
				scrollPositionAboutMenue.y += Time.deltaTime * 30f;	
			}
		}


		// Reacts only in colour mode and only if a picker texture is assigned. Input.mousePosition
		// has its origin at the bottom-left of the screen, while OnGUI draws from the top-left, so
		// the tests below convert between the two.
		if(Input.GetMouseButtonDown(0) && colorPicker && colorChange)
		{
			// Hit test against the rectangle OnGUI draws. Horizontally it runs from Screen.width
			// minus the texture width minus offset.x up to Screen.width minus offset.x minus
			// paddingSettingsWindow, so a strip of padding width at the right edge is not sampled.
			// Vertically it runs from Screen.height minus (height plus offset.y) up to
			// Screen.height minus offset.y.
			if(Input.mousePosition.x > Screen.width - colorPicker.width - colorPickerOffset.x)
			{
				if(Input.mousePosition.x < Screen.width - GameData.paddingSettingsWindow - colorPickerOffset.x)
				{
					if(Input.mousePosition.y > Screen.height - (colorPicker.height + colorPickerOffset.y))
					{
						if(Input.mousePosition.y < Screen.height - colorPickerOffset.y)
						{
							// Maps the screen point to texture pixels, and both use a bottom-left
							// origin. Example: screen 1000x600, picker 200x200, offset (10,20).
							// Mouse (900,500) gives x = 200 - (1000 - 900 - 10) = 110 and y = 200
							// - (600 - (500 + 20)) = 120. The left edge, x 790, maps to pixel 0.
							Color32 tmp = colorPicker.GetPixel(Mathf.RoundToInt((colorPicker.width) - ((Screen.width) - Input.mousePosition.x - colorPickerOffset.x)), Mathf.RoundToInt((colorPicker.height) - (Screen.height - (Input.mousePosition.y+ colorPickerOffset.y))));
							// Colour mode stays on after a pick, so more clicks can refine the
							// colour. Only Cancel or the back button leave it.
							setBackgroundColor(tmp);
						}
					}
				}
			}
		}
		
		// The Escape/back key goes back one level per press, in order: leave colour mode, close
		// whichever window is open, and otherwise leave the menu. The back button in OnGUI repeats
		// the same steps.
		if(Input.GetButtonDown ("Cancel"))
		{
			GetComponent <Script_AudioEffectManager> ().PlayAnAudioEffect (3);
			
			// Colour mode is checked first because it hides the windows without clearing them.
			// After leaving it, the settings window it was opened from shows again.
			if(colorChange)
			{
				colorChange = false;
			}else if(exitMenue)
			{
				exitMenue = false;
				windowIsOpen = false;
			}else if(settingsMenue)
			{
				settingsMenue = false;
				windowIsOpen = false;
			}else if(aboutMenue)
			{
				aboutMenue = false;
				windowIsOpen = false;
			}else if(!fromApartmentScreen && !fromCityScreen)
			{
				// Neither from-flag is set, so control returns to the room screen and its
				// markerBot object is reactivated before the hand-over. Disabling this component
				// runs OnDisable, which clears the view flags.
				GetComponent<GUI_RoomScreen>().markerBot.gameObject.SetActive(true);
				this.enabled = false;
				GetComponent<GUI_RoomScreen>().enabled = true;
			}else if(fromApartmentScreen)
			{
				this.enabled = false;
				GetComponent<GUI_ApartmentScreen>().enabled = true;
			}else if(fromCityScreen)
			{
				this.enabled = false;
				GetComponent<GUI_CityScreen>().enabled = true;
			}
		}
	}

	/// <summary>
	/// Applies the colour live to the Skybox material on the camera tagged MainCamera and stores
	/// its four bytes in GameData.current.backgroundColor. That array needs at least four elements,
	/// in r, g, b, a order.
	/// </summary>
	public void setBackgroundColor(Color32 color)
	{
		// Uses the first object tagged MainCamera. That object must have a Skybox component, or
		// the call fails.
		GameObject.FindGameObjectWithTag("MainCamera").GetComponent<Skybox>().material.color = color;						
		GameData.current.backgroundColor[0] = color.r;
		GameData.current.backgroundColor[1] = color.g;
		GameData.current.backgroundColor[2] = color.b;
		GameData.current.backgroundColor[3] = color.a;
	}
	
	/// <summary>
	/// Unity can call OnGUI several times per frame, and every slider and toggle below writes
	/// straight into GameData, so changes take effect at once with no apply step.
	/// </summary>
	void OnGUI()
	{
		//Required - GFX
		GUI.skin = mySkin;

		// In colour mode none of the menus are drawn. Only the picker texture is placed at the top
		// right, where Update tests clicks, and the side and back buttons are drawn after it.
		if(!colorChange)
		{
			// Home view: three square buttons, 3 x buttonSmall on a side, centred and stacked with
			// paddingSettingsWindow between them.
			if(!windowIsOpen)
			{
				// Example: buttonSmall 100 and padding 20 give 300-pixel buttons at y = 70, 390
				// and 710.
				float width = GameData.buttonSmall * 3f;
				float height = GameData.buttonSmall * 3f;
				float xPos = Screen.width/2 - width / 2f; 
				float yPos = GameData.buttonSmall/2f + GameData.paddingSettingsWindow;

				if (GUI.Button (new Rect (xPos, yPos, width, height), buttonSettings))
				{
					GetComponent <Script_AudioEffectManager> ().PlayAnAudioEffect (0);

					// These buttons are only drawn while no window is open, so the toggles here
					// open the window, and the follow-up clears the other two views.
					windowIsOpen = !windowIsOpen;
					settingsMenue = !settingsMenue;

					if(settingsMenue)
					{
						exitMenue = false;
						aboutMenue = false;
					}
				}	

				if (GUI.Button (new Rect (xPos, yPos + (height + GameData.paddingSettingsWindow), width, height), buttonAbout)) 
				{
					GetComponent <Script_AudioEffectManager> ().PlayAnAudioEffect (0);

					windowIsOpen = !windowIsOpen;
					aboutMenue = !aboutMenue;
					
					if(aboutMenue)
					{
						settingsMenue = false;
						exitMenue = false;
					}
				}

				if (GUI.Button (new Rect (xPos, yPos + (2f * (height + GameData.paddingSettingsWindow)), width, height), buttonExit)) 
				{
					GetComponent <Script_AudioEffectManager> ().PlayAnAudioEffect (0);

					windowIsOpen = !windowIsOpen;
					exitMenue = !exitMenue;
					
					if(exitMenue)
					{
						settingsMenue = false;
						aboutMenue = false;
					}
				}	
			}else{
				// Window view. Which window is drawn depends on the flag set by the home buttons.
				if(settingsMenue)
				{
					// The box leaves padding at the left, top and right, and leaves room for the
					// back button row at the bottom. Example: 1920x1080, buttonSmall 100, padding
					// 20 gives a 1860x920 box.
					float width = Screen.width - 3f * GameData.paddingSettingsWindow;
					float height = Screen.height - GameData.buttonSmall - 3f * GameData.paddingSettingsWindow;

					GUI.Box (new Rect (GameData.paddingSettingsWindow, GameData.paddingSettingsWindow, width , height ), string.Empty);
					
					// The layout area is inset by another padding on each side, which gives
					// 1820x880 in the example above. The scroll view is given the same size, so
					// content taller than that scrolls.
					GUILayout.BeginArea (new Rect (2f *GameData.paddingSettingsWindow, 2 * GameData.paddingSettingsWindow, width - 2f * GameData.paddingSettingsWindow, height - 2f *GameData.paddingSettingsWindow));
					// Assigning the result back keeps scrolls made with the mouse by the GUI, and
					// touch scrolls come in from Update.
					scrollPositionSettingsMenue = GUILayout.BeginScrollView(scrollPositionSettingsMenue, new GUILayoutOption[]{GUILayout.Width(width - 2f * GameData.paddingSettingsWindow), GUILayout.Height(height - 2f * GameData.paddingSettingsWindow)});

					GUILayout.BeginHorizontal ();
					// Only EN and DE have strings. Any other language value skips the label, and
					// the same holds for every language switch in this method.
					switch (GameData.language)
					{
					case Language.EN:
						GUILayout.Label ("Global Settings", GameData.current.styleHeadline);
						break;
					case Language.DE:
						GUILayout.Label ("Globale Einstellungen", GameData.current.styleHeadline);
						break;
					}
					GUILayout.EndHorizontal ();
					
					GUILayout.Space (Screen.height/12);
					
					GUILayout.BeginHorizontal ();
					
					// The flag button shows the picture at the current language's enum index in
					// StartMenue.languagePictures and only toggles StartMenue.languageMenu. The
					// language is chosen with the buttons after it.
					GUILayout.BeginVertical (new GUILayoutOption[] {GUILayout.Width (GameData.buttonSmall)});
					if (GUILayout.Button (GetComponent<StartMenue>().languagePictures[((int)GameData.language)], new GUILayoutOption[] {GUILayout.Width (GameData.buttonSmall), GUILayout.Height (GameData.buttonSmall) })) 
					{
						GetComponent<StartMenue>().languageMenu = !GetComponent<StartMenue>().languageMenu;
					} 
					
					GUILayout.EndVertical ();
					
					// One button per Language value from 0 up to the inclusive bound returned by
					// Max(), so languagePictures and this loop both depend on the enum values
					// being consecutive from 0.
					for (int i = 0; i <= GameData.language.Max(); i++) 
					{
						Language currentValue = (Language)i;
						
						// The two branches differ only in style: the current language is drawn
						// with styleGreenCenter and the others with the normal style.
						if (i == (int)(GameData.language)) 
						{
							GUILayout.BeginVertical (new GUILayoutOption[] {GUILayout.Width (GameData.buttonSmall)});
							
							if (GUILayout.Button (currentValue.ToString (), GameData.current.styleGreenCenter, new GUILayoutOption[] {GUILayout.Width (GameData.buttonSmall), GUILayout.Height (GameData.buttonSmall) })) 
							{
								// Saves the choice under the PlayerPrefs key Language as its int
								// value, switches the language at once and queues a confirmation
								// message in the new language.
								PlayerPrefs.SetInt ("Language", i);
								GameData.language = currentValue;
								
								switch (GameData.language)
								{
								default:
									// Any language other than DE gets the English text.
									GameData.messageText = "Language - " + GameData.language.ToString ();
									break;
								case Language.DE:
									GameData.messageText = "Sprache - " + GameData.language.ToString ();	
									break;
								}
								GameData.current.isMessage = true ;
								GetComponent<StartMenue>().languageMenu = false;
							} 
							
							GUILayout.EndVertical ();  
						} else 
						{
							GUILayout.BeginVertical (new GUILayoutOption[] {GUILayout.Width (GameData.buttonSmall)});
							
							if (GUILayout.Button (currentValue.ToString (), GameData.current.style, new GUILayoutOption[] {GUILayout.Width (GameData.buttonSmall), GUILayout.Height (GameData.buttonSmall) })) 
							{
								PlayerPrefs.SetInt ("Language", i);
								GameData.language = currentValue;
								
								switch (GameData.language)
								{
								default:
									GameData.messageText = "Language - " + GameData.language.ToString ();
									break;
								case Language.DE:
									GameData.messageText = "Sprache - " + GameData.language.ToString ();	
									break;
								}
								GameData.current.isMessage = true ;
								GetComponent<StartMenue>().languageMenu = false;
							} 
							
							GUILayout.EndVertical ();  
						}
					}
					GUILayout.EndHorizontal ();
					
					GUILayout.Space (GameData.buttonSmall/4f);
					
					GUILayout.BeginHorizontal ();
					GUILayout.BeginVertical (new GUILayoutOption[] {GUILayout.Width (GameData.buttonSmall)});
					
					// The toggle shows the current state, and clicking it flips that state. The
					// slider after it is only drawn while messages are on.
					if (GameData.displayMessages) 
					{            
						if (GUILayout.Button (toggleButtonOn, new GUILayoutOption[] {GUILayout.Width (GameData.buttonSmall), GUILayout.Height (GameData.buttonSmall) })) 
						{
							GameData.displayMessages = false;
						} 
					}else 
					{
						if (GUILayout.Button (toggleButtonOff, new GUILayoutOption[] {GUILayout.Width (GameData.buttonSmall), GUILayout.Height (GameData.buttonSmall) })) 
						{
							GameData.displayMessages = true;
						} 
					}

					GUILayout.EndVertical ();
					
					switch (GameData.language)
					{
					case Language.EN:
						GUILayout.Label ("Messages", new GUILayoutOption[] {GUILayout.Width (width / 6)});
						break;
					case Language.DE:
						GUILayout.Label ("Nachrichten", new GUILayoutOption[] {GUILayout.Width (width / 6)});	
						break;
					}
					
					if (GameData.displayMessages) 
					{            
						GUILayout.Label (GameData.current.messagTime.ToString ("0") + "sec", new GUILayoutOption[] {GUILayout.Width (width / 6)});
						// For a GUI scrollbar the value runs from the left value to the right
						// value minus the thumb size, so 1 to 11 with size 1 gives 1 to 10
						// seconds. It is floored and stored as a byte.
						GameData.current.messagTime = (byte)(Mathf.FloorToInt (GUILayout.HorizontalScrollbar (GameData.current.messagTime, 1f, 1f, 11f, new GUILayoutOption[] {GUILayout.Width (width/ 2), GUILayout.Height (GameData.buttonSmall/4f) })));
					}					

					GUILayout.EndHorizontal ();
					GUILayout.Space (GameData.buttonSmall/4f);

					GUILayout.BeginHorizontal ();
							
					GUILayout.BeginVertical (new GUILayoutOption[] {GUILayout.Width (GameData.buttonSmall * 3f)});
					switch (GameData.language)
					{
					case Language.EN:
						GUILayout.Label ("Movement");
						break;
					case Language.DE:
						GUILayout.Label ("Bewegung");	
						break;
					}
					GUILayout.EndVertical ();		

					GUILayout.BeginVertical (new GUILayoutOption[] {GUILayout.Width (GameData.buttonSmall * 2f)});					
					GUILayout.Label (GameData.current.touchSpeedObjecMovement.ToString ("0"));					
					GUILayout.EndVertical ();
							
					GUILayout.BeginVertical ();										
					// The same thumb-size rule applies to all sliders below. Movement speed covers
					// 1 to 99, and the label rounds it for display.
					GameData.current.touchSpeedObjecMovement = GUILayout.HorizontalScrollbar (GameData.current.touchSpeedObjecMovement, 1f, 1f, 100f, new GUILayoutOption[] {GUILayout.Width (width/ 2), GUILayout.Height (GameData.buttonSmall/4f) });					
					GUILayout.EndVertical ();

					GUILayout.EndHorizontal ();
					GUILayout.Space (GameData.buttonSmall/4f);

					GUILayout.BeginHorizontal ();
							
					GUILayout.BeginVertical (new GUILayoutOption[] {GUILayout.Width (GameData.buttonSmall * 3f)});
					switch (GameData.language)
					{
					case Language.EN:
						GUILayout.Label ("Rotation");
						break;
					case Language.DE:
						GUILayout.Label ("Drehung");	
						break;
					}
					GUILayout.EndVertical ();		
					
					GUILayout.BeginVertical (new GUILayoutOption[] {GUILayout.Width (GameData.buttonSmall * 2f)});					
					GUILayout.Label (GameData.current.touchSpeedObjectRotation.ToString ("0"));					
					GUILayout.EndVertical ();
							
					GUILayout.BeginVertical ();										
					// Rotation speed uses a thumb of 0.1, so it covers 1 to 9.9.
					GameData.current.touchSpeedObjectRotation = GUILayout.HorizontalScrollbar (GameData.current.touchSpeedObjectRotation, 0.1f, 1f, 10f, new GUILayoutOption[] {GUILayout.Width (width/ 2), GUILayout.Height (GameData.buttonSmall/4f) });					
					GUILayout.EndVertical ();					

					GUILayout.EndHorizontal ();
					GUILayout.Space (GameData.buttonSmall/4f);
					
					GUILayout.BeginHorizontal ();
					
					switch (GameData.language)
					{
					case Language.EN:
						GUILayout.Label ("Camera Settings", GameData.current.styleHeadline);
						break;
					case Language.DE:
						GUILayout.Label ("Kamera Einstellungen", GameData.current.styleHeadline);		
						break;
					}
					GUILayout.EndHorizontal ();

					GUILayout.Space (Screen.height/12);
					
					GUILayout.BeginHorizontal ();								
					GUILayout.BeginVertical (new GUILayoutOption[] {GUILayout.Width (GameData.buttonSmall)});					
					if (GameData.current.getSmoothCamera) 
					{
						if (GUILayout.Button (toggleButtonOn, new GUILayoutOption[] {GUILayout.Width (GameData.buttonSmall), GUILayout.Height (GameData.buttonSmall) })) 
						{
							GameData.current.getSmoothCamera = false;
						}						
					}else
					{
						if (GUILayout.Button (toggleButtonOff, new GUILayoutOption[] {GUILayout.Width (GameData.buttonSmall), GUILayout.Height (GameData.buttonSmall) })) 
						{
							GameData.current.getSmoothCamera = true;
						}
					}
					GUILayout.EndVertical ();	
					
					GUILayout.BeginVertical (new GUILayoutOption[] {GUILayout.Width (width / 6)});
					switch (GameData.language)
					{
					case Language.EN:
						GUILayout.Label ("Smooth Camera");
						break;
					case Language.DE:
						GUILayout.Label ("Weiche Kamera");	
						break;
					}
					GUILayout.EndVertical ();

					if (GameData.current.getSmoothCamera) 
					{    
						GUILayout.BeginVertical (new GUILayoutOption[] {GUILayout.Width (width/ 8)});
						GUILayout.Label (GameData.current.smoothfade.ToString ("0"));										
						GUILayout.EndVertical ();

						GUILayout.BeginVertical (new GUILayoutOption[] {GUILayout.Width (width/ 2)});						
						// Only shown while smooth camera is on. It covers 1 to 10.
						GameData.current.smoothfade = GUILayout.HorizontalScrollbar (GameData.current.smoothfade, 1f, 1f, 11f, new GUILayoutOption[] {GUILayout.Width (width/ 2)});						
						GUILayout.EndVertical ();						
					}
					GUILayout.EndHorizontal ();
					
					GUILayout.Space (Screen.height/12);
					
					GUILayout.BeginHorizontal ();	

					GUILayout.BeginVertical (new GUILayoutOption[] {GUILayout.Width (width/ 12)});										
					GUILayout.Label ("Max-X:");									
					GUILayout.EndVertical ();

					GUILayout.BeginVertical (new GUILayoutOption[] {GUILayout.Width (width/ 20)});					
					GUILayout.Label (GameData.current.maxCameraX.ToString ("0"));									
					GUILayout.EndVertical ();

					GUILayout.BeginVertical (new GUILayoutOption[] {GUILayout.Width (width/ 8)});					
					// Each camera limit covers 1 to 12.
					GameData.current.maxCameraX = GUILayout.HorizontalScrollbar (GameData.current.maxCameraX, 1f, 1f, 13f, new GUILayoutOption[] {GUILayout.Width (width/ 8)});									
					GUILayout.EndVertical ();

					GUILayout.Space (width/20);

					GUILayout.BeginVertical (new GUILayoutOption[] {GUILayout.Width (width/ 12)});										
					GUILayout.Label ("Max-Y:");									
					GUILayout.EndVertical ();
					
					GUILayout.BeginVertical (new GUILayoutOption[] {GUILayout.Width (width/ 20)});					
					GUILayout.Label (GameData.current.maxCameraY.ToString ("0"));									
					GUILayout.EndVertical ();
					
					GUILayout.BeginVertical (new GUILayoutOption[] {GUILayout.Width (width/ 8)});					
					GameData.current.maxCameraY = GUILayout.HorizontalScrollbar (GameData.current.maxCameraY, 1f, 1f, 13f, new GUILayoutOption[] {GUILayout.Width (width/ 8)});									
					GUILayout.EndVertical ();

					GUILayout.Space (width/20);
					
					GUILayout.BeginVertical (new GUILayoutOption[] {GUILayout.Width (width/ 12)});										
					GUILayout.Label ("Max-Z:");									
					GUILayout.EndVertical ();
					
					GUILayout.BeginVertical (new GUILayoutOption[] {GUILayout.Width (width/ 20)});					
					GUILayout.Label (GameData.current.maxCameraZ.ToString ("0"));									
					GUILayout.EndVertical ();
					
					GUILayout.BeginVertical (new GUILayoutOption[] {GUILayout.Width (width/ 8)});					
					GameData.current.maxCameraZ = GUILayout.HorizontalScrollbar (GameData.current.maxCameraZ, 1f, 1f, 13f, new GUILayoutOption[] {GUILayout.Width (width/ 8)});									
					GUILayout.EndVertical ();

					GUILayout.EndHorizontal ();
					
					GUILayout.Space (Screen.height/12);
					
					GUILayout.BeginHorizontal ();	

					GUILayout.BeginVertical (new GUILayoutOption[] {GUILayout.Width (width/ 4)});										
					switch (GameData.language)
					{
					case Language.EN:
						GUILayout.Label ("Touch Speed:");
						break;
					case Language.DE:
						GUILayout.Label ("Berührungsgeschwindigkeit:");	
						break;
					}
					GUILayout.EndVertical ();
					
					GUILayout.BeginVertical (new GUILayoutOption[] {GUILayout.Width (width/ 8)});					
					GUILayout.Label (GameData.current.touchSpeedCamera.ToString ("0"));									
					GUILayout.EndVertical ();
					
					GUILayout.BeginVertical (new GUILayoutOption[] {GUILayout.Width (width/ 2)});					
					// The left value is 50, so camera touch speed covers 50 to 199.
					GameData.current.touchSpeedCamera = GUILayout.HorizontalScrollbar (GameData.current.touchSpeedCamera, 1f, 50f, 200f, new GUILayoutOption[] {GUILayout.Width (width/ 2)});									
					GUILayout.EndVertical ();					
					
					GUILayout.EndHorizontal ();
					
					GUILayout.Space (Screen.height/12);
					
					GUILayout.BeginHorizontal ();
					switch (GameData.language)
					{
					case Language.EN:
						GUILayout.Label ("Display Settings", GameData.current.styleHeadline);
						break;
					case Language.DE:
						GUILayout.Label ("Anzeige Einstellungen", GameData.current.styleHeadline);		
						break;
					}
					GUILayout.EndHorizontal ();

					GUILayout.Space (Screen.height/12);
					
					GUILayout.BeginHorizontal ();

					GUILayout.BeginVertical (new GUILayoutOption[] {GUILayout.Width (width/ 4)});
					switch (GameData.language)
					{
					case Language.EN:
						GUILayout.Label ("Scroll Speed: ");										
						break;
					case Language.DE:
						GUILayout.Label ("Scroll Geschwindigkeit: ");		
						break;
					}									
					GUILayout.EndVertical ();
					
					GUILayout.BeginVertical (new GUILayoutOption[] {GUILayout.Width (width/ 8)});					
					GUILayout.Label (GameData.current.scrollSpeedSrollviews.ToString ("0"));									
					GUILayout.EndVertical ();
					
					GUILayout.BeginVertical (new GUILayoutOption[] {GUILayout.Width (width/ 2)});					
					// This value also scales the touch scrolling in Update, between 1x and 49x.
					GameData.current.scrollSpeedSrollviews = GUILayout.HorizontalScrollbar (GameData.current.scrollSpeedSrollviews, 1f, 1f, 50f, new GUILayoutOption[] {GUILayout.Width (width/ 2)});									
					GUILayout.EndVertical ();					
					
					GUILayout.EndHorizontal ();
					
					GUILayout.Space (Screen.height/12);
					
					GUILayout.BeginHorizontal ();

					GUILayout.BeginVertical (new GUILayoutOption[] {GUILayout.Width (width/ 4)});																						
					GUILayout.Label ("Background Color: ");		
					GUILayout.EndVertical ();
					
					GUILayout.BeginVertical ();
					// Enters colour mode. From the next OnGUI pass only the picker is drawn, and
					// the settings window returns when colour mode is left.
					if (GUILayout.Button (colorPicker, new GUILayoutOption[] {GUILayout.Width (GameData.buttonSmall), GUILayout.Height (GameData.buttonSmall) })) 
					{
						colorChange = true;
					} 
					GUILayout.EndVertical ();
						
					GUILayout.EndHorizontal ();

					GUILayout.Space (Screen.height/12);
					
					GUILayout.BeginHorizontal ();
					switch (GameData.language)
					{
					case Language.EN:
						GUILayout.Label ("Audio Settings", GameData.current.styleHeadline);
						break;
					case Language.DE:
						GUILayout.Label ("Audio Einstellungen", GameData.current.styleHeadline);		
						break;
					}
					GUILayout.EndHorizontal ();

					GUILayout.Space (Screen.height/12);					
					
					GUILayout.BeginHorizontal ();								
					GUILayout.BeginVertical (new GUILayoutOption[] {GUILayout.Width (GameData.buttonSmall)});					
					if (GameData.current.audioMusic) 
					{
						if (GUILayout.Button (toggleButtonOn, new GUILayoutOption[] {GUILayout.Width (GameData.buttonSmall), GUILayout.Height (GameData.buttonSmall) })) 
						{
							GameData.current.audioMusic = false;
						}						
					}else
					{
						if (GUILayout.Button (toggleButtonOff, new GUILayoutOption[] {GUILayout.Width (GameData.buttonSmall), GUILayout.Height (GameData.buttonSmall) })) 
						{
							GameData.current.audioMusic = true;
						}
					}
					GUILayout.EndVertical ();	
					
					GUILayout.BeginVertical (new GUILayoutOption[] {GUILayout.Width (width / 4)});
					switch (GameData.language)
					{
					case Language.EN:
						GUILayout.Label ("Music");
						break;
					case Language.DE:
						GUILayout.Label ("Musik");	
						break;
					}
					GUILayout.EndVertical ();

					if (GameData.current.audioMusic) 
					{ 
						// Runs on every OnGUI pass while settings are open and makes the active
						// player's AudioSource match the Music toggle, starting or stopping it.
						// Toggling music therefore plays or stops it at once.
						if(!GameData.activePlayer.GetComponent<AudioSource>().isPlaying)
						{
							GameData.activePlayer.GetComponent<AudioSource>().Play();
						}
						GUILayout.BeginVertical (new GUILayoutOption[] {GUILayout.Width (width/ 8)});						
						GUILayout.Label (GameData.current.audioMusicLoudness.ToString ("0"));										
						GUILayout.EndVertical ();
						
						GUILayout.BeginVertical (new GUILayoutOption[] {GUILayout.Width (width/ 2)});						
						// Loudness covers 1 to 100.
						GameData.current.audioMusicLoudness = GUILayout.HorizontalScrollbar (GameData.current.audioMusicLoudness, 1f, 1f, 101f, new GUILayoutOption[] {GUILayout.Width (width/ 2)});						
						// Converts loudness to AudioSource volume by dividing by 100, so 1 gives
						// 0.01 and 100 gives full volume.
						GameData.activePlayer.GetComponent<AudioSource>().volume = (float)GameData.current.audioMusicLoudness/100f;						
						GUILayout.EndVertical ();						
					}else
					{
						if(GameData.activePlayer.GetComponent<AudioSource>().isPlaying)
						{
							GameData.activePlayer.GetComponent<AudioSource>().Stop();
						}
					}
					GUILayout.EndHorizontal ();

					GUILayout.BeginHorizontal ();								
					GUILayout.BeginVertical (new GUILayoutOption[] {GUILayout.Width (GameData.buttonSmall)});					
					if (GameData.current.audioEffects) 
					{
						if (GUILayout.Button (toggleButtonOn, new GUILayoutOption[] {GUILayout.Width (GameData.buttonSmall), GUILayout.Height (GameData.buttonSmall) })) 
						{
							GameData.current.audioEffects = false;
						}						
					}else
					{
						if (GUILayout.Button (toggleButtonOff, new GUILayoutOption[] {GUILayout.Width (GameData.buttonSmall), GUILayout.Height (GameData.buttonSmall) })) 
						{
							GameData.current.audioEffects = true;
						}
					}
					GUILayout.EndVertical ();	
					
					GUILayout.BeginVertical (new GUILayoutOption[] {GUILayout.Width (width / 4)});
					switch (GameData.language)
					{
					case Language.EN:
						GUILayout.Label ("Effects");
						break;
					case Language.DE:
						GUILayout.Label ("Effekte");	
						break;
					}
					GUILayout.EndVertical ();

					if (GameData.current.audioEffects) 
					{    
						GUILayout.BeginVertical (new GUILayoutOption[] {GUILayout.Width (width/ 8)});
						GUILayout.Label (GameData.current.audioEffectLoudness.ToString ("0"));										
						GUILayout.EndVertical ();						
						
						GUILayout.BeginVertical (new GUILayoutOption[] {GUILayout.Width (width/ 2)});						
						GameData.current.audioEffectLoudness = GUILayout.HorizontalScrollbar (GameData.current.audioEffectLoudness, 1f, 1f, 101f, new GUILayoutOption[] {GUILayout.Width (width/ 2)});						
						// The effects volume goes to this object's own AudioSource at loudness /
						// 2000, so the maximum of 100 gives 0.05. When effects are switched off
						// this line is skipped and the volume is left as it was.
						GetComponent<AudioSource>().volume = GameData.current.audioEffectLoudness/2000f;						
						GUILayout.EndVertical ();						
					}
					GUILayout.EndHorizontal ();
					
					GUILayout.BeginHorizontal ();								
					GUILayout.BeginVertical (new GUILayoutOption[] {GUILayout.Width (GameData.buttonSmall)});					
					if (GameData.current.vibrationOnOff) 
					{
						if (GUILayout.Button (toggleButtonOn, new GUILayoutOption[] {GUILayout.Width (GameData.buttonSmall), GUILayout.Height (GameData.buttonSmall) })) 
						{
							GameData.current.vibrationOnOff = false;
						}						
					}else
					{
						if (GUILayout.Button (toggleButtonOff, new GUILayoutOption[] {GUILayout.Width (GameData.buttonSmall), GUILayout.Height (GameData.buttonSmall) })) 
						{
							GameData.current.vibrationOnOff = true;
						}
					}
					GUILayout.EndVertical ();	
					
					GUILayout.BeginVertical (new GUILayoutOption[] {GUILayout.Width (width / 4)});
					switch (GameData.language)
					{
					case Language.EN:
						GUILayout.Label ("Vibration");
						break;
					case Language.DE:
						GUILayout.Label ("Vibration");	
						break;
					}
					GUILayout.EndVertical ();
					
					GUILayout.EndHorizontal ();
					
					GUILayout.Space (Screen.height/12);
												
					GUILayout.EndScrollView ();
					GUILayout.EndArea ();					
				}

				if(aboutMenue)
				{		
					// The about box is 2 x padding narrower than the screen, while the settings
					// box is 3 x padding narrower.
					GUI.Box (new Rect (GameData.paddingSettingsWindow, GameData.paddingSettingsWindow, Screen.width - 2f * GameData.paddingSettingsWindow, Screen.height- GameData.buttonSmall - 3f * GameData.paddingSettingsWindow), string.Empty);
					
					GUILayout.BeginArea (new Rect (2f *GameData.paddingSettingsWindow, 2f * GameData.paddingSettingsWindow, Screen.width - 2f *GameData.paddingSettingsWindow, Screen.height - GameData.buttonSmall - 4f *GameData.paddingSettingsWindow));
					// No size option is passed, so the scroll view fills the area. Update moves
					// its offset for drags and auto-scroll.
					scrollPositionAboutMenue = GUILayout.BeginScrollView(scrollPositionAboutMenue);

					// A quarter-screen gap at the top lets the text start lower in the view before
					// auto-scroll moves it up.
					GUILayout.Space (Screen.height /4);

					GUILayout.BeginHorizontal ();		
					GUILayout.Label ("Plants & Flowers - Weed & Crime " + Application.version, GameData.current.styleHeadline);
					GUILayout.EndHorizontal ();
					
					GUILayout.Space (Screen.height/12);
					
					GUILayout.BeginHorizontal ();
					
					GUILayout.BeginVertical ();
					// Credits are built in per language. Other languages show only the title and
					// the footer.
					switch (GameData.language)
					{
					case Language.EN:
						GUILayout.Label ("The Team", GameData.current.styleHeadline);										
						GUILayout.Space (GameData.buttonSmall);
						GUILayout.Label ("Alex Sample", GameData.current.styleHeadline);
						GUILayout.Label ("Production", GameData.current.style);
						GUILayout.Label ("Lead", GameData.current.style);
						GUILayout.Label ("Idea", GameData.current.style);
						GUILayout.Label ("Architecture", GameData.current.style);
						GUILayout.Label ("Routines", GameData.current.style);
						GUILayout.Label ("UI Design", GameData.current.style);
						GUILayout.Label ("Flat Design", GameData.current.style);
						GUILayout.Label ("Programming", GameData.current.style);
						GUILayout.Label ("Text", GameData.current.style);
						GUILayout.Label ("Marketing", GameData.current.style);
						GUILayout.Label ("Video", GameData.current.style);
						GUILayout.Label ("Game-Testing", GameData.current.style);
						GUILayout.Space (GameData.buttonSmall);

						GUILayout.Label ("Sam Tester", GameData.current.styleHeadline);
						GUILayout.Label ("Idea", GameData.current.style);
						GUILayout.Label ("Game-Testing", GameData.current.style);
						GUILayout.Label ("Video", GameData.current.style);
						GUILayout.Space (GameData.buttonSmall);
						
						GUILayout.Label ("Jamie D.", GameData.current.styleHeadline);
						GUILayout.Label ("3D-Design", GameData.current.style);
						GUILayout.Space (GameData.buttonSmall);
						
						GUILayout.Label ("Chris Placeholder", GameData.current.styleHeadline);
						GUILayout.Label ("Translation EN", GameData.current.style);
						GUILayout.Space (GameData.buttonSmall);

						GUILayout.Label ("Pat R.", GameData.current.styleHeadline);
						GUILayout.Label ("Game-Testing", GameData.current.style);
						GUILayout.Space (GameData.buttonSmall);
						
						GUILayout.Label ("Music", GameData.current.styleHeadline);
						GUILayout.Label ("Unknown Things by Demo Artist (c) 2016 Licensed under a Creative Commons Attribution (3.0) license. http://music.example/files/track/53070", GameData.current.style);
						GUILayout.Space (GameData.buttonSmall);
						
						GUILayout.Label ("Sound Effects", GameData.current.styleHeadline);
						GUILayout.Label ("Jordan Doe, Sample Sound Studio, http://sounds.example", GameData.current.style);
						break;
					case Language.DE:
						GUILayout.Label ("Das Team", GameData.current.styleHeadline);										
						GUILayout.Space (GameData.buttonSmall);
						GUILayout.Label ("Alex Sample", GameData.current.styleHeadline);
						GUILayout.Label ("Produktion", GameData.current.style);
						GUILayout.Label ("Leitung", GameData.current.style);
						GUILayout.Label ("Idee", GameData.current.style);
						GUILayout.Label ("Architektur", GameData.current.style);
						GUILayout.Label ("Routinen", GameData.current.style);
						GUILayout.Label ("UI Design", GameData.current.style);
						GUILayout.Label ("2D Design", GameData.current.style);
						GUILayout.Label ("Programmierung", GameData.current.style);
						GUILayout.Label ("Text", GameData.current.style);
						GUILayout.Label ("Marketing", GameData.current.style);
						GUILayout.Label ("Video", GameData.current.style);
						GUILayout.Label ("Spieletest", GameData.current.style);
						GUILayout.Space (GameData.buttonSmall);
						
						GUILayout.Label ("Sam Tester", GameData.current.styleHeadline);
						GUILayout.Label ("Idee", GameData.current.style);
						GUILayout.Label ("Spieletest", GameData.current.style);
						GUILayout.Label ("Video", GameData.current.style);
						GUILayout.Space (GameData.buttonSmall);
						
						GUILayout.Label ("Jamie D.", GameData.current.styleHeadline);
						GUILayout.Label ("3D-Design", GameData.current.style);
						GUILayout.Space (GameData.buttonSmall);
						
						GUILayout.Label ("Chris Placeholder", GameData.current.styleHeadline);
						GUILayout.Label ("Übersetzung EN", GameData.current.style);
						GUILayout.Space (GameData.buttonSmall);
						
						GUILayout.Label ("Pat R.", GameData.current.styleHeadline);
						GUILayout.Label ("Spieletest", GameData.current.style);
						GUILayout.Space (GameData.buttonSmall);
						
						GUILayout.Label ("Musik", GameData.current.styleHeadline);
						GUILayout.Label ("Unknown Things by Demo Artist (c) 2016 Licensed under a Creative Commons Attribution (3.0) license. http://music.example/files/track/53070", GameData.current.style);
						GUILayout.Space (GameData.buttonSmall);
						
						GUILayout.Label ("Soundeffekte", GameData.current.styleHeadline);
						GUILayout.Label ("Jordan Doe, Sample Sound Studio, http://sounds.example", GameData.current.style);
						break;
					}

					GUILayout.EndVertical ();

					GUILayout.EndHorizontal ();
					
					GUILayout.Space (Screen.height/12);
					
					GUILayout.BeginHorizontal ();
					GUILayout.BeginVertical ();

					string facebookPath = "https://www.facebook.com/examplestudio/";

					// Opens the studio's social page in the system browser.
					if (GUILayout.Button (facebookButtonOff, new GUILayoutOption[] {GUILayout.Width (2 *GameData.buttonSmall), GUILayout.Height (2 *GameData.buttonSmall) })) 
					{
						Application.OpenURL(facebookPath);
					} 

					GUILayout.EndVertical ();

					GUILayout.BeginVertical ();					
					if (GUILayout.Button (mailButtonOff, new GUILayoutOption[] {GUILayout.Width (2 * GameData.buttonSmall), GUILayout.Height (2 *GameData.buttonSmall) })) 
					{
						switch (GameData.language)
						{
						case Language.EN:
							// Opens a mail draft whose subject carries the language tag and
							// Application.version. Any language other than EN or DE opens nothing.
							Application.OpenURL("mailto:support@studio.example?subject=Customer-Support_EN PlantsFLowers-WeedVersion v." + Application.version);
							break;
						case Language.DE:
							Application.OpenURL("mailto:support@studio.example?subject=Kunden-Support_DE PlantsFLowers-WeedVersion v." + Application.version);	
							break;
						}
					} 				
					GUILayout.EndVertical ();		

					GUILayout.BeginVertical ();					
					// Rating is handled by GUIFunctions.OnRateButtonClick, which the side button
					// below also calls.
					if (GUILayout.Button (rankImage, new GUILayoutOption[] {GUILayout.Width (2 * GameData.buttonSmall), GUILayout.Height (2 * GameData.buttonSmall) })) 
					{
						GUIFunctions.OnRateButtonClick();
					} 				
					GUILayout.EndVertical ();	
					
					GUILayout.EndHorizontal ();

					GUILayout.Space (Screen.height/12);

					GUILayout.BeginHorizontal ();
					
					GUILayout.BeginVertical ();
					GUILayout.Label ("(c) 2016 Example Studio");
					GUILayout.EndVertical ();
					
					GUILayout.EndHorizontal ();

					GUILayout.EndScrollView ();

					GUILayout.EndArea ();
				}

				if(exitMenue)
				{
					// The exit dialog is centred, half the screen wide and 4 x buttonSmall tall.
					float width = Screen.width / 2;
					float height = GameData.buttonSmall * 4f;
					float xPos = Screen.width/2 - width / 2f; 
					float yPos = Screen.height/2 - height/2f; 


					Rect position = new Rect (xPos, yPos, width, height);
					GUILayout.BeginArea (position);
					
					GUILayout.BeginHorizontal ();
					switch (GameData.language)
					{
					case Language.EN:
						GUILayout.Label ("You want to exit the game?", GameData.current.styleHeadline);
						break;
					case Language.DE:
						GUILayout.Label ("Willst du das Spiel beenden?", GameData.current.styleHeadline);	
						break;
					}
					GUILayout.EndHorizontal ();
					
					GUILayout.Space (GameData.buttonSmall/2f);
					
					GUILayout.BeginHorizontal ();								
					GUILayout.BeginVertical ();
					
					if (GUILayout.Button (buttonDaumenHoch, new GUILayoutOption[] {GUILayout.Height (GameData.buttonSmall * 2f)})) 
					{
						GetComponent <Script_AudioEffectManager> ().PlayAnAudioEffect (0);
						// Both calls return at once, so the plant reset and the exit routine run
						// side by side, and the exit does not wait for the reset to finish.
						StartCoroutine (PlayerPlantManager.resetAllPlantsOfThePlayer (GameData.current.activePlayerData));
						StartCoroutine (GetComponent<LoadingFunctions>().ExitTheGame ());	
						// Disabling a MonoBehaviour does not stop coroutines it started, so both
						// keep running. This also triggers OnDisable, which clears the flags.
						this.enabled = false;
					} 
					
					GUILayout.EndVertical ();
					GUILayout.BeginVertical ();
					
					if (GUILayout.Button (buttonDaumenRunter, new GUILayoutOption[] {GUILayout.Height (GameData.buttonSmall * 2f)})) 
					{
						GetComponent <Script_AudioEffectManager> ().PlayAnAudioEffect (0);
						// No: closes the dialog and returns to the home buttons.
						exitMenue = false;
						windowIsOpen = false;
					} 
					
					GUILayout.EndVertical ();
					GUILayout.EndHorizontal ();
					GUILayout.EndArea ();
				}
			}
		}else // Color - Change
		{
		 	// Color Picker
			GUI.Label (new Rect (Screen.width - colorPicker.width - colorPickerOffset.x, colorPickerOffset.y, colorPicker.width, colorPicker.height), colorPicker);
		}
		
		
		// The side buttons and the back button use their own skin and are drawn in every view.
		GUI.skin = myBackButtonSkin;
		
		// Rate, mail and social-page buttons run down the left edge, each Screen.width / 6 square.
		// With a width of 1200 they are 200 pixels, starting at padding, padding + 200 and padding
		// + 400. They are hidden while settings or about is open, but stay visible on the home
		// view, the exit dialog and in colour mode.
		if(!settingsMenue && !aboutMenue)
		{
			if (GUI.Button (new Rect (GameData.paddingSettingsWindow, GameData.paddingSettingsWindow, Screen.width / 6, Screen.width/6), rankImage)) 
			{
				GUIFunctions.OnRateButtonClick();
			} 

			if (GUI.Button (new Rect (GameData.paddingSettingsWindow, GameData.paddingSettingsWindow + Screen.width / 6, Screen.width/6, Screen.width/6), mailButtonOff)) 
			{
				switch (GameData.language)
				{
				case Language.EN:
					Application.OpenURL("mailto:support@studio.example?subject=Customer-Support_EN PlantsFLowers-WeedVersion v." + Application.version);
					break;
				case Language.DE:
					Application.OpenURL("mailto:support@studio.example?subject=Kunden-Support_DE PlantsFLowers-WeedVersion v." + Application.version);	
					break;
				}
			} 

			if (GUI.Button (new Rect (GameData.paddingSettingsWindow, GameData.paddingSettingsWindow + 2 *Screen.width / 6, Screen.width/6, Screen.width/6), facebookButtonOff)) 
			{
				string facebookPath = "https://www.facebook.com/examplestudio/";
				Application.OpenURL(facebookPath);
			} 
		}

		//Back - Button		
		if (GUI.Button (new Rect (17f * GameData.buttonSmall - GameData.paddingSettingsWindow, Screen.height - GameData.buttonSmall - GameData.paddingSettingsWindow, GameData.buttonSmall, GameData.buttonSmall), backButtonIconTextureOff)) 
		{	
			// Same back-one-level steps as the Cancel key in Update. The button sits at x = 17 x
			// buttonSmall - padding on the bottom row, so how far right it sits depends on
			// buttonSmall, not on the screen width.
			GetComponent <Script_AudioEffectManager> ().PlayAnAudioEffect (3);
			
			if(colorChange)
			{
				colorChange = false;
			}else if(exitMenue)
			{
				exitMenue = false;
				windowIsOpen = false;
			}else if(settingsMenue)
			{
				settingsMenue = false;
				windowIsOpen = false;
			}else if(aboutMenue)
			{
				aboutMenue = false;
				windowIsOpen = false;
			}else if(!fromApartmentScreen && !fromCityScreen)
			{
				// The same hand-over as in Update: with neither from-flag set, the room screen's
				// marker is shown again before that screen is re-enabled.
				GetComponent<GUI_RoomScreen>().markerBot.gameObject.SetActive(true);
				this.enabled = false;
				GetComponent<GUI_RoomScreen>().enabled = true;
			}else if(fromApartmentScreen)
			{
				this.enabled = false;
				GetComponent<GUI_ApartmentScreen>().enabled = true;
			}else if(fromCityScreen)
			{
				this.enabled = false;
				GetComponent<GUI_CityScreen>().enabled = true;
			}
		}
	}
}
