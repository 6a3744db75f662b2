/*
 * Draws a read-only inventory window that lists the active player's items by category, with a row
 * of filter buttons under it that narrows the list to one category. Update and OnGUI share one
 * scroll position: Update moves it by a one-finger touch drag, and OnGUI passes it to the layout
 * scroll view and stores back what that returns. On each GUI pass, OnGUI first handles the filter
 * buttons, which set one of eighteen mutually exclusive flags. It then draws the window box and,
 * inside a padded area, one numbered section for each category whose own flag or the "all" flag is
 * set and whose list is not empty. Item lists, textures, styles and sizes are read from GameData
 * and from other components on the same GameObject, so those must be present before this component
 * draws.
 */
using UnityEngine;

/// <summary>
/// Must sit on the same GameObject as GUI_SharePictures, GameGUI, GUI_ShopScreen, GUI_PlantScreen
/// and AdvancedCameraMovings. OnGUI reads each of them with GetComponent and uses the result
/// without a null check, so if one is missing every GUI pass throws a NullReferenceException.
/// </summary>
public class GUI_InventoryBag : MonoBehaviour
{
		[Header ("Required - GFX")]
		public GUISkin mySkin;

		[Header ("Required - Game Data")]
		public bool isUpdate;

		/// <summary>
		/// Shared by Update and OnGUI. Update adds touch drag distance to its y value, and OnGUI
		/// hands it to GUILayout.BeginScrollView and keeps the returned position, which also
		/// carries scrollbar and mouse-wheel changes. It is never reset, so the list reopens at the
		/// last scroll position.
		/// </summary>
		Vector2 scrollPositionInventoryBag;

		/// <summary>
		/// One flag per inventory category drawn below, plus filter_all. Each filter button sets
		/// its own flag and clears the other seventeen, so after any press exactly one of these
		/// eighteen flags is true. A content section is drawn when its own flag or filter_all is
		/// true.
		/// </summary>
		bool filter_harvestedPlants;
		bool filter_boosters;
		bool filter_deviceBoosters;
		bool filter_fans;
		bool filter_fertilizer;       
		bool filter_humidifier;
		bool filter_irrigation;
		bool filter_lamp;       
		bool filter_meter;
		bool filter_modifier;
		bool filter_plants;        
		bool filter_pots;        
		bool filter_protectors;
		bool filter_roomBoosters;
		bool filter_substrates;
		bool filter_timer;      
		bool filter_waterSupplys;
		/// <summary>
		/// Starts true, so a freshly created component shows every non-empty category. Like the
		/// other flags it survives disable and enable, because OnEnable leaves the filters alone.
		/// </summary>
		bool filter_all = true;

		/// <summary>
		/// Unity calls this each time the component becomes enabled, including the first
		/// activation. It resets isUpdate only, so the selected filter and the scroll position
		/// carry over.
		/// </summary>
		void OnEnable ()
		{
				isUpdate = false;
		}

		/// <summary>
		/// Gives touch devices drag scrolling on the item list by writing straight into the stored
		/// scroll position. It runs every frame without the visibility checks that OnGUI makes, so
		/// a drag while the window is hidden still moves the stored position.
		/// </summary>
		void Update ()
		{
				if (Input.touchCount > 0) {
						// Only the first touch counts. Any other fingers on the screen are
						// ignored.
						Touch touch = Input.touches [0];
				
						// Only Moved frames add distance, so a plain tap never scrolls.
						if (touch.phase == TouchPhase.Moved) {
								// deltaPosition is the movement since the last frame, and its y is
								// positive when the finger moves up the screen. A larger scroll y
								// shows entries further down, so dragging up reveals later items.
								// For example, a 12-pixel upward move with scrollSpeedSrollviews
								// at 2 adds 24 to y. This method applies no clamping.
								scrollPositionInventoryBag.y += touch.deltaPosition.y * GameData.current.scrollSpeedSrollviews;
						}
				}
				
		}

		/// <summary>
		/// Unity can call this several times per frame, once for each GUI event such as layout,
		/// repaint and input. The gate, the filter buttons and the whole list therefore run on
		/// every one of those calls. The filter buttons are handled before the content, so a press
		/// changes which sections are drawn later in the same call.
		/// </summary>
		void OnGUI ()
		{
				// Draws nothing unless the exit progress is off, the first information step has
				// been shown, and no information overlay is on. The GUI_SharePictures and GameGUI
				// components on this GameObject must also both be disabled. Those two GetComponent
				// calls run on every GUI event and throw if either component is absent.
				if (GameData.exitProgress == false && GameData.firstInformationsShown == true && (GetComponent<GUI_SharePictures> ().enabled == false) && (GetComponent<GameGUI> ().enabled == false) && GameData.informationOn == false) {
						// Set on every pass because GUI.skin is global state that other scripts'
						// OnGUI methods may change between calls.
						GUI.skin = mySkin;
						// Orders this script's GUI against other OnGUI scripts. Lower depth values
						// are drawn on top.
						GUI.depth = 0;
			    
						#region Window Box
			    
						// The window is half the screen wide plus a quarter of the small button
						// size, and half the screen tall. For example, on a 1920 by 1080 screen
						// with buttonSmall at 100 and paddingSettingsWindow at 10, the width is
						// 960 + 25 = 985 and the height is 540.
						float window_width = Screen.width / 2f + GameData.buttonSmall / 4;
						float window_height = Screen.height * 0.5f;
						// Centres the window horizontally. With the example numbers, 1920 / 2 -
						// 985 / 2 = 960 - 492.5 = 467.5. Screen.width / 2 is integer division, so
						// on an odd screen width the half pixel is dropped before the float
						// subtraction.
						float window_x = Screen.width / 2 - window_width / 2;
						// The top edge sits two paddings plus 1.2 small buttons below the top of
						// the screen. With the example numbers that is 2 * 10 + 100 * 1.2 = 140.
						float window_y = 2 * GameData.paddingSettingsWindow + GameData.buttonSmall * 1.2f;
						// Fetched once per pass and reused for every category texture below except
						// harvested plants. That texture comes from GUI_PlantScreen, which is
						// fetched separately at each use.
						GUI_ShopScreen guiShopScreen = GetComponent<GUI_ShopScreen> ();
			    
						// The filter row sits one padding below the bottom of the window. Each
						// button is a square half a small button wide. Slot k starts at window_x +
						// k * (buttonSmall / 2 + padding), and this "all" button takes slot -1,
						// just left of the window edge. With the example numbers, the row is at y
						// = 140 + 540 + 10 = 690, and this slot is at x = 467.5 - 60 = 407.5.
						// GUI.Button returns true only on the event that completes a click.
						if (GUI.Button (new Rect (window_x - 1 * (GameData.buttonSmall / 2 + GameData.paddingSettingsWindow), window_y + window_height + GameData.paddingSettingsWindow, GameData.buttonSmall / 2, GameData.buttonSmall / 2), GetComponent<AdvancedCameraMovings> ().inventoryBag_Off)) {
								// Selecting "all" brings back every non-empty category. It is also
								// a way out of a category filter whose list has since become
								// empty, because that category's button is then no longer drawn.
								filter_all = true;
								filter_harvestedPlants = false;
								filter_boosters = false;
								filter_deviceBoosters = false;
								filter_fans = false;
								filter_humidifier = false;
								filter_fertilizer = false;
								filter_lamp = false;
								filter_irrigation = false;
								filter_meter = false;
								filter_modifier = false;
								filter_plants = false;
								filter_pots = false;
								filter_protectors = false;
								filter_roomBoosters = false;
								filter_substrates = false;
								filter_timer = false;
								filter_waterSupplys = false;
				  
						}

						// A green round frame marks the active filter. It is drawn after the
						// button so it paints over it, and here it is shifted 3 pixels to the
						// right of the slot.
						if (filter_all == true) {
								GUI.Label (new Rect (window_x - 1 * (GameData.buttonSmall / 2 + GameData.paddingSettingsWindow) + 3, window_y + window_height + GameData.paddingSettingsWindow, GameData.buttonSmall / 2, GameData.buttonSmall / 2), GameData.ButtonFrameRound_green);
						}

						// A category button appears only while its list has items. Its slot
						// position is fixed by its index, though, so an empty category leaves a
						// gap in the row instead of shifting the buttons after it.
						if (GameData.current.activePlayerData.inventory.harvestedPlants.Count > 0) {
								// Slot 0 starts exactly at window_x, which lines it up with the
								// window's left edge. Its icon is the harvest texture from
								// GUI_PlantScreen rather than a shop texture.
								if (GUI.Button (new Rect (window_x, window_y + window_height + GameData.paddingSettingsWindow, GameData.buttonSmall / 2, GameData.buttonSmall / 2), GetComponent<GUI_PlantScreen> ().harvestButtonTextureOff)) {
										filter_harvestedPlants = true;
										filter_all = false;
										filter_boosters = false;
										filter_deviceBoosters = false;
										filter_fans = false;
										filter_humidifier = false;
										filter_fertilizer = false;
										filter_lamp = false;
										filter_irrigation = false;
										filter_meter = false;
										filter_modifier = false;
										filter_plants = false;
										filter_pots = false;
										filter_protectors = false;
										filter_roomBoosters = false;
										filter_substrates = false;
										filter_timer = false;
										filter_waterSupplys = false;
					
								}

								// For this slot the 3-pixel frame offset is added to y rather than
								// to x, unlike the other slots.
								if (filter_harvestedPlants == true) {
										GUI.Label (new Rect (window_x, window_y + window_height + GameData.paddingSettingsWindow + 3, GameData.buttonSmall / 2, GameData.buttonSmall / 2), GameData.ButtonFrameRound_green);
								}
						}
			    
						// Slot 1. With the example numbers its x is 467.5 + 60 = 527.5.
						if (GameData.current.activePlayerData.inventory.boosters.Count > 0) {
								// Like every category button, a press selects this category alone:
								// it sets this flag and clears the other seventeen, filter_all
								// included.
								if (GUI.Button (new Rect (window_x + 1 * (GameData.buttonSmall / 2 + GameData.paddingSettingsWindow), window_y + window_height + GameData.paddingSettingsWindow, GameData.buttonSmall / 2, GameData.buttonSmall / 2), guiShopScreen.boostersButtonTextureOff)) {
										filter_boosters = true;
										filter_harvestedPlants = false;
										filter_all = false;
										filter_deviceBoosters = false;
										filter_fans = false;
										filter_humidifier = false;
										filter_fertilizer = false;
										filter_lamp = false;
										filter_irrigation = false;
										filter_meter = false;
										filter_modifier = false;
										filter_plants = false;
										filter_pots = false;
										filter_protectors = false;
										filter_roomBoosters = false;
										filter_substrates = false;
										filter_timer = false;
										filter_waterSupplys = false;
					
								}
								
								if (filter_boosters == true) {
										GUI.Label (new Rect (window_x + 1 * (GameData.buttonSmall / 2 + GameData.paddingSettingsWindow) + 3, window_y + window_height + GameData.paddingSettingsWindow, GameData.buttonSmall / 2, GameData.buttonSmall / 2), GameData.ButtonFrameRound_green);
								}
						}

						// Slot 2, at x = 587.5 with the example numbers.
						if (GameData.current.activePlayerData.inventory.deviceBoosters.Count > 0) {
								if (GUI.Button (new Rect (window_x + 2 * (GameData.buttonSmall / 2 + GameData.paddingSettingsWindow), window_y + window_height + GameData.paddingSettingsWindow, GameData.buttonSmall / 2, GameData.buttonSmall / 2), guiShopScreen.deviceBoostersButtonTextureOff)) {
										filter_deviceBoosters = true;
										filter_harvestedPlants = false;
										filter_all = false;
										filter_boosters = false;
										filter_fans = false;
										filter_humidifier = false;
										filter_fertilizer = false;
										filter_lamp = false;
										filter_irrigation = false;
										filter_meter = false;
										filter_modifier = false;
										filter_plants = false;
										filter_pots = false;
										filter_protectors = false;
										filter_roomBoosters = false;
										filter_substrates = false;
										filter_timer = false;
										filter_waterSupplys = false;					
								}
								
								if (filter_deviceBoosters == true) {
										GUI.Label (new Rect (window_x + 2 * (GameData.buttonSmall / 2 + GameData.paddingSettingsWindow) + 3, window_y + window_height + GameData.paddingSettingsWindow, GameData.buttonSmall / 2, GameData.buttonSmall / 2), GameData.ButtonFrameRound_green);
								}
						}

						// The fans list is called fan in the inventory. It takes slot 3, at 467.5
						// + 3 * 60 = 647.5 with the example numbers.
						if (GameData.current.activePlayerData.inventory.fan.Count > 0) {
								if (GUI.Button (new Rect (window_x + 3 * (GameData.buttonSmall / 2 + GameData.paddingSettingsWindow), window_y + window_height + GameData.paddingSettingsWindow, GameData.buttonSmall / 2, GameData.buttonSmall / 2), guiShopScreen.fansButtonTextureOff)) {
										filter_fans = true;
										filter_harvestedPlants = false;
										filter_all = false;
										filter_boosters = false;
										filter_deviceBoosters = false;
										filter_humidifier = false;
										filter_fertilizer = false;
										filter_lamp = false;
										filter_irrigation = false;
										filter_meter = false;
										filter_modifier = false;
										filter_plants = false;
										filter_pots = false;
										filter_protectors = false;
										filter_roomBoosters = false;
										filter_substrates = false;
										filter_timer = false;
										filter_waterSupplys = false;					
								}
								
								if (filter_fans == true) {
										GUI.Label (new Rect (window_x + 3 * (GameData.buttonSmall / 2 + GameData.paddingSettingsWindow) + 3, window_y + window_height + GameData.paddingSettingsWindow, GameData.buttonSmall / 2, GameData.buttonSmall / 2), GameData.ButtonFrameRound_green);
								}
						}

						// Slot 4, at x = 707.5 with the example numbers.
						if (GameData.current.activePlayerData.inventory.fertilizers.Count > 0) {
								if (GUI.Button (new Rect (window_x + 4 * (GameData.buttonSmall / 2 + GameData.paddingSettingsWindow), window_y + window_height + GameData.paddingSettingsWindow, GameData.buttonSmall / 2, GameData.buttonSmall / 2), guiShopScreen.fertilizerButtonTextureOff)) {
										filter_fertilizer = true;
										filter_harvestedPlants = false;
										filter_all = false;
										filter_boosters = false;
										filter_deviceBoosters = false;
										filter_fans = false;
										filter_humidifier = false;
										filter_lamp = false;
										filter_irrigation = false;
										filter_meter = false;
										filter_modifier = false;
										filter_plants = false;
										filter_pots = false;
										filter_protectors = false;
										filter_roomBoosters = false;
										filter_substrates = false;
										filter_timer = false;
										filter_waterSupplys = false;					
								}
								
								if (filter_fertilizer == true) {
										GUI.Label (new Rect (window_x + 4 * (GameData.buttonSmall / 2 + GameData.paddingSettingsWindow) + 3, window_y + window_height + GameData.paddingSettingsWindow, GameData.buttonSmall / 2, GameData.buttonSmall / 2), GameData.ButtonFrameRound_green);
								}
						}

						// Slot 5, using the humidifier list and the humidifiers texture from the
						// shop screen.
						if (GameData.current.activePlayerData.inventory.humidifier.Count > 0) {
								if (GUI.Button (new Rect (window_x + 5 * (GameData.buttonSmall / 2 + GameData.paddingSettingsWindow), window_y + window_height + GameData.paddingSettingsWindow, GameData.buttonSmall / 2, GameData.buttonSmall / 2), guiShopScreen.humidifiersButtonTextureOff)) {
										filter_humidifier = true;
										filter_harvestedPlants = false;
										filter_all = false;
										filter_boosters = false;
										filter_deviceBoosters = false;
										filter_fans = false;
										filter_fertilizer = false;
										filter_lamp = false;
										filter_irrigation = false;
										filter_meter = false;
										filter_modifier = false;
										filter_plants = false;
										filter_pots = false;
										filter_protectors = false;
										filter_roomBoosters = false;
										filter_substrates = false;
										filter_timer = false;
										filter_waterSupplys = false;					
								}
								
								if (filter_humidifier == true) {
										GUI.Label (new Rect (window_x + 5 * (GameData.buttonSmall / 2 + GameData.paddingSettingsWindow) + 3, window_y + window_height + GameData.paddingSettingsWindow, GameData.buttonSmall / 2, GameData.buttonSmall / 2), GameData.ButtonFrameRound_green);
								}
						}

						// Slot 6, at x = 827.5 with the example numbers.
						if (GameData.current.activePlayerData.inventory.irrigation.Count > 0) {
								if (GUI.Button (new Rect (window_x + 6 * (GameData.buttonSmall / 2 + GameData.paddingSettingsWindow), window_y + window_height + GameData.paddingSettingsWindow, GameData.buttonSmall / 2, GameData.buttonSmall / 2), guiShopScreen.irrigationsButtonTextureOff)) {
										filter_irrigation = true;
										filter_harvestedPlants = false;
										filter_all = false;
										filter_boosters = false;
										filter_deviceBoosters = false;
										filter_fans = false;
										filter_fertilizer = false;
										filter_humidifier = false;
										filter_lamp = false;
										filter_meter = false;
										filter_modifier = false;
										filter_plants = false;
										filter_pots = false;
										filter_protectors = false;
										filter_roomBoosters = false;
										filter_substrates = false;
										filter_timer = false;
										filter_waterSupplys = false;					
								}
								
								if (filter_irrigation == true) {
										GUI.Label (new Rect (window_x + 6 * (GameData.buttonSmall / 2 + GameData.paddingSettingsWindow) + 3, window_y + window_height + GameData.paddingSettingsWindow, GameData.buttonSmall / 2, GameData.buttonSmall / 2), GameData.ButtonFrameRound_green);
								}
						}

						// Slot 7, reading the inventory list named lamp.
						if (GameData.current.activePlayerData.inventory.lamp.Count > 0) {
								if (GUI.Button (new Rect (window_x + 7 * (GameData.buttonSmall / 2 + GameData.paddingSettingsWindow), window_y + window_height + GameData.paddingSettingsWindow, GameData.buttonSmall / 2, GameData.buttonSmall / 2), guiShopScreen.lampsButtonTextureOff)) {
										filter_lamp = true;
										filter_harvestedPlants = false;
										filter_all = false;
										filter_boosters = false;
										filter_deviceBoosters = false;
										filter_fans = false;
										filter_fertilizer = false;
										filter_humidifier = false;
										filter_irrigation = false;
										filter_meter = false;
										filter_modifier = false;
										filter_plants = false;
										filter_pots = false;
										filter_protectors = false;
										filter_roomBoosters = false;
										filter_substrates = false;
										filter_timer = false;
										filter_waterSupplys = false;					
								}
								
								if (filter_lamp == true) {
										GUI.Label (new Rect (window_x + 7 * (GameData.buttonSmall / 2 + GameData.paddingSettingsWindow) + 3, window_y + window_height + GameData.paddingSettingsWindow, GameData.buttonSmall / 2, GameData.buttonSmall / 2), GameData.ButtonFrameRound_green);
								}
						}

						// Slot 8, reading the inventory list named meter.
						if (GameData.current.activePlayerData.inventory.meter.Count > 0) {
								if (GUI.Button (new Rect (window_x + 8 * (GameData.buttonSmall / 2 + GameData.paddingSettingsWindow), window_y + window_height + GameData.paddingSettingsWindow, GameData.buttonSmall / 2, GameData.buttonSmall / 2), guiShopScreen.metersButtonTextureOff)) {
										filter_meter = true;
										filter_harvestedPlants = false;
										filter_all = false;
										filter_boosters = false;
										filter_deviceBoosters = false;
										filter_fans = false;
										filter_fertilizer = false;
										filter_humidifier = false;
										filter_irrigation = false;
										filter_lamp = false;
										filter_modifier = false;
										filter_plants = false;
										filter_pots = false;
										filter_protectors = false;
										filter_roomBoosters = false;
										filter_substrates = false;
										filter_timer = false;
										filter_waterSupplys = false;					
								}
								
								if (filter_meter == true) {
										GUI.Label (new Rect (window_x + 8 * (GameData.buttonSmall / 2 + GameData.paddingSettingsWindow) + 3, window_y + window_height + GameData.paddingSettingsWindow, GameData.buttonSmall / 2, GameData.buttonSmall / 2), GameData.ButtonFrameRound_green);
								}
						}

						// Slot 9, at x = 1007.5 with the example numbers.
						if (GameData.current.activePlayerData.inventory.modifiers.Count > 0) {
								if (GUI.Button (new Rect (window_x + 9 * (GameData.buttonSmall / 2 + GameData.paddingSettingsWindow), window_y + window_height + GameData.paddingSettingsWindow, GameData.buttonSmall / 2, GameData.buttonSmall / 2), guiShopScreen.modifierButtonTextureOff)) {
										filter_modifier = true;
										filter_harvestedPlants = false;
										filter_all = false;
										filter_boosters = false;
										filter_deviceBoosters = false;
										filter_fans = false;
										filter_fertilizer = false;
										filter_humidifier = false;
										filter_irrigation = false;
										filter_lamp = false;
										filter_meter = false;
										filter_plants = false;
										filter_pots = false;
										filter_protectors = false;
										filter_roomBoosters = false;
										filter_substrates = false;
										filter_timer = false;
										filter_waterSupplys = false;					
								}
								
								if (filter_modifier == true) {
										GUI.Label (new Rect (window_x + 9 * (GameData.buttonSmall / 2 + GameData.paddingSettingsWindow) + 3, window_y + window_height + GameData.paddingSettingsWindow, GameData.buttonSmall / 2, GameData.buttonSmall / 2), GameData.ButtonFrameRound_green);
								}
						}

						// Slot 10. The plants list is separate from harvestedPlants, so it has its
						// own button and its own section.
						if (GameData.current.activePlayerData.inventory.plants.Count > 0) {
								if (GUI.Button (new Rect (window_x + 10 * (GameData.buttonSmall / 2 + GameData.paddingSettingsWindow), window_y + window_height + GameData.paddingSettingsWindow, GameData.buttonSmall / 2, GameData.buttonSmall / 2), guiShopScreen.plantsButtonTextureOff)) {
										filter_plants = true;
										filter_harvestedPlants = false;
										filter_all = false;
										filter_boosters = false;
										filter_deviceBoosters = false;
										filter_fans = false;
										filter_fertilizer = false;
										filter_humidifier = false;
										filter_irrigation = false;
										filter_lamp = false;
										filter_meter = false;
										filter_modifier = false;
										filter_pots = false;
										filter_protectors = false;
										filter_roomBoosters = false;
										filter_substrates = false;
										filter_timer = false;
										filter_waterSupplys = false;					
								}
								
								if (filter_plants == true) {
										GUI.Label (new Rect (window_x + 10 * (GameData.buttonSmall / 2 + GameData.paddingSettingsWindow) + 3, window_y + window_height + GameData.paddingSettingsWindow, GameData.buttonSmall / 2, GameData.buttonSmall / 2), GameData.ButtonFrameRound_green);
								}
						}

						// Slot 11, at x = 1127.5 with the example numbers.
						if (GameData.current.activePlayerData.inventory.pots.Count > 0) {
								if (GUI.Button (new Rect (window_x + 11 * (GameData.buttonSmall / 2 + GameData.paddingSettingsWindow), window_y + window_height + GameData.paddingSettingsWindow, GameData.buttonSmall / 2, GameData.buttonSmall / 2), guiShopScreen.potsButtonTextureOff)) {
										filter_pots = true;
										filter_harvestedPlants = false;
										filter_all = false;
										filter_boosters = false;
										filter_deviceBoosters = false;
										filter_fans = false;
										filter_fertilizer = false;
										filter_humidifier = false;
										filter_irrigation = false;
										filter_lamp = false;
										filter_meter = false;
										filter_modifier = false;
										filter_plants = false;
										filter_protectors = false;
										filter_roomBoosters = false;
										filter_substrates = false;
										filter_timer = false;
										filter_waterSupplys = false;					
								}
								
								if (filter_pots == true) {
										GUI.Label (new Rect (window_x + 11 * (GameData.buttonSmall / 2 + GameData.paddingSettingsWindow) + 3, window_y + window_height + GameData.paddingSettingsWindow, GameData.buttonSmall / 2, GameData.buttonSmall / 2), GameData.ButtonFrameRound_green);
								}
						}

						// Slot 12. Its icon comes from the shop screen's
						// protectionButtonTextureOff.
						if (GameData.current.activePlayerData.inventory.protectors.Count > 0) {
								if (GUI.Button (new Rect (window_x + 12 * (GameData.buttonSmall / 2 + GameData.paddingSettingsWindow), window_y + window_height + GameData.paddingSettingsWindow, GameData.buttonSmall / 2, GameData.buttonSmall / 2), guiShopScreen.protectionButtonTextureOff)) {
										filter_protectors = true;
										filter_harvestedPlants = false;
										filter_all = false;
										filter_boosters = false;
										filter_deviceBoosters = false;
										filter_fans = false;
										filter_fertilizer = false;
										filter_humidifier = false;
										filter_irrigation = false;
										filter_lamp = false;
										filter_meter = false;
										filter_modifier = false;
										filter_plants = false;
										filter_pots = false;
										filter_roomBoosters = false;
										filter_substrates = false;
										filter_timer = false;
										filter_waterSupplys = false;					
								}
								
								if (filter_protectors == true) {
										GUI.Label (new Rect (window_x + 12 * (GameData.buttonSmall / 2 + GameData.paddingSettingsWindow) + 3, window_y + window_height + GameData.paddingSettingsWindow, GameData.buttonSmall / 2, GameData.buttonSmall / 2), GameData.ButtonFrameRound_green);
								}
						}

						// Slot 13, at x = 1247.5 with the example numbers.
						if (GameData.current.activePlayerData.inventory.roomBoosters.Count > 0) {
								if (GUI.Button (new Rect (window_x + 13 * (GameData.buttonSmall / 2 + GameData.paddingSettingsWindow), window_y + window_height + GameData.paddingSettingsWindow, GameData.buttonSmall / 2, GameData.buttonSmall / 2), guiShopScreen.roomBoostersButtonTextureOff)) {
										filter_roomBoosters = true;
										filter_harvestedPlants = false;
										filter_all = false;
										filter_boosters = false;
										filter_deviceBoosters = false;
										filter_fans = false;
										filter_fertilizer = false;
										filter_humidifier = false;
										filter_irrigation = false;
										filter_lamp = false;
										filter_meter = false;
										filter_modifier = false;
										filter_plants = false;
										filter_pots = false;
										filter_protectors = false;
										filter_substrates = false;
										filter_timer = false;
										filter_waterSupplys = false;					
								}
								
								if (filter_roomBoosters == true) {
										GUI.Label (new Rect (window_x + 13 * (GameData.buttonSmall / 2 + GameData.paddingSettingsWindow) + 3, window_y + window_height + GameData.paddingSettingsWindow, GameData.buttonSmall / 2, GameData.buttonSmall / 2), GameData.ButtonFrameRound_green);
								}
						}

						// Slot 14, at x = 1307.5 with the example numbers.
						if (GameData.current.activePlayerData.inventory.substrates.Count > 0) {
								if (GUI.Button (new Rect (window_x + 14 * (GameData.buttonSmall / 2 + GameData.paddingSettingsWindow), window_y + window_height + GameData.paddingSettingsWindow, GameData.buttonSmall / 2, GameData.buttonSmall / 2), guiShopScreen.substratesButtonTextureOff)) {
										filter_substrates = true;
										filter_harvestedPlants = false;
										filter_all = false;
										filter_boosters = false;
										filter_deviceBoosters = false;
										filter_fans = false;
										filter_fertilizer = false;
										filter_humidifier = false;
										filter_irrigation = false;
										filter_lamp = false;
										filter_meter = false;
										filter_modifier = false;
										filter_plants = false;
										filter_pots = false;
										filter_protectors = false;
										filter_roomBoosters = false;
										filter_timer = false;
										filter_waterSupplys = false;					
								}
								
								if (filter_substrates == true) {
										GUI.Label (new Rect (window_x + 14 * (GameData.buttonSmall / 2 + GameData.paddingSettingsWindow) + 3, window_y + window_height + GameData.paddingSettingsWindow, GameData.buttonSmall / 2, GameData.buttonSmall / 2), GameData.ButtonFrameRound_green);
								}
						}

						// Slot 15, at x = 1367.5 with the example numbers.
						if (GameData.current.activePlayerData.inventory.timer.Count > 0) {
								if (GUI.Button (new Rect (window_x + 15 * (GameData.buttonSmall / 2 + GameData.paddingSettingsWindow), window_y + window_height + GameData.paddingSettingsWindow, GameData.buttonSmall / 2, GameData.buttonSmall / 2), guiShopScreen.timersButtonTextureOff)) {
										filter_timer = true;
										filter_harvestedPlants = false;
										filter_all = false;
										filter_boosters = false;
										filter_deviceBoosters = false;
										filter_fans = false;
										filter_fertilizer = false;
										filter_humidifier = false;
										filter_irrigation = false;
										filter_lamp = false;
										filter_meter = false;
										filter_modifier = false;
										filter_plants = false;
										filter_pots = false;
										filter_protectors = false;
										filter_roomBoosters = false;
										filter_substrates = false;
										filter_waterSupplys = false;					
								}
								
								if (filter_timer == true) {
										GUI.Label (new Rect (window_x + 15 * (GameData.buttonSmall / 2 + GameData.paddingSettingsWindow) + 3, window_y + window_height + GameData.paddingSettingsWindow, GameData.buttonSmall / 2, GameData.buttonSmall / 2), GameData.ButtonFrameRound_green);
								}
						}

						// Slot 16 is the last one. With the example numbers it spans 1427.5 to
						// 1477.5, which is past the window's right edge at 467.5 + 985 = 1452.5.
						// The row's length depends only on buttonSmall and padding, not on the
						// window width.
						if (GameData.current.activePlayerData.inventory.watersupply.Count > 0) {
								if (GUI.Button (new Rect (window_x + 16 * (GameData.buttonSmall / 2 + GameData.paddingSettingsWindow), window_y + window_height + GameData.paddingSettingsWindow, GameData.buttonSmall / 2, GameData.buttonSmall / 2), guiShopScreen.supplysButtonTextureOff)) {
										filter_waterSupplys = true;
										filter_harvestedPlants = false;
										filter_all = false;
										filter_boosters = false;
										filter_deviceBoosters = false;
										filter_fans = false;
										filter_fertilizer = false;
										filter_humidifier = false;
										filter_irrigation = false;
										filter_lamp = false;
										filter_meter = false;
										filter_modifier = false;
										filter_plants = false;
										filter_pots = false;
										filter_protectors = false;
										filter_roomBoosters = false;
										filter_substrates = false;
										filter_timer = false;					
								}
								
								if (filter_waterSupplys == true) {
										GUI.Label (new Rect (window_x + 16 * (GameData.buttonSmall / 2 + GameData.paddingSettingsWindow) + 3, window_y + window_height + GameData.paddingSettingsWindow, GameData.buttonSmall / 2, GameData.buttonSmall / 2), GameData.ButtonFrameRound_green);
								}
						}

						// The backdrop box is drawn after the filter row but does not overlap it,
						// since the row lies below the box. The content is placed by the GUILayout
						// area that follows, not by this box.
						GUI.Box (new Rect (window_x, window_y, window_width, window_height), string.Empty);
                
						#endregion
                
						#region Content

						// The layout area is the window rectangle inset by one padding on each
						// side. With the example numbers that gives x 477.5, y 150, width 965 and
						// height 520. Every GUILayout call up to EndArea is placed inside it.
						GUILayout.BeginArea (new Rect (window_x + GameData.paddingSettingsWindow, window_y + GameData.paddingSettingsWindow, window_width - 2 * GameData.paddingSettingsWindow, window_height - 2 * GameData.paddingSettingsWindow));
			    
			    
						// Returns the position after this event's scrollbar or wheel input, and
						// the result is stored back so that the next pass and Update continue from
						// it. It is matched by the EndScrollView at the end, which runs whichever
						// sections are drawn.
						scrollPositionInventoryBag = GUILayout.BeginScrollView (scrollPositionInventoryBag);

						// A row counter that each section resets to 1, so numbering restarts for
						// each category instead of running across the whole list.
						int i;

						#region Harvested Plants

						// A section is drawn when its filter or filter_all is set and its list is
						// non-empty. If a selected filter's list has emptied, the scroll area is
						// left blank.
						if ((filter_all == true || filter_harvestedPlants == true) && GameData.current.activePlayerData.inventory.harvestedPlants.Count > 0) {
								GUILayout.BeginHorizontal ();
								// The section header is the category's button texture drawn as a
								// label, one small button tall. Because this is the first section,
								// it has no spacer above it.
								GUILayout.Label (GetComponent<GUI_PlantScreen> ().harvestButtonTextureOff, GameData.current.style, GUILayout.Height (GameData.buttonSmall));
								GUILayout.EndHorizontal ();
				    
								i = 1;
				    
								// Entries are drawn in stored order, with no sorting or merging,
								// so identical items appear as separate numbered rows.
								foreach (Plant plant in GameData.current.activePlayerData.inventory.harvestedPlants) {
										GUILayout.BeginHorizontal ();
					    
										// The number column has a fixed width of one small button,
										// so the name column lines up across rows and sections.
										GUILayout.BeginVertical (GUILayout.Width (GameData.buttonSmall));
										// Format "0" prints the counter as a plain integer, so the
										// labels read like "3. ".
										GUILayout.Label (i.ToString ("0") + ". ", GameData.current.styleWhiteLeft);
										GUILayout.EndVertical ();
					    
										GUILayout.BeginVertical ();
										GUILayout.Label (plant.plantName, GameData.current.styleWhiteLeft);
					    
										GUILayout.EndVertical ();
					    
					    
										GUILayout.EndHorizontal ();
					    
					    
										i++;
								}
						}

						#endregion

						#region Boosters

						// Every section after the first begins with a spacer of a quarter small
						// button, which is 25 pixels with the example numbers. The spacer is drawn
						// even when no earlier section is visible, for example when only this
						// filter is selected.
						if ((filter_all == true || filter_boosters == true) && GameData.current.activePlayerData.inventory.boosters.Count > 0) {
								GUILayout.Space (GameData.buttonSmall / 4);
				    
								GUILayout.BeginHorizontal ();
								GUILayout.Label (guiShopScreen.boostersButtonTextureOff, GameData.current.style, GUILayout.Height (GameData.buttonSmall));
								GUILayout.EndHorizontal ();
				    
								i = 1;
				    
								foreach (Booster booster in GameData.current.activePlayerData.inventory.boosters) {
										GUILayout.BeginHorizontal ();
					    
										GUILayout.BeginVertical (GUILayout.Width (GameData.buttonSmall));
										GUILayout.Label (i.ToString ("0") + ". ", GameData.current.styleWhiteLeft);
										GUILayout.EndVertical ();
					    
										GUILayout.BeginVertical ();
										// Plain boosters are labelled by boosterName.
										GUILayout.Label (booster.boosterName, GameData.current.styleWhiteLeft);
					    
										GUILayout.EndVertical ();
					    
					    
										GUILayout.EndHorizontal ();
					    
					    
										i++;
								}
						}

						#endregion

						#region Device Boosters

						// Device boosters have their own list and filter, separate from plain
						// boosters.
						if ((filter_all == true || filter_deviceBoosters == true) && GameData.current.activePlayerData.inventory.deviceBoosters.Count > 0) {
								GUILayout.Space (GameData.buttonSmall / 4);
				    
								GUILayout.BeginHorizontal ();
								GUILayout.Label (guiShopScreen.deviceBoostersButtonTextureOff, GameData.current.style, GUILayout.Height (GameData.buttonSmall));
								GUILayout.EndHorizontal ();
				    
								i = 1;
				    
								foreach (DeviceBooster deviceBooster in GameData.current.activePlayerData.inventory.deviceBoosters) {
										GUILayout.BeginHorizontal ();
					    
										GUILayout.BeginVertical (GUILayout.Width (GameData.buttonSmall));
										GUILayout.Label (i.ToString ("0") + ". ", GameData.current.styleWhiteLeft);
										GUILayout.EndVertical ();
					    
										GUILayout.BeginVertical ();
										// Device boosters expose the same boosterName field as
										// plain boosters.
										GUILayout.Label (deviceBooster.boosterName, GameData.current.styleWhiteLeft);
					    
										GUILayout.EndVertical ();
					    
					    
										GUILayout.EndHorizontal ();
					    
					    
										i++;
								}
						}

						#endregion

						#region Fans

						// Fans are read from the inventory list named fan, matching the button
						// check in the filter row.
						if ((filter_all == true || filter_fans == true) && GameData.current.activePlayerData.inventory.fan.Count > 0) {
								GUILayout.Space (GameData.buttonSmall / 4);
				    
								GUILayout.BeginHorizontal ();
								GUILayout.Label (guiShopScreen.fansButtonTextureOff, GameData.current.style, GUILayout.Height (GameData.buttonSmall));
								GUILayout.EndHorizontal ();
				    
								i = 1;
				    
								// Fan entries are read as Device and labelled by deviceName. The
								// humidifier, irrigation, lamp, meter and water supply sections
								// read their entries the same way.
								foreach (Device device in GameData.current.activePlayerData.inventory.fan) {
										GUILayout.BeginHorizontal ();
					    
										GUILayout.BeginVertical (GUILayout.Width (GameData.buttonSmall));
										GUILayout.Label (i.ToString ("0") + ". ", GameData.current.styleWhiteLeft);
										GUILayout.EndVertical ();
					    
										GUILayout.BeginVertical ();
										GUILayout.Label (device.deviceName, GameData.current.styleWhiteLeft);
					    
										GUILayout.EndVertical ();
					    
					    
										GUILayout.EndHorizontal ();
					    
					    
										i++;
								}
						}

						#endregion

						#region Fertilizer

						// Fertilizers have their own list here. The protector section further down
						// reads the same Fertilizer type from a different list.
						if ((filter_all == true || filter_fertilizer == true) && GameData.current.activePlayerData.inventory.fertilizers.Count > 0) {
								GUILayout.Space (GameData.buttonSmall / 4);
				    
								GUILayout.BeginHorizontal ();
								GUILayout.Label (guiShopScreen.fertilizerButtonTextureOff, GameData.current.style, GUILayout.Height (GameData.buttonSmall));
								GUILayout.EndHorizontal ();
				    
								i = 1;
				    
								foreach (Fertilizer fertilizer in GameData.current.activePlayerData.inventory.fertilizers) {
										GUILayout.BeginHorizontal ();
					    
										GUILayout.BeginVertical (GUILayout.Width (GameData.buttonSmall));
										GUILayout.Label (i.ToString ("0") + ". ", GameData.current.styleWhiteLeft);
										GUILayout.EndVertical ();
					    
										GUILayout.BeginVertical ();
										GUILayout.Label (fertilizer.fertilizerName, GameData.current.styleWhiteLeft);
					    
										GUILayout.EndVertical ();
					    
					    
										GUILayout.EndHorizontal ();
					    
					    
										i++;
								}
						}

						#endregion

						#region Humidifier

						// Humidifiers use the humidifier list and the humidifiers texture from the
						// shop screen.
						if ((filter_all == true || filter_humidifier == true) && GameData.current.activePlayerData.inventory.humidifier.Count > 0) {
								GUILayout.Space (GameData.buttonSmall / 4);
				    
								GUILayout.BeginHorizontal ();
								GUILayout.Label (guiShopScreen.humidifiersButtonTextureOff, GameData.current.style, GUILayout.Height (GameData.buttonSmall));
								GUILayout.EndHorizontal ();
				    
								i = 1;
				    
								foreach (Device device in GameData.current.activePlayerData.inventory.humidifier) {
										GUILayout.BeginHorizontal ();
					    
										GUILayout.BeginVertical (GUILayout.Width (GameData.buttonSmall));
										GUILayout.Label (i.ToString ("0") + ". ", GameData.current.styleWhiteLeft);
										GUILayout.EndVertical ();
					    
										GUILayout.BeginVertical ();
										GUILayout.Label (device.deviceName, GameData.current.styleWhiteLeft);
					    
										GUILayout.EndVertical ();
					    
					    
										GUILayout.EndHorizontal ();
					    
					    
										i++;
								}
						}

						#endregion

						#region Irrigation

						// Irrigation entries come from the irrigation list and are read as Device.
						if ((filter_all == true || filter_irrigation == true) && GameData.current.activePlayerData.inventory.irrigation.Count > 0) {
								GUILayout.Space (GameData.buttonSmall / 4);
				    
								GUILayout.BeginHorizontal ();
								GUILayout.Label (guiShopScreen.irrigationsButtonTextureOff, GameData.current.style, GUILayout.Height (GameData.buttonSmall));
								GUILayout.EndHorizontal ();
				    
								i = 1;
				    
								foreach (Device device in GameData.current.activePlayerData.inventory.irrigation) {
										GUILayout.BeginHorizontal ();
					    
										GUILayout.BeginVertical (GUILayout.Width (GameData.buttonSmall));
										GUILayout.Label (i.ToString ("0") + ". ", GameData.current.styleWhiteLeft);
										GUILayout.EndVertical ();
					    
										GUILayout.BeginVertical ();
										GUILayout.Label (device.deviceName, GameData.current.styleWhiteLeft);
					    
										GUILayout.EndVertical ();
					    
					    
										GUILayout.EndHorizontal ();
					    
					    
										i++;
								}
						}

						#endregion

						#region Lamp

						// Lamps come from the list named lamp, with the lamps texture as header.
						if ((filter_all == true || filter_lamp == true) && GameData.current.activePlayerData.inventory.lamp.Count > 0) {
								GUILayout.Space (GameData.buttonSmall / 4);
				    
								GUILayout.BeginHorizontal ();
								GUILayout.Label (guiShopScreen.lampsButtonTextureOff, GameData.current.style, GUILayout.Height (GameData.buttonSmall));
								GUILayout.EndHorizontal ();
				    
								i = 1;
				    
								foreach (Device device in GameData.current.activePlayerData.inventory.lamp) {
										GUILayout.BeginHorizontal ();
					    
										GUILayout.BeginVertical (GUILayout.Width (GameData.buttonSmall));
										GUILayout.Label (i.ToString ("0") + ". ", GameData.current.styleWhiteLeft);
										GUILayout.EndVertical ();
					    
										GUILayout.BeginVertical ();
										GUILayout.Label (device.deviceName, GameData.current.styleWhiteLeft);
					    
										GUILayout.EndVertical ();
					    
					    
										GUILayout.EndHorizontal ();
					    
					    
										i++;
								}
						}

						#endregion

						#region Meter

						// Meters come from the list named meter, with the meters texture as
						// header.
						if ((filter_all == true || filter_meter == true) && GameData.current.activePlayerData.inventory.meter.Count > 0) {
								GUILayout.Space (GameData.buttonSmall / 4);
				    
								GUILayout.BeginHorizontal ();
								GUILayout.Label (guiShopScreen.metersButtonTextureOff, GameData.current.style, GUILayout.Height (GameData.buttonSmall));
								GUILayout.EndHorizontal ();
				    
								i = 1;
				    
								foreach (Device device in GameData.current.activePlayerData.inventory.meter) {
										GUILayout.BeginHorizontal ();
					    
										GUILayout.BeginVertical (GUILayout.Width (GameData.buttonSmall));
										GUILayout.Label (i.ToString ("0") + ". ", GameData.current.styleWhiteLeft);
										GUILayout.EndVertical ();
					    
										GUILayout.BeginVertical ();
										GUILayout.Label (device.deviceName, GameData.current.styleWhiteLeft);
					    
										GUILayout.EndVertical ();
					    
					    
										GUILayout.EndHorizontal ();
					    
					    
										i++;
								}
						}

						#endregion

						#region Modifier

						if ((filter_all == true || filter_modifier == true) && GameData.current.activePlayerData.inventory.modifiers.Count > 0) {
								GUILayout.Space (GameData.buttonSmall / 4);
				    
								GUILayout.BeginHorizontal ();
								GUILayout.Label (guiShopScreen.modifierButtonTextureOff, GameData.current.style, GUILayout.Height (GameData.buttonSmall));
								GUILayout.EndHorizontal ();
				    
								i = 1;
				    
								// Modifier entries are read as Modifier and labelled by
								// modifierName.
								foreach (Modifier modifier in GameData.current.activePlayerData.inventory.modifiers) {
										GUILayout.BeginHorizontal ();
					    
										GUILayout.BeginVertical (GUILayout.Width (GameData.buttonSmall));
										GUILayout.Label (i.ToString ("0") + ". ", GameData.current.styleWhiteLeft);
										GUILayout.EndVertical ();
					    
										GUILayout.BeginVertical ();
										GUILayout.Label (modifier.modifierName, GameData.current.styleWhiteLeft);
					    
										GUILayout.EndVertical ();
					    
					    
										GUILayout.EndHorizontal ();
					    
					    
										i++;
								}
						}

						#endregion

						#region Plants

						// Plants use the same Plant type and plantName field as harvested plants,
						// but they come from the separate plants list.
						if ((filter_all == true || filter_plants == true) && GameData.current.activePlayerData.inventory.plants.Count > 0) {
								GUILayout.Space (GameData.buttonSmall / 4);
				    
								GUILayout.BeginHorizontal ();
								GUILayout.Label (guiShopScreen.plantsButtonTextureOff, GameData.current.style, GUILayout.Height (GameData.buttonSmall));
								GUILayout.EndHorizontal ();
				    
								i = 1;
				    
								foreach (Plant plant in GameData.current.activePlayerData.inventory.plants) {
										GUILayout.BeginHorizontal ();
					    
										GUILayout.BeginVertical (GUILayout.Width (GameData.buttonSmall));
										GUILayout.Label (i.ToString ("0") + ". ", GameData.current.styleWhiteLeft);
										GUILayout.EndVertical ();
					    
										GUILayout.BeginVertical ();
										GUILayout.Label (plant.plantName, GameData.current.styleWhiteLeft);
					    
										GUILayout.EndVertical ();
					    
					    
										GUILayout.EndHorizontal ();
					    
					    
										i++;
								}
						}

						#endregion

						#region Pots

						// Pots are read as Pot and labelled by potName.
						if ((filter_all == true || filter_pots == true) && GameData.current.activePlayerData.inventory.pots.Count > 0) {
								GUILayout.Space (GameData.buttonSmall / 4);
				    
								GUILayout.BeginHorizontal ();
								GUILayout.Label (guiShopScreen.potsButtonTextureOff, GameData.current.style, GUILayout.Height (GameData.buttonSmall));
								GUILayout.EndHorizontal ();
				    
								i = 1;
				    
								foreach (Pot pot in GameData.current.activePlayerData.inventory.pots) {
										GUILayout.BeginHorizontal ();
					    
										GUILayout.BeginVertical (GUILayout.Width (GameData.buttonSmall));
										GUILayout.Label (i.ToString ("0") + ". ", GameData.current.styleWhiteLeft);
										GUILayout.EndVertical ();
					    
										GUILayout.BeginVertical ();
										GUILayout.Label (pot.potName, GameData.current.styleWhiteLeft);
					    
										GUILayout.EndVertical ();
					    
					    
										GUILayout.EndHorizontal ();
					    
					    
										i++;
								}
						}

						#endregion

						#region Protectors

						// The header uses the shop screen's protection texture.
						if ((filter_all == true || filter_protectors == true) && GameData.current.activePlayerData.inventory.protectors.Count > 0) {
								GUILayout.Space (GameData.buttonSmall / 4);
				    
								GUILayout.BeginHorizontal ();
								GUILayout.Label (guiShopScreen.protectionButtonTextureOff, GameData.current.style, GUILayout.Height (GameData.buttonSmall));
								GUILayout.EndHorizontal ();
				    
								i = 1;
				    
								// Protector entries are read as Fertilizer and labelled by
								// fertilizerName. They share an item type with the fertilizer
								// section but not its list or icon.
								foreach (Fertilizer fertilizer in GameData.current.activePlayerData.inventory.protectors) {
										GUILayout.BeginHorizontal ();
					    
										GUILayout.BeginVertical (GUILayout.Width (GameData.buttonSmall));
										GUILayout.Label (i.ToString ("0") + ". ", GameData.current.styleWhiteLeft);
										GUILayout.EndVertical ();
					    
										GUILayout.BeginVertical ();
										GUILayout.Label (fertilizer.fertilizerName, GameData.current.styleWhiteLeft);
					    
										GUILayout.EndVertical ();
					    
					    
										GUILayout.EndHorizontal ();
					    
					    
										i++;
								}
						}

						#endregion

						#region Room Boosters

						// Room boosters are read as RoomBooster.
						if ((filter_all == true || filter_roomBoosters == true) && GameData.current.activePlayerData.inventory.roomBoosters.Count > 0) {
								GUILayout.Space (GameData.buttonSmall / 4);
				    
								GUILayout.BeginHorizontal ();
								GUILayout.Label (guiShopScreen.roomBoostersButtonTextureOff, GameData.current.style, GUILayout.Height (GameData.buttonSmall));
								GUILayout.EndHorizontal ();
				    
								i = 1;
				    
								foreach (RoomBooster roomBooster in GameData.current.activePlayerData.inventory.roomBoosters) {
										GUILayout.BeginHorizontal ();
					    
										GUILayout.BeginVertical (GUILayout.Width (GameData.buttonSmall));
										GUILayout.Label (i.ToString ("0") + ". ", GameData.current.styleWhiteLeft);
										GUILayout.EndVertical ();
					    
										GUILayout.BeginVertical ();
										// Room boosters are labelled by a field called name rather
										// than a type-specific name field like the other sections.
										GUILayout.Label (roomBooster.name, GameData.current.styleWhiteLeft);
					    
										GUILayout.EndVertical ();
					    
					    
										GUILayout.EndHorizontal ();
					    
					    
										i++;
								}
						}

						#endregion

						#region Substrates

						// Substrates are read as Substrate and labelled by substrateName.
						if ((filter_all == true || filter_substrates == true) && GameData.current.activePlayerData.inventory.substrates.Count > 0) {
								GUILayout.Space (GameData.buttonSmall / 4);
				    
								GUILayout.BeginHorizontal ();
								GUILayout.Label (guiShopScreen.substratesButtonTextureOff, GameData.current.style, GUILayout.Height (GameData.buttonSmall));
								GUILayout.EndHorizontal ();
				    
								i = 1;
				    
								foreach (Substrate substrates in GameData.current.activePlayerData.inventory.substrates) {
										GUILayout.BeginHorizontal ();
					    
										GUILayout.BeginVertical (GUILayout.Width (GameData.buttonSmall));
										GUILayout.Label (i.ToString ("0") + ". ", GameData.current.styleWhiteLeft);
										GUILayout.EndVertical ();
					    
										GUILayout.BeginVertical ();
										GUILayout.Label (substrates.substrateName, GameData.current.styleWhiteLeft);
					    
										GUILayout.EndVertical ();
					    
					    
										GUILayout.EndHorizontal ();
					    
					    
										i++;
								}
						}

						#endregion

						#region Timer

						// Timers come from the list named timer, with the timers texture as
						// header.
						if ((filter_all == true || filter_timer == true) && GameData.current.activePlayerData.inventory.timer.Count > 0) {
								GUILayout.Space (GameData.buttonSmall / 4);
				    
								GUILayout.BeginHorizontal ();
								GUILayout.Label (guiShopScreen.timersButtonTextureOff, GameData.current.style, GUILayout.Height (GameData.buttonSmall));
								GUILayout.EndHorizontal ();
				    
								i = 1;
				    
								// Timer entries are read as Device_Timer but are labelled by
								// deviceName, like the Device sections.
								foreach (Device_Timer device_Timer in GameData.current.activePlayerData.inventory.timer) {
										GUILayout.BeginHorizontal ();
					    
										GUILayout.BeginVertical (GUILayout.Width (GameData.buttonSmall));
										GUILayout.Label (i.ToString ("0") + ". ", GameData.current.styleWhiteLeft);
										GUILayout.EndVertical ();
					    
										GUILayout.BeginVertical ();
										GUILayout.Label (device_Timer.deviceName, GameData.current.styleWhiteLeft);
					    
										GUILayout.EndVertical ();
					    
					    
										GUILayout.EndHorizontal ();
					    
					    
										i++;
								}
						}

						#endregion

						#region Water Supply

						// Water supplies are the last section, drawn below every other category
						// when filter_all is set.
						if ((filter_all == true || filter_waterSupplys == true) && GameData.current.activePlayerData.inventory.watersupply.Count > 0) {
								GUILayout.Space (GameData.buttonSmall / 4);
				    
								GUILayout.BeginHorizontal ();
								GUILayout.Label (guiShopScreen.supplysButtonTextureOff, GameData.current.style, GUILayout.Height (GameData.buttonSmall));
								GUILayout.EndHorizontal ();
				    
								i = 1;
				    
								// Water supply entries are read as Device and labelled by
								// deviceName.
								foreach (Device watersupply in GameData.current.activePlayerData.inventory.watersupply) {
										GUILayout.BeginHorizontal ();
					    
										GUILayout.BeginVertical (GUILayout.Width (GameData.buttonSmall));
										GUILayout.Label (i.ToString ("0") + ". ", GameData.current.styleWhiteLeft);
										GUILayout.EndVertical ();
					    
										GUILayout.BeginVertical ();
										GUILayout.Label (watersupply.deviceName, GameData.current.styleWhiteLeft);
					    
										GUILayout.EndVertical ();
					    
					    
										GUILayout.EndHorizontal ();
					    
					    
										i++;
								}
						}

						#endregion
			    
						// Closes the scroll view and then the area, in the reverse order they were
						// opened. GUILayout needs this nesting to balance on every pass, so
						// neither call sits inside a section's if-block.
						GUILayout.EndScrollView ();
			    
						GUILayout.EndArea ();
                
						#endregion
				}
		}
}
