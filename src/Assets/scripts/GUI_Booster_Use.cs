/*
 * Shows the player's booster inventory as a scrollable IMGUI list, lets the player apply a chosen
 * booster to the plant in the current apartment, room and room space, or sell it back for a
 * quarter of its price and harvest points. Two flags, makeTheBoosterMenue and additionalQuestion,
 * pick one of three panels that OnGUI draws each frame: the list, an action panel (use, sell,
 * cancel) and a sell confirmation. theChoice carries the clicked inventory index and go the
 * matching template object from the list pass into the later panels. Applying a booster runs
 * makeANewBooster, which finds the template in GUI_BoosterChoice_Shop.boosterList with the same
 * name, type and time and rewrites the plant's values and time strings. Using or selling ends by
 * disabling this component, and OnDisable puts the screen back into list mode for the next
 * opening.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;
using System;
using UnityEngine.Advertisements;

/// <summary>
/// This class make the GUI for booster using
/// </summary>
public class GUI_Booster_Use : MonoBehaviour
{

	// Here are all Images and all GUI Styles which is used for the .OnGUI() 

	[Header("Required - GFX")]
	public GUISkin mySkin;
	/// <summary>
	/// mySkin draws the list box, rows and action panel; myInfoSkin is set for the sort buttons and
	/// the sell confirmation, so the skin is switched several times inside one OnGUI pass.
	/// </summary>
	public GUISkin myInfoSkin;

	// Here are all non public variables which is used for the .OnGUI() 

	[Header("Required - Game Data")]
	Vector2 scrollPositionBoosterChoice;
	/// <summary>
	/// False shows the booster list; true shows the action panel for the booster at theChoice, or
	/// the sell confirmation when additionalQuestion is also set.
	/// </summary>
	bool makeTheBoosterMenue = false;
	/// <summary>
	/// Set by the Sell button and cleared by either confirmation button; while it is true the list
	/// rows draw their image buttons but ignore clicks.
	/// </summary>
	bool additionalQuestion = false;
	/// <summary>
	/// Index into GameData.current.activePlayerData.inventory.boosters recorded when a row is
	/// clicked; the action and sell panels read and remove the item at this index, so the list must
	/// not be reordered between the click and the decision.
	/// </summary>
	int theChoice;


	/// <summary>
	/// The Header attribute only labels the inspector; these textures are the icons in each row's
	/// detail strip, one per booster type plus the clock for timed boosters.
	/// </summary>
	[Header("Images Details")]
	public Texture2D growImage;
	public Texture2D dryImage;
	/// <summary>
	/// Drawn before the type icon only when the booster's boosterTime is not none, marking it as a
	/// time-skip booster instead of a percentage booster.
	/// </summary>
	public Texture2D timeImage;
	public Texture2D strengthImage;
	public Texture2D healthImage;
	/// <summary>
	/// Holds the template object found for the last list row drawn; because the loop stops at the
	/// clicked row, it keeps that row's template while the action panel shows its German name.
	/// </summary>
	GameObject go;



	/// <summary>
	/// Resets to list mode whenever the component is disabled, including the self-disable after
	/// using or selling; the sell path leaves makeTheBoosterMenue true and relies on this reset so
	/// the next opening does not start on the action panel.
	/// </summary>
	void OnDisable()
	{
		makeTheBoosterMenue = false;
	}



	/// <summary>
	/// Adds touch dragging to the scroll view, because the GUILayout scroll view does not follow
	/// touch drags by itself here.
	/// </summary>
	void Update()
	{
		// Only the first touch is read, so a second finger neither scrolls nor changes the drag.
		if (Input.touchCount > 0)
		{
			// ********
			// touch und drag
			// ********
			Touch touch = Input.touches[0];

			// Only movement frames change the offset; Began, Stationary and Ended phases leave it
			// alone.
			if (touch.phase == TouchPhase.Moved)
			{
				// deltaPosition[1] is the vertical drag in pixels; an upward drag (positive delta)
				// raises the scroll y, moving further down the list, scaled by
				// scrollSpeedSrollviews. For example a 20 pixel drag with speed 1.5 adds 30 to the
				// offset.
				scrollPositionBoosterChoice.y += touch.deltaPosition[1] * GameData.current.scrollSpeedSrollviews;
			}
		}
	}



	/// <summary>
	/// Redraws every frame from the flags: list mode, action panel, or sell confirmation; all three
	/// read the inventory list directly from GameData.current.
	/// </summary>
	void OnGUI()
	{
		// While GameData.informationOn is set nothing of this screen is drawn or clickable.
		if (!GameData.informationOn)
		{
			
			//layout sizes
			GUI.skin = myInfoSkin;

			// List mode: sort buttons above the box, then one row per inventory booster inside a
			// scroll view.
			if (!makeTheBoosterMenue)
			{
				// Screen.width and Screen.height are ints, so the divisions by 3 and 5 truncate
				// before becoming floats. With a 1200x800 screen and padding 10: width 400, height
				// 440, theFirstThird 240, unterLine 80, and the box sits at x 260, y 180.
				float width = Screen.width / 3;
				float height = Screen.height * 0.55f;
				float theFirstThird = (Screen.width / 5);
				float unterLine = theFirstThird / 3;



				// *** some sort boxes ***
				if (GUI.Button(new Rect(GameData.paddingSettingsWindow + (width - 3 * ((GameData.buttonSmall / 1.5f) + GameData.paddingSettingsWindow)), Screen.height / 2 - height / 2 - (Screen.height * 0.05f) - GameData.paddingSettingsWindow, GameData.buttonSmall / 1.5f, GameData.buttonSmall / 1.5f), GetComponent<GUI_ShopScreen>().imageSortAscending))
				{
					// The three sort buttons share one row at x = padding + width - k * (size +
					// padding) for k = 3, 2, 1, with size = buttonSmall / 1.5, and y set 5% of the
					// screen height plus padding above the box's vertical centre line. With
					// buttonSmall 60, padding 10, width 400 and height 440 on a 1200x800 screen:
					// size 40, x values 260, 310, 360, y 130.
					GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(0);
					// Sorts the player's inventory list in place, so row order and the indices
					// later stored in theChoice follow the new order.
					ListSpecialFunctions.SortBoosterUseScreenListInDirection(GameData.current.activePlayerData.inventory.boosters, true);
				}

				if (GUI.Button(new Rect(GameData.paddingSettingsWindow + (width - 2 * ((GameData.buttonSmall / 1.5f) + GameData.paddingSettingsWindow)), Screen.height / 2 - height / 2 - (Screen.height * 0.05f) - GameData.paddingSettingsWindow, GameData.buttonSmall / 1.5f, GameData.buttonSmall / 1.5f), GetComponent<GUI_ShopScreen>().imageSortDescending))
				{
					GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(0);
					// Same list sorted in the other direction (false).
					ListSpecialFunctions.SortBoosterUseScreenListInDirection(GameData.current.activePlayerData.inventory.boosters, false);
				}

				if (GUI.Button(new Rect(GameData.paddingSettingsWindow + (width - 1 * ((GameData.buttonSmall / 1.5f) + GameData.paddingSettingsWindow)), Screen.height / 2 - height / 2 - (Screen.height * 0.05f) - GameData.paddingSettingsWindow, GameData.buttonSmall / 1.5f, GameData.buttonSmall / 1.5f), GetComponent<GUI_ShopScreen>().imageSortShuffle))
				{
					GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(0);
					// Reorders the inventory list in place through the Shuffle extension, so the
					// next frame draws the rows in the new order.
					GameData.current.activePlayerData.inventory.boosters.Shuffle();
				}



				// *** One window only for booster choice menue ***
				GUI.skin = mySkin;
				// make the box for booster choice
				GUI.Box(new Rect(2 * GameData.paddingSettingsWindow + theFirstThird, 2 * (unterLine + GameData.paddingSettingsWindow), width, height), "");
				// make area with inner sizes
				GUILayout.BeginArea(new Rect(3 * GameData.paddingSettingsWindow + theFirstThird, 2 * (unterLine + GameData.paddingSettingsWindow) + GameData.paddingSettingsWindow, width - (2 * GameData.paddingSettingsWindow), height - (2 * GameData.paddingSettingsWindow)));
				// start scrollview
				scrollPositionBoosterChoice = GUILayout.BeginScrollView(scrollPositionBoosterChoice, GUILayout.Width(width - (2 * GameData.paddingSettingsWindow)), GUILayout.Height(height - (2 * GameData.paddingSettingsWindow)));
				
				// Each row draws the name, a detail strip, the large image button and, between
				// rows, a spacer; the row index is the inventory index used by theChoice.
				for (int i = 0; i < GameData.current.activePlayerData.inventory.boosters.Count; i++)
				{
					// Cleared per row so the lookup below starts fresh; the German name and image
					// button read go, so every inventory name needs a template with the same
					// boosterName.
					go = null;
					// Linear search over the shop's template objects; the first template whose
					// Script_Booster.booster.boosterName equals the inventory booster's name is
					// taken.
					foreach (GameObject loop in GetComponent<GUI_BoosterChoice_Shop>().boosterList)
					{
						if (GameData.current.activePlayerData.inventory.boosters[i].boosterName == loop.GetComponent<Script_Booster>().booster.boosterName)
						{
							go = loop;
							break;
						}
					}


					// Booster details
					GUILayout.BeginHorizontal();
					// English shows the inventory item's own boosterName; German shows nameDE from
					// the matched template.
					switch (GameData.language)
					{
						case Language.EN:
							GUILayout.Label(GameData.current.activePlayerData.inventory.boosters[i].boosterName, GameData.current.style);
							break;
						case Language.DE:
							GUILayout.Label(go.GetComponent<Script_Booster>().nameDE, GameData.current.style);
							break;
					}
					
					GUILayout.EndHorizontal();

					
					// booster image and booster details
					GUILayout.BeginHorizontal();
					// Each type draws the same pattern with its own icon: timed boosters show
					// clock, type icon and the amount of time skipped; untimed boosters show type
					// icon and a percentage.
					switch (GameData.current.activePlayerData.inventory.boosters[i].boosterType)
					{
						case BoosterType.grow:
							// BoosterTime.none marks an instant percentage booster; every other
							// value is a time skip of numberOfTime units.
							if (GameData.current.activePlayerData.inventory.boosters[i].boosterTime != BoosterTime.none)
							{
								GUILayout.BeginVertical(GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall));
								GUILayout.Label(timeImage, GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall));
								GUILayout.EndVertical();

								GUILayout.BeginVertical(GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall));
								GUILayout.Label(growImage, GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall));
								GUILayout.EndVertical();

								GUILayout.BeginVertical(GUILayout.Width(theFirstThird / 1.5f));
								switch (GameData.language)
								{
									case Language.EN:
										// numberOfTime is formatted with "0", so it is rounded to
										// a whole number, then followed by the enum name; 3 with
										// hour shows "3 hour".
										GUILayout.Label(GameData.current.activePlayerData.inventory.boosters[i].numberOfTime.ToString("0") + " " + GameData.current.activePlayerData.inventory.boosters[i].boosterTime.ToString(), GUILayout.Width(theFirstThird / 1.5f));
										break;
									case Language.DE:
										// The German unit comes from casting BoosterTime to
										// BoosterTimeDE, which works by underlying value, so both
										// enums must list their members in the same order.
										GUILayout.Label(GameData.current.activePlayerData.inventory.boosters[i].numberOfTime.ToString("0") + " " + ((BoosterTimeDE)GameData.current.activePlayerData.inventory.boosters[i].boosterTime).ToString(), GUILayout.Width(theFirstThird / 1.5f));
										break;
								}
								
								GUILayout.EndVertical();
							}
							else
							{
								GUILayout.BeginVertical(GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall));
								GUILayout.Label(growImage, GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall));
								GUILayout.EndVertical();

								GUILayout.BeginVertical(GUILayout.Width(theFirstThird / 1.5f));
								// "0.00" gives two decimals after a fixed plus sign: a boostValue
								// of 12.5 shows "+12.50 %".
								GUILayout.Label("+" + GameData.current.activePlayerData.inventory.boosters[i].boostValue.ToString("0.00") + " %", GUILayout.Width(theFirstThird / 1.5f));
								GUILayout.EndVertical();
							}
							break;
						case BoosterType.dry:
							if (GameData.current.activePlayerData.inventory.boosters[i].boosterTime != BoosterTime.none)
							{
								GUILayout.BeginVertical(GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall));
								GUILayout.Label(timeImage, GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall));
								GUILayout.EndVertical();

								GUILayout.BeginVertical(GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall));
								GUILayout.Label(dryImage, GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall));
								GUILayout.EndVertical();

								GUILayout.BeginVertical(GUILayout.Width(theFirstThird / 1.5f));
								switch (GameData.language)
								{
									case Language.EN:
										GUILayout.Label(GameData.current.activePlayerData.inventory.boosters[i].numberOfTime.ToString("0") + " " + GameData.current.activePlayerData.inventory.boosters[i].boosterTime.ToString(), GUILayout.Width(theFirstThird / 1.5f));
										break;
									case Language.DE:
										GUILayout.Label(GameData.current.activePlayerData.inventory.boosters[i].numberOfTime.ToString("0") + " " + ((BoosterTimeDE)GameData.current.activePlayerData.inventory.boosters[i].boosterTime).ToString(), GUILayout.Width(theFirstThird / 1.5f));
										break;
								}
								
								GUILayout.EndVertical();
							}
							else
							{
								GUILayout.BeginVertical(GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall));
								GUILayout.Label(dryImage, GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall));
								GUILayout.EndVertical();

								GUILayout.BeginVertical(GUILayout.Width(theFirstThird / 1.5f));
								// Dry boosters may lower dryness, so a negative value keeps its
								// own minus sign and only non-negative values get "+": -5 shows
								// "-5.00 %", 5 shows "+5.00 %".
								if(GameData.current.activePlayerData.inventory.boosters[i].boostValue < 0)
									GUILayout.Label(GameData.current.activePlayerData.inventory.boosters[i].boostValue.ToString("0.00") + " %", GUILayout.Width(theFirstThird / 1.5f));
								else
									GUILayout.Label("+" + GameData.current.activePlayerData.inventory.boosters[i].boostValue.ToString("0.00") + " %", GUILayout.Width(theFirstThird / 1.5f));
								GUILayout.EndVertical();
							}
							break;

						case BoosterType.health:
							if (GameData.current.activePlayerData.inventory.boosters[i].boosterTime != BoosterTime.none)
							{
								GUILayout.BeginVertical(GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall));
								GUILayout.Label(timeImage, GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall));
								GUILayout.EndVertical();

								GUILayout.BeginVertical(GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall));
								GUILayout.Label(healthImage, GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall));
								GUILayout.EndVertical();

								GUILayout.BeginVertical(GUILayout.Width(theFirstThird / 1.5f));
								switch (GameData.language)
								{
									case Language.EN:
										GUILayout.Label(GameData.current.activePlayerData.inventory.boosters[i].numberOfTime.ToString("0") + " " + GameData.current.activePlayerData.inventory.boosters[i].boosterTime.ToString(), GUILayout.Width(theFirstThird / 1.5f));
										break;
									case Language.DE:
										GUILayout.Label(GameData.current.activePlayerData.inventory.boosters[i].numberOfTime.ToString("0") + " " + ((BoosterTimeDE)GameData.current.activePlayerData.inventory.boosters[i].boosterTime).ToString(), GUILayout.Width(theFirstThird / 1.5f));
										break;
								}
								
								GUILayout.EndVertical();
							}
							else
							{
								GUILayout.BeginVertical(GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall));
								GUILayout.Label(healthImage, GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall));
								GUILayout.EndVertical();

								GUILayout.BeginVertical(GUILayout.Width(theFirstThird / 1.5f));
								// Health percentages always get a leading plus, like grow and
								// strength.
								GUILayout.Label("+" + GameData.current.activePlayerData.inventory.boosters[i].boostValue.ToString("0.00") + " %", GUILayout.Width(theFirstThird / 1.5f));
								GUILayout.EndVertical();
							}
							break;

						case BoosterType.strength:
							if (GameData.current.activePlayerData.inventory.boosters[i].boosterTime != BoosterTime.none)
							{
								GUILayout.BeginVertical(GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall));
								GUILayout.Label(timeImage, GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall));
								GUILayout.EndVertical();

								GUILayout.BeginVertical(GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall));
								GUILayout.Label(strengthImage, GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall));
								GUILayout.EndVertical();

								GUILayout.BeginVertical(GUILayout.Width(theFirstThird / 1.5f));
								switch (GameData.language)
								{
									case Language.EN:
										GUILayout.Label(GameData.current.activePlayerData.inventory.boosters[i].numberOfTime.ToString("0") + " " + GameData.current.activePlayerData.inventory.boosters[i].boosterTime.ToString(), GUILayout.Width(theFirstThird / 1.5f));
										break;
									case Language.DE:
										GUILayout.Label(GameData.current.activePlayerData.inventory.boosters[i].numberOfTime.ToString("0") + " " + ((BoosterTimeDE)GameData.current.activePlayerData.inventory.boosters[i].boosterTime).ToString(), GUILayout.Width(theFirstThird / 1.5f));
										break;
								}
								
								GUILayout.EndVertical();
							}
							else
							{
								GUILayout.BeginVertical(GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall));
								GUILayout.Label(strengthImage, GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall));
								GUILayout.EndVertical();

								GUILayout.BeginVertical(GUILayout.Width(theFirstThird / 1.5f));
								GUILayout.Label("+" + GameData.current.activePlayerData.inventory.boosters[i].boostValue.ToString("0.00") + " %", GUILayout.Width(theFirstThird / 1.5f));
								GUILayout.EndVertical();
							}
							break;
					}

					GUILayout.EndHorizontal();

					
					// button for use the booster
					GUILayout.BeginHorizontal();
					// The image is a live button only when no sell question is pending; otherwise
					// the same button is drawn with its click ignored, so the layout stays the
					// same.
					if (!makeTheBoosterMenue && !additionalQuestion)
					{
						// The square button is 80% of the box width, e.g. 320 pixels for a width
						// of 400.
						if (GUILayout.Button(go.GetComponent<Script_Booster>().boosterImage, GUILayout.Width(width * 0.8f), GUILayout.Height(width * 0.8f)))
						{
							GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(0);
							// Stores the inventory index for the action and sell panels; go still
							// points at this row's template.
							theChoice = i;
							makeTheBoosterMenue = true;
							// The break skips the EndHorizontal below, so it is closed here to
							// keep GUILayout's Begin and End calls paired; the remaining rows are
							// not drawn this frame, but EndScrollView and EndArea still run after
							// the loop.
							GUILayout.EndHorizontal();
							break;
						}
					}
					else
					{
						// Drawn only for layout; its return value is discarded.
						GUILayout.Button(go.GetComponent<Script_Booster>().boosterImage, GUILayout.Width(width * 0.8f), GUILayout.Height(width * 0.8f));
					}

					GUILayout.EndHorizontal();

					// Spacing goes only between rows, not after the last; Screen.height / 15 is
					// integer division, so 800 gives 53 pixels.
					if (i < GameData.current.activePlayerData.inventory.boosters.Count - 1)
					{
						GUILayout.Space(Screen.height / 15);
					}
				}

				GUILayout.EndScrollView();
				GUILayout.EndArea();

			}
			else if(!additionalQuestion)
			{
				// Action panel: a centred area with the use button on one row and Sell and Break
				// on the next.
				GUI.skin = mySkin;
				// Centred panel half the screen wide and four small buttons high; with 1200x800
				// and buttonSmall 60: width 600, height 240, x 300, y 280.
				float width = Screen.width / 2;
				float height = GameData.buttonSmall * 4;
				float xPos = (Screen.width / 2 - width / 2);
				float yPos = (Screen.height / 2 - height / 2);

				Rect areaRect = new Rect(xPos, yPos, width, height);

				// The background box extends padding on every side beyond the layout area.
				GUI.Box(new Rect(xPos - GameData.paddingSettingsWindow, yPos - GameData.paddingSettingsWindow, width + 2 * GameData.paddingSettingsWindow, height + 2 * GameData.paddingSettingsWindow), "");
				GUILayout.BeginArea(areaRect);
				GUILayout.BeginHorizontal();

				// One string is reused as the label for all three buttons in turn.
				string sellerName = string.Empty;
				switch (GameData.language)
				{
					case Language.EN:
						sellerName = "Boost the Plant with " + GameData.current.activePlayerData.inventory.boosters[theChoice].boosterName;
						break;
					case Language.DE:
						// German text takes nameDE from go, the template found for the clicked row
						// in the last list frame.
						sellerName = "Verbessere die Pflanze mit " + go.GetComponent<Script_Booster>().nameDE;
						break;
				}

				// Using a booster first checks that the targeted plant value still has room, then
				// applies it through makeANewBooster and removes it; otherwise it only posts a
				// message, and in both cases the screen closes.
				if (GUILayout.Button(sellerName, GUILayout.Height(GameData.buttonSmall * 2)))
				{
					GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(2);

					// Each type checks a different plant value before use; every outcome sets
					// GameData.messageText and isMessage so a message shows.
					switch (GameData.current.activePlayerData.inventory.boosters[theChoice].boosterType)
					{
						case BoosterType.grow:
							// The plant is addressed through actualApartmentNumber,
							// actualRoomNumber and actualRoomSpaceNumber, the same path
							// makeANewBooster uses, so both work on the same plant. Growth
							// boosters are allowed only below 100.
							if(GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].plant.plantGrowth < 100)
							{
								// Applied before RemoveAt because makeANewBooster receives the
								// item at theChoice; removing first would hand it the next booster
								// or overrun the list.
								makeANewBooster(GameData.current.activePlayerData.inventory.boosters[theChoice]);

								// Removal shifts later items down by one, which is harmless
								// because the screen closes this frame.
								GameData.current.activePlayerData.inventory.boosters.RemoveAt(theChoice);

								switch (GameData.language)
								{
									case Language.EN:
										GameData.messageText = "You boost the growth.";
										break;
									case Language.DE:
										GameData.messageText = "Deie Pflanze ist jetzt älter.";
										break;
								}
								
								GameData.current.isMessage = true;
							}
							else
							{
								switch (GameData.language)
								{
									case Language.EN:
										// Growth already at 100: nothing is applied and the
										// booster stays in the inventory.
										GameData.messageText = "That make no sense because growth = 100%.";
										break;
									case Language.DE:
										GameData.messageText = "Das macht keinen Sinn, dein Wachstum ist auf 100%.";
										break;
								}
								
								GameData.current.isMessage = true;
							}
							break;

						case BoosterType.dry:
							// A dry booster is accepted when the plant is fully grown (growth or
							// age timer at 100 or more), or when it is an instant booster and
							// dryness is strictly between 0 and 100. Example: growth 60, age timer
							// 40 and a timed booster fail every test and fall through to the last
							// branch with its message; growth 100 accepts both timed and instant
							// boosters.
							if(GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].plant.plantGrowth >= 100 ||
							   GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].plant.plantAgeTimer >= 100 ||
							   (GameData.current.activePlayerData.inventory.boosters[theChoice].boosterTime == BoosterTime.none &&
							(GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].plant.plantDryness < 100 &&
							GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].plant.plantDryness > 0)))
							{
								makeANewBooster(GameData.current.activePlayerData.inventory.boosters[theChoice]);
								// The message depends on boosterTime of the item at theChoice, so
								// it must be read before the RemoveAt further down.
								if(GameData.current.activePlayerData.inventory.boosters[theChoice].boosterTime == BoosterTime.none)
								{
									switch (GameData.language)
									{
										case Language.EN:
											GameData.messageText = "You boost the dryness.";
											break;
										case Language.DE:
											GameData.messageText = "Deie Pflanze ist jetzt trockener.";
											break;
									}
								}
								else
								{
									switch (GameData.language)
									{
										case Language.EN:
											GameData.messageText = "You boost the dry time.";
											break;
										case Language.DE:
											GameData.messageText = "Deie Pflanze trocknet jetzt schneller.";
											break;
									}
								}
									
								GameData.current.isMessage = true;

								// Removed only after the message text has been chosen from it.
								GameData.current.activePlayerData.inventory.boosters.RemoveAt(theChoice);
							}
							else if(GameData.current.activePlayerData.inventory.boosters[theChoice].boosterTime == BoosterTime.none &&
									GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].plant.plantDryness >= 100)
							{
								// Reached only with growth and age timer below 100 and an instant
								// booster at dryness 100 or more.
								switch (GameData.language)
								{
									case Language.EN:
										GameData.messageText = "That make no sense dryness = 100%";
										break;
									case Language.DE:
										GameData.messageText = "Das macht keinen Sinn, deine Trockenheit ist auf 100%.";
										break;
								}
								
								GameData.current.isMessage = true;
							}
							else if(GameData.current.activePlayerData.inventory.boosters[theChoice].boosterTime == BoosterTime.none &&
									GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].plant.plantDryness <= 0)
							{
								// Same case with dryness at 0 or below, where an instant booster
								// is refused.
								switch (GameData.language)
								{
									case Language.EN:
										GameData.messageText = "That make no sense dryness = 0%";
										break;
									case Language.DE:
										GameData.messageText = "Das macht keinen Sinn, deine Trockenheit ist auf 0%.";
										break;
								}
								
								GameData.current.isMessage = true;
							}
							else
							{
								// Remaining case: a timed dry booster on a plant that is still
								// growing.
								switch (GameData.language)
								{
									case Language.EN:
										GameData.messageText = "That make no sense out of dry time!";
										break;
									case Language.DE:
										GameData.messageText = "Das macht keinen Sinn außerhalb der Trocknungszeit!";
										break;
								}
								
								GameData.current.isMessage = true;
							}
							break;

						case BoosterType.strength:
							// Strength boosters are allowed only while plantStrength is below 100.
							if (GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].plant.plantStrength < 100)
							{
								makeANewBooster(GameData.current.activePlayerData.inventory.boosters[theChoice]);

								// Removed after applying, for the same index reason as the growth
								// branch.
								GameData.current.activePlayerData.inventory.boosters.RemoveAt(theChoice);

								switch (GameData.language)
								{
									case Language.EN:
										GameData.messageText = "You boost the plant strength.";
										break;
									case Language.DE:
										GameData.messageText = "Du hast die Stärke deiner Pflanze verbessert!";
										break;
								}
								
								GameData.current.isMessage = true;
							}
							else
							{
								switch (GameData.language)
								{
									case Language.EN:
										GameData.messageText = "That make no sense because strength = 100%.";
										break;
									case Language.DE:
										GameData.messageText = "Das macht keinen Sinn, deine Stärke ist 100%.";
										break;
								}
								
								GameData.current.isMessage = true;
							}
							break;

						case BoosterType.health:
							// Health boosters are allowed only while plantHealth is below 100.
							if (GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].plant.plantHealth < 100)
							{
								makeANewBooster(GameData.current.activePlayerData.inventory.boosters[theChoice]);

								GameData.current.activePlayerData.inventory.boosters.RemoveAt(theChoice);

								switch (GameData.language)
								{
									case Language.EN:
										GameData.messageText = "You boost the plant health.";
										break;
									case Language.DE:
										GameData.messageText = "Deine Pflanze ist jetzt gesünder.";
										break;
								}
								
								GameData.current.isMessage = true;
							}
							else
							{
								switch (GameData.language)
								{
									case Language.EN:
										GameData.messageText = "That make no sense because health = 100%.";
										break;
									case Language.DE:
										GameData.messageText = "Das macht keinen Sinn, deine Gesundheit ist 100%.";
										break;
								}
								
								GameData.current.isMessage = true;
							}
							break;

					}

					// make window to false, because now you use this booster
					GetComponent<GUI_PlantScreen>().windowIsOpen = false;
					// Runs after every outcome of the use button, applied or refused: the plant
					// screen window is marked closed and this component disables itself, which
					// resets list mode through OnDisable.
					GetComponent<GUI_Booster_Use>().enabled = false;
					// Cleared as well, so this panel is not drawn again if the component stays
					// enabled.
					makeTheBoosterMenue = false;

				}
				// Closes the use-button row before the Sell and Break row begins.
				GUILayout.EndHorizontal();

				GUILayout.BeginHorizontal();


				switch (GameData.language)
				{
					case Language.EN:
						sellerName = "Sell";
						break;
					case Language.DE:
						sellerName = "Verkaufen";
						break;
				}

				// Sell only raises the confirmation flag; the confirmation panel takes over from
				// the next frame and nothing is sold yet.
				if (GUILayout.Button(sellerName, GUILayout.Height(GameData.buttonSmall * 2)))
				{
					additionalQuestion = true;
				}
				switch (GameData.language)
				{
					case Language.EN:
						sellerName = "Break";
						break;
					case Language.DE:
						sellerName = "Abbruch";
						break;
				}

				// Break returns to the list without changing the inventory; theChoice keeps its
				// old value until the next click.
				if (GUILayout.Button(sellerName, GUILayout.Height(GameData.buttonSmall * 2)))
				{
					GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(3);
					makeTheBoosterMenue = false;
				}
				GUILayout.EndHorizontal();
				GUILayout.EndArea();
			}
			else
			{
				// Sell confirmation: a centred area half the screen wide and a third high, with a
				// price label on top and two icon buttons filling the lower half.
				GUI.skin = myInfoSkin;
				// Float division here, so 1200x800 gives exactly 600 by 266.67.
				float width = Screen.width / 2f;
				float height = Screen.height / 3f;
				float xPos = (Screen.width / 2 - width / 2);
				float yPos = (Screen.height / 2 - height / 2);

				Rect areaRect = new Rect(xPos, yPos, width, height);

				GUILayout.BeginArea(areaRect);
				GUILayout.BeginHorizontal();

				// The offered amount is a quarter of the booster's price and harvest points, e.g.
				// price 100 shows 25, formatted by GUIFunctions.makeShorterMoneyStringSelling.
				switch (GameData.language)
				{
					case Language.EN:
						GUILayout.Label("Sell for " + 
							GUIFunctions.makeShorterMoneyStringSelling(GameData.current.activePlayerData.inventory.boosters[theChoice].price / 4, 
							GameData.current.activePlayerData.inventory.boosters[theChoice].harvestPoints / 4) , GameData.current.style);
						break;
					case Language.DE:
						GUILayout.Label("Für " + 
							GUIFunctions.makeShorterMoneyStringSelling(GameData.current.activePlayerData.inventory.boosters[theChoice].price / 4, 
							GameData.current.activePlayerData.inventory.boosters[theChoice].harvestPoints / 4) + " verkaufen?", GameData.current.style);
						break;
				}
				
				GUILayout.BeginVertical();

				// selling
				if (GUI.Button(new Rect(GameData.paddingSettingsWindow, height / 2, (width / 2) - (2 * GameData.paddingSettingsWindow), height / 2), GetComponent<GameGUI>().buttonDaumenHoch))
				{
					// The yes button is placed with a fixed Rect in the area's own coordinates:
					// left half, lower half. With width 600, height 266.67 and padding 10 it
					// covers x 10, y 133.3, 280 wide, 133.3 high.
					GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(2);
					// The player gets the quarter price plus whatever
					// PlayerManager.GetPlayerVkRabatt returns for that quarter.
					GameData.current.activePlayerData.money += (GameData.current.activePlayerData.inventory.boosters[theChoice].price / 4) + PlayerManager.GetPlayerVkRabatt(GameData.current.activePlayerData.inventory.boosters[theChoice].price / 4);
					// Harvest points follow the same rule as money: a quarter of the booster's
					// value plus the GetPlayerVkRabatt amount for it.
					GameData.current.activePlayerData.harvestpoints += (GameData.current.activePlayerData.inventory.boosters[theChoice].harvestPoints / 4) + PlayerManager.GetPlayerVkRabatt(GameData.current.activePlayerData.inventory.boosters[theChoice].harvestPoints / 4);
					string playerVkStatMsg = string.Empty;
					// The sell stat is raised by 0.01; the extra message text is added only when
					// SetPlayerVerkaufStat returns true.
					if(PlayerManager.SetPlayerVerkaufStat(0.01f))
						switch (GameData.language)
						{
							case Language.EN:
								playerVkStatMsg = "You get + 0.01 Selling";
								break;
							case Language.DE:
								playerVkStatMsg = "Du bekommst +0.01 Verkauf";
								break;
						}

					// Removed only after price and harvest points were read from the same index.
					GameData.current.activePlayerData.inventory.boosters.RemoveAt(theChoice);

					switch (GameData.language)
					{
						case Language.EN:
							GameData.messageText = "You sold the booster." + playerVkStatMsg;
							break;
						case Language.DE:
							GameData.messageText = "Du hast den Booster verkauft." + playerVkStatMsg;
							break;
					}
					
					GameData.current.isMessage = true;
					// Closes the plant window and disables the component; makeTheBoosterMenue is
					// still true here and is reset by OnDisable.
					GetComponent<GUI_PlantScreen>().windowIsOpen = false;
					GetComponent<GUI_Booster_Use>().enabled = false;
					additionalQuestion = false;
				}

				GUILayout.EndVertical();
				
				GUILayout.BeginVertical();

				// The no button mirrors the yes button in the right half of the area.
				if (GUI.Button(new Rect(GameData.paddingSettingsWindow + (width / 2), height / 2, (width / 2) - (2 * GameData.paddingSettingsWindow), height / 2), GetComponent<GameGUI>().buttonDaumenRunter))
				{
					GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(3);
					// Declining goes back to the action panel, because makeTheBoosterMenue is
					// still set.
					additionalQuestion = false;
				}

				GUILayout.EndVertical();

				GUILayout.EndHorizontal();

				GUILayout.EndArea();
			}
		}
	}



	/// <summary>
	/// Finds the template in GUI_BoosterChoice_Shop.boosterList whose booster has the same name,
	/// type and time, then applies the booster to the plant in the current apartment, room and room
	/// space. Time skips are scaled on the object returned by PlantManager.DeepCopyBooster, not on
	/// the passed booster. If no template matches, the plant is left unchanged.
	/// </summary>
	public void makeANewBooster(Booster booster)
	{
		foreach(GameObject o in GetComponent<GUI_BoosterChoice_Shop>().boosterList)
		{
			if(booster.boosterName == o.GetComponent<Script_Booster>().booster.boosterName && 
			   booster.boosterType == o.GetComponent<Script_Booster>().booster.boosterType && 
			   booster.boosterTime == o.GetComponent<Script_Booster>().booster.boosterTime)
			{
				// Same plant path as the checks in OnGUI.
				Plant plant = GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].plant;
				Booster boosterCopy = PlantManager.DeepCopyBooster(booster);
				// Dates are kept as strings in day/month/two-digit-year form, and every date
				// written here uses this format.
				string format = "dd/MM/yy HH:mm:ss";
				
				switch (boosterCopy.boosterType)
				{
				
					// Grow boosters either complete growth at once (allTime) or skip the chosen
					// span of growth time.
					case BoosterType.grow:
						switch (boosterCopy.boosterTime)
						{
							// Completes growth immediately: all growth time strings become zero,
							// growth, harvest mass and age timer go to 100, health and strength to
							// 0, the stage to harvest, and drying is scheduled for now plus
							// maxDryTime; a maxDryTime of two days gives a dry date two days from
							// now.
							case BoosterTime.allTime:
								plant.allGrowthTimeAndDate = TimeSpan.Zero.ToString();
								plant.plantGrowthTime = TimeSpan.Zero.ToString();
								plant.plantRemainingTime = TimeSpan.Zero.ToString();
								plant.plantGrowth = 100;
								plant.plantHarvestMass = 100; ;
								plant.plantHealth = 0;
								plant.plantStrength = 0;
								plant.plantAgeTimer = 100;
								plant.plantStage = PlantStage.harvest;
								plant.plantDryToDate = DateTime.Now.AddTicks((PlantTimeFormatManager.TimeStringToTimeSpan(plant.maxDryTime).Ticks)).ToString(format);
								// Called after every change; its bool result is ignored by the
								// empty body.
								if (PlayerPlantManager.resetAPlantMesh(plant)) { }
								break;

							// When more growth time remains than the booster skips, the plant
							// moves forward by that span: growth and harvest mass gain what
							// PlantManager computes for it, the total and remaining time shrink,
							// growth time grows, and the end and dry dates move earlier. Example:
							// 2 hours remaining with a 30 minute booster leaves 1:30:00.
							case BoosterTime.minute:
								if (PlantTimeFormatManager.TimeStringToTimeSpan(plant.plantRemainingTime) > TimeSpan.FromMinutes(boosterCopy.numberOfTime))
								{
									plant.plantGrowth += PlantManager.GetGrowthOfDefinedTimeSpan(plant, TimeSpan.FromMinutes(boosterCopy.numberOfTime));
									plant.plantHarvestMass += PlantManager.GetHarvestMassOfDefinedTimeSpan(plant, TimeSpan.FromMinutes(boosterCopy.numberOfTime));
									plant.allGrowthTimeAndDate = PlantTimeFormatManager.TimeStringToTimeSpan(plant.allGrowthTimeAndDate).Subtract(TimeSpan.FromMinutes(boosterCopy.numberOfTime)).ToString();
									plant.endGrowthTimeAndDate = PlantTimeFormatManager.DateStringToDateTime(plant.endGrowthTimeAndDate).Subtract(TimeSpan.FromMinutes(boosterCopy.numberOfTime)).ToString(format);
									// TimeSpan.ToString gives the constant "c" form such as
									// "1:30:00" or "2.03:00:00", which is parsed back through
									// TimeStringToTimeSpan on the next use.
									plant.plantRemainingTime = PlantTimeFormatManager.TimeStringToTimeSpan(plant.plantRemainingTime).Subtract(TimeSpan.FromMinutes(boosterCopy.numberOfTime)).ToString();
									plant.plantGrowthTime = PlantTimeFormatManager.TimeStringToTimeSpan(plant.plantGrowthTime).Add(TimeSpan.FromMinutes(boosterCopy.numberOfTime)).ToString();
									plant.plantDryToDate = PlantTimeFormatManager.DateStringToDateTime(plant.plantDryToDate).Subtract(TimeSpan.FromMinutes(boosterCopy.numberOfTime)).ToString(format);
								}
								else
								{
									plant.plantHarvestMass += PlantManager.GetHarvestMassOfDefinedTimeSpan(plant, TimeSpan.FromMinutes(boosterCopy.numberOfTime));
									if (plant.plantHarvestMass > 100) plant.plantHarvestMass = 100;
									plant.allGrowthTimeAndDate = TimeSpan.Zero.ToString();
									plant.plantGrowthTime = TimeSpan.Zero.ToString();
									plant.plantRemainingTime = TimeSpan.Zero.ToString();
									plant.plantGrowth = 100;
									plant.plantHealth = 0;
									plant.plantStrength = 0;
									plant.plantAgeTimer = 100;
									plant.plantStage = PlantStage.harvest;
									plant.plantDryToDate = DateTime.Now.AddTicks((PlantTimeFormatManager.TimeStringToTimeSpan(plant.maxDryTime).Ticks)).ToString(format);
								}

								if (PlayerPlantManager.resetAPlantMesh(plant)) { }
								break;

							// Same as the minute case with the span in hours.
							case BoosterTime.hour:
								if (PlantTimeFormatManager.TimeStringToTimeSpan(plant.plantRemainingTime) > TimeSpan.FromHours(boosterCopy.numberOfTime))
								{
									plant.plantGrowth += PlantManager.GetGrowthOfDefinedTimeSpan(plant, TimeSpan.FromHours(boosterCopy.numberOfTime));
									plant.plantHarvestMass += PlantManager.GetHarvestMassOfDefinedTimeSpan(plant, TimeSpan.FromHours(boosterCopy.numberOfTime));
									plant.allGrowthTimeAndDate = PlantTimeFormatManager.TimeStringToTimeSpan(plant.allGrowthTimeAndDate).Subtract(TimeSpan.FromHours(boosterCopy.numberOfTime)).ToString();
									plant.endGrowthTimeAndDate = PlantTimeFormatManager.DateStringToDateTime(plant.endGrowthTimeAndDate).Subtract(TimeSpan.FromHours(boosterCopy.numberOfTime)).ToString(format);
									plant.plantRemainingTime = PlantTimeFormatManager.TimeStringToTimeSpan(plant.plantRemainingTime).Subtract(TimeSpan.FromHours(boosterCopy.numberOfTime)).ToString();
									plant.plantGrowthTime = PlantTimeFormatManager.TimeStringToTimeSpan(plant.plantGrowthTime).Add(TimeSpan.FromHours(boosterCopy.numberOfTime)).ToString();
									plant.plantDryToDate = PlantTimeFormatManager.DateStringToDateTime(plant.plantDryToDate).Subtract(TimeSpan.FromHours(boosterCopy.numberOfTime)).ToString(format);
								}
								else
								{
									plant.plantHarvestMass += PlantManager.GetHarvestMassOfDefinedTimeSpan(plant, TimeSpan.FromHours(boosterCopy.numberOfTime));
									if (plant.plantHarvestMass > 100) plant.plantHarvestMass = 100;
									plant.allGrowthTimeAndDate = TimeSpan.Zero.ToString();
									plant.plantGrowthTime = TimeSpan.Zero.ToString();
									plant.plantRemainingTime = TimeSpan.Zero.ToString();
									plant.plantGrowth = 100;
									plant.plantHealth = 0;
									plant.plantStrength = 0;
									plant.plantAgeTimer = 100;
									plant.plantStage = PlantStage.harvest;
									plant.plantDryToDate = DateTime.Now.AddTicks((PlantTimeFormatManager.TimeStringToTimeSpan(plant.maxDryTime).Ticks)).ToString(format);
								}
								if (PlayerPlantManager.resetAPlantMesh(plant)) { }
								break;

							// Same as the minute case with the span in days.
							case BoosterTime.day:
								if (PlantTimeFormatManager.TimeStringToTimeSpan(plant.plantRemainingTime) > TimeSpan.FromDays(boosterCopy.numberOfTime))
								{
									plant.plantGrowth += PlantManager.GetGrowthOfDefinedTimeSpan(plant, TimeSpan.FromDays(boosterCopy.numberOfTime));
									plant.plantHarvestMass += PlantManager.GetHarvestMassOfDefinedTimeSpan(plant, TimeSpan.FromDays(boosterCopy.numberOfTime));
									plant.allGrowthTimeAndDate = PlantTimeFormatManager.TimeStringToTimeSpan(plant.allGrowthTimeAndDate).Subtract(TimeSpan.FromDays(boosterCopy.numberOfTime)).ToString();
									plant.endGrowthTimeAndDate = PlantTimeFormatManager.DateStringToDateTime(plant.endGrowthTimeAndDate).Subtract(TimeSpan.FromDays(boosterCopy.numberOfTime)).ToString(format);
									plant.plantRemainingTime = PlantTimeFormatManager.TimeStringToTimeSpan(plant.plantRemainingTime).Subtract(TimeSpan.FromDays(boosterCopy.numberOfTime)).ToString();
									plant.plantGrowthTime = PlantTimeFormatManager.TimeStringToTimeSpan(plant.plantGrowthTime).Add(TimeSpan.FromDays(boosterCopy.numberOfTime)).ToString();
									plant.plantDryToDate = PlantTimeFormatManager.DateStringToDateTime(plant.plantDryToDate).Subtract(TimeSpan.FromDays(boosterCopy.numberOfTime)).ToString(format);
								}
								else
								{
									plant.plantHarvestMass += PlantManager.GetHarvestMassOfDefinedTimeSpan(plant, TimeSpan.FromDays(boosterCopy.numberOfTime));
									if (plant.plantHarvestMass > 100) plant.plantHarvestMass = 100;
									plant.allGrowthTimeAndDate = TimeSpan.Zero.ToString();
									plant.plantGrowthTime = TimeSpan.Zero.ToString();
									plant.plantRemainingTime = TimeSpan.Zero.ToString();
									plant.plantGrowth = 100;
									plant.plantHealth = 0;
									plant.plantStrength = 0;
									plant.plantAgeTimer = 100;
									plant.plantStage = PlantStage.harvest;
									plant.plantDryToDate = DateTime.Now.AddTicks((PlantTimeFormatManager.TimeStringToTimeSpan(plant.maxDryTime).Ticks)).ToString(format);
								}
								if (PlayerPlantManager.resetAPlantMesh(plant)) { }
								break;

							case BoosterTime.week:
								// Weeks are turned into days on the working booster before the
								// span is built: 2 weeks become 14 days.
								boosterCopy.numberOfTime *= 7;
								if (PlantTimeFormatManager.TimeStringToTimeSpan(plant.plantRemainingTime) > TimeSpan.FromDays(boosterCopy.numberOfTime))
								{
									plant.plantGrowth += PlantManager.GetGrowthOfDefinedTimeSpan(plant, TimeSpan.FromDays(boosterCopy.numberOfTime));
									plant.plantHarvestMass += PlantManager.GetHarvestMassOfDefinedTimeSpan(plant, TimeSpan.FromDays(boosterCopy.numberOfTime));
									plant.allGrowthTimeAndDate = PlantTimeFormatManager.TimeStringToTimeSpan(plant.allGrowthTimeAndDate).Subtract(TimeSpan.FromDays(boosterCopy.numberOfTime)).ToString();
									plant.endGrowthTimeAndDate = PlantTimeFormatManager.DateStringToDateTime(plant.endGrowthTimeAndDate).Subtract(TimeSpan.FromDays(boosterCopy.numberOfTime)).ToString(format);
									plant.plantRemainingTime = PlantTimeFormatManager.TimeStringToTimeSpan(plant.plantRemainingTime).Subtract(TimeSpan.FromDays(boosterCopy.numberOfTime)).ToString();
									plant.plantGrowthTime = PlantTimeFormatManager.TimeStringToTimeSpan(plant.plantGrowthTime).Add(TimeSpan.FromDays(boosterCopy.numberOfTime)).ToString();
									plant.plantDryToDate = PlantTimeFormatManager.DateStringToDateTime(plant.plantDryToDate).Subtract(TimeSpan.FromDays(boosterCopy.numberOfTime)).ToString(format);
								}
								else
								{
									plant.plantHarvestMass += PlantManager.GetHarvestMassOfDefinedTimeSpan(plant, TimeSpan.FromDays(boosterCopy.numberOfTime));
									if (plant.plantHarvestMass > 100) plant.plantHarvestMass = 100;
									plant.allGrowthTimeAndDate = TimeSpan.Zero.ToString();
									plant.plantGrowthTime = TimeSpan.Zero.ToString();
									plant.plantRemainingTime = TimeSpan.Zero.ToString();
									plant.plantGrowth = 100;
									plant.plantHealth = 0;
									plant.plantStrength = 0;
									plant.plantAgeTimer = 100;
									plant.plantStage = PlantStage.harvest;
									plant.plantDryToDate = DateTime.Now.AddTicks((PlantTimeFormatManager.TimeStringToTimeSpan(plant.maxDryTime).Ticks)).ToString(format);
								}
								if (PlayerPlantManager.resetAPlantMesh(plant)) { }
								break;

							case BoosterTime.month:
								// A month counts as 30 days: 2 months become 60 days.
								boosterCopy.numberOfTime *= 30;
								if (PlantTimeFormatManager.TimeStringToTimeSpan(plant.plantRemainingTime) > TimeSpan.FromDays(boosterCopy.numberOfTime))
								{
									plant.plantGrowth += PlantManager.GetGrowthOfDefinedTimeSpan(plant, TimeSpan.FromDays(boosterCopy.numberOfTime));
									plant.plantHarvestMass += PlantManager.GetHarvestMassOfDefinedTimeSpan(plant, TimeSpan.FromDays(boosterCopy.numberOfTime));
									plant.allGrowthTimeAndDate = PlantTimeFormatManager.TimeStringToTimeSpan(plant.allGrowthTimeAndDate).Subtract(TimeSpan.FromDays(boosterCopy.numberOfTime)).ToString();
									plant.endGrowthTimeAndDate = PlantTimeFormatManager.DateStringToDateTime(plant.endGrowthTimeAndDate).Subtract(TimeSpan.FromDays(boosterCopy.numberOfTime)).ToString(format);
									plant.plantRemainingTime = PlantTimeFormatManager.TimeStringToTimeSpan(plant.plantRemainingTime).Subtract(TimeSpan.FromDays(boosterCopy.numberOfTime)).ToString();
									plant.plantGrowthTime = PlantTimeFormatManager.TimeStringToTimeSpan(plant.plantGrowthTime).Add(TimeSpan.FromDays(boosterCopy.numberOfTime)).ToString();
									plant.plantDryToDate = PlantTimeFormatManager.DateStringToDateTime(plant.plantDryToDate).Subtract(TimeSpan.FromDays(boosterCopy.numberOfTime)).ToString(format);
								}
								else
								{
									plant.plantHarvestMass += PlantManager.GetHarvestMassOfDefinedTimeSpan(plant, TimeSpan.FromDays(boosterCopy.numberOfTime));
									if (plant.plantHarvestMass > 100) plant.plantHarvestMass = 100;
									plant.allGrowthTimeAndDate = TimeSpan.Zero.ToString();
									plant.plantGrowthTime = TimeSpan.Zero.ToString();
									plant.plantRemainingTime = TimeSpan.Zero.ToString();
									plant.plantGrowth = 100;
									plant.plantAgeTimer = 100;
									plant.plantHealth = 0;
									plant.plantStrength = 0;
									plant.plantStage = PlantStage.harvest;
									plant.plantDryToDate = DateTime.Now.AddTicks((PlantTimeFormatManager.TimeStringToTimeSpan(plant.maxDryTime).Ticks)).ToString(format);
								}
								if (PlayerPlantManager.resetAPlantMesh(plant)) { }
								break;

							case BoosterTime.jear:
								// A year counts as 365 days.
								boosterCopy.numberOfTime *= 365;
								if (PlantTimeFormatManager.TimeStringToTimeSpan(plant.plantRemainingTime) > TimeSpan.FromDays(boosterCopy.numberOfTime))
								{
									plant.plantGrowth += PlantManager.GetGrowthOfDefinedTimeSpan(plant, TimeSpan.FromDays(boosterCopy.numberOfTime));
									plant.plantHarvestMass += PlantManager.GetHarvestMassOfDefinedTimeSpan(plant, TimeSpan.FromDays(boosterCopy.numberOfTime));
									plant.allGrowthTimeAndDate = PlantTimeFormatManager.TimeStringToTimeSpan(plant.allGrowthTimeAndDate).Subtract(TimeSpan.FromDays(boosterCopy.numberOfTime)).ToString();
									plant.endGrowthTimeAndDate = PlantTimeFormatManager.DateStringToDateTime(plant.endGrowthTimeAndDate).Subtract(TimeSpan.FromDays(boosterCopy.numberOfTime)).ToString(format);
									plant.plantRemainingTime = PlantTimeFormatManager.TimeStringToTimeSpan(plant.plantRemainingTime).Subtract(TimeSpan.FromDays(boosterCopy.numberOfTime)).ToString();
									plant.plantGrowthTime = PlantTimeFormatManager.TimeStringToTimeSpan(plant.plantGrowthTime).Add(TimeSpan.FromDays(boosterCopy.numberOfTime)).ToString();
									plant.plantDryToDate = PlantTimeFormatManager.DateStringToDateTime(plant.plantDryToDate).Subtract(TimeSpan.FromDays(boosterCopy.numberOfTime)).ToString(format);
								}
								else
								{
									plant.plantHarvestMass += PlantManager.GetHarvestMassOfDefinedTimeSpan(plant, TimeSpan.FromDays(boosterCopy.numberOfTime));
									if (plant.plantHarvestMass > 100) plant.plantHarvestMass = 100;
									plant.allGrowthTimeAndDate = TimeSpan.Zero.ToString();
									plant.plantGrowthTime = TimeSpan.Zero.ToString();
									plant.plantRemainingTime = TimeSpan.Zero.ToString();
									plant.plantGrowth = 100;
									plant.plantHealth = 0;
									plant.plantStrength = 0;
									plant.plantAgeTimer = 100;
									plant.plantStage = PlantStage.harvest;
									plant.plantDryToDate = DateTime.Now.AddTicks((PlantTimeFormatManager.TimeStringToTimeSpan(plant.maxDryTime).Ticks)).ToString(format);
								}
								if (PlayerPlantManager.resetAPlantMesh(plant)) { }
								break;
						}
						break;

					// Dry boosters either change dryness by a percentage (none), finish drying at
					// once (allTime) or skip drying time.
					case BoosterType.dry:
						switch (boosterCopy.boosterTime)
						{
							case BoosterTime.none:
								// Instant dryness change kept within 0 to 100: a result strictly
								// inside the range is added; at or above 100 with a positive boost
								// sets 100; at or below 0 with a negative boost sets 0. Dryness 90
								// + 15 gives 100, 10 - 15 gives 0; any other combination leaves
								// dryness as it was.
								if (plant.plantDryness + boosterCopy.boostValue < 100f && plant.plantDryness + boosterCopy.boostValue > 0f)
								{
									plant.plantDryness += boosterCopy.boostValue;
								}
								else if (plant.plantDryness + boosterCopy.boostValue >= 100f && boosterCopy.boostValue > 0f)
								{
									plant.plantDryness = 100;
								}
								else if ((plant.plantDryness + boosterCopy.boostValue <= 0f && boosterCopy.boostValue < 0f))
								{
									plant.plantDryness = 0;
								}

								if (PlayerPlantManager.resetAPlantMesh(plant)) { }
								break;

							// Finishes drying now: dry date set to the current time, remaining dry
							// time zero, dry timer and dryness 100.
							case BoosterTime.allTime:
								plant.plantDryToDate = DateTime.Now.ToString(format);
								plant.remainingDrytime = TimeSpan.Zero.ToString();
								plant.plantDryTimer = 100f;
								plant.plantDryness = 100;
								if (PlayerPlantManager.resetAPlantMesh(plant)) { }
								break;

							// With more drying time left than the skip, dryness, harvest mass and
							// active substance share gain PlantManager's amounts for the span, and
							// the remaining time and dry date shrink by it; otherwise harvest mass
							// and substance still gain the span's amounts and drying is finished
							// as in allTime.
							case BoosterTime.minute:
								if (PlantTimeFormatManager.TimeStringToTimeSpan(plant.remainingDrytime) > TimeSpan.FromMinutes(boosterCopy.numberOfTime))
								{
									plant.plantDryness += PlantManager.GetPlantDrynessOfDefinedTimeSpan(plant, TimeSpan.FromMinutes(boosterCopy.numberOfTime));
									plant.plantHarvestMass += PlantManager.GetHarvestMassOfDefinedTimeSpan(plant, TimeSpan.FromMinutes(boosterCopy.numberOfTime));
									plant.plantActiveSubstanceShare += PlantManager.GetSubstanceShareOfDefinedTimeSpan(plant, TimeSpan.FromMinutes(boosterCopy.numberOfTime));
									plant.remainingDrytime = PlantTimeFormatManager.TimeStringToTimeSpan(plant.remainingDrytime).Subtract(TimeSpan.FromMinutes(boosterCopy.numberOfTime)).ToString();
									plant.plantDryToDate = PlantTimeFormatManager.DateStringToDateTime(plant.plantDryToDate).Subtract(TimeSpan.FromMinutes(boosterCopy.numberOfTime)).ToString(format);
								}
								else
								{
									plant.plantHarvestMass += PlantManager.GetHarvestMassOfDefinedTimeSpan(plant, TimeSpan.FromMinutes(boosterCopy.numberOfTime));
									plant.plantActiveSubstanceShare += PlantManager.GetSubstanceShareOfDefinedTimeSpan(plant, TimeSpan.FromMinutes(boosterCopy.numberOfTime));
									plant.plantDryToDate = DateTime.Now.ToString(format);
									plant.remainingDrytime = TimeSpan.Zero.ToString();
									plant.plantDryTimer = 100f;
									plant.plantDryness = 100;
								}
								if (PlayerPlantManager.resetAPlantMesh(plant)) { }
								break;

							// Same as the minute case with the span in hours.
							case BoosterTime.hour:
								if (PlantTimeFormatManager.TimeStringToTimeSpan(plant.remainingDrytime) > TimeSpan.FromHours(boosterCopy.numberOfTime))
								{
									plant.plantDryness += PlantManager.GetPlantDrynessOfDefinedTimeSpan(plant, TimeSpan.FromHours(boosterCopy.numberOfTime));
									plant.plantHarvestMass += PlantManager.GetHarvestMassOfDefinedTimeSpan(plant, TimeSpan.FromHours(boosterCopy.numberOfTime));
									plant.plantActiveSubstanceShare += PlantManager.GetSubstanceShareOfDefinedTimeSpan(plant, TimeSpan.FromHours(boosterCopy.numberOfTime));
									plant.remainingDrytime = PlantTimeFormatManager.TimeStringToTimeSpan(plant.remainingDrytime).Subtract(TimeSpan.FromHours(boosterCopy.numberOfTime)).ToString();
									plant.plantDryToDate = PlantTimeFormatManager.DateStringToDateTime(plant.plantDryToDate).Subtract(TimeSpan.FromHours(boosterCopy.numberOfTime)).ToString(format);
								}
								else
								{
									plant.plantHarvestMass += PlantManager.GetHarvestMassOfDefinedTimeSpan(plant, TimeSpan.FromHours(boosterCopy.numberOfTime));
									plant.plantActiveSubstanceShare += PlantManager.GetSubstanceShareOfDefinedTimeSpan(plant, TimeSpan.FromHours(boosterCopy.numberOfTime));
									plant.plantDryToDate = DateTime.Now.ToString(format);
									plant.remainingDrytime = TimeSpan.Zero.ToString();
									plant.plantDryTimer = 100f;
									plant.plantDryness = 100;
								}
								if (PlayerPlantManager.resetAPlantMesh(plant)) { }
								break;

							// Same as the minute case with the span in days.
							case BoosterTime.day:
								if (PlantTimeFormatManager.TimeStringToTimeSpan(plant.remainingDrytime) > TimeSpan.FromDays(boosterCopy.numberOfTime))
								{
									plant.plantDryness += PlantManager.GetPlantDrynessOfDefinedTimeSpan(plant, TimeSpan.FromDays(boosterCopy.numberOfTime));
									plant.plantHarvestMass += PlantManager.GetHarvestMassOfDefinedTimeSpan(plant, TimeSpan.FromDays(boosterCopy.numberOfTime));
									plant.plantActiveSubstanceShare += PlantManager.GetSubstanceShareOfDefinedTimeSpan(plant, TimeSpan.FromDays(boosterCopy.numberOfTime));
									plant.remainingDrytime = PlantTimeFormatManager.TimeStringToTimeSpan(plant.remainingDrytime).Subtract(TimeSpan.FromDays(boosterCopy.numberOfTime)).ToString();
									plant.plantDryToDate = PlantTimeFormatManager.DateStringToDateTime(plant.plantDryToDate).Subtract(TimeSpan.FromDays(boosterCopy.numberOfTime)).ToString(format);
								}
								else
								{
									plant.plantHarvestMass += PlantManager.GetHarvestMassOfDefinedTimeSpan(plant, TimeSpan.FromDays(boosterCopy.numberOfTime));
									plant.plantActiveSubstanceShare += PlantManager.GetSubstanceShareOfDefinedTimeSpan(plant, TimeSpan.FromDays(boosterCopy.numberOfTime));
									plant.plantDryToDate = DateTime.Now.ToString(format);
									plant.remainingDrytime = TimeSpan.Zero.ToString();
									plant.plantDryTimer = 100f;
									plant.plantDryness = 100;
								}
								if (PlayerPlantManager.resetAPlantMesh(plant)) { }
								break;

							case BoosterTime.week:
								// Weeks become days before the comparison, e.g. 3 weeks become 21
								// days.
								boosterCopy.numberOfTime *= 7;
								if (PlantTimeFormatManager.TimeStringToTimeSpan(plant.remainingDrytime) > TimeSpan.FromDays(boosterCopy.numberOfTime))
								{
									plant.plantDryness += PlantManager.GetPlantDrynessOfDefinedTimeSpan(plant, TimeSpan.FromDays(boosterCopy.numberOfTime));
									plant.plantHarvestMass += PlantManager.GetHarvestMassOfDefinedTimeSpan(plant, TimeSpan.FromDays(boosterCopy.numberOfTime));
									plant.plantActiveSubstanceShare += PlantManager.GetSubstanceShareOfDefinedTimeSpan(plant, TimeSpan.FromDays(boosterCopy.numberOfTime));
									plant.remainingDrytime = PlantTimeFormatManager.TimeStringToTimeSpan(plant.remainingDrytime).Subtract(TimeSpan.FromDays(boosterCopy.numberOfTime)).ToString();
									plant.plantDryToDate = PlantTimeFormatManager.DateStringToDateTime(plant.plantDryToDate).Subtract(TimeSpan.FromDays(boosterCopy.numberOfTime)).ToString(format);
								}
								else
								{
									plant.plantHarvestMass += PlantManager.GetHarvestMassOfDefinedTimeSpan(plant, TimeSpan.FromDays(boosterCopy.numberOfTime));
									plant.plantActiveSubstanceShare += PlantManager.GetSubstanceShareOfDefinedTimeSpan(plant, TimeSpan.FromDays(boosterCopy.numberOfTime));
									plant.plantDryToDate = DateTime.Now.ToString(format);
									plant.remainingDrytime = TimeSpan.Zero.ToString();
									plant.plantDryTimer = 100f;
									plant.plantDryness = 100;
								}
								if (PlayerPlantManager.resetAPlantMesh(plant)) { }
								break;

							case BoosterTime.month:
								// A month counts as 30 days; in the finishing branch dryness ends
								// at 100.
								boosterCopy.numberOfTime *= 30;
								if (PlantTimeFormatManager.TimeStringToTimeSpan(plant.remainingDrytime) > TimeSpan.FromDays(boosterCopy.numberOfTime))
								{
									plant.plantDryness += PlantManager.GetPlantDrynessOfDefinedTimeSpan(plant, TimeSpan.FromDays(boosterCopy.numberOfTime));
									plant.plantHarvestMass += PlantManager.GetHarvestMassOfDefinedTimeSpan(plant, TimeSpan.FromDays(boosterCopy.numberOfTime));
									plant.plantActiveSubstanceShare += PlantManager.GetSubstanceShareOfDefinedTimeSpan(plant, TimeSpan.FromDays(boosterCopy.numberOfTime));
									plant.remainingDrytime = PlantTimeFormatManager.TimeStringToTimeSpan(plant.remainingDrytime).Subtract(TimeSpan.FromDays(boosterCopy.numberOfTime)).ToString();
									plant.plantDryToDate = PlantTimeFormatManager.DateStringToDateTime(plant.plantDryToDate).Subtract(TimeSpan.FromDays(boosterCopy.numberOfTime)).ToString(format);
								}
								else
								{
									plant.plantDryness += PlantManager.GetPlantDrynessOfDefinedTimeSpan(plant, TimeSpan.FromDays(boosterCopy.numberOfTime));
									plant.plantHarvestMass += PlantManager.GetHarvestMassOfDefinedTimeSpan(plant, TimeSpan.FromDays(boosterCopy.numberOfTime));
									plant.plantActiveSubstanceShare += PlantManager.GetSubstanceShareOfDefinedTimeSpan(plant, TimeSpan.FromDays(boosterCopy.numberOfTime));
									plant.plantDryToDate = DateTime.Now.ToString(format);
									plant.remainingDrytime = TimeSpan.Zero.ToString();
									plant.plantDryTimer = 100f;
									plant.plantDryness = 100;
								}
								if (PlayerPlantManager.resetAPlantMesh(plant)) { }
								break;

							case BoosterTime.jear:
								// A year counts as 365 days before the comparison.
								boosterCopy.numberOfTime *= 365;
								if (PlantTimeFormatManager.TimeStringToTimeSpan(plant.remainingDrytime) > TimeSpan.FromDays(boosterCopy.numberOfTime))
								{
									plant.plantDryness += PlantManager.GetPlantDrynessOfDefinedTimeSpan(plant, TimeSpan.FromDays(boosterCopy.numberOfTime));
									plant.plantHarvestMass += PlantManager.GetHarvestMassOfDefinedTimeSpan(plant, TimeSpan.FromDays(boosterCopy.numberOfTime));
									plant.plantActiveSubstanceShare += PlantManager.GetSubstanceShareOfDefinedTimeSpan(plant, TimeSpan.FromDays(boosterCopy.numberOfTime));
									plant.remainingDrytime = PlantTimeFormatManager.TimeStringToTimeSpan(plant.remainingDrytime).Subtract(TimeSpan.FromDays(boosterCopy.numberOfTime)).ToString();
									plant.plantDryToDate = PlantTimeFormatManager.DateStringToDateTime(plant.plantDryToDate).Subtract(TimeSpan.FromDays(boosterCopy.numberOfTime)).ToString(format);
								}
								else
								{
									plant.plantHarvestMass += PlantManager.GetHarvestMassOfDefinedTimeSpan(plant, TimeSpan.FromDays(boosterCopy.numberOfTime));
									plant.plantActiveSubstanceShare += PlantManager.GetSubstanceShareOfDefinedTimeSpan(plant, TimeSpan.FromDays(boosterCopy.numberOfTime));
									plant.plantDryToDate = DateTime.Now.ToString(format);
									plant.remainingDrytime = TimeSpan.Zero.ToString();
									plant.plantDryTimer = 100f;
									plant.plantDryness = 100;
								}
								if (PlayerPlantManager.resetAPlantMesh(plant)) { }
								break;
						}
						break;

					case BoosterType.health:
						// Health changes only for untimed boosters and only while health is
						// strictly between 0 and 100; the result is capped at 100, so 95 + 10
						// gives 100. OnGUI only checks for less than 100, so a plant at 0 health
						// uses up the booster without a change here.
						if (boosterCopy.BoosterTime == BoosterTime.none && plant.plantHealth > 0 && plant.plantHealth < 100)
						{
							if (plant.plantHealth + boosterCopy.boostValue < 100f)
							{
								plant.plantHealth += boosterCopy.boostValue;
							}
							else
							{
								plant.plantHealth = 100;
							}
						}
						if (PlayerPlantManager.resetAPlantMesh(plant)) { }
						break;

					case BoosterType.strength:
						// Strength follows the same rule as health: untimed only, strictly between
						// 0 and 100, capped at 100.
						if (boosterCopy.BoosterTime == BoosterTime.none && plant.plantStrength > 0 && plant.plantStrength < 100)
						{
							if (plant.plantStrength + boosterCopy.boostValue < 100f)
							{
								plant.plantStrength += boosterCopy.boostValue;
							}
							else
							{
								plant.plantStrength = 100;
							}
						}
						if (PlayerPlantManager.resetAPlantMesh(plant)) { }
						break;

				}
				// Stops at the first matching template, so a booster is applied once even if
				// several templates match.
				break;
			}
		}

	}
}
