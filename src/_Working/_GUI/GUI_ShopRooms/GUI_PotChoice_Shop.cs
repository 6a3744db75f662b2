/*
 * Runs an in-game pot shop drawn with Unity's immediate-mode GUI. Awake gathers the shop's pot
 * objects into potList, and Update turns a one-finger touch drag into scrolling. OnGUI draws one
 * of two screens, chosen by makeThePotMenue: a filtered, sortable scroll list of pots, or a
 * Buy/Break dialog for the pot at index theChoice. A pot button in the list checks the player's
 * money and harvest points against the reduced price before it opens the dialog. Buy then deducts
 * both amounts and adds a pot to the player's inventory, and OnDisable resets the screen to the
 * list.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// Reads several sibling components from its own GameObject, so they must be attached alongside it:
/// AdvancedCameraMovings, GUI_ShopScreen, Script_AudioEffectManager, GUI_ApartmentScreen and
/// GUI_RoomScreen.
/// </summary>
public class GUI_PotChoice_Shop : MonoBehaviour {

	#region - Enabled - 
	/// <summary>
	/// Clears dialog mode so the shop reopens on the list rather than on a pending purchase. It
	/// also sets cameraBottomView back to true when bottomViewLogged is set on
	/// AdvancedCameraMovings.
	/// </summary>
	void OnDisable ()  {
		makeThePotMenue = false;
		if(GetComponent< AdvancedCameraMovings>().bottomViewLogged)
			GetComponent< AdvancedCameraMovings>().cameraBottomView = true;
	}
	
	#endregion
	
	#region awake
	/// <summary>
	/// Builds potList only while it is still empty, so a list already filled in the Inspector is
	/// kept. Only objects tagged "Pot" whose Script_Pot has displayedInTheShop set are taken, and
	/// the result is ordered by GameObject name to give a fixed starting order. Every tagged object
	/// needs a Script_Pot, since its pot field is read without a check.
	/// </summary>
	void Awake () {

		if(potList.Count == 0)
		{
			GameObject[] PotList = GameObject.FindGameObjectsWithTag("Pot");
			foreach(GameObject go in PotList)
			{
				if(go.GetComponent<Script_Pot>().pot.displayedInTheShop == true)
				{
					potList.Add(go);
				}
			}
			potList = potList.OrderBy(tile=>tile.name).ToList();
		}
	}
	#endregion
	
	#region Update
	/// <summary>
	/// Feeds a one-finger drag into the list's scroll position, scaled by
	/// GameData.current.scrollSpeedSrollviews. Only the first touch counts, and only in its Moved
	/// phase. Unity's screen y grows upward, so an upward drag gives a positive deltaPosition.y and
	/// raises the scroll y.
	/// </summary>
	void Update () {

		if(Input.touchCount > 0)
		{
			Touch swipe = Input.touches[0];
			if(swipe.phase == TouchPhase.Moved)
			{
				scrollPositionPotChoice.y += swipe.deltaPosition.y * GameData.current.scrollSpeedSrollviews;
			
			}
		}
	}
	#endregion

	#region The Pot-Choice Dialog
	/// <summary>
	/// Draws nothing while potList is empty or GameData.informationOn is set. Otherwise
	/// makeThePotMenue picks the screen: false shows the filter icons, the sort buttons and the
	/// list, and true shows the Buy/Break dialog. The sort and shuffle buttons exist only on the
	/// list screen, so potList cannot be reordered while the dialog is open, and theChoice keeps
	/// pointing at the chosen pot.
	/// </summary>
	void OnGUI () {

		#region - lets the player buy a new pot - 
		if(potList.Count > 0 && !GameData.informationOn) {

			GUI.skin = myInfoSkin;
		
			if(makeThePotMenue == false) {

				// The list box is 75% of the screen width. height only places the filter and sort
				// row at y = 0.5H - 0.3H - 0.05H - padding; for an 800 px tall screen that is 120
				// - padding.
				float width = Screen.width * .75f;
				float height = Screen.height * .6f;

				// Shown substrate choices
				if(GUI.Button(new Rect(GameData.paddingSettingsWindow,Screen.height/2 - height/2 - Screen.height* .05f - GameData.paddingSettingsWindow, GameData.buttonSmall, GameData.buttonSmall), HempIconOff)) {
					// The three substrate filters are exclusive toggles. Pressing one flips it and
					// clears the other two, so at most one is on. Pressing the active one again
					// turns all three off, which leaves only SubstrateType.all pots visible.
					isHemp = !isHemp;
					isMushroom = false;
					isPoppy = false;
					makeThePotMenue = false;
				}
				if (isHemp)
					GUI.Label (new Rect (GameData.paddingSettingsWindow + 3, Screen.height / 2 - height / 2 - Screen.height * .05f - GameData.paddingSettingsWindow, GameData.buttonSmall, GameData.buttonSmall), GameData.ButtonFrameRound_green);

				// The filter icons sit at x = padding, padding + Screen.width/5/2 and padding +
				// 2*(Screen.width/5)/2, all with int division. On a 1000 px wide screen that is
				// padding + 0, + 100 and + 200. Each green frame label is drawn 3 px to the right
				// of its icon to mark the active filter.
				if(GUI.Button(new Rect(GameData.paddingSettingsWindow + Screen.width/5/2, Screen.height/2 - height/2 - Screen.height* .05f - GameData.paddingSettingsWindow, GameData.buttonSmall, GameData.buttonSmall), MushroomIconOff)) {
					isMushroom = !isMushroom;
					isHemp = false;
					isPoppy = false;
					makeThePotMenue = false;
				}
				if (isMushroom)
					GUI.Label (new Rect (GameData.paddingSettingsWindow + Screen.width / 5 / 2 + 3, Screen.height / 2 - height / 2 - Screen.height * .05f - GameData.paddingSettingsWindow, GameData.buttonSmall, GameData.buttonSmall), GameData.ButtonFrameRound_green);

				if(GUI.Button(new Rect(GameData.paddingSettingsWindow + 2*(Screen.width/5)/2, Screen.height/2 - height/2 - Screen.height* .05f - GameData.paddingSettingsWindow, GameData.buttonSmall, GameData.buttonSmall), poppyIconOff)) {
					isPoppy = !isPoppy;
					isHemp = false;
					isMushroom = false;
					makeThePotMenue = false;
				}
				if (isPoppy)
					GUI.Label (new Rect (GameData.paddingSettingsWindow + 2 * (Screen.width / 5) / 2 + 3, Screen.height / 2 - height / 2 - Screen.height * .05f - GameData.paddingSettingsWindow, GameData.buttonSmall, GameData.buttonSmall), GameData.ButtonFrameRound_green);
					
				// Sort 1
				if(GUI.Button(new Rect(GameData.paddingSettingsWindow +width -3*(GameData.buttonSmall/1.5f + GameData.paddingSettingsWindow),Screen.height/2 - height/2 - Screen.height* .05f - GameData.paddingSettingsWindow + GameData.buttonSmall/3, GameData.buttonSmall/1.5f, GameData.buttonSmall/1.5f), GetComponent< GUI_ShopScreen>().imageSortAscending)) {
					// The sort buttons are right-aligned to the list box in slots of
					// buttonSmall/1.5 + padding, placed 3, 2 and 1 slots in from the right edge.
					// With buttonSmall 60, padding 10 and width 750, each slot is 50 wide and the
					// buttons start at x 610, 660 and 710. Since Awake fills only an empty list, a
					// chosen order stays when the shop is reopened.
					GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(0);
					ListSpecialFunctions.SortPotListInDirection(potList, true);
				}

				// Sort 2
				if(GUI.Button(new Rect(GameData.paddingSettingsWindow +width -2*(GameData.buttonSmall/1.5f + GameData.paddingSettingsWindow),Screen.height/2 - height/2 - Screen.height* .05f - GameData.paddingSettingsWindow + GameData.buttonSmall/3, GameData.buttonSmall/1.5f, GameData.buttonSmall/1.5f), GetComponent< GUI_ShopScreen>().imageSortDescending)) {
					GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(0);
					ListSpecialFunctions.SortPotListInDirection(potList, false);
				}

				// Sort 3
				if(GUI.Button(new Rect(GameData.paddingSettingsWindow +width -1*(GameData.buttonSmall/1.5f + GameData.paddingSettingsWindow),Screen.height/2 - height/2 - Screen.height* .05f - GameData.paddingSettingsWindow + GameData.buttonSmall/3, GameData.buttonSmall/1.5f, GameData.buttonSmall/1.5f), GetComponent< GUI_ShopScreen>().imageSortShuffle)) {
					GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(0);
					Extensions.Shuffle(potList);	
				}
				
				// The list uses mySkin, while the row above it used myInfoSkin. The box starts at
				// y = 2.5 * buttonSmall, below that row, and the layout area sits inside it, inset
				// by padding on every side.
				GUI.skin = mySkin;
				GUI.Box(new Rect(GameData.paddingSettingsWindow, GameData.buttonSmall*1.5f + GameData.buttonSmall, width,Screen.height - GameData.buttonSmall*1.5f - GameData.buttonSmall - 2*GameData.paddingSettingsWindow),string.Empty);
				GUILayout.BeginArea(new Rect(2*GameData.paddingSettingsWindow, GameData.buttonSmall*1.5f + GameData.buttonSmall + GameData.paddingSettingsWindow, width - 2*GameData.paddingSettingsWindow, Screen.height - GameData.buttonSmall*1.5f - GameData.buttonSmall - 4*GameData.paddingSettingsWindow));

				scrollPositionPotChoice = GUILayout.BeginScrollView(scrollPositionPotChoice);				
				// next stays false until the first pot that is shown, so dividers appear only
				// between visible entries and never above the first.
				bool next = false;
				for (int i = 0; i < potList.Count; i++) {

					// Soil pots are shown when the hemp or poppy filter is on, and breedigGround
					// pots when the mushroom filter is on. SubstrateType.all pots are always
					// shown, and any other substrate value stays hidden.
					bool show = false;
					switch(potList[i].GetComponent<Script_Pot>().pot.neededSubstrateType)
					{
					case SubstrateType.soil: 
						if(isHemp == true) show = true;
						if(isPoppy == true) show = true;
						break;
					case SubstrateType.breedigGround: 
						if(isMushroom == true) show = true;
						break;
					case SubstrateType.all: 
						show = true;
						break;
					}
					if(show == true) {

						if(next == true) {
							GUILayout.Space(GameData.buttonSmall/4);
							GUILayout.BeginHorizontal();
								GUILayout.Label(GameData.dividerTexture, GameData.current.style);
							GUILayout.EndHorizontal();
							GUILayout.Space(GameData.buttonSmall/4);
						}
						next = true;
						GUILayout.BeginHorizontal();
						// makeThePotMenue can be true here only when a click earlier in this same
						// OnGUI call chose a pot. In that case the remaining rows of that call are
						// drawn as plain images instead of buttons.
						if(!makeThePotMenue) {
							if(GUILayout.Button(potList[i].GetComponent<Script_Pot>().potImage, GUILayout.Width(2*GameData.buttonSmall), GUILayout.Height(2*GameData.buttonSmall))) {
								GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(0);
								// The player needs money of at least price minus
								// PlayerManager.GetPlayerEkRabatt(price), and harvest points of at
								// least harvestPoints minus the same reduction. For example, a
								// price of 100 with a reduction of 10 needs 90 money. Passing both
								// checks stores the row's index in theChoice and opens the dialog.
								// Failing either check spends nothing: it sets an EN or DE message
								// and raises isMessage.
								if (GameData.current.activePlayerData.money >= (potList [i].GetComponent<Script_Pot> ().pot.price - PlayerManager.GetPlayerEkRabatt (potList [i].GetComponent<Script_Pot> ().pot.price))) {
									if (GameData.current.activePlayerData.harvestpoints >= (potList [i].GetComponent<Script_Pot> ().pot.harvestPoints - PlayerManager.GetPlayerEkRabatt (potList [i].GetComponent<Script_Pot> ().pot.harvestPoints))) {
										theChoice = i;
										makeThePotMenue = true;
									} else {
										switch(GameData.language) {
										case Language.EN:  GameData.messageText = "Sorry, you don´t have enough money to buy this pot."; break; 
										case Language.DE:  GameData.messageText = "Du hast nicht genug Geld für diesen Topf."; break; 
										}
										GameData.current.isMessage = true;
									}
								} else {
									switch(GameData.language) {
									case Language.EN:  GameData.messageText = "Sorry, you don´t have enough money to buy this pot."; break; 
									case Language.DE:  GameData.messageText = "Du hast nicht genug Geld für diesen Topf."; break; 
									}
									GameData.current.isMessage = true;
								}
							}
						}
						else
							GUILayout.Label(potList[i].GetComponent<Script_Pot>().potImage, GUILayout.Width(2*GameData.buttonSmall), GUILayout.Height(2*GameData.buttonSmall));
						GUILayout.BeginVertical();					
							
						// These language switches handle only EN and DE. For any other language,
						// the name, substrate and description lines are not drawn.
						switch(GameData.language) {
						case Language.EN:
							GUILayout.Label (potList [i].GetComponent<Script_Pot> ().pot.potName + " " + potList [i].GetComponent<Script_Pot> ().pot.SoilCapacity.ToString ("0") + " g", GameData.current.style);
										break;
						case Language.DE:
							GUILayout.Label (potList [i].GetComponent<Script_Pot> ().nameDE + " " + potList [i].GetComponent<Script_Pot> ().pot.SoilCapacity.ToString ("0") + " g", GameData.current.style);
										break;
						}
											
						// A zero discount shows the price string in styleNoDiscount. Any other
						// value adds a "-N% | " prefix and uses styleDiscount. In this class,
						// discount is read only for this label.
						if(potList[i].GetComponent<Script_Pot>().pot.discount == 0) {
							GUILayout.Label(GUIFunctions.makeShorterMoneyStringShop(potList[i].GetComponent<Script_Pot>().pot.price, potList[i].GetComponent<Script_Pot>().pot.harvestPoints), GameData.current.styleNoDiscount);
						}
						else
							GUILayout.Label("-" + potList[i].GetComponent<Script_Pot>().pot.discount + "% | " + GUIFunctions.makeShorterMoneyStringShop(potList[i].GetComponent<Script_Pot>().pot.price, potList[i].GetComponent<Script_Pot>().pot.harvestPoints), GameData.current.styleDiscount);

						switch(GameData.language) {
						case Language.EN: GUILayout.Label("This is a Pot for " + potList[i].GetComponent<Script_Pot>().pot.neededSubstrateType.ToString() +" substrate.", GameData.current.styleWhiteLeftSmall); break;
						// The German text casts the substrate enum to SubstrateTypeDE, so ToString
						// returns the member with the same underlying value.
						case Language.DE: GUILayout.Label("Dieser Topf ist für " + ((SubstrateTypeDE)potList[i].GetComponent<Script_Pot>().pot.neededSubstrateType).ToString() +".", GameData.current.styleWhiteLeftSmall); break; 
						}

						// The manufacturer block is drawn only when deviceManufacturer has a
						// non-zero underlying value. It is framed by two dividers, each width/3*2
						// - buttonSmall wide.
						if((int) potList[i].GetComponent<Script_Pot>().deviceManufacturer != 0) {
							GUILayout.Space(GameData.buttonSmall/4);
							GUILayout.BeginHorizontal();
								GUILayout.Label(GetComponent<GUI_ApartmentScreen>().dividerTexture, GameData.current.style,GUILayout.Height(GameData.paddingSettingsWindow), GUILayout.Width(width/3*2 - GameData.buttonSmall));		
							GUILayout.EndHorizontal();	

							GUILayout.BeginHorizontal();
							GUILayout.BeginVertical();
								GUILayout.Label(potList[i].GetComponent<Script_Pot>().deviceManufacturerName, GameData.current.styleWhiteLeftSmall);			
							GUILayout.EndVertical();							
							GUILayout.BeginVertical();
								GUILayout.Label(potList[i].GetComponent<Script_Pot>().typeDesignation, GameData.current.styleWhiteLeftSmall);			
							GUILayout.EndVertical();
							GUILayout.BeginVertical();
								GUILayout.Label(potList[i].GetComponent<Script_Pot>().typeAdditive, GameData.current.styleWhiteLeftSmall);			
							GUILayout.EndVertical();
							GUILayout.EndHorizontal();
							GUILayout.Space(GameData.paddingSettingsWindow);

							GUILayout.BeginHorizontal();
							if(potList[i].GetComponent<Script_Pot>().Logo != null) {
								GUILayout.BeginVertical();
								// The logo is a button that opens URL only when URL is non-empty
								// and linkLogo is set. Otherwise it is a plain label.
								if(potList[i].GetComponent<Script_Pot>().URL != string.Empty && potList[i].GetComponent<Script_Pot>().linkLogo) {
									if(GUILayout.Button(potList[i].GetComponent<Script_Pot>().Logo, GameData.current.style,GUILayout.Height(GameData.buttonSmall/2))) {
										Application.OpenURL(potList[i].GetComponent<Script_Pot>().URL);
									}
								}
								else
									GUILayout.Label(potList[i].GetComponent<Script_Pot>().Logo, GameData.current.style,GUILayout.Height(GameData.buttonSmall/2));
								GUILayout.EndVertical();
							}

							// When productURL is empty, this vertical group is still begun and
							// ended but stays empty.
							if(potList[i].GetComponent<Script_Pot>().showToProductButton == true) {
								GUILayout.BeginVertical();
								if(potList[i].GetComponent<Script_Pot>().productURL != string.Empty && potList[i].GetComponent<Script_Pot>().showToProductButton == true) {
									if(GUILayout.Button(GetComponent< GUI_RoomScreen>().informationButtonOff, GameData.current.style,GUILayout.Height(GameData.buttonSmall/2))) {
										Application.OpenURL(potList[i].GetComponent<Script_Pot>().productURL);
									}
								}
								GUILayout.EndVertical();
							}


							GUILayout.EndHorizontal();
							GUILayout.Space(GameData.paddingSettingsWindow);
							
							GUILayout.BeginHorizontal();
								GUILayout.Label(GetComponent<GUI_ApartmentScreen>().dividerTexture, GameData.current.style,GUILayout.Height(GameData.paddingSettingsWindow), GUILayout.Width(width/3*2 - GameData.buttonSmall));		
							GUILayout.EndHorizontal();
						}

						GUILayout.Space(GameData.paddingSettingsWindow);

						switch(GameData.language) {
						case Language.EN: 
							GUILayout.BeginHorizontal();
							GUILayout.Label(potList [i].GetComponent<Script_Pot> ().description, GameData.current.styleWhiteLeftSmall);
							GUILayout.EndHorizontal();
							break;
						case Language.DE: 
							GUILayout.BeginHorizontal();
							GUILayout.Label(potList [i].GetComponent<Script_Pot> ().descriptionDE, GameData.current.styleWhiteLeftSmall);
							GUILayout.EndHorizontal();
							break;
						}

						GUILayout.EndVertical();
						GUILayout.EndHorizontal();
					}
				}

				GUILayout.EndScrollView();
				GUILayout.EndArea();
			}
			else
			{
				// The dialog is half the screen wide and a quarter of it tall, centred on the
				// screen. Its backing box reaches padding beyond the sides and twice padding above
				// and below. Screen.width/2 and Screen.height/4 use int division before they
				// become floats.
				GUI.skin = mySkin;
				float width = Screen.width/2;
				float height = Screen.height/4;
				
				float startWidth = Screen.width/2 - width/2;
				float startHeight = Screen.height/2 - height/2;
				
				GUI.Box(new Rect(startWidth - GameData.paddingSettingsWindow, startHeight - 2*GameData.paddingSettingsWindow, width + 2*GameData.paddingSettingsWindow, height + 4*GameData.paddingSettingsWindow),string.Empty);
				
				Rect rectBuyMenue = new Rect(startWidth, startHeight, width, height);
				GUILayout.BeginArea(rectBuyMenue);
				GUILayout.BeginHorizontal();

				string message = string.Empty;
				switch(GameData.language) {
				case Language.EN: message = "Buy"; break;
				case Language.DE: message = "Kaufen"; break;
				}
				GUILayout.BeginVertical();
				// Inside GUILayout.BeginArea, GUI.Button takes coordinates relative to the area.
				// Buy therefore fills the left half and Break the right half, each width/2 -
				// 2*padding wide.
				if(GUI.Button(new Rect(GameData.paddingSettingsWindow, 0, width/2 - 2*GameData.paddingSettingsWindow, height), message )) {

					GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(2);
					// Deducts the same reduced amounts the list checked; for a price of 100 with a
					// reduction of 10, that is 90 money.
					GameData.current.activePlayerData.money = GameData.current.activePlayerData.money - (potList[theChoice].GetComponent<Script_Pot>().pot.price - PlayerManager.GetPlayerEkRabatt(potList[theChoice].GetComponent<Script_Pot>().pot.price));
					GameData.current.activePlayerData.harvestpoints = GameData.current.activePlayerData.harvestpoints - (potList[theChoice].GetComponent<Script_Pot>().pot.harvestPoints - PlayerManager.GetPlayerEkRabatt(potList[theChoice].GetComponent<Script_Pot>().pot.harvestPoints));

					string message2 = string.Empty;
					// The bonus note is appended only when
					// PlayerManager.SetPlayerEinkaufStat(0.01f) returns true. Any language other
					// than DE gets the English note.
					if(PlayerManager.SetPlayerEinkaufStat(0.01f)) {
						switch(GameData.language) {
						case Language.DE: message2 = "Du bekommst +0.01 Einkauf"; break;
						default: message2 = "You get + 0.01 Purchase."; break;
						}
					}

					// The inventory receives the Pot returned by DeviceManager.DeepCopyPot for the
					// shop pot's data, not the Script_Pot component.
					Pot newPot = DeviceManager.DeepCopyPot(potList[theChoice].GetComponent<Script_Pot>().pot);
					GameData.current.activePlayerData.inventory.pots.Add(newPot);

					switch(GameData.language) {
					case Language.EN:  GameData.messageText = "You are the new owner of this pot." + message2; break; 
					case Language.DE:  GameData.messageText = "Du bist der neue Besitzer eines Topfes." + message2; break; 
					}
					GameData.current.isMessage = true;		
					makeThePotMenue = false;		
				}
				GUILayout.EndVertical();
				
				switch(GameData.language) {
				case Language.EN: message = "Break"; break;
				case Language.DE: message = "Abbruch"; break;
				}
				GUILayout.BeginVertical();
				if(GUI.Button(new Rect(GameData.paddingSettingsWindow + width/2, 0, width/2 - 2*GameData.paddingSettingsWindow, height), message )) {
					// Break plays a different sound and goes back to the list without spending or
					// adding anything.
					GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(3);
					makeThePotMenue = false;
				}
				GUILayout.EndVertical();
				GUILayout.EndHorizontal();
				GUILayout.EndArea();
			}
		}
		#endregion
	}
	#endregion

	#region Ints, Floats and Bools
	[Header("Required - GFX")]
	public GUISkin mySkin;
	public GUISkin myInfoSkin;
	[Header("Required - Game Data")]
	private Vector2 scrollPositionPotChoice;
	/// <summary>
	/// Shop stock, either set in the Inspector or filled by Awake. The sort buttons reorder it, and
	/// the dialog indexes it with theChoice.
	/// </summary>
	public List<GameObject> potList;
	/// <summary>
	/// True while the Buy/Break dialog replaces the list.
	/// </summary>
	private bool makeThePotMenue;
	/// <summary>
	/// Index into potList of the pot awaiting confirmation. It is meaningful only while
	/// makeThePotMenue is true.
	/// </summary>
	private int theChoice;	

	#endregion

	#region - Optional UI -

	[Header("The Pot-Filter")]
	public Texture2D HempIconOff;
	public Texture2D MushroomIconOff;
	public Texture2D poppyIconOff;
	private Texture2D toggleTex;
	/// <summary>
	/// Hemp starts on, so the list first shows soil pots and all-substrate pots.
	/// </summary>
	private bool isHemp = true, isMushroom, isPoppy;
	#endregion
}
