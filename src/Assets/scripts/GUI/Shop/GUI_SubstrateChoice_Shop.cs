/*
 * Runs a soil shop screen with Unity's immediate-mode GUI. Awake can fill substrateList from
 * tagged scene objects, Update turns touch drags into scrolling, and OnGUI draws one of two views
 * each pass. The makeTheSubstrateMenue flag picks the view: when false, OnGUI draws the plant-type
 * filter, the sort buttons and a scrollable list of substrates; when true, it draws a Buy/Cancel
 * dialog. A purchase starts when a list button stores its index in theChoice and sets the flag.
 * The dialog then reads substrateList[theChoice], charges the player and adds the substrate to the
 * inventory.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;

public class GUI_SubstrateChoice_Shop : MonoBehaviour
{

	[Header ("Required - GFX")]
	public GUISkin mySkin;
	public GUISkin myInfoSkin;

	[Header ("Required - Game Data")]
	private Vector2 scrollPositionSubstrateChoice;
	public List<GameObject> substrateList;
	/// <summary>
	/// When true, OnGUI shows the purchase dialog instead of the list, and the list images become
	/// plain labels.
	/// </summary>
	private bool makeTheSubstrateMenue = false;
	/// <summary>
	/// Index into substrateList for the dialog. The sort and shuffle buttons only appear in list
	/// mode, so the list order cannot change while this index is in use.
	/// </summary>
	private int theChoice;
	
	[Header ("The Pot-Filter")]
	public Texture2D HempIconOff;
	public Texture2D MushroomIconOff;
	public Texture2D poppyIconOff;
	private Texture2D toggleTex;
	/// <summary>
	/// Only one of these three filters can be on at a time, because each toggle button clears the
	/// other two. Hemp starts on, so hemp soils show when the screen first opens.
	/// </summary>
	private bool isHemp = true;
	private bool isMushroom = false;
	private bool isPoppy = false;

	/// <summary>
	/// Clears dialog mode so that a half-finished purchase does not come back when the component is
	/// enabled again.
	/// </summary>
	void OnDisable ()
	{

		makeTheSubstrateMenue = false;

	}

	/// <summary>
	/// A list filled in the Inspector is kept as it is. Only an empty list is built from the
	/// objects tagged "Substrate". Each tagged object needs a Script_Substrate component, and only
	/// objects flagged displayedInTheShop are added.
	/// </summary>
	void Awake ()
	{

		if (substrateList.Count == 0) {
		
			foreach (GameObject substrate in GameObject.FindGameObjectsWithTag("Substrate")) {
				if (substrate.GetComponent<Script_Substrate>().substrate.displayedInTheShop) {
					substrateList.Add(substrate);	
				}
			}
			// Sorts by GameObject name, so the first view is alphabetical until a sort or shuffle
			// button changes the order.
			substrateList = substrateList.OrderBy(tile => tile.name).ToList();
			
		}
		
	}

	/// <summary>
	/// Uses only the first touch. Each Moved frame adds the finger's vertical delta, multiplied by
	/// the shared scroll speed, to the scroll position.
	/// </summary>
	void Update ()
	{
		
		if (Input.touchCount > 0) {
			Touch theTouch = Input.touches [0];
			if (theTouch.phase == TouchPhase.Moved) {
				this.scrollPositionSubstrateChoice.y = this.scrollPositionSubstrateChoice.y + (theTouch.deltaPosition.y * GameData.current.scrollSpeedSrollviews);
			}
		}

	}

	void OnGUI ()
	{

		// Nothing is drawn while the information overlay is on or the list is empty.
		if (substrateList.Count > 0 && !GameData.informationOn) {
			
			GUI.skin = myInfoSkin;
			// Filter icons share one row. With Screen.height 1000, height is 600, so y = 500 - 300
			// - 50 - padding = 150 - padding.
			if (!makeTheSubstrateMenue) {
				float width = Screen.width * 0.75f;
				float height = Screen.height * 0.6f;
				// Clicking a filter flips it and turns the other two off, so clicking the active
				// filter leaves all three off. Only PlantType.all soils then remain visible.
				if (GUI.Button (new Rect (GameData.paddingSettingsWindow, Screen.height / 2 - height / 2f - Screen.height * 0.05f - GameData.paddingSettingsWindow, GameData.buttonSmall, GameData.buttonSmall), HempIconOff) == true) {
					this.isHemp = !this.isHemp;
					this.isMushroom = false;
					this.isPoppy = false;
					makeTheSubstrateMenue = false;
				}
				if (this.isHemp) {
					GUI.Label (new Rect (GameData.paddingSettingsWindow + 3, Screen.height / 2 - height / 2f - Screen.height * 0.05f - GameData.paddingSettingsWindow, GameData.buttonSmall, GameData.buttonSmall), GameData.ButtonFrameRound_green);
				}
				// The x offset uses integer division: Screen.width 1000 gives 1000/5/2 = 100
				// pixels from the first icon.
				if (GUI.Button (new Rect (GameData.paddingSettingsWindow + Screen.width / 5 / 2, Screen.height / 2 - height / 2f - Screen.height * 0.05f - GameData.paddingSettingsWindow, GameData.buttonSmall, GameData.buttonSmall), MushroomIconOff) == true) {
					this.isMushroom = !this.isMushroom;
					this.isHemp = false;
					this.isPoppy = false;
					makeTheSubstrateMenue = false;
				}
				if (this.isMushroom) {
					GUI.Label (new Rect (GameData.paddingSettingsWindow + Screen.width / 5 / 2 + 3, Screen.height / 2 - height / 2f - Screen.height * 0.05f - GameData.paddingSettingsWindow, GameData.buttonSmall, GameData.buttonSmall), GameData.ButtonFrameRound_green);
				}
				// Third icon: 2 * (1000/5) / 2 = 200 for a 1000-pixel-wide screen.
				if (GUI.Button (new Rect (GameData.paddingSettingsWindow + 2 * (Screen.width / 5) / 2, Screen.height / 2 - height / 2f - Screen.height * 0.05f - GameData.paddingSettingsWindow, GameData.buttonSmall, GameData.buttonSmall), poppyIconOff) == true) {
					this.isPoppy = !this.isPoppy;
					this.isHemp = false;
					this.isMushroom = false;
					makeTheSubstrateMenue = false;
				}
				if (this.isPoppy) {
					GUI.Label (new Rect (GameData.paddingSettingsWindow + 2 * (Screen.width / 5) / 2 + 3, Screen.height / 2 - height / 2f - Screen.height * 0.05f  - GameData.paddingSettingsWindow, GameData.buttonSmall, GameData.buttonSmall), GameData.ButtonFrameRound_green);
				}

				// The three sort buttons are right-aligned to the 75%-wide panel. Each one steps
				// left by one button width (buttonSmall/1.5) plus padding, with multipliers 3, 2
				// and 1.
				if (GUI.Button (new Rect (GameData.paddingSettingsWindow + width - 3 * (GameData.buttonSmall / 1.5f +  GameData.paddingSettingsWindow), Screen.height / 2 - height / 2f - Screen.height * 0.05f - GameData.paddingSettingsWindow + GameData.buttonSmall / 3f, GameData.buttonSmall / 1.5f, GameData.buttonSmall / 1.5f), this.gameObject.GetComponent<GUI_ShopScreen> ().imageSortAscending) == true) {
					this.gameObject.GetComponent<Script_AudioEffectManager> ().PlayAnAudioEffect (0);
					ListSpecialFunctions.SortSubstrateListInDirection (substrateList, true);
				}

				if (GUI.Button (new Rect (GameData.paddingSettingsWindow + width - 2 * (GameData.buttonSmall / 1.5f +  GameData.paddingSettingsWindow), Screen.height / 2 - height / 2f - Screen.height * 0.05f - GameData.paddingSettingsWindow + GameData.buttonSmall / 3f, GameData.buttonSmall / 1.5f, GameData.buttonSmall / 1.5f), this.gameObject.GetComponent<GUI_ShopScreen> ().imageSortDescending) == true) {
					this.gameObject.GetComponent<Script_AudioEffectManager> ().PlayAnAudioEffect (0);
					ListSpecialFunctions.SortSubstrateListInDirection (substrateList, false);
				}

				if (GUI.Button (new Rect (GameData.paddingSettingsWindow + width - 1 * (GameData.buttonSmall / 1.5f +  GameData.paddingSettingsWindow), Screen.height / 2 - height / 2f - Screen.height * 0.05f - GameData.paddingSettingsWindow + GameData.buttonSmall / 3f, GameData.buttonSmall / 1.5f, GameData.buttonSmall / 1.5f), this.gameObject.GetComponent<GUI_ShopScreen> ().imageSortShuffle) == true) {
					this.gameObject.GetComponent<Script_AudioEffectManager> ().PlayAnAudioEffect (0);
					// Shuffle is an extension method on the list and reorders it in place.
					substrateList.Shuffle();
				}
				
				GUI.skin = mySkin;
				// The panel starts 2.5 buttonSmall from the top and fills the height down to
				// padding above the bottom. The layout area below sits inside it, inset by
				// padding.
				GUI.Box (new Rect (GameData.paddingSettingsWindow, GameData.buttonSmall * 1.5f + GameData.buttonSmall, width, Screen.height - GameData.buttonSmall * 1.5f - GameData.buttonSmall - 2 * GameData.paddingSettingsWindow), string.Empty);

				GUILayout.BeginArea (new Rect (2 * GameData.paddingSettingsWindow, GameData.buttonSmall * 1.5f + GameData.buttonSmall + GameData.paddingSettingsWindow, width - 2 * GameData.paddingSettingsWindow, Screen.height - GameData.buttonSmall * 1.5f - GameData.buttonSmall - 4 * GameData.paddingSettingsWindow));
				scrollPositionSubstrateChoice = GUILayout.BeginScrollView (scrollPositionSubstrateChoice);

				// Set after the first visible entry, so a divider is drawn only between entries
				// that are shown, never above the first one.
				bool fistInTheList = false;
				for (int i = 0; i < substrateList.Count; i++) {

					bool showThatSubstrate = false;
					// Entries of type all show under every filter. The others show only when their
					// own filter is on.
					switch (substrateList [i].GetComponent<Script_Substrate> ().substrate.planttype) {
					case PlantType.hemp:
						if (this.isHemp) {
							showThatSubstrate = true;
						}
						break;
					case PlantType.mushroom:
						if (this.isMushroom) {
							showThatSubstrate = true;
						}
						break;
					case PlantType.poppy:
						if (this.isPoppy) {
							showThatSubstrate = true;
						}
						break;
					case PlantType.all:
						showThatSubstrate = true;
						break;
					}

					if (showThatSubstrate) {

							if (fistInTheList) {
								GUILayout.Space (GameData.buttonSmall / 4f);
								GUILayout.BeginHorizontal ();
								GUILayout.Label (GameData.dividerTexture, GameData.current.style);
								GUILayout.EndHorizontal ();
								GUILayout.Space (GameData.buttonSmall / 4f);
							}
							fistInTheList = true;
							GUILayout.BeginHorizontal ();
						// Once a purchase is picked mid-loop, the remaining images in this pass
						// draw as labels, so they cannot start a second pick.
						if (!makeTheSubstrateMenue) {
							if (GUILayout.Button (substrateList [i].GetComponent<Script_Substrate> ().substrateImage, GUILayout.Width (2 * GameData.buttonSmall), GUILayout.Height (2 * GameData.buttonSmall))) {
								this.gameObject.GetComponent<Script_AudioEffectManager> ().PlayAnAudioEffect (0);
								// Both money and harvest points must cover the price minus the
								// amount PlayerManager.GetPlayerEkRabatt returns for it. Each
								// resource is checked separately against its own reduced value.
								if (GameData.current.activePlayerData.money >= substrateList [i].GetComponent<Script_Substrate> ().substrate.price - PlayerManager.GetPlayerEkRabatt (substrateList [i].GetComponent<Script_Substrate> ().substrate.price) && GameData.current.activePlayerData.harvestpoints >= substrateList [i].GetComponent<Script_Substrate> ().substrate.harvestPoints - PlayerManager.GetPlayerEkRabatt (substrateList [i].GetComponent<Script_Substrate> ().substrate.harvestPoints)) {
									theChoice = i;
									makeTheSubstrateMenue = true;
								} else {
									// Only EN and DE set a text. For other languages, messageText
									// keeps its old value, but the message still opens.
									switch (GameData.language) {
									case Language.EN:
										GameData.messageText = "Sorry, you don´t have enough money to buy this soil.";
										break;
									case Language.DE:
										GameData.messageText = "Du hast nicht genug Geld für diese Erde.";
										break;
									}
									GameData.current.isMessage = true;
								}
							}
						} else {
							GUILayout.Label (substrateList [i].GetComponent<Script_Substrate> ().substrateImage, GUILayout.Width (2 * GameData.buttonSmall), GUILayout.Height (2 * GameData.buttonSmall));
						}
						
						// Information
						GUILayout.BeginVertical ();
						switch (GameData.language) {
						case Language.EN:
							GUILayout.Label (substrateList [i].GetComponent<Script_Substrate> ().substrate.substrateName + " " + substrateList [i].GetComponent<Script_Substrate> ().substrate.amountInGramm.ToString ("0") + " g", GameData.current.style);
							break;
						case Language.DE:
							GUILayout.Label (substrateList [i].GetComponent<Script_Substrate> ().nameDE + " " + substrateList [i].GetComponent<Script_Substrate> ().substrate.amountInGramm.ToString ("0") + " g", GameData.current.style);
							break;
						}
						// A zero discount uses the plain style. Any other value is shown as a "-N%
						// | " prefix in the discount style before the same price string.
						if (substrateList [i].GetComponent<Script_Substrate> ().substrate.discount == 0) {
							GUILayout.Label (GUIFunctions.makeShorterMoneyStringShop (substrateList [i].GetComponent<Script_Substrate> ().substrate.price, substrateList [i].GetComponent<Script_Substrate> ().substrate.harvestPoints), GameData.current.styleNoDiscount);
						} else {
							GUILayout.Label ("-" + substrateList [i].GetComponent<Script_Substrate> ().substrate.discount.ToString () + "% | " + GUIFunctions.makeShorterMoneyStringShop (substrateList [i].GetComponent<Script_Substrate> ().substrate.price, substrateList [i].GetComponent<Script_Substrate> ().substrate.harvestPoints), GameData.current.styleDiscount);
						}
						// The manufacturer block, with dividers, name, type fields, logo and
						// product link, appears only for substrates whose manufacturer is not
						// none.
						if (substrateList [i].GetComponent<Script_Substrate> ().deviceManufacturer != DeviceManufacturer.none) {
							GUILayout.Space (GameData.buttonSmall / 4f);
							GUILayout.BeginHorizontal ();
							GUILayout.Label (this.gameObject.GetComponent<GUI_ApartmentScreen> ().dividerTexture, GameData.current.style, GUILayout.Height (GameData.paddingSettingsWindow), GUILayout.Width(width / 3f * 2f - GameData.buttonSmall));    
							GUILayout.EndHorizontal ();
							GUILayout.BeginHorizontal ();
							GUILayout.BeginVertical ();
							GUILayout.Label (substrateList [i].GetComponent<Script_Substrate> ().deviceManufacturerName, GameData.current.styleWhiteLeftSmall);
							GUILayout.EndVertical();
							GUILayout.BeginVertical ();
							GUILayout.Label (substrateList [i].GetComponent<Script_Substrate> ().typeDesignation, GameData.current.styleWhiteLeftSmall);
							GUILayout.EndVertical();
							GUILayout.BeginVertical ();
							GUILayout.Label (substrateList [i].GetComponent<Script_Substrate> ().typeAdditive, GameData.current.styleWhiteLeftSmall);
							GUILayout.EndVertical();
							GUILayout.EndHorizontal ();
							GUILayout.Space (GameData.paddingSettingsWindow);
							GUILayout.BeginHorizontal();
							if(substrateList [i].GetComponent<Script_Substrate> ().Logo != null){
								GUILayout.BeginVertical();
								// The logo is a clickable link only when a URL is set and linkLogo
								// is true. Otherwise it is drawn as a plain image.
								if(substrateList [i].GetComponent<Script_Substrate> ().URL != string.Empty && substrateList [i].GetComponent<Script_Substrate> ().linkLogo){
									if(GUILayout.Button(substrateList [i].GetComponent<Script_Substrate> ().Logo,GameData.current.style, GUILayout.Height(GameData.buttonSmall/2))){
										Application.OpenURL(substrateList [i].GetComponent<Script_Substrate> ().URL);
									}
								}else{
									GUILayout.Label(substrateList [i].GetComponent<Script_Substrate> ().Logo,GameData.current.style, GUILayout.Height(GameData.buttonSmall/2));
								}
								
								GUILayout.EndVertical();
							}
							if(substrateList [i].GetComponent<Script_Substrate> ().showToProductButton){
								GUILayout.BeginVertical();
								// The product button needs showToProductButton and a non-empty
								// productURL. Without the URL, the column is still opened but
								// stays empty.
								if(substrateList [i].GetComponent<Script_Substrate> ().productURL != string.Empty && substrateList [i].GetComponent<Script_Substrate> ().showToProductButton){
									if(GUILayout.Button(this.gameObject.GetComponent<GUI_RoomScreen> ().informationButtonOff,GameData.current.style, GUILayout.Height(GameData.buttonSmall/2))){
										Application.OpenURL(substrateList [i].GetComponent<Script_Substrate> ().productURL);
									}
								}
								GUILayout.EndVertical();
							}
							GUILayout.EndHorizontal ();
							GUILayout.Space (GameData.paddingSettingsWindow);
							GUILayout.BeginHorizontal ();
							GUILayout.Label (this.gameObject.GetComponent<GUI_ApartmentScreen> ().dividerTexture, GameData.current.style, GUILayout.Height (GameData.paddingSettingsWindow), GUILayout.Width(width / 3f * 2f - GameData.buttonSmall));    
							GUILayout.EndHorizontal ();
						}

						// Descriptions follow the same EN/DE choice as the names. Other languages
						// get no description line.
						GUILayout.Space (GameData.paddingSettingsWindow);

						switch (GameData.language) {
						case Language.EN:
							GUILayout.BeginHorizontal ();
							GUILayout.Label (substrateList [i].GetComponent<Script_Substrate> ().description, GameData.current.styleWhiteLeftSmall);
							GUILayout.EndHorizontal ();
							break;
						case Language.DE:
							GUILayout.BeginHorizontal ();
							GUILayout.Label (substrateList [i].GetComponent<Script_Substrate> ().descriptionDE, GameData.current.styleWhiteLeftSmall);
							GUILayout.EndHorizontal ();
							break;
						}
						// Information
						
						GUILayout.EndVertical ();
						
						GUILayout.EndHorizontal ();
						
					}
					
				}
				
				GUILayout.EndScrollView ();
				GUILayout.EndArea ();

			} else {
				GUI.skin = mySkin;
				// The dialog is half the screen wide and a quarter high, centred. Screen.width / 2
				// is integer division, so 1001 gives 500.
				float width = Screen.width / 2;
				float height = Screen.height / 4;
		
				float startPositionX = Screen.width / 2 - width / 2f;
				float startPositionY = Screen.height / 2 - height / 2f;

				GUI.Box (new Rect (startPositionX - GameData.paddingSettingsWindow, startPositionY - (2 * GameData.paddingSettingsWindow), width + 2 * GameData.paddingSettingsWindow, height + 4 * GameData.paddingSettingsWindow), string.Empty);
				Rect test = new Rect (startPositionX, startPositionY, width, height);
				GUILayout.BeginArea (test);
				GUILayout.BeginHorizontal ();
				
				string buyButtonString = string.Empty;
				switch (GameData.language) {
				case Language.EN:
					buyButtonString = "Buy";
					break;
				case Language.DE:
					buyButtonString = "Kaufen";
					break;
				}
				GUILayout.BeginVertical ();
				// GUI.Button rects inside BeginArea are relative to the area, so Buy fills the
				// left half and Cancel the right half. With width 500 and padding 10, Buy spans x
				// 10 to 240.
				if (GUI.Button (new Rect (GameData.paddingSettingsWindow, 0f, width / 2f - (2 * GameData.paddingSettingsWindow), height), buyButtonString)) {
					this.gameObject.GetComponent<Script_AudioEffectManager> ().PlayAnAudioEffect (2);
					// Charges the same reduced amounts that the list checked when the soil was
					// picked. Price 100 with a reduction of 10 takes 90.
					GameData.current.activePlayerData.money -= substrateList [theChoice].GetComponent<Script_Substrate> ().substrate.price - PlayerManager.GetPlayerEkRabatt(substrateList [theChoice].GetComponent<Script_Substrate> ().substrate.price);
					GameData.current.activePlayerData.harvestpoints -= substrateList [theChoice].GetComponent<Script_Substrate> ().substrate.harvestPoints - PlayerManager.GetPlayerEkRabatt(substrateList [theChoice].GetComponent<Script_Substrate> ().substrate.harvestPoints);

					string einkaufString = string.Empty;
					// The purchase stat note is appended to the message only when
					// SetPlayerEinkaufStat returns true.
					if(PlayerManager.SetPlayerEinkaufStat(0.01f)){
						switch (GameData.language) {
						case Language.DE:
							einkaufString = "Du bekommst +0.01 Einkauf";
							break;
						default:
							einkaufString = "You get + 0.01 Purchase.";
							break;
						}
					}

					// The inventory receives what PlantManager.DeepCopySubstrate returns, not the
					// shop object's own substrate reference.
					GameData.current.activePlayerData.inventory.substrates.Add (PlantManager.DeepCopySubstrate (substrateList [theChoice].GetComponent<Script_Substrate> ().substrate));
					
					switch (GameData.language) {
					case Language.EN:
						GameData.messageText = "You bought the soil." + einkaufString;
						break;
					case Language.DE:
						GameData.messageText = "Du hast was du wolltest...Erde." + einkaufString;
						break;
					}
					GameData.current.isMessage = true;
					// Returning to list mode also re-enables the image buttons and the sort
					// controls.
					makeTheSubstrateMenue = false;
				}
				GUILayout.EndVertical ();

				switch (GameData.language) {
				case Language.EN:
					buyButtonString = "Break";
					break;
				case Language.DE:
					buyButtonString = "Abbruch";
					break;
				}
				GUILayout.BeginVertical ();
				// Cancel only plays a sound and leaves dialog mode. theChoice keeps its old value
				// until the next pick replaces it.
				if (GUI.Button (new Rect (GameData.paddingSettingsWindow + (width / 2f), 0f, width / 2f - (2 * GameData.paddingSettingsWindow), height), buyButtonString)) {
					this.gameObject.GetComponent<Script_AudioEffectManager> ().PlayAnAudioEffect (3);
					makeTheSubstrateMenue = false;
				}
				GUILayout.EndVertical ();
				
				GUILayout.EndHorizontal ();
				GUILayout.EndArea ();
			}
		}
	}
}
