using System.Linq;
using UnityEngine;
using UnityEngine.StandIn;
using Xunit;

public class RoomTests {
	/// <summary>
	/// Whether that screen component on the main camera is enabled.
	/// </summary>
	static bool On<T>() where T : Behaviour {
		return GameObject.Find("Main Camera").GetComponent<T>().enabled;
	}

	static ApartmentMap Apartment() {
		return GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber];
	}

	static RoomMap Room() {
		return Apartment().room[GameData.current.actualRoomNumber];
	}

	// From the apartment into the room; its first message (no meters) goes after 3 seconds.
	static Session ToRoom(Session s) {
		s.Do("tap TheRoom");
		// 3.5 seconds is just past the 3 seconds of the room's first message.
		s.Do("wait 3.5");
		return s;
	}

	[Fact]
	public void TheApartmentShowsItsValuesAndLeadsToTheRoomTheSettingsAndTheCity() {
		Session s = Play.ToApartment();
		string apartment = s.Do("click apartmentInfoButtonOff");
		Assert.Contains("Name: Plantation 1", apartment);
		Assert.Contains("17500 W", apartment);
		Assert.Contains("1 / 6 rooms", apartment);
		Assert.Contains(Apartment().temperatureStandard.ToString("0") + " °C", apartment);
		string room = s.Do("click roomInfoButtonOff");
		Assert.Contains("Bathroom", room);
		Assert.Contains("8 spaces", room);
		Assert.Contains("0 pcs", room);
		string weather = s.Do("click weatherInfoButtonOff");
		Assert.Contains("The actual weather", weather);
		Assert.Contains(GameData.actualWeather.weatherDescription, weather);

		string settings = s.Do("click settingButtonTextureOff");
		Assert.True(On<GameGUI>());
		Assert.Contains("<buttonSettings>", settings);
		s.Do("click backButtonIconTextureOff");
		Assert.True(On<GUI_ApartmentScreen>());

		string inRoom = s.Do("tap TheRoom");
		Assert.True(On<GUI_RoomScreen>());
		Assert.Contains("\"1 / 8\"", inRoom);
		s.Do("wait 3.5");
		s.Do("click toApartmentScreenButton");
		Assert.True(On<GUI_ApartmentScreen>());

		string city = s.Do("click CityButtonTexture");
		Assert.True(On<GUI_CityScreen>());
		Assert.False(On<GUI_ApartmentScreen>());
		Assert.Contains("<mobileTextureWalkOff>", city);
		Assert.DoesNotContain("exception:", apartment + room + weather + settings + inRoom + city);
	}

	[Fact]
	public void TheRoomIsBuiltToItsSizeAndItsSpacesAreChosen() {
		Session s = ToRoom(Play.ToApartment());
		RoomMap room = Room();
		Assert.Equal(4, room.roomGrowSpacesSizeX);
		Assert.Equal(2, room.roomGrowSpacesSizeZ);
		Assert.Equal(8, room.roofspace.Count);
		// The walls and ground span the spaces (a pot place is 0.25 a side) and a margin, at the apartment's place.
		GameObject theRoom = GameObject.Find("TheRoom");
		ProcRoom walls = theRoom.GetComponent<ProcRoom>();
		// Four places of 0.25 give 1.0, plus a 0.25 margin on each side: 1.5. The length is two
		// places, 0.5, plus margins: 1.0.
		Assert.Equal(1.5f, walls.m_Width, 3);
		Assert.Equal(1.0f, walls.m_Length, 3);
		Assert.Equal(16, theRoom.GetComponent<MeshFilter>().mesh.vertices.Length);
		ProcRoomGround ground = theRoom.transform.Find("TheRoomGround").GetComponent<ProcRoomGround>();
		Assert.Equal(1.5f, ground.m_Width, 3);
		Assert.Equal(1.0f, ground.m_Length, 3);
		// The first space's centre lies 0.375 in from the room's corner: the 0.25 margin plus half
		// of a 0.25 place.
		Assert.Equal(Apartment().positionX - 0.375f, theRoom.transform.position.x, 3);
		Assert.Equal(Apartment().positionZ - 0.375f, theRoom.transform.position.z, 3);

		// Next and previous spaces along a row; the direction switch steps a row.
		Transform bot = GameObject.Find("markerBot").transform;
		Assert.Equal(Apartment().positionX, bot.position.x, 3);
		Assert.Contains("\"2 / 8\"", s.Do("click forwardRoomSpaceNumber"));
		Assert.Equal(Apartment().positionX + 0.25f, bot.position.x, 3);
		Assert.Contains("\"1 / 8\"", s.Do("click backwardRoomSpaceNumber"));
		s.Do("click changeDirectionSwitcher");
		// After the switch the Z step jumps a whole row of four: index 0 becomes 4, shown as "5 /
		// 8".
		Assert.Contains("\"5 / 8\"", s.Do("click forwardRoomSpaceNumberZ"));
		Assert.Equal(Apartment().positionZ + 0.25f, bot.position.z, 3);
		Assert.Equal(4, GameData.current.actualRoomSpaceNumber);

		// The markers open the roof's device screen, the space's and the pot place's.
		s.Do("tap MarkerDevice");
		Assert.True(On<GUI_DeviceScreen>());
		Assert.Equal("RoofSpace", GameData.activeScreenName);
		s.Do("back");
		Assert.True(On<GUI_RoomScreen>());
		s.Do("tap MarkerPlant");
		Assert.True(On<GUI_DeviceScreen>());
		Assert.Equal("RoomSpace", GameData.activeScreenName);
		s.Do("back");
		string pot = s.Do("tap MarkerPot");
		Assert.True(On<GUI_PotScreen>());
		Assert.Equal("PotSpace", GameData.activeScreenName);
		Assert.DoesNotContain("exception:", pot);
	}

	// In the city: through the portal into that shop, the item bought from its list (the list's button), out again and home
	// as the README goes (the portal's list still shows: Main Street, and a turn finds the apartment's door).
	static void BoughtAndBackHome(Session s, string shop, string listButton, string item) {
		s.Do("click " + shop);
		s.Do("wait 1");
		s.Do("click " + listButton);
		s.Do("click " + item);
		s.Do("click Buy");
		s.Do("click backButtonIconTextureOff");
		s.Do("click Main Street");
		// The walk home. The following wait lets the apartment screen come up before the test goes
		// on.
		s.Do("touch 250 154 3.6");
		s.Do("wait 6");
	}

	// A clay pot bought in the growshop and placed on the first space of the room.
	static Session WithAPotOnTheFirstSpace() {
		Session s = CityTests.ToCity();
		BoughtAndBackHome(s, "Growshop", "potsButtonTextureOff", "Clay Pot");
		ToRoom(s);
		s.Do("click inventoryButtonTexture");
		s.Do("click toPotSpace");
		s.Do("click potsButtonTextureOff");
		s.Do("click Clay Pot");
		string placed = s.Do("click Place Clay Pot");
		Assert.True(placed.Contains("The pot is on space."), placed);
		s.Do("click backButtonIconTextureOff");
		Assert.True(On<GUI_RoomScreen>());
		Assert.Equal("PotSpace", GameData.activeScreenName);
		return s;
	}

	[Fact]
	public void APotWithoutAPlantIsMovedAndTurnedToAnotherSpace() {
		Session s = WithAPotOnTheFirstSpace();
		RoomMap room = Room();
		Transform pot = GameData.activePlayer.transform.Find("Pot").GetChild(0);
		float x0 = Apartment().positionX;
		Assert.Equal(x0, pot.position.x, 3);

		// Drag it two spaces to the right: 5 frames of 1 pixel, 0.1 a pixel (touchSpeedObjecMovement 10).
		s.Do("click moveObjectButton_Off");
		Assert.Equal(pot, GameData.currentSpaceObjectPot);
		// Five frames of 1 pixel at 0.1 a pixel make 0.5, which is two places of 0.25. The pot
		// goes from space 0 to space 2.
		string moved = s.Do("touch 640 400 0.1 1 0");
		Assert.DoesNotContain("exception:", moved);
		Assert.Equal(x0 + 0.5f, pot.position.x, 3);
		Assert.Equal(2, GameData.current.actualRoomSpaceNumber);
		Assert.Null(room.roomspace[0].pot);
		Assert.Equal("Clay Pot", room.roomspace[2].pot.potName);
		Assert.Equal(2, room.roomspace[2].pot.roomSpaceNumberPlacing);
		Assert.Equal(pot.position.x, GameObject.Find("markerBot").transform.position.x, 3);
		Assert.Contains("\"3 / 8\"", moved);
		Assert.Equal(RoomSpaceObject.pot, room.roomspace[2].roomSpaceObject);
		Assert.NotEqual(RoomSpaceObject.pot, room.roomspace[0].roomSpaceObject);

		// Turn it a quarter (touchSpeedObjectRotation 4 degrees a pixel); the space keeps the turn.
		s.Do("click turnObjectButton_Off");
		// One frame of 22.5 pixels at 4 degrees a pixel makes 90 degrees.
		string turned = s.Do("touch 640 400 0.02 -22.5 0");
		Assert.DoesNotContain("exception:", turned);
		Assert.Equal(90f, pot.eulerAngles.y, 1);
		// The space stores the quaternion's y component, not the angle. At a quarter turn that is
		// about ±0.7071.
		Assert.Equal(pot.rotation.y, room.roomspace[2].pot.objectRotation, 4);

		// Dragged onto a space that holds another pot, it is refused: pot, data and marker stay on the third space.
		room.roomspace[1].pot = DeviceManager.DeepCopyPot(room.roomspace[2].pot);
		s.Do("click moveObjectButton_Off");
		// Three frames of -1 pixel make -0.3, more than one place back, towards the occupied space
		// 1.
		Assert.DoesNotContain("exception:", s.Do("touch 640 400 0.06 -1 0"));
		Assert.Equal(2, GameData.current.actualRoomSpaceNumber);
		Assert.Equal(x0 + 0.5f, pot.position.x, 3);
		Assert.Equal(pot.position.x, GameObject.Find("markerBot").transform.position.x, 3);
	}

	static int Count(string text, string part) {
		// Counts non-overlapping occurrences. The part must not be empty, since its length is the
		// divisor.
		return (text.Length - text.Replace(part, "").Length) / part.Length;
	}

	[Fact]
	public void AWaterSupplyStandsInTheRoomAndMovesToAnotherSpace() {
		Session s = CityTests.ToCity();
		BoughtAndBackHome(s, "Hardware Store", "supplysButtonTextureOff", "Water Canister");
		string before = ToRoom(s).Do("show");
		s.Do("click inventoryButtonTexture");
		s.Do("click toRoomSpace");
		s.Do("click supplysButtonTextureOff");
		s.Do("click Water Canister");
		Assert.Contains("The supply is on space.", s.Do("click Place Water Canister"));
		string after = s.Do("click backButtonIconTextureOff");
		Assert.True(On<GUI_RoomScreen>());

		// The room holds it as its device and water supply; its object stands on the space; the water read-out is no longer marked missing.
		RoomMap room = Room();
		Assert.Equal("Water Canister", room.roomDevice.Single().deviceName);
		Assert.Equal(0, room.roomDevice[0].roomSpaceNumberPlacing);
		Assert.Equal(10000f, room.actualWaterSupply.maximalWaterStock);
		Transform supply = GameData.activePlayer.transform.Find("watersupply").GetChild(0);
		Assert.Equal(Apartment().positionX, supply.position.x, 3);
		Assert.Equal(Apartment().positionZ, supply.position.z, 3);
		// Exactly one red frame goes away: the water read-out.
		Assert.Equal(Count(before, "<ButtonFrameRound_red>") - 1, Count(after, "<ButtonFrameRound_red>"));
		Assert.Contains("Water Canister", s.Do("click toRoomSpace"));
		Assert.True(On<GUI_DeviceScreen>());
		s.Do("back");

		// Drag it a row further (3 pixels up, 0.1 a pixel).
		s.Do("click moveObjectButton_Off");
		Assert.Equal(supply, GameData.currentSpaceObject);
		// Three frames of 1 pixel make 0.3, one row of 0.25 further. Space 0 becomes space 4,
		// shown as "5 / 8".
		string moved = s.Do("touch 640 400 0.06 0 1");
		Assert.DoesNotContain("exception:", moved);
		Assert.Equal(4, room.roomDevice[0].roomSpaceNumberPlacing);
		Assert.Equal(Apartment().positionZ + 0.25f, supply.position.z, 3);
		Assert.Contains("\"5 / 8\"", moved);
	}

	[Fact]
	public void TheApartmentCountsThePlantsOfEachType() {
		Session s = Play.ToApartment();
		// As bought in the growshop: a pot, soil and a poppy seed, planted on the first space through the pot screen.
		Play.PotSoilAndSeedBought("Papaver Somniferum");
		ToRoom(s);
		Play.PotSoilAndSeedOnTheSpace(s, "Papaver Somniferum");
		Assert.Equal(PlantType.poppy, Room().roomspace[0].plant.plantType);
		s.Do("back");
		// The room's plant total beside its icon.
		Assert.Contains("Label \"1 pcs.\"", s.Do("wait 4"));
		s.Do("click toApartmentScreenButton");
		Assert.True(On<GUI_ApartmentScreen>());
		string info = s.Do("click roomInfoButtonOff");
		// hemp, mushroom, poppy
		int hemp = info.IndexOf("<hempIcon>"), mushroom = info.IndexOf("<mushroomIcon>"), poppy = info.IndexOf("<poppyIcon>");
		Assert.Contains("\"0 pcs\"", info.Substring(hemp, mushroom - hemp));
		Assert.Contains("\"0 pcs\"", info.Substring(mushroom, poppy - mushroom));
		Assert.Contains("\"1 pcs\"", info.Substring(poppy));
	}
}
