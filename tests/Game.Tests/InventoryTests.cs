using System.Linq;
using UnityEngine;
using UnityEngine.StandIn;
using Xunit;

// The inventory: the screen and the bag, placing each kind on the current space, using consumables.
// A new Trader starts with the starter kit (a Clay Pot, Potting Soil, three Northern Lights seeds, a Mini Grow LED, a Water
// Canister, Grow Boost). Other items come into the inventory the way a shop's purchase puts them there (a deep copy of the
// catalogue object's data, as GUI_PlantChoice_Selling.SetElementToInventory and GUI_Protections_Shop do), instead of
// walking to the shops. The daily gift of a new game adds one random item, so counts are compared before and after.
public class InventoryTests {
	static Player_Inventory Inv {
		// Read at each use, never cached, so it always reflects GameData.current at that moment.
		get { return GameData.current.activePlayerData.inventory; }
	}

	static RoomMap Room {
		get { return GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber]; }
	}

	static RoomSpace Space {
		// The space follows actualRoomSpaceNumber, so after the forward and backward clicks it
		// names another space.
		get { return Room.roomspace[GameData.current.actualRoomSpaceNumber]; }
	}

	static GameObject Catalogue(string name) {
		// Only root objects count, so a child that shares the name is never taken, and First
		// throws if the item is missing.
		return Runtime.AllObjects.First(o => o.name == name && o.transform.parent == null);
	}

	// A catalogue item into the inventory, as a purchase does.
	static void Give(params string[] names) {
		foreach (string name in names) {
			GameObject item = Catalogue(name);
			// A protection goes straight into protectors as a fertilizer copy, and every other
			// kind goes through the selling screen's own method.
			if (item.tag == "Protection") {
				Inv.protectors.Add(PlantManager.DeepCopyFertilizer(item.GetComponent<Script_Fertilizer>().fertilizer));
			} else {
				GameObject.Find("Main Camera").GetComponent<GUI_PlantChoice_Selling>().SetElementToInventory(item);
			}
		}
	}

	// The names of the room's objects loaded under the player's container (Plant, Pot, lamp, ...).
	static string[] InRoom(string container) {
		// Inactive objects under the container are left out.
		return GameData.activePlayer.transform.Find(container).Cast<Transform>().Where(t => t.gameObject.activeInHierarchy).Select(t => t.name).ToArray();
	}

	// The room screen of the first grow space, once its first message is gone.
	static Session ToRoom() {
		Session s = Play.ToApartment();
		s.Do("tap TheRoom");
		// The wait lets the room's first message go before the next click.
		s.Do("wait 5");
		return s;
	}

	// The n-th (from 0) button showing this picture on the last drawn screen.
	static string ClickButton(Session s, string picture, int n = 0) {
		for (int i = 0; i < Gui.Controls.Count; i++) {
			// n-- runs only for matching buttons, so n counts matches, and n = 1 picks the second
			// one.
			if (Gui.Controls[i].Kind == "Button" && Gui.Controls[i].Text == "<" + picture + ">" && n-- == 0) {
				return s.Do("click " + i);
			}
		}
		return "no button " + picture;
	}

	// On the next space, the starter kit's Water Canister placed as the room's supply (through the room space screen).
	static string CanisterOnTheNextSpace(Session s) {
		string r = s.Do("click forwardRoomSpaceNumber");
		r += s.Do("wait 4");
		r += s.Do("click toRoomSpace");
		r += s.Do("click supplysButtonTextureOff");
		// The angle brackets pick the list entry by its picture, not a label.
		r += s.Do("click <Water Canister>");
		return r + s.Do("click Place Water Canister in the room");
	}

	// The starter kit's Water Canister placed as the room's supply on the next space, and refilled; back on the first space.
	static string Supplied(Session s) {
		string r = CanisterOnTheNextSpace(s);
		r += s.Do("click refillWaterDeviceButtonOff");
		r += s.Do("wait 4");
		r += s.Do("click backwardRoomSpaceNumber");
		return r + s.Do("wait 4");
	}

	// The named pot of the inventory placed on the current space, through the pot screen.
	static string PotPlaced(Session s, string pot) {
		string r = s.Do("click toPotSpace");
		r += s.Do("click potsButtonTextureOff");
		r += s.Do("click <" + pot + ">");
		r += s.Do("click Place " + pot);
		// The wait clears the placement message before the next click.
		return r + s.Do("wait 4");
	}

	// An auto pot placed on the current space and its drip system installed, through the pot screen.
	static string AutoPotWithItsDripSystem(Session s) {
		string r = PotPlaced(s, "Auto Pot");
		r += s.Do("click irrigationsButtonTextureOff");
		r += s.Do("click <Drip System>");
		return r + s.Do("click Place Drip System");
	}

	// Pot, soil and seed of the starter kit on the current space, through the pot screen; ends on the plant screen.
	static string Planted(Session s) {
		string r = PotPlaced(s, "Clay Pot");
		r += s.Do("click substratesButtonTextureOff");
		r += s.Do("click <Potting Soil>");
		r += s.Do("click Put Potting Soil in the Pot");
		r += s.Do("wait 4");
		r += s.Do("click plantsButtonTextureOff");
		r += s.Do("click <Northern Lights>");
		r += s.Do("click Plant Northern Lights");
		return r;
	}

	[Fact]
	public void TheBagListsEveryKindAndTheInventoryScreenCountsAndSellsBack() {
		Session s = ToRoom();
		string[] bought = { "Neem Oil", "Health Booster", "Extra Room", "Power Max", "Tube Fan", "Dry Box", "Watering Can", "Digital Timer",
			"Thermometer", "Hygrometer", "EC Plus" };
		Give(bought);
		string bag = s.Do("click inventoryBag_Off");
		// The starter kit's items have to be listed next to the bought ones.
		foreach (string n in bought.Concat(new[] { "Clay Pot", "Potting Soil", "Northern Lights", "Mini Grow LED", "Water Canister", "Grow Boost" })) {
			Assert.Contains("Label \"" + n + "\"", bag);
		}
		// The second click closes the bag again.
		s.Do("click inventoryBag_Off");

		string inv = s.Do("click inventoryButtonTexture");
		// The counts are checked on the screen as it is drawn after the wait.
		inv = s.Do("wait 4");
		// the meter button with its count badge
		Assert.Contains("Button <metersButtonTextureOff>", inv);
		Assert.Contains("Label \"" + Inv.meter.Count + "\"", inv);

		// sell a meter back: a quarter of its price, with the selling talent's bonus
		int meters = Inv.meter.Count;
		float money = GameData.current.activePlayerData.money;
		s.Do("click metersButtonTextureOff");
		s.Do("click <Thermometer>");
		s.Do("click Sell Thermometer");
		string sold = s.Do("click buttonDaumenHoch");
		Assert.DoesNotContain("exception:", sold);
		Assert.Equal(meters - 1, Inv.meter.Count);
		// 2 is a quarter of the Thermometer's price of 8, plus the talent's bonus on those 2.
		Assert.Equal(money + 2f + PlayerManager.GetPlayerVkRabatt(2f), GameData.current.activePlayerData.money, 3);

		// from the inventory to the pot place of the current space
		s.Do("wait 4");
		string pot = s.Do("click toPotSpace");
		Assert.Contains("Button <potsButtonTextureOff>", pot);
		Assert.Equal("PotSpace", GameData.activeScreenName);

		// a pot sold from the pot screen's list: the list closes
		int pots = Inv.pots.Count;
		s.Do("click potsButtonTextureOff");
		s.Do("click <Clay Pot>");
		s.Do("click Sell Clay Pot");
		string potSold = s.Do("click buttonDaumenHoch");
		Assert.DoesNotContain("exception:", potSold);
		Assert.Equal(pots - 1, Inv.pots.Count);
		// The pot list's screen is switched off once its pot is sold.
		Assert.False(GameObject.Find("Main Camera").GetComponent<GUI_PotChoice_Inventory>().enabled);
	}

	[Fact]
	public void APotSoilAndASeedArePlacedOnTheSpace() {
		Session s = ToRoom();
		int pots = Inv.pots.Count, soils = Inv.substrates.Count, seeds = Inv.plants.Count;
		string r = Planted(s);
		Assert.DoesNotContain("exception:", r);
		Assert.Contains("The pot is on space.", r);
		Assert.Contains("The substrate is in the Pot.", r);
		Assert.Equal("Clay Pot", Space.pot.potName);
		Assert.Equal("Potting Soil", Space.pot.substrate.substrateName);
		Assert.Equal("Northern Lights", Space.plant.plantName);
		Assert.Equal(RoomSpaceObject.plant, Space.roomSpaceObject);
		Assert.Equal(new[] { "Clay Pot" }, InRoom("Pot"));
		Assert.Equal(new[] { "Northern Lights" }, InRoom("Plant"));
		Assert.Equal(pots - 1, Inv.pots.Count);
		Assert.Equal(seeds - 1, Inv.plants.Count);
		// 5000 g soil fill the 5000 g pot: the empty package is removed
		Assert.Equal(soils - 1, Inv.substrates.Count);
		// The plant screen shows the new plant at its seed stage.
		Assert.Contains("Northern Lights | seed", r);
	}

	[Fact]
	public void DevicesArePlacedOnTheRoofTheSpaceAndTheRoom() {
		Session s = ToRoom();
		Give("Simple Timer", "Mist Maker", "Auto Pot", "Drip System", "pH Meter");
		// Counts are taken after Give, so each placement has to lower its own kind by exactly one.
		int lamps = Inv.lamp.Count, timers = Inv.timer.Count, hums = Inv.humidifier.Count, supplies = Inv.watersupply.Count, irrs = Inv.irrigation.Count, meters = Inv.meter.Count;
		string r = "";
		// a lamp on the roof of space 1, a timer on it
		r += s.Do("click toRoofSpace");
		r += s.Do("click lampsButtonTextureOff");
		r += s.Do("click <Mini Grow LED>");
		r += s.Do("click Place Mini Grow LED");
		Assert.Equal("Mini Grow LED", Room.roofspace[0].device.deviceName);
		r += s.Do("wait 4");
		r += s.Do("click timersButtonTextureOff");
		r += s.Do("click <Simple Timer>");
		r += s.Do("click Set Simple Timer to Device");
		Assert.Equal("Simple Timer", Room.roofspace[0].device.Timer.deviceName);
		r += s.Do("wait 4");
		// a humidifier on the room space
		r += s.Do("click toRoomSpace");
		r += s.Do("click humidifiersButtonTextureOff");
		r += s.Do("click <Mist Maker>");
		r += s.Do("click Place Mist Maker");
		Assert.Equal("Mist Maker", Space.device.deviceName);
		r += s.Do("wait 4");
		// the room's water supply on space 2
		r += CanisterOnTheNextSpace(s);
		// roomSpaceNumberPlacing counts from 0, so the second space is 1.
		Assert.Contains(Room.roomDevice, d => d.deviceName == "Water Canister" && d.roomSpaceNumberPlacing == 1);
		Assert.Equal(10000f, Room.actualWaterSupply.maximalWaterStock);
		r += s.Do("wait 4");
		// an auto pot with its irrigation on space 3
		r += s.Do("click forwardRoomSpaceNumber");
		r += s.Do("wait 4");
		r += AutoPotWithItsDripSystem(s);
		Assert.Equal("Drip System", Space.pot.potDevice.deviceName);
		r += s.Do("wait 4");
		// a meter in the room, through the inventory screen
		r += s.Do("back");
		r += s.Do("wait 4");
		r += s.Do("click inventoryButtonTexture");
		r += s.Do("click metersButtonTextureOff");
		r += s.Do("click <pH Meter>");
		r += s.Do("click Install pH Meter in Room");
		Assert.Contains(Room.roomDevice, d => d.deviceName == "pH Meter");
		// The meter list with the installed meter comes with the draw after the wait.
		string meterList = s.Do("wait 4");

		Assert.DoesNotContain("exception:", r);
		Assert.Contains("Label \"pH Meter\"", meterList);
		Assert.Equal(new[] { "Mini Grow LED" }, InRoom("lamp"));
		Assert.Equal(new[] { "Mist Maker" }, InRoom("humidifier"));
		Assert.Equal(new[] { "Drip System" }, InRoom("irrigation"));
		Assert.Equal(new[] { "Auto Pot" }, InRoom("Pot"));
		Assert.Equal(lamps - 1, Inv.lamp.Count);
		Assert.Equal(timers - 1, Inv.timer.Count);
		Assert.Equal(hums - 1, Inv.humidifier.Count);
		Assert.Equal(supplies - 1, Inv.watersupply.Count);
		Assert.Equal(irrs - 1, Inv.irrigation.Count);
		Assert.Equal(meters - 1, Inv.meter.Count);
	}

	// An irrigation for an auto pot, installed from the roof screen over a plain clay pot: refused, and kept.
	[Fact]
	public void AnIrrigationRefusedByAPlainPotStaysInTheInventory() {
		Session s = ToRoom();
		Give("Drip System");
		PotPlaced(s, "Clay Pot");
		int irrs = Inv.irrigation.Count;
		s.Do("click toRoofSpace");
		s.Do("click irrigationsButtonTextureOff");
		s.Do("click <Drip System>");
		// The roof screen offers Install, and the plain pot refuses it.
		string r = s.Do("click Install Drip System");
		Assert.Contains("This device need a special pot!", r);
		// A refused irrigation is not taken out of the inventory.
		Assert.Equal(irrs, Inv.irrigation.Count);
		Assert.Empty(InRoom("irrigation"));
		Assert.NotEqual(DeviceType.irrigation, Space.pot.potDevice.deviceType);
	}

	[Fact]
	public void FertilizerAndAGrowthBoosterWorkOnThePlant() {
		Session s = ToRoom();
		Give("Growth Booster");
		Planted(s);
		s.Do("wait 4");
		// Quality is set to 50 so the dose of 10 shows as exactly 60.
		Space.pot.substrate.quality = 50f;
		int ferts = Inv.fertilizers.Count(f => f.fertilizerName == "Grow Boost");
		string r = s.Do("click manureButtonTextureOff");
		r += s.Do("click <Grow Boost>");
		r += s.Do("click Use Grow Boost");
		// the dose (10) on the substrate's quality, and off the package
		Assert.Equal(60f, Space.pot.substrate.quality);
		Assert.Equal(990, Inv.fertilizers.First(f => f.fertilizerName == "Grow Boost").amountInGramm);
		// The package stays in the inventory with 990 g left after one dose.
		Assert.Equal(ferts, Inv.fertilizers.Count(f => f.fertilizerName == "Grow Boost"));
		r += s.Do("wait 4");

		int boosters = Inv.boosters.Count;
		float growth = Space.plant.plantGrowth;
		r += s.Do("click boostersButtonTextureOff");
		r += s.Do("click <Growth Booster>");
		r += s.Do("click Boost the Plant with Growth Booster");
		Assert.DoesNotContain("exception:", r);
		Assert.Equal(boosters - 1, Inv.boosters.Count);
		// one day of growth at once
		Assert.True(Space.plant.plantGrowth > growth, "growth " + growth + " -> " + Space.plant.plantGrowth);
	}

	[Fact]
	public void AProtectionHealsItsDisease() {
		Session s = ToRoom();
		Give("Neem Oil");
		Planted(s);
		s.Do("wait 4");
		// the plant caught spider mites (as the disease spread would give them)
		Space.plant.plantDisease = PlantManager.DeepCopyDisease(Catalogue("Spider Mites").GetComponent<Script_Disease>().disease);
		// The disease is copied from the catalogue and set to degree 1 before healing.
		Space.plant.plantDisease.diseaseDegree = 1f;
		string r = s.Do("click protectorButtonTextureOff");
		r += s.Do("click <Neem Oil>");
		r += s.Do("click Heal with Neem Oil");
		Assert.DoesNotContain("exception:", r);
		Assert.Equal(Diseases.none, Space.plant.plantDisease.plantDiseases);
		Assert.Equal(990, Inv.protectors.First(f => f.fertilizerName == "Neem Oil").amountInGramm);
	}

	[Fact]
	public void DeviceAndRoomBoostersWorkOnTheApartmentAndTheRoom() {
		Session s = ToRoom();
		Give("Power Plus", "Extra Grow Space");
		float power = GameData.current.activePlayerData.apartment[0].powerSupply;
		int spaces = Room.roomspace.Count;
		string r = s.Do("click inventoryButtonTexture");
		r += s.Do("wait 4");
		r += s.Do("click deviceBoostersButtonTextureOff");
		r += s.Do("click <Power Plus>");
		r += s.Do("click Boost it with Power Plus");
		// Power Plus adds 500 to the first apartment's power supply.
		Assert.Equal(power + 500f, GameData.current.activePlayerData.apartment[0].powerSupply);
		Assert.False(GameObject.Find("Main Camera").GetComponent<GUI_InventoryScreen>().windowIsOpen);
		r += s.Do("wait 4");
		r += s.Do("click roomBoostersButtonTextureOff");
		r += s.Do("click <Extra Grow Space>");
		r += s.Do("click Boost room with Extra Grow Space");
		r += s.Do("wait 1");
		Assert.DoesNotContain("exception:", r);
		Assert.Equal(spaces + 1, Room.roomspace.Count);
	}

	// From the start, by typed commands only: the starter kit's pot, soil and seed on space 1, its lamp on the roof, its
	// canister as the room's supply (filled), and the plant watered.
	[Fact]
	public void TheStarterKitGrowsAWateredPlantFromTheStart() {
		Session s = ToRoom();
		// At least three seeds, since the daily gift may add another.
		Assert.True(Inv.plants.Count(p => p.plantName == "Northern Lights") >= 3);
		string r = Planted(s);
		r += s.Do("click toRoofSpace");
		r += s.Do("click lampsButtonTextureOff");
		r += s.Do("click <Mini Grow LED>");
		r += s.Do("click Place Mini Grow LED");
		r += s.Do("wait 4");
		r += Supplied(s);
		string watered = s.Do("click waterButtonTextureOff");
		Assert.DoesNotContain("exception:", r + watered);
		Assert.Equal("Northern Lights", Space.plant.plantName);
		Assert.Equal("Mini Grow LED", Room.roofspace[0].device.deviceName);
		Assert.Contains("You watered the Plant.", watered);
		// Watering moves water from the room's 10000 into the substrate.
		Assert.True(Space.pot.substrate.waterSupply.actualWaterStock > 0f);
		Assert.True(Room.actualWaterSupply.actualWaterStock < 10000f);
	}

	// A modifier needs water in the room's supply; then it changes the water's pH by its dose. Discarding asks: thumbs down keeps it.
	[Fact]
	public void AModifierWorksOnTheRoomsWaterAndIsDiscardedOnlyWhenConfirmed() {
		Session s = ToRoom();
		Give("pH Down");
		string r = s.Do("click inventoryButtonTexture");
		r += s.Do("wait 4");
		r += s.Do("click modifierButtonTextureOff");
		r += s.Do("click <pH Down>");
		string dry = s.Do("click Use pH Down");
		Assert.Contains("Sorry, no water supply!", dry);
		// The refusal leaves the package at 500 ml.
		Assert.Equal(500, Inv.modifiers.Single().amountInMilliliter);
		r += s.Do("back");
		r += s.Do("wait 4");
		r += Supplied(s);
		float ph = Room.actualWaterSupply.actualPhValue;
		r += s.Do("click inventoryButtonTexture");
		r += s.Do("wait 4");
		r += s.Do("click modifierButtonTextureOff");
		r += s.Do("click <pH Down>");
		string used = s.Do("click Use pH Down");
		Assert.Contains("You used it and hope it help's.", used);
		// A use changes the pH by 0.5 / 10000 = 0.00005, compared to 5 decimals, and takes 5 ml
		// off the package.
		Assert.Equal(ph - 0.5f / 10000f, Room.actualWaterSupply.actualPhValue, 5);
		Assert.Equal(495, Inv.modifiers.Single().amountInMilliliter);
		r += s.Do("wait 4");
		r += s.Do("click modifierButtonTextureOff");
		r += s.Do("click <pH Down>");
		string question = s.Do("click Discard pH Down");
		Assert.Contains("Button <buttonDaumenRunter>", question);
		r += s.Do("click buttonDaumenRunter");
		// Declining keeps the modifier, and only confirming removes it.
		Assert.Single(Inv.modifiers);
		r += s.Do("click Discard pH Down");
		r += s.Do("click buttonDaumenHoch");
		Assert.Empty(Inv.modifiers);
		Assert.DoesNotContain("exception:", r + dry + used + question);
	}

	// A timer on an auto pot's irrigation (pot screen): hours and minutes set, refused to start before the irrigation is
	// filled, then started and stopped.
	[Fact]
	public void ATimerOnAPotDeviceIsSetStartedAndStopped() {
		Session s = ToRoom();
		Give("Auto Pot", "Drip System", "Simple Timer");
		string r = Supplied(s);
		r += AutoPotWithItsDripSystem(s);
		r += s.Do("wait 4");
		r += s.Do("click timersButtonTextureOff");
		r += s.Do("click <Simple Timer>");
		r += s.Do("click Set Simple Timer to Device");
		Device drip = Space.pot.potDevice;
		Assert.Equal("Simple Timer", drip.Timer.deviceName);
		Assert.DoesNotContain(Inv.timer, t => t.deviceName == "Simple Timer");
		r += s.Do("wait 4");
		// the first minus/plus pair is the intensity, then hours, then minutes
		r += ClickButton(s, "timerPlusButton", 1);
		r += ClickButton(s, "timerPlusButton", 1);
		r += ClickButton(s, "timersMinusButton", 1);
		// n = 1 is the second pair, the hours, and n = 2 the third, the minutes.
		string set = ClickButton(s, "timerPlusButton", 2);
		Assert.Equal("01:01:00", drip.Timer.timeSpanTimerOn);
		Assert.Contains("Label \"1 h\"", set);
		Assert.Contains("Label \"1 min\"", set);
		string refused = s.Do("click switchOnOffDeviceButtonOff");
		// Starting the timer is refused until the irrigation's tank is filled.
		Assert.Contains("Please refill your Device before!", refused);
		Assert.False(drip.Timer.switchStatOnOff);
		r += ClickButton(s, "waterTextureButtonOff");
		r += s.Do("click switchOnOffDeviceButtonOff");
		Assert.True(drip.Timer.switchStatOnOff);
		Assert.True(drip.switchStat);
		r += s.Do("click switchOnOffDeviceButtonOff");
		Assert.False(drip.Timer.switchStatOnOff);
		Assert.False(drip.switchStat);
		Assert.DoesNotContain("exception:", r + set + refused);
	}

	// A meter installed in the room goes back to the inventory from the inventory screen's meter list.
	[Fact]
	public void AMeterGoesBackToTheInventory() {
		Session s = ToRoom();
		Give("Thermometer");
		int meters = Inv.meter.Count;
		string r = s.Do("click inventoryButtonTexture");
		r += s.Do("wait 4");
		r += s.Do("click metersButtonTextureOff");
		r += s.Do("click <Thermometer>");
		r += s.Do("click Install Thermometer in Room");
		Assert.Equal(meters - 1, Inv.meter.Count);
		r += s.Do("wait 4");
		string back = s.Do("click backToInventoryButtonIconTextureOff");
		Assert.Contains("Meter is back to inventory.", back);
		// The meter is counted back into the inventory and is gone from the room's devices.
		Assert.Equal(meters, Inv.meter.Count);
		Assert.DoesNotContain(Room.roomDevice, d => d.deviceType == DeviceType.meter);
		Assert.DoesNotContain("exception:", r + back);
	}
}
