/*
 * Runs the dealer screen where the player sells harvested plants. OnGUI draws a scrollable list of
 * the inventory's harvested plants with each one's mass, substance and price, then a sell/cancel
 * dialog, then a price confirmation. Confirming credits money, harvest points and experience,
 * removes the entry, and starts the generateGiveAway coroutine. That coroutine cycles random item
 * images, then adds one give-away item to the inventory and returns to the city screen once no
 * harvested plants remain. The flags makeThePlantMenue, additionalQuestion and isDicing pick which
 * layer OnGUI draws, and Update and the back button unwind them in a fixed order.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class GUI_PlantChoice_Selling : MonoBehaviour
{
	/// <summary>
	/// mySkin styles the plant list and the sell/cancel dialog; myInfoSkin, set at the top of every
	/// OnGUI pass, styles the header, info panel and price confirmation.
	/// </summary>
	[Header("Required - GFX")]
	public GUISkin mySkin;
	/// <summary>
	/// Switched in whenever the confirmation layer is drawn, so controls after it in the same pass
	/// use this skin.
	/// </summary>
	public GUISkin myInfoSkin;
	public Texture2D dividerTexture;

	[Header("Standard Icons Room")]
	public Texture2D moneyIconTexture;
	public Texture2D harvestPointsIconTexture;
	[Header("Buttons")]
	public Texture2D backButtonIconTextureOff;
	public Texture2D informationButtonOff;
	/// <summary>
	/// Scroll offset of the info panel; Update adds vertical touch drag to it while
	/// GameData.informationOn is set.
	/// </summary>
	private Vector2 scrollPositionInformations = Vector2.zero;
	public Texture2D harvestSellingButtonTextureOff;
	private Vector2 scrollPositionDealersDisplay = Vector2.zero;
	
	[Header("Required - Game Data")]
	private Vector2 scrollPositionPlantChoice = Vector2.zero;
	/// <summary>
	/// Player child named "Plant", found or created in Start.
	/// </summary>
	private GameObject goPath;
	/// <summary>
	/// True while the sell/cancel dialog for harvestedPlants[theChoice] is open; while set the
	/// plant list is not drawn.
	/// </summary>
	private bool makeThePlantMenue = false;
	/// <summary>
	/// Index into the inventory's harvestedPlants of the row the player tapped; the dialog and the
	/// sale read that entry.
	/// </summary>
	private int theChoice = 0;


	[Header("Images Infoscreen-Plant")]
	public Texture2D moneyPointsImage;
	public Texture2D weedPointsImage;
	public Texture2D harvestmassImage;
	public Texture2D substanceShareImage;

	/// <summary>
	/// Fallback display prefabs, searched by plant name when a harvested plant has no match in the
	/// shop's plantList.
	/// </summary>
	[Header("CollectableObjects")]
	public List<GameObject>  collectableWeedObjects;

	/// <summary>
	/// Effect object switched on for the three-second pause after the give-away roll.
	/// </summary>
	[Header("Selling Present's")]
	public GameObject sellingParticle;
	/// <summary>
	/// Give-away pools by tier 0 to 3 (Low, Mid, Hi, Spz); the chosen tier picks the list, and a
	/// chosen list must not be empty or indexing it throws.
	/// </summary>
	public List<GameObject> GiveAwaysQuality_Low;
	public List<GameObject> GiveAwaysQuality_Mid;
	public List<GameObject> GiveAwaysQuality_Hi;
	public List<GameObject> GiveAwaysQuality_Spz;
	/// <summary>
	/// Second step of a sale: true while the price confirmation with thumbs up and down is shown in
	/// place of the sell/cancel dialog.
	/// </summary>
	private bool additionalQuestion = false;
	/// <summary>
	/// Last price computed in OnGUI, once per list row and again for the chosen entry, in money
	/// points before the player bonus.
	/// </summary>
	private float thePrice;
	/// <summary>
	/// Index of the last drawn give-away inside the current tier list.
	/// </summary>
	int randomElement;
	/// <summary>
	/// Item drawn on the latest roll step; the value left after the last of the twenty steps is
	/// what goes into the inventory.
	/// </summary>
	public GameObject randomGameObject;
	public Texture2D randomGameObjectImage;
	/// <summary>
	/// True from the first roll step until the item is added; it hides the plant list and shows
	/// randomGameObjectImage in the middle of the screen.
	/// </summary>
	public bool isDicing = false;
	/// <summary>
	/// Has to be assigned before the component is enabled, because OnGUI reads its name, factor and
	/// plantTypes every pass.
	/// </summary>
	public Dealer currentDealer;

	/// <summary>
	/// On entry: records the dealer conversation step, moves the camera to the first-person city
	/// view, sets the NPC-hit flag and plays sound 0.
	/// </summary>
	void OnEnable()
	{
		ArchivementManager.SetToInvOrSetStep("SpeakDealer");
		gameObject.GetComponent<AdvancedCameraMovings>().CamToCityFirstPersonPosition();
		GameData.isHitCityNPC = true;
		GameData.activeCamera.GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(0);
	}
	
	/// <summary>
	/// On exit: closes the sell dialog, returns the camera to the follower view, turns the player's
	/// first child half a turn about the vertical axis, clears the NPC-hit flag and plays sound 1.
	/// </summary>
	void OnDisable()
	{
		makeThePlantMenue = false;
		gameObject.GetComponent<AdvancedCameraMovings>().CamToCityFollowerPosition();
		// Multiplying by a 180° Euler rotation adds it to the current orientation instead of
		// replacing it.
		GameData.activePlayer.transform.GetChild(0).rotation *= Quaternion.Euler(0.0f, 180.0f, 0.0f);
		GameData.isHitCityNPC = false;
		GameData.activeCamera.GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(1);
	}

	/// <summary>
	/// Returns the preview texture of a prefab by reading it from the component that its tag
	/// implies; a tag not listed below returns null.
	/// </summary>
	public Texture2D GetElementImage(GameObject go)
	{
		Texture2D img = null;
		// The tag decides which component is read, so a prefab whose tag and script do not agree
		// throws on the null GetComponent result.
		switch(go.tag)
		{
		case("Plant"): 			img = go.GetComponent<Script_Plant>().plantImage;
			break;
		case("Booster"): 		img = go.GetComponent<Script_Booster>().boosterImage;
			break;
		case("DeviceBooster"): 	img = go.GetComponent<Script_DeviceBooster>().boosterImage;
			break;
		case("Pot"): 			img = go.GetComponent<Script_Pot>().potImage;
			break;
		case("Fertilizer"): 	img = go.GetComponent<Script_Fertilizer>().fertilizerImage;
			break;
		// These six tags fall through to one branch, since all of them read deviceImage from
		// Script_Device.
		case("Lamp"): 			
		case("Fan"): 			
		case("Irrigation"): 	
		case("Meter"): 			
		case("Supply"): 		
		case("Humidifier"): 	img = go.GetComponent<Script_Device>().deviceImage;
			break;
		case("Modifier"): 		img = go.GetComponent<Script_Modifier>().modifierImage;
			break;
		case("Timer"): 			img = go.GetComponent<Script_Timer>().deviceImage;
			break;
		case("Substrate"): 		img = go.GetComponent<Script_Substrate>().substrateImage;
			break;
		case("RoomBooster"): 	img = go.GetComponent<Script_RoomBooster>().roomBoosterImage;
			break;
		}
		return img;
	}
	
	/// <summary>
	/// Adds the data of a give-away prefab to the player's inventory list for its tag, passing the
	/// component data through the matching manager's copy call first; a tag not listed adds
	/// nothing.
	/// </summary>
	public void SetElementToInventory(GameObject go)
	{

			// Each of the six device tags has its own list here, unlike GetElementImage where they
			// share a branch.
			switch(go.tag)
			{
			case("Plant"): 			GameData.current.activePlayerData.inventory.plants.Add(PlantManager.DeepCopyPlant(go.GetComponent<Script_Plant>().plant));
				break;
			case("Booster"): 		GameData.current.activePlayerData.inventory.boosters.Add(PlantManager.DeepCopyBooster(go.GetComponent<Script_Booster>().booster));
				break;
			case("DeviceBooster"): 	GameData.current.activePlayerData.inventory.deviceBoosters.Add(DeviceManager.DeepCopyDeviceBooster(go.GetComponent<Script_DeviceBooster>().devicebooster));
				break;
			case("Pot"): 			GameData.current.activePlayerData.inventory.pots.Add(DeviceManager.DeepCopyPot(go.GetComponent<Script_Pot>().pot));
				break;
			case("Fertilizer"): 	GameData.current.activePlayerData.inventory.fertilizers.Add(PlantManager.DeepCopyFertilizer(go.GetComponent<Script_Fertilizer>().fertilizer));
				break;
			case("Lamp"): 			GameData.current.activePlayerData.inventory.lamp.Add(DeviceManager.DeepCopyDevice(go.GetComponent<Script_Device>().device));
				break;
			case("Fan"): 			GameData.current.activePlayerData.inventory.fan.Add(DeviceManager.DeepCopyDevice(go.GetComponent<Script_Device>().device));
				break;
			case("Irrigation"): 	GameData.current.activePlayerData.inventory.irrigation.Add(DeviceManager.DeepCopyDevice(go.GetComponent<Script_Device>().device));
				break;
			case("Meter"):			GameData.current.activePlayerData.inventory.meter.Add(DeviceManager.DeepCopyDevice(go.GetComponent<Script_Device>().device));
				break;
			case("Supply"): 		GameData.current.activePlayerData.inventory.watersupply.Add(DeviceManager.DeepCopyDevice(go.GetComponent<Script_Device>().device));
				break;
			case("Humidifier"): 	GameData.current.activePlayerData.inventory.humidifier.Add(DeviceManager.DeepCopyDevice(go.GetComponent<Script_Device>().device));
				break;
			case("Modifier"): 		GameData.current.activePlayerData.inventory.modifiers.Add(PlantManager.DeepCopyModifier(go.GetComponent<Script_Modifier>().modifier));
				break;
			case("Timer"): 			GameData.current.activePlayerData.inventory.timer.Add(DeviceManager.DeepCopyTimer(go.GetComponent<Script_Timer>().timer));
				break;
			case("Substrate"): 		GameData.current.activePlayerData.inventory.substrates.Add(PlantManager.DeepCopySubstrate(go.GetComponent<Script_Substrate>().substrate));
				break;
			case("RoomBooster"): 	GameData.current.activePlayerData.inventory.roomBoosters.Add(DeviceManager.DeepCopyRoomBooster(go.GetComponent<Script_RoomBooster>().roomBooster));
				break;
			}

	}


	/// <summary>
	/// The four makeRandom methods pick a random entry of one tier list into randomGameObject;
	/// Random.Range with ints excludes the upper bound, so the index runs from 0 to Count - 1.
	/// </summary>
	public void makeRandom_0(byte randomList)
	{
			randomElement = Random.Range(0, GiveAwaysQuality_Low.Count);
			randomGameObject = GiveAwaysQuality_Low[randomElement];
	}
	
	public void makeRandom_1(byte randomList)
	{
			randomElement = Random.Range(0, GiveAwaysQuality_Mid.Count);
			randomGameObject = GiveAwaysQuality_Mid[randomElement];
	}
	
	public void makeRandom_2(byte randomList)
	{
			randomElement = Random.Range(0, GiveAwaysQuality_Hi.Count);
			randomGameObject = GiveAwaysQuality_Hi[randomElement];
	}
	
	public void makeRandom_3(byte randomList)
	{
			randomElement = Random.Range(0, GiveAwaysQuality_Spz.Count);
			randomGameObject = GiveAwaysQuality_Spz[randomElement];
	}
	
	/// <summary>
	/// Coroutine started by the sale confirmation: twenty 0.1 s roll steps, a 3 s effect pause,
	/// then the item is added and the screen may close.
	/// </summary>
	IEnumerator generateGiveAway(byte randomList)
	{

		// Runs synchronously inside StartCoroutine before the first yield, so both dialog layers
		// are already closed in the same click that started the roll.
		additionalQuestion = false;
		makeThePlantMenue = false;
			// The incoming value is the highest tier allowed and a tier is drawn from 0 up to it;
			// for input 1, Random.Range(0, 2) gives 0 or 1. The tier stays the same for all twenty
			// steps, and a value above 3 matches no case, which leaves randomGameObject as it was.
			randomList = (byte)Random.Range(0, randomList + 1);
			// Twenty steps at 0.1 s give about two seconds of changing images before the result is
			// fixed.
			for(int i = 0; i < 20; i++)
			{
				
				switch(randomList)
				{
				case 0: 	makeRandom_0(randomList);
					break;
				case 1: 	makeRandom_1(randomList);
					break;
				case 2: 	makeRandom_2(randomList);
					break;
				case 3: 	makeRandom_3(randomList);
					break;
				}
				
				// The image is refreshed on every step so the centre label in OnGUI flickers
				// through candidates.
				randomGameObjectImage = GetElementImage(randomGameObject);
				isDicing = true;
				gameObject.GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(7);
				yield return new WaitForSeconds(0.1f);
			}

		// The 3 s pause gives the particle effect and sound 6 time to run before the item is
		// handed over.
		sellingParticle.SetActive(true);
		gameObject.GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(6);
			yield return new WaitForSeconds(3.0f);
		isDicing = false;
		sellingParticle.SetActive(false);
		// Only the item left from the last roll step goes into the inventory.
		SetElementToInventory(randomGameObject);
		// Tells the inventory bag to rebuild its view with the new item.
		gameObject.GetComponent<GUI_InventoryBag>().isUpdate = true;

		// The sale removed its entry before this coroutine reaches this point, so an empty list
		// means nothing is left to sell and control returns to the city screen.
		if (GameData.current.activePlayerData.inventory.harvestedPlants.Count <= 0)
		{
			gameObject.GetComponent<GUI_CityScreen>().enabled = true;
			gameObject.GetComponent<GUI_PlantChoice_Selling>().enabled = false;
		}

		yield return null;
	}

	/// <summary>
	/// Finds the player's child called "Plant" or, if it is missing, creates an empty GameObject
	/// with that name under the player.
	/// </summary>
	void Start()
	{
		// The bool cast uses Unity's object truthiness, false for a missing or destroyed
		// Transform.
		if (!(bool)GameData.activePlayer.transform.Find("Plant"))
		{
			goPath = new GameObject();
			goPath.name = "Plant";
			goPath.transform.parent = GameData.activePlayer.transform;
		}
		else
		{
			goPath = GameData.activePlayer.transform.Find("Plant").gameObject;
		}
	}
	
	/// <summary>
	/// Handles touch scrolling and the Cancel input for this screen.
	/// </summary>
	void Update()
	{
		// Only the first touch counts, and only while it moves; deltaPosition.y times the
		// configured speed shifts the visible panel.
		if(Input.touchCount > 0)
		{
			if (Input.touches[0].phase == TouchPhase.Moved)
			{
				if(GameData.informationOn)
				{
					scrollPositionInformations.y += Input.touches[0].deltaPosition.y * GameData.current.scrollSpeedSrollviews;

				}
				else
				{
					scrollPositionPlantChoice.y += Input.touches[0].deltaPosition.y * GameData.current.scrollSpeedSrollviews;
				}
			}
		}

		// Cancel unwinds one layer per press in this order: info panel, sell dialog together with
		// confirmation, confirmation alone, then leaving for the city screen. The back button in
		// OnGUI uses the same chain.
		if (Input.GetButtonDown("Cancel"))
		{
			GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(3);
			if (GameData.informationOn)
			{
				GameData.informationOn = false;
			}
			else if (makeThePlantMenue)
			{
				makeThePlantMenue = false;
				additionalQuestion = false;
			}
			else if (additionalQuestion)
			{
				additionalQuestion = false;
			}
			else
			{
				GetComponent<GUI_CityScreen>().enabled = true;
				GetComponent<GUI_PlantChoice_Selling>().enabled = false;
			}
		}



	}
	
	/// <summary>
	/// Immediate-mode GUI, called several times per frame (layout and repaint events); every
	/// GUILayout Begin below needs its matching End on each path, or layout fails.
	/// </summary>
	void OnGUI()
	{
		// Configure Skin for this GUIScript
		GUI.skin = myInfoSkin;
		
		// Integer division, so the width drops remainders: 1283 / 5 gives 256. The money and
		// harvest-point header columns are this wide.
		float middleScreenWidth = Screen.width / 5;

		// Back button at the bottom right; its branches follow the same unwinding order as Cancel
		// in Update.
		if (GUI.Button(new Rect(17 * GameData.buttonSmall - GameData.paddingSettingsWindow, Screen.height - GameData.buttonSmall - GameData.paddingSettingsWindow, GameData.buttonSmall, GameData.buttonSmall), backButtonIconTextureOff))
		{
			GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(3);

			if (GameData.informationOn)
			{
				GameData.informationOn = false;
			}
			else if (makeThePlantMenue)
			{
				makeThePlantMenue = false;
				additionalQuestion = false;
			}
			else if (additionalQuestion)
			{
				additionalQuestion = false;
			}
			else
			{
				GetComponent<GUI_CityScreen>().enabled = true;
				GetComponent<GUI_PlantChoice_Selling>().enabled = false;
			}
		}

		// While the info panel is open the player's name is drawn along the bottom edge.
		if (GameData.informationOn)
		{
			GUI.Label(new Rect(GameData.paddingSettingsWindow, Screen.height - GameData.buttonSmall - GameData.paddingSettingsWindow, Screen.width, GameData.buttonSmall), GameData.current.activePlayerData.playerName, GameData.current.style);
		}
		
		// Info button left of the back button; toggling informationOn switches the whole screen
		// between the help text and the selling UI.
		if (GUI.Button(new Rect((16 * GameData.buttonSmall) - 2 *GameData.paddingSettingsWindow, Screen.height - GameData.buttonSmall - GameData.paddingSettingsWindow, GameData.buttonSmall, GameData.buttonSmall), informationButtonOff))
		{			
			GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(0);
			GameData.informationOn = !GameData.informationOn;	
		}
		
		if (GameData.informationOn)
		{
			GUI.Label(new Rect((16 * GameData.buttonSmall) - 2 *GameData.paddingSettingsWindow + 3, Screen.height - GameData.buttonSmall - GameData.paddingSettingsWindow, GameData.buttonSmall, GameData.buttonSmall), GameData.ButtonFrameRound_green);
		}
		
		// Help panel: a box filling the screen above the button row, with a scroll view of
		// localized text inside; a language other than EN or DE leaves it empty.
		if (GameData.informationOn)
		{
			GUI.Box(new Rect(GameData.paddingSettingsWindow, GameData.paddingSettingsWindow, Screen.width - 2 * GameData.paddingSettingsWindow, Screen.height - GameData.buttonSmall - 3 * GameData.paddingSettingsWindow),string.Empty);
			// The area and scroll view are ended after the language switch, on every path through
			// it.
			GUILayout.BeginArea(new Rect(2 * GameData.paddingSettingsWindow, 2 * GameData.paddingSettingsWindow, Screen.width - 2 * GameData.paddingSettingsWindow, Screen.height - GameData.buttonSmall - 3 * GameData.paddingSettingsWindow));
			scrollPositionInformations = GUILayout.BeginScrollView(scrollPositionInformations, GUILayout.Width(Screen.width - 4 * GameData.paddingSettingsWindow), GUILayout.Height(Screen.height - GameData.buttonSmall - 5 * GameData.paddingSettingsWindow));
			//Beschreibungstext			
			switch (GameData.language) 
			{
				// English	
				case(Language.EN):
					GUILayout.BeginHorizontal();
					GUILayout.Label("Hi " + GameData.current.activePlayerData.playerName + ", here you can test and sell your harvested Weed.");
					GUILayout.EndHorizontal();
					GUILayout.Space(GameData.buttonSmall / 4);
					GUILayout.BeginHorizontal();
					GUILayout.BeginVertical();
					GUILayout.Label(harvestSellingButtonTextureOff, GUILayout.Width(GameData.buttonSmall * 2), GUILayout.Height(GameData.buttonSmall * 2));
					GUILayout.EndVertical();
					GUILayout.BeginVertical();
					GUILayout.Label("Here you can sell your harvest and test the goods.");
					GUILayout.EndVertical();
					GUILayout.EndHorizontal();
					break;
				// Deutsch
				case(Language.DE):
					GUILayout.BeginHorizontal();
					GUILayout.Label("Hallo " + GameData.current.activePlayerData.playerName + ", hier kannst du dein geerntetes Weed testen und verkaufen, Anzeigegeräte für den Raum installieren, Weedpoint-Pakete einlösen oder deine Ernte testen und verkaufen."); 
					GUILayout.EndHorizontal();
					GUILayout.Space(GameData.buttonSmall / 4);
					GUILayout.BeginHorizontal();
					GUILayout.BeginVertical();
					GUILayout.Label(harvestSellingButtonTextureOff, GUILayout.Width(GameData.buttonSmall * 2), GUILayout.Height(GameData.buttonSmall * 2));
					GUILayout.EndVertical();
					GUILayout.BeginVertical();
					GUILayout.Label("Hier kannst du deine Ernte testen und verkaufen.");
					GUILayout.EndVertical();
					GUILayout.EndHorizontal();
					break;
			}
			GUILayout.EndScrollView();
			GUILayout.EndArea();
		}
		else
		{
			// Reused for each localized label below.
			string theChoiceStr = string.Empty;

			// With displayMessages on, the dealer name and currency header are hidden while a
			// message is pending (isMessage); with it off, the header is always drawn.
			if(GameData.displayMessages)
			{
				if(!GameData.current.isMessage)
				{
					GUI.Label(new Rect(Screen.width / 2 + GameData.buttonSmall, GameData.paddingSettingsWindow, Screen.width / 2 - GameData.buttonSmall, GameData.buttonSmall + 2 * GameData.paddingSettingsWindow), currentDealer.name, GameData.current.style);
					
					//Display Money
					GUI.Button(new Rect(0, GameData.paddingSettingsWindow, 1.2f * GameData.buttonSmall, 1.2f * GameData.buttonSmall), moneyIconTexture);
					GUI.Label(new Rect(1.2f * GameData.buttonSmall + GameData.paddingSettingsWindow, GameData.paddingSettingsWindow, middleScreenWidth - 1.2f * GameData.buttonSmall - 2 * GameData.paddingSettingsWindow, 1.2f * GameData.buttonSmall), GUIFunctions.makeMoneyString(GameData.current.activePlayerData.money) + " MP", GameData.current.style);
					GUI.Button(new Rect(GameData.paddingSettingsWindow + middleScreenWidth, GameData.paddingSettingsWindow, 1.2f * GameData.buttonSmall, 1.2f * GameData.buttonSmall), harvestPointsIconTexture);
					GUI.Label(new Rect(2 * GameData.paddingSettingsWindow + middleScreenWidth + 1.2f * GameData.buttonSmall, GameData.paddingSettingsWindow, middleScreenWidth - 1.2f * GameData.buttonSmall - 2 * GameData.paddingSettingsWindow, 1.2f * GameData.buttonSmall),GUIFunctions.makeMoneyString(GameData.current.activePlayerData.harvestpoints) + " WP", GameData.current.style);
				}
			}
			else
			{

					//Header
					GUI.Label(new Rect(Screen.width / 2 + GameData.buttonSmall, GameData.paddingSettingsWindow, Screen.width / 2 - GameData.buttonSmall, GameData.buttonSmall + 2 * GameData.paddingSettingsWindow), currentDealer.name, GameData.current.style);
					
					//Display Money
					GUI.Button(new Rect(0, GameData.paddingSettingsWindow, 1.2f * GameData.buttonSmall, 1.2f * GameData.buttonSmall), moneyIconTexture);
					// Money and harvest points are formatted by GUIFunctions.makeMoneyString and
					// tagged MP and WP.
					GUI.Label(new Rect(1.2f * GameData.buttonSmall + GameData.paddingSettingsWindow, GameData.paddingSettingsWindow, middleScreenWidth - 1.2f * GameData.buttonSmall - 2 * GameData.paddingSettingsWindow, 1.2f * GameData.buttonSmall), GUIFunctions.makeMoneyString(GameData.current.activePlayerData.money) + " MP", GameData.current.style);
					GUI.Button(new Rect(GameData.paddingSettingsWindow + middleScreenWidth, GameData.paddingSettingsWindow, 1.2f * GameData.buttonSmall, 1.2f * GameData.buttonSmall), harvestPointsIconTexture);
				GUI.Label(new Rect(2 * GameData.paddingSettingsWindow + middleScreenWidth + 1.2f * GameData.buttonSmall, GameData.paddingSettingsWindow, middleScreenWidth - 1.2f * GameData.buttonSmall - 2 * GameData.paddingSettingsWindow, 1.2f * GameData.buttonSmall),GUIFunctions.makeMoneyString(GameData.current.activePlayerData.harvestpoints) + " WP", GameData.current.style);
			}


			// The list is not drawn while the sell dialog is open or a give-away roll is running.
			if (!makeThePlantMenue && !isDicing)
			{
				GUI.skin = mySkin;
				
				float plantMenueWidth = Screen.width * 0.78f;
				float plantMenueHeight = Screen.height * 0.65f;
				
				GUI.Box(new Rect(GameData.paddingSettingsWindow, Screen.height/2-plantMenueHeight/2, plantMenueWidth, plantMenueHeight), string.Empty);
				GUILayout.BeginArea(new Rect(2 * GameData.paddingSettingsWindow, Screen.height/2-plantMenueHeight/2+GameData.paddingSettingsWindow, plantMenueWidth-2*GameData.paddingSettingsWindow, plantMenueHeight-2*GameData.paddingSettingsWindow));

				scrollPositionPlantChoice = GUILayout.BeginScrollView(scrollPositionPlantChoice, GUILayout.Width(plantMenueWidth-2*GameData.paddingSettingsWindow), GUILayout.Height(plantMenueHeight-2*GameData.paddingSettingsWindow));
				
					// One block per harvested plant: name, preview button, grams, substance and
					// either the dealer's price or a refusal.
					for(int i = 0; i < GameData.current.activePlayerData.inventory.harvestedPlants.Count; i++)
					{
						   GameObject TheHarvestedPlant = null;

						// The preview comes from the shop's plant list by equal plantName, with
						// collectableWeedObjects as the fallback.
						foreach(var plantItem in GetComponent<GUI_PlantChoice_Shop>().plantList)
						{
							if(GameData.current.activePlayerData.inventory.harvestedPlants[i].plantName == plantItem.GetComponent<Script_Plant>().plant.plantName)
							{
								TheHarvestedPlant = plantItem;
								break;
							}
						}
						
						// If neither list has the name, TheHarvestedPlant stays null and the image
						// lookup below throws.
						if(TheHarvestedPlant == null)
						{
							foreach(var collectableObject in collectableWeedObjects)
							{
								
								if(GameData.current.activePlayerData.inventory.harvestedPlants[i].plantName == collectableObject.GetComponent<Script_Plant>().plant.plantName)
								{
									TheHarvestedPlant = collectableObject;
									break;
								}
							}
						}

						// Price = grams × price per gram × (1 + substance share) × dealer factor.
						// Grams are plantHarvestMass % of maxHarvestMass. Example: 50 % of 20
						// gives 10 g; 5 per gram with 40 % share gives 7; factor 120 turns 70 into
						// 84 MP.
						thePrice = ((GameData.current.activePlayerData.inventory.harvestedPlants[i].plantHarvestMass / 100.0f) * GameData.current.activePlayerData.inventory.harvestedPlants[i].maxHarvestMass) * ((GameData.current.activePlayerData.inventory.harvestedPlants[i].sellingCostsPerGramm) * ((GameData.current.activePlayerData.inventory.harvestedPlants[i].plantActiveSubstanceShare / 100.0f) + 1.0f)) * (currentDealer.factor / 100.0f);
						
						// A divider goes before every row except the first.
						if (i > 0)
						{
							GUILayout.BeginHorizontal();
							GUILayout.Label(dividerTexture, GameData.current.style); 
							GUILayout.EndHorizontal();
							GUILayout.Space(GameData.buttonSmall / 4);
						}
						GUILayout.BeginHorizontal();
						GUILayout.Label(GameData.current.activePlayerData.inventory.harvestedPlants[i].plantName, GameData.current.style);
						GUILayout.EndHorizontal();
						
						GUILayout.Space(GameData.buttonSmall / 4);
						
						GUILayout.BeginHorizontal();
						
						// A row tapped earlier in this same pass sets makeThePlantMenue, so rows
						// after it are drawn as plain labels for the rest of the pass.
						if (!makeThePlantMenue)
						{
							if (GUILayout.Button(TheHarvestedPlant.GetComponent<Script_Plant>().plantImage, GUILayout.Width(plantMenueWidth / 3), GUILayout.Height(plantMenueWidth / 3)))
							{
								GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(0);
								theChoice = i;
								makeThePlantMenue = true;
							}
						}
						else
						{
							// Same size as the button so the layout does not shift.
							GUILayout.Label(TheHarvestedPlant.GetComponent<Script_Plant>().plantImage, GUILayout.Width(plantMenueWidth / 3), GUILayout.Height(plantMenueWidth / 3));
						}
						
						// This vertical group, and the horizontal group opened before the image,
						// are closed inside both branches of the dealer check below.
						GUILayout.BeginVertical(GUILayout.Width(plantMenueWidth - plantMenueWidth / 2));

						// Attributes
						switch (GameData.language) 
						{
							// English	
							case(Language.EN):
								theChoiceStr = "you have";
								break;
							// Deutsch
							case(Language.DE): 
								theChoiceStr = "du hast";
								break;
						}
						GUILayout.BeginHorizontal();
						
						GUILayout.Label(harvestmassImage, GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall));
						GUILayout.Label(theChoiceStr + " " + ((GameData.current.activePlayerData.inventory.harvestedPlants[i].plantHarvestMass / 100.0f) * GameData.current.activePlayerData.inventory.harvestedPlants[i].maxHarvestMass).ToString("0.00") + " g", GameData.current.style, GUILayout.Width(plantMenueWidth / 2), GUILayout.Height(GameData.buttonSmall));
						
						GUILayout.EndHorizontal();
						GUILayout.BeginHorizontal();
						
						GUILayout.Label(substanceShareImage, GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall));
						GUILayout.Label(theChoiceStr + " " + ((GameData.current.activePlayerData.inventory.harvestedPlants[i].plantActiveSubstanceShare / 100.0f) * GameData.current.activePlayerData.inventory.harvestedPlants[i].maxSubstanceShare).ToString("0.00") + " ng/g", GameData.current.style, GUILayout.Width(plantMenueWidth / 2), GUILayout.Height(GameData.buttonSmall));
						
						GUILayout.EndHorizontal();
						
						// A dealer buys only the plant types in its plantTypes list; other rows
						// show a red refusal in place of a price.
						if(currentDealer.plantTypes.Contains(GameData.current.activePlayerData.inventory.harvestedPlants[i].plantType))
						{
							GUILayout.BeginHorizontal();
							
							// Price
							switch (GameData.language) 
							{
								// English	
								case(Language.EN):
									theChoiceStr = "get";
									break;
								// Deutsch
								case(Language.DE): 
									theChoiceStr = "bekomme";
									break;
							}
							GUILayout.Label(moneyPointsImage, GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall));
							// The orange figure in parentheses is the player bonus from
							// PlayerManager.GetPlayerVkRabatt on top of the base price.
							GUILayout.Label(theChoiceStr + " + " + (thePrice).ToString("0.00") + "MP <color=#ffa500ff><size=" + (StylesAndResponsives.currentFontSize/1.5f).ToString() + ">" + "(+" + PlayerManager.GetPlayerVkRabatt(thePrice).ToString("0.00") + ")" + "</size></color>", GameData.current.styleSellingScreen, GUILayout.Width(plantMenueWidth / 2), GUILayout.Height(GameData.buttonSmall));
							
							GUILayout.EndHorizontal();
							
							GUILayout.BeginHorizontal();
							
							GUILayout.Label(weedPointsImage, GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall));
							// Harvest points are one twentieth of the money price, e.g. 84 MP
							// gives 4.2 WP, with their own bonus.
							GUILayout.Label(theChoiceStr + " + " + ((thePrice / 20)).ToString("0.00") + "WP <color=#ffa500ff><size=" + (StylesAndResponsives.currentFontSize/1.5f).ToString() + ">" + "(+" + PlayerManager.GetPlayerVkRabatt(thePrice / 20.0f).ToString("0.00") + ")" + "</size></color>", GameData.current.styleSellingScreen, GUILayout.Width(plantMenueWidth / 2), GUILayout.Height(GameData.buttonSmall));
							
							GUILayout.EndHorizontal();
							
							// Closes the groups opened before the image so this path is balanced.
							GUILayout.EndVertical();
							
							GUILayout.EndHorizontal();
						}
						else
						{
							GUILayout.BeginHorizontal();
							
							// Price
							switch (GameData.language) 
							{
								// English	
								case(Language.EN):
									theChoiceStr = "I don't buy it";
									break;
								// Deutsch
								case(Language.DE): 
									theChoiceStr = "Das will ich nicht";
									break;
							}
							GUILayout.Label(moneyPointsImage, GUILayout.Width(GameData.buttonSmall), GUILayout.Height(GameData.buttonSmall));
							GUILayout.Label(theChoiceStr, GameData.current.styleRedCenter, GUILayout.Width(plantMenueWidth / 2), GUILayout.Height(GameData.buttonSmall));
							
							GUILayout.EndHorizontal();

							GUILayout.EndVertical();
							GUILayout.EndHorizontal();
						}
						// Extra gap between rows, left out after the last one.
						if (i<GameData.current.activePlayerData.inventory.harvestedPlants.Count-1)
						{
							GUILayout.Space(Screen.height/20);
						}
					}
			
				
				
				GUILayout.EndScrollView();
				GUILayout.EndArea();
			}
			
			// Sell dialog, shown over the screen with the list hidden; the price is recomputed
			// from the chosen entry by the same formula as the list rows.
			if (makeThePlantMenue)
			{
				// Recomputed each pass so the confirmation shows the chosen entry's price and not
				// the last list row's.
				thePrice = ((GameData.current.activePlayerData.inventory.harvestedPlants[theChoice].plantHarvestMass / 100.0f) * GameData.current.activePlayerData.inventory.harvestedPlants[theChoice].maxHarvestMass) * ((GameData.current.activePlayerData.inventory.harvestedPlants[theChoice].sellingCostsPerGramm) * ((GameData.current.activePlayerData.inventory.harvestedPlants[theChoice].plantActiveSubstanceShare / 100.0f) + 1.0f)) * (currentDealer.factor / 100.0f);
				// First step offers Sell and Cancel; the else branch is the price confirmation.
				if (!additionalQuestion)
				{
					GUI.skin = mySkin;
					
					// Half the screen wide, a third high, centred; integer division applies to
					// Screen sizes here.
					float plantchoiceMenueWidth = Screen.width / 2;
					float plantchoiceMenueHeight = Screen.height / 3;
					float plantchoiceMenueMarginLeft = Screen.width / 2 - plantchoiceMenueWidth / 2;
					float plantchoiceMenueMarginTop = Screen.height / 2 - plantchoiceMenueHeight / 2;
					
					GUI.Box(new Rect((plantchoiceMenueMarginLeft-GameData.paddingSettingsWindow), (plantchoiceMenueMarginTop-GameData.paddingSettingsWindow), plantchoiceMenueWidth, plantchoiceMenueHeight+(GameData.paddingSettingsWindow*2)), string.Empty);
					
					//Inner Boxes
					Rect plantchoiceInnerAreae = new Rect(plantchoiceMenueMarginLeft, plantchoiceMenueMarginTop, plantchoiceMenueWidth, plantchoiceMenueHeight);
					
					GUILayout.BeginArea(plantchoiceInnerAreae);
					
						string tempstring = string.Empty;
						switch (GameData.language) 
						{
							// English	
							case(Language.EN):
								tempstring = "Sell";
								break;
							// Deutsch
							case(Language.DE): 
								tempstring = "Verkaufen";
								break;
						}
						// GUI.Button positions here are relative to the layout area begun above,
						// so (0, 0) is its top-left corner.
						if (GUI.Button(new Rect(0, 0, plantchoiceMenueWidth - GameData.paddingSettingsWindow * 2, plantchoiceMenueHeight / 2), tempstring ))
						{
						// Only a dealer that takes this plant type moves on to the confirmation;
						// otherwise the dialog closes and a message names the type.
						if(currentDealer.plantTypes.Contains(GameData.current.activePlayerData.inventory.harvestedPlants[theChoice].plantType))
						{
						GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(0);
						additionalQuestion = true;
					}
						else
						{
							GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(3);
							makeThePlantMenue = false;
							switch (GameData.language) 
							{
								// English	
								case(Language.EN):
									GameData.messageText = "Sorry, " + GameData.current.activePlayerData.inventory.harvestedPlants[theChoice].plantType.ToString() + " is not what i searching for";
									break;
								// Deutsch
								case(Language.DE): 
									// The German message casts the type to PlantTypeDE to take its
									// German enum name.
									GameData.messageText = "Sorry, " + ((PlantTypeDE)GameData.current.activePlayerData.inventory.harvestedPlants[theChoice].plantType).ToString() +  " ist nicht was ich suche";
									break;
							}
							GameData.current.isMessage = true;
						}
						}
						
						switch (GameData.language) 
						{
							// English	
							case(Language.EN):
								tempstring = "Break";
								break;
							// Deutsch
							case(Language.DE): 
								tempstring = "Abbruch";
								break;
						}
						// Cancel closes the sell dialog and returns to the list.
						if (GUI.Button(new Rect(0, plantchoiceMenueHeight / 2 + GameData.paddingSettingsWindow, plantchoiceMenueWidth - GameData.paddingSettingsWindow * 2, plantchoiceMenueHeight / 2 - GameData.paddingSettingsWindow), tempstring))
						{
							GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(3);
							makeThePlantMenue = false;
						}

					GUILayout.EndArea();
				}
				else
				{
					// Confirmation layer: price label with bonus, then thumbs-up and thumbs-down
					// buttons from the GameGUI component.
					GUI.skin = myInfoSkin;
					float questionMenueWidth = Screen.width / 2f;
					float questionMenueHeight = Screen.height / 3f;
					float questionMenueMarginLeft = Screen.width / 2 - questionMenueWidth / 2;
					float questionMenueMarginTop = Screen.height / 2 - questionMenueHeight / 2;
					
					Rect questionInnerAreae = new Rect(questionMenueMarginLeft, questionMenueMarginTop, questionMenueWidth, questionMenueHeight);
					
					GUILayout.BeginArea(questionInnerAreae);
					
					GUILayout.BeginHorizontal();
				
				switch (GameData.language) 
				{
					// English	
					case(Language.EN):
						GUILayout.Label("Sell for " + thePrice.ToString("0.00") + "MP <color=#ffa500ff><size=" + (StylesAndResponsives.currentFontSize/1.5f).ToString() + ">" + "(+" + PlayerManager.GetPlayerVkRabatt(thePrice).ToString("0.00") + ")" + "</size></color>", GameData.current.style);
						break;
					// Deutsch
					case(Language.DE): 
						GUILayout.Label("Für " + thePrice.ToString("0.00") + "MP <color=#ffa500ff><size=" + (StylesAndResponsives.currentFontSize/1.5f).ToString() + ">" + "(+" + PlayerManager.GetPlayerVkRabatt(thePrice).ToString("0.00") + ")" + "</size></color> verkaufen?", GameData.current.style);
						break;
				}
					GUILayout.EndHorizontal();
					
					GUILayout.BeginHorizontal();
					
					GUILayout.BeginVertical();
					// Confirming runs the whole sale in this click; every read of
					// harvestedPlants[theChoice] must come before the Remove call further down,
					// since removal shifts later indexes.
					if (GUI.Button(new Rect(GameData.paddingSettingsWindow, questionMenueHeight / 2, questionMenueWidth/2 - 2 * GameData.paddingSettingsWindow, questionMenueHeight / 2), GetComponent<GameGUI>().buttonDaumenHoch))
					{
						// Give-away tier cap = grams / (maxHarvestMass + 1) × 3, rounded. Example:
						// 10 g of 20 gives 10 / 21 × 3 ≈ 1.43, so tier 0 or 1; a full 20 g gives
						// 2.86, so up to tier 3.
						float rolls = (GameData.current.activePlayerData.inventory.harvestedPlants[theChoice].plantHarvestMass / 100.0f * GameData.current.activePlayerData.inventory.harvestedPlants[theChoice].maxHarvestMass) / (GameData.current.activePlayerData.inventory.harvestedPlants[theChoice].maxHarvestMass + 1.0f);
						rolls *= 3;
						// The coroutine's first step runs here, so both dialog flags are cleared
						// before this block continues.
						StartCoroutine(generateGiveAway((byte)Mathf.RoundToInt(rolls)));

						GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(2);

						// Both currencies receive the base value plus its bonus from
						// GetPlayerVkRabatt.
						GameData.current.activePlayerData.money += thePrice + PlayerManager.GetPlayerVkRabatt(thePrice);
						GameData.current.activePlayerData.harvestpoints += thePrice/20.0f + PlayerManager.GetPlayerVkRabatt(thePrice/20.0f);
						string IntesityMsg = string.Empty;
						// When SetPlayerVerkaufStat reports true for the 0.1 selling increase, the
						// message mentions it; otherwise that part of the message is empty.
						if (PlayerManager.SetPlayerVerkaufStat(0.1f))
						{
							switch (GameData.language) 
							{
								// Deutsch
								case(Language.DE):
									IntesityMsg = "Du bekommst +0.1 Verkauf";
									break;
								// English	
								default:
									IntesityMsg = "You get + 0.1 Selling";
									break;
							}
						}
						// Experience from mass = (maxHarvestMass + 0.01) × plantHarvestMass / 100,
						// rounded: (20.01 × 50) / 100 = 10.005 gives 10.
						float voltageTimesSelling = ((GameData.current.activePlayerData.inventory.harvestedPlants[theChoice].maxHarvestMass +0.01f) * GameData.current.activePlayerData.inventory.harvestedPlants[theChoice].plantHarvestMass);
						voltageTimesSelling = voltageTimesSelling/100;
						
						GameData.current.activePlayerData.experiencePoints += Mathf.RoundToInt(voltageTimesSelling);
						
						// Experience from substance, the same way: (15.01 × 40) / 100 = 6.004
						// gives 6, so this sale awards 16.
						float substanceTimesSelling = ((GameData.current.activePlayerData.inventory.harvestedPlants[theChoice].maxSubstanceShare +0.01f) * GameData.current.activePlayerData.inventory.harvestedPlants[theChoice].plantActiveSubstanceShare);
						substanceTimesSelling = substanceTimesSelling/100;
						
						GameData.current.activePlayerData.experiencePoints += Mathf.RoundToInt(substanceTimesSelling);

						// Removes the sold entry, which shrinks the list that the give-away
						// coroutine checks when it ends.
						GameData.current.activePlayerData.inventory.harvestedPlants.Remove(GameData.current.activePlayerData.inventory.harvestedPlants[theChoice]);
						
						switch (GameData.language) 
						{
							// English	
							case(Language.EN):
								GameData.messageText = "You sold the harvest. " + IntesityMsg + " and +" + Mathf.RoundToInt(voltageTimesSelling + substanceTimesSelling).ToString("0.00") + " Experience.";
								break;
							// Deutsch
							case(Language.DE): 
								GameData.messageText = "Du hast die Ernte verkauft. " + IntesityMsg + " und +" + Mathf.RoundToInt(voltageTimesSelling + substanceTimesSelling).ToString("0.00") + " Erfahrung.";
								break;
						}

						// The flag shows the message and, with displayMessages on, hides the
						// header while it is pending.
						GameData.current.isMessage = true;
					}
					GUILayout.EndVertical();
					
					GUILayout.BeginVertical();
					// Thumbs down leaves both dialog layers and returns to the list without
					// selling.
					if (GUI.Button(new Rect(GameData.paddingSettingsWindow + questionMenueWidth/2, questionMenueHeight / 2, questionMenueWidth/2 - 2 * GameData.paddingSettingsWindow, questionMenueHeight / 2), GetComponent<GameGUI>().buttonDaumenRunter))
					{
						GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(3);
						additionalQuestion = false;
						makeThePlantMenue = false;
					}
					GUILayout.EndVertical();
					
					GUILayout.EndHorizontal();
					
					GUILayout.EndArea();
				}
			}
		}

		// Drawn last and outside the information check, so the rolling give-away image appears in
		// the middle of the screen above whatever else is drawn.
		if (isDicing)
		{
			GUI.Label(new Rect(Screen.width/2-GameData.buttonSmall, Screen.height/2-GameData.buttonSmall, GameData.buttonSmall * 2, GameData.buttonSmall * 2), randomGameObjectImage);
		}

	}
	
}
