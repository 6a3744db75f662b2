using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class SavegameTests {
	[Fact]
	public void ExitSavesAndALoadBringsBackTheCharacter() {
		string data = Play.NewDataFolder();
		Session s = Play.ToApartment("Criminal", "Bob", data);
		string exit = Play.SaveAndQuit(s);
		Assert.Contains("quit requested", exit);
		Assert.DoesNotContain("exception:", exit);

		s = new Session(data);
		s.Do("click Load Game");
		string absence = s.Do("click Bob");
		Assert.Contains("Actions in absence", absence);
		Assert.Equal("Criminal", GameData.activePlayer.name);
		// Only the chosen character's object is active. Grower is one of the others.
		Assert.False(GameData.activePlayer.transform.parent.Find("Grower").gameObject.activeSelf);
		Assert.Equal("Bob", GameData.current.activePlayerData.playerName);
		Assert.Equal(300f, GameData.current.activePlayerData.money);
		Assert.DoesNotContain("exception:", absence);
	}

	// The load brings back the saved room behind the start page, so its plants' time in absence is counted there.
	// (Set-up: a plant in a dry pot on the first space, put into the game's data as the placing screens would.)
	[Fact]
	public void ALoadCountsThePlantsInAbsenceForTheStartPage() {
		string data = Play.NewDataFolder();
		Session s = Play.ToApartment("Grower", "Dana", data);
		// The pot and plant are written straight into the data. roomSpaceObject must say plant, or
		// the space does not count as holding one.
		RoomSpace space = GameData.current.activePlayerData.apartment[0].room[0].roomspace[0];
		space.pot = DeviceManager.DeepCopyPot(GameObject.Find("Clay Pot").GetComponent<Script_Pot>().pot);
		space.plant = PlantManager.DeepCopyPlant(GameObject.Find("Northern Lights").GetComponent<Script_Plant>().plant);
		space.plant.plantHealth = 100f;
		space.plant.plantStrength = 100f;
		space.roomSpaceObject = RoomSpaceObject.plant;
		Play.SaveAndQuit(s);

		s = Play.LoadGame(data, "Dana");
		string absence = s.Do("wait 0.2");
		Assert.Contains("To dry plants: 1", absence);
		// One plant object both before and after the thumb-up, so closing the start page does not
		// build the room a second time.
		Assert.Equal(1, GameData.activePlayer.transform.Find("Plant").childCount);
		string apartment = s.Do("click buttonDaumenHoch");
		Assert.Equal(1, GameData.activePlayer.transform.Find("Plant").childCount);
		Assert.DoesNotContain("exception:", absence + apartment);
	}

	/// <summary>
	/// overwrite names the savegame to replace. It is clicked before the thumb-ups, which is needed
	/// once the limit is reached.
	/// </summary>
	static void NewGameSaved(string data, string name, string overwrite = null) {
		Session s = new Session(data);
		s.Do("click New Game");
		s.Do("type " + name);
		if (overwrite != null) {
			s.Do("click " + overwrite);
		}
		s.Do("click buttonDaumenHoch");
		s.Do("click buttonDaumenHoch");
		s.Do("wait 5.5");
		s.Do("click letsGrowButtonTexture");
		Play.SaveAndQuit(s);
	}

	// A damaged newest savegame file (cut off while written): the list comes from the other, older file.
	[Fact]
	public void ADamagedNewestSaveFileLoadsTheOtherOne() {
		string data = Play.NewDataFolder();
		NewGameSaved(data, "Ann");
		NewGameSaved(data, "Ben");
		// The newest file by last write time is emptied to zero bytes.
		string newest = Directory.GetFiles(Path.Combine(data, "SaveGames")).OrderBy(File.GetLastWriteTimeUtc).Last();
		File.WriteAllBytes(newest, new byte[0]);
		Assert.Contains("Ann - ", new Session(data).Do("click Load Game"));
	}

	// Three savegames at most: a fourth new game must pick one to overwrite; a deleted one stays gone at the next start.
	[Fact]
	public void AFourthGameOverwritesTheChosenOneAndADeleteIsKept() {
		string data = Play.NewDataFolder();
		NewGameSaved(data, "Ann");
		NewGameSaved(data, "Ben");
		NewGameSaved(data, "Cid");
		NewGameSaved(data, "Dan", "Ben");
		Session s = new Session(data);
		string list = s.Do("click Load Game");
		Assert.Contains("Dan - ", list);
		Assert.DoesNotContain("Ben - ", list);
		Assert.Equal(LoadSaveManager.maxSaveGames, LoadSaveManager.savedGames.Count);
		// Dan takes the place of the overwritten Ben, index 1.
		Assert.Equal("Dan", LoadSaveManager.savedGames[1].player.playerName);

		s.Do("click 4");
		list = s.Do("click Really delete?");
		Assert.DoesNotContain("Dan - ", list);
		s = new Session(data);
		list = s.Do("click Load Game");
		Assert.Contains("Ann - ", list);
		Assert.Contains("Cid - ", list);
		Assert.DoesNotContain("Dan - ", list);
		Assert.Equal(2, LoadSaveManager.savedGames.Count);
		// The savegame file stays on disk, now holding the two remaining games.
		Assert.True(File.Exists(Path.Combine(data, "SaveGames", "sggrow.dat")));
	}
}
