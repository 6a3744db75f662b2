/*
 * Lets the player pick a fertilizer from the inventory and apply it to the plant in the currently
 * selected room space, using Unity's immediate-mode GUI. OnGUI runs in two states, switched by
 * makeTheFertilizerMenue: a scrollable list with sort and shuffle buttons, and a confirm dialog
 * for the entry whose index is kept in theChoice. Update feeds touch drags into the same scroll
 * position the list uses. Confirming checks the plant stage, calls makeANewFertilizer to change
 * the substrate and replace the inventory entry, removes the entry once less than one dose is
 * left, and then disables this component, whose OnDisable resets the dialog state.
 */
using UnityEngine;

public class GUI_Fertilizer_Use : MonoBehaviour {
    [Header ("Required - GFX")]
    public GUISkin mySkin;
    /// <summary>
    /// Skin set at the start of every OnGUI pass, so it styles the three sort and shuffle buttons
    /// above the list.
    /// </summary>
    public GUISkin myInfoSkin;

    [Header ("Required - Game Data")]
	private Vector2 scrollPositionFertilizerChoice;
	/// <summary>
	/// False shows the list and true shows the confirm dialog for theChoice. An image click sets
	/// it, and Break, a successful use and OnDisable clear it.
	/// </summary>
	private bool makeTheFertilizerMenue = false;
	/// <summary>
	/// Index into the inventory's fertilizers list of the entry being confirmed. makeANewFertilizer
	/// also writes its result back at this index, so it must be set before that call.
	/// </summary>
	private int theChoice;
	/// <summary>
	/// Shop prefab matched to an inventory entry during the list loop. The loop breaks right after
	/// a click, so this still holds the chosen entry's prefab when the dialog later reads nameDE
	/// from it.
	/// </summary>
	private GameObject go;


    //--------------------------------------------------------------------------------------------------------------
    //wenn dieses script disabled wird, dann setze das Bool zurück
    private void OnDisable() {
        // Clearing this here makes the screen reopen on the list, not on an old confirm dialog.
        // Unity calls OnDisable when the confirm code sets enabled to false.
        makeTheFertilizerMenue = false;
    }


	// Update is called once per frame
	void Update () {
		// Deteckt eine Berührung (Touch).
		if (Input.touchCount > 0) {
			// Wenn Berührung (Finger auf dem Schirm), dann weiter
			Touch touch = Input.touches [0];
			
			// Prüfungen, ob welche Berührung gemacht wird.
			if (touch.phase == TouchPhase.Moved) {
				// Only the first touch counts, and only while it moves. Its vertical delta times
				// the shared scroll speed is added to the offset, e.g. a 20 px drag with speed 2
				// moves it by 40. The next OnGUI passes the new offset to BeginScrollView.
				scrollPositionFertilizerChoice.y += touch.deltaPosition.y * GameData.current.scrollSpeedSrollviews;
			}
		}
	}
	
	
	//--------------------------------------------------------------------------------------------------------------
	//die Dünger Auswahl
	void OnGUI () {
        // Nothing is drawn while the global information mode is on. The dialog state is kept, so
        // drawing resumes where it left off.
        if (GameData.informationOn == false) {
            GUI.skin = myInfoSkin;
            if (!makeTheFertilizerMenue) {
                // Screen.width / 3 and Screen.width / 5 are integer divisions done before the
                // float assignment. For example, width 1000 gives w 333 and x 200, and y = x / 3
                // is about 66.67. h is 55% of the screen height.
                float w = (Screen.width / 3);
                float h = Screen.height * 0.55f;
                float x = Screen.width / 5;
                float y = x / 3;

                //sort ascending
                if (GUI.Button(new Rect(GameData.paddingSettingsWindow + w - (3f * (GameData.buttonSmall / 1.5f + GameData.paddingSettingsWindow)), Screen.height / 2 - h / 2f - Screen.height * 0.05f - GameData.paddingSettingsWindow, GameData.buttonSmall / 1.5f, GameData.buttonSmall / 1.5f), GetComponent<GUI_ShopScreen>().imageSortAscending)) {
                    GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(0);

                    // Passes true for the ascending order. The list sorted here is the one the
                    // loop further down reads in this same pass.
                    ListSpecialFunctions.SortFertilizerProtectionUseScreenListInDirection(GameData.current.activePlayerData.inventory.fertilizers, true);
                }
                //sort descending
                if (GUI.Button(new Rect(GameData.paddingSettingsWindow + w - (2f * (GameData.buttonSmall / 1.5f + GameData.paddingSettingsWindow)), Screen.height / 2 - h / 2f - Screen.height * 0.05f - GameData.paddingSettingsWindow, GameData.buttonSmall / 1.5f, GameData.buttonSmall / 1.5f), GetComponent<GUI_ShopScreen>().imageSortDescending)) {
                    GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(0);

                    // Same call with false for the descending order.
                    ListSpecialFunctions.SortFertilizerProtectionUseScreenListInDirection(GameData.current.activePlayerData.inventory.fertilizers, false);
                }
                //shuffle
                if (GUI.Button(new Rect(GameData.paddingSettingsWindow + w - (1f * (GameData.buttonSmall / 1.5f + GameData.paddingSettingsWindow)), Screen.height / 2 - h / 2f - Screen.height * 0.05f - GameData.paddingSettingsWindow, GameData.buttonSmall / 1.5f, GameData.buttonSmall / 1.5f), GetComponent<GUI_ShopScreen>().imageSortShuffle)) {
                    GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(0);

                    //Mix the fertilizers in the inventory:
                    (GameData.current.activePlayerData.inventory.fertilizers).Shuffle();
                }


                //-----------------------
                GUI.skin = mySkin;
                // Background box of the list panel. The layout area below is inset by one padding
                // on each side, and its top edge sits one padding lower than the box.
                GUI.Box(new Rect(2f * GameData.paddingSettingsWindow + x, 2f * (y + GameData.paddingSettingsWindow), w, h), string.Empty);

                GUILayout.BeginArea(new Rect(3f * GameData.paddingSettingsWindow + x, 2f * (y + GameData.paddingSettingsWindow) + GameData.paddingSettingsWindow, w - 2f * GameData.paddingSettingsWindow, h - 2f * GameData.paddingSettingsWindow));
                //-----------------------
                //Scrollingbereich
                scrollPositionFertilizerChoice = GUILayout.BeginScrollView(scrollPositionFertilizerChoice, GUILayout.Width(w - 2f * GameData.paddingSettingsWindow), GUILayout.Height(h - 2f * GameData.paddingSettingsWindow));

                //passenden Dünger per Name suchen und anzeigen
                for (int i = 0; i < GameData.current.activePlayerData.inventory.fertilizers.Count; i++) {
                    // Reset for each entry, then set by a linear search through the shop prefabs,
                    // matched by fertilizerName only. Each pass therefore costs entries times
                    // prefabs comparisons.
                    go = null;

                    foreach (GameObject prefabData in GetComponent<GUI_Fertilizers_Shop>().fertilizersList) {
                        if (GameData.current.activePlayerData.inventory.fertilizers[i].fertilizerName == prefabData.GetComponent<Script_Fertilizer>().fertilizer.fertilizerName) {
                            go = prefabData;
                            break;
                        }
                    }
                    //-----------------
                    switch (GameData.language) {
                        case Language.EN:
                            GUILayout.BeginHorizontal();
                            GUILayout.Label(GameData.current.activePlayerData.inventory.fertilizers[i].fertilizerName + " " + GameData.current.activePlayerData.inventory.fertilizers[i].amountInGramm.ToString("0") + "ml", GameData.current.style);
                            GUILayout.EndHorizontal();

                            GUILayout.BeginHorizontal();
                            GUILayout.Label((go.GetComponent<Script_Fertilizer>().fertilizer.dosage).ToString() + "ml Per use");
                            GUILayout.EndHorizontal();
                            break;
                        case Language.DE:
                            GUILayout.BeginHorizontal();
                            GUILayout.Label(go.GetComponent<Script_Fertilizer>().nameDE + " " + GameData.current.activePlayerData.inventory.fertilizers[i].amountInGramm.ToString("0") + "ml", GameData.current.style);
                            GUILayout.EndHorizontal();

                            GUILayout.BeginHorizontal();
                            GUILayout.Label((go.GetComponent<Script_Fertilizer>().fertilizer.dosage).ToString() + "ml je Benutzung");
                            GUILayout.EndHorizontal();
                            break;
                    }
                    //-----------------
                    GUILayout.BeginHorizontal();
                    switch (GameData.language) {
                        case Language.EN:
                            GUILayout.Label("Type: " + (GameData.current.activePlayerData.inventory.fertilizers[i]).fertilizerType.ToString());
                            break;
                        case Language.DE:
                            // The cast to FertilizerTypeDE goes by the underlying integer value.
                            // FertilizerTypeDE's members must keep the same order as
                            // FertilizerType for the German label to match.
                            GUILayout.Label("Typ: " + ((FertilizerTypeDE)(GameData.current.activePlayerData.inventory.fertilizers[i]).fertilizerType).ToString());
                            break;
                    }

                    GUILayout.EndHorizontal();
                    //-----------------
                    GUILayout.BeginHorizontal();
                    if (!makeTheFertilizerMenue) {
                        // Image button sized to 80% of the panel width in both directions, so it
                        // stays square.
                        if (GUILayout.Button((go.GetComponent<Script_Fertilizer>().fertilizerImage), GUILayout.Width(w * 0.8f), GUILayout.Height(w * 0.8f))) {
                            GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(0);

                            // Switches to the confirm dialog from the next GUI pass on. The break
                            // below leaves the loop with go still pointing at this entry's prefab.
                            theChoice = i;
                            makeTheFertilizerMenue = true;
                            // Closes the row opened above, because the break skips the
                            // EndHorizontal further down. Without it the layout groups would be
                            // unbalanced when EndScrollView and EndArea run.
                            GUILayout.EndHorizontal();
                            break;
                        }
                    }
                    else {
                        GUILayout.Button((go.GetComponent<Script_Fertilizer>().fertilizerImage), GUILayout.Width(w * 0.8f), GUILayout.Height(w * 0.8f));
                    }
                    GUILayout.EndHorizontal();
                    //-----------------
                    if (i < GameData.current.activePlayerData.inventory.fertilizers.Count - 1) {
                        GUILayout.Space(Screen.height / 15);
                    }
                }
                //-----------------------
                GUILayout.EndScrollView();

                // Every layout group begun above is closed in the same pass; the click path keeps
                // this true by closing its row before breaking.
                GUILayout.EndArea();
                //-----------------------
            }
            else {
                GUI.skin = mySkin;
                //Window Layout einbinden
                float w = Screen.width / 2;
                float h = GameData.buttonSmall * 4;
                float x = Screen.width / 2 - w / 2f;
                float y = Screen.height / 2 - h / 2f;

                Rect position = new Rect(x, y, w, h);

                GUI.Box(new Rect(x - GameData.paddingSettingsWindow, y - GameData.paddingSettingsWindow, w + 2 * GameData.paddingSettingsWindow, h + 2 * GameData.paddingSettingsWindow), string.Empty);
                GUILayout.BeginArea(position);

                //-----------------------
                GUILayout.BeginHorizontal();
                //-----------------
                string nameTXT = string.Empty;
                // English reads the name from the inventory entry at theChoice, German from the
                // prefab left in go by the list loop.
                switch (GameData.language) {
                    case Language.EN:
                        nameTXT = ("Use " + GameData.current.activePlayerData.inventory.fertilizers[theChoice].fertilizerName).ToString();
                        break;
                    case Language.DE:
                        nameTXT = ("Benutze " + go.GetComponent<Script_Fertilizer>().nameDE).ToString();
                        break;
                }

                //ja, mit dieser Wahl
                if (GUILayout.Button(nameTXT, GUILayout.Height(GameData.buttonSmall * 2))) {
                    GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(2);

                    // The target is the plant in the room space picked by the apartment, room and
                    // room space indices in GameData.current. makeANewFertilizer follows the same
                    // path to find its room space.
                    Plant plant = GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].plant;
                    // This reference is kept after makeANewFertilizer swaps the inventory entry
                    // for a copy. Both lose the same dosage, so the amount checks below see the
                    // new value.
                    Fertilizer fertilizer = GameData.current.activePlayerData.inventory.fertilizers[theChoice];
                    //erst checken, ob die Pflanze im richtigen Stadium ist für den Dünger
                    if ((int)plant.plantStage >= (int)fertilizer.usableFromPlantstage && (int)plant.plantStage <= (int)fertilizer.usableToPlantstage) {
                        //check if an amout of the fertilizer exists to use & dose is less or eqaul the useble value
                        if (fertilizer.amountInGramm >= fertilizer.dosage) {
                            makeANewFertilizer(fertilizer);

                            switch (GameData.language) {
                                case Language.EN:
                                    GameData.messageText = "You used it and hope it help's.";
                                    break;
                                case Language.DE:
                                    GameData.messageText = "Du hoffst, dass es hilft.";
                                    break;
                            }
                            GameData.current.isMessage = true;
                        }
                        //if there is no amout for a use left, remove the item
                        if (fertilizer.amountInGramm < fertilizer.dosage) {
                            // Removes the copy that makeANewFertilizer stored at theChoice; later
                            // entries shift down by one index.
                            GameData.current.activePlayerData.inventory.fertilizers.RemoveAt(theChoice);
                            switch (GameData.language) {
                                case Language.EN:
                                    GameData.messageText = "The package is emty and was removed.";
                                    break;
                                case Language.DE:
                                    GameData.messageText = "Der Dünger ist alle, die Verpackung hast du weg geschmissen.";
                                    break;
                            }
                            GameData.current.isMessage = true;
                        }

                        // Clears the plant screen's window flag and disables this component. That
                        // stops its Update and OnGUI calls and runs OnDisable, which clears the
                        // same dialog flag as the line below.
                        GetComponent<GUI_PlantScreen>().windowIsOpen = false;
                        enabled = false;
                        //close the fecision menue
                        makeTheFertilizerMenue = false;
                    }
                    else {
                        // A wrong stage only sets a message naming the plant's current stage. No
                        // fertilizer is used and the dialog stays open.
                        switch (GameData.language) {
                            case Language.EN:
                                GameData.messageText = "Sorry, wrong fertilizer for a " + (plant.plantStage.ToString()) + "!";
                                break;
                            case Language.DE:
                                GameData.messageText = "Falscher Dünger für das Pflanzenstadium " + (plant.plantStage.ToString()) + "!";
                                break;
                        }
                        GameData.current.isMessage = true;
                    }
                }
                //-----------------
                GUILayout.EndHorizontal();
                //-----------------
                GUILayout.BeginHorizontal();
                //-----------------
                switch (GameData.language) {
                    case Language.EN:
                        nameTXT = "Break";
                        break;
                    case Language.DE:
                        nameTXT = "Abbruch";
                        break;
                }
                //nein, changing decision
                if (GUILayout.Button(nameTXT, GUILayout.Height(GameData.buttonSmall * 2))) {
                    GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(3);
                    //close the fecision menue
                    makeTheFertilizerMenue = false;
                }
                
                //-----------------
                GUILayout.EndHorizontal();
                //-----------------------
                GUILayout.EndArea();
            }
        }
	}
	
	
	//--------------------------------------------------------------------------------------------------------------
	//the fertilizer will be added to the substrate, so all changes to substrate happen here
	public void makeANewFertilizer (Fertilizer fertilizer) {
		// Applies one dose to the pot and plant of the selected room space. It works on a copy
		// from PlantManager.DeepCopyFertilizer, lowers the amount on both the copy and the passed
		// fertilizer, and stores the copy at inventory index theChoice, so theChoice must point at
		// the passed entry. A null fertilizer, or a name with no shop prefab, changes nothing.
		if(fertilizer != null) {
			// The shop list is searched only for a prefab with the same fertilizerName. The first
			// match does all the work, and the break at the end stops the loop.
			foreach (GameObject prefabData in GetComponent<GUI_Fertilizers_Shop>().fertilizersList) {
				if (fertilizer.fertilizerName == prefabData.GetComponent<Script_Fertilizer>().fertilizer.fertilizerName) {
					RoomSpace roomSpace = GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room [GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber];
					Fertilizer fertilizer_2 = PlantManager.DeepCopyFertilizer(fertilizer);

					// Type none skips every change, but the copy still replaces the inventory
					// entry below with its amount unchanged.
					if (fertilizer_2.fertilizerType != FertilizerType.none) {
						switch(fertilizer_2.fertilizerType) {
						// The grass, hemp and mushroom cases act only when the plant type matches.
						// For any other plant type the substrate is untouched and no amount is
						// used.
						case FertilizerType.grass:
							if( roomSpace.plant.plantType == PlantType.grass ) {
								// Quality rises by the dosage value but is capped at 100, e.g. 80
								// with dosage 10 gives 90, and 95 gives 100.
								if ((roomSpace.pot.substrate.quality + fertilizer_2.dosage) <= 100f) {
									roomSpace.pot.substrate.quality += fertilizer_2.dosage;
								}
								else {
									roomSpace.pot.substrate.quality = 100f;
								}
	
								// The dose comes off the copy that goes into the inventory and off
								// the caller's reference, which OnGUI checks afterwards for an
								// empty package.
								fertilizer_2.amountInGramm -= fertilizer_2.dosage;
								fertilizer.amountInGramm -= fertilizer_2.dosage;

                                // modType picks which water values change: ph, ec or both. With
                                // changeToPerfectValue false, changeValuePhEc is added, e.g. pH
                                // 6.0 with -0.5 becomes 5.5. With true, the value is set to the
                                // plant's Growth target below plantGrowth 50 and to its Butt
                                // target from 50 on.
                                switch (fertilizer_2.modType) {
                                    case ModifierType.ph:
                                        if (fertilizer_2.changeToPerfectValue == false) {
                                            roomSpace.pot.substrate.waterSupply.actualPhValue += fertilizer_2.changeValuePhEc;
                                        }
                                        else {
                                            if (roomSpace.plant.plantGrowth < 50) {
                                                roomSpace.pot.substrate.waterSupply.actualPhValue = roomSpace.plant.requiredPhValueGrowth;
                                            }
                                            else {
                                                roomSpace.pot.substrate.waterSupply.actualPhValue = roomSpace.plant.requiredPhValueButt;
                                            }
                                        }
                                        break;
                                    case ModifierType.ec:
                                        if (fertilizer_2.changeToPerfectValue == false) {
                                            roomSpace.pot.substrate.waterSupply.actualEcValue += fertilizer_2.changeValuePhEc;
                                        }
                                        else {
                                            if (roomSpace.plant.plantGrowth < 50) {
                                                roomSpace.pot.substrate.waterSupply.actualEcValue = roomSpace.plant.requiredEcValueGrowth;
                                            }
                                            else {
                                                roomSpace.pot.substrate.waterSupply.actualEcValue = roomSpace.plant.requiredEcValueButt;
                                            }
                                        }
                                        break;
                                    case ModifierType.phEc:
                                        // phEc adds the same changeValuePhEc to both pH and EC, so
                                        // both move by one shared amount.
                                        if (fertilizer_2.changeToPerfectValue == false) {
                                            roomSpace.pot.substrate.waterSupply.actualPhValue += fertilizer_2.changeValuePhEc;
                                            roomSpace.pot.substrate.waterSupply.actualEcValue += fertilizer_2.changeValuePhEc;
                                        }
                                        else {
                                            if (roomSpace.plant.plantGrowth < 50) {
                                                roomSpace.pot.substrate.waterSupply.actualPhValue = roomSpace.plant.requiredPhValueGrowth;
                                                roomSpace.pot.substrate.waterSupply.actualEcValue = roomSpace.plant.requiredEcValueGrowth;
                                            }
                                            else {
                                                roomSpace.pot.substrate.waterSupply.actualPhValue = roomSpace.plant.requiredPhValueButt;
                                                roomSpace.pot.substrate.waterSupply.actualEcValue = roomSpace.plant.requiredEcValueButt;
                                            }
                                        }
                                        break;
                                }
							}
							break;
						// Same steps as the grass case, applied only to a hemp plant.
						case FertilizerType.hemp:
							if( roomSpace.plant.plantType == PlantType.hemp ) {
								if ((roomSpace.pot.substrate.quality + fertilizer_2.dosage) <= 100f) {
									roomSpace.pot.substrate.quality += fertilizer_2.dosage;
								}
								else {
									roomSpace.pot.substrate.quality = 100f;
								}
	
								fertilizer_2.amountInGramm -= fertilizer_2.dosage;
								fertilizer.amountInGramm -= fertilizer_2.dosage;

                                switch (fertilizer_2.modType) {
                                    case ModifierType.ph:
                                        if (fertilizer_2.changeToPerfectValue == false) {
                                            roomSpace.pot.substrate.waterSupply.actualPhValue += fertilizer_2.changeValuePhEc;
                                        }
                                        else {
                                            if (roomSpace.plant.plantGrowth < 50) {
                                                roomSpace.pot.substrate.waterSupply.actualPhValue = roomSpace.plant.requiredPhValueGrowth;
                                            }
                                            else {
                                                roomSpace.pot.substrate.waterSupply.actualPhValue = roomSpace.plant.requiredPhValueButt;
                                            }
                                        }
                                        break;
                                    case ModifierType.ec:
                                        if (fertilizer_2.changeToPerfectValue == false) {
                                            roomSpace.pot.substrate.waterSupply.actualEcValue += fertilizer_2.changeValuePhEc;
                                        }
                                        else {
                                            if (roomSpace.plant.plantGrowth < 50) {
                                                roomSpace.pot.substrate.waterSupply.actualEcValue = roomSpace.plant.requiredEcValueGrowth;
                                            }
                                            else {
                                                roomSpace.pot.substrate.waterSupply.actualEcValue = roomSpace.plant.requiredEcValueButt;
                                            }
                                        }
                                        break;
                                    case ModifierType.phEc:
                                        if (fertilizer_2.changeToPerfectValue == false) {
                                            roomSpace.pot.substrate.waterSupply.actualPhValue += fertilizer_2.changeValuePhEc;
                                            roomSpace.pot.substrate.waterSupply.actualEcValue += fertilizer_2.changeValuePhEc;
                                        }
                                        else {
                                            if (roomSpace.plant.plantGrowth < 50) {
                                                roomSpace.pot.substrate.waterSupply.actualPhValue = roomSpace.plant.requiredPhValueGrowth;
                                                roomSpace.pot.substrate.waterSupply.actualEcValue = roomSpace.plant.requiredEcValueGrowth;
                                            }
                                            else {
                                                roomSpace.pot.substrate.waterSupply.actualPhValue = roomSpace.plant.requiredPhValueButt;
                                                roomSpace.pot.substrate.waterSupply.actualEcValue = roomSpace.plant.requiredEcValueButt;
                                            }
                                        }
                                        break;
                                }
							}
							break;
						// Same steps again, applied only to a mushroom plant.
						case FertilizerType.mushroom:
							if( roomSpace.plant.plantType == PlantType.mushroom ) {
								if ((roomSpace.pot.substrate.quality + fertilizer_2.dosage) <= 100f) {
									roomSpace.pot.substrate.quality += fertilizer_2.dosage;
								}
								else {
									roomSpace.pot.substrate.quality = 100f;
								}
	
								fertilizer_2.amountInGramm -= fertilizer_2.dosage;
								fertilizer.amountInGramm -= fertilizer_2.dosage;
                                switch (fertilizer_2.modType) {
                                    case ModifierType.ph:
                                        if (fertilizer_2.changeToPerfectValue == false) {
                                            roomSpace.pot.substrate.waterSupply.actualPhValue += fertilizer_2.changeValuePhEc;
                                        }
                                        else {
                                            if(roomSpace.plant.plantGrowth < 50) {
                                                roomSpace.pot.substrate.waterSupply.actualPhValue = roomSpace.plant.requiredPhValueGrowth;
                                            }
                                            else {
                                                roomSpace.pot.substrate.waterSupply.actualPhValue = roomSpace.plant.requiredPhValueButt;
                                            }
                                        }
                                        break;
                                    case ModifierType.ec:
                                        if (fertilizer_2.changeToPerfectValue == false) {
                                            roomSpace.pot.substrate.waterSupply.actualEcValue += fertilizer_2.changeValuePhEc;
                                        }
                                        else {
                                            if (roomSpace.plant.plantGrowth < 50) {
                                                roomSpace.pot.substrate.waterSupply.actualEcValue = roomSpace.plant.requiredEcValueGrowth;
                                            }
                                            else {
                                                roomSpace.pot.substrate.waterSupply.actualEcValue = roomSpace.plant.requiredEcValueButt;
                                            }
                                        }
                                        break;
                                    case ModifierType.phEc:
                                        if (fertilizer_2.changeToPerfectValue == false) {
                                            roomSpace.pot.substrate.waterSupply.actualPhValue += fertilizer_2.changeValuePhEc;
                                            roomSpace.pot.substrate.waterSupply.actualEcValue += fertilizer_2.changeValuePhEc;
                                        }
                                        else {
                                            if (roomSpace.plant.plantGrowth < 50) {
                                                roomSpace.pot.substrate.waterSupply.actualPhValue = roomSpace.plant.requiredPhValueGrowth;
                                                roomSpace.pot.substrate.waterSupply.actualEcValue = roomSpace.plant.requiredEcValueGrowth;
                                            }
                                            else {
                                                roomSpace.pot.substrate.waterSupply.actualPhValue = roomSpace.plant.requiredPhValueButt;
                                                roomSpace.pot.substrate.waterSupply.actualEcValue = roomSpace.plant.requiredEcValueButt;
                                            }
                                        }
                                        break;
                                }
							}
							break;
						// all has no plant type check, so it applies to any plant, with the same
						// quality cap, dose deduction and pH/EC rules as the other cases.
						case FertilizerType.all:
							if ((roomSpace.pot.substrate.quality + fertilizer_2.dosage) <= 100f) {
								roomSpace.pot.substrate.quality += fertilizer_2.dosage;
							}
							else {
								roomSpace.pot.substrate.quality = 100f;
							}

							fertilizer_2.amountInGramm -= fertilizer_2.dosage;
							fertilizer.amountInGramm -= fertilizer_2.dosage;
                            switch (fertilizer_2.modType) {
                                case ModifierType.ph:
                                    if (fertilizer_2.changeToPerfectValue == false) {
                                        roomSpace.pot.substrate.waterSupply.actualPhValue += fertilizer_2.changeValuePhEc;
                                    }
                                    else {
                                        if (roomSpace.plant.plantGrowth < 50) {
                                            roomSpace.pot.substrate.waterSupply.actualPhValue = roomSpace.plant.requiredPhValueGrowth;
                                        }
                                        else {
                                            roomSpace.pot.substrate.waterSupply.actualPhValue = roomSpace.plant.requiredPhValueButt;
                                        }
                                    }
                                    break;
                                case ModifierType.ec:
                                    if (fertilizer_2.changeToPerfectValue == false) {
                                        roomSpace.pot.substrate.waterSupply.actualEcValue += fertilizer_2.changeValuePhEc;
                                    }
                                    else {
                                        if (roomSpace.plant.plantGrowth < 50) {
                                            roomSpace.pot.substrate.waterSupply.actualEcValue = roomSpace.plant.requiredEcValueGrowth;
                                        }
                                        else {
                                            roomSpace.pot.substrate.waterSupply.actualEcValue = roomSpace.plant.requiredEcValueButt;
                                        }
                                    }
                                    break;
                                case ModifierType.phEc:
                                    if (fertilizer_2.changeToPerfectValue == false) {
                                        roomSpace.pot.substrate.waterSupply.actualPhValue += fertilizer_2.changeValuePhEc;
                                        roomSpace.pot.substrate.waterSupply.actualEcValue += fertilizer_2.changeValuePhEc;
                                    }
                                    else {
                                        if (roomSpace.plant.plantGrowth < 50) {
                                            roomSpace.pot.substrate.waterSupply.actualPhValue = roomSpace.plant.requiredPhValueGrowth;
                                            roomSpace.pot.substrate.waterSupply.actualEcValue = roomSpace.plant.requiredEcValueGrowth;
                                        }
                                        else {
                                            roomSpace.pot.substrate.waterSupply.actualPhValue = roomSpace.plant.requiredPhValueButt;
                                            roomSpace.pot.substrate.waterSupply.actualEcValue = roomSpace.plant.requiredEcValueButt;
                                        }
                                    }
                                    break;
                            }
                            break;
						}
					}
					// Replaces the inventory entry at theChoice with the copy, whether or not a
					// dose was applied.
					GameData.current.activePlayerData.inventory.fertilizers[theChoice] = fertilizer_2;
					break;
				}
			}
		}
	}
}
