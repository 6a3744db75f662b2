using System;
using System.IO;
using System.Linq;

// Shared steps of the tests: a game from its start, played as a player types.
public static class Play {
	public static string NewDataFolder() {
		return Path.Combine(Path.GetTempPath(), "game-tests", Guid.NewGuid().ToString("N"));
	}

	// A new game (start menu, character, name, GUI_Start and its gift, the welcome) up to the apartment screen.
	public static Session ToApartment(string characterClass = "Trader", string name = "Alice", string dataFolder = null) {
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

	// From the apartment to the city, then the avatar stands before the named door facing it (as if walked there): the
	// game's own front ray (PlayerControllerEnhanced.FrontalHitDetection) finds the door in the next frames.
	// shop: which of the "Door_Shop" doors (the building's Script_Shop type).
	public static string ThroughDoor(Session s, string door, shopType? shop = null) {
		s.Do("click CityButtonTexture");
		s.Do("wait 1");
		PlayerControllerEnhanced pc = UnityEngine.StandIn.Runtime.AllObjects.Select(o => o.GetComponent<PlayerControllerEnhanced>()).First(c => c != null && c.isActiveAndEnabled);
		UnityEngine.GameObject d = UnityEngine.StandIn.Runtime.AllObjects.First(o => o.name == door && o.activeInHierarchy && (shop == null || o.GetComponent<Script_Shop>().shop.shopType == shop));
		UnityEngine.Transform building = d.transform.parent;
		UnityEngine.Vector3 front = d.transform.position - building.forward * 0.35f;
		pc.transform.position = new UnityEngine.Vector3(front.x, pc.transform.position.y, front.z);
		pc.transform.rotation = building.rotation;
		s.Do("show");
		return s.Do("show");
	}
}
