/*
 * Draws an IMGUI overlay that lists the active player's inventory substrates, lets the player put
 * one into the pot of the current room space or discard it, and does the work for both. Each
 * inventory entry is matched by substrateName to a prefab in the GUI_SubstrateChoice_Shop list,
 * which supplies the image, German name, manufacturer details and description. Two flags pick one
 * of three screens: the list (makeTheSubstrateMenue false), the action overlay
 * (makeTheSubstrateMenue true), and the discard confirmation (both true). Putting a substrate into
 * a pot goes through makeANewSubstrate, which updates the pot's 3D model and the room-space data.
 * Each path that finishes an action clears GUI_PotScreen.windowIsOpen and disables this component.
 */
using UnityEngine;

public class GUI_SubstrateChoice_Inventory : MonoBehaviour
{

	[Header ("Required - GFX")]
	public GUISkin mySkin;
	public GUISkin myInfoSkin;

	[HeaderAttribute ("Required - Game Data")]

	private Vector2 scrollPositionSubstrateChoice = Vector2.zero;

	/// <summary>
	/// False shows the list; true shows the action overlay, or the confirmation when
	/// additionalQuestion is also set.
	/// </summary>
	private bool makeTheSubstrateMenue = false;
	/// <summary>
	/// Only read once makeTheSubstrateMenue is true; set by the discard button and cleared by
	/// either confirmation button.
	/// </summary>
	private bool additionalQuestion = false;

	/// <summary>
	/// Index into inventory.substrates of the clicked row; the overlay and the discard confirmation
	/// both use it.
	/// </summary>
	private int theChoice = 0;

	/// <summary>
	/// Prefab matched to the row being drawn; after a click the loop breaks, so it keeps the chosen
	/// row's prefab while the overlay uses it for German names.
	/// </summary>
	private GameObject go;

	/// <summary>
	/// Returns to the list screen whenever the component is disabled, so the next enable starts on
	/// the list; additionalQuestion is cleared by the confirmation buttons instead.
	/// </summary>
	void OnDisable ()
	{
		makeTheSubstrateMenue = false;
	}

	void Update ()
	{
		// Only the first touch counts, and only while moving; e.g. a 10 px drag with scroll speed
		// 2 moves the list 20 px.
		if (Input.touchCount > 0) {
			if (Input.touches [0].phase == TouchPhase.Moved) {
				scrollPositionSubstrateChoice.y += Input.touches [0].deltaPosition.y * GameData.current.scrollSpeedSrollviews;
			}
		}
	}

	void OnGUI ()
	{
		GUI.skin = mySkin;

		// List screen.
		if (!makeTheSubstrateMenue) {
			// SubstrateChoice
			float width = Screen.width * 0.75f;
			float height = Screen.height * 0.6f;

			// Box is 75% of screen width and 60% of height, vertically centred; e.g. 1000x800 with
			// padding 10 gives a box at (10,160) sized 750x480.
			GUI.Box (new Rect (
				GameData.paddingSettingsWindow,
				(Screen.height / 2) - (height / 2),
				width,
				height), string.Empty);

			// Inner area is inset by padding on every side; with the numbers above it sits at
			// (20,170) sized 730x460.
			GUILayout.BeginArea (new Rect (
				2 * GameData.paddingSettingsWindow,
				(Screen.height / 2) - (height / 2) + GameData.paddingSettingsWindow,
				width - 2 * GameData.paddingSettingsWindow,
				height - 2 * GameData.paddingSettingsWindow));

			scrollPositionSubstrateChoice = GUILayout.BeginScrollView (scrollPositionSubstrateChoice, GUILayout.Width (width - (2 * GameData.paddingSettingsWindow)), GUILayout.Height (height - (2 * GameData.paddingSettingsWindow)));

			for (int i = 0; i < GameData.current.activePlayerData.inventory.substrates.Count; i++) {
				go = null;
				// Linear search by name; the first matching prefab wins.
				foreach (GameObject substrateObject in GetComponent<GUI_SubstrateChoice_Shop>().substrateList) {
					if (GameData.current.activePlayerData.inventory.substrates [i].substrateName == substrateObject.GetComponent<Script_Substrate>().substrate.substrateName) {
						go = substrateObject;
						break;
					}
				}

				GUILayout.BeginHorizontal ();
				// zum platzieren warten
				if (!makeTheSubstrateMenue && !additionalQuestion) {
					// A click stores the index and switches to the overlay, which is drawn from
					// the next OnGUI pass.
					if (GUILayout.Button (go.GetComponent<Script_Substrate> ().substrateImage, GUILayout.Width (width / 3), GUILayout.Height (width / 3))) {
						GetComponent<Script_AudioEffectManager> ().PlayAnAudioEffect (0);
						theChoice = i;
						makeTheSubstrateMenue = true;
						// The break skips the EndHorizontal at the end of the loop body, so the
						// group is closed here to keep layout calls balanced.
						GUILayout.EndHorizontal ();
						break;
					}
				} else {
					GUILayout.Label (go.GetComponent<Script_Substrate> ().substrateImage, GUILayout.Width (width / 3), GUILayout.Height (width / 3));
				}

				// vertical layout
				GUILayout.BeginVertical (GUILayout.Width (width - (width / 2)));

				// English text uses the inventory name, German uses the prefab's nameDE; any other
				// language draws no name label.
				switch (GameData.language) {
				case Language.EN:
					GUILayout.Label (GameData.current.activePlayerData.inventory.substrates [i].substrateName + " " + GameData.current.activePlayerData.inventory.substrates [i].amountInGramm.ToString ("0") + " g", GameData.current.style);
					GUILayout.Label ("-MP/WP", GameData.current.style);
					break;
				case Language.DE:
					GUILayout.Label (go.GetComponent<Script_Substrate> ().nameDE + " " + GameData.current.activePlayerData.inventory.substrates [i].amountInGramm.ToString ("0") + " g", GameData.current.style);
					GUILayout.Label ("-MP/WP", GameData.current.style);
					break;
				}

				// Manufacturer block appears only for prefabs with a manufacturer, framed by two
				// divider rows two-thirds of the width minus buttonSmall wide.
				if (go.GetComponent<Script_Substrate> ().deviceManufacturer != DeviceManufacturer.none) {
					GUILayout.Space ((float)GameData.buttonSmall / 4);
					GUILayout.BeginHorizontal ();
					GUILayout.Label (GetComponent<GUI_ApartmentScreen> ().dividerTexture, GameData.current.style, GUILayout.Height (GameData.paddingSettingsWindow), GUILayout.Width (width / 3 * 2 - GameData.buttonSmall));
					GUILayout.EndHorizontal ();

					GUILayout.BeginHorizontal ();

					GUILayout.BeginVertical ();
					GUILayout.Label (go.GetComponent<Script_Substrate> ().deviceManufacturerName, GameData.current.styleWhiteLeftSmall);
					GUILayout.EndVertical ();

					GUILayout.BeginVertical ();
					GUILayout.Label (go.GetComponent<Script_Substrate> ().typeDesignation, GameData.current.styleWhiteLeftSmall);
					GUILayout.EndVertical ();

					GUILayout.BeginVertical ();
					GUILayout.Label (go.GetComponent<Script_Substrate> ().typeAdditive, GameData.current.styleWhiteLeftSmall);
					GUILayout.EndVertical ();
					GUILayout.EndHorizontal ();

					GUILayout.Space (GameData.paddingSettingsWindow);

					GUILayout.BeginHorizontal ();
					if (go.GetComponent<Script_Substrate> ().Logo != null) {
						GUILayout.BeginVertical ();
						// The logo becomes a link button only when a URL is set and linkLogo is
						// on; otherwise it is a plain label.
						if (go.GetComponent<Script_Substrate> ().URL != string.Empty && go.GetComponent<Script_Substrate> ().linkLogo) {
							if (GUILayout.Button (go.GetComponent<Script_Substrate> ().Logo, GameData.current.style, GUILayout.Height ((float)GameData.buttonSmall / 2))) {
								Application.OpenURL (go.GetComponent<Script_Substrate> ().URL);
							}
						} else {
							GUILayout.Label (go.GetComponent<Script_Substrate> ().Logo, GameData.current.style, GUILayout.Height ((float)GameData.buttonSmall / 2));
						}
						GUILayout.EndVertical ();
					}

					if (go.GetComponent<Script_Substrate> ().showToProductButton) {
						GUILayout.BeginVertical ();
						// Product information button
						if (go.GetComponent<Script_Substrate> ().productURL != string.Empty && go.GetComponent<Script_Substrate> ().showToProductButton) {
							if (GUILayout.Button (GetComponent<GUI_RoomScreen> ().informationButtonOff, GameData.current.style, GUILayout.Height ((float)GameData.buttonSmall / 2))) {
								Application.OpenURL (go.GetComponent<Script_Substrate> ().productURL);
							}
						}
						GUILayout.EndVertical ();
					}

					GUILayout.EndHorizontal ();
					GUILayout.Space (GameData.paddingSettingsWindow);

					GUILayout.BeginHorizontal ();
					GUILayout.Label (GetComponent<GUI_ApartmentScreen> ().dividerTexture, GameData.current.style, GUILayout.Height (GameData.paddingSettingsWindow), GUILayout.Width (width / 3 * 2 - GameData.buttonSmall));
					GUILayout.EndHorizontal ();
				}

				GUILayout.Space (GameData.paddingSettingsWindow);

				switch (GameData.language) {
				case Language.EN:
					GUILayout.BeginHorizontal ();
					GUILayout.Label (go.GetComponent<Script_Substrate> ().description);
					GUILayout.EndHorizontal ();
					break;
				case Language.DE:
					GUILayout.BeginHorizontal ();
					GUILayout.Label (go.GetComponent<Script_Substrate> ().descriptionDE);
					GUILayout.EndHorizontal ();
					break;
				}

				GUILayout.EndVertical ();
				GUILayout.EndHorizontal ();

				// Vertical gap between entries, left out after the last; Screen.height / 8 is
				// integer division.
				if (i < GameData.current.activePlayerData.inventory.substrates.Count - 1) {
					GUILayout.Space (Screen.height / 8);
				}
			}

			GUILayout.EndScrollView ();
			GUILayout.EndArea ();
		}// makeTheSubstrateMenue

		else if (!additionalQuestion) {
			// subsatratChoiceOverlay

			GUI.skin = mySkin;

			// Screen sizes are ints here, so both halves are truncated before conversion to float.
			float width = Screen.width / 2;
			float height = Screen.height / 3;

			float x = (Screen.width / 2) - (width / 2);
			float y = (Screen.height / 2) - (height / 2);

			// Box is shifted up-left by the padding and grown only in height, framing the button
			// area.
			GUI.Box (new Rect (
				(x - GameData.paddingSettingsWindow),
				(y - GameData.paddingSettingsWindow),
				width,
				height + 2 * GameData.paddingSettingsWindow), string.Empty);


			Rect area = new Rect (x, y, width, height);

			GUILayout.BeginArea (area);
				
			// Label for the put button; the German version takes its name from go, the prefab
			// chosen in the list.
			string name = string.Empty;
			switch (GameData.language) {
			case Language.EN:
				name = "Put " + GameData.current.activePlayerData.inventory.substrates [theChoice].substrateName + " in the Pot";
				break;
			case Language.DE:
				name = "Mache " + go.GetComponent<Script_Substrate> ().nameDE + " in den Topf";
				break;
			}

			// The pot of the current room space must exist and need this substrate's type before
			// anything is placed.
			if (GUI.Button (new Rect (0, 0, (width / 2) - (2 * GameData.paddingSettingsWindow), (height / 2)), name)) {
				if (GameData.current.activePlayerData.apartment [GameData.current.actualApartmentNumber].room [GameData.current.actualRoomNumber].roomspace [GameData.current.actualRoomSpaceNumber].pot != null) {
					if (GameData.current.activePlayerData.inventory.substrates [theChoice].substrateType == GameData.current.activePlayerData.apartment [GameData.current.actualApartmentNumber].room [GameData.current.actualRoomNumber].roomspace [GameData.current.actualRoomSpaceNumber].pot.neededSubstrateType) {

						// Strictly greater keeps the package: 500 g against a capacity of 300
						// leaves 200 g; exactly 300 g takes the else path and removes the package.
						if (GameData.current.activePlayerData.inventory.substrates [theChoice].amountInGramm > GameData.current.activePlayerData.apartment [GameData.current.actualApartmentNumber].room [GameData.current.actualRoomNumber].roomspace [GameData.current.actualRoomSpaceNumber].pot.SoilCapacity) {
							GetComponent<Script_AudioEffectManager> ().PlayAnAudioEffect (2);
							// Called before the amount is reduced, so the pot receives the entry
							// as it was before the deduction.
							makeANewSubstrate (GameData.current.activePlayerData.inventory.substrates [theChoice]);
							GameData.current.activePlayerData.inventory.substrates [theChoice].amountInGramm -= GameData.current.activePlayerData.apartment [GameData.current.actualApartmentNumber].room [GameData.current.actualRoomNumber].roomspace [GameData.current.actualRoomSpaceNumber].pot.SoilCapacity;
							switch (GameData.language) {
							case Language.EN:
								GameData.messageText = "The substrate is in the Pot.";
								break;
							case Language.DE:
								GameData.messageText = "Die Erde ist im Topf.";
								break;
							}
							GameData.current.isMessage = true;

						} else {
							GetComponent<Script_AudioEffectManager> ().PlayAnAudioEffect (2);
							makeANewSubstrate (GameData.current.activePlayerData.inventory.substrates [theChoice]);
							// Removed only after makeANewSubstrate has read the entry.
							GameData.current.activePlayerData.inventory.substrates.RemoveAt (theChoice);
							switch (GameData.language) {
							case Language.EN:
								GameData.messageText = "The substrate is in the Pot. The Package was removed.";
								break;
							case Language.DE:
								GameData.messageText = "Die Erde ist im Topf. Das Paket wurde entfernt";
								break;
							}
							GameData.current.isMessage = true;
						}

						GetComponent<GUI_PotScreen> ().windowIsOpen = false;
						GetComponent<GUI_SubstrateChoice_Inventory> ().enabled = false;
						makeTheSubstrateMenue = false;
					} else {
						GetComponent<Script_AudioEffectManager> ().PlayAnAudioEffect (3);
						switch (GameData.language) {
						case Language.EN:
							GameData.messageText = "This is the wrong substrate for the Pot.";
							break;
						case Language.DE:
							GameData.messageText = "Das ist die falsche Erde für den Topf.";
							break;
						}
						GameData.current.isMessage = true;
						makeTheSubstrateMenue = false;
					}
				} else {
					GetComponent<Script_AudioEffectManager> ().PlayAnAudioEffect (3);
					switch (GameData.language) {
					case Language.EN:
						GameData.messageText = "You need a Pot to do this!";
						break;
					case Language.DE:
						GameData.messageText = "Ohne Topf geht das nicht!";
						break;
					}
					GameData.current.isMessage = true;
				}

				// Runs for every outcome of the put button, so the no-pot and wrong-type cases
				// also close the pot window and disable this overlay.
				GetComponent<GUI_PotScreen> ().windowIsOpen = false;
				GetComponent<GUI_SubstrateChoice_Inventory> ().enabled = false;
				makeTheSubstrateMenue = false;
			}

			string name1 = string.Empty;
			switch (GameData.language) {
			case Language.EN:
				name1 = "Discard " + go.GetComponent<Script_Substrate> ().substrate.substrateName;
				break;
			case Language.DE:
				name1 = go.GetComponent<Script_Substrate> ().nameDE + " wegwerfen";
				break;
			}
				
			// Only sets the flag; the confirmation replaces this overlay on the next OnGUI pass.
			if (GUI.Button (new Rect ((width / 2), 0, (width / 2) - (2 * GameData.paddingSettingsWindow), (height / 2)), name1)) {
				additionalQuestion = true;
			}

			string name2 = string.Empty;
			switch (GameData.language) {
			case Language.EN:
				name2 = "Break";
				break;
			case Language.DE:
				name2 = "Abbruch";
				break;
			}

			// Cancel goes back to the list and leaves the component enabled.
			if (GUI.Button (new Rect (0, (height / 2) + GameData.paddingSettingsWindow, width - (2 * GameData.paddingSettingsWindow), (height / 2) - GameData.paddingSettingsWindow), name2)) {
				GetComponent<Script_AudioEffectManager> ().PlayAnAudioEffect (3);
				makeTheSubstrateMenue = false;
			}

			GUILayout.EndArea ();
		}

		else {
			// additionalQuestion
			GUI.skin = myInfoSkin;

			// Float division here, unlike the overlay above.
			float width = Screen.width / 2f;
			float height = Screen.height / 3f;

			float x = (Screen.width / 2) - (width / 2);
			float y = (Screen.height / 2) - (height / 2);

			Rect area = new Rect (x, y, width, height);
			GUILayout.BeginArea (area);

			GUILayout.BeginHorizontal ();

			switch (GameData.language) {
			case Language.EN:
				GUILayout.Label ("Are you sure for discarding it?", GameData.current.stylePurchase);
				break;
			case Language.DE:
				GUILayout.Label ("Willst du das wirklich weg werfen?", GameData.current.stylePurchase);
				break;
			}

			GUILayout.BeginVertical ();
			// GUI.Button uses an absolute rectangle inside the area, so its position ignores the
			// surrounding layout groups; it fills the left part of the lower half.
			if (GUI.Button (new Rect (
				    (GameData.paddingSettingsWindow),
				    (height / 2),
				    ((width / 2) - 2 * GameData.paddingSettingsWindow),
				    ((height / 2))), (Texture)GetComponent<GameGUI>().buttonDaumenHoch)) {

				GetComponent<Script_AudioEffectManager> ().PlayAnAudioEffect (2);
				// Deletes the whole entry at theChoice; makeTheSubstrateMenue is reset by
				// OnDisable once the component is disabled below.
				GameData.current.activePlayerData.inventory.substrates.RemoveAt (theChoice);
				switch (GameData.language) {
				case Language.EN:
					GameData.messageText = "You discard the soil.";
					break;
				case Language.DE:
					GameData.messageText = "Du hast die Erde weg geworfen.";
					break;
				}
				GameData.current.isMessage = true;
				GetComponent<GUI_PotScreen> ().windowIsOpen = false;
				GetComponent<GUI_SubstrateChoice_Inventory> ().enabled = false;
				additionalQuestion = false;
			}
			GUILayout.EndVertical ();

			GUILayout.BeginVertical ();
			if (GUI.Button (new Rect (
				    GameData.paddingSettingsWindow + ((width / 2)),
				    (height / 2),
				    ((width / 2) - 2 * GameData.paddingSettingsWindow),
				    ((height / 2))), (Texture)GetComponent<GameGUI>().buttonDaumenRunter)) {

				// Declining leaves makeTheSubstrateMenue set, so the action overlay comes back.
				GetComponent<Script_AudioEffectManager> ().PlayAnAudioEffect (3);
				additionalQuestion = false;
			}

			GUILayout.EndVertical ();

			GUILayout.EndHorizontal ();

			GUILayout.EndArea ();
		}
	}

	/// <summary>
	/// Looks for a shop prefab whose name and roomSpaceNumberPlacing both match the given
	/// substrate; if none matches, nothing changes. On a match it shows the substrate in the 3D pot
	/// and writes a copy into the current room space's pot data.
	/// </summary>
	public void makeANewSubstrate (Substrate substrate)
	{
		foreach (GameObject go in GetComponent<GUI_SubstrateChoice_Shop>().substrateList) {
			if (substrate.substrateName == go.GetComponent<Script_Substrate> ().substrate.substrateName && substrate.roomSpaceNumberPlacing == go.GetComponent<Script_Substrate> ().substrate.roomSpaceNumberPlacing) {
				// Searches the children of the active player's "Pot" object for the one whose pot
				// name and placement match the current room space's pot.
				foreach (Transform child in GameData.activePlayer.transform.Find ("Pot")) {
					if (child.GetComponent<Script_Pot>().pot.potName == GameData.current.activePlayerData.apartment [GameData.current.actualApartmentNumber].room [GameData.current.actualRoomNumber].roomspace [GameData.current.actualRoomSpaceNumber].pot.potName) {
						if (child.GetComponent<Script_Pot> ().pot.roomSpaceNumberPlacing == GameData.current.activePlayerData.apartment [GameData.current.actualApartmentNumber].room [GameData.current.actualRoomNumber].roomspace [GameData.current.actualRoomSpaceNumber].pot.roomSpaceNumberPlacing) {
							foreach (Transform tr in child) {
								// Only grandchildren that have children of their own are searched
								// for a "Substrate" object, which is turned on and given the
								// prefab's material.
								if (tr.childCount > 0) {
									tr.Find ("Substrate").gameObject.SetActive (true);
									tr.Find ("Substrate").GetComponent<MeshRenderer> ().sharedMaterial = go.GetComponent<Script_Substrate> ().substrateMaterial;
								}
							}
						}
					}
				}
					
				// plant data
				GameData.current.activePlayerData.apartment [GameData.current.actualApartmentNumber].room [GameData.current.actualRoomNumber].roomspace [GameData.current.actualRoomSpaceNumber].pot.substrate = PlantManager.DeepCopySubstrate(substrate);

				// roomspaceObject
				GameData.current.activePlayerData.apartment [GameData.current.actualApartmentNumber].room [GameData.current.actualRoomNumber].roomspace [GameData.current.actualRoomSpaceNumber].roomSpaceObject = RoomSpaceObject.pot;
				// Stores the current room-space number on the pot, tying the pot data to where it
				// stands.
				GameData.current.activePlayerData.apartment [GameData.current.actualApartmentNumber].room [GameData.current.actualRoomNumber].roomspace [GameData.current.actualRoomSpaceNumber].pot.roomSpaceNumberPlacing = GameData.current.actualRoomSpaceNumber;
				// Stops after the first matching prefab, so a substrate is applied only once.
				break;
			}
		}
	}

}
