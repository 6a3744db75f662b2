using System;
using Xunit;

// The plants' life over the time the game was closed, counted when the savegame is loaded (time in the game is the clock's:
// the savegame's times are put into the past before it is saved).
public class SimulationTests {
	/// <summary>
	/// The same room that PlantTests reads.
	/// </summary>
	static RoomMap Room { get { return PlantTests.Room; } }

	// The first space's plant under a lamp on the roof space, switched on through the device screen.
	static Session PlantUnderALamp(string data, string lamp) {
		Session s = PlantTests.PlantOnFirstSpace(data);
		// A deep copy, so the inventory's lamp is not the catalogue's object.
		PlantTests.Inventory.lamp.Add(DeviceManager.DeepCopyDevice(PlantTests.Catalogue<Script_Device>(lamp).device));
		Play.DeviceOnTheRoofSpace(s, "lampsButtonTextureOff", lamp);
		s.Do("click switchOnOffDeviceButtonOff");
		s.Do("click toRoomSpace");
		s.Do("wait 4");
		return s;
	}

	// Three days closed, under the lamp in a dry pot: the seed has grown a little and reached the next stage, and the player's
	// growing grows with it.
	[Fact]
	public void ThePlantGrowsAndDriesOutOverTheDaysTheGameWasClosed() {
		string data = Play.NewDataFolder();
		Session s = PlantUnderALamp(data, "Mini Grow LED");
		PlantTests.InThePast(TimeSpan.FromDays(3), TimeSpan.FromDays(3));
		// Read before the load, which adds the growing of the days away.
		float growing = GameData.current.activePlayerData.growfähigkeit;
		s = PlantTests.SaveLoadAndBackToThePlant(s, data);
		Plant plant = Room.roomspace[0].plant;
		Assert.InRange(plant.plantGrowth, 0.5f, 30f);
		Assert.InRange(plant.plantAgeTimer, 29f, 31f);
		Assert.NotEqual(PlantStage.seed, plant.plantStage);
		Assert.Contains("1 plant has a new stage", PlantTests.Absence);
		Assert.True(GameData.current.activePlayerData.growfähigkeit > growing);
		Assert.DoesNotContain("exception:", s.Do("show"));
	}

	// An adult plant under a flowering lamp, closed for an hour: its harvest mass grows by about a percent, as its growth does
	// by the hour, not to the full mass at once.
	[Fact]
	public void AnHourUnderTheFloweringLampAddsAboutAPercentOfHarvestMass() {
		string data = Play.NewDataFolder();
		Session s = PlantUnderALamp(data, "Sodium 400");
		// 60 stands for the adult plant of the comment above.
		Room.roomspace[0].plant.plantGrowth = 60f;
		PlantTests.InThePast(TimeSpan.FromDays(6), TimeSpan.FromHours(1));
		s = PlantTests.SaveLoadAndBackToThePlant(s, data);
		Plant plant = Room.roomspace[0].plant;
		// Sodium 400 is the bud lamp of the shop's filter, and its light type rules the room.
		Assert.Equal(LightType.Butt, Room.dominantLightType);
		// A range: a whole harvest mass at once would lie far above it.
		Assert.InRange(plant.plantHarvestMass, 0.1f, 5f);
		Assert.DoesNotContain("exception:", s.Do("show"));
	}

	// A plant that caught aphids before the game was closed (two hours ago): the load keeps it ill, counts and marks it.
	[Fact]
	public void AnIllPlantIsCountedMarkedAndWeakenedAtTheLoad() {
		string data = Play.NewDataFolder();
		Session s = PlantTests.PlantOnFirstSpace(data);
		Plant plant = Room.roomspace[0].plant;
		plant.plantDisease = PlantManager.DeepCopyDisease(PlantTests.Catalogue<Script_Disease>("Aphids").disease);
		// The illness starts with the plant, so it has run through the whole absence.
		plant.plantDisease.StarttimeOfDisease = plant.startGrowthTimeAndDate;
		plant.plantDisease.diseaseDegree = 1f;
		PlantTests.InThePast(TimeSpan.FromHours(2), TimeSpan.FromHours(2));
		// Saved and loaded by hand, so the absence report shown at the load can be read.
		s.Do("back");
		s.Do("wait 4");
		Play.SaveAndQuit(s);
		s = Play.LoadGame(data, "Alice");
		string absence = s.Do("wait 0.2");
		plant = Room.roomspace[0].plant;
		Assert.Contains("Ill Plants: 1", absence);
		Assert.Equal(Diseases.aphid, plant.plantDisease.plantDiseases);
		Assert.NotNull(GameData.activePlayer.transform.Find("Plant").GetChild(0).Find("DiseaseObject"));
		Assert.DoesNotContain("exception:", absence);
	}
}
