using System;
using UnityEngine;
using Xunit;

// The plant screen: the plant's page and pop-ups, watering, pruning, harvest and the harvested plant to the inventory.
// Set-up: the player's inventory gets copies of the catalogue's items, as a purchase in the shops puts them there;
// everything else goes through the game's own screens.
public class PlantTests {
	/// <summary>
	/// Finds the scene's catalogue object by name. If no object has that name, GameObject.Find
	/// returns null and the GetComponent call throws.
	/// </summary>
	internal static T Catalogue<T>(string name) where T : Component {
		return GameObject.Find(name).GetComponent<T>();
	}

	internal static Player_Inventory Inventory { get { return GameData.current.activePlayerData.inventory; } }

	internal static RoomMap Room { get { return GameData.current.activePlayerData.apartment[0].room[0]; } }

	// A new game; a clay pot, potting soil and a Northern Lights seed bought; on the first space the pot is placed, filled and
	// the seed planted through the pot screen (the room's plant marker of an empty space leads to the device screen first).
	internal static Session PlantOnFirstSpace(string data = null) {
		Session s = Play.ToApartment("Trader", "Alice", data);
		Play.PotSoilAndSeedBought("Northern Lights");
		s.Do("tap TheRoom");
		s.Do("tap MarkerPlant");
		s.Do("wait 5");
		Play.PotSoilAndSeedOnTheSpace(s, "Northern Lights");
		s.Do("wait 4");
		return s;
	}

	/// <summary>
	/// Parses the game's date string, moves it back and writes it in the same "dd/MM/yy HH:mm:ss"
	/// form. For example, 9.8 days back is 9 days, 19 hours and 12 minutes earlier.
	/// </summary>
	internal static string Shift(string date, TimeSpan back) {
		return PlayerTimeFormatManager.DateStringToDate(date).Subtract(back).ToString("dd/MM/yy HH:mm:ss");
	}

	// The savegame's times lie in the past: the plant was planted `planted` ago, the last session began `closed` ago.
	internal static void InThePast(TimeSpan planted, TimeSpan closed) {
		Player p = GameData.current.activePlayerData;
		p.actualLoginTime = Shift(p.actualLoginTime, closed);
		Plant plant = Room.roomspace[0].plant;
		// All three plant times move by the same amount, so the growth span and the time to
		// dryness keep their lengths. Only the login time moves by `closed`.
		plant.startGrowthTimeAndDate = Shift(plant.startGrowthTimeAndDate, planted);
		plant.endGrowthTimeAndDate = Shift(plant.endGrowthTimeAndDate, planted);
		plant.plantDryToDate = Shift(plant.plantDryToDate, planted);
	}

	// Back to the room, exit (the game saves), start again, load (the daily present of a new day plays), and back to the
	// plant on the first space. Absence: what the absence page showed.
	internal static string Absence;
	internal static Session SaveLoadAndBackToThePlant(Session s, string data) {
		s.Do("back");
		s.Do("wait 4");
		Play.SaveAndQuit(s);
		s = Play.LoadGame(data, "Alice");
		// Read right after the load, before the thumb-up closes the absence page.
		Absence = s.Do("wait 0.2");
		s.Do("click buttonDaumenHoch");
		s.Do("wait 6");
		s.Do("tap TheRoom");
		s.Do("wait 4");
		s.Do("tap MarkerPlant");
		s.Do("wait 4");
		return s;
	}

	[Fact]
	public void ThePlantedSeedShowsItsPageItsPopUpAndTheNextSpace() {
		Session s = PlantOnFirstSpace();
		string screen = s.Do("show");
		Assert.Contains("Label \"Northern Lights | seed | ", screen);
		string info = s.Do("click informationButtonOff");
		Assert.Contains("A hemp plant.", info);
		Assert.Contains("40 g", info);
		s.Do("click informationButtonOff");
		string growth = s.Do("click growthIconTextureOff");
		Assert.Contains(Room.roomspace[0].plant.startGrowthTimeAndDate, growth);
		Assert.Contains(Room.roomspace[0].plant.endGrowthTimeAndDate, growth);
		string next = s.Do("click forwardRoomSpaceNumber");
		// Space numbers count from zero here, so 1 is the second space, shown as "2 / 8".
		Assert.Equal(1, GameData.current.actualRoomSpaceNumber);
		Assert.True(GameObject.Find("Main Camera").GetComponent<GUI_RoomScreen>().enabled);
		Assert.False(GameObject.Find("Main Camera").GetComponent<GUI_PlantScreen>().enabled);
		Assert.DoesNotContain("exception:", screen + info + growth + next);
	}

	// Watering takes the water from the room's supply: none at first; then a canister placed on the second space
	// (device screen) and refilled, and the plant watered.
	[Fact]
	public void WateringTakesTheWaterOfTheRoomsSupply() {
		Session s = PlantOnFirstSpace();
		// The canister is only in the inventory and not placed. The room has no supply yet, so the
		// first watering must fail.
		Inventory.watersupply.Add(DeviceManager.DeepCopyDevice(Catalogue<Script_Device>("Water Canister").device));
		string dry = s.Do("click waterButtonTextureOff");
		Assert.Contains("You do not have enough water for it.", dry);
		Assert.Equal(0f, Room.roomspace[0].pot.substrate.waterSupply.actualWaterStock);

		s.Do("wait 4");
		s.Do("click forwardRoomSpaceNumber");
		string refill = Play.CanisterPlacedAndRefilled(s);
		float supply = Room.actualWaterSupply.actualWaterStock;
		Assert.True(supply > 0f);
		s.Do("wait 1");
		s.Do("click backwardRoomSpaceNumber");
		s.Do("wait 4");
		string watered = s.Do("click waterButtonTextureOff");
		Assert.Contains("You watered the Plant.", watered);
		Assert.True(Room.roomspace[0].pot.substrate.waterSupply.actualWaterStock > 0f);
		Assert.True(Room.actualWaterSupply.actualWaterStock < supply);
		Assert.DoesNotContain("exception:", dry + refill + watered);
	}

	// A young plant (grown in a former session): a tap marks a branch, the cutter cuts it.
	[Fact]
	public void ATappedBranchIsMarkedAndCut() {
		string data = Play.NewDataFolder();
		Session s = PlantOnFirstSpace(data);
		// Set before the save, so the loaded plant carries this growth into the new session.
		Room.roomspace[0].plant.plantGrowth = 40f;
		s = SaveLoadAndBackToThePlant(s, data);
		Assert.Contains("| young |", s.Do("show"));
		string marked = s.Do("tap Northern Lights");
		Assert.Contains("You marked a plant part.", marked);
		string cut = s.Do("click cutPlantButtonTextureOff");
		Assert.Contains("You cut your plant.", cut);
		Assert.Equal(3, Room.roomspace[0].plant.cuttedSubmeshesList.Length);
		Assert.DoesNotContain("exception:", marked + cut);
	}

	// A plant that was all but ripe when the game was closed an hour ago is ripe at the load: harvest, then to the inventory.
	[Fact]
	public void ARipePlantIsHarvestedAndPutIntoTheInventory() {
		string data = Play.NewDataFolder();
		Session s = PlantOnFirstSpace(data);
		// Set with the times below, before the save: planted 9.8 days ago, closed an hour ago.
		Room.roomspace[0].plant.plantGrowth = 99.9f;
		InThePast(TimeSpan.FromDays(9.8), TimeSpan.FromHours(1));
		s = SaveLoadAndBackToThePlant(s, data);
		string ripe = s.Do("show");
		Assert.Contains("| harvest |", ripe);
		string harvested = s.Do("click harvestButtonTextureOff");
		Assert.Contains("You harvested the plant.", harvested);
		Assert.Equal(PlantStage.harvested, Room.roomspace[0].plant.plantStage);
		string stored = s.Do("click setToInventoryButton");
		s.Do("wait 1");
		Assert.Single(Inventory.harvestedPlants);
		Assert.Equal("Northern Lights", Inventory.harvestedPlants[0].plantName);
		// Storing the harvest empties the space.
		Assert.Null(Room.roomspace[0].plant);
		Assert.DoesNotContain("exception:", ripe + harvested + stored);
	}
}
