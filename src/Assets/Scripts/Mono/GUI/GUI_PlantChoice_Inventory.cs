/*
 * Shows the player's stored plant seeds as a scrollable list in an immediate-mode GUI window, and
 * lets the player plant a seed into the pot of the current room space or sell it back. OnGUI acts
 * as a three-state screen driven by two flags: the list, then a Plant/Sell/Break dialog for the
 * entry picked into theChoice, then a sell confirmation. Planting goes through makeANewPlant,
 * which clones the matching catalog prefab from GUI_PlantChoice_Shop.plantList under the player's
 * "Plant" child created in Start. The new plant is stored in the room space, and the seed is
 * removed from the inventory. Each exit path disables this component and clears the pot window
 * flag, and OnDisable resets the dialog flag so the next opening starts on the list.
 */
using UnityEngine;

public class GUI_PlantChoice_Inventory : MonoBehaviour {

	// Required - GFX
	[Header("Required - GFX")]
	public GUISkin mySkin;
	/// <summary>
	/// Skin for the sell confirmation view; every other view uses mySkin.
	/// </summary>
	public GUISkin myInfoSkin;

	// Required - Game Data
	[Header("Required - Game Data")]
	private Vector2 scrollPositionPlantChoice;
	/// <summary>
	/// Child of the active player named "Plant", found or created in Start; every plant
	/// instantiated by makeANewPlant is parented under it.
	/// </summary>
	private GameObject goPath;
	/// <summary>
	/// True while the Plant/Sell/Break dialog or the sell confirmation is shown instead of the
	/// list.
	/// </summary>
	private bool makeThePlantMenue = false;
	/// <summary>
	/// True only during the sell confirmation; it is set from the dialog and cleared by either
	/// confirmation button.
	/// </summary>
	private bool additionalQuestion = false;
	/// <summary>
	/// Index into inventory.plants of the entry picked in the list; the dialog and the sell
	/// confirmation read the same index.
	/// </summary>
	private int theChoice = 0;

	// Images Infoscreen-Plant
	[Header("Images Infoscreen-Plant")]
	public  Texture2D growTimeImage;
	public  Texture2D dryTimeImage;
	public  Texture2D harvestmassImage;
	public  Texture2D substanceShareImage;
	public  Texture2D diseaseImage;
	public  Texture2D strengthImage;
	public  Texture2D waterImage;
	public  Texture2D humidityImage;
	public  Texture2D lightImage;
	public  Texture2D temperatureImage;
	public  Texture2D DaylightIconOff;
	public  Texture2D growIconOff;
	public  Texture2D budIconOff;
	public  Texture2D uvIconOff;
	public  Texture2D irIconOff;
	/// <summary>
	/// Scratch texture for the light-type icons; a light type matching none of the five cases keeps
	/// whatever texture the previous assignment left.
	/// </summary>
	private Texture2D toggleTex;
	/// <summary>
	/// Catalog prefab matched to the list entry being drawn; it is reset to null at the start of
	/// each entry.
	/// </summary>
	private GameObject go;

	/// <summary>
	/// Resets the dialog flag when the component is disabled, so re-enabling it shows the list
	/// again and not the dialog.
	/// </summary>
	private void OnDisable() {

		makeThePlantMenue = false;
	}

	/// <summary>
	/// Runs once before this component's first frame, so goPath is in place before any planting can
	/// call makeANewPlant.
	/// </summary>
	private void Start() {

		// Make and goto the Plant path
		if (!GameData.activePlayer.transform.Find ("Plant")) {
			// No "Plant" child exists yet, so an empty object is made and parented under the
			// active player to hold placed plants.
			goPath = new GameObject ();
			goPath.name = "Plant";
			goPath.transform.parent = GameData.activePlayer.transform;
		} else
			goPath = GameData.activePlayer.transform.Find ("Plant").gameObject;
	}
	
	/// <summary>
	/// Adds touch dragging to the IMGUI scroll view, which reads the same scroll position field in
	/// OnGUI.
	/// </summary>
	private void Update () {

		// Mobile Control
		if (Input.touchCount > 0) {
			// Only the first touch scrolls.
			Touch theTouch = Input.touches [0];
			if (theTouch.phase == TouchPhase.Moved) {
				// A vertical drag is scaled by the game's scroll speed, e.g. a 20 px drag at speed
				// 1.5 moves the view by 30.
				scrollPositionPlantChoice.y += theTouch.deltaPosition.y * GameData.current.scrollSpeedSrollviews;
			}
		}
	}
	
	/// <summary>
	/// Immediate-mode GUI: called several times per frame, so the layout is rebuilt on every call
	/// from the two flags and the inventory.
	/// </summary>
	private void OnGUI() {

		// Set on every call because GUI.skin is global and the sell confirmation branch swaps it
		// to myInfoSkin.
		GUI.skin = mySkin;

		if (makeThePlantMenue == false) {
			
			// Window size is three quarters of the screen width and 60% of its height; e.g.
			// 1920x1080 gives 1440x648.
			float aw = Screen.width * 0.75f;
			float ah = Screen.height * 0.60f;
			
			// The box sits one padding from the left edge and is centred vertically; the layout
			// area inside it is inset by one more padding.
			GUI.Box (new Rect (GameData.paddingSettingsWindow, Screen.height/2 - ah/2, aw, ah), string.Empty);
			// The area's width and height shrink by two paddings, so content stays inside the
			// drawn box.
			GUILayout.BeginArea(new Rect ( 2f * GameData.paddingSettingsWindow, Screen.height/2 - ah/2 + GameData.paddingSettingsWindow, aw - 2f * GameData.paddingSettingsWindow, ah - 2f * GameData.paddingSettingsWindow) );
			
			// Scroll-View-Start				
			scrollPositionPlantChoice = GUILayout.BeginScrollView(scrollPositionPlantChoice, GUILayout.Width(aw - 2f * GameData.paddingSettingsWindow), GUILayout.Height(ah + 2f * GameData.paddingSettingsWindow) );
			
			// Each inventory entry is drawn as a block: image and text, then four rows of
			// icon/value stat pairs, then a gap.
			for (int i1 = 0; i1 < GameData.current.activePlayerData.inventory.plants.Count; i1++) {
				
				// Go to the List of plants to find out what plant it is
				go = null;

				// Catalog lookup by plant name; the first prefab whose Script_Plant has the same
				// name is used for the image and description.
				foreach (GameObject catalogPlant in GetComponent<GUI_PlantChoice_Shop>().plantList) {

					if (GameData.current.activePlayerData.inventory.plants[i1].plantName == catalogPlant.GetComponent<Script_Plant>().plant.plantName) {

						go = catalogPlant;
						break;
					}
				}

				// Opens the row for the image and the name/price/description column; it is closed
				// after that column is drawn.
				GUILayout.BeginHorizontal();
				// The image is only clickable on the list view; otherwise it is drawn as a plain
				// label of the same size.
				if (makeThePlantMenue == false && additionalQuestion == false) {
					// Clicking the image opens the dialog only when the current room space has a
					// pot and that pot has a substrate; otherwise a message is shown.
					if (GUILayout.Button (go.GetComponent<Script_Plant> ().plantImage, GUILayout.Width (aw / 3), GUILayout.Height (aw / 3))) {

						// Is there already a pot and substrate
						if (GameData.current.activePlayerData.apartment [GameData.current.actualApartmentNumber].room [GameData.current.actualRoomNumber].roomspace [GameData.current.actualRoomSpaceNumber].pot != null) {
							if (GameData.current.activePlayerData.apartment [GameData.current.actualApartmentNumber].room [GameData.current.actualRoomNumber].roomspace [GameData.current.actualRoomSpaceNumber].pot.substrate != null) {
							
								// The entry index is stored, the dialog is switched on, and the
								// loop is left at once.
								GetComponent<Script_AudioEffectManager> ().PlayAnAudioEffect (0);
								theChoice = i1;
								makeThePlantMenue = true;
								// This closes the horizontal group opened for this entry before
								// the break, so the EndScrollView and EndArea after the loop still
								// match their Begin calls.
								GUILayout.EndHorizontal();
								break;

							} else {
							
								// Only English and German texts are set; the message flag below
								// tells another screen to show GameData.messageText.
								switch (GameData.language) {
								case Language.EN:
									GameData.messageText = "Sorry need substrate in your pot.";
									break;
								case Language.DE:
									GameData.messageText = "Du brauchst vorher Erde in deinem Topf.";
									break;
								}
								
								GameData.current.isMessage = true;
							}
						} else {
						
						switch (GameData.language) {
							case Language.EN:
								GameData.messageText = "Sorry need a pot and substrate to do this.";
								break;
							case Language.DE:
								GameData.messageText = "Du brauchst vorher einen Topf und Erde.";
								break;
							}
							
							GameData.current.isMessage = true;
						}
					} 

				} else {
					GUILayout.Label (go.GetComponent<Script_Plant> ().plantImage, GUILayout.Width (aw / 3), GUILayout.Height (aw / 3));
				}

				// The text column takes what is left of the width after the square image and one
				// small button width.
				GUILayout.BeginVertical(GUILayout.Width(aw - aw / 3 - GameData.buttonSmall));
				
				// Entry name, followed by a sell value built from a quarter of its price and a
				// quarter of its harvest points.
				GUILayout.Label(GameData.current.activePlayerData.inventory.plants[i1].plantName, GameData.current.style);

				// Sell for money * quality(harvestpoints)
				GUILayout.Label( GUIFunctions.makeShorterMoneyStringSelling(GameData.current.activePlayerData.inventory.plants[i1].price / 4.0f, GameData.current.activePlayerData.inventory.plants[i1].harvestPoints / 4.0f) );

				// The description and per-gram selling line come from the catalog prefab, not the
				// inventory entry.
				switch (GameData.language) {
				case Language.EN:
					GUILayout.Label(go.GetComponent<Script_Plant>().plantDescription.ToString(), GameData.current.styleWhiteLeft);
					GUILayout.Label("<color=#ffa500ff>selling:</color> " + go.GetComponent<Script_Plant>().plant.sellingCostsPerGramm.ToString("0.00") + " MP/g * quality", GameData.current.style);
					break;
				case Language.DE:
					GUILayout.Label(go.GetComponent<Script_Plant>().plantDescriptionDE.ToString(), GameData.current.styleWhiteLeft);
					GUILayout.Label("<color=#ffa500ff>Verkauf:</color> " + go.GetComponent<Script_Plant>().plant.sellingCostsPerGramm.ToString("0.00") + " MP/g * Qualität", GameData.current.style);
					break;
				}
				
				GUILayout.EndVertical();
				GUILayout.EndHorizontal();
				// Half a small button of space separates the header row from the stat rows.
				GUILayout.Space(GameData.buttonSmall / 2);
				GUILayout.BeginHorizontal();

				// Each stat below is an icon column followed by a value column; three such pairs
				// fill one horizontal row.
				GUILayout.BeginVertical();
				GUILayout.Label(growTimeImage, GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall));
				GUILayout.EndVertical();
				
				// Grow time
				GUILayout.BeginVertical();
				
				// The unit word is reassigned before each label because the same variable switches
				// between plural and singular forms.
				string dayText = string.Empty;
				switch (GameData.language) {
				case Language.EN:
					dayText = "Days";
					break;
				case Language.DE:
					dayText = "Tage";
					break;
				}
				
				// Grow time in whole days: TotalDays formatted with "0" rounds, e.g. 2.6 days
				// shows "3 Days". It is followed by a smaller orange note with the reduction from
				// the player's stats, at the font size divided by 1.5, e.g. 24 becomes 15 + 1 =
				// 16? no: 24 / 1.5 = 16.
				GUILayout.Label(PlantTimeFormatManager.TimeStringToTimeSpan(GameData.current.activePlayerData.inventory.plants[i1].maxGrowTime).TotalDays.ToString("0") + " " + dayText + " <color=#ffa500ff><size=" + (StylesAndResponsives.currentFontSize / 1.5f).ToString() + ">(-"+ PlayerManager.GetPlantGrowingStatReduction (GameData.current.activePlayerData.inventory.plants [i1])+" "+ dayText +" Growing)</size></color>", GUILayout.Width((aw - 2f * GameData.paddingSettingsWindow) / 3f - 2f * GameData.buttonSmall));
				GUILayout.EndVertical();
				
				GUILayout.BeginVertical();
				// Icon for the light type of the grow phase; the matching flower-phase icon is
				// picked from lightTypeButt in the next row.
				switch (GameData.current.activePlayerData.inventory.plants[i1].lightTypeGrow) {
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
				
				// Light value to grow stage plant
				GUILayout.BeginVertical();
				
				switch (GameData.language) {
				case Language.EN:
					dayText = "Day";
					break;
				case Language.DE:
					dayText = "Tag";
					break;
				}
				
				// Required light hours a day for the grow phase, rounded to whole hours.
				GUILayout.Label(GameData.current.activePlayerData.inventory.plants[i1].requiredLightGrowthHoursADay.ToString("0") + " h/" + dayText + " < 50%", GUILayout.Width((aw - 2f * GameData.paddingSettingsWindow) / 3f - 2f * GameData.buttonSmall));
				GUILayout.EndVertical();
				
				// Max harvest mass gram
				GUILayout.BeginVertical();
				GUILayout.Label(harvestmassImage, GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall));
				GUILayout.EndVertical();
				
				GUILayout.BeginVertical();
				// Each value column is a third of the inner width less two small button widths;
				// e.g. aw 1440 and padding 20 give 1400 / 3 = 466.7, minus 2 × buttonSmall.
				GUILayout.Label(GameData.current.activePlayerData.inventory.plants[i1].maxHarvestMass.ToString("0") + " g", GUILayout.Width((aw - 2f * GameData.paddingSettingsWindow) / 3f - 2f * GameData.buttonSmall));
				GUILayout.EndVertical();
				
				// Ends the first stat row: grow time, grow light, harvest mass.
				GUILayout.EndHorizontal();
				GUILayout.BeginHorizontal();

				// Dry time
				GUILayout.BeginVertical();
				GUILayout.Label(dryTimeImage, GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall));
				GUILayout.EndVertical();
				
				GUILayout.BeginVertical();

				switch (GameData.language) {
				case Language.EN:
					dayText = "Days";
					break;
				case Language.DE:
					dayText = "Tage";
					break;
				}

				// Dry time in whole days, converted and rounded the same way as grow time.
				GUILayout.Label(PlantTimeFormatManager.TimeStringToTimeSpan(GameData.current.activePlayerData.inventory.plants[i1].maxDryTime).TotalDays.ToString("0") + " " + dayText, GUILayout.Width((aw - 2f * GameData.paddingSettingsWindow) / 3f - 2f * GameData.buttonSmall));
				GUILayout.EndVertical();
				
				GUILayout.BeginVertical();
				// Flower-phase light type; the icon uses the same texture mapping as the grow
				// phase.
				switch (GameData.current.activePlayerData.inventory.plants[i1].lightTypeButt) {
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
				
				// Light value to flower stage plant
				GUILayout.BeginVertical();

				switch (GameData.language) {
				case Language.EN:
					dayText = "Day";
					break;
				case Language.DE:
					dayText = "Tag";
					break;
				}

				// Required light hours a day for the flower phase, rounded to whole hours.
				GUILayout.Label(GameData.current.activePlayerData.inventory.plants[i1].requiredLightFlowerHoursADay.ToString("0") + " h/" + dayText + " > 50%", GUILayout.Width((aw - 2f * GameData.paddingSettingsWindow) / 3f - 2f * GameData.buttonSmall));
				GUILayout.EndVertical();
				
				// Substance share in mg
				GUILayout.BeginVertical();
				GUILayout.Label(substanceShareImage, GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall));
				GUILayout.EndVertical();
				
				GUILayout.BeginVertical();
				GUILayout.Label(GameData.current.activePlayerData.inventory.plants[i1].maxSubstanceShare.ToString("0") + " ng", GUILayout.Width((aw - 2f * GameData.paddingSettingsWindow) / 3f - 2f * GameData.buttonSmall));
				GUILayout.EndVertical();
				
				// Ends the second stat row: dry time, flower light, substance share.
				GUILayout.EndHorizontal();
				GUILayout.BeginHorizontal();

				// Plant strength
				GUILayout.BeginVertical();
				GUILayout.Label(strengthImage, GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall));
				GUILayout.EndVertical();
				
				GUILayout.BeginVertical();
				// Third row: grow strength, insect resistance and hourly water need, each rounded
				// to a whole number.
				GUILayout.Label(GameData.current.activePlayerData.inventory.plants[i1].growStrength.ToString("0") + " %", GUILayout.Width((aw - 2f * GameData.paddingSettingsWindow) / 3f - 2f * GameData.buttonSmall));
				GUILayout.EndVertical();
				
				// Insect resistance
				GUILayout.BeginVertical();
				GUILayout.Label(diseaseImage, GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall));
				GUILayout.EndVertical();
				
				GUILayout.BeginVertical();
				GUILayout.Label(GameData.current.activePlayerData.inventory.plants[i1].insectResistance.ToString("0") + " %", GUILayout.Width((aw - 2f * GameData.paddingSettingsWindow) / 3f - 2f * GameData.buttonSmall));
				GUILayout.EndVertical();
				
				// Water per h in ml
				GUILayout.BeginVertical();
				GUILayout.Label(waterImage, GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall));
				GUILayout.EndVertical();
				
				GUILayout.BeginVertical();
				GUILayout.Label(GameData.current.activePlayerData.inventory.plants[i1].requiredMilliliterWaterInTheHour.ToString("0") + " ml/h max", GUILayout.Width((aw - 2f * GameData.paddingSettingsWindow) / 3f - 2f * GameData.buttonSmall));
				GUILayout.EndVertical();
				
				GUILayout.EndHorizontal();
				GUILayout.BeginHorizontal();
				
				// Humidity
				GUILayout.BeginVertical();
				GUILayout.Label(humidityImage, GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall));
				GUILayout.EndVertical();
				
				GUILayout.BeginVertical();
				// Humidity shown as the mean of the grow and flower values with two decimals; e.g.
				// 60 and 40 give "50.00 %".
				GUILayout.Label( ((GameData.current.activePlayerData.inventory.plants[i1].requiredHumidityGrowth + GameData.current.activePlayerData.inventory.plants[i1].requiredHumidityButt) / 2f).ToString("0.00") + " %", GUILayout.Width((aw - 2f * GameData.paddingSettingsWindow) / 3f - 2f * GameData.buttonSmall));
				GUILayout.EndVertical();
				
				// Light intensity
				GUILayout.BeginVertical();
				GUILayout.Label(lightImage, GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall));
				GUILayout.EndVertical();
				
				GUILayout.BeginVertical();
				GUILayout.Label(GameData.current.activePlayerData.inventory.plants[i1].requiredLightIntensity.ToString("0") + " lm", GUILayout.Width((aw - 2f * GameData.paddingSettingsWindow) / 3f - 2f * GameData.buttonSmall));
				GUILayout.EndVertical();
				
				GUILayout.BeginVertical();
				GUILayout.Label(temperatureImage, GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall));
				GUILayout.EndVertical();
				
				GUILayout.BeginVertical();
				GUILayout.Label( ((GameData.current.activePlayerData.inventory.plants[i1].requiredTemperatureGrowth + GameData.current.activePlayerData.inventory.plants[i1].requiredTemperatureGrowth) / 2f).ToString("0") + " °C", GUILayout.Width((aw - 2f * GameData.paddingSettingsWindow) / 3f - 2f * GameData.buttonSmall));
				GUILayout.EndVertical();
				
				// Ends the fourth stat row: humidity, light intensity, temperature.
				GUILayout.EndHorizontal();
				
				// The large gap is left out after the last entry, so the scroll view ends at the
				// final block.
				if (i1 < (GameData.current.activePlayerData.inventory.plants.Count - 1))
					GUILayout.Space(Screen.height / 8);
			}
				
			GUILayout.EndScrollView();
			GUILayout.EndArea();
		} else {

			// Dialog for the chosen entry: Plant and Sell on the top half, Break across the bottom
			// half.
			if (additionalQuestion == false) {
				// Set up skin
				GUI.skin = mySkin;

				// Set the pos and rect variables for gui task arrangement
				float w = Screen.width / 2;
				// The dialog is half the screen wide and a third high, centred; e.g. 1920x1080
				// gives 960x360 at (480, 360).
				float h = Screen.height / 3;
				float x = (Screen.width / 2 - w / 2);
				float y = (Screen.height / 2 - h / 2);
				// The backing box extends one padding left and up from the area, and adds two
				// paddings of height.
				GUI.Box(new Rect(x - GameData.paddingSettingsWindow, y - GameData.paddingSettingsWindow, w, h + 2f * GameData.paddingSettingsWindow), string.Empty);
				// Buttons use GUI.Button with rectangles relative to this area, because BeginArea
				// starts a GUI group at the area's corner.
				Rect rect = new Rect(x, y, w, h);
				
				GUILayout.BeginArea(rect);
				
				// Button: Plant
				string buttonText = string.Empty;
				switch (GameData.language) {
				case Language.EN:
					buttonText = "Plant " + GameData.current.activePlayerData.inventory.plants[theChoice].plantName;
					break;
				case Language.DE:
					buttonText = "Pflanze " + GameData.current.activePlayerData.inventory.plants[theChoice].plantName;
					break;
				}
				
				// Planting checks, in order: the substrate has a non-empty name, its plant type
				// matches the seed or is PlantType.all, and the room space has no plant yet.
				if (GUI.Button(new Rect (0, 0, w / 2 - 2f * GameData.paddingSettingsWindow, h / 2), buttonText)) {
					
					// Pot substrate Compatible?
					if (GameData.current.activePlayerData.apartment [GameData.current.actualApartmentNumber].room [GameData.current.actualRoomNumber].roomspace [GameData.current.actualRoomSpaceNumber].pot.substrate.substrateName != string.Empty) {
						
						// Does the substrate type fit the plant
						if (GameData.current.activePlayerData.inventory.plants[theChoice].plantType == GameData.current.activePlayerData.apartment [GameData.current.actualApartmentNumber].room [GameData.current.actualRoomNumber].roomspace [GameData.current.actualRoomSpaceNumber].pot.substrate.planttype || GameData.current.activePlayerData.apartment [GameData.current.actualApartmentNumber].room [GameData.current.actualRoomNumber].roomspace [GameData.current.actualRoomSpaceNumber].pot.substrate.planttype == PlantType.all) {
							
							// Only an empty room space takes the seed; an occupied one gives a
							// harvest-first message and nothing is planted.
							if (GameData.current.activePlayerData.apartment [GameData.current.actualApartmentNumber].room [GameData.current.actualRoomNumber].roomspace [GameData.current.actualRoomSpaceNumber].plant == null) {
								GetComponent<Script_AudioEffectManager> ().PlayAnAudioEffect (2);
								// Clones the prefab, stores a copy of this entry in the room space
								// and removes the entry from the inventory.
								makeANewPlant (GameData.current.activePlayerData.inventory.plants [theChoice]);
								
								switch (GameData.language) {
								case Language.EN:
									GameData.messageText = "The plantseed is set on place.";
									break;
								case Language.DE:
									GameData.messageText = "Die Saat ist auf ihrem Platz.";
									break;
								}
								
								GameData.current.isMessage = true;
							} else {
								GetComponent<Script_AudioEffectManager> ().PlayAnAudioEffect (3);
								
								switch (GameData.language) {
								case Language.EN:
									GameData.messageText = "There is a plant on this place, please harvest it before.";
									break;
								case Language.DE:
									GameData.messageText = "Auf dem Platz steht schon eine Pflanze, bitte ernte diese vorher.";
									break;
								}
								
								GameData.current.isMessage = true;
							}

							// Closing the pot window and disabling this component ends the dialog;
							// OnDisable also clears makeThePlantMenue.
							GetComponent<GUI_PotScreen>().windowIsOpen = false;
							GetComponent<GUI_PlantChoice_Inventory>().enabled = false;
							makeThePlantMenue = false;
							
						} else {
							
							switch (GameData.language) {
							case Language.EN:
								GameData.messageText = "Your Plant needs an other Substratetype!";
								break;
							case Language.DE:
								GameData.messageText = "Deine Pflanze braucht eine andere Erde!";
								break;
							}
							
							GameData.current.isMessage = true;
							GetComponent<Script_AudioEffectManager> ().PlayAnAudioEffect (3);
							// A type mismatch only returns to the list, and the component stays
							// enabled.
							makeThePlantMenue = false;
						} 
						
						// Open the new plant info
						if (GameData.current.activePlayerData.apartment [GameData.current.actualApartmentNumber].room [GameData.current.actualRoomNumber].roomspace [GameData.current.actualRoomSpaceNumber].plant != null) {
							
							// Change to plant inspection
							GameData.activeScreenName = "RoomSpace";
							// The plant screen is enabled and reset, and the pot screen's windows
							// are closed before the pot screen itself is disabled.
							GetComponent<GUI_PlantScreen> ().enabled = true;
							GetComponent<GUI_PlantScreen> ().ResetPlantScreen();
							GetComponent<GUI_PotScreen> ().CloseAllWindows ();
							GetComponent<GUI_PotScreen> ().enabled = false;
						}

						// Close all windows and activ screens
						GetComponent<GUI_PotScreen>().windowIsOpen = false;
						GetComponent<GUI_PlantChoice_Inventory>().enabled = false;
						makeThePlantMenue = false;
						
					} else {
						// No substrate name: a message is shown and the view goes back to the
						// list.
						GetComponent<Script_AudioEffectManager> ().PlayAnAudioEffect (3);
						
						switch (GameData.language) {
						case Language.EN:
							GameData.messageText = "There is no substrate in your Pot!";
							break;
						case Language.DE:
							GameData.messageText = "In deinem Topf ist keine Erde!";
							break;
						}
						
						GameData.current.isMessage = true;
						makeThePlantMenue = false;
					}
				}
				
				// Button: Sell
				switch (GameData.language) {
				case Language.EN:
					buttonText = "Sell " + go.GetComponent<Script_Plant>().plant.plantName;
					break;
				case Language.DE:
					buttonText = "Verkaufen " + go.GetComponent<Script_Plant>().plant.plantName;
					break;
				}
				
				// Clicking Sell only switches to the confirmation view; nothing is paid or removed
				// here.
				if (GUI.Button(new Rect (w / 2, 0, w / 2 - 2f * GameData.paddingSettingsWindow, h / 2), buttonText)) {
					
					// Go to question
					additionalQuestion = true;
				}

				// Button: break
				switch (GameData.language) {
				case Language.EN:
					buttonText = "Break";
					break;
				case Language.DE:
					buttonText = "Abbruch";
					break;
				}
				
				// Break spans the full width of the lower half and returns to the list without
				// changes.
				if (GUI.Button(new Rect (0, h / 2 + GameData.paddingSettingsWindow, w - 2f * GameData.paddingSettingsWindow, h / 2 - GameData.paddingSettingsWindow),buttonText)) {
					
					GetComponent<Script_AudioEffectManager> ().PlayAnAudioEffect (3);
					makeThePlantMenue = false;
				}
				
				GUILayout.EndArea();
			} else {

				// Set up skin
				GUI.skin = myInfoSkin;

				// Set the pos and rect variables for gui task arrangement
				float w = Screen.width / 2f;
				// Same centred half-width, third-height area as the dialog, but with no backing
				// box and with the info skin.
				float h = Screen.height / 3f;
				float x = (Screen.width / 2 - w / 2);
				float y = (Screen.height / 2 - h / 2);

				Rect rect = new Rect (x, y, w, h);
				
				GUILayout.BeginArea (rect);
				
				GUILayout.BeginHorizontal ();

				switch (GameData.language) {
				case Language.EN:
					// The offered amount is built from a quarter of the entry's price and harvest
					// points, the same values that are credited below.
					GUILayout.Label("Sell for " + GUIFunctions.makeShorterMoneyStringSelling(GameData.current.activePlayerData.inventory.plants[theChoice].price / 4.0f, GameData.current.activePlayerData.inventory.plants[theChoice].harvestPoints / 4.0f), GameData.current.stylePurchase);
					break;
				case Language.DE:
					GUILayout.Label("Für " + GUIFunctions.makeShorterMoneyStringSelling(GameData.current.activePlayerData.inventory.plants[theChoice].price / 4.0f, GameData.current.activePlayerData.inventory.plants[theChoice].harvestPoints / 4.0f) + " verkaufen?", GameData.current.stylePurchase);
					break;
				}

				GUILayout.BeginVertical ();
				// The confirm and cancel buttons sit side by side on the lower half of the area;
				// their absolute rectangles ignore the surrounding layout groups.
				if (GUI.Button(new Rect (GameData.paddingSettingsWindow, h / 2, w / 2 - 2f * GameData.paddingSettingsWindow, h / 2), GetComponent<GameGUI>().buttonDaumenHoch)) {
					
					GetComponent<Script_AudioEffectManager> ().PlayAnAudioEffect (2);
					
					// Give some money back and harvestpoints to player
					GameData.current.activePlayerData.money += GameData.current.activePlayerData.inventory.plants[theChoice].price / 4.0f + PlayerManager.GetPlayerVkRabatt(GameData.current.activePlayerData.inventory.plants[theChoice].price / 4.0f);

					// Harvest points are credited the same way, from a quarter of the entry's
					// harvest points.
					GameData.current.activePlayerData.harvestpoints += GameData.current.activePlayerData.inventory.plants[theChoice].harvestPoints / 4.0f + PlayerManager.GetPlayerVkRabatt(GameData.current.activePlayerData.inventory.plants[theChoice].harvestPoints / 4.0f);
			
					string addonText = string.Empty;
					// The selling stat is raised by 0.01; a true result adds a note about the
					// raise to the sale message.
					if(PlayerManager.SetPlayerVerkaufStat (0.01f)) {
						
						switch (GameData.language) {
						case Language.EN:
							addonText = "You get + 0.01 Selling";
							break;
						case Language.DE:
							addonText = "Du bekommst +0.01 Verkauf";
							break;
						}
					}

					// Delete the plant from the inventory
					GameData.current.activePlayerData.inventory.plants.RemoveAt (theChoice);
					
					switch (GameData.language) {
					case Language.EN:
						GameData.messageText = "The PlantSeed was sold." + addonText;
						break;
					case Language.DE:
						GameData.messageText = "Pflanzensaat verkauft." + addonText;
						break;
					}
					
					GameData.current.isMessage = true;

					// Closing the pot window and disabling this component leaves the screen; the
					// confirmation flag is cleared so the next opening does not start in it.
					GetComponent<GUI_PotScreen> ().windowIsOpen = false;
					GetComponent<GUI_PlantChoice_Inventory>().enabled = false;
					additionalQuestion = false;
				}
				GUILayout.EndVertical ();

				GUILayout.BeginVertical ();
				// Cancel goes back to the Plant/Sell/Break dialog, not to the list, because
				// makeThePlantMenue stays true.
				if (GUI.Button(new Rect (GameData.paddingSettingsWindow + w / 2, h / 2, w / 2 - 2f * GameData.paddingSettingsWindow, h / 2), GetComponent<GameGUI>().buttonDaumenRunter)) {
					
					GetComponent<Script_AudioEffectManager> ().PlayAnAudioEffect (3);
					additionalQuestion = false;
				}
				GUILayout.EndVertical ();

				GUILayout.EndHorizontal ();
				
				GUILayout.EndArea();
			}
		}
	}
	
	/// <summary>
	/// Places a seed from the inventory into the current room space. The first catalog prefab with
	/// the same name is cloned at the "markerBotPlant" object, and a deep copy of the plant data is
	/// timestamped and stored in the room space. A water object is then attached to the clone and
	/// the entry is removed from the inventory. If no prefab name matches, nothing is placed and
	/// the inventory is unchanged.
	/// </summary>
	public void makeANewPlant(Plant plant) {

		// Make a new prefab-GameObject from the prefab folder
		foreach (GameObject go in GetComponent<GUI_PlantChoice_Shop>().plantList) {

			if (plant.plantName == go.GetComponent<Script_Plant>().plant.plantName) {

				// make GameObject object1 an clone of the prefab
				GameObject object1 = (GameObject)Instantiate (go, GameObject.Find ("markerBotPlant").transform.position, GameObject.Find ("markerBotPlant").transform.rotation);
				object1.transform.parent = goPath.transform;
				// The clone's tag is cleared, so it no longer carries the catalog prefab's tag.
				object1.tag = "Untagged";
				object1.name = go.GetComponent<Script_Plant> ().plant.plantName;
				object1.GetComponent<Script_Plant> ().plant.roomSpaceNumberPlacing = GameData.current.actualRoomSpaceNumber;

				// Plant layers activ
				foreach (Transform layerPlant in object1.transform) {
					// Turns on every direct child of the clone; deeper children are not touched.
					layerPlant.gameObject.SetActive (true);
				}
				
				// Pass this data to the new plant
				Plant newObject = new Plant ();
				// The room space receives a deep copy, so its data is independent of the inventory
				// entry removed at the end.
				newObject = PlantManager.DeepCopyPlant (plant);

				// Set the grow data
				string dateTimeFormat = "dd/MM/yy HH:mm:ss";
				// All dates are stored as strings in day/month/two-digit-year 24-hour format.
				newObject.startGrowthTimeAndDate = System.DateTime.Now.ToString (dateTimeFormat);
				// Grow end day
				newObject.endGrowthTimeAndDate   = System.DateTime.Now.Add (PlantTimeFormatManager.TimeStringToTimeSpan(newObject.maxGrowTime)).ToString (dateTimeFormat); 
				// Taken from newObject only after its start and end strings are filled in.
				newObject.allGrowthTimeAndDate   = PlantTimeFormatManager.GetRestTimeOfPlant(newObject).ToString();
				// Dry end day
				newObject.plantDryToDate 		 = System.DateTime.Now.AddTicks (PlantTimeFormatManager.TimeStringToTimeSpan(newObject.maxDryTime).Ticks + PlantTimeFormatManager.TimeStringToTimeSpan(newObject.maxGrowTime).Ticks).ToString(dateTimeFormat);

				// Place the plant in the room
				GameData.current.activePlayerData.apartment [GameData.current.actualApartmentNumber].room [GameData.current.actualRoomNumber].roomspace [GameData.current.actualRoomSpaceNumber].plant = newObject;
				// The room space is marked as holding a plant, and the stored copy records which
				// room space it was placed in.
				GameData.current.activePlayerData.apartment [GameData.current.actualApartmentNumber].room [GameData.current.actualRoomNumber].roomspace [GameData.current.actualRoomSpaceNumber].roomSpaceObject = RoomSpaceObject.plant;
				GameData.current.activePlayerData.apartment [GameData.current.actualApartmentNumber].room [GameData.current.actualRoomNumber].roomspace [GameData.current.actualRoomSpaceNumber].plant.roomSpaceNumberPlacing = GameData.current.actualRoomSpaceNumber;
				
				// Place the watering object behind the plant
				GameObject markerObj = GameObject.Find ("markerBotPlant");
				Vector3 wPos = markerObj.transform.position;
				// The water object is offset from the marker by its ProcCube size: up by a quarter
				// of width, and by a fifteenth of length along -x and +z; e.g. width 2 and length
				// 3 give +0.5, -0.2, +0.2.
				wPos.y += markerObj.GetComponent<ProcCube> ().width / 4f;
				wPos.x -= markerObj.GetComponent<ProcCube> ().length / 15f;
				wPos.z += markerObj.GetComponent<ProcCube> ().length / 15f;
					
				// Make GameObject waObj an clone of waterobject prefab
				GameObject waObj =	(GameObject)Instantiate (GameObject.Find ("Main Camera").GetComponent<LoadingFunctions> ().waterObject, wPos, markerObj.transform.rotation);
				// Parented to the plant clone, so it moves with the plant and is destroyed along
				// with it.
				waObj.transform.parent = object1.transform;
				waObj.name = "WaterObject";
				waObj.SetActive (true);

				// Substract
				GameData.current.activePlayerData.inventory.plants.Remove (plant);
					
				// Stops after the first matching prefab, so a duplicated name in the catalog still
				// places one plant.
				break;
			}
		}
	}
}
