using System;
using System.IO;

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
}
