using System;
using System.IO;
using System.Linq;

// Shared steps of the tests: a game from its start, played as a player types.
public static class Play {
	/// <summary>
	/// A fresh folder for each call, so tests share no savegames. The "N" format gives 32 hex
	/// digits without hyphens.
	/// </summary>
	public static string NewDataFolder() {
		return Path.Combine(Path.GetTempPath(), "game-tests", Guid.NewGuid().ToString("N"));
	}

	// A new game (start menu, character, name, GUI_Start and its gift, the welcome) up to the apartment screen.
	public static Session ToApartment(string characterClass = "Trader", string name = "Alice", string dataFolder = null) {
		// Without a folder, the game gets a new empty one.
		Session s = new Session(dataFolder ?? NewDataFolder());
		s.Do("click New Game");
		s.Do("click " + characterClass);
		s.Do("type " + name);
		s.Do("click buttonDaumenHoch");
		s.Do("click buttonDaumenHoch");
		s.Do("wait 6");
		s.Do("click letsGrowButtonTexture");
		return s;
	}

	// Settings → exit → thumb-up: the game saves and quits (what the screens showed).
	public static string SaveAndQuit(Session s) {
		s.Do("click settingButtonTextureOff");
		s.Do("click buttonExit");
		// The short wait lets the quit take effect. Both outputs are returned together so the
		// caller can check either.
		return s.Do("click buttonDaumenHoch") + s.Do("wait 0.1");
	}

	// The game started again on the same data folder (version: the game's version number, if another), the named savegame loaded.
	public static Session LoadGame(string dataFolder, string name, string version = null) {
		Session s = new Session(dataFolder, version);
		s.Do("click Load Game");
		s.Do("click " + name);
		return s;
	}

	// As bought in the growshop: a clay pot, potting soil and the named seed in the player's inventory.
	public static void PotSoilAndSeedBought(string seed) {
		Player_Inventory inventory = GameData.current.activePlayerData.inventory;
		inventory.pots.Add(DeviceManager.DeepCopyPot(UnityEngine.GameObject.Find("Clay Pot").GetComponent<Script_Pot>().pot));
		inventory.substrates.Add(PlantManager.DeepCopySubstrate(UnityEngine.GameObject.Find("Potting Soil").GetComponent<Script_Substrate>().substrate));
		inventory.plants.Add(PlantManager.DeepCopyPlant(UnityEngine.GameObject.Find(seed).GetComponent<Script_Plant>().plant));
	}

	// From the room screen of an empty space: the clay pot placed, filled with the potting soil and the seed planted, through
	// the pot screen.
	public static void PotSoilAndSeedOnTheSpace(Session s, string seed) {
		s.Do("click toPotSpace");
		s.Do("click potsButtonTextureOff");
		s.Do("click Clay Pot");
		s.Do("click Place Clay Pot");
		s.Do("click substratesButtonTextureOff");
		s.Do("click Potting Soil");
		s.Do("click Put Potting Soil in the Pot");
		s.Do("click plantsButtonTextureOff");
		s.Do("click " + seed);
		s.Do("click Plant " + seed);
	}

	// From the room screen: the device screen of the space (its plant marker), a Water Canister from the inventory placed there
	// as the room's supply and refilled (what the refill showed).
	public static string CanisterPlacedAndRefilled(Session s) {
		s.Do("tap MarkerPlant");
		s.Do("wait 4");
		s.Do("click supplysButtonTextureOff");
		s.Do("click Water Canister");
		s.Do("click Place Water Canister");
		return s.Do("click refillWaterDeviceButtonOff");
	}

	// From the plant screen: the named device from the inventory (its list's button) placed on the roof space above the plant.
	public static void DeviceOnTheRoofSpace(Session s, string inventoryButton, string device) {
		s.Do("click toRoofSpace");
		s.Do("click " + inventoryButton);
		s.Do("click " + device);
		s.Do("click Place " + device);
		s.Do("wait 4");
	}

	// From the apartment to the city, then the avatar stands before the named door facing it (as if walked there): the
	// game's own front ray (PlayerControllerEnhanced.FrontalHitDetection) finds the door in the next frames.
	// shop: which of the "Door_Shop" doors (the building's Script_Shop type).
	public static string ThroughDoor(Session s, string door, shopType? shop = null) {
		s.Do("click CityButtonTexture");
		s.Do("wait 1");
		// The first active and enabled controller. First throws if the city has none.
		PlayerControllerEnhanced pc = UnityEngine.StandIn.Runtime.AllObjects.Select(o => o.GetComponent<PlayerControllerEnhanced>()).First(c => c != null && c.isActiveAndEnabled);
		// Without a shop type, the first active door of that name is taken.
		UnityEngine.GameObject d = UnityEngine.StandIn.Runtime.AllObjects.First(o => o.name == door && o.activeInHierarchy && (shop == null || o.GetComponent<Script_Shop>().shop.shopType == shop));
		UnityEngine.Transform building = d.transform.parent;
		// 0.35 units short of the door along the building's forward axis. Turned to the building's
		// rotation, the avatar then looks at the door.
		UnityEngine.Vector3 front = d.transform.position - building.forward * 0.35f;
		// The avatar keeps its own height, so only x and z move.
		pc.transform.position = new UnityEngine.Vector3(front.x, pc.transform.position.y, front.z);
		pc.transform.rotation = building.rotation;
		// Two frames pass so the front ray can find the door. The second frame's output is
		// returned.
		s.Do("show");
		return s.Do("show");
	}
}
