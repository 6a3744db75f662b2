/*
 * Shows the player's room boosters as a scrollable list and, after one is picked, a
 * confirm-or-cancel dialog that applies it to the current room or apartment. OnGUI switches
 * between the two views with makeTheBoosterMenue, theChoice and the go field, which all carry over
 * from one GUI pass to the next. Confirming first checks the limit for the booster's site of
 * action. It then calls makeANewBooster, removes the booster from the inventory and posts a result
 * text through GameData.messageText and isMessage. OnDisable hands control back to whichever
 * screen opened this one, the inventory or the apartment screen.
 */
using UnityEngine;

public class GUI_RoomBooster_Use : MonoBehaviour
{

    [Header("Required - GFX")]
		public GUISkin mySkin;
		
    [Header("Required - Game Data")]
		private Vector2 scrollPositionBoosterChoice;
		/// <summary>
		/// False draws the booster list; true draws the confirmation dialog for the booster at
		/// index theChoice.
		/// </summary>
		private bool makeTheBoosterMenue = false;
		/// <summary>
		/// Index into the inventory's roomBoosters list of the picked booster; it stays valid until
		/// the RemoveAt that consumes that booster.
		/// </summary>
		private int theChoice;
		private Component actualMessageComponent;
		/// <summary>
		/// Reset to false on every enable.
		/// </summary>
		[HideInInspector]public bool isUpdate;
		/// <summary>
		/// Shop template object matched to the last listed booster; after a click the loop stops on
		/// the chosen booster, so the confirmation view can read its German name from here.
		/// </summary>
		private GameObject go;
	
		
		void OnEnable ()
		{
			isUpdate = false;
		}
		
		/// <summary>
		/// Also runs when this component disables itself after a booster is used up or refused, so
		/// the opening screen is always told the booster view has closed.
		/// </summary>
		void OnDisable ()
		{
			// If the inventory screen is active, its window is closed; otherwise the apartment
			// screen is told the booster use has ended.
			if(this.GetComponent<GUI_InventoryScreen>().enabled)
			{
				this.GetComponent<GUI_InventoryScreen>().windowIsOpen = false;
			} else {
				this.GetComponent<GUI_ApartmentScreen>().isRoomboosterUse = false;
			}
		
			// Resets to the list view so the next enable does not reopen a stale confirmation.
			makeTheBoosterMenue = false;
		}
	
		void Update()
		{
			//slides the inventory list
	    	if(Input.touchCount > 0)
	    	{
	    		Touch actualTouch;
	    		actualTouch = Input.touches[0];
	    		
	    		if(actualTouch.phase == TouchPhase.Moved)
	    		{
	    			// Drags the list with the first touch: the finger's vertical movement since
	    			// the last frame, scaled by the shared scroll speed, is added to the scroll
	    			// offset.
	    			scrollPositionBoosterChoice.y += actualTouch.deltaPosition.y * GameData.current.scrollSpeedSrollviews;
	    		}
	    	}
		}
	
		
	void OnGUI()
    {
		GUI.skin = mySkin;
		
    	if(!makeTheBoosterMenue)
    	{
    		// Screen.width is an int, so this is integer division; at 1920x1080 this gives width
    		// 640, height 594, menueWidth 384 and menueHeight 128.
    		float width = Screen.width/3;
		float height = Screen.height * 0.55f;
		float menueWidth = Screen.width / 5;
		float menueHeight = menueWidth / 3f;
		
		// Places the box to the right of a menueWidth column and below two menu rows, each edge
		// offset by padding.
		GUI.Box(new Rect(GameData.paddingSettingsWindow * 2 + menueWidth, 2*(menueHeight + GameData.paddingSettingsWindow), width, height),string.Empty); 
		// The layout area sits one padding inside the box on every side, so its size is the box
		// size minus two paddings.
		GUILayout.BeginArea(new Rect(GameData.paddingSettingsWindow*3 + menueWidth, 2*(menueHeight + GameData.paddingSettingsWindow) + GameData.paddingSettingsWindow, width - 2*GameData.paddingSettingsWindow, height - 2*GameData.paddingSettingsWindow));
		
		scrollPositionBoosterChoice = GUILayout.BeginScrollView(scrollPositionBoosterChoice, GUILayout.Width(width - 2*GameData.paddingSettingsWindow), GUILayout.Height(height - 2*GameData.paddingSettingsWindow));
		
		
		//shows all recieved room booster
		for (int i = 0; i < GameData.current.activePlayerData.inventory.roomBoosters.Count; i++)
		{	
			//searches the corrospondenting gameobject to the room booster
			go = null;
			
			// Matches inventory entries to shop templates by name alone; with no match go stays
			// null.
			foreach (GameObject tempGo in this.GetComponent<GUI_RoomBooster_Shop>().roomBoosterList)
			{
				if(GameData.current.activePlayerData.inventory.roomBoosters[i].name == tempGo.GetComponent<Script_RoomBooster>().roomBooster.name)
				{
					go = tempGo;
					break;
				}
			}
			
			
			//gui content to the corrospondenting room booster
			GUILayout.BeginHorizontal();
				// The English label uses the inventory entry's name; the German label comes from
				// the matched template's nameDE.
				switch(GameData.language)
				{
					
				case Language.EN:
					GUILayout.Label(GameData.current.activePlayerData.inventory.roomBoosters[i].name,GameData.current.style);
					break;
				case Language.DE:
					GUILayout.Label(go.GetComponent<Script_RoomBooster>().nameDE, GameData.current.style);
					break;
				}
			GUILayout.EndHorizontal();
			GUILayout.Space(GameData.buttonSmall/4);
			
			//shows a text or a button to use the booster
			GUILayout.BeginHorizontal();
				if(!makeTheBoosterMenue)
				{
					// The button shows the template's image as a square 80% of the panel width; a
					// click plays sound 0, stores the index and switches to the confirmation view.
					if(GUILayout.Button(go.GetComponent<Script_RoomBooster>().roomBoosterImage, GUILayout.Width(width*0.8f), GUILayout.Height(width*0.8f)))
					{
						this.GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(0);
						theChoice = i;
						makeTheBoosterMenue = true;
						// Closes the open horizontal group before leaving the loop, because the
						// break skips the EndHorizontal below and the layout groups must stay
						// balanced.
						GUILayout.EndHorizontal();
						break;
					}
				}
				else
				{
					GUILayout.Label(go.GetComponent<Script_RoomBooster>().roomBoosterImage, GUILayout.Width(width*0.8f), GUILayout.Height(width*0.8f));
				}
			GUILayout.EndHorizontal();
			
			// Adds spacing only between entries, not after the last one.
			if(i < GameData.current.activePlayerData.inventory.roomBoosters.Count - 1)
			{
				GUILayout.Space(GameData.buttonSmall/2);
			}
		}
		
		GUILayout.EndScrollView();
		GUILayout.EndArea();
    	}
		
		// use the booster
		else
		{
		GUI.skin = mySkin;
		
		//makes the Components for announcing the room size changing		
		float width = Screen.width/2;
		float height = Screen.height/2.5f;
		float x = ((Screen.width/2) - (width/2));
		float y = ((Screen.height/2) - (height/2));
		
		Rect messageWindowRect = new Rect(x,y, width, height);
		GUI.Box(new Rect(x, y, width, height),string.Empty);
		
		GUILayout.BeginArea(messageWindowRect);
		GUILayout.BeginHorizontal();
		
		string message = string.Empty;
		// The German text reads nameDE through go, which still holds the chosen booster's template
		// from the list pass.
		switch(GameData.language)
		{
		case Language.EN:
			message = "Boost room with " + GameData.current.activePlayerData.inventory.roomBoosters[theChoice].name;
			break;
		case Language.DE:
			message = "Verbessere Raum mit " + go.GetComponent<Script_RoomBooster>().nameDE;
			break;
		}
		
		// The confirm button fills the upper half of the dialog, inset by padding.
		if(GUI.Button(new Rect(GameData.paddingSettingsWindow, GameData.paddingSettingsWindow, width - 2*GameData.paddingSettingsWindow, height/2 - GameData.paddingSettingsWindow), message))
		{
			switch(GameData.current.activePlayerData.inventory.roomBoosters[theChoice].siteOfAction)
			{
				case SiteOfAction.space:
					// A space booster is allowed only while the room holds fewer spaces than
					// maxRoomSizeX * maxRoomSizeZ; for a 4 by 3 room, 11 spaces passes and 12
					// shows the maximum-size message.
					if(GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace.Count < (GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].maxRoomSizeX * GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].maxRoomSizeZ))
					{
						this.GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(2);	
						// Applies the booster before removing it, since makeANewBooster reads the
						// entry that RemoveAt discards.
						makeANewBooster(GameData.current.activePlayerData.inventory.roomBoosters[theChoice]);
						GameData.current.activePlayerData.inventory.roomBoosters.RemoveAt(theChoice);
						makeTheBoosterMenue = false;
						// When no boosters remain, the component disables itself, which runs
						// OnDisable and returns to the opening screen.
						if(GameData.current.activePlayerData.inventory.roomBoosters.Count <= 0)
						{
							this.GetComponent<GUI_RoomBooster_Use>().enabled = false;
						}
					}else{
						if(this.GetComponent<GUI_InventoryScreen>().enabled)
						{
							switch(GameData.language)
							{
							case Language.EN:
								GameData.messageText = "Sorry, you reached the maximum size!";
								break;
							case Language.DE:
								GameData.messageText = "Maximale Größe erreicht, vergrößere einen anderen Raum!";
								break;
							}	
							GameData.current.isMessage = true;
							// Coming from the inventory screen, its window is also closed so the
							// message is visible.
							this.GetComponent<GUI_InventoryScreen>().windowIsOpen = false;
						}else{
							switch(GameData.language)
							{
							case Language.EN:
								GameData.messageText = "Sorry, you reached the maximum size!";
								break;
							case Language.DE:
								GameData.messageText = "Maximale Größe erreicht, vergrößere einen anderen Raum!";
								break;
							}
							
							GameData.current.isMessage = true;
						}
						// On refusal the booster stays in the inventory, because RemoveAt is never
						// reached, and the view closes.
						this.GetComponent<GUI_RoomBooster_Use>().enabled = false;
						makeTheBoosterMenue = false;
					}
					break;
				case SiteOfAction.room:
					// A room booster is allowed while the apartment's room count is at most the
					// value Extensions.Max returns for the current room's roomType.
					if(GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room.Length <= Extensions.Max(GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomType))
					{
						this.GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(2);	
						makeANewBooster(GameData.current.activePlayerData.inventory.roomBoosters[theChoice]);
						GameData.current.activePlayerData.inventory.roomBoosters.RemoveAt(theChoice);
						makeTheBoosterMenue = false;
						if(GameData.current.activePlayerData.inventory.roomBoosters.Count <= 0)
						{
							this.GetComponent<GUI_RoomBooster_Use>().enabled = false;
						}
					}else{
						if(this.GetComponent<GUI_InventoryScreen>().enabled)
						{
							switch(GameData.language)
							{
							case Language.EN:
								GameData.messageText = "Sorry, you reached the maximum size!";
								break;
							case Language.DE:
								// The English text here matches the space case, while the German
								// text names the apartment's room limit.
								GameData.messageText = "Maximale Raumanzahl für dieses Apartment erreicht!";
								break;
							}
							GameData.current.isMessage = true;
							this.GetComponent<GUI_InventoryScreen>().windowIsOpen = false;
						}else{
							switch(GameData.language)
							{
							case Language.EN:
								GameData.messageText = "Sorry, you reached the maximum size!";
								break;
							case Language.DE:
								GameData.messageText = "Maximale Raumanzahl für dieses Apartment erreicht!";
								break;
							}
							GameData.current.isMessage = true;
						}
						this.GetComponent<GUI_RoomBooster_Use>().enabled = false;
						makeTheBoosterMenue = false;
					}
					break;
				// Apartment boosters have no check here; the booster is consumed whatever
				// makeANewBooster then reports.
				case SiteOfAction.apartment:
					this.GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(2);	
					makeANewBooster(GameData.current.activePlayerData.inventory.roomBoosters[theChoice]);
					GameData.current.activePlayerData.inventory.roomBoosters.RemoveAt(theChoice);
					makeTheBoosterMenue = false;
					if(GameData.current.activePlayerData.inventory.roomBoosters.Count <= 0)
					{
						this.GetComponent<GUI_RoomBooster_Use>().enabled = false;
					}
					break;
			}
		}
		GUILayout.EndHorizontal();
		
		GUILayout.BeginHorizontal();
		switch(GameData.language)
		{
		case Language.EN:
			message = "Break";
			break;
		case Language.DE:
			message = "Abbruch";
			break;
		}
		// The cancel button fills the lower half: its top is padding + height/2 - padding, so with
		// height 432 it starts at 216.
		if(GUI.Button(new Rect(GameData.paddingSettingsWindow, GameData.paddingSettingsWindow + height/2 - GameData.paddingSettingsWindow, width - 2*GameData.paddingSettingsWindow, height/2 - GameData.paddingSettingsWindow), message))
		{
			this.GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(3);	
			// Cancel plays sound 3 and returns to the list without using the booster.
			makeTheBoosterMenue = false;	
		}
		GUILayout.EndHorizontal();
		GUILayout.EndArea();
		}
    }


	/// <summary>
	/// Finds each shop template whose booster has the same name, siteOfAction and numberOfTheAction
	/// as the given one, then applies the effect to the current apartment and posts a message
	/// describing the result.
	/// </summary>
	public void makeANewBooster(RoomBooster booster)
	{
		foreach (GameObject go in this.GetComponent<GUI_RoomBooster_Shop>().roomBoosterList)
		{
			if(booster.name == go.GetComponent<Script_RoomBooster>().roomBooster.name && booster.siteOfAction == go.GetComponent<Script_RoomBooster>().roomBooster.siteOfAction && booster.numberOfTheAction == go.GetComponent<Script_RoomBooster>().roomBooster.numberOfTheAction)
			{
				ApartmentMap actualAP = GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber];
				// Works on a deep copy, so reading siteOfAction and apartmentTypeChange does not
				// touch the inventory entry.
				RoomBooster neuBooster = DeviceManager.DeepCopyRoomBooster(booster);
				switch(neuBooster.siteOfAction)
				{
					case SiteOfAction.space:
						// Starts the apartment screen's LoadNewRoom coroutine for the current room
						// before the space is added.
						this.StartCoroutine(this.GetComponent<GUI_ApartmentScreen>().LoadNewRoom(GameData.current.actualRoomNumber, actualAP));
						// PlayerManager reports success with its bool return, which picks the
						// success or failure text.
						if(PlayerManager.AddOneRoomSpaceToRoom(actualAP.room[GameData.current.actualRoomNumber]))
						{
							// Both branches post the same text; only the language changes the
							// message.
							if(this.GetComponent<GUI_InventoryScreen>().enabled)
							{
								switch(GameData.language)
								{
								case Language.EN:
									GameData.messageText = "You add one to the room spaces.";
									break;
								case Language.DE:
									GameData.messageText = "Ein Platz mehr im Raum.";
									break;
								}	
								GameData.current.isMessage = true;
							}else{
								switch(GameData.language)
								{
								case Language.EN:
									GameData.messageText = "You add one to the room spaces.";
									break;
								case Language.DE:
									GameData.messageText = "Ein Platz mehr im Raum.";
									break;
								}
								GameData.current.isMessage = true;
							}
						}else{
							switch(GameData.language)
							{
							case Language.EN:
								if(this.GetComponent<GUI_InventoryScreen>().enabled)
								{
									GameData.messageText = "Sorry, can't adding the room space.";
									GameData.current.isMessage = true;
								}else{
									GameData.messageText = "Sorry, can't adding the room space.";
									GameData.current.isMessage = true;
								}
								break;
							case Language.DE:
								if(this.GetComponent<GUI_InventoryScreen>().enabled)
								{
									GameData.messageText = "Du kannst keinen Raumplatz hinzufügen.";
									GameData.current.isMessage = true;
								}else{
									GameData.messageText = "Du kannst keinen Raumplatz hinzufügen.";
									GameData.current.isMessage = true;
								}
								break;
							}
						}
						break;

					case SiteOfAction.room:

						// Success is found by comparing the room array length before and after, so
						// the new array returned by AddOneToRoomArray must be stored back first; 3
						// rooms becoming 4 counts as added.
						int temp = actualAP.room.Length;
						actualAP.room = PlayerManager.AddOneToRoomArray(actualAP.room);
						if(temp != actualAP.room.Length)
						{
							// The current room is reloaded only when a room was actually added.
							this.StartCoroutine(this.GetComponent<GUI_ApartmentScreen>().LoadNewRoom(GameData.current.actualRoomNumber, actualAP));
							switch(GameData.language)
							{
							case Language.EN:
								if(this.GetComponent<GUI_InventoryScreen>().enabled)
								{
									GameData.messageText = "You added a new room.";
									GameData.current.isMessage = true;
								}else{
									GameData.messageText = "You added a new room.";
									GameData.current.isMessage = true;
								}
								break;
							case Language.DE:
								if(this.GetComponent<GUI_InventoryScreen>().enabled)
								{
									GameData.messageText = "Neuer Raum hinzugefügt.";
									GameData.current.isMessage = true;
								}else{
									GameData.messageText = "Neuer Raum hinzugefügt.";
									GameData.current.isMessage = true;
								}
								break;
							}
						}else{
							switch(GameData.language)
							{
							case Language.EN:
								if(this.GetComponent<GUI_InventoryScreen>().enabled)
								{
									GameData.messageText = "Sorry, can't adding the room.";
									GameData.current.isMessage = true;
								}else{
									GameData.messageText = "Sorry, can't adding the room.";
									GameData.current.isMessage = true;
								}
								break;
							case Language.DE:
								if(this.GetComponent<GUI_InventoryScreen>().enabled)
	  						  	{
							 		GameData.messageText = "Du kannst keinen Raum hinzufügen.";
									GameData.current.isMessage = true;
								}else{
									GameData.messageText = "Du kannst keinen Raum hinzufügen.";
									GameData.current.isMessage = true;
								}
								break;
							}
						}
						break;

					case SiteOfAction.apartment:
						// The booster's apartmentTypeChange flag decides between upgrading the
						// current apartment's type and adding a whole new apartment.
						if(neuBooster.apartmentTypeChange)
						{
							// The bool result picks between the upgrade text and the
							// maximum-upgrade text.
							if(PlayerManager.AddOneToApartmentType(actualAP))
							{
								switch(GameData.language)
								{
								case Language.EN:
									if(this.GetComponent<GUI_InventoryScreen>().enabled)
									{
										GameData.messageText = "You upgraded your apartments.";
										GameData.current.isMessage = true;
									}else{
										GameData.messageText = "You upgraded your apartments.";
										GameData.current.isMessage = true;
									}
									break;
								case Language.DE:
									if(this.GetComponent<GUI_InventoryScreen>().enabled)
									{
										GameData.messageText = "Deine Apartments wurden erweitert.";
										GameData.current.isMessage = true;
									}else{
										GameData.messageText = "Deine Apartments wurden erweitert.";
										GameData.current.isMessage = true;
									}
									break;
								}
							}else{
								switch(GameData.language)
								{
								case Language.EN:
									if(this.GetComponent<GUI_InventoryScreen>().enabled)
									{
										GameData.messageText = "Sorry the apartment have the maximum upgrade.";
										GameData.current.isMessage = true;
									}else{
										GameData.messageText = "Sorry the apartment have the maximum upgrade.";
										GameData.current.isMessage = true;
									}
									break;
								case Language.DE:
									if(this.GetComponent<GUI_InventoryScreen>().enabled)
									{
										GameData.messageText = "Du hast das maximum an Apartmentupgrades erreicht.";
										GameData.current.isMessage = true;
									}else{
										GameData.messageText = "Du hast das maximum an Apartmentupgrades erreicht.";
										GameData.current.isMessage = true;
									}
									break;
								}
							}
								
						}else{
							// Reuses temp to hold the apartment count; AddOneToApartmentArray's
							// return value is ignored, so success shows only if the list passed in
							// grows, for example from 2 to 3.
							temp = GameData.current.activePlayerData.apartment.Count;
							PlayerManager.AddOneToApartmentArray(GameData.current.activePlayerData.apartment);
							if(temp != GameData.current.activePlayerData.apartment.Count)
							{
								switch(GameData.language)
								{
								case Language.EN:
									if(this.GetComponent<GUI_InventoryScreen>().enabled)
									{
										GameData.messageText = "You added a new apartment.";
										GameData.current.isMessage = true;
									}else{
										GameData.messageText = "You added a new apartment.";
										GameData.current.isMessage = true;
									}
									break;
								case Language.DE:
									if(this.GetComponent<GUI_InventoryScreen>().enabled)
									{
										GameData.messageText = "Neues Apartment hinzugefügt.";
										GameData.current.isMessage = true;
									}else{
										GameData.messageText = "Neues Apartment hinzugefügt.";
										GameData.current.isMessage = true;
									}
									break;
								}
							}else{
								// An unchanged count posts the text saying no more apartments can
								// be managed.
								switch(GameData.language)
								{
								case Language.EN:
									if(this.GetComponent<GUI_InventoryScreen>().enabled)
									{
										GameData.messageText = "Sorry, you can't increase the number of apartments.";
										GameData.current.isMessage = true;
									}else{
										GameData.messageText = "Sorry, you can't increase the number of apartments.";
										GameData.current.isMessage = true;
									}
									break;
								case Language.DE:
									if(this.GetComponent<GUI_InventoryScreen>().enabled)
									{
										GameData.messageText = "Du kannst momentan nicht mehr Apartments verwalten.";
										GameData.current.isMessage = true;
									}else{
										GameData.messageText = "Du kannst momentan nicht mehr Apartments verwalten.";
										GameData.current.isMessage = true;
									}
									break;
								}
							}
						}
						break;
				}
			}
		}	
	}
}
