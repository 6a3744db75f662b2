/*
 * Shows an in-game shop screen that lists room boosters and lets the active player buy one with
 * money and harvest points. The list is built once in Awake, and Update adds touch scrolling.
 * OnGUI draws one of two screens, chosen by makeTheMenue: the scrollable list with sort buttons,
 * or a confirm dialog for the booster stored in theChoice. Buying in the dialog deducts the
 * discounted costs, may raise a player stat, adds a copy of the booster to the player's inventory
 * and shows a message. All drawing is skipped while the list is empty or GameData.informationOn is
 * set.
 */
using UnityEngine;
using System.Linq;
using System.Collections.Generic;

public class GUI_RoomBooster_Shop : MonoBehaviour {

	[Header("Required - GFX")]
	public GUISkin mySkin;
	public GUISkin myInfoSkin;

	[Header("Required - Game Data")]
	private Vector2 scrollPositionRoomBoosterChoice;
	public List<GameObject> roomBoosterList;
	/// <summary>
	/// False shows the list and true shows the confirm dialog. Only a list button that passes the
	/// cost check sets it, and Buy, Cancel or OnDisable clear it.
	/// </summary>
	private bool makeTheMenue = false;
	/// <summary>
	/// Index into roomBoosterList of the booster awaiting confirmation. It stays valid because the
	/// sort and shuffle buttons are drawn only in list mode, so the list cannot be reordered while
	/// the dialog is open.
	/// </summary>
	private int theChoice;

	/// <summary>
	/// Resetting here means a shop that is closed and reopened starts on the list, not on a dialog
	/// left open.
	/// </summary>
	private void OnDisable() {
		makeTheMenue = false;
	}

	private void Awake(){
		// An empty Inspector list is filled from the scene; a list already filled in the Inspector
		// is kept as it is. Every object tagged RoomBooster must carry Script_RoomBooster, or
		// GetComponent returns null and the property access throws.
		if (roomBoosterList.Count == 0) {
			foreach (GameObject tile in GameObject.FindGameObjectsWithTag("RoomBooster")){
				if (tile.GetComponent<Script_RoomBooster>().roomBooster.displayedInTheShop){
					roomBoosterList.Add (tile); // Alle Room Booster auflisten, die angezeigt werden sollen
				}
			}
			// Sorting by GameObject name gives a fixed starting order, because
			// FindGameObjectsWithTag does not promise one.
			roomBoosterList = roomBoosterList.OrderBy (tile => tile.name).ToList ();
		}
	}

	void Update(){
		// Scrollen im Touch Display
		if (Input.touchCount > 0){
			// Only the first touch and only its Moved phase scroll. The drag delta in pixels is
			// scaled by scrollSpeedSrollviews and added to the vertical scroll offset.
			if (Input.touches[0].phase == TouchPhase.Moved){
				scrollPositionRoomBoosterChoice.y += Input.touches[0].deltaPosition.y * GameData.current.scrollSpeedSrollviews;
			}
		}
	}

	void OnGUI() {
		// With no boosters, or while GameData.informationOn is set, nothing is drawn at all, not
		// even the sort buttons.
		if (roomBoosterList.Count > 0) {
			if (!GameData.informationOn) {
				GUI.skin = myInfoSkin;
				if (!makeTheMenue) {
					// The list panel uses 75% of screen width and the button row is placed from a
					// 60% height box. For example, 1000x600 gives infoWidth 750 and infoHeight
					// 360.
					float infoWidth = Screen.width * 0.75f;
					float infoHeight = Screen.height * 0.6f;

					// The three sort buttons sit right-aligned at the panel edge, step k = 3, 2, 1
					// from the right. With padding 10 and buttonSmall 60, each button is 40 wide.
					// k=1 gives x = 10 + 750 - 50 = 710, so its right edge lands at 760, which is
					// padding plus infoWidth. k=2 and k=3 give 660 and 610. With height 600, y =
					// (300 - 180 - 30) - 10 + 20 = 100.
					if (
						GUI.Button (new Rect ((GameData.paddingSettingsWindow) + infoWidth - (3 * (GameData.buttonSmall / 1.5f + GameData.paddingSettingsWindow)), ((Screen.height / 2) - (infoHeight / 2) - (Screen.height * 0.05f)) - GameData.paddingSettingsWindow + (GameData.buttonSmall / 3), (GameData.buttonSmall / 1.5f), (GameData.buttonSmall / 1.5f)), GetComponent<GUI_ShopScreen> ().imageSortAscending)
					) {
						GetComponent<Script_AudioEffectManager> ().PlayAnAudioEffect (0);
						ListSpecialFunctions.SortRoomBoosterListInDirection (roomBoosterList, true);
					}
					if (
						GUI.Button (new Rect ((GameData.paddingSettingsWindow) + infoWidth - (2 * (GameData.buttonSmall / 1.5f + GameData.paddingSettingsWindow)), ((Screen.height / 2) - (infoHeight / 2) - (Screen.height * 0.05f)) - GameData.paddingSettingsWindow + (GameData.buttonSmall / 3), (GameData.buttonSmall / 1.5f), (GameData.buttonSmall / 1.5f)), GetComponent<GUI_ShopScreen> ().imageSortDescending)
					) {
						GetComponent<Script_AudioEffectManager> ().PlayAnAudioEffect (0);
						ListSpecialFunctions.SortRoomBoosterListInDirection (roomBoosterList, false);
					}
					if (
						GUI.Button (new Rect ((GameData.paddingSettingsWindow) + infoWidth - (1 * (GameData.buttonSmall / 1.5f + GameData.paddingSettingsWindow)), ((Screen.height / 2) - (infoHeight / 2) - (Screen.height * 0.05f)) - GameData.paddingSettingsWindow + (GameData.buttonSmall / 3), (GameData.buttonSmall / 1.5f), (GameData.buttonSmall / 1.5f)), GetComponent<GUI_ShopScreen> ().imageSortShuffle)
					) {
						GetComponent<Script_AudioEffectManager> ().PlayAnAudioEffect (0);
						// Shuffle is an extension on the list. Like the two sort calls, it
						// reorders roomBoosterList in place, so the new order stays until another
						// button changes it.
						roomBoosterList.Shuffle ();
					}

					GUI.skin = mySkin;

					// The box starts 2.5 buttonSmall from the top and ends one padding above the
					// bottom edge. The layout area inside it is inset by one padding on every
					// side.
					GUI.Box (new Rect (GameData.paddingSettingsWindow, GameData.buttonSmall * 1.5f + GameData.buttonSmall, infoWidth, Screen.height - (GameData.buttonSmall * 1.5f) - (GameData.buttonSmall) - (2 * GameData.paddingSettingsWindow)), string.Empty);
					GUILayout.BeginArea (
						new Rect (
							(2 * GameData.paddingSettingsWindow),
							GameData.buttonSmall * 1.5f + GameData.buttonSmall + GameData.paddingSettingsWindow,
							infoWidth - (2 * GameData.paddingSettingsWindow),
							Screen.height - (GameData.buttonSmall * 1.5f) - (GameData.buttonSmall) - (4 * GameData.paddingSettingsWindow)
						)
					);

					scrollPositionRoomBoosterChoice = GUILayout.BeginScrollView (scrollPositionRoomBoosterChoice);

					for (int index = 0; index < roomBoosterList.Count; index++) {
						// A divider with a quarter-button gap above and below goes between entries
						// only, so no divider appears above the first entry.
						if (index > 0) {
							GUILayout.Space (GameData.buttonSmall / 4);
							GUILayout.BeginHorizontal ();
							GUILayout.Label (GameData.dividerTexture, GameData.current.style);
							GUILayout.EndHorizontal ();
							GUILayout.Space (GameData.buttonSmall / 4);
						}
						GUILayout.BeginHorizontal ();

						if (!makeTheMenue) {
							if (GUILayout.Button (roomBoosterList [index].GetComponent<Script_RoomBooster> ().roomBoosterImage, GUILayout.Width (2 * GameData.buttonSmall), GUILayout.Height (2 * GameData.buttonSmall))) {
								GetComponent<Script_AudioEffectManager> ().PlayAnAudioEffect (0);
								// Both currencies must cover the price minus
								// PlayerManager.GetPlayerEkRabatt of that price. The Buy button
								// deducts the same expressions, so a confirmed purchase never
								// takes more than was checked here.
								if (GameData.current.activePlayerData.money >= (roomBoosterList [index].GetComponent<Script_RoomBooster> ().roomBooster.price - PlayerManager.GetPlayerEkRabatt (roomBoosterList [index].GetComponent<Script_RoomBooster> ().roomBooster.price)) &&
								    GameData.current.activePlayerData.harvestpoints >= (roomBoosterList [index].GetComponent<Script_RoomBooster> ().roomBooster.harvestPoints - PlayerManager.GetPlayerEkRabatt (roomBoosterList [index].GetComponent<Script_RoomBooster> ().roomBooster.harvestPoints))
								) {
									// The actual purchase happens only after Buy is pressed in the
									// dialog that the next OnGUI pass draws.
									theChoice = index;
									makeTheMenue = true;
								} else {
									// Only EN and DE set a text. For any other language, isMessage
									// is still raised, but messageText keeps its previous value.
									switch (GameData.language) {
									case Language.EN:
										GameData.messageText = "Sorry, you don´t have enought money to buy this room booster.";
										break;
									case Language.DE:
										GameData.messageText = "Du hast nicht genug Geld für diese Raumverbesserung.";
										break;
									}
									GameData.current.isMessage = true;
								}
							}
						} else {
							GUILayout.Label (roomBoosterList [index].GetComponent<Script_RoomBooster> ().roomBoosterImage, GUILayout.Width (2 * GameData.buttonSmall), GUILayout.Height (2 * GameData.buttonSmall));
						}

						GUILayout.BeginVertical ();
						switch (GameData.language) {
						case Language.EN:
							GUILayout.Label (roomBoosterList [index].GetComponent<Script_RoomBooster> ().roomBooster.name, GameData.current.style);
							break;
						case Language.DE:
							GUILayout.Label (roomBoosterList [index].GetComponent<Script_RoomBooster> ().nameDE, GameData.current.style);
							break;
						}

						// A discount of exactly 0 shows only the price string in the no-discount
						// style. The price shown is the stored price, not the player-specific
						// amount checked at purchase.
						if (roomBoosterList [index].GetComponent<Script_RoomBooster> ().roomBooster.discount == 0f) {
							GUILayout.Label (GUIFunctions.makeShorterMoneyStringShop (roomBoosterList [index].GetComponent<Script_RoomBooster> ().roomBooster.price, roomBoosterList [index].GetComponent<Script_RoomBooster> ().roomBooster.harvestPoints), GameData.current.styleNoDiscount);
						} else {
							switch (GameData.language) {
							case Language.EN:
								// A discount of 20 renders as "-20% | " followed by the shortened
								// money and harvest-point string, using the discount style.
								GUILayout.Label ("-" + roomBoosterList [index].GetComponent<Script_RoomBooster> ().roomBooster.discount + "% | " + GUIFunctions.makeShorterMoneyStringShop (roomBoosterList [index].GetComponent<Script_RoomBooster> ().roomBooster.price, roomBoosterList [index].GetComponent<Script_RoomBooster> ().roomBooster.harvestPoints), GameData.current.styleDiscount);
								break;
							case Language.DE:
								GUILayout.Label ("-" + roomBoosterList [index].GetComponent<Script_RoomBooster> ().roomBooster.discount + "% | " + GUIFunctions.makeShorterMoneyStringShop (roomBoosterList [index].GetComponent<Script_RoomBooster> ().roomBooster.price, roomBoosterList [index].GetComponent<Script_RoomBooster> ().roomBooster.harvestPoints), GameData.current.styleDiscount);
								break;
							}
						}

						switch (GameData.language) {
						case Language.EN:
							GUILayout.Label (roomBoosterList [index].GetComponent<Script_RoomBooster> ().description, GameData.current.styleWhiteLeftSmall);
							break;
						case Language.DE:
							GUILayout.Label (roomBoosterList [index].GetComponent<Script_RoomBooster> ().descriptionDE, GameData.current.styleWhiteLeftSmall);
							break;
						}
						GUILayout.EndVertical ();

						GUILayout.EndHorizontal ();
					}
					GUILayout.EndScrollView ();

					GUILayout.EndArea ();
				} else {
					GUI.skin = mySkin;

					// Screen.width and Screen.height are ints, so these divisions are integer
					// divisions. A 1000x600 screen gives a 500x150 dialog centred at (250, 225).
					float windowWidth = Screen.width / 2;
					float windowHeight = Screen.height / 4;
					float posX = (Screen.width / 2) - (windowWidth / 2);
					float posY = (Screen.height / 2) - (windowHeight / 2);

					GUI.Box (new Rect (posX - GameData.paddingSettingsWindow, posY - (2 * GameData.paddingSettingsWindow), windowWidth + (2 * GameData.paddingSettingsWindow), windowHeight + (4 * GameData.paddingSettingsWindow)), string.Empty);
					Rect container = new Rect (posX, posY, windowWidth, windowHeight);
					GUILayout.BeginArea (container);
					GUILayout.BeginHorizontal();

					string str = string.Empty;
					switch (GameData.language) {
					case Language.EN:
						str = "Buy";
						break;
					case Language.DE:
						str = "Kaufen";
						break;
					}

					GUILayout.BeginVertical ();
					// GUI.Button coordinates here are relative to the layout area. With
					// windowWidth 500 and padding 10, Buy spans x 10 to 240 and Cancel spans x 260
					// to 490, leaving a 20-pixel gap.
					if (GUI.Button (new Rect (GameData.paddingSettingsWindow, 0, (windowWidth / 2) - (2 * GameData.paddingSettingsWindow), windowHeight), str)) {
						GetComponent<Script_AudioEffectManager> ().PlayAnAudioEffect (2);

						// Geld Abziehen -- Rabatt
						GameData.current.activePlayerData.money -= roomBoosterList [theChoice].GetComponent<Script_RoomBooster> ().roomBooster.price - PlayerManager.GetPlayerEkRabatt (roomBoosterList [theChoice].GetComponent<Script_RoomBooster> ().roomBooster.price);
						GameData.current.activePlayerData.harvestpoints -= roomBoosterList [theChoice].GetComponent<Script_RoomBooster> ().roomBooster.harvestPoints - PlayerManager.GetPlayerEkRabatt (roomBoosterList [theChoice].GetComponent<Script_RoomBooster> ().roomBooster.harvestPoints);

						// SetzenNeue Stats
						string tempString = string.Empty;
						// The stat message is appended only when SetPlayerEinkaufStat returns
						// true. After this, the copy returned by
						// DeviceManager.DeepCopyRoomBooster, not the shop component's own
						// roomBooster, is added to the inventory.
						if (PlayerManager.SetPlayerEinkaufStat (0.01f)) {
							switch (GameData.language) {
							case Language.DE:
								tempString = "Du bekommst +0.01 Einkauf";
								break;
							default:
								tempString = "You get + 0.01 Purchase.";
								break;
							}
						}

						// Kopieren
						RoomBooster tempRoomBooster = DeviceManager.DeepCopyRoomBooster(roomBoosterList [theChoice].GetComponent<Script_RoomBooster> ().roomBooster);

						// Einfügen in LIste
						GameData.current.activePlayerData.inventory.roomBoosters.Add(tempRoomBooster);

						switch (GameData.language) {
						case Language.EN:
							GameData.messageText = "Finally, more space!" + tempString;
							break;
						case Language.DE:
							GameData.messageText = "Endlich mehr Platz." + tempString;
							break;
						}
						GameData.current.isMessage = true;
						// Returning to list mode here shows the message over the list on the next
						// frame. theChoice is left as it is and is overwritten on the next
						// selection.
						makeTheMenue = false;
					}
					GUILayout.EndVertical ();

					switch (GameData.language) {
					case Language.EN:
						str = "Break";
						break;
					case Language.DE:
						str = "Abbruch";
						break;
					}

					GUILayout.BeginVertical ();
					// Cancel only plays a sound and closes the dialog. No currency or inventory is
					// touched.
					if (GUI.Button (new Rect (GameData.paddingSettingsWindow+(windowWidth/2), 0, (windowWidth / 2) - (2 * GameData.paddingSettingsWindow), windowHeight), str)) {
						GetComponent<Script_AudioEffectManager> ().PlayAnAudioEffect (3);

						makeTheMenue = false;
					}
					GUILayout.EndVertical ();

					GUILayout.EndHorizontal();
					GUILayout.EndArea ();
				}
			}
		}
	}
}
