/*
 * Draws a shop screen with Unity's immediate-mode GUI that lists timer objects, lets the player
 * sort or shuffle them and view details, and lets them buy one. Awake fills timerList from scene
 * objects tagged "Timer" that are marked for shop display, unless the list already holds entries.
 * OnGUI switches on makeTheTimerMenue between the scrollable list and a Buy/Cancel box for
 * timerList[theChoice]. Update turns touch drags into the list's scroll offset. A purchase takes
 * the discounted price and harvest points from the active player and adds a copy of the timer,
 * valued at a quarter of its price, to the inventory.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;

public class GUI_TimerChoice_Shop : MonoBehaviour
{

	[Header ("Required - GFX")]
	public GUISkin mySkin;
	public GUISkin myInfoSkin;

	[Header ("Required - Game Data")]
	private Vector2 scrollPositionTimerChoice;
	/// <summary>
	/// Entries set in the inspector are kept as they are. The sort and shuffle buttons reorder the
	/// list in place, so theChoice always refers to the current order.
	/// </summary>
	public List<GameObject> timerList;

	/// <summary>
	/// False shows the list and true shows the confirmation box. It becomes true only after the
	/// affordability check passes.
	/// </summary>
	private bool makeTheTimerMenue = false;
	/// <summary>
	/// Index into timerList of the entry being bought. It is valid only while makeTheTimerMenue is
	/// true.
	/// </summary>
	private int theChoice =0;



	private void OnDisable ()
	{
		// Reopening the shop then shows the list instead of a leftover confirmation box.
		makeTheTimerMenue = false;
	}



	void Awake ()
	{
		// Filling happens only when the list is empty, so entries set in the inspector take
		// priority.
		if (timerList.Count == 0) {

			
			GameObject[] c = GameObject.FindGameObjectsWithTag ("Timer");

			
			foreach (GameObject tile in c) {

				// Each tagged object is read through its Script_Timer component. Only objects
				// whose timer has displayedInTheShop set are offered.
				if (tile.GetComponent<Script_Timer> ().timer.displayedInTheShop) {

					timerList.Add (tile);

				}
			}
			// Sorting by GameObject name gives a fixed starting order. For example, "Timer_A"
			// comes before "Timer_B".
			timerList = timerList.OrderBy (tile => tile.name).ToList();

		}

	}


	private void Update ()
	{

		// Only the first touch is used. With a Moved delta of 10 px and a scroll speed of 2, the
		// list scrolls by 20.
		if (Input.touchCount > 0) {
			Touch touch = Input.touches [0];

			if (touch.phase == TouchPhase.Moved) {

				scrollPositionTimerChoice.y += (touch.deltaPosition.y * GameData.current.scrollSpeedSrollviews);
			}
		}

	}






	void OnGUI ()
	{

		
		// Nothing is drawn when the list is empty or the information overlay is on.
		if ((timerList.Count > 0) && (GameData.informationOn == false)) {
			GUI.skin = myInfoSkin;
			if (makeTheTimerMenue == false) {

				float SWidth = Screen.width * 0.75f;
				float SHeight = Screen.height * 0.6f;


				// The three sort buttons share one row that ends at SWidth. The multipliers 3, 2
				// and 1 step left by one slot each. With buttonSmall 60 and padding 10, a button
				// is 40 wide and a slot is 50, giving x = 10 + SWidth − 150, −100 and −50.
				if (GUI.Button (new Rect (
					    GameData.paddingSettingsWindow + SWidth - 3 * ((GameData.buttonSmall / 1.5f) + GameData.paddingSettingsWindow),
					    ((Screen.height / 2) - SHeight / 2) - (Screen.height * 0.05f) - GameData.paddingSettingsWindow + (GameData.buttonSmall / 3),
					    GameData.buttonSmall / 1.5f,
					    GameData.buttonSmall / 1.5f),
					    GetComponent<GUI_ShopScreen> ().imageSortAscending)) {

					GetComponent<Script_AudioEffectManager> ().PlayAnAudioEffect (0);
					// The list is sorted in place, so the new order shows in the next OnGUI pass.
					ListSpecialFunctions.SortDeviceTimerListInDirection (timerList, true);
				}	

				if (GUI.Button (new Rect (
					    GameData.paddingSettingsWindow + SWidth - 2 * ((GameData.buttonSmall / 1.5f) + GameData.paddingSettingsWindow),
					    ((Screen.height / 2) - SHeight / 2) - (Screen.height * 0.05f) - GameData.paddingSettingsWindow + (GameData.buttonSmall / 3),
					    GameData.buttonSmall / 1.5f,
					    GameData.buttonSmall / 1.5f),
					    GetComponent<GUI_ShopScreen> ().imageSortDescending)) {

					GetComponent<Script_AudioEffectManager> ().PlayAnAudioEffect (0);
					ListSpecialFunctions.SortDeviceTimerListInDirection (timerList, false);
				}	

				if (GUI.Button (new Rect (
					    GameData.paddingSettingsWindow + SWidth - 1 * ((GameData.buttonSmall / 1.5f) + GameData.paddingSettingsWindow),
					    ((Screen.height / 2) - SHeight / 2) - (Screen.height * 0.05f) - GameData.paddingSettingsWindow + (GameData.buttonSmall / 3),
					    GameData.buttonSmall / 1.5f,
					    GameData.buttonSmall / 1.5f),
					    GetComponent<GUI_ShopScreen> ().imageSortShuffle)) {

					GetComponent<Script_AudioEffectManager> ().PlayAnAudioEffect (0);
					// Shuffle is an extension method called on the list; the result applies in
					// place, like the sort buttons.
					timerList.Shuffle ();
				}	




				GUI.skin = mySkin;
				// The background box starts 2.5 × buttonSmall from the top and reaches down to one
				// padding above the screen bottom.
				GUI.Box (new Rect (
					    GameData.paddingSettingsWindow,
					    GameData.buttonSmall * 1.5f + GameData.buttonSmall,
					    SWidth,
					    Screen.height - ((GameData.buttonSmall * 1.5f) + GameData.buttonSmall) - GameData.paddingSettingsWindow - GameData.paddingSettingsWindow),
					    "");


				// The layout area sits one padding inside the box on each side. Its height
				// therefore subtracts four paddings instead of two.
				GUILayout.BeginArea (new Rect (2f * GameData.paddingSettingsWindow, GameData.buttonSmall * 1.5f + GameData.buttonSmall + GameData.paddingSettingsWindow, SWidth - (2f * GameData.paddingSettingsWindow), Screen.height - ((GameData.buttonSmall * 1.5f) + GameData.buttonSmall) - GameData.paddingSettingsWindow - GameData.paddingSettingsWindow - GameData.paddingSettingsWindow - GameData.paddingSettingsWindow));
				scrollPositionTimerChoice = GUILayout.BeginScrollView (scrollPositionTimerChoice);
				// the content
				int i = 0;



				// The divider is drawn before every entry except the first.
				bool divider = false;

				for (; i < timerList.Count; i++) {
					
					if (divider) {
						GUILayout.Space (GameData.buttonSmall / 4f);
						GUILayout.BeginHorizontal ();
						GUILayout.Label (GameData.dividerTexture, GameData.current.style);
						GUILayout.EndHorizontal ();
						GUILayout.Space (GameData.buttonSmall / 4f);
					}

					divider = true;

					GUILayout.BeginHorizontal ();
					// A click sets makeTheTimerMenue partway through this loop. The entries after
					// it are then drawn as plain labels until the frame ends.
					if (!makeTheTimerMenue) {
						if (GUILayout.Button (timerList [i].GetComponent<Script_Timer> ().deviceImage, GUILayout.Width (2f * GameData.buttonSmall), GUILayout.Height (2f * GameData.buttonSmall))) {

							GetComponent<Script_AudioEffectManager> ().PlayAnAudioEffect (0);

							// Both money and harvest points must cover the price minus
							// PlayerManager.GetPlayerEkRabatt of that price. The Buy button
							// deducts the same amounts. The message below appears for either
							// shortfall.
							if (GameData.current.activePlayerData.money >= timerList [i].GetComponent<Script_Timer> ().timer.price - PlayerManager.GetPlayerEkRabatt(timerList [i].GetComponent<Script_Timer> ().timer.price) && GameData.current.activePlayerData.harvestpoints >= timerList [i].GetComponent<Script_Timer> ().timer.harvestPoints - PlayerManager.GetPlayerEkRabatt(timerList [i].GetComponent<Script_Timer> ().timer.harvestPoints)) {
								theChoice = i;
								makeTheTimerMenue = true;
							} else {
								// Languages other than EN and DE leave the previous messageText
								// unchanged but still raise isMessage.
								switch (GameData.language) {
								case Language.EN:
									GameData.messageText = "Sorry, you don´t have enough money to buy this timer.";
									break;

								case Language.DE:
									GameData.messageText = "Du hast nicht genug Geld für diesen Timer.";
									break;
								}
							
								GameData.current.isMessage = true;
							}
						}
					} else {
						GUILayout.Label (timerList [i].GetComponent<Script_Timer> ().deviceImage, GUILayout.Width (2f * GameData.buttonSmall), GUILayout.Height (2f * GameData.buttonSmall));

					}
					GUILayout.BeginVertical ();
					switch (GameData.language) {
					case Language.EN:
						// The title is the device name followed by maxPower with a "W" suffix. For
						// German, the name comes from nameDE.
						GUILayout.Label (timerList [i].GetComponent<Script_Timer> ().timer.deviceName + " " + timerList [i].GetComponent<Script_Timer> ().timer.maxPower + "W", GameData.current.style);
						break;

					case Language.DE:
						GUILayout.Label (timerList [i].GetComponent<Script_Timer> ().nameDE + " " + timerList [i].GetComponent<Script_Timer> ().timer.maxPower + "W", GameData.current.style);
						break;
					}
					

					// An exact discount of 0 uses the plain style. Otherwise the price is prefixed
					// with "-x% | " in the discount style, and both languages give the same text.
					if (timerList [i].GetComponent<Script_Timer> ().timer.discount == 0f) {
						GUILayout.Label (GUIFunctions.makeShorterMoneyStringShop (timerList [i].GetComponent<Script_Timer> ().timer.price, timerList [i].GetComponent<Script_Timer> ().timer.harvestPoints), GameData.current.styleNoDiscount);
					} else {
						switch (GameData.language) {
						case Language.EN:
							GUILayout.Label ("-" + timerList [i].GetComponent<Script_Timer> ().timer.discount + "% | " + GUIFunctions.makeShorterMoneyStringShop (timerList [i].GetComponent<Script_Timer> ().timer.price, timerList [i].GetComponent<Script_Timer> ().timer.harvestPoints), GameData.current.styleDiscount);
							break;

						case Language.DE:
							GUILayout.Label ("-" + timerList [i].GetComponent<Script_Timer> ().timer.discount + "% | " + GUIFunctions.makeShorterMoneyStringShop (timerList [i].GetComponent<Script_Timer> ().timer.price, timerList [i].GetComponent<Script_Timer> ().timer.harvestPoints), GameData.current.styleDiscount);
							break;
						}
					}

					// The manufacturer block, framed by two dividers, is shown only when a
					// manufacturer is set.
					if (timerList [i].GetComponent<Script_Timer> ().deviceManufacturer != DeviceManufacturer.none) {

						GUILayout.Space (GameData.buttonSmall / 4f);

						GUILayout.BeginHorizontal ();
						// The divider width is two thirds of SWidth minus one button width.
						GUILayout.Label (GetComponent<GUI_ApartmentScreen> ().dividerTexture, GameData.current.style, GUILayout.Height (GameData.paddingSettingsWindow), GUILayout.Width (SWidth / 3f * 2 - GameData.buttonSmall));
						GUILayout.EndHorizontal ();


						GUILayout.BeginHorizontal ();

						GUILayout.BeginVertical ();
						GUILayout.Label (timerList [i].GetComponent<Script_Timer> ().deviceManufacturerName, GameData.current.styleWhiteLeftSmall);
						GUILayout.EndVertical ();

						GUILayout.BeginVertical ();
						GUILayout.Label (timerList [i].GetComponent<Script_Timer> ().typeDesignation, GameData.current.styleWhiteLeftSmall);
						GUILayout.EndVertical ();

						GUILayout.BeginVertical ();
						GUILayout.Label (timerList [i].GetComponent<Script_Timer> ().typeAdditive, GameData.current.styleWhiteLeftSmall);
						GUILayout.EndVertical ();

						GUILayout.EndHorizontal ();

						GUILayout.Space (GameData.paddingSettingsWindow);

						GUILayout.BeginHorizontal ();

						if (timerList [i].GetComponent<Script_Timer> ().Logo != null) {
							GUILayout.BeginVertical ();
							// The logo is a clickable link only when URL is not empty and linkLogo
							// is set. Otherwise it is a label.
							if ((timerList [i].GetComponent<Script_Timer> ().URL != string.Empty) && (timerList [i].GetComponent<Script_Timer> ().linkLogo)) {
								if (GUILayout.Button (timerList [i].GetComponent<Script_Timer> ().Logo, GameData.current.style, GUILayout.Height (GameData.buttonSmall / 2f))) {
									Application.OpenURL (timerList [i].GetComponent<Script_Timer> ().URL);
								}
							} else {
								GUILayout.Label (timerList [i].GetComponent<Script_Timer> ().Logo, GameData.current.style, GUILayout.Height (GameData.buttonSmall / 2f));
							}
							GUILayout.EndVertical ();
						}

						if (timerList [i].GetComponent<Script_Timer> ().showToProductButton) {
							GUILayout.BeginVertical ();
							// The product button appears only when productURL is not empty. It
							// uses the room screen's informationButtonOff texture.
							if ((timerList [i].GetComponent<Script_Timer> ().productURL != string.Empty) && (timerList [i].GetComponent<Script_Timer> ().showToProductButton)) {
								if (GUILayout.Button (GetComponent<GUI_RoomScreen> ().informationButtonOff, GameData.current.style, GUILayout.Height (GameData.buttonSmall / 2f))) {
									Application.OpenURL (timerList [i].GetComponent<Script_Timer> ().productURL);
								}
							} 
							GUILayout.EndVertical ();
						}

						GUILayout.EndHorizontal ();

						GUILayout.Space (GameData.paddingSettingsWindow);


						GUILayout.BeginHorizontal ();
						GUILayout.Label (GetComponent<GUI_ApartmentScreen> ().dividerTexture, GameData.current.style, GUILayout.Height (GameData.paddingSettingsWindow), GUILayout.Width (SWidth / 3f * 2 - GameData.buttonSmall));
						GUILayout.EndHorizontal ();
					}

					GUILayout.Space (GameData.paddingSettingsWindow);

					// The description is chosen by language. Other languages show no description.
					switch (GameData.language) {
					case Language.EN:
						GUILayout.BeginHorizontal ();
						GUILayout.Label (timerList [i].GetComponent<Script_Timer> ().description, GameData.current.styleWhiteLeftSmall);
						GUILayout.EndHorizontal ();
						break;

					case Language.DE:
						GUILayout.BeginHorizontal ();
						GUILayout.Label (timerList [i].GetComponent<Script_Timer> ().descriptionDE, GameData.current.styleWhiteLeftSmall);
						GUILayout.EndHorizontal ();
						break;
					}

					GUILayout.EndVertical ();


					GUILayout.EndHorizontal ();
				}
				GUILayout.EndScrollView ();
				GUILayout.EndArea ();




			} else {
				GUI.skin = mySkin;

				// The box is half the screen wide and a quarter high, centred. On a 1920×1080
				// screen it is 960×270 at (480, 405). Screen.width / 2 is integer division, so
				// 1921 gives 960.
				float BWidth = Screen.width / 2;
				float BHeight = Screen.height / 4;
				float BX = (Screen.width / 2) - (BWidth / 2);
				float BY = (Screen.height / 2) - (BHeight / 2);

				// The frame reaches one padding past the area on each side, and two paddings above
				// and below.
				GUI.Box (new Rect (BX - GameData.paddingSettingsWindow, BY - 2 * GameData.paddingSettingsWindow, BWidth + 2 * GameData.paddingSettingsWindow, BHeight + 4 * GameData.paddingSettingsWindow), "");

				Rect windowRect = new Rect (BX, BY, BWidth, BHeight);

				GUILayout.BeginArea (windowRect);	


				GUILayout.BeginHorizontal ();
				string makeButtonLabel = string.Empty;
				switch (GameData.language) {
				case Language.EN:
					makeButtonLabel = "Buy";
					break;

				case Language.DE:
					makeButtonLabel = "Kaufen";
					break;
				}
				GUILayout.BeginVertical ();
				// GUI.Button inside BeginArea takes coordinates relative to the area. The Buy
				// button fills the left half, less padding.
				if (GUI.Button (new Rect (GameData.paddingSettingsWindow, 0, (BWidth / 2f) - 2f * GameData.paddingSettingsWindow, BHeight), makeButtonLabel)) {
					GetComponent<Script_AudioEffectManager> ().PlayAnAudioEffect (2);
					// These amounts match the check made when the entry was chosen.
					GameData.current.activePlayerData.money -= timerList [theChoice].GetComponent<Script_Timer> ().timer.price - PlayerManager.GetPlayerEkRabatt(timerList [theChoice].GetComponent<Script_Timer> ().timer.price);
					GameData.current.activePlayerData.harvestpoints -= timerList [theChoice].GetComponent<Script_Timer> ().timer.harvestPoints - PlayerManager.GetPlayerEkRabatt(timerList [theChoice].GetComponent<Script_Timer> ().timer.harvestPoints);
					string makeEK = string.Empty;
		
					// When SetPlayerEinkaufStat returns true, a note about the +0.01 purchase stat
					// is added to the message.
					if (PlayerManager.SetPlayerEinkaufStat (0.01f)) {
						if (GameData.language == Language.DE) {
							makeEK = "Du bekommst +0.01 Einkauf";
						} else {
							makeEK = "You get + 0.01 Purchase.";
						}
					}
					// A deep copy keeps the inventory item separate from the shop's template
					// timer.
					Device_Timer tempTimer = DeviceManager.DeepCopyTimer (timerList [theChoice].GetComponent<Script_Timer> ().timer);
					
					// Mathf.RoundToInt rounds halves to even. A price of 150 becomes 37.5 and then
					// 38. Harvest points of 10 become 2.5 and then 2.
					tempTimer.price = Mathf.RoundToInt (tempTimer.price / 4f);
					tempTimer.harvestPoints = Mathf.RoundToInt (tempTimer.harvestPoints / 4f);
					GameData.current.activePlayerData.inventory.timer.Add (tempTimer);
					switch (GameData.language) {
					case Language.EN:
						GameData.messageText = "You´ve got a new timer." + makeEK;
						break;
					case Language.DE:
						GameData.messageText = "Du hast einen neuen Timer." + makeEK;
						break;
					}
					GameData.current.isMessage = true;
					// The screen returns to the list, with the purchase message showing.
					makeTheTimerMenue= false;
				}
				GUILayout.EndVertical ();
				switch (GameData.language) {
				case Language.EN:
					makeButtonLabel = "Break";
					break;

				case Language.DE:
					makeButtonLabel = "Abbruch";
					break;
				}
				GUILayout.BeginVertical ();
				// The Cancel button fills the right half, mirroring Buy.
				if (GUI.Button (new Rect (GameData.paddingSettingsWindow +(BWidth / 2f), 0, (BWidth / 2f) - 2f * GameData.paddingSettingsWindow, BHeight), makeButtonLabel)) {
					GetComponent<Script_AudioEffectManager> ().PlayAnAudioEffect (3);

					// Cancelling only returns to the list. Nothing is deducted and theChoice stays
					// as it was.
					makeTheTimerMenue = false;
				}
				GUILayout.EndVertical ();
				GUILayout.EndHorizontal ();
				GUILayout.EndArea ();
			
			}
			




		}

	}

}
