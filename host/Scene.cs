// What the game's scene holds, built as Unity loads a scene: every object is filled while inactive, then
// activated (catalogue first, so the shops find it in Awake; "Main Camera" with its screens last).
// Only plain data here: names, tags, components and the values the game reads; no behaviour of the host's own.
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.StandIn;

/// <summary>
/// The whole scene is made through static helpers that share one list, roots. Build is the entry
/// point, and the other methods are only called from inside it, directly or through each other.
/// Catalogued and Find read roots, so they only see objects made earlier in the same Build.
/// </summary>
public static class Scene {
	/// <summary>
	/// Holds every parentless object New makes, in the order it was made: the camera, the sun, each
	/// catalogue item, "Player", both arrow roots and "City". Children and Template objects are
	/// never added, so Find cannot reach them by name and Build's activation loop never switches
	/// them on.
	/// </summary>
	static readonly List<GameObject> roots = new List<GameObject>();

	public static void Build() {
		// Emptied first so that a second Build starts a fresh list. Without this, Find and
		// Catalogued, which return the first match, would hand back objects from the earlier
		// build.
		roots.Clear();
		// Made first, so it is roots[0]. As a parentless object it starts inactive and stays so
		// until the very last step of Build.
		GameObject cam = New("Main Camera", "MainCamera", null, new Vector3(0f, 1.5f, -4f));
		// Pitched 15 degrees down. From 1.5 high and 4 back, the line of sight drops about 4 × tan
		// 15° ≈ 1.07, so it crosses z = 0 at roughly 0.43 high.
		cam.transform.rotation = Quaternion.Euler(15f, 0f, 0f);
		cam.AddComponent<Camera>().fieldOfView = 60f;
		// Screens reads this material back as the start menu's skybox, so it has to be set before
		// Screens runs.
		cam.AddComponent<Skybox>().material = Mat("SkyboxStartScreen");
		// Sounds(cam, 9) in Screens finds this source and does not add a second one.
		cam.AddComponent<AudioSource>();

		// The sun's object goes to the picture-sharing screen, and its transform goes to the
		// casino screen as the parent of the lights.
		GameObject sun = New("Sun", null, null, new Vector3(0f, 10f, 0f));
		// New places children at a world position. Giving the child the parent's own (0, 10, 0)
		// therefore leaves it at zero offset from "Sun".
		New("Sunlight", null, sun.transform, new Vector3(0f, 10f, 0f)).AddComponent<Light>().intensity = 1f;

		// Must come before Characters and Screens. StarterKit pulls its starter items out of roots
		// by name, and the selling screen looks up its give-away lists with Find; both would get
		// nothing if the items did not exist yet.
		Catalogue();
		// The camera is passed on so that each avatar's controller is tied to it. The returned
		// root becomes the parent of the marker below.
		GameObject player = Characters(cam.GetComponent<Camera>());
		// Parented to "Player", so it is not in roots and comes alive together with the
		// characters.
		GameObject markerBot = MarkerBot(player.transform);
		// Both arrow roots stay empty here. They are only handed to the room screen, and the
		// activation loop skips them.
		GameObject moveArrows = New("MoveArrows", null, null, Vector3.zero);
		GameObject turnArrows = New("TurnArrows", null, null, Vector3.zero);
		// Skipped by the activation loop, so the whole city stays off after Build.
		GameObject city = City(cam.GetComponent<Camera>());

		// Runs after every other part is made, because it wires the sun, the marker, the arrows
		// and the city into the screens, and all of them must exist by then.
		Screens(cam, sun, markerBot, moveArrows, turnArrows, city);

		// Scene start: every object that is not a template or kept off comes alive, the camera last.
		foreach (GameObject go in roots) {
			// Only these four roots are left off. With the roots order above, the loop wakes "Sun"
			// first, then each catalogue item, then "Player".
			if (go != cam && go != moveArrows && go != turnArrows && go != city) {
				go.SetActive(true);
			}
		}
		// Switched on after the loop, so every component on the camera (screens and managers)
		// wakes only once the rest of the scene is active.
		cam.SetActive(true);
	}

	// ---------------------------------------------------------------- "Main Camera": screens and managers

	static void Screens(GameObject cam, GameObject sun, GameObject markerBot, GameObject moveArrows, GameObject turnArrows, GameObject city) {
		// The start menu is the one camera screen whose type name neither begins with "GUI_" nor
		// is "GameGUI", so the disabling loop below leaves it on.
		StartMenue start = cam.AddComponent<StartMenue>();
		// This is the same Material instance that Build set on the camera's Skybox, not a copy
		// made here.
		start.skyBoxStartScreen = cam.GetComponent<Skybox>().material;
		start.skyBoxInGame = Mat("SkyboxMorning");
		// Five daytime skyboxes. Index 0 is the very instance stored as skyBoxInGame, so the
		// in-game sky and the first daytime entry are one object.
		start.skyBoxesDaytime = new[] { start.skyBoxInGame, Mat("SkyboxNoon"), Mat("SkyboxAfternoon"), Mat("SkyboxEvening"), Mat("SkyboxNight") };
		// Index 0 is the English flag and index 1 the German one.
		start.languagePictures = new[] { Tex("flagEN"), Tex("flagDE") };

		cam.AddComponent<GUI_Start>();
		// The settings' colour picker (missing art): an opaque white blank, of a size the screen can hit.
		Texture2D picker = new Texture2D(256, 256) { name = "colorPicker" };
		for (int x = 0; x < picker.width; x++) {
			for (int y = 0; y < picker.height; y++) {
				picker.SetPixel(x, y, Color.white);
			}
		}
		// GameGUI gets the filled texture, but the loop further down disables this screen again.
		cam.AddComponent<GameGUI>().colorPicker = picker;
		cam.AddComponent<GUI_ApartmentScreen>();
		GUI_RoomScreen room = cam.AddComponent<GUI_RoomScreen>();
		// Enum.GetNames returns the RoomType names sorted by value, and both material lists are
		// filled in that order. Entry i of each list therefore belongs to the same room type, as
		// "Wall" plus the name and "Ground" plus the name.
		string[] roomTypes = System.Enum.GetNames(typeof(RoomType));
		foreach (string t in roomTypes) {
			room.roomWallMaterial.Add(Mat("Wall" + t));
			room.roomGroundMaterial.Add(Mat("Ground" + t));
		}
		// Six shine colours, appended after whatever the list already holds.
		room.RoomShineColors.AddRange(new[] { Color.cyan, Color.yellow, Color.green, Color.magenta, Color.red, Color.blue });
		// The same marker object also goes to the share screen, and its children go to the camera
		// manager, so all of them act on one marker.
		room.markerBot = markerBot;
		room.moveArrowsObject = moveArrows;
		room.turnArrowsObject = turnArrows;
		cam.AddComponent<GUI_PlantScreen>();
		cam.AddComponent<GUI_PotScreen>();
		cam.AddComponent<GUI_DeviceScreen>();
		// Gets the city root, which stays inactive after Build.
		cam.AddComponent<GUI_CityScreen>().CityObject = city;
		cam.AddComponent<GUI_RealEstate>();
		GUI_SharePictures share = cam.AddComponent<GUI_SharePictures>();
		share.TheSunObject = sun;
		share.TheMarkerBotObject = markerBot;
		cam.AddComponent<GUI_InventoryScreen>();
		cam.AddComponent<GUI_InventoryBag>();
		cam.AddComponent<GUI_Archivements>();
		cam.AddComponent<GUI_GetDrugs>();
		GUI_BankScreen bank = cam.AddComponent<GUI_BankScreen>();
		bank.exchangeRate = 100f;
		bank.bankProvision = 2f;
		cam.AddComponent<GUI_PoliceScreen>();
		GUI_Community community = cam.AddComponent<GUI_Community>();
		// Texs adds an index to each name, so these are "rankingButton0" to "rankingButton3". The
		// four message buttons and three player buttons are named the same way.
		community.RankingMenueChoiceButtonsOff.AddRange(Texs("rankingButton", 4));
		community.MessageMenueChoiceButtonsOff.AddRange(Texs("messageButton", 4));
		community.PlayerMenueChoiceButtonsOff.AddRange(Texs("playerButton", 3));
		GUI_GameScreen casino = cam.AddComponent<GUI_GameScreen>();
		casino.TheSunLightsParent = sun.transform;
		// Five game buttons, "gameButton0" to "gameButton4".
		casino.GameChoiceButtons.AddRange(Texs("gameButton", 5));
		// The values the casino's scene holds (its field initialisers run in no constructor Unity calls).
		casino.memorySizeX = 4;
		casino.memorySizeY = 4;
		casino.numberOfAnswers = 3;
		casino.fallbackTime = 1f;
		casino.fallbackTimer = 1f;
		casino.gameLightIntensity = 1f;
		// "Plant" is the tag PlantItem gives each plant in the catalogue, so this list matches
		// exactly those objects.
		casino.objectTags = new[] { "Plant" };
		casino.isDiceGame = true;
		GUI_PlantChoice_Selling selling = cam.AddComponent<GUI_PlantChoice_Selling>();
		// A child of the camera, placed at the camera's own world position, so its offset from the
		// camera is zero.
		selling.sellingParticle = New("SellingParticle", null, cam.transform, cam.transform.position);
		// New does not switch children off, so the particle object is turned off here and stays
		// off when the camera activates.
		selling.sellingParticle.SetActive(false);
		// Each tier lists three catalogue roots by exact name, starting with a plant. Find takes
		// the first root with that name and returns null if there is none, so a misspelled name
		// puts a null into the list.
		selling.GiveAwaysQuality_Low.AddRange(new[] { Find("Northern Lights"), Find("Potting Soil"), Find("Clay Pot") });
		selling.GiveAwaysQuality_Mid.AddRange(new[] { Find("White Widow"), Find("Grow Boost"), Find("pH Down") });
		selling.GiveAwaysQuality_Hi.AddRange(new[] { Find("Amnesia Haze"), Find("Bloom Boost"), Find("Mini Grow LED") });
		selling.GiveAwaysQuality_Spz.AddRange(new[] { Find("Golden Teacher"), Find("Extra Grow Space"), Find("Power Plus") });

		// One shop screen per item category. Every one of these type names starts with "GUI_", so
		// the loop below disables them all.
		cam.AddComponent<GUI_ShopScreen>();
		cam.AddComponent<GUI_PlantChoice_Shop>();
		cam.AddComponent<GUI_PotChoice_Shop>();
		cam.AddComponent<GUI_SubstrateChoice_Shop>();
		cam.AddComponent<GUI_Fertilizers_Shop>();
		cam.AddComponent<GUI_Protections_Shop>();
		cam.AddComponent<GUI_BoosterChoice_Shop>();
		cam.AddComponent<GUI_RoomBooster_Shop>();
		cam.AddComponent<GUI_DeviceBoosterChoice_Shop>();
		cam.AddComponent<GUI_LampChoice_Shop>();
		cam.AddComponent<GUI_FanChoice_Shop>();
		cam.AddComponent<GUI_HumidifierChoice_Shop>();
		cam.AddComponent<GUI_IrrigationChoice_Shop>();
		cam.AddComponent<GUI_WaterSupplyChoice_Shop>();
		cam.AddComponent<GUI_TimerChoice_Shop>();
		cam.AddComponent<GUI_MeterChoice_Shop>();
		cam.AddComponent<GUI_ModifierChoice_Shop>();
		cam.AddComponent<GUI_PackageChoice_Shop>();
		cam.AddComponent<GUI_AdsChoice_Shop>();

		// Inventory and use screens, which the same loop also disables.
		cam.AddComponent<GUI_PlantChoice_Inventory>();
		cam.AddComponent<GUI_PotChoice_Inventory>();
		cam.AddComponent<GUI_SubstrateChoice_Inventory>();
		cam.AddComponent<GUI_LampChoice_Inventory>();
		cam.AddComponent<GUI_FanChoice_Inventory>();
		cam.AddComponent<GUI_HumidifierChoice_Inventory>();
		cam.AddComponent<GUI_IrrigationChoice_Inventory>();
		cam.AddComponent<GUI_WaterSupplyChoice_Inventory>();
		cam.AddComponent<GUI_TimerChoice_Inventory>();
		cam.AddComponent<GUI_MeterChoice_Inventory>();
		cam.AddComponent<GUI_ModifierChoice_Inventory>();
		cam.AddComponent<GUI_Booster_Use>();
		cam.AddComponent<GUI_Fertilizer_Use>();
		cam.AddComponent<GUI_Protections_Use>();
		cam.AddComponent<GUI_DeviceBooster_Use>();
		cam.AddComponent<GUI_RoomBooster_Use>();
		cam.AddComponent<GUI_Irrigation_Use>();
		cam.AddComponent<GUI_Timer_Use>();

		// Image effects of GUI_GetDrugs, off until it turns them on.
		cam.AddComponent<UnityStandardAssets.ImageEffects.Blur>().enabled = false;
		cam.AddComponent<UnityStandardAssets.ImageEffects.Twirl>().enabled = false;
		// ScreenPixelization has no "GUI_" prefix, so the loop would never touch it. Like the
		// other two effects, it is switched off right here instead.
		cam.AddComponent<ScreenPixelization>().enabled = false;

		// Every screen but the start menu waits for its turn.
		foreach (MonoBehaviour mb in cam.GetComponents<MonoBehaviour>()) {
			// GetType().Name is the bare type name without its namespace. The prefix test
			// therefore matches names like "GUI_BankScreen" and leaves the image-effect types
			// outside it.
			string n = mb.GetType().Name;
			// GameGUI lacks the prefix, so it is named explicitly. StartMenue matches neither test
			// and stays enabled.
			if (n.StartsWith("GUI_") || n == "GameGUI") {
				mb.enabled = false;
			}
		}

		// Managers: on from the start.
		// The camera looks at the roof, the room and the pot place of the current grow space.
		Transform bot = markerBot.transform;
		// Transform.Find looks up direct children by name, here the three places MarkerBot made.
		// The list order is device, plant, pot.
		cam.AddComponent<AdvancedCameraMovings>().cameraLookAt.AddRange(new[] { bot.Find("markerBotDevice"), bot.Find("markerBotPlant"), bot.Find("markerBotPot") });
		// The camera already has its AudioSource, so only the effect manager is added, with nine
		// clips named "Main Camera0" to "Main Camera8".
		Sounds(cam, 9);
		cam.AddComponent<HSController>();
		cam.AddComponent<ShopFunctions>();
		cam.AddComponent<AdManager_UnityAds>();
		LoadingFunctions loading = cam.AddComponent<LoadingFunctions>();
		// These are Templates and never in roots. They stay inactive and can only be reached
		// through these fields.
		loading.diseaseObject = Template("DiseaseObject");
		loading.waterObject = Template("WaterObject");
	}

	// ---------------------------------------------------------------- "Player" and the character templates

	// "Player": the three characters, named after their class, and the grow space's marker (LoadManager adds "TheRoom").
	// Each character holds its Script_Player (the class's start data) and the music's AudioSource; child 0 the avatar that
	// walks the city, then the containers the room's objects are loaded into. The start menu makes the chosen one
	// GameData.activePlayer and switches the other two off.
	static GameObject Characters(Camera cam) {
		// The only root of the character tree; the characters and the marker hang under it.
		GameObject player = New("Player", null, null, Vector3.zero);
		// Children are added in call order: 0 Grower, 1 Trader, 2 Criminal. Start money is 500,
		// 800 and 300, and harvest points are 10, 5 and 20. Each lambda raises two talents to 5,
		// and the last argument names the strain of the three starter seeds.
		Character(player.transform, cam, playerClass.Grower, 500f, 10f,
			"The Grower knows his plants: they grow faster and stay healthier with him.",
			"Der Erzeuger kennt seine Pflanzen: bei ihm wachsen sie schneller und bleiben gesünder.",
			p => { p.growfähigkeit = 5f; p.healfähigkeit = 5f; }, "White Widow");
		Character(player.transform, cam, playerClass.Trader, 800f, 5f,
			"The Trader buys cheaper and sells dearer.",
			"Der Händler kauft billiger ein und verkauft teurer.",
			p => { p.einkaufstallent = 5f; p.verkaufstalent = 5f; }, "Northern Lights");
		Character(player.transform, cam, playerClass.Criminal, 300f, 20f,
			"The Criminal knows the streets: the police trouble him less, and he is luckier.",
			"Der Kriminelle kennt die Straße: die Polizei stört ihn weniger, und er hat mehr Glück.",
			p => { p.polizeiresistenz = 5f; p.glück = 5f; }, "Skunk");
		return player;
	}

	/// <summary>
	/// seed must be the name of a plant in the catalogue, because StarterKit looks it up there.
	/// </summary>
	static void Character(Transform parent, Camera cam, playerClass cls, float money, float wp, string en, string de, System.Action<Player> talents, string seed) {
		// Uses the enum member's name, so the character objects are called "Grower", "Trader" and
		// "Criminal".
		GameObject character = New(cls.ToString(), null, parent, Vector3.zero);
		character.AddComponent<AudioSource>();
		Script_Player sp = character.AddComponent<Script_Player>();
		sp.playerClass = cls;
		// The image is named "player" plus the class name, for example "playerTrader".
		sp.playerImage = Tex("player" + cls);
		sp.playerDescription = en;
		sp.playerDescriptionDE = de;
		sp.player.money = money;
		sp.player.harvestpoints = wp;
		// Runs after money and harvest points are set, so a lambda that also changed those would
		// win.
		talents(sp.player);
		// Needs the catalogue to exist already, which Build ensures by calling Catalogue before
		// Characters.
		StarterKit(sp.player.inventory, seed);

		// The first child of the character, so the containers made later come after it. It sits at
		// y 1 because its character stands at the origin.
		GameObject body = New("Body", "Player", character.transform, new Vector3(0f, 1f, 0f));
		CapsuleCollider capsule = body.AddComponent<CapsuleCollider>();
		// A centre 0.2 up with a height of 0.4 makes the capsule span 0 to 0.4 above the body's
		// pivot, which is world y 1.0 to 1.4 here.
		capsule.center = new Vector3(0f, 0.2f, 0f);
		capsule.radius = 0.1f;
		capsule.height = 0.4f;
		// The controller moves the avatar itself (no rigidbody) and learns of contacts through its trigger (OnTriggerEnter
		// skips the "Terrain" it stands in), which also takes walk-over loot.
		capsule.isTrigger = true;
		// Adds six empty clips by name only. The NPCs' clips, by contrast, are made by
		// World.NewAnimationClip with a length.
		Animations(body, "idle", "walk", "jump", "attack", "gothit", "death");
		// Its model, child 0 of the tagged collider (an NPC that sees the collider aims at the model).
		New("Model", null, body.transform, body.transform.position);
		PlayerControllerEnhanced pc = body.AddComponent<PlayerControllerEnhanced>();
		// The same camera the NPCs get as myGuiCamera.
		pc.GUICamera = cam;
		// The shot leaves at chest height of the 0.4 m avatar (AttakDamage lifts it by its radius) and hits by trigger and ray.
		pc.offSetShoot = new Vector3(0f, 0.15f, -0.08f);
		// The shot is a Template, so it is never in roots and stays inactive. Its 0.05 radius and
		// trigger flag are set on it in the next two lines.
		pc.activeWeaponObject = Template("Shot", typeof(SphereCollider));
		pc.activeWeaponObject.GetComponent<SphereCollider>().radius = 0.05f;
		pc.activeWeaponObject.GetComponent<SphereCollider>().isTrigger = true;
		// The controller starts disabled on all three characters.
		pc.enabled = false;
		body.AddComponent<PlayerHealthController>();
		body.AddComponent<PlayerModificator>();

		// Eight containers, added after Body, so Body keeps index 0 and these take indices 1 to 8
		// in this order. The names mix upper and lower case as written.
		foreach (string container in new[] { "Plant", "Pot", "lamp", "fan", "humidifier", "irrigation", "meter", "watersupply" }) {
			New(container, null, character.transform, Vector3.zero);
		}
	}

	// The starter equipment the welcome promises ("In your inventory, you'll find all the equipment and materials you need"):
	// a pot, soil, three seeds of the class's strain, a lamp, a water canister and a fertilizer, each its own copy of the
	// catalogue item, made as a shop's purchase makes it (GUI_PlantChoice_Selling.SetElementToInventory).
	static void StarterKit(Player_Inventory inv, string seed) {
		// Each DeepCopy gives a separate item, so no inventory entry shares data with another
		// entry or with the catalogue object it came from.
		inv.pots.Add(DeviceManager.DeepCopyPot(Catalogued<Script_Pot>("Clay Pot").pot));
		inv.substrates.Add(PlantManager.DeepCopySubstrate(Catalogued<Script_Substrate>("Potting Soil").substrate));
		// Adds three separate copies of the same seed, not one shared object.
		for (int i = 0; i < 3; i++) {
			inv.plants.Add(PlantManager.DeepCopyPlant(Catalogued<Script_Plant>(seed).plant));
		}
		inv.lamp.Add(DeviceManager.DeepCopyDevice(Catalogued<Script_Device>("Mini Grow LED").device));
		inv.watersupply.Add(DeviceManager.DeepCopyDevice(Catalogued<Script_Device>("Water Canister").device));
		inv.fertilizers.Add(PlantManager.DeepCopyFertilizer(Catalogued<Script_Fertilizer>("Grow Boost").fertilizer));
	}

	/// <summary>
	/// Matches on both the name and the component, so an object with the same name but without T is
	/// skipped.
	/// </summary>
	static T Catalogued<T>(string name) where T : Component {
		// List.Find returns the first match or null, and on null the GetComponent call throws.
		// Every name passed here must therefore exist in the catalogue with component T.
		return roots.Find(o => o.name == name && o.GetComponent<T>() != null).GetComponent<T>();
	}

	// The marker of the current grow space: the plant, pot and (roof) device places, each with its tagged collider.
	static GameObject MarkerBot(Transform player) {
		// A child of "Player" at the origin, so it is not in roots. Screens addresses its three
		// places by name.
		GameObject bot = New("markerBot", null, player, Vector3.zero);
		// The plant's place stands on the pot's, so that either can be tapped.
		Marker(bot.transform, "markerBotPlant", "MarkerPlant", new Vector3(0f, 0.3f, 0f), 0.25f, 0.5f, 0.25f);
		Marker(bot.transform, "markerBotPot", "MarkerPot", Vector3.zero, 0.25f, 0.05f, 0.25f);
		Marker(bot.transform, "markerBotDevice", "MarkerDevice", new Vector3(0f, 0.9f, 0f), 0.25f, 0.05f, 0.25f);
		return bot;
	}

	static void Marker(Transform parent, string name, string tag, Vector3 pos, float length, float width, float height) {
		GameObject m = New(name, tag, parent, pos);
		m.AddComponent<MeshFilter>();
		// Each marker gets its own material, named after the marker itself.
		m.AddComponent<MeshRenderer>().sharedMaterial = Mat(name);
		ProcCube cube = m.AddComponent<ProcCube>();
		cube.length = length;
		cube.width = width;
		cube.height = height;
		// The collider takes length, width and height as its x, y and z, so width is the vertical
		// extent.
		m.AddComponent<BoxCollider>().size = new Vector3(length, width, height);
	}

	// ---------------------------------------------------------------- the catalogue

	static void Catalogue() {
		// Each item becomes a root as it is made, so the order here is the order the items sit in
		// roots. The arguments are price, harvest points, selling costs per gram, grow time and
		// maximal harvest mass; for example, Northern Lights costs 25, gives 0 points and sells at
		// 8 per gram.
		PlantItem("Northern Lights", PlantType.hemp, 25f, 0f, 8f, "10.00:00:00", 40f);
		PlantItem("White Widow", PlantType.hemp, 35f, 0f, 10f, "12.00:00:00", 50f);
		PlantItem("Amnesia Haze", PlantType.hemp, 50f, 0.5f, 12f, "14.00:00:00", 60f);
		PlantItem("Skunk", PlantType.hemp, 20f, 0f, 7f, "9.00:00:00", 35f);
		PlantItem("Golden Teacher", PlantType.mushroom, 30f, 0f, 9f, "4.00:00:00", 20f);
		PlantItem("Amazonian", PlantType.mushroom, 40f, 0.2f, 11f, "5.00:00:00", 25f);
		PlantItem("Papaver Somniferum", PlantType.poppy, 45f, 0.3f, 14f, "15.00:00:00", 30f);
		PlantItem("Hungarian Blue", PlantType.poppy, 55f, 0.5f, 16f, "16.00:00:00", 35f);

		// The arguments are the pot type, the substrate it needs, the price and the soil capacity.
		// The capacity shows in the description divided by 1000, so 5000 gives "5 l".
		PotItem("Clay Pot", PotType.soilPot, SubstrateType.soil, 5f, 5000f);
		PotItem("Hydro Pot", PotType.hydroPot, SubstrateType.hydro, 15f, 8000f);
		PotItem("Auto Pot", PotType.autoIrrigatedPot, SubstrateType.soil, 30f, 10000f);
		PotItem("Mushroom Box", PotType.mushroomBox, SubstrateType.breedigGround, 12f, 3000f);

		// The last argument is the amount in grams. Potting Soil's 5000 g become "5 kg" in its
		// description and a water stock of 2000.
		SubstrateItem("Potting Soil", SubstrateType.soil, PlantType.all, 3f, 5000f);
		SubstrateItem("Clay Pebbles", SubstrateType.hydro, PlantType.all, 6f, 4000f);
		SubstrateItem("Rye Spawn", SubstrateType.breedigGround, PlantType.mushroom, 8f, 2000f);

		// The first argument is the tag: "Fertilizer" for the three feeds and "Protection" for the
		// three protections. The protections have the fertilizer type none and a protector type
		// instead, and all six use Script_Fertilizer.
		FertilizerItem("Fertilizer", "Grow Boost", FertilizerType.hemp, ProtectorType.none, 8f, PlantStage.seed, PlantStage.adult);
		FertilizerItem("Fertilizer", "Bloom Boost", FertilizerType.all, ProtectorType.none, 12f, PlantStage.adult, PlantStage.harvest);
		FertilizerItem("Fertilizer", "Myco Feed", FertilizerType.mushroom, ProtectorType.none, 10f, PlantStage.seed, PlantStage.harvest);
		FertilizerItem("Protection", "Neem Oil", FertilizerType.none, ProtectorType.allInsects, 9f, PlantStage.seed, PlantStage.harvest);
		FertilizerItem("Protection", "Mold Stop", FertilizerType.none, ProtectorType.mold, 11f, PlantStage.seed, PlantStage.harvest);
		FertilizerItem("Protection", "Mite Killer", FertilizerType.none, ProtectorType.spiderMite, 10f, PlantStage.seed, PlantStage.harvest);

		// The price comes before the boost value in percent. Growth Booster's description, for
		// example, reads "+10 % grow for one day.".
		BoosterItem("Growth Booster", BoosterType.grow, BoosterTime.day, 15f, 10f);
		BoosterItem("Health Booster", BoosterType.health, BoosterTime.day, 12f, 20f);
		BoosterItem("Strength Booster", BoosterType.strength, BoosterTime.hour, 10f, 15f);
		BoosterItem("Root Booster", BoosterType.grow, BoosterTime.week, 25f, 5f);

		// The price comes before the harvest points. Only the apartment upgrade sets the
		// apartment-type change flag.
		RoomBoosterItem("Extra Grow Space", SiteOfAction.space, false, 100f, 1f);
		RoomBoosterItem("Extra Room", SiteOfAction.room, false, 1000f, 10f);
		RoomBoosterItem("Apartment Upgrade", SiteOfAction.apartment, true, 5000f, 50f);

		// Here the power in watts comes before the price, the reverse of the other items: Power
		// Plus adds 500 W for a price of 200.
		DeviceBoosterItem("Power Plus", 500f, 200f);
		DeviceBoosterItem("Power Max", 1500f, 500f);

		// DeviceItem returns the item's Device so that the type-specific settings can be filled in
		// after it. The variable is reused, and each assignment points it at a new item's Device.
		Device lamp = DeviceItem("Lamp", "Mini Grow LED", DeviceType.lamp, DeviceRoomSpace.RoofSpace, 40f, 60);
		lamp.lightSettings.lightType = LightType.Grow;
		lamp.lightSettings.lightIntensity = 8000f;
		lamp.lightSettings.heatToRoom = 1f;
		lamp.lightSettings.lightRadius = 1;
		lamp = DeviceItem("Lamp", "Sodium 400", DeviceType.lamp, DeviceRoomSpace.RoofSpace, 90f, 400);
		lamp.lightSettings.lightType = LightType.Butt;
		lamp.lightSettings.lightIntensity = 50000f;
		lamp.lightSettings.heatToRoom = 4f;
		lamp.lightSettings.lightRadius = 2;
		lamp = DeviceItem("Lamp", "LED Panel 300", DeviceType.lamp, DeviceRoomSpace.RoofSpace, 150f, 300);
		lamp.lightSettings.lightType = LightType.Grow;
		lamp.lightSettings.lightIntensity = 40000f;
		lamp.lightSettings.heatToRoom = 2f;
		lamp.lightSettings.lightRadius = 2;
		// This is the only lamp with a discount.
		lamp.discount = 20f;
		lamp = DeviceItem("Lamp", "Daylight Tube", DeviceType.lamp, DeviceRoomSpace.RoofSpace, 20f, 36);
		lamp.lightSettings.lightType = LightType.Daylight;
		lamp.lightSettings.lightIntensity = 3000f;
		lamp.lightSettings.heatToRoom = 0.5f;
		lamp.lightSettings.lightRadius = 1;
		Device fan = DeviceItem("Fan", "Clip Fan", DeviceType.fan, DeviceRoomSpace.RoofSpace, 15f, 20);
		fan.fanSettings.windIntensity = 20f;
		fan.fanSettings.coolingEffectTempRoomspace = 1f;
		fan.fanSettings.filteringEffectRoom = 5f;
		fan = DeviceItem("Fan", "Tube Fan", DeviceType.fan, DeviceRoomSpace.RoofSpace, 45f, 60);
		fan.fanSettings.windIntensity = 50f;
		fan.fanSettings.coolingEffectTempRoomspace = 3f;
		fan.fanSettings.filteringEffectRoom = 30f;
		// Humidifier and dehumidifier differ in humidifierType, and each carries its own water
		// stock.
		Device hum = DeviceItem("Humidifier", "Mist Maker", DeviceType.humidifier, DeviceRoomSpace.RoomSpace, 25f, 30);
		hum.humidifierSettings.humidifierType = HumidifierType.Humidifier;
		hum.humidifierSettings.floatingWaterIntensityRoomspace = 100f;
		hum.waterSupply.maximalWaterStock = 3000f;
		hum = DeviceItem("Humidifier", "Dry Box", DeviceType.humidifier, DeviceRoomSpace.RoomSpace, 35f, 40);
		hum.humidifierSettings.humidifierType = HumidifierType.Dehumidifier;
		hum.humidifierSettings.floatingWaterIntensityRoomspace = 80f;
		hum.waterSupply.maximalWaterStock = 2000f;
		Device irr = DeviceItem("Irrigation", "Drip System", DeviceType.irrigation, DeviceRoomSpace.Pot, 20f, 10);
		irr.irrigationSettings.irrigationType = IrrigationType.AutoPot;
		irr.irrigationSettings.WaterIntensity = 50f;
		irr.waterSupply.maximalWaterStock = 2000f;
		// The watering can is listed at 0 W.
		irr = DeviceItem("Irrigation", "Watering Can", DeviceType.irrigation, DeviceRoomSpace.Pot, 5f, 0);
		irr.irrigationSettings.irrigationType = IrrigationType.wateringCan;
		irr.irrigationSettings.WaterIntensity = 100f;
		irr.waterSupply.maximalWaterStock = 1000f;
		// Both water supplies sit in the room at pH 7 and EC 0.5. They differ only in stock:
		// 10,000 against 50,000.
		Device supply = DeviceItem("Supply", "Water Canister", DeviceType.watersupply, DeviceRoomSpace.Room, 10f, 0);
		supply.waterSupply.maximalWaterStock = 10000f;
		supply.waterSupply.actualPhValue = 7f;
		supply.waterSupply.actualEcValue = 0.5f;
		supply = DeviceItem("Supply", "Water Tank", DeviceType.watersupply, DeviceRoomSpace.Room, 30f, 0);
		supply.waterSupply.maximalWaterStock = 50000f;
		supply.waterSupply.actualPhValue = 7f;
		supply.waterSupply.actualEcValue = 0.5f;
		// Meters need nothing beyond their meter type, which is set straight on the returned
		// Device.
		DeviceItem("Meter", "pH Meter", DeviceType.meter, DeviceRoomSpace.Room, 12f, 0).meterSettings.meterType = MeterType.ph;
		DeviceItem("Meter", "Thermometer", DeviceType.meter, DeviceRoomSpace.Room, 8f, 0).meterSettings.meterType = MeterType.thermometer;
		DeviceItem("Meter", "Hygrometer", DeviceType.meter, DeviceRoomSpace.Room, 9f, 0).meterSettings.meterType = MeterType.humidity;
		// The price comes before the maximal switched power, here 1000 W and 3000 W.
		TimerItem("Simple Timer", 8f, 1000f);
		TimerItem("Digital Timer", 20f, 3000f);

		// The effect is per litre and can be negative; pH Down's description becomes "-0.5 ph per
		// litre of water.".
		ModifierItem("pH Down", ModifierType.ph, 6f, -0.5f);
		ModifierItem("EC Plus", ModifierType.ec, 7f, 0.3f);

		// Packages and the ad product take their ID as the first argument and the object's name;
		// the display names follow it.
		PackageItem("package_small", "Small Package", "Kleines Paket", 50f);
		PackageItem("package_big", "Big Package", "Großes Paket", 300f);
		AdProductItem("no_ads", "No Ads", "Keine Werbung");
		// Money points come before harvest points, and no price is set.
		MoneyPackItem("Money Pack S", 1000f, 10f);
		MoneyPackItem("Money Pack L", 10000f, 100f);

		// These carry the same infection rate and radius as the susceptibility SubstrateItem gives
		// each substrate.
		DiseaseItem("Mold", Diseases.mold, SpreadRate.Normal);
		DiseaseItem("Spider Mites", Diseases.spidermite, SpreadRate.Fast);
		DiseaseItem("Aphids", Diseases.aphid, SpreadRate.Slow);

		// 23 achievement IDs. Each becomes an "Archivement" root named by its ID, with both
		// display names equal to the ID and five steps to complete.
		foreach (string id in new[] { "EnterCity", "EnterShop", "EnterShop_Growing", "EnterShop_Hardware", "EnterShop_Chemicals",
			"EnterShop_RealPurchase", "EnterBank", "ChangeMoney", "EnterPoliceStation", "PayPenalty", "BribePoliceman",
			"SpeakOfficer", "SpeakDealer", "EnterInternetCafe", "EnterCasino", "PlayGame", "RedeemPackages", "TestDrugs",
			"SmokeDope", "SmokeMushrooms", "SmokeOpium", "StrikeDown", "UsePortal" }) {
			Script_Archivement a = Item<Script_Archivement>(id, "Archivement");
			a.Image = Tex("archivement" + id);
			a.archivementName = id;
			a.archivementNameDE = id;
			a.archivment.ID = id;
			a.archivment.maxStepValue = 5;
		}
	}

	static void PlantItem(string name, PlantType type, float price, float wp, float perGramm, string growTime, float harvestMass) {
		// Tagged "Plant", the tag listed in the casino's objectTags.
		Script_Plant sp = Item<Script_Plant>(name, "Plant");
		sp.plantImage = Tex(name);
		sp.plantDescription = "A " + type + " plant.";
		// Casting to PlantTypeDE picks the member with the same underlying value, so the German
		// enum must list its members at the same values as PlantType. The same holds for every
		// other DE cast below.
		sp.plantDescriptionDE = "Eine " + (PlantTypeDE)type + "-Pflanze.";
		sp.plantSmokingDescription = "Relaxing.";
		sp.plantSmokingDescriptionDE = "Entspannend.";
		// Three parts per branch, matched by the three materials per branch at the end: wood,
		// leaves and buds.
		sp.numberOfDifferentParts = 3;
		Plant p = sp.plant;
		p.plantName = name;
		p.plantType = type;
		p.price = price;
		p.harvestPoints = wp;
		p.sellingCostsPerGramm = perGramm;
		// Only mushrooms need the breeding ground; hemp and poppy both need soil.
		p.neededSubstrateType = type == PlantType.mushroom ? SubstrateType.breedigGround : SubstrateType.soil;
		// Only hemp is marked as smelling.
		p.isSmelling = type == PlantType.hemp;
		p.insectResistance = 50f;
		p.requiredWind = 20f;
		p.requiredMilliliterWaterInTheHour = 20f;
		p.HoursToDeathWithoutWater = 72;
		p.substrateQualityReductionPerDayInPercent = 5f;
		p.humidityIncreaseMaximalInPercent = 5f;
		// Mushrooms differ from the other two types in the lines from here on. They get 500
		// instead of 20,000 light intensity, no grow or flower light type, 0 light hours instead
		// of 18 and 12, and humidity of 90 and 85 instead of 60 and 45. All other needs are the
		// same for every plant.
		p.requiredLightIntensity = type == PlantType.mushroom ? 500f : 20000f;
		p.growStrength = 100f;
		p.startAccelerationBooster = PlantStage.young;
		p.lightTypeGrow = type == PlantType.mushroom ? LightType.None : LightType.Grow;
		p.requiredLightGrowthHoursADay = type == PlantType.mushroom ? 0f : 18f;
		p.requiredHumidityGrowth = type == PlantType.mushroom ? 90f : 60f;
		p.requiredTemperatureGrowth = 24f;
		p.requiredPhValueGrowth = 6f;
		p.requiredEcValueGrowth = 1.2f;
		p.lightTypeButt = type == PlantType.mushroom ? LightType.None : LightType.Butt;
		p.requiredLightFlowerHoursADay = type == PlantType.mushroom ? 0f : 12f;
		p.requiredHumidityButt = type == PlantType.mushroom ? 85f : 45f;
		p.requiredTemperatureButt = 22f;
		p.requiredPhValueButt = 6.2f;
		p.requiredEcValueButt = 1.6f;
		p.maxGrowTime = growTime;
		p.maxDryTime = "3.00:00:00";
		p.maxHarvestMass = harvestMass;
		p.maxSubstanceShare = 20f;
		p.plantStage = PlantStage.seed;
		// The model in the room: one mesh, a sub-mesh (and material) per part, a MeshCollider for pruning. The first
		// numberOfDifferentParts sub-meshes are the main stem, each further group of as many is a branch that can be cut.
		p.numberOfCuttings = 2;
		GameObject model = New("Model", null, sp.transform, sp.transform.position);
		// 3 parts × (1 stem + 2 cuttings) = 9 sub-meshes, each 0.1 wide and 0.05 high, stacked to
		// a height of 0.45.
		model.AddComponent<MeshFilter>().sharedMesh = Parts(sp.numberOfDifferentParts * (1 + p.numberOfCuttings), 0.1f, 0.05f);
		List<Material> parts = new List<Material>();
		// Builds three groups of three materials in sub-mesh order: stem wood, leaves and buds,
		// then Branch1 and Branch2 the same way. That makes 9 in all, one for each sub-mesh.
		foreach (string branch in new[] { "Stem", "Branch1", "Branch2" }) {
			parts.AddRange(new[] { Mat(name + branch + "Wood"), Mat(name + branch + "Leaves"), Mat(name + branch + "Buds") });
		}
		model.AddComponent<MeshRenderer>().sharedMaterials = parts.ToArray();
		// Added only after the mesh is set on the MeshFilter.
		model.AddComponent<MeshCollider>();
		// Turned off explicitly; as a child it would otherwise come alive with the item root.
		model.SetActive(false);
	}

	static void PotItem(string name, PotType type, SubstrateType substrate, float price, float capacity) {
		Script_Pot sp = Item<Script_Pot>(name, "Pot");
		sp.potImage = Tex(name);
		// The capacity shows divided by 1000, so 5000 gives "A pot for soil, 5 l.".
		sp.description = "A pot for " + substrate + ", " + (capacity / 1000f) + " l.";
		sp.nameDE = name;
		sp.descriptionDE = "Ein Topf für " + (SubstrateTypeDE)substrate + ", " + (capacity / 1000f) + " l.";
		Pot p = sp.pot;
		p.potName = name;
		p.potType = type;
		p.neededSubstrateType = substrate;
		p.price = price;
		p.SoilCapacity = capacity;
		GameObject model = New("Model", null, sp.transform, sp.transform.position);
		// The substrate is a child of the model, placed 0.1 above the item.
		GameObject soil = New("Substrate", null, model.transform, sp.transform.position + new Vector3(0f, 0.1f, 0f));
		soil.AddComponent<MeshRenderer>();
		// Both children are switched off so they stay hidden when the item root activates.
		soil.SetActive(false);
		model.SetActive(false);
	}

	static void SubstrateItem(string name, SubstrateType type, PlantType plants, float price, float gramm) {
		Script_Substrate ss = Item<Script_Substrate>(name, "Substrate");
		ss.substrateImage = Tex(name);
		ss.substrateMaterial = Mat(name);
		ss.description = (gramm / 1000f) + " kg of " + type + ".";
		ss.nameDE = name;
		ss.descriptionDE = (gramm / 1000f) + " kg " + (SubstrateTypeDE)type + ".";
		Substrate s = ss.substrate;
		s.substrateName = name;
		s.substrateType = type;
		s.planttype = plants;
		s.price = price;
		s.quality = 100f;
		s.amountInGramm = gramm;
		s.maxWaterIntakePerKilogram = 400f;
		// The stock holds 0.4 per gram, the same rate as the 400 per kilogram above. So 5000 g of
		// soil hold 2000, 4000 g of pebbles hold 1600, and 2000 g of spawn hold 800.
		s.waterSupply.maximalWaterStock = gramm * 0.4f;
		s.waterSupply.actualPhValue = 6.5f;
		s.waterSupply.actualEcValue = 1f;
		// The pest a plant in this substrate may catch (the disease catalogue's values).
		Plant_Disease d = s.diseaseSusceptibility = new Plant_Disease();
		d.plantDiseases = type == SubstrateType.soil ? Diseases.aphid : Diseases.spidermite;
		d.diseaseName = type == SubstrateType.soil ? "Aphids" : "Spider Mites";
		d.spreadRate = type == SubstrateType.soil ? SpreadRate.Slow : SpreadRate.Fast;
		d.contagious = true;
		d.infectionRate = 20;
		d.infectionRadius = 1;
	}

	static void FertilizerItem(string tag, string name, FertilizerType ft, ProtectorType pt, float price, PlantStage from, PlantStage to) {
		// The tag argument is the only thing that separates feeds from protections; the component
		// type is the same.
		Script_Fertilizer sf = Item<Script_Fertilizer>(name, tag);
		sf.fertilizerImage = Tex(name);
		sf.description = name + ", 1 kg.";
		sf.nameDE = name;
		sf.descriptionDE = name + ", 1 kg.";
		Fertilizer f = sf.fertilizer;
		f.fertilizerName = name;
		f.fertilizerType = ft;
		f.protectorType = pt;
		f.price = price;
		f.quality = 80;
		// 1000 g, matching the "1 kg" in both descriptions.
		f.amountInGramm = 1000;
		f.dosage = 10;
		f.usableFromPlantstage = from;
		f.usableToPlantstage = to;
		// Every fertilizer and every protection acts on the grow space.
		f.siteOfAction = SiteOfAction.space;
	}

	static void BoosterItem(string name, BoosterType type, BoosterTime time, float price, float value) {
		Script_Booster sb = Item<Script_Booster>(name, "Booster");
		sb.boosterImage = Tex(name);
		// The boost value shows as a percentage; Health Booster, for example, reads "+20 % health
		// for one day.".
		sb.description = "+" + value + " % " + type + " for one " + time + ".";
		sb.nameDE = name;
		sb.descriptionDE = "+" + value + " % " + (BoosterTypeDE)type + " für eine(n) " + (BoosterTimeDE)time + ".";
		Booster b = sb.booster;
		b.boosterName = name;
		b.boosterType = type;
		b.boosterTime = time;
		// One unit of time, matching the "one" in the description.
		b.numberOfTime = 1;
		b.boostValue = value;
		b.price = price;
		b.siteOfAction = SiteOfAction.space;
	}

	static void RoomBoosterItem(string name, SiteOfAction site, bool typeChange, float price, float wp) {
		Script_RoomBooster sr = Item<Script_RoomBooster>(name, "RoomBooster");
		sr.roomBoosterImage = Tex(name);
		// For example, "Extra Room for your room.".
		sr.description = name + " for your " + site + ".";
		sr.nameDE = name;
		sr.descriptionDE = name + " für dein(en) " + (SiteOfActionDE)site + ".";
		RoomBooster r = sr.roomBooster;
		r.name = name;
		r.siteOfAction = site;
		r.numberOfTheAction = 1;
		r.apartmentTypeChange = typeChange;
		r.price = price;
		r.harvestPoints = wp;
	}

	static void DeviceBoosterItem(string name, float watt, float price) {
		Script_DeviceBooster sd = Item<Script_DeviceBooster>(name, "DeviceBooster");
		sd.boosterImage = Tex(name);
		sd.description = "+" + watt + " W power supply.";
		sd.nameDE = name;
		sd.descriptionDE = "+" + watt + " W Stromversorgung.";
		DeviceBooster d = sd.devicebooster;
		d.boosterName = name;
		d.deviceBoosterType = DeviceBoosterType.power;
		// The boost value is the wattage. This booster acts on the apartment, unlike the boosters
		// bound to the grow space.
		d.boostValue = watt;
		d.price = price;
		d.siteOfAction = SiteOfAction.apartment;
	}

	static Device DeviceItem(string tag, string name, DeviceType type, DeviceRoomSpace place, float price, int watt) {
		Script_Device sd = Item<Script_Device>(name, tag);
		sd.deviceImage = Tex(name);
		// Both descriptions are the same text, for example "Mini Grow LED, 60 W.".
		sd.description = name + ", " + watt + " W.";
		sd.nameDE = name;
		sd.descriptionDE = name + ", " + watt + " W.";
		Device d = sd.device;
		d.deviceName = name;
		d.deviceType = type;
		d.deviceRoomSpace = place;
		d.price = price;
		d.devicePower = watt;
		// Intensity and current intensity both start at 100.
		d.intensity = 100f;
		d.currentIntensity = 100f;
		d.maxRuntimeDeviceHours = 10000;
		// Returned so that Catalogue can fill in the settings for the device's type.
		return d;
	}

	static void TimerItem(string name, float price, float maxPower) {
		Script_Timer st = Item<Script_Timer>(name, "Timer");
		st.deviceImage = Tex(name);
		// For example, "Switches a device up to 1000 W.".
		st.description = "Switches a device up to " + maxPower + " W.";
		st.nameDE = name;
		st.descriptionDE = "Schaltet ein Gerät bis " + maxPower + " W.";
		Device_Timer t = st.timer;
		t.deviceName = name;
		t.deviceType = DeviceType.timer;
		t.price = price;
		t.maxPower = maxPower;
		t.maxRuntimeDeviceHours = 10000;
	}

	static void ModifierItem(string name, ModifierType type, float price, float effect) {
		Script_Modifier sm = Item<Script_Modifier>(name, "Modifier");
		sm.modifierImage = Tex(name);
		sm.description = effect + " " + type + " per litre of water.";
		sm.nameDE = name;
		sm.descriptionDE = effect + " " + type + " pro Liter Wasser.";
		Modifier m = sm.modifier;
		m.modifierName = name;
		m.modifierType = type;
		m.price = price;
		m.amountInMilliliter = 500;
		m.dosage = 5;
		m.effectPerLiterWater = effect;
	}

	// Packages and ad products are named by their store product ID.
	static void PackageItem(string id, string name, string nameDE, float wp) {
		// The ID becomes the object's name, while the English name goes on the package data. The
		// harvest points show in both descriptions, for example "50 WP.".
		Script_Package sp = Item<Script_Package>(id, "Package");
		sp.packageImage = Tex(id);
		sp.description = wp + " WP.";
		sp.nameDE = nameDE;
		sp.descriptionDE = wp + " WP.";
		sp.package.packageName = name;
		sp.package.description = wp + " WP.";
		sp.package.valueHarvestPointsGet = wp;
	}

	static void AdProductItem(string id, string name, string nameDE) {
		Script_AdProduct sa = Item<Script_AdProduct>(id, "AdProduct");
		sa.AdProductImage = Tex(id);
		sa.description = "Play without ads.";
		sa.nameDE = nameDE;
		sa.descriptionDE = "Spiele ohne Werbung.";
		sa.AdProduct.adName = name;
		sa.AdProduct.description = "Play without ads.";
		sa.AdProduct.allGame = true;
	}

	static void MoneyPackItem(string name, float mp, float wp) {
		Script_MoneyPack sm = Item<Script_MoneyPack>(name, "MoneyPack");
		sm.moneyPackImage = Tex(name);
		sm.nameDE = name;
		// The German description sits on the component and the English one only on the money pack
		// data, for example "1000 MP and 10 WP.".
		sm.descriptionDE = mp + " MP und " + wp + " WP.";
		sm.moneyPack.name = name;
		sm.moneyPack.description = mp + " MP and " + wp + " WP.";
		sm.moneyPack.mp = mp;
		sm.moneyPack.wp = wp;
	}

	static void DiseaseItem(string name, Diseases kind, SpreadRate rate) {
		Script_Disease sd = Item<Script_Disease>(name, "Disease");
		sd.diseaseImage = Tex(name);
		sd.diseaseDescription = name + " weakens the plant.";
		sd.nameDE = name;
		sd.descriptionDE = name + " schwächt die Pflanze.";
		Plant_Disease d = sd.disease;
		d.plantDiseases = kind;
		d.diseaseName = name;
		d.diseaseDescription = name + " weakens the plant.";
		d.spreadRate = rate;
		d.contagious = true;
		d.infectionRate = 20;
		d.infectionRadius = 1;
	}

	static T Item<T>(string name, string tag) where T : Component {
		// Parentless, so the object is inactive and in roots. It is placed 10 below the origin,
		// and the new component is returned so the caller can fill its data.
		return New(name, tag, null, new Vector3(0f, -10f, 0f)).AddComponent<T>();
	}

	// ---------------------------------------------------------------- the city

	// The city root (off until GUI_CityScreen turns it on): CityBuilder puts one district together from the templates.
	static GameObject City(Camera cam) {
		// The city root, which the activation loop skips.
		GameObject city = New("City", null, null, Vector3.zero);
		CityDestrict d = new CityDestrict();
		d.name = "Downtown";
		d.place = new Point();
		d.sizeOfDestrictGround = 100;
		d.surroundingType = SurroundingType.low;
		// A Template, so it is inactive and not in roots. It is tagged "Terrain" and given its
		// information texts next.
		d.destrictParent = Template("Downtown", typeof(MeshFilter), typeof(MeshRenderer), typeof(MeshCollider), typeof(TerrainPerlin));
		d.destrictParent.tag = "Terrain";
		d.destrictParent.AddComponent<Script_ObjectInformation>().informationEN = "Downtown";
		d.destrictParent.GetComponent<Script_ObjectInformation>().informationDE = "Innenstadt";
		// The templates of the walk-over loot the district scatters.
		d.collecableObjectsDestrictParent = new List<GameObject> { Pistol(), EnergyDrink() };
		// Buildings stand in one row at z 3: the apartment house at x 0, the property at 6, the
		// shops from -3 to -12 every 3, then the bank at 3 and the police, internet café and
		// casino at 9, 12 and 15. The portal is at the origin and the crate at (2, 1). The
		// portal's destinations use these same x values.
		d.destrictObjects = new List<CityObject> {
			At(ApartmentHouse("Apartment House", "Appartment", false), 0f, 3f),
			At(ApartmentHouse("Property", "Property", true), 6f, 3f),
			At(Building("Growshop", "Door_Shop", shopType.seedgrowing, "Growshop", "Growshop"), -3f, 3f),
			At(Building("Hardware Store", "Door_Shop", shopType.hardware, "Hardware Store", "Baumarkt"), -6f, 3f),
			At(Building("Chemist", "Door_Shop", shopType.chemicals, "Chemist", "Drogerie"), -9f, 3f),
			At(Building("App Store", "Door_Shop", shopType.realPurchasing, "App Store", "App Store"), -12f, 3f),
			At(Building("Bank", "Door_Bank", shopType.all, null, null), 3f, 3f),
			At(Building("Police Station", "Door_Police", shopType.all, null, null), 9f, 3f),
			At(Building("Internet Cafe", "Door_InternetCafe", shopType.all, null, null), 12f, 3f),
			At(Building("Casino", "Door_Casino", shopType.all, null, null), 15f, 3f),
			At(Portal(), 0f, 0f),
			At(Crate(), 2f, 1f),
		};
		// Only the thug is unfriendly. The officer stands at z -1.5, so At turns him 180 degrees.
		d.destrictNPCs = new List<CityObject> {
			At(Npc("Officer Miller", "PoliceOfficer", cam, true), 1f, -1.5f),
			At(Npc("Dealer Joe", "Dealer", cam, true), -2f, 1.5f),
			At(Npc("Street Thug", "Enemy", cam, false), 4f, 1.5f),
		};
		// All of these stand at z of 1 or more, so none is turned.
		d.destrictDecorations = new List<CityObject> {
			At(StreetLamp(), 1.5f, 1f),
			At(Weathervane(), -1.5f, 6f),
			At(Fountain(), 3f, 6f),
			At(Square(), 0f, 8f),
			At(ConstructionSite(), 6f, 6f),
		};
		// The builder gets a list with this single district.
		city.AddComponent<CityBuilder>().destricts = new List<CityDestrict> { d };
		return city;
	}

	// The top of the district's ground (TerrainPerlin's hills are up to 1 high).
	const float Ground = 0.9f;

	// A template's place on the district's ground; the buildings south of the street turn their door to it.
	static CityObject At(GameObject template, float x, float z) {
		CityObject o = new CityObject();
		o.cityObject = template;
		o.place = new ObjectPoint();
		// Every template's height is Ground, 0.9.
		o.place.position = new Vector3(x, Ground, z);
		// Turned 180 degrees about y only for z below 0; z of 0 and above keeps 0.
		o.place.rotation = new Vector3(0f, z < 0f ? 180f : 0f, 0f);
		return o;
	}

	// An apartment house (or a property for sale, with its fence to call the seller): Script_Apartment and ApartmentBuilder,
	// and the parts ApartmentBuilder turns on once the house stands (its floor and door).
	static GameObject ApartmentHouse(string name, string tag, bool forSale) {
		// A Template tagged "Appartment" or "Property".
		GameObject house = Template(name);
		house.tag = tag;
		Script_Apartment sa = house.AddComponent<Script_Apartment>();
		// Houses that are not for sale get an empty seller name.
		sa.SellerName = forSale ? "Mr. Brick" : "";
		sa.mp = 600f;
		sa.wp = 4f;
		sa.apartment.apartmentName = name;
		sa.apartment.apartmentAdress = "Main Street";
		sa.apartment.apartmentType = ApartmentType.LowerWorkingClass;
		sa.apartment.livingSourroundings = SurroundingType.low;
		sa.apartment.temperatureStandard = 21f;
		sa.apartment.humidityStandard = 50f;
		sa.apartment.powerSupply = 17500f;
		ApartmentBuilder ab = house.AddComponent<ApartmentBuilder>();
		ab.ApartmentSize = new Vector2(2f, 2f);
		// A property starts unbuilt and a normal house starts built, so isProperty and isBuilded
		// are always opposite here.
		ab.isProperty = forSale;
		ab.isBuilded = !forSale;
		// The floor sits 0.5 up with a 2 × 1 × 2 box, so it spans 0 to 1 above the pivot and
		// matches ApartmentSize's 2 × 2 in plan.
		GameObject floor = New("Floor", null, house.transform, house.transform.position + new Vector3(0f, 0.5f, 0f));
		floor.AddComponent<BoxCollider>().size = new Vector3(2f, 1f, 2f);
		floor.SetActive(false);
		ab.propertyObject = New("Lot", null, house.transform, house.transform.position);
		// The fence is 2 wide, with the same height and vertical centre as a door, 1 in front of
		// the pivot.
		BoxCollider fence = New("BuildingFence", null, ab.propertyObject.transform, new Vector3(0f, 0.25f, -1f)).AddComponent<BoxCollider>();
		fence.center = new Vector3(0f, -0.45f, 0f);
		fence.size = new Vector3(2f, 1.4f, 0.1f);
		// The lot and the apartment door both start off.
		ab.propertyObject.SetActive(false);
		Door(house.transform, "Door_Apartment").SetActive(false);
		return house;
	}

	// A building with its door; shops, police and internet café keep their opening hours (the game's 0 to 24) on the door.
	static GameObject Building(string name, string door, shopType shop, string shopName, string shopNameDE) {
		GameObject building = Template(name);
		// A 2 × 2 × 2 box centred 1 up, so it spans 0 to 2 above the pivot.
		building.AddComponent<BoxCollider>().size = new Vector3(2f, 2f, 2f);
		building.GetComponent<BoxCollider>().center = new Vector3(0f, 1f, 0f);
		GameObject d = Door(building.transform, door);
		// The bank and casino get only a door, without Script_Building.
		if (door == "Door_Shop" || door == "Door_Police" || door == "Door_InternetCafe") {
			d.AddComponent<Script_Building>();
		}
		// Only the four shops pass a shop name, so only their doors get Script_Shop. The
		// shopType.all that the others pass is never read.
		if (shopName != null) {
			Script_Shop ss = d.AddComponent<Script_Shop>();
			ss.shop.shopType = shop;
			ss.shop.name = shopName;
			ss.shop.nameDE = shopNameDE;
		}
		return building;
	}

	// A door (and the property's fence) reaches down to the lowest ground before it (the district's hills are 0 to 1 high),
	// so the front ray of an avatar standing in a dip finds it.
	static GameObject Door(Transform building, string name) {
		// New sets a world position, and the template stands at the origin, so this is also the
		// door's offset: 1.05 in front. With the template set at At's (x, 0.9, 3), the door's
		// centre lands at y 1.15, z 1.95.
		GameObject d = New(name, null, building, new Vector3(0f, 0.25f, -1.05f));
		BoxCollider box = d.AddComponent<BoxCollider>();
		// The door sits 0.25 up and its box centre 0.45 below that, with a height of 1.4. So the
		// box spans -0.9 to 0.5 around the building's pivot, which is world y 0 to 1.4 at Ground
		// 0.9.
		box.center = new Vector3(0f, -0.45f, 0f);
		box.size = new Vector3(0.4f, 1.4f, 0.1f);
		return d;
	}

	static GameObject Npc(string name, string tag, Camera cam, bool friendly) {
		// The tag set here decides below whether an officer or dealer component is added.
		GameObject npc = Template(name);
		npc.tag = tag;
		// The same capsule as the player's body, spanning 0 to 0.4 above the pivot.
		CapsuleCollider capsule = npc.AddComponent<CapsuleCollider>();
		capsule.center = new Vector3(0f, 0.2f, 0f);
		capsule.radius = 0.1f;
		capsule.height = 0.4f;
		// The body a trigger message needs (LootWeaponScript makes it kinematic; EnemyAI drops it when he falls).
		npc.AddComponent<Rigidbody>();
		// Sounds finds this source further down and adds no second one.
		npc.AddComponent<AudioSource>();
		// EnemyAI plays them by place: 0 idle, 1 walk, 2 when it fires, 4 when it is hit, 5 when it falls; each takes a second.
		Animation anim = npc.AddComponent<Animation>();
		// This order fixes the indices named in the comment above: 0 idle, 1 walk, 2 attack, 3
		// jump, 4 gothit, 5 death.
		foreach (string clip in new[] { "idle", "walk", "attack", "jump", "gothit", "death" }) {
			anim.AddClip(World.NewAnimationClip(clip, 1f), clip);
		}
		EnemyAI ai = npc.AddComponent<EnemyAI>();
		ai.isFriendly = friendly;
		ai.unfriendlyAfterHit = true;
		// Friendly NPCs get normal behaviour and the unfriendly one courageous; all of them turn
		// unfriendly after a hit.
		ai.behaviour = friendly ? AIBehaviour.normal : AIBehaviour.courageous;
		ai.myGuiCamera = cam;
		// Clips(name, 3) here and Sounds(npc, 3) below each make three clips with the same names,
		// name0 to name2, as separate objects.
		ai.audioEffectClips.AddRange(Clips(name, 3));
		ai.WeaponObject = Template("Shot", typeof(SphereCollider), typeof(MeshFilter), typeof(MeshRenderer));
		ai.WeaponObject.GetComponent<SphereCollider>().isTrigger = true;
		ai.WeaponMaterial = Mat("Shot");
		// Only unfriendly NPCs shoot.
		ai.isShooting = !friendly;
		ai.shootingSpeed = 2f;
		ai.shootingLength = 3f;
		ai.DistanceAllActions = 10f;
		ai.minimalDistance = 0.3f;
		ai.targetDistanceAttack = 1f;
		ai.walkingSpeed = 0.3f;
		ai.attackSpeed = 0.5f;
		ai.minimalDamage = 5f;
		ai.fieringDistance = 2f;
		ai.fallingThreshhold = 0.5f;
		ai.fallingSpeed = 2f;
		ai.fallingDamagePerSecond = 10f;
		ai.fromSurfaceToCenter = 0.04f;
		ai.surfaceSpeedDown = 1f;
		ai.scannerSpeed = 0.1f;
		ai.scanUpMax = 0.5f;
		ai.scanDownMax = 0.5f;
		ai.experienceGivenDeadEnemy = 10f;
		Sounds(npc, 3);
		// An NPC's loot is searched once it is down (EnemyAI sets searchForLoot), not taken by walking into him.
		LootScript loot = npc.AddComponent<LootScript>();
		loot.isTriggeredLoot = false;
		loot.loot.name = "Wallet";
		loot.loot.nameDE = "Geldbörse";
		loot.loot.money = 20f;
		loot.loot.expPoints = 5;
		// Only the officer and dealer tags get an extra component.
		if (tag == "PoliceOfficer") {
			Script_Policeman pm = npc.AddComponent<Script_Policeman>();
			// Drops the first eight characters, the length of "Officer ", so an officer's name has
			// to begin with that prefix.
			pm.officersName = name.Substring("Officer ".Length);
			pm.bribeCosts = 100f;
		} else if (tag == "Dealer") {
			Script_Dealer sd = npc.AddComponent<Script_Dealer>();
			sd.dealer.name = name;
			// The dealer takes all three plant types.
			sd.dealer.plantTypes = new List<PlantType> { PlantType.hemp, PlantType.mushroom, PlantType.poppy };
			sd.dealer.factor = 80f;
		}
		return npc;
	}

	// The portal stands where the avatar arrives in the city (it looks along +z); each destination but the park lands it
	// 0.35 before a door or the property's fence on the street side, still facing +z, so its front ray finds the door.
	static GameObject Portal() {
		GameObject portal = Template("Portal");
		// Walked into, not stood before: on "Ignore Raycast" (layer 2), so the avatar's front ray lets him in.
		portal.layer = 2;
		// With its default size unchanged and its centre 0.5 up, the gate spans 0 to 1 above the
		// pivot.
		BoxCollider gate = portal.AddComponent<BoxCollider>();
		gate.center = new Vector3(0f, 0.5f, 0f);
		gate.isTrigger = true;
		Sounds(portal, 4);
		Script_Portal_Terrain pt = portal.AddComponent<Script_Portal_Terrain>();
		// Eleven destinations. Each x equals the x its building has in City, and z 1.6 lies 0.35
		// before the door centre at 3 − 1.05 = 1.95. The park at (-20, 20) has no building.
		pt.destinations = new List<Script_Portal_Terrain.PortalDestination> {
			Destination("Main Street", "Hauptstraße", 0f, 1.6f),
			Destination("Property", "Grundstück", 6f, 1.6f),
			Destination("Growshop", "Growshop", -3f, 1.6f),
			Destination("Hardware Store", "Baumarkt", -6f, 1.6f),
			Destination("Chemist", "Drogerie", -9f, 1.6f),
			Destination("App Store", "App Store", -12f, 1.6f),
			Destination("Bank", "Bank", 3f, 1.6f),
			Destination("Police Station", "Polizeiwache", 9f, 1.6f),
			Destination("Internet Cafe", "Internetcafé", 12f, 1.6f),
			Destination("Casino", "Casino", 15f, 1.6f),
			Destination("City Park", "Stadtpark", -20f, 20f),
		};
		return portal;
	}

	static Script_Portal_Terrain.PortalDestination Destination(string en, string de, float x, float z) {
		Script_Portal_Terrain.PortalDestination d = new Script_Portal_Terrain.PortalDestination();
		// The height is left at 0.
		d.goto_Position = new Vector3(x, 0f, z);
		d.landingTextEN = en;
		d.landingTextDE = de;
		return d;
	}

	// A crate that breaks (its loot inside): a box mesh of two sub-meshes and its MeshCollider.
	static GameObject Crate() {
		GameObject crate = Template("Crate");
		// Two boxes, each 0.3 wide and 0.3 high, stacked to 0.6. The two materials follow in the
		// same sub-mesh order.
		crate.AddComponent<MeshFilter>().sharedMesh = Parts(2, 0.3f, 0.3f);
		crate.AddComponent<MeshRenderer>().sharedMaterials = new[] { Mat("CrateWood"), Mat("CrateInside") };
		crate.AddComponent<MeshCollider>();
		DestroyableObject d = crate.AddComponent<DestroyableObject>();
		d.destroyOnlyAPart = true;
		d.deformTheMesh = true;
		d.deformingNumberBeforeDestroy = 2;
		// Both effects are Templates, inactive and not in roots.
		d.explosionDestroy = Template("Explosion");
		d.explosionDeform = Template("Splinters");
		Sounds(crate, 3);
		LootScript loot = crate.AddComponent<LootScript>();
		loot.loot.name = "Bullets";
		loot.loot.nameDE = "Munition";
		// The crate's loot is 10 bullets.
		loot.loot.bullets = 10;
		return crate;
	}

	// Walk-over loot the district scatters (collectables): a trigger the player steps into, turning on the spot (Rotator).
	static GameObject Collectable(string name, string nameDE) {
		GameObject item = Template(name);
		// On layer 2, like the portal.
		item.layer = 2;
		// Placed 0.1 above Ground, at 1.0.
		item.transform.position = new Vector3(0f, Ground + 0.1f, 0f);
		item.AddComponent<LODGroup>();
		SphereCollider zone = item.AddComponent<SphereCollider>();
		zone.radius = 0.15f;
		zone.isTrigger = true;
		item.AddComponent<Rotator>();
		Sounds(item, 3);
		LootScript loot = item.AddComponent<LootScript>();
		loot.loot.name = name;
		loot.loot.nameDE = nameDE;
		return item;
	}

	// A weapon: its bullets come with it.
	static GameObject Pistol() {
		GameObject pistol = Collectable("Pistol", "Pistole");
		LootWeaponScript w = pistol.AddComponent<LootWeaponScript>();
		w.uniqueId = "weapon-pistol";
		w.lootWeapon.nameOfWeapon = "Pistol";
		w.lootWeapon.bullets = 50;
		w.lootWeapon.maxBullets = 50;
		// The loot's bullet count is copied from the weapon, so both hold 50.
		pistol.GetComponent<LootScript>().loot.bullets = w.lootWeapon.bullets;
		return pistol;
	}

	static GameObject EnergyDrink() {
		GameObject drink = Collectable("Energy Drink", "Energydrink");
		LootItemScript i = drink.AddComponent<LootItemScript>();
		i.uniqueId = "item-energy-drink";
		i.lootItem.nameOfItem = "Energy Drink";
		i.lootItem.effectOnHealth = 50f;
		// The loot's health is copied from the item, so both hold 50.
		drink.GetComponent<LootScript>().loot.health = i.lootItem.effectOnHealth;
		return drink;
	}

	// A weathervane turning on every axis (MoveObject).
	static GameObject Weathervane() {
		GameObject vane = Template("Weathervane");
		vane.AddComponent<MoveObject>().rotateObject = true;
		return vane;
	}

	// A fountain whose imported model carries its animation take, played while it is on (Script_AnimationIncludedObject).
	static GameObject Fountain() {
		GameObject fountain = Template("Fountain");
		// The model is a child at the origin. TransformWithAnimation points at this child, which
		// holds the 2-second clip, not at the fountain root.
		GameObject model = New("Fountain Model", null, fountain.transform, Vector3.zero);
		model.AddComponent<Animation>().AddClip(World.NewAnimationClip("Default Take", 2f), "Default Take");
		fountain.AddComponent<Script_AnimationIncludedObject>().TransformWithAnimation = model.transform;
		return fountain;
	}

	// A paved square: a plain plane mesh whose UVs are laid from above when it starts (ReInitMeshUV).
	static GameObject Square() {
		GameObject square = Template("Square");
		Mesh plane = new Mesh();
		// A 4 × 4 plane at y 0 with corners at ±2.
		plane.vertices = new[] { new Vector3(-2f, 0f, -2f), new Vector3(2f, 0f, -2f), new Vector3(2f, 0f, 2f), new Vector3(-2f, 0f, 2f) };
		// Both triangles run clockwise seen from above, (-2,-2) to (2,2) to (2,-2) and (-2,-2) to
		// (-2,2) to (2,2), which Unity treats as the front face. No UVs are set here.
		plane.triangles = new[] { 0, 2, 1, 0, 3, 2 };
		square.AddComponent<MeshFilter>().sharedMesh = plane;
		square.AddComponent<MeshRenderer>().sharedMaterial = Mat("Paving");
		square.AddComponent<ReInitMeshUV>();
		return square;
	}

	// A construction site whose scaffold is built with it and switched off after its first step (BuildAndSwitchOff).
	static GameObject ConstructionSite() {
		GameObject site = Template("Construction Site");
		// The scaffold stands 1 above the site.
		New("Scaffold", null, site.transform, new Vector3(0f, 1f, 0f)).AddComponent<BuildAndSwitchOff>();
		return site;
	}

	static GameObject StreetLamp() {
		GameObject lamp = Template("Street Lamp");
		// The light keeps its default settings.
		lamp.AddComponent<Light>();
		lamp.AddComponent<Script_NightLight>();
		return lamp;
	}

	// ---------------------------------------------------------------- plain parts

	static GameObject New(string name, string tag, Transform parent, Vector3 position) {
		GameObject go = new GameObject(name);
		if (tag != null) {
			go.tag = tag;
		}
		// Only parentless objects are switched off and listed. Children stay active themselves but
		// are hidden while their parent is off, which is why the callers switch off any child that
		// must stay hidden.
		if (parent == null) {
			go.SetActive(false);
			roots.Add(go);
		} else {
			go.transform.parent = parent;
		}
		// Set after parenting, so this is always a world position, not an offset; with a parent at
		// the origin the two agree.
		go.transform.position = position;
		return go;
	}

	// A prefab: kept off, only cloned by the game.
	static GameObject Template(string name, params System.Type[] components) {
		// Not added to roots and never positioned, so the template sits inactive at the origin.
		// The component types passed in are added in order.
		GameObject go = new GameObject(name);
		go.SetActive(false);
		foreach (System.Type t in components) {
			go.AddComponent(t);
		}
		return go;
	}

	static GameObject Find(string name) {
		// Returns the first root whose name matches, or null if there is none.
		return roots.Find(go => go.name == name);
	}

	static Material Mat(string name) {
		// Makes a new Material on every call, even for a name used before, so no two callers share
		// one.
		Material m = new Material(Shader.Find("Standard"));
		m.name = name;
		return m;
	}

	static Texture2D Tex(string name) {
		// A 2 × 2 texture named as asked.
		Texture2D t = new Texture2D(2, 2);
		t.name = name;
		return t;
	}

	static List<Texture2D> Texs(string name, int count) {
		List<Texture2D> list = new List<Texture2D>();
		for (int i = 0; i < count; i++) {
			// The names get the suffixes 0 to count − 1; a count of 0 gives an empty list.
			list.Add(Tex(name + i));
		}
		return list;
	}

	static List<AudioClip> Clips(string name, int count) {
		List<AudioClip> list = new List<AudioClip>();
		for (int i = 0; i < count; i++) {
			// The clips are named with an index suffix the same way as Texs.
			list.Add(World.NewAudioClip(name + i));
		}
		return list;
	}

	// The object's own sound effects (LootScript, the portal and the screens play them by number).
	static void Sounds(GameObject go, int count) {
		// Checks first, so objects that already have an AudioSource, such as the camera and the
		// NPCs, do not get a second one.
		if (go.GetComponent<AudioSource>() == null) {
			go.AddComponent<AudioSource>();
		}
		// The clip names come from the object's name, for example "Crate0" to "Crate2".
		go.AddComponent<Script_AudioEffectManager>().audioClips.AddRange(Clips(go.name, count));
	}

	static void Animations(GameObject go, params string[] clips) {
		Animation anim = go.AddComponent<Animation>();
		foreach (string c in clips) {
			// Adds a new empty clip under each name.
			anim.AddClip(new AnimationClip(), c);
		}
	}

	// A mesh of `parts` stacked boxes, each its own sub-mesh.
	static Mesh Parts(int parts, float width, float height) {
		// Each part adds 8 vertices, so Parts(2, 0.3, 0.3) builds 16 and the plant's Parts(9, 0.1,
		// 0.05) builds 72.
		List<Vector3> v = new List<Vector3>();
		Mesh mesh = new Mesh();
		int[][] tris = new int[parts][];
		for (int p = 0; p < parts; p++) {
			// Part p spans p·height to (p+1)·height, and w is half the width, so each box is width
			// × height × width. For the plant's 9 parts of 0.05, part 8 spans 0.40 to 0.45.
			float y0 = p * height, y1 = y0 + height, w = width / 2f;
			// b is the index of this part's first vertex, 8 more for each part.
			int b = v.Count;
			v.AddRange(new[] {
				new Vector3(-w, y0, -w), new Vector3(w, y0, -w), new Vector3(w, y0, w), new Vector3(-w, y0, w),
				new Vector3(-w, y1, -w), new Vector3(w, y1, -w), new Vector3(w, y1, w), new Vector3(-w, y1, w) });
			// 36 indices make twelve triangles: four sides, then the top (4,7,6 / 4,6,5) and the
			// bottom (0,1,2 / 0,2,3), all offset by b.
			tris[p] = new[] {
				b, b + 4, b + 5, b, b + 5, b + 1, b + 1, b + 5, b + 6, b + 1, b + 6, b + 2,
				b + 2, b + 6, b + 7, b + 2, b + 7, b + 3, b + 3, b + 7, b + 4, b + 3, b + 4, b,
				b + 4, b + 7, b + 6, b + 4, b + 6, b + 5, b, b + 1, b + 2, b, b + 2, b + 3 };
		}
		// The vertices are set before any triangles, so every index refers to a vertex that
		// exists.
		mesh.vertices = v.ToArray();
		// subMeshCount is set before SetTriangles, giving one sub-mesh per part, which is what
		// lets each part carry its own material.
		mesh.subMeshCount = parts;
		for (int p = 0; p < parts; p++) {
			mesh.SetTriangles(tris[p], p);
		}
		// The bounds are recalculated only after all the triangles are in.
		mesh.RecalculateBounds();
		mesh.RecalculateNormals();
		return mesh;
	}
}
