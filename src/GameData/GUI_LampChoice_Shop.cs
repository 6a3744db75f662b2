/*
 * Runs an immediate-mode shop screen where the player browses lamps and buys them. Awake fills
 * lampList once. Each OnGUI pass then draws one of two modes, chosen by makeTheLampMenue: the
 * filterable, sortable, scrollable lamp list, or a Buy/Break confirmation for the lamp at index
 * theChoice. Clicking an affordable row stores its index and switches to confirmation mode. Buying
 * charges the player, adds a copy of the device to the lamp inventory, and returns to the list.
 * Update adds touch dragging to the list's scroll position, and OnDisable resets the screen to
 * list mode.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;

public class GUI_LampChoice_Shop : MonoBehaviour 
{
	[Header("Required - GFX")]
	public GUISkin 					mySkin;
	public GUISkin 					myInfoSkin;
	
	[Header("Required - Game Data")]
	private Vector2					scrollPositionLampChoice;
	/// <summary>
	/// Can be filled in the inspector. If it is left empty, Awake fills it. OnGUI reorders it in
	/// place with the sort and shuffle buttons.
	/// </summary>
	public List<GameObject> 		lampList;
	/// <summary>
	/// False shows the lamp list; true shows the Buy/Break confirmation for theChoice.
	/// </summary>
	private bool 					makeTheLampMenue = false;
	/// <summary>
	/// Index into lampList of the lamp awaiting confirmation. It stays valid because the sort and
	/// shuffle buttons are not drawn while confirmation mode is active.
	/// </summary>
	private int						theChoice;
	
	[Header("Images Infoscreen-Device")]
	public Texture2D				heatingImage;
	public Texture2D				lightIntensityImage;
	public Texture2D				lightAngleImage;
	
	[Header("The Lamp-Filter")]
	public Texture2D                DaylightIconOff;
	public Texture2D                growIconOff;
	public Texture2D             	budIconOff;
	public Texture2D                uvIconOff;
	public Texture2D                irIconOff;
	/// <summary>
	/// Scratch field reused for each row's light-type icon; it is overwritten in every row whose
	/// type matches one of the five cases.
	/// </summary>
	private Texture2D				toggleTex;
	/// <summary>
	/// The five flags work as a single-choice filter. At most one is true after any button click.
	/// Daylight is on at start, so daylight lamps show first.
	/// </summary>
	private bool					isDaylight = true;
	private bool					isGrowlight;
	private bool					isBudlight;
	private bool					isUVlight;
	private bool					isIRlight;
	
	void OnDisable() 
	{
		// Ensures the screen reopens in list mode rather than on a stale confirmation.
		makeTheLampMenue = false;
	}

	
	void Awake()
	{
		// Auto-discovery only runs when nothing was assigned in the inspector. Every object tagged
		// Lamp must carry a Script_Device, or GetComponent returns null here.
		if(lampList.Count == 0)
		{
			foreach(GameObject lamp in GameObject.FindGameObjectsWithTag("Lamp"))
			{
				if(lamp.GetComponent<Script_Device>().device.displayedInTheShop)
				{
					lampList.Add(lamp);
				}
			}

			// Sorts by GameObject name. The sort buttons in OnGUI can reorder the list later.
			lampList = lampList.OrderBy(tile => tile.name).ToList();		// Sort Alphabetically
		}
	}

	void Update()
	{
		// Only the first touch is used. Each Moved frame adds its vertical delta scaled by the
		// global scroll speed; for example, a delta of 12 at speed 2 adds 24 to the scroll y.
		if(Input.touchCount > 0)
		{
			Touch touch1 = Input.touches[0];

			if(touch1.phase == TouchPhase.Moved)
  			{
				scrollPositionLampChoice.y += touch1.deltaPosition.y * GameData.current.scrollSpeedSrollviews;
			}
		}
	}
	
	

	
	
	
	
	
	void OnGUI()
	{
		// Nothing is drawn while the global information overlay is on or when no lamps are listed.
		if(lampList.Count > 0 && !GameData.informationOn)
		{
			GUI.skin = myInfoSkin;
			
			if(!makeTheLampMenue)
			{
				// Width is also used to right-align the sort buttons and to size the list box.
				float width = Screen.width * 0.75f;
				// This height is used only to compute the header row's y: 0.5H - 0.3H - 0.05H -
				// padding. On a 1000 px screen with a padding of 10, that is 140.
				float height = Screen.height * 0.6f;
				
				// Filter buttons are spaced Screen.width/5/2 apart using integer division, so at
				// 1920 px wide each button sits 192 px right of the previous one.
				if(GUI.Button(new Rect(GameData.paddingSettingsWindow, 
				                       Screen.height/2 - height/2 - Screen.height*0.05f - GameData.paddingSettingsWindow,
				                       GameData.buttonSmall,
				                       GameData.buttonSmall), DaylightIconOff))
				{
					// Toggling and clearing the others means clicking the active filter turns
					// every filter off, which leaves the list empty until another filter is
					// chosen.
					isDaylight = !isDaylight;

					isBudlight = false;
					isGrowlight = false;
					isIRlight = false;
					isUVlight = false;
					
					makeTheLampMenue = false;
				}
				if(isDaylight)
				{
					// Draws a green frame 3 px to the right of the active filter's button to mark
					// it as on.
					GUI.Label(new Rect(GameData.paddingSettingsWindow + 3, 
					                   Screen.height/2 - height/2 - Screen.height*0.05f - GameData.paddingSettingsWindow,
					                   GameData.buttonSmall,
					                   GameData.buttonSmall), GameData.ButtonFrameRound_green);
				}

				if(GUI.Button(new Rect(GameData.paddingSettingsWindow + Screen.width/5/2, 
				                       Screen.height/2 - height/2 - Screen.height*0.05f - GameData.paddingSettingsWindow,
				                       GameData.buttonSmall,
				                       GameData.buttonSmall), growIconOff))
				{
					isGrowlight = !isGrowlight;

					isBudlight = false;
					isDaylight = false;
					isIRlight = false;
					isUVlight = false;

					makeTheLampMenue = false;
				}
				if(isGrowlight)
				{
					GUI.Label(new Rect(GameData.paddingSettingsWindow + Screen.width/5/2 + 3, 
					                   Screen.height/2 - height/2 - Screen.height*0.05f - GameData.paddingSettingsWindow,
					                   GameData.buttonSmall,
					                   GameData.buttonSmall), GameData.ButtonFrameRound_green);
				}

				if(GUI.Button(new Rect(GameData.paddingSettingsWindow + 2 * (Screen.width/5/2), 
				                       Screen.height/2 - height/2 - Screen.height*0.05f - GameData.paddingSettingsWindow,
				                       GameData.buttonSmall,
				                       GameData.buttonSmall), budIconOff))
				{
					isBudlight = !isBudlight;

					isGrowlight = false;
					isDaylight = false;
					isIRlight = false;
					isUVlight = false;

					makeTheLampMenue = false;
				}
				if(isBudlight)
				{
					GUI.Label(new Rect(GameData.paddingSettingsWindow + 2 * (Screen.width/5/2) + 3, 
					                   Screen.height/2 - height/2 - Screen.height*0.05f - GameData.paddingSettingsWindow,
					                   GameData.buttonSmall,
					                   GameData.buttonSmall), GameData.ButtonFrameRound_green);
				}


				if(GUI.Button(new Rect(GameData.paddingSettingsWindow + 3 * (Screen.width/5/2), 
				                       Screen.height/2 - height/2 - Screen.height*0.05f - GameData.paddingSettingsWindow,
				                       GameData.buttonSmall,
				                       GameData.buttonSmall), uvIconOff))
				{
					isUVlight = !isUVlight;

					isGrowlight = false;
					isDaylight = false;
					isBudlight = false;
					isIRlight = false;

					makeTheLampMenue = false;
				}
				if(isUVlight)
				{
					GUI.Label(new Rect(GameData.paddingSettingsWindow + 3 * (Screen.width/5/2) + 3, 
					                   Screen.height/2 - height/2 - Screen.height*0.05f - GameData.paddingSettingsWindow,
					                   GameData.buttonSmall,
					                   GameData.buttonSmall), GameData.ButtonFrameRound_green);
				}

				if(GUI.Button(new Rect(GameData.paddingSettingsWindow + 4 * (Screen.width/5/2), 
				                       Screen.height/2 - height/2 - Screen.height*0.05f - GameData.paddingSettingsWindow,
				                       GameData.buttonSmall,
				                       GameData.buttonSmall), irIconOff))
				{
					isIRlight = !isIRlight;

					isGrowlight = false;
					isDaylight = false;
					isBudlight = false;
					isUVlight = false;

					makeTheLampMenue = false;
				}
				if(isIRlight)
				{
					GUI.Label(new Rect(GameData.paddingSettingsWindow + 4 * (Screen.width/5/2) + 3, 
					                   Screen.height/2 - height/2 - Screen.height*0.05f - GameData.paddingSettingsWindow,
					                   GameData.buttonSmall,
					                   GameData.buttonSmall), GameData.ButtonFrameRound_green);
				}




				// Three sort buttons, each buttonSmall/1.5 square, are placed leftward from the
				// right edge of width at offsets of 3, 2 and 1 times button size plus padding.
				// Their textures come from the GUI_ShopScreen component on the same GameObject.
				if(GUI.Button(new Rect(GameData.paddingSettingsWindow + width - 3 * (GameData.buttonSmall/1.5f + GameData.paddingSettingsWindow),
				                       Screen.height/2 - height/2 - Screen.height*0.05f - GameData.paddingSettingsWindow + GameData.buttonSmall/3,
				                       GameData.buttonSmall/1.5f,
				                       GameData.buttonSmall/1.5f), GetComponent<GUI_ShopScreen>().imageSortAscending))
				{
					GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(0);
					// Sorting reorders lampList itself, so the new order persists across frames
					// until another sort or shuffle.
					ListSpecialFunctions.SortDeviceListInDirection(lampList, true);
				}
				if(GUI.Button(new Rect(GameData.paddingSettingsWindow + width - 2 * (GameData.buttonSmall/1.5f + GameData.paddingSettingsWindow),
				                       Screen.height/2 - height/2 - Screen.height*0.05f - GameData.paddingSettingsWindow + GameData.buttonSmall/3,
				                       GameData.buttonSmall/1.5f,
				                       GameData.buttonSmall/1.5f), GetComponent<GUI_ShopScreen>().imageSortDescending))
				{
					GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(0);
					ListSpecialFunctions.SortDeviceListInDirection(lampList, false);
				}
				if(GUI.Button(new Rect(GameData.paddingSettingsWindow + width - 1 * (GameData.buttonSmall/1.5f + GameData.paddingSettingsWindow),
				                       Screen.height/2 - height/2 - Screen.height*0.05f - GameData.paddingSettingsWindow + GameData.buttonSmall/3,
				                       GameData.buttonSmall/1.5f,
				                       GameData.buttonSmall/1.5f), GetComponent<GUI_ShopScreen>().imageSortShuffle))
				{
					GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(0);
					lampList.Shuffle();
				}
				
				
				
				GUI.skin = mySkin;
				
				// The box starts 2.5 button heights from the top, below the filter and sort row,
				// and extends to one padding above the bottom edge.
				GUI.Box(new Rect(GameData.paddingSettingsWindow, 
				                 GameData.buttonSmall * 1.5f + GameData.buttonSmall,
				                 width, 
				                 Screen.height - GameData.buttonSmall * 1.5f - GameData.buttonSmall - 2 * GameData.paddingSettingsWindow), string.Empty);
				// The layout area is inset one padding inside the box on the left, top and right.
				GUILayout.BeginArea(new Rect(2 * GameData.paddingSettingsWindow, 
				                             GameData.buttonSmall * 1.5f + GameData.buttonSmall + GameData.paddingSettingsWindow, 
				                             width - 2 * GameData.paddingSettingsWindow,
				                             Screen.height - GameData.buttonSmall * 1.5f - GameData.buttonSmall - 4 * GameData.paddingSettingsWindow));
				scrollPositionLampChoice = GUILayout.BeginScrollView(scrollPositionLampChoice);

				// Stays false until the first visible lamp is drawn, so dividers appear only
				// between shown rows and never above the first one.
				bool makeDivider = false;

				for(int i=0; i<lampList.Count; i++)
				{
					bool showThisLamp = false;

					// A lamp is shown only when the filter flag for its light type is set. A type
					// outside these five cases is never shown.
					switch (lampList[i].GetComponent<Script_Device>().device.lightSettings.lightType)
					{
						case LightType.Daylight:
							if(isDaylight)
							{
								showThisLamp = true;
							}
						break;	 
						case LightType.Grow:
							if(isGrowlight)
							{
								showThisLamp = true;
							}
						break;
						case LightType.Butt:
							if(isBudlight)
							{
								showThisLamp = true;
							}
						break;
						case LightType.UV:
							if(isUVlight)
							{
								showThisLamp = true;
							}
						break;
						case LightType.IR:
							if(isIRlight)
							{
								showThisLamp = true;
							}
						break;
					}

					
					if(showThisLamp)
					{
						if(makeDivider)
						{
							GUILayout.Space(GameData.buttonSmall/4);
							GUILayout.BeginHorizontal();
							GUILayout.Label(GameData.dividerTexture, GameData.current.style);
							GUILayout.EndHorizontal();
							GUILayout.Space(GameData.buttonSmall/4);
						}

						makeDivider = true;
						
						GUILayout.BeginHorizontal();
						// An earlier row clicked in this same pass can already have set
						// makeTheLampMenue, so the remaining rows are drawn as plain labels for
						// the rest of the pass.
						if(!makeTheLampMenue)
						{
							if(GUILayout.Button(lampList[i].GetComponent<Script_Device>().deviceImage, 
							                    GUILayout.Width(2 * GameData.buttonSmall), GUILayout.Height(2 * GameData.buttonSmall)))
							{
								GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(0);
								
								// Both money and harvest points must cover the price minus
								// GetPlayerEkRabatt of that price. If either check fails, the
								// not-enough-money message is shown instead of opening
								// confirmation.
								if(GameData.current.activePlayerData.money >= lampList[i].GetComponent<Script_Device>().device.price 
								   - PlayerManager.GetPlayerEkRabatt(lampList[i].GetComponent<Script_Device>().device.price) 
								   && GameData.current.activePlayerData.harvestpoints >= lampList[i].GetComponent<Script_Device>().device.harvestPoints 
								   - PlayerManager.GetPlayerEkRabatt(lampList[i].GetComponent<Script_Device>().device.harvestPoints))
								{
									theChoice = i;
									makeTheLampMenue = true;
								}
								else
								{
									// Only EN and DE set a text; any other language leaves the
									// previous messageText, which is still shown.
									switch (GameData.language)
									{
										case Language.EN:
										GameData.messageText = "Sorry, you don´t have enough money to buy this lamp.";
										break;
										case Language.DE:
										GameData.messageText = "Du hast nicht genug Geld für diese Lampe.";
										break;
									}
									GameData.current.isMessage = true;
								}
							}
						}
						else
						{	
							GUILayout.Label(lampList[i].GetComponent<Script_Device>().deviceImage, 
							                GUILayout.Width(2 * GameData.buttonSmall), GUILayout.Height(2 * GameData.buttonSmall));
						}
						
						GUILayout.BeginVertical();
						switch (GameData.language)
						{
							case Language.EN:
							// Power is shown with two decimals, so 150 becomes "150.00 W".
							GUILayout.Label(lampList[i].GetComponent<Script_Device>().device.deviceName 
							                + " " + lampList[i].GetComponent<Script_Device>().device.devicePower.ToString("0.00") + " W", GameData.current.style);
							break;
							case Language.DE:
							GUILayout.Label(lampList[i].GetComponent<Script_Device>().nameDE 
							                + " " + lampList[i].GetComponent<Script_Device>().device.devicePower.ToString("0.00") + " W", GameData.current.style);
							break;
						}


						// A zero discount uses the plain style. Otherwise the percentage is
						// prefixed, for example "-20% | " followed by the price string, in the
						// discount style.
						if(lampList[i].GetComponent<Script_Device>().device.discount == 0)
						{
							GUILayout.Label(GUIFunctions.makeShorterMoneyStringShop(lampList[i].GetComponent<Script_Device>().device.price, lampList[i].GetComponent<Script_Device>().device.harvestPoints), GameData.current.styleNoDiscount);
						}
						else
						{
							GUILayout.Label("-" + lampList[i].GetComponent<Script_Device>().device.discount + "% | " + GUIFunctions.makeShorterMoneyStringShop(lampList[i].GetComponent<Script_Device>().device.price, lampList[i].GetComponent<Script_Device>().device.harvestPoints), GameData.current.styleDiscount);
						}

						// The manufacturer block, framed by two dividers, is drawn only for lamps
						// with a manufacturer other than none.
						if(lampList[i].GetComponent<Script_Device>().deviceManufacturer != DeviceManufacturer.none)
						{
							GUILayout.Space(GameData.buttonSmall/4);
							GUILayout.BeginHorizontal();
							// Divider width is two thirds of the list width minus one small
							// button, so it fits beside the device image.
							GUILayout.Label(GetComponent<GUI_ApartmentScreen>().dividerTexture, GameData.current.style, GUILayout.Height(GameData.paddingSettingsWindow), GUILayout.Width(width/3 * 2 - GameData.buttonSmall));
							GUILayout.EndHorizontal();
								
							GUILayout.BeginHorizontal();
							GUILayout.BeginVertical();
							GUILayout.Label(lampList[i].GetComponent<Script_Device>().deviceManufacturerName, GameData.current.styleWhiteLeftSmall);
							GUILayout.EndVertical();
							GUILayout.BeginVertical();
							GUILayout.Label(lampList[i].GetComponent<Script_Device>().typeDesignation, GameData.current.styleWhiteLeftSmall);
							GUILayout.EndVertical();
							GUILayout.BeginVertical();
							GUILayout.Label(lampList[i].GetComponent<Script_Device>().typeAdditive, GameData.current.styleWhiteLeftSmall);
							GUILayout.EndVertical();
							GUILayout.EndHorizontal();

							GUILayout.Space(GameData.paddingSettingsWindow);
							
							GUILayout.BeginHorizontal();
							// The logo opens URL only when the URL is non-empty and linkLogo is
							// set; otherwise it is drawn as a plain label.
							if(lampList[i].GetComponent<Script_Device>().Logo != null)
							{
								GUILayout.BeginVertical();
								if(lampList[i].GetComponent<Script_Device>().URL != string.Empty 
								   && lampList[i].GetComponent<Script_Device>().linkLogo)
								{
									if(GUILayout.Button(lampList[i].GetComponent<Script_Device>().Logo, GameData.current.style, GUILayout.Height(GameData.buttonSmall/2)))
									{
										Application.OpenURL(lampList[i].GetComponent<Script_Device>().URL);
									}
								}
								else
								{
									GUILayout.Label(lampList[i].GetComponent<Script_Device>().Logo, GameData.current.style, GUILayout.Height(GameData.buttonSmall/2));
								}
								GUILayout.EndVertical();
							}
							if(lampList[i].GetComponent<Script_Device>().showToProductButton)
							{
								GUILayout.BeginVertical();
								if(lampList[i].GetComponent<Script_Device>().productURL != string.Empty 
								   && lampList[i].GetComponent<Script_Device>().showToProductButton)
								{
									// The product-link button reuses the information button
									// texture from GUI_RoomScreen on the same GameObject.
									if(GUILayout.Button(GetComponent<GUI_RoomScreen>().informationButtonOff, GameData.current.style, GUILayout.Height(GameData.buttonSmall/2)))
									{
										Application.OpenURL(lampList[i].GetComponent<Script_Device>().productURL);
									}
								}
								GUILayout.EndVertical();
							}
							GUILayout.EndHorizontal();
							GUILayout.Space(GameData.paddingSettingsWindow);
								
							GUILayout.BeginHorizontal();
							GUILayout.Label(GetComponent<GUI_ApartmentScreen>().dividerTexture, GameData.current.style, GUILayout.Height(GameData.paddingSettingsWindow), GUILayout.Width(width/3 * 2 - GameData.buttonSmall));
							GUILayout.EndHorizontal();
						}

						
						GUILayout.Space(GameData.paddingSettingsWindow);

							// Picks the English or German description; other languages draw no
							// description.
							switch (GameData.language)
							{
								case Language.EN:
								GUILayout.BeginHorizontal();
								GUILayout.Label(lampList[i].GetComponent<Script_Device>().description, GameData.current.styleWhiteLeftSmall);
								GUILayout.EndHorizontal();
								break;
								case Language.DE:
								GUILayout.BeginHorizontal();
								GUILayout.Label(lampList[i].GetComponent<Script_Device>().descriptionDE, GameData.current.styleWhiteLeftSmall);
								GUILayout.EndHorizontal();
								break;
							}
						// Closes the vertical column and the row begun around the image, so the
						// stats row below spans the full width.
						GUILayout.EndVertical();
						GUILayout.EndHorizontal();


						GUILayout.Space(GameData.buttonSmall/4);
						GUILayout.BeginHorizontal();
						GUILayout.BeginVertical(GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall));
						// Shows the same icon as that type's filter button in front of the type
						// name.
						switch (lampList[i].GetComponent<Script_Device>().device.lightSettings.lightType)
						{
							case LightType.Butt:
							toggleTex = budIconOff;
							break;
							case LightType.Grow:
							toggleTex = growIconOff;
							break;
							case LightType.Daylight:
							toggleTex = DaylightIconOff;
							break;
							case LightType.UV:
							toggleTex = uvIconOff;
							break;
							case LightType.IR:
							toggleTex = irIconOff;
							break;
						}
						GUILayout.Label(toggleTex, GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall));
						GUILayout.EndVertical();
						GUILayout.BeginVertical();
						switch (GameData.language)
						{
							case Language.EN:
							GUILayout.Label(lampList[i].GetComponent<Script_Device>().device.lightSettings.lightType.ToString());
							break;
							case Language.DE:
							// The cast to LightTypeDE prints the German name only if both enums
							// share the same numeric values member for member.
							GUILayout.Label (((LightTypeDE) lampList[i].GetComponent<Script_Device>().device.lightSettings.lightType).ToString());
							break;
						}
						GUILayout.EndVertical();
						GUILayout.BeginVertical(GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall));
						GUILayout.Label(lightIntensityImage , GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall));
						GUILayout.EndVertical();
						GUILayout.BeginVertical();
						// Intensity is rounded to a whole number, and heat to room uses two
						// decimals, as shown by the formats in these labels.
						GUILayout.Label(lampList[i].GetComponent<Script_Device>().device.lightSettings.lightIntensity.ToString("0") + " lm");
						GUILayout.EndVertical();
						GUILayout.BeginVertical(GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall));
						GUILayout.Label(lightAngleImage , GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall));
						GUILayout.EndVertical();
						GUILayout.BeginVertical();
						GUILayout.Label(lampList[i].GetComponent<Script_Device>().device.lightSettings.lightRadius.ToString("0"));
						GUILayout.EndVertical();
						GUILayout.BeginVertical(GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall));
						GUILayout.Label(heatingImage , GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall));
						GUILayout.EndVertical();
						GUILayout.BeginVertical();
						GUILayout.Label(lampList[i].GetComponent<Script_Device>().device.lightSettings.heatToRoom.ToString("0.00") + " °C");
						GUILayout.EndVertical();
						GUILayout.EndHorizontal();
					}
				}
				GUILayout.EndScrollView();
				GUILayout.EndArea();
			}
			else
			{
				GUI.skin = mySkin;
				
				// Screen.width and Screen.height are ints, so these divisions truncate; for
				// example, a 1081 px width gives a 540 px box.
				float width = Screen.width/2;			// Box
				float height = Screen.height/4;		// Box
				
				float xOffset = Screen.width/2 - width/2;
				float yOffset = Screen.height/2 - height/2;
				
				// The background box extends one padding beyond the area on each side and two
				// paddings above and below.
				GUI.Box(new Rect(xOffset - GameData.paddingSettingsWindow, 
				                 yOffset  - 2 * GameData.paddingSettingsWindow, width  + 2 * GameData.paddingSettingsWindow, height + 4 * GameData.paddingSettingsWindow), string.Empty);

				Rect availableRect = new Rect(xOffset,yOffset,width,height);
				GUILayout.BeginArea(availableRect);
				GUILayout.BeginHorizontal();
				string tempString = string.Empty;
				switch (GameData.language)
				{
					case Language.EN:
					tempString = "Buy";
					break;
					case Language.DE:
					tempString = "Kaufen";
					break;
				}
				GUILayout.BeginVertical();
				// GUI.Button with an explicit Rect inside a layout area uses coordinates relative
				// to that area, so Buy fills its left half and Break fills its right half.
				if(GUI.Button(new Rect(GameData.paddingSettingsWindow, 0, width/2 - 2 * GameData.paddingSettingsWindow, height), tempString))
				{ 
					GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(2);
					
					// Charges the same amounts that were checked when the row was clicked. They
					// are not rechecked here, so the balance could have changed in between.
					GameData.current.activePlayerData.money 		-= lampList[theChoice].GetComponent<Script_Device>().device.price - PlayerManager.GetPlayerEkRabatt(lampList[theChoice].GetComponent<Script_Device>().device.price);
					GameData.current.activePlayerData.harvestpoints -= lampList[theChoice].GetComponent<Script_Device>().device.harvestPoints - PlayerManager.GetPlayerEkRabatt(lampList[theChoice].GetComponent<Script_Device>().device.harvestPoints);
					
					string tempForString = string.Empty;
					// The stat gain is mentioned in the message only when SetPlayerEinkaufStat
					// reports true. The default label makes every non-German language use the
					// English text.
					if(PlayerManager.SetPlayerEinkaufStat(0.01f))
					{
						switch (GameData.language)
						{
							default:
							case Language.EN:
							tempForString = "You get + 0.01 Purchase.";
							break;
							case Language.DE:
							tempForString = "Du bekommst +0.01 Einkauf";
							break;
						}
					}
					
					// A deep copy is stored so later edits to the inventory item do not touch the
					// shop's template device.
					Device newDevice 		=  DeviceManager.DeepCopyDevice(lampList[theChoice].GetComponent<Script_Device>().device);
					// The inventory copy keeps a quarter of the price and harvest points, rounded
					// to the nearest integer; for example, a price of 1000 becomes 250.
					newDevice.price 		= Mathf.RoundToInt(newDevice.price/4f);
					newDevice.harvestPoints = Mathf.RoundToInt(newDevice.harvestPoints/4f);
					GameData.current.activePlayerData.inventory.lamp.Add(newDevice);
					
					switch (GameData.language)
					{
						case Language.EN:
						// The stat text is appended with no separator, so it directly follows the
						// period.
						GameData.messageText = "The new master of the lamp." + tempForString;
						break;
						case Language.DE:
						GameData.messageText = "Du bist der neue Meister der Lampe." + tempForString;
						break;
					}
					GameData.current.isMessage = true;
					// Returning to list mode here ends the confirmation after a purchase. The
					// Break button below does the same without charging the player.
					makeTheLampMenue = false;
				}
				GUILayout.EndVertical();
				switch (GameData.language)
				{
					case Language.EN:
					tempString = "Break";
					break;
					case Language.DE:
					tempString = "Abbruch";
					break;
				}
				GUILayout.BeginVertical();
				if(GUI.Button(new Rect(GameData.paddingSettingsWindow + width/2, 0, width/2 - 2 * GameData.paddingSettingsWindow, height), tempString))
				{ 
					GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(3);
					
					makeTheLampMenue = false;
				}
				GUILayout.EndVertical();
				GUILayout.EndHorizontal();
				GUILayout.EndArea();
			}
		}
	}
}
