using System.Linq;
using UnityEngine;
using UnityEngine.StandIn;
using Xunit;

public class CityTests {
	// From the apartment to the city (CityBuilder has put the district together).
	public static Session ToCity(string characterClass = "Trader") {
		Session s = Play.ToApartment(characterClass);
		s.Do("click CityButtonTexture");
		s.Do("wait 0.5");
		return s;
	}

	public static PlayerControllerEnhanced Avatar() {
		// Only the enabled controller is the avatar walking in the city.
		return Runtime.AllObjects.Select(o => o.GetComponent<PlayerControllerEnhanced>()).First(c => c != null && c.isActiveAndEnabled);
	}

	// The avatar stands before that door (or fence), facing it, as after walking there; the next frame's frontal ray finds it.
	public static void StandBefore(Session s, GameObject door) {
		PlayerControllerEnhanced pc = Avatar();
		Transform building = door.transform.parent;
		// The avatar stands 0.35 in front of the door along the building's facing. It keeps its
		// own height so it stays on the ground.
		Vector3 front = door.transform.position - building.forward * 0.35f;
		pc.transform.position = new Vector3(front.x, pc.transform.position.y, front.z);
		pc.transform.rotation = building.rotation;
		// One frame lets the frontal ray run and find the door.
		s.Do("show");
	}

	static GameObject Active(string name) {
		return Runtime.AllObjects.First(o => o.name == name && o.activeInHierarchy);
	}

	static bool On<T>() where T : Behaviour {
		return GameObject.Find("Main Camera").GetComponent<T>().enabled;
	}

	[Fact]
	public void HoldingTheJoystickForwardWalksTheAvatarThroughTheApartmentDoor() {
		Session s = ToCity();
		PlayerControllerEnhanced pc = Avatar();
		Vector3 start = pc.transform.position;
		// The on-screen joystick (bottom left): its upper half walks forward while the touch is held.
		string entered = s.Do("touch 170 220 2");
		Assert.True(pc.transform.position.z > start.z + 1f, "the avatar walked " + (pc.transform.position.z - start.z));
		Assert.True(On<GUI_ApartmentScreen>());
		Assert.False(On<GUI_CityScreen>());
		Assert.Contains("Plantation 1 - Bathroom", entered);
		Assert.DoesNotContain("exception:", entered);
	}

	[Fact]
	public void CityBuilderPutsTheDistrictTogether() {
		Session s = ToCity();
		GameObject district = Active("Downtown");
		Assert.Equal("City", district.transform.parent.name);
		TerrainPerlin ground = district.GetComponent<TerrainPerlin>();
		Assert.Equal(100f, ground.m_Width);
		Assert.Equal(20, ground.m_SegmentCount);
		// 20 segments a side give 21 vertices a side: 21 × 21 = 441.
		Assert.Equal(21 * 21, district.GetComponent<MeshFilter>().mesh.vertices.Length);
		// Once the district is built, CityBuilder is no longer on "City".
		Assert.Null(GameObject.Find("City").GetComponent<CityBuilder>());
		Script_Apartment house = Active("Apartment House").GetComponent<Script_Apartment>();
		Script_Apartment property = Active("Property").GetComponent<Script_Apartment>();
		Assert.Equal("Main Street 1", house.apartment.apartmentAdress);
		Assert.Equal("Main Street 2", property.apartment.apartmentAdress);
		// The property for sale shows its lot and fence; the house stands with its door.
		Assert.True(Active("Property").GetComponent<ApartmentBuilder>().propertyObject.activeSelf);
		Assert.NotNull(Active("BuildingFence"));
		Assert.Equal("Apartment House", Active("Door_Apartment").transform.parent.name);
	}

	[Theory]
	[InlineData("Door_Apartment", "GUI_ApartmentScreen")]
	[InlineData("Door_Shop", "GUI_ShopScreen")]
	[InlineData("Door_Bank", "GUI_BankScreen")]
	[InlineData("Door_Police", "GUI_PoliceScreen")]
	[InlineData("Door_InternetCafe", "GUI_Community")]
	[InlineData("Door_Casino", "GUI_GameScreen")]
	public void EachDoorOpensItsBuilding(string door, string screen) {
		Session s = ToCity();
		StandBefore(s, Active(door));
		string entered = s.Do("show");
		// The screen is given by its type name, so it is found by comparing names.
		MonoBehaviour opened = GameObject.Find("Main Camera").GetComponents<MonoBehaviour>().First(c => c.GetType().Name == screen);
		Assert.True(opened.enabled, screen + " is not open");
		Assert.False(On<GUI_CityScreen>());
		Assert.DoesNotContain("exception:", entered);
	}

	// Typed commands only: the portal at the avatar's arrival lists the buildings; the casino's destination lands the
	// avatar before its door, facing it, and its front ray opens the casino.
	[Fact]
	public void FromTheStartThePortalTakesThePlayerIntoTheCasino() {
		Session s = Play.ToApartment();
		s.Do("click CityButtonTexture");
		string arrived = s.Do("wait 0.5");
		Assert.Contains("Label \"Portal\"", arrived);
		Assert.Contains("Button \"Casino\"", arrived);
		string entered = s.Do("click Casino") + s.Do("show");
		Assert.True(On<GUI_GameScreen>());
		Assert.False(On<GUI_CityScreen>());
		Assert.Contains("ROLL THE DICE", entered);
		Assert.Equal("Casino", GameData.messageText);
		Assert.DoesNotContain("exception:", arrived + entered);
	}

	// Opening hours count from the start hour on: a shop that opens this hour is open (the hours 0 to 24 of the
	// scene's doors are open all day, also from 0:00 to 0:59).
	[Fact]
	public void AShopIsOpenFromItsFirstHour() {
		Session s = ToCity();
		GameObject door = Active("Door_Shop");
		door.GetComponent<Script_Building>().startHour = System.DateTime.Now.Hour;
		// At 23 o'clock the end hour becomes 24, which is still within the 0 to 24 range the doors
		// use.
		door.GetComponent<Script_Building>().endHour = System.DateTime.Now.Hour + 1;
		StandBefore(s, door);
		s.Do("show");
		Assert.True(On<GUI_ShopScreen>(), GameData.messageText);
	}

	[Fact]
	public void TheDealerWithoutHarvestSaysSo() {
		Session s = ToCity();
		GameObject dealer = Active("Dealer Joe");
		PlayerControllerEnhanced pc = Avatar();
		// The avatar stands 0.3 south of the dealer and faces +z, towards him. The two frames let
		// him answer.
		pc.transform.position = dealer.transform.position - new Vector3(0f, 0f, 0.3f);
		pc.transform.rotation = Quaternion.identity;
		string said = s.Do("show") + s.Do("show");
		Assert.Contains("You do not have dope to sell.", said);
		Assert.False(On<GUI_PlantChoice_Selling>());
	}

	// The seller's phone call, up to the price and the "buy" answer.
	static string CallTheSellerAndBuy(Session s) {
		StandBefore(s, Active("BuildingFence"));
		Assert.True(On<GUI_RealEstate>());
		s.Do("show");
		s.Do("click Phone_On");
		// The seller calls about 3 s after the phone is switched on.
		Assert.Contains("interested in your property in the Main Street 2", s.Do("wait 3.2"));
		s.Do("click buttonDaumenHoch");
		Assert.Contains("For only 600.00 MP and 4.00 WP", s.Do("wait 6"));
		return s.Do("click buttonDaumenHoch");
	}

	[Fact]
	public void BuyingThePropertyTakesTheMoneyAddsTheApartmentAndBuildsTheHouse() {
		Session s = ToCity("Trader");
		Player p = GameData.current.activePlayerData;
		float money = p.money, wp = p.harvestpoints;
		// The discounts are read before the purchase, from the same player data.
		float discountMp = PlayerManager.GetPlayerEkRabatt(600f), discountWp = PlayerManager.GetPlayerEkRabatt(4f);
		GameObject property = Active("Property");
		CallTheSellerAndBuy(s);
		// 600 MP and 4 WP less the trader's purchase discount.
		Assert.Equal(money - 600f + discountMp, p.money, 2);
		Assert.Equal(wp - 4f + discountWp, p.harvestpoints, 2);
		// Whatever the discount, more than 500 MP are paid.
		Assert.True(p.money < money - 500f);
		Assert.Equal(2, p.apartment.Count);
		ApartmentMap bought = p.apartment[1];
		Assert.Equal("Main Street 2", bought.apartmentAdress);
		Assert.Equal(property.transform.position.x, bought.positionX);
		Assert.Equal(property.transform.position.z, bought.positionZ);
		Assert.Single(bought.room);
		// The bought apartment has one room with eight spaces.
		Assert.Equal(8, bought.room[0].roomspace.Count);
		Assert.Null(property.GetComponent<ApartmentBuilder>().propertyObject.transform.Find("BuildingFence"));
		// The construction team puts up one part every 5 seconds: the floor, the lot again, the door.
		GameObject floor = property.transform.Find("Floor").gameObject;
		GameObject door = property.transform.Find("Door_Apartment").gameObject;
		Assert.False(floor.activeSelf);
		s.Do("wait 5.1");
		Assert.True(floor.activeSelf);
		Assert.False(door.activeSelf);
		// One part each 5 s: the floor at 5 s, the lot at 10 s, the door at 15 s, so 5.1 + 10 =
		// 15.1 s covers all three.
		s.Do("wait 10");
		Assert.True(door.activeSelf);
		// Its door leads into the new apartment, whose room stands at the house.
		StandBefore(s, door);
		Assert.Equal(1, GameData.current.actualApartmentNumber);
		Assert.Contains("Plantation 2 - Bathroom", s.Do("show"));
		s.Do("tap TheRoom");
		Assert.True(On<GUI_RoomScreen>());
		// The room stands 0.375 to the west of the house's position.
		Assert.Equal(bought.positionX - 0.375f, GameObject.Find("TheRoom").transform.position.x, 3);
		Assert.Equal(bought.positionZ, GameObject.Find("markerBot").transform.position.z, 3);
		// The first house's door leads into the first apartment again.
		s.Do("click toApartmentScreenButton");
		s.Do("click CityButtonTexture");
		StandBefore(s, Active("Apartment House").transform.Find("Door_Apartment").gameObject);
		Assert.Equal(0, GameData.current.actualApartmentNumber);
		Assert.Contains("Plantation 1 - Bathroom", s.Do("show"));
	}

	[Fact]
	public void AFailedPurchaseLeavesThePropertyForSale() {
		// As a Criminal the same call ends without a purchase.
		Session s = ToCity("Criminal");
		Player p = GameData.current.activePlayerData;
		float money = p.money;
		string answer = CallTheSellerAndBuy(s);
		Assert.DoesNotContain("exception:", answer);
		// 11.5 s let the seller hang up and close the screen.
		string hungUp = s.Do("wait 11.5");
		Assert.False(On<GUI_RealEstate>());
		Assert.Equal(money, p.money);
		Assert.Single(p.apartment);
		// The seller hung up; the fence still takes another call.
		Assert.Contains("has hung up", GameData.messageText);
		StandBefore(s, Active("BuildingFence"));
		s.Do("show");
		Assert.True(On<GUI_RealEstate>());
	}

}
