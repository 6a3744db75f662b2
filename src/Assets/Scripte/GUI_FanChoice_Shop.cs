/*
 * Runs a shop screen for fans, drawn each frame with Unity's immediate-mode GUI. Awake fills
 * fanList with the "Fan"-tagged objects whose device is flagged for the shop, unless the list was
 * already filled in the Inspector. OnGUI shows one of two views, switched by makeTheFanMenue. The
 * list view has filter and sort buttons and a scrolling list of the fans that pass the active
 * filter. The buy dialog charges the player for the fan at index theChoice and adds a
 * quarter-priced copy of its device to the inventory. Update scrolls the list by touch drag, and
 * OnDisable returns the screen to the list view.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;

public class GUI_FanChoice_Shop : MonoBehaviour
{

	//General:
	[Header("Required - GFX")]
	public GUISkin mySkin;
	public GUISkin myInfoSkin;

	//Data:
	[Header("Required - Game Data")]
	private Vector2 scrollPositionFanChoice;
	/// <summary>
	/// Fans offered in the shop, each expected to carry a Script_Device. Sort and shuffle reorder
	/// this list in place, so theChoice is only meaningful against the order it had when a fan was
	/// picked.
	/// </summary>
	public List<GameObject> fanList = new List<GameObject> ();
	/// <summary>
	/// False shows the filterable list and true shows the buy dialog for fanList[theChoice].
	/// </summary>
	private bool makeTheFanMenue = false;
	/// <summary>
	/// Index into fanList of the fan picked for purchase. It is set only when the player can afford
	/// that fan, and read by the Buy button.
	/// </summary>
	int theChoice = 0;

	//The Fan-Filter & Infoscreen:
	[Header ("The Fan-Filter & Infoscreen")]
	public Texture2D windIconOff;
	public Texture2D coolingIconOff;
	public Texture2D humidifieIconOff;
	public Texture2D loudnessImage;
	public Texture2D filterImageOff;
	Texture2D toggleTex;
	/// <summary>
	/// Filter flags. Each filter button sets exactly one of these to true and the others to false,
	/// and wind starts true, so exactly one filter is always active.
	/// </summary>
	private bool isWind = true;
	private bool iscooling = false;
	private bool ishumidifieing = false;
	private bool isFiltering = false;


	////////////////////
	//Awake and update:
	void OnDisable ()
	{
		// Leaves the dialog view, so re-enabling the component shows the list instead of a pending
		// purchase.
		makeTheFanMenue = false;
	}

	void Awake ()
	{
		// An Inspector-filled list is kept as it is; only an empty one is built from the scene.
		if (this.fanList.Count == 0)
		{
			//Collect all fans that are displayed in the shop:
			foreach (GameObject go in GameObject.FindGameObjectsWithTag ("Fan"))
			{
				// FindGameObjectsWithTag returns only active objects, and each must have a
				// Script_Device, or GetComponent returns null here.
				if (go.GetComponent <Script_Device> ().device.displayedInTheShop == true)
				{
					this.fanList.Add (go);
				}
			}
			//Sortieren mit "LINQ"-Funktionen:
			fanList = fanList.OrderBy (tile => tile.name).ToList ();
		}
	}

	/// <summary>
	/// Scrolls the fan list by touch, since GUILayout scroll views do not follow finger drags on
	/// their own.
	/// </summary>
	void Update ()
	{
		// Only the first touch counts, and only while it moves, so taps alone do not scroll the
		// list.
		if (Input.touchCount > 0)
		{
			Touch touch = Input.touches [0];
			if (touch.phase == TouchPhase.Moved)
			{
				// The vertical drag is scaled by the player's scroll speed setting and added to
				// the same position that BeginScrollView reads in OnGUI.
				scrollPositionFanChoice.y += touch.deltaPosition.y * GameData.current.scrollSpeedSrollviews;
			}
		}
	}


	////////////////////
	//Methods:
	void OnGUI ()
	{
		// With no fans, or while the information overlay is on, nothing is drawn at all.
		if (fanList.Count > 0)
		{
			if (GameData.informationOn == false)
			{
				// The top button row uses the info skin; the list box and the dialog switch to
				// mySkin further down.
				GUI.skin = this.myInfoSkin;
				if (makeTheFanMenue == false)
				{
					///////////////////////////////
					//Relative Setting of the Size:
					float totalBoxWidth = Screen.width * 0.75f;
					// The top row y is H/2 - 0.3H - 0.05H - padding = 0.15H - padding. With a
					// height of 1000 and padding 10, the buttons sit at y = 140.
					float totalBoxHeight = Screen.height * 0.6f;

					//The button for option 1: Wind:
					if (GUI.Button (new Rect (GameData.paddingSettingsWindow, Screen.height / 2 - totalBoxHeight / 2 - (Screen.height *0.05f) - GameData.paddingSettingsWindow, GameData.buttonSmall, GameData.buttonSmall), windIconOff))
					{
						// Choosing a filter keeps the list view open; the makeTheFanMenue
						// assignment repeats the value this branch already has.
						this.isWind = true;
						this.ishumidifieing = false;
						this.iscooling = false;
						this.isFiltering = false;
						this.makeTheFanMenue = false;
					}
					if (isWind == true)
					{
						// The green frame is drawn 3 px right of the active filter's button to
						// mark it as selected.
						GUI.Label (new Rect (GameData.paddingSettingsWindow + 3, Screen.height / 2 - totalBoxHeight / 2 - (Screen.height *0.05f) - GameData.paddingSettingsWindow, GameData.buttonSmall, GameData.buttonSmall), GameData.ButtonFrameRound_green);
					}

					//The button for option 2: Cooling:
					if (GUI.Button (new Rect (GameData.paddingSettingsWindow + (Screen.width / 5 / 2), Screen.height / 2 - totalBoxHeight / 2 - (Screen.height *0.05f) - GameData.paddingSettingsWindow, GameData.buttonSmall, GameData.buttonSmall), coolingIconOff))
					{
						this.iscooling = true;
						this.isWind = false;
						this.ishumidifieing = false;
						this.isFiltering = false;
						this.makeTheFanMenue = false;
					}
					if (iscooling == true)
					{
						GUI.Label (new Rect (GameData.paddingSettingsWindow + (Screen.width / 5 / 2) + 3, Screen.height / 2 - totalBoxHeight / 2 - (Screen.height *0.05f) - GameData.paddingSettingsWindow, GameData.buttonSmall, GameData.buttonSmall), GameData.ButtonFrameRound_green);
					}

					//The button for option 3: Humidifie:
					if (GUI.Button (new Rect (GameData.paddingSettingsWindow + (2*(Screen.width / 5 / 2)), Screen.height / 2 - totalBoxHeight / 2 - (Screen.height *0.05f) - GameData.paddingSettingsWindow, GameData.buttonSmall, GameData.buttonSmall), humidifieIconOff))
					{
						this.ishumidifieing = true;
						this.isWind = false;
						this.iscooling = false;
						this.isFiltering = false;
						this.makeTheFanMenue = false;
					}
					if (ishumidifieing == true)
					{
						GUI.Label (new Rect (GameData.paddingSettingsWindow + (2*(Screen.width / 5 / 2)) + 3, Screen.height / 2 - totalBoxHeight / 2 - (Screen.height *0.05f) - GameData.paddingSettingsWindow, GameData.buttonSmall, GameData.buttonSmall), GameData.ButtonFrameRound_green);
					}

					//The button for option 4: Filter:
					if (GUI.Button (new Rect (GameData.paddingSettingsWindow + (3*(Screen.width / 5 / 2)), Screen.height / 2 - totalBoxHeight / 2 - (Screen.height *0.05f) - GameData.paddingSettingsWindow, GameData.buttonSmall, GameData.buttonSmall), filterImageOff))
					{
						this.isFiltering = true;
						this.isWind = false;
						this.iscooling = false;
						this.ishumidifieing = false;
						this.makeTheFanMenue = false;
					}
					if (isFiltering == true)
					{
						GUI.Label (new Rect (GameData.paddingSettingsWindow + (3*(Screen.width / 5 / 2)) + 3, Screen.height / 2 - totalBoxHeight / 2 - (Screen.height *0.05f) - GameData.paddingSettingsWindow, GameData.buttonSmall, GameData.buttonSmall), GameData.ButtonFrameRound_green);
					}

					//Sort ascending (2 pictures:
					if (GUI.Button (new Rect (GameData.paddingSettingsWindow + totalBoxWidth - (GameData.buttonSmall / 1.5f + GameData.paddingSettingsWindow) * 3, Screen.height / 2 - totalBoxHeight / 2 - (Screen.height *0.05f) - GameData.paddingSettingsWindow + GameData.buttonSmall / 3, GameData.buttonSmall / 1.5f, GameData.buttonSmall / 1.5f), this.gameObject.GetComponent<GUI_ShopScreen>().imageSortAscending))
					{
						this.GetComponent <Script_AudioEffectManager> ().PlayAnAudioEffect (0);
						// The list is reordered in place. This is safe for theChoice only because
						// these buttons exist solely in the list view, before any fan is picked.
						ListSpecialFunctions.SortDeviceListInDirection (this.fanList, true);
					}

					//Sort descending (2 pictures):
					if (GUI.Button (new Rect (GameData.paddingSettingsWindow + totalBoxWidth - (GameData.buttonSmall / 1.5f + GameData.paddingSettingsWindow) * 2, Screen.height / 2 - totalBoxHeight / 2 - (Screen.height *0.05f) - GameData.paddingSettingsWindow + GameData.buttonSmall / 3, GameData.buttonSmall / 1.5f, GameData.buttonSmall / 1.5f), this.gameObject.GetComponent<GUI_ShopScreen>().imageSortDescending))
					{
						this.GetComponent <Script_AudioEffectManager> ().PlayAnAudioEffect (0);
						ListSpecialFunctions.SortDeviceListInDirection (this.fanList, false);
					}

					//Shuffle List:
					if (GUI.Button (new Rect (GameData.paddingSettingsWindow + totalBoxWidth - (GameData.buttonSmall / 1.5f + GameData.paddingSettingsWindow) * 1, Screen.height / 2 - totalBoxHeight / 2 - (Screen.height *0.05f) - GameData.paddingSettingsWindow + GameData.buttonSmall / 3, GameData.buttonSmall / 1.5f, GameData.buttonSmall / 1.5f), this.gameObject.GetComponent<GUI_ShopScreen>().imageSortShuffle))
					{
						this.GetComponent <Script_AudioEffectManager> ().PlayAnAudioEffect (0);
						// Shuffle is an extension method on the list and also reorders it in
						// place.
						fanList.Shuffle ();
					}

					GUI.skin = this.mySkin;
					// The box starts at 2.5 × buttonSmall from the top and reaches the bottom of
					// the screen minus two paddings. The layout area below is inset by one more
					// padding on each side.
					GUI.Box (new Rect (GameData.paddingSettingsWindow, GameData.buttonSmall * 1.5f + GameData.buttonSmall, totalBoxWidth, Screen.height - GameData.buttonSmall * 1.5f - GameData.buttonSmall - (2 * GameData.paddingSettingsWindow)), string.Empty);

					GUILayout.BeginArea (new Rect (2 * GameData.paddingSettingsWindow, GameData.buttonSmall * 1.5f + GameData.buttonSmall + GameData.paddingSettingsWindow, totalBoxWidth - 2 * GameData.paddingSettingsWindow, Screen.height - GameData.buttonSmall * 1.5f - GameData.buttonSmall - (4 * GameData.paddingSettingsWindow)));
					// The returned position is stored so that the scroll survives to the next
					// OnGUI call, where Update may also have changed it.
					scrollPositionFanChoice = GUILayout.BeginScrollView (scrollPositionFanChoice);

					//The Items of the Inventory:
					bool separate = false;
					// Each fan is tested against the single active filter, and only fans whose
					// matching stat is above zero are drawn.
					for (int i = 0; i < fanList.Count; i++)
					{
						//Program the filter by fanList[i]:
						bool builder = false;

						//First: Wind:
						if (isWind == true)
						{
							// A fan with windIntensity 0 is hidden under the wind filter. Because
							// only one flag is set, the last if-block that runs decides builder.
							if (fanList[i].GetComponent<Script_Device>().device.fanSettings.windIntensity > 0)
							{
								builder = true;
							}
							else
							{
								builder = false;
							}
						}

						//Second: Cooling:
						if (iscooling == true)
						{
							if (fanList [i].GetComponent<Script_Device>().device.fanSettings.coolingEffectTempRoomspace > 0)
							{
								builder = true;
							}
							else
							{
								builder = false;
							}
						}

						//Third: Humidifie:
						if (ishumidifieing == true)
						{
							if (fanList [i].GetComponent<Script_Device>().device.humidifierSettings.floatingWaterIntensityRoomspace > 0)
							{
								builder = true;
							}
							else
							{
								builder = false;
							}
						}

						//Fourth: Filter:
						if (isFiltering == true)
						{
							if (fanList [i].GetComponent<Script_Device>().device.fanSettings.filteringEffectRoom > 0)
							{
								builder = true;
							}
							else
							{
								builder = false;
							}
						}

						//Result of the Filter:
						if (builder)
						{
							// The divider uses GameData's texture here, while the manufacturer
							// block below uses GUI_ApartmentScreen's.
							if (separate)
							{
								//Vertical space between:
								GUILayout.Space (GameData.buttonSmall/4);
								//Horizontal line:
								GUILayout.BeginHorizontal();
								GUILayout.Label(GameData.dividerTexture, GameData.current.style);
								GUILayout.EndHorizontal();
								//Vertical space between:
								GUILayout.Space (GameData.buttonSmall/4);
							}
							separate = true;

							GUILayout.BeginHorizontal ();

							// makeTheFanMenue is checked again inside the loop because a click can
							// set it partway through this pass. Fans after the clicked one are
							// then drawn as plain images rather than buttons.
							if (!makeTheFanMenue) {
								if (GUILayout.Button (fanList [i].GetComponent <Script_Device>().deviceImage, GUILayout.Width (GameData.buttonSmall * 2), GUILayout.Height (GameData.buttonSmall * 2)))
								{
									this.GetComponent <Script_AudioEffectManager> ().PlayAnAudioEffect (0);
									// Both checks must pass: money against price, and harvest
									// points against the harvest point cost. From each, the amount
									// PlayerManager.GetPlayerEkRabatt returns for that same value
									// is subtracted, which matches what the Buy button later
									// deducts.
									if (GameData.current.activePlayerData.money >= fanList [i].GetComponent <Script_Device>().device.price - PlayerManager.GetPlayerEkRabatt (fanList [i].GetComponent <Script_Device>().device.price) &&
										GameData.current.activePlayerData.harvestpoints >= fanList [i].GetComponent <Script_Device>().device.harvestPoints - PlayerManager.GetPlayerEkRabatt (fanList [i].GetComponent <Script_Device>().device.harvestPoints)) {
										this.theChoice = i;
										this.makeTheFanMenue = true;
									} else {
										// Only EN and DE set a text; in any other language the
										// message is still raised but keeps its previous text.
										switch (GameData.language) {
										case Language.EN:
											GameData.messageText = "Sorry, you don´t have enough money to buy this fan.";
											break;
										case Language.DE:
											GameData.messageText = "Du hast nicht genug Geld für diesen Lüfter.";
											break;
										}
										GameData.current.isMessage = true;
									}
								}
							} else {
								GUILayout.Label (fanList [i].GetComponent <Script_Device>().deviceImage, GUILayout.Width (GameData.buttonSmall * 2), GUILayout.Height (GameData.buttonSmall * 2));
							}

							GUILayout.BeginVertical ();

							switch (GameData.language) {
							case Language.EN:
								// Power is rounded to a whole number, so 1499.6 shows as "1500 W".
								GUILayout.Label (fanList [i].GetComponent <Script_Device>().device.deviceName + " " + fanList [i].GetComponent <Script_Device>().device.devicePower.ToString("0") + " W", GameData.current.style);
								break;
							case Language.DE:
								GUILayout.Label (fanList [i].GetComponent <Script_Device>().nameDE + " " + fanList [i].GetComponent <Script_Device>().device.devicePower.ToString("0") + " W", GameData.current.style);
								break;
							}

							// The discount percentage only changes the label prefix and style. The
							// amount shown comes from GUIFunctions.makeShorterMoneyStringShop
							// using the undiscounted price and harvest points.
							if (fanList [i].GetComponent <Script_Device>().device.discount == 0)
							{
								GUILayout.Label (GUIFunctions.makeShorterMoneyStringShop(fanList [i].GetComponent <Script_Device>().device.price, fanList [i].GetComponent <Script_Device>().device.harvestPoints), GameData.current.styleNoDiscount);
							}
							else
							{
								switch (GameData.language) {
								case Language.EN:
									GUILayout.Label ("-" + fanList [i].GetComponent <Script_Device>().device.discount + "% | " + GUIFunctions.makeShorterMoneyStringShop(fanList [i].GetComponent <Script_Device>().device.price, fanList [i].GetComponent <Script_Device>().device.harvestPoints), GameData.current.styleDiscount);
									break;
								case Language.DE:
									GUILayout.Label ("-" + fanList [i].GetComponent <Script_Device>().device.discount + "% | " + GUIFunctions.makeShorterMoneyStringShop(fanList [i].GetComponent <Script_Device>().device.price, fanList [i].GetComponent <Script_Device>().device.harvestPoints), GameData.current.styleDiscount);
									break;
								}
							}

							//Optionen - Anzeige "Hersteller" "TypeDesignation" "TypeAdditive" - wenn angemeldet:
							if (fanList [i].GetComponent<Script_Device>().deviceManufacturer != DeviceManufacturer.none)
							{
								//Vertical space between:
								GUILayout.Space (GameData.buttonSmall/4);

								//Horizontal line:
								GUILayout.BeginHorizontal();
								// The divider is two thirds of the box width minus one small
								// button. With a box width of 900 and buttonSmall of 60, that is
								// 540 px.
								GUILayout.Label(this.GetComponent<GUI_ApartmentScreen>().dividerTexture, GameData.current.style, GUILayout.Height (GameData.paddingSettingsWindow), GUILayout.Width(totalBoxWidth / 3 * 2 - GameData.buttonSmall));
								GUILayout.EndHorizontal();

								GUILayout.BeginHorizontal ();
								GUILayout.BeginVertical ();
								GUILayout.Label (fanList [i].GetComponent<Script_Device>().deviceManufacturerName, GameData.current.styleWhiteLeftSmall);
								GUILayout.EndVertical ();
								GUILayout.BeginVertical ();
								GUILayout.Label (fanList [i].GetComponent<Script_Device>().typeDesignation, GameData.current.styleWhiteLeftSmall);
								GUILayout.EndVertical ();
								GUILayout.BeginVertical ();
								GUILayout.Label (fanList [i].GetComponent<Script_Device>().typeAdditive, GameData.current.styleWhiteLeftSmall);
								GUILayout.EndVertical ();
								GUILayout.EndHorizontal ();

								//Vertical space between:
								GUILayout.Space (GameData.paddingSettingsWindow);

								GUILayout.BeginHorizontal ();
								//Logo (Midi) - links:
								if (fanList [i].GetComponent<Script_Device>().Logo != null)
								{
									GUILayout.BeginVertical ();
									// The logo is clickable only when both a URL is set and
									// linkLogo is true. Otherwise it is drawn as a plain image at
									// the same height.
									if (fanList [i].GetComponent<Script_Device>().URL != string.Empty && fanList [i].GetComponent<Script_Device>().linkLogo == true)
									{
										if (GUILayout.Button (fanList [i].GetComponent<Script_Device>().Logo, GameData.current.style, GUILayout.Height (GameData.buttonSmall/2)))
										{
											Application.OpenURL (fanList [i].GetComponent<Script_Device>().URL);
										}
									}
									else
									{
										GUILayout.Label (fanList [i].GetComponent<Script_Device>().Logo, GameData.current.style, GUILayout.Height (GameData.buttonSmall/2));
									}
									GUILayout.EndVertical ();
								}

								//Information (Small) - rechts:
								if (fanList [i].GetComponent<Script_Device>().showToProductButton == true)
								{
									GUILayout.BeginVertical ();
									// An entry whose product URL is empty gets an empty vertical
									// group and no button.
									if (fanList [i].GetComponent<Script_Device>().productURL != string.Empty && fanList [i].GetComponent<Script_Device>().showToProductButton == true)
									{
										if (GUILayout.Button (this.GetComponent<GUI_RoomScreen> ().informationButtonOff, GameData.current.style, GUILayout.Height (GameData.buttonSmall/2)))
										{
											Application.OpenURL (fanList [i].GetComponent<Script_Device>().productURL);
										}
									}
									GUILayout.EndVertical ();
								}
								GUILayout.EndHorizontal ();

								//Vertical space between:
								GUILayout.Space (GameData.paddingSettingsWindow);

								//Horizontal line:
								GUILayout.BeginHorizontal();
								GUILayout.Label(this.GetComponent<GUI_ApartmentScreen>().dividerTexture, GameData.current.style, GUILayout.Height (GameData.paddingSettingsWindow), GUILayout.Width(totalBoxWidth / 3 * 2 - GameData.buttonSmall));
								GUILayout.EndHorizontal();
							}

							//Vertical space between:
							GUILayout.Space (GameData.paddingSettingsWindow);

							// Languages other than EN and DE show no description, while the
							// surrounding vertical and horizontal groups are still closed below.
							switch (GameData.language) {
							case Language.EN:
								GUILayout.BeginHorizontal ();
								GUILayout.Label (fanList [i].GetComponent <Script_Device>().description, GameData.current.styleWhiteLeftSmall);
								GUILayout.EndHorizontal ();
								break;
							case Language.DE:
								GUILayout.BeginHorizontal ();
								GUILayout.Label (fanList [i].GetComponent <Script_Device>().descriptionDE, GameData.current.styleWhiteLeftSmall);
								GUILayout.EndHorizontal ();
								break;
							}
							GUILayout.EndVertical ();

							GUILayout.EndHorizontal ();
							
							//Vertical space between:
							GUILayout.Space (GameData.buttonSmall/4);
							
							// The stat row shows an icon and a value for each property above zero,
							// so a fan with only wind and loudness shows two pairs.
							GUILayout.BeginHorizontal ();
							
							if (fanList [i].GetComponent<Script_Device>().device.fanSettings.windIntensity > 0)
							{
								GUILayout.BeginVertical (GUILayout.Width (GameData.buttonSmall), GUILayout.Height (GameData.buttonSmall));
								GUILayout.Label (windIconOff, GUILayout.Width (GameData.buttonSmall), GUILayout.Height (GameData.buttonSmall));
								GUILayout.EndVertical ();
								GUILayout.BeginVertical ();
								// Wind and cooling use two decimals: 3.456 shows as "3.46 mph".
								GUILayout.Label (fanList [i].GetComponent<Script_Device>().device.fanSettings.windIntensity.ToString("0.00") + " mph", GUILayout.Width (GameData.buttonSmall * 2));
								GUILayout.EndVertical ();
							}
							
							if (fanList [i].GetComponent<Script_Device>().device.fanSettings.coolingEffectTempRoomspace > 0)
							{
								GUILayout.BeginVertical (GUILayout.Width (GameData.buttonSmall), GUILayout.Height (GameData.buttonSmall));
								GUILayout.Label (coolingIconOff, GUILayout.Width (GameData.buttonSmall), GUILayout.Height (GameData.buttonSmall));
								GUILayout.EndVertical ();
								GUILayout.BeginVertical ();
								GUILayout.Label (fanList [i].GetComponent<Script_Device>().device.fanSettings.coolingEffectTempRoomspace.ToString("0.00") + " °C");
								GUILayout.EndVertical ();
							}
							
							if (fanList [i].GetComponent<Script_Device>().device.humidifierSettings.floatingWaterIntensityRoomspace > 0)
							{
								GUILayout.BeginVertical (GUILayout.Width (GameData.buttonSmall), GUILayout.Height (GameData.buttonSmall));
								GUILayout.Label (humidifieIconOff, GUILayout.Width (GameData.buttonSmall), GUILayout.Height (GameData.buttonSmall));
								GUILayout.EndVertical ();
								GUILayout.BeginVertical ();
								// Humidity, filtering and loudness are rounded to whole numbers:
								// 249.5 ml/h is formatted by ToString("0") without decimals.
								GUILayout.Label (fanList [i].GetComponent<Script_Device>().device.humidifierSettings.floatingWaterIntensityRoomspace.ToString("0") + " ml/h");
								GUILayout.EndVertical ();
							}
							
							if (fanList [i].GetComponent<Script_Device>().device.fanSettings.filteringEffectRoom > 0)
							{
								GUILayout.BeginVertical (GUILayout.Width (GameData.buttonSmall), GUILayout.Height (GameData.buttonSmall));
								GUILayout.Label (filterImageOff, GUILayout.Width (GameData.buttonSmall), GUILayout.Height (GameData.buttonSmall));
								GUILayout.EndVertical ();
								GUILayout.BeginVertical ();
								GUILayout.Label (fanList [i].GetComponent<Script_Device>().device.fanSettings.filteringEffectRoom.ToString("0") + " m³/h");
								GUILayout.EndVertical ();
							}
							
							if (fanList [i].GetComponent<Script_Device>().device.currentLoudnessDevices > 0)
							{
								GUILayout.BeginVertical (GUILayout.Width (GameData.buttonSmall), GUILayout.Height (GameData.buttonSmall));
								GUILayout.Label (loudnessImage, GUILayout.Width (GameData.buttonSmall), GUILayout.Height (GameData.buttonSmall));
								GUILayout.EndVertical ();
								GUILayout.BeginVertical ();
								GUILayout.Label (fanList [i].GetComponent<Script_Device>().device.currentLoudnessDevices.ToString("0") + " db");
								GUILayout.EndVertical ();
							}
							
							GUILayout.EndHorizontal ();
						}
					}
					GUILayout.EndScrollView ();
					GUILayout.EndArea ();
				}
				else
				{
					//The screen for the buy-Decision:
					GUI.skin = this.mySkin;
					// Screen.width * 2 / 4 and Screen.height / 4 are integer divisions. A 1080 ×
					// 1920 screen gives a 540 × 480 dialog, centered with its top-left at (270,
					// 720).
					float totalBoxWidth = Screen.width * 2 / 4;
					float totalBoxHeight = Screen.height / 4;
					float myTopleftX = Screen.width / 2 - totalBoxWidth / 2;
					float myTopleftY = Screen.height / 2 - totalBoxHeight / 2;
					// The backing box reaches one padding past the dialog on the left and right,
					// and two paddings above and below.
					GUI.Box (new Rect (myTopleftX - GameData.paddingSettingsWindow, myTopleftY - 2 * GameData.paddingSettingsWindow, totalBoxWidth + 2 * GameData.paddingSettingsWindow, totalBoxHeight + 2 * (2 * GameData.paddingSettingsWindow)), string.Empty);
					Rect myButtonBuyDecision = new Rect (myTopleftX, myTopleftY, totalBoxWidth, totalBoxHeight);
					GUILayout.BeginArea (myButtonBuyDecision);
					GUILayout.BeginHorizontal ();

					//The first button:
					string outputString = string.Empty;
					switch (GameData.language) {
					case Language.EN:
						outputString = "Buy";
						break;
					case Language.DE:
						outputString = "Kaufen";
						break;
					}
					GUILayout.BeginVertical ();
					// GUI.Button inside BeginArea takes area-local coordinates. Buy fills the left
					// half of the dialog less the padding, and Break starts one padding past the
					// middle.
					if (GUI.Button (new Rect (GameData.paddingSettingsWindow, 0, totalBoxWidth / 2 - 2 * GameData.paddingSettingsWindow, totalBoxHeight), outputString))
					{
						this.GetComponent <Script_AudioEffectManager> ().PlayAnAudioEffect (2);
						//Make the payment:
						GameData.current.activePlayerData.money -= fanList [theChoice].GetComponent <Script_Device>().device.price - PlayerManager.GetPlayerEkRabatt (fanList [theChoice].GetComponent <Script_Device>().device.price);
						GameData.current.activePlayerData.harvestpoints -= fanList [theChoice].GetComponent <Script_Device>().device.harvestPoints - PlayerManager.GetPlayerEkRabatt (fanList [theChoice].GetComponent <Script_Device>().device.harvestPoints);
						//Storage:
						string myText = string.Empty;
						// The confirmation text gets an extra sentence only when
						// SetPlayerEinkaufStat reports true. Its switch has a default case, so any
						// language other than DE gets the English text.
						if (PlayerManager.SetPlayerEinkaufStat (0.01f) == true)
						{
							switch (GameData.language) {
							case Language.EN:
							default:
								myText = "You get + 0.01 Purchase.";
								break;
							case Language.DE:
								myText = "Du bekommst +0.01 Einkauf";
								break;
							}
						}
						// The inventory receives a separate Device object. Only that object has
						// its price and harvest points cut, and the shop entry's device is not
						// written here.
						Device myDevice = DeviceManager.DeepCopyDevice (this.fanList [this.theChoice].GetComponent <Script_Device>().device);
						// The stored values are a quarter of the shop values, rounded to whole
						// numbers: a price of 100 becomes 25, and 7 harvest points become 1.75,
						// stored as 2.
						myDevice.price = Mathf.RoundToInt(myDevice.price/4f);
						myDevice.harvestPoints = Mathf.RoundToInt(myDevice.harvestPoints/4f);
						GameData.current.activePlayerData.inventory.fan.Add (myDevice);

						switch (GameData.language) {
						case Language.EN:
							GameData.messageText = "Now it's your fan." + myText;
							break;
						case Language.DE:
							GameData.messageText = "Jetzt ist es dein Lüfter." + myText;
							break;
						}
						GameData.current.isMessage = true;

						// Returning to the list view ends the purchase. theChoice keeps its old
						// value but is read again only after a new fan is picked.
						this.makeTheFanMenue = false;
					}
					GUILayout.EndVertical ();

					//The second button:
					switch (GameData.language) {
					case Language.EN:
						outputString = "Break";
						break;
					case Language.DE:
						outputString = "Abbruch";
						break;
					}
					GUILayout.BeginVertical ();
					if (GUI.Button (new Rect (GameData.paddingSettingsWindow + totalBoxWidth / 2, 0, totalBoxWidth / 2 - 2 * GameData.paddingSettingsWindow, totalBoxHeight), outputString))
					{
						// Break plays a different sound than Buy and returns to the list without
						// changing the player's data.
						this.GetComponent <Script_AudioEffectManager> ().PlayAnAudioEffect (3);
						this.makeTheFanMenue = false;
					}
					GUILayout.EndVertical ();

					GUILayout.EndHorizontal ();
					GUILayout.EndArea ();
				}
			}
		}
	}
}
