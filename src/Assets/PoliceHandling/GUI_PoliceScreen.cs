/*
 * Runs the police station screen. It shows the player's active penalty, a button to pay the fine,
 * a yes/no confirmation, a money and harvest-point header and an information panel. When isUpdate
 * is set, an update notice replaces all of these. OnEnable turns punishmentLevel into the fee held
 * in currentValue, and OnGUI reads that fee for its labels and for the deduction. Update and OnGUI
 * pick the active view from the same flags in the same priority: isUpdate, then
 * GameData.informationOn, then makeThePoliceMenue. Leaving enables GUI_CityScreen and disables
 * this component, and OnDisable then clears those flags.
 */
using UnityEngine;

public class GUI_PoliceScreen : MonoBehaviour
{
	//here you have to put your custom skin if you want to use it 
	[Header("Required - GFX")]
	public 	GUISkin 	mySkin;
	public 	GUISkin 	myInfoSkin;
	public	Texture2D	moneyIconTexture;
	public	Texture2D	harvestPointsIconTexture;
	/// <summary>
	/// Fee in MP for the current penalty level. OnEnable sets it, so it reflects the level at the
	/// moment the screen was opened.
	/// </summary>
	private float currentValue;

	[Header("Images")]
	public Texture2D informationButtonOff;
	public Texture2D backButtonIconTextureOff;
	public Texture2D arrowLeftImage;
	public Texture2D arrowRightImage;
	public Texture2D addImage;
	public Texture2D subtractImage;
	public Texture2D buttonDaumenHoch;
	public Texture2D buttonDaumenRunter;

	[Header("current data monitor")]

	private Vector2 scrollPositionPunishmentChoice;
	/// <summary>
	/// True while the pay confirmation dialog is open. While it is true, the penalty text, the pay
	/// button and the headline are hidden.
	/// </summary>
	private bool makeThePoliceMenue;
	/// <summary>
	/// Checked together with makeThePoliceMenue to hide the main view. The code here only ever
	/// resets it to false.
	/// </summary>
	private bool additionalQuestion;

	private Vector2 scrollPositionInformations;

	int theChoice;

	/// <summary>
	/// When true, OnGUI draws only the update notice and skips every other view. The code here only
	/// clears it.
	/// </summary>
	public bool isUpdate;
	private Vector2 scrollPositionUpdateInformations;

	/// <summary>
	/// Entering the screen records the achievement step and passes any object move or turn in
	/// progress to GUI_RoomScreen. It then derives the fee.
	/// </summary>
	void OnEnable () 
	{
		ArchivementManager.SetToInvOrSetStep("EnterPoliceStation");

		if (GameData.isMoveObject)
		{
			GetComponent<GUI_RoomScreen>().SetMoveObjectPosition();
		}

		if (GameData.isTurnObject)
		{
			GetComponent<GUI_RoomScreen>().SetTurnObjectPosition();
		}

		// punishmentLevel is a float, and the cast truncates it. A level of 1.7 becomes case 1 and
		// costs 50. Any integer outside 1 to 3 falls into default and costs 0.
		switch ((int)GameData.current.activePlayerData.punishmentLevel)
		{
			default:
			case 0:
				{
					currentValue = 0f;
					break;
				}
			case 1:
				{
					currentValue = 50f;
					break;
				}
			case 2:
				{
					currentValue = 100f;
					break;
				}
			case 3:
				{
					currentValue = 200f;
					break;
				}
		}
	}

	/// <summary>
	/// Repeats the move/turn calls from OnEnable on leaving. It also resets every view flag,
	/// including the global GameData.informationOn, so the next visit opens on the main view.
	/// </summary>
	void OnDisable () 
	{
		if (GameData.isMoveObject)
		{
			GetComponent<GUI_RoomScreen>().SetMoveObjectPosition();
		}

		if (GameData.isTurnObject)
		{
			GetComponent<GUI_RoomScreen>().SetTurnObjectPosition();
		}
	
		makeThePoliceMenue = false;
		additionalQuestion = false;
		GameData.informationOn = false;
		isUpdate = false;
	}

	/// <summary>
	/// Handles touch drag scrolling and the Cancel button. OnGUI handles all other input.
	/// </summary>
	void Update ()
	{
		// Only the first touch counts. Its vertical drag delta, scaled by scrollSpeedSrollviews,
		// is added to the scroll view of the view in front.
		if (Input.touchCount > 0)
		{
			var touch = Input.touches[0];

			if (touch.phase == TouchPhase.Moved)
			{
				if (isUpdate)
				{
					scrollPositionUpdateInformations.y += touch.deltaPosition.y * GameData.current.scrollSpeedSrollviews;
				}
				else if (!GameData.informationOn)
				{
					scrollPositionPunishmentChoice.y += touch.deltaPosition.y * GameData.current.scrollSpeedSrollviews;
				}
				else
				{
					scrollPositionInformations.y += touch.deltaPosition.y * GameData.current.scrollSpeedSrollviews;
				}

			}
		}

		// Cancel backs out one layer per press: first the update notice, then the information
		// panel, then the screen itself to the city screen. This matches the order in which OnGUI
		// layers the views.
		if(Input.GetButtonDown("Cancel"))
		{
			GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(3);

			if (isUpdate)
			{
				isUpdate = false;
			}
			else if(GameData.informationOn)
			{
				GameData.informationOn = false;
			}
			else
			{
				GetComponent<GUI_CityScreen>().enabled = true;
				GetComponent<GUI_PoliceScreen>().enabled = false;
			}
		}
	}

	/// <summary>
	/// Immediate-mode GUI, rebuilt every frame. Button clicks are handled inside the draw calls, so
	/// the player's data changes during OnGUI itself.
	/// </summary>
	void OnGUI()
	{
		GUI.skin = myInfoSkin;

		// Screen.height is an int, so this is integer division. A height of 1080 gives 135, and
		// 1001 gives 125.
		float		headlinePaddingHeight = Screen.height / 8;
		float		boxWidth;
		float		boxHeight;

		boxWidth = Screen.width * 0.95f;
		boxHeight = Screen.height * 0.55f;

		// Outer branch: the update notice (the else part) or the normal police screen.
		if (!isUpdate)
		{
			if (!GameData.informationOn)
			{
				// Main view: the penalty description and the pay button. It is hidden while the
				// confirmation dialog is open.
				if (!makeThePoliceMenue && !additionalQuestion)
				{
					GUI.Box(new Rect(GameData.paddingSettingsWindow, Screen.height / 8 + 2.0f * GameData.paddingSettingsWindow, (Screen.width - (2.0f * GameData.paddingSettingsWindow)), (Screen.height - (GameData.buttonSmall + (4.0f * GameData.paddingSettingsWindow) + (Screen.height / 8)))), "");
					// The text area starts near the vertical centre. For a height of 1080,
					// boxHeight is 594, so the area's top is 540 - 297 + buttonSmall/2. Its height
					// is 2.5 buttons.
					GUILayout.BeginArea(new Rect(GameData.buttonSmall + GameData.paddingSettingsWindow, Screen.height/2 - boxHeight/2.0f + GameData.buttonSmall/2.0f, boxWidth, GameData.buttonSmall * 2.5f));
					
					scrollPositionPunishmentChoice = GUILayout.BeginScrollView(scrollPositionPunishmentChoice);

					GUILayout.BeginHorizontal();

					// Describes the penalty for levels 1 to 3. German text is shown for DE, and
					// every other language falls into the default branch.
					switch ((int)GameData.current.activePlayerData.punishmentLevel)
					{
						default:
						case 0:
							{
								switch (GameData.language)
								{
									case Language.DE:
									{					
										GUILayout.Label("Du bist nicht auffällig geworden und hast dadurch auch keine aktive Strafe.", GameData.current.styleWhiteLeft);
										break;
									}
									default:
									{
										GUILayout.Label("You have no penalties", GameData.current.styleWhiteLeft);
										break;
									}
								}

								break;
							}
						case 1:
							{
								switch (GameData.language)
								{
									case Language.DE:
									{					
										GUILayout.Label("Geldstrafe 50 MP, sonst kann Plantscreen+Potscreen nicht betreten werden", GameData.current.styleWhiteLeft);
										break;
									}
									default:
									{
										GUILayout.Label("Beschreibung EN - TODO", GameData.current.styleWhiteLeft);
										break;
									}
								}
								
								break;
							}
						case 2:
							{
								switch (GameData.language)
								{
									case Language.DE:
									{					
										GUILayout.Label("Geldstrafe 100 MP, sonst kann InventoryScreen+DeviceScreen nicht betreten werden", GameData.current.styleWhiteLeft);
										break;
									}
									default:
									{
										GUILayout.Label("Beschreibung EN - TODO", GameData.current.styleWhiteLeft);
										break;
									}
								}
								
								break;
							}
						case 3:
							{
								switch (GameData.language)
								{
									case Language.DE:
									{					
										GUILayout.Label("Geldstrafe 200 MP, sonst kann ShopScreen+ShareScreen nicht betreten werden", GameData.current.styleWhiteLeft);
										break;
									}
									default:
									{
										GUILayout.Label("Beschreibung EN - TODO", GameData.current.styleWhiteLeft);
										break;
									}
								}
								
								break;
							}
					}
						
					GUILayout.EndHorizontal();

					GUILayout.EndScrollView();
					
					GUILayout.EndArea();

					// The pay button below uses mySkin. GUI.skin switches back to myInfoSkin after
					// the dialog.
					GUI.skin = 	mySkin;
					
					string labelText = string.Empty;
					
					// Only EN and DE set a caption. For any other language, labelText stays empty
					// and the button has no text.
					switch (GameData.language)
					{
						case Language.EN:
						{
							switch ((int)GameData.current.activePlayerData.punishmentLevel)
							{
								default:
								case 0:
									{
										labelText = "do not pay for nothing";
										break;
									}
								case 1:
									{
										labelText = "pay " + currentValue.ToString() + " MP";
										break;
									}
								case 2:
									{
										labelText = "pay " + currentValue.ToString() + " MP";
										break;
									}
								case 3:
									{
										labelText = "pay " + currentValue.ToString() + " MP";
										break;
									}
							}
							break;
						}
						case Language.DE:
						{
							switch ((int)GameData.current.activePlayerData.punishmentLevel)
							{
								default:
								case 0:
									{
										labelText = "du musst für nichts bezahlen";
										break;
									}
								case 1:
									{
										labelText = "bezahle " + currentValue.ToString() + " MP";
										break;
									}
								case 2:
									{
										labelText = "bezahle " + currentValue.ToString() + " MP";
										break;
									}
								case 3:
									{
										labelText = "bezahle " + currentValue.ToString() + " MP";
										break;
									}
							}
							break;
						}
					}

					// The button sits boxHeight/3 tall above the bottom band. For a height of 1080
					// it is 198 px tall, and its top is at 1080 - 2*buttonSmall - 198.
					if (GUI.Button(new Rect(GameData.buttonSmall / 2.0f + 3.0f * GameData.paddingSettingsWindow, Screen.height - GameData.buttonSmall * 2.0f - (boxHeight/3.0f), boxWidth - (2.0f * GameData.paddingSettingsWindow), (boxHeight/3.0f)), labelText))
					{

						// Level 0 only shows a message. Any positive level checks whether the
						// player can afford the fee.
						if (GameData.current.activePlayerData.punishmentLevel > 0)
						{
							// The check uses >=, so paying the exact amount is allowed. With money
							// 50 at level 1, the dialog opens and paying leaves 0.
							if (GameData.current.activePlayerData.money >= currentValue)
							{
								makeThePoliceMenue = true;
							}
							else
							{
								// Only EN and DE write messageText. For other languages isMessage
								// is still set, and the previous messageText is shown.
								switch (GameData.language)
								{
									case Language.EN:
										
										GameData.messageText = "Sorry, you don´t have enough money to pay the penalty." ;
										
										break;
									
									case Language.DE:
										
										GameData.messageText = "Du hast nicht genug Geld um die Strafe zu bezahlen." ;
										
										break;
								}
								
								GameData.current.isMessage = true;
							}
						}
						else
						{
							switch (GameData.language)
							{
								case Language.EN:
									
									GameData.messageText = "There is nothing to pay." ;
									
									break;
								
								case Language.DE:
									
									GameData.messageText = "Du musst nichts bezahlen." ;
									
									break;
							}
							
							GameData.current.isMessage = true;
						}
					}
					
				}

				// Confirmation dialog, centred and half the screen wide. At 1920x1080 it is 960 x
				// about 308.6, placed at x 480 and y about 385.7.
				if (makeThePoliceMenue)
				{
					float  boxw = Screen.width / 2;
					float  boxh = Screen.height / 3.5f;
					float  boxx = Screen.width / 2 - boxw / 2;
					float  boxy = Screen.height / 2 - boxh / 2;
					
					Rect menueRect = new Rect(boxx, boxy, boxw, boxh);
					
					GUILayout.BeginArea(menueRect);

					GUILayout.BeginHorizontal();
						
					string labelText = string.Empty;	
						
					switch (GameData.language)
					{
						case Language.EN:
							labelText = "Pay " + currentValue.ToString() + " MP";
							break;
						case Language.DE:
							labelText = "Bezahle " + currentValue.ToString() + " MP";
							break;	
					}
									
					GUILayout.Label(labelText, GameData.current.style);
						
					GUILayout.EndHorizontal();
						
					GUILayout.Space(GameData.buttonSmall/4.0f);
						
					GUILayout.BeginHorizontal();

					GUILayout.BeginVertical();
					// The thumbs-up button confirms payment. It plays effect 2, deducts
					// currentValue, shows the amount as a message and clears the penalty state.
					if (GUILayout.Button(buttonDaumenHoch, GUILayout.Height(GameData.buttonSmall * 2)))
					{
						GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(2);
						
						GameData.current.activePlayerData.money -= currentValue;
						
						GameData.messageText = "- " + GUIFunctions.makeMoneyString(currentValue) + " MP";
						
						GameData.current.isMessage = true;
						
						// Clears punishmentLevel, policeDegree and LoadManager.newPoliceLevel
						// together. After this, the main view shows level 0 and its "nothing to
						// pay" caption.
						GameData.current.activePlayerData.punishmentLevel = 0f;
						GameData.current.activePlayerData.policeDegree = 0f;
						LoadManager.newPoliceLevel = 0f;

						ArchivementManager.SetToInvOrSetStep("PayPenalty");

						// Closing the dialog brings the main view back on the next frame.
						// currentValue keeps its old amount, but level 0 no longer reads it.
						makeThePoliceMenue = false;
					}
					GUILayout.EndVertical();

					GUILayout.BeginVertical();
					// The thumbs-down button closes the dialog without changing any data.
					if (GUILayout.Button(buttonDaumenRunter, GUILayout.Height(GameData.buttonSmall * 2)))
					{
						GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(3);
						makeThePoliceMenue = false;
					}
					GUILayout.EndVertical();

					GUILayout.EndHorizontal();

					GUILayout.EndArea();
				}

				GUI.skin = myInfoSkin;

				// With messages enabled, the money and harvest-point header is hidden while a
				// message is on screen, so the two do not overlap. With messages disabled, the
				// header is always drawn.
				if (GameData.displayMessages)
				{
					if (!GameData.current.isMessage)
					{
						// The icons are drawn as buttons, but their clicks are ignored.
						GUI.Button(new Rect(0, GameData.paddingSettingsWindow, GameData.buttonSmall*1.2f, GameData.buttonSmall*1.2f), moneyIconTexture);
						
						GUI.Label(new Rect(GameData.buttonSmall*1.2f + GameData.paddingSettingsWindow, GameData.paddingSettingsWindow, Screen.width/5 - GameData.buttonSmall*1.2f - 2.0f * GameData.paddingSettingsWindow, GameData.buttonSmall*1.2f), GUIFunctions.makeMoneyString(GameData.current.activePlayerData.money) + " MP" , GameData.current.style);
						
						GUI.Button(new Rect(GameData.paddingSettingsWindow + Screen.width/5, GameData.paddingSettingsWindow, GameData.buttonSmall*1.2f, GameData.buttonSmall*1.2f), harvestPointsIconTexture);
						
						GUI.Label(new Rect(2.0f*GameData.paddingSettingsWindow + Screen.width/5  + GameData.buttonSmall*1.2f, GameData.paddingSettingsWindow, Screen.width/5 - GameData.buttonSmall*1.2f - 2.0f * GameData.paddingSettingsWindow, GameData.buttonSmall*1.2f), GUIFunctions.makeMoneyString(GameData.current.activePlayerData.harvestpoints) + " WP" , GameData.current.style);
					}
				}
				else
				{
					GUI.Button(new Rect(0, GameData.paddingSettingsWindow, GameData.buttonSmall*1.2f, GameData.buttonSmall*1.2f), moneyIconTexture);
					
					GUI.Label(new Rect(GameData.buttonSmall*1.2f + GameData.paddingSettingsWindow, GameData.paddingSettingsWindow, Screen.width/5 - GameData.buttonSmall*1.2f - 2.0f * GameData.paddingSettingsWindow, GameData.buttonSmall*1.2f), GUIFunctions.makeMoneyString(GameData.current.activePlayerData.money) + " MP" , GameData.current.style);
					
					GUI.Button(new Rect(GameData.paddingSettingsWindow + Screen.width/5, GameData.paddingSettingsWindow, GameData.buttonSmall*1.2f, GameData.buttonSmall*1.2f), harvestPointsIconTexture);
					
					GUI.Label(new Rect(2.0f*GameData.paddingSettingsWindow + Screen.width/5  + GameData.buttonSmall*1.2f, GameData.paddingSettingsWindow, Screen.width/5 - GameData.buttonSmall*1.2f - 2.0f * GameData.paddingSettingsWindow, GameData.buttonSmall*1.2f), GUIFunctions.makeMoneyString(GameData.current.activePlayerData.harvestpoints) + " WP" , GameData.current.style);
					
				}

				// The back button sits one button width to the right of the information button at
				// 16*buttonSmall. It leaves for the city screen the same way Cancel does at its
				// last layer.
				if (GUI.Button(new Rect(17 * GameData.buttonSmall - GameData.paddingSettingsWindow, Screen.height - GameData.buttonSmall - GameData.paddingSettingsWindow, GameData.buttonSmall, GameData.buttonSmall), backButtonIconTextureOff))
				{
					GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(3);
					GetComponent<GUI_CityScreen>().enabled = true;
					GetComponent<GUI_PoliceScreen>().enabled = false;
				}
			}

			// Headline over the main view, showing the level value or "no penalty". EN and DE are
			// handled; other languages get no headline.
			if (!GameData.informationOn)
			{
				switch (GameData.language)
				{
					case Language.EN:
					{
						if (!makeThePoliceMenue && !additionalQuestion)
						{
							if (GameData.current.activePlayerData.punishmentLevel > 0f)
							{
								GUI.Label(new Rect(GameData.buttonSmall / 2.0f + 2.0f * GameData.paddingSettingsWindow, headlinePaddingHeight + 2.0f * GameData.paddingSettingsWindow, boxWidth, GameData.buttonSmall), "Punishment level " + GameData.current.activePlayerData.punishmentLevel.ToString() + " active", GameData.current.styleHeadline);
							}
							else
							{
								GUI.Label(new Rect(GameData.buttonSmall / 2.0f + 2.0f * GameData.paddingSettingsWindow, headlinePaddingHeight + 2.0f * GameData.paddingSettingsWindow, boxWidth, GameData.buttonSmall), "No Punishment", GameData.current.styleHeadline);
							}
						}

						break;
					}
					case Language.DE:
					{
						if (!makeThePoliceMenue && !additionalQuestion)
						{
							if (GameData.current.activePlayerData.punishmentLevel > 0f)
							{
								GUI.Label(new Rect(GameData.buttonSmall / 2.0f + 2.0f * GameData.paddingSettingsWindow, headlinePaddingHeight + 2.0f * GameData.paddingSettingsWindow, boxWidth, GameData.buttonSmall), "Strafe Level " + GameData.current.activePlayerData.punishmentLevel.ToString() + " aktiv", GameData.current.styleHeadline);
							}
							else
							{
								GUI.Label(new Rect(GameData.buttonSmall / 2.0f + 2.0f * GameData.paddingSettingsWindow, headlinePaddingHeight + 2.0f * GameData.paddingSettingsWindow, boxWidth, GameData.buttonSmall), "Keine Strafe", GameData.current.styleHeadline);
							}
						}

						break;
					}
				}


			}
			
			// The information toggle is drawn outside the informationOn check, so it stays visible
			// to close the panel again. It plays effect 0.
			if (GUI.Button(new Rect(16 * GameData.buttonSmall - 2 * GameData.paddingSettingsWindow, Screen.height - GameData.buttonSmall - GameData.paddingSettingsWindow, GameData.buttonSmall, GameData.buttonSmall), informationButtonOff))
			{
				GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(0);
				GameData.informationOn = !GameData.informationOn;
			}
			
			// A green round frame, offset 3 px over the information button, marks it as active.
			if (GameData.informationOn)
			{
				GUI.Label(new Rect(16 * GameData.buttonSmall - 2 * GameData.paddingSettingsWindow + 3.0F, Screen.height - GameData.buttonSmall - GameData.paddingSettingsWindow, GameData.buttonSmall, GameData.buttonSmall), GameData.ButtonFrameRound_green);
			}

			// The information panel is also suppressed while AdvancedCameraMovings has its camera
			// settings open.
			if (GameData.informationOn && !GetComponent<AdvancedCameraMovings>().cameraSettingsActive)
			{
				GUI.Box(new Rect(GameData.paddingSettingsWindow, GameData.paddingSettingsWindow, Screen.width - 2.0f * GameData.paddingSettingsWindow, Screen.height - GameData.buttonSmall - 3.0f * GameData.paddingSettingsWindow), string.Empty);
				GUILayout.BeginArea(new Rect(2.0f * GameData.paddingSettingsWindow, 2.0f * GameData.paddingSettingsWindow , (Screen.width - (2.0f * GameData.paddingSettingsWindow)), (Screen.height - (GameData.buttonSmall +  (3.0f * GameData.paddingSettingsWindow)))));
				
				scrollPositionInformations = GUILayout.BeginScrollView(scrollPositionInformations, GUILayout.Width(Screen.width - 4.0f * GameData.paddingSettingsWindow), GUILayout.Height(Screen.height - GameData.buttonSmall - 5.0f * GameData.paddingSettingsWindow));
				
				// The German text adds a section on the three penalty levels after the intro. The
				// English text has only the intro.
				switch (GameData.language) 
				{
					case Language.EN:
					{
						GUILayout.BeginHorizontal();
						GUILayout.Label("The Police", GameData.current.styleHeadline);
						GUILayout.EndHorizontal();
						
						GUILayout.Space(GameData.buttonSmall/4.0f);
						
						GUILayout.BeginHorizontal();
						GUILayout.Label("Here you can pay off your penalties so you can access the blocked functions again.", GameData.current.styleWhiteLeft);
						GUILayout.EndHorizontal();
						break;
					}
					case Language.DE:
					{
						GUILayout.BeginHorizontal();
						GUILayout.Label("Die Polizei", GameData.current.styleHeadline);
						GUILayout.EndHorizontal();
						
						GUILayout.Space(GameData.buttonSmall/4.0f);
						
						GUILayout.BeginHorizontal();
						GUILayout.Label("Hier kannst du deine Strafen abbezahlen, damit du wieder Zugriff auf die gesperrten Funktionen bekommst.", GameData.current.styleWhiteLeft);
						GUILayout.EndHorizontal();

						GUILayout.Space(GameData.buttonSmall/2.0f);

						GUILayout.BeginHorizontal();
						GUILayout.Label("Strafen", GameData.current.styleHeadline);
						GUILayout.EndHorizontal();
						
						GUILayout.Space(GameData.buttonSmall/4.0f);
						
						GUILayout.BeginHorizontal();
						GUILayout.Label("Stufe 1: Du hast eine Ordnungswiedrigkeit begangen und musst 50 MP bei der Polizei bezahlen, damit du den Pflanzen und den Topfbildschirm wieder betreten kannst.", GameData.current.styleWhiteLeft);
						GUILayout.EndHorizontal();
						
						GUILayout.BeginHorizontal();
						GUILayout.Label("Stufe 2: Du hast eine schwere Ordnungswiedrigkeit begangen und kannst deine Geräte sowie dein Inventar ebenfalls nicht mehr verwalten. Bezahle 100 MP bei der Polizei um das Problem zu lösen.", GameData.current.styleWhiteLeft);
						GUILayout.EndHorizontal();
						
						GUILayout.BeginHorizontal();
						GUILayout.Label("Stufe 3: Du wolltest nicht hören und musst jetzt fühlen, hat sich ein Gericht gesagt und dich zu 200 MP Strafe verurteilt. Solange du die Strafe nicht bezahlt hast, kannst du Bilder mehr teilen und das magische Wachstum funktioniert nicht mehr.", GameData.current.styleWhiteLeft);
						GUILayout.EndHorizontal();

						break;
					}
				}
				
				GUILayout.Space(GameData.buttonSmall);
				
				GUILayout.EndScrollView();
				GUILayout.EndArea();
			}
		}
		else
		{
			// Update notice: a centred box half the screen in size, with a scrollable message and
			// a close button below it.
			GUI.skin = mySkin;
			
			GUI.Box(new Rect(Screen.width / 4, Screen.height / 4, Screen.width / 2, Screen.height / 2), string.Empty);
			
			GUILayout.BeginArea(new Rect(Screen.width / 4 + GameData.paddingSettingsWindow, Screen.height / 4 + GameData.paddingSettingsWindow , Screen.width / 2 - 2.0f * GameData.paddingSettingsWindow, Screen.height / 2  - 2.0f * GameData.paddingSettingsWindow));
			
			scrollPositionUpdateInformations = GUILayout.BeginScrollView(scrollPositionUpdateInformations, GUILayout.Width(Screen.width / 2- 4.0f * GameData.paddingSettingsWindow), GUILayout.Height(Screen.height / 2 - 4.0f * GameData.paddingSettingsWindow));

			GUILayout.BeginHorizontal();

			switch (GameData.language) 
			{
				case Language.EN:
				{
					GUILayout.Label("The police screen will tell you your punishment in the future when you have been caught. You can also pay your penalties here to get full access to all functions.");


					// Each language case closes the text row and opens the button row. The
					// EndHorizontal after the switch then closes whichever row is open, and the
					// layout stays balanced for any language.
					GUILayout.EndHorizontal();
					
					GUILayout.BeginHorizontal();
					
					// Closing clears both isUpdate and informationOn, so the normal main view
					// appears rather than the information panel.
					if (GUILayout.Button("Close", GUILayout.Height(GameData.buttonSmall * 2)))
					{
						isUpdate = false;
						GameData.informationOn = false;
					}
					break;
				}
				case Language.DE:
				{
					GUILayout.Label("Der Polizeibildschirm verrät dir in Zukunft deine Strafe, wenn du erwischt wurdest. Du kannst hier auch deine Strafen bezahlen, um wieder vollen Zugriff auf alle Funktionen zu bekommen.");
					
					
					GUILayout.EndHorizontal();
					
					GUILayout.BeginHorizontal();
					
					if (GUILayout.Button("Schließen", GUILayout.Height(GameData.buttonSmall * 2)))
					{
						isUpdate = false;
						GameData.informationOn = false;
					}
					break;
				}
			}
			GUILayout.EndHorizontal();
			
			GUILayout.EndScrollView();
			
			GUILayout.EndArea();
		}
	}
}
