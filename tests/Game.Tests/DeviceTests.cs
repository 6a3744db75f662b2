using UnityEngine;
using Xunit;

// The device screen (a lamp and a fan on the roof space, their intensity, switch, timer, back to the inventory) and the pot
// screen (the pot back to the inventory, an auto pot's irrigation). Set-up as in PlantTests: bought items in the inventory,
// everything else through the game's screens.
public class DeviceTests {
	static RoomMap Room { get { return PlantTests.Room; } }

	// The first space with its plant, then the roof space above it with the device placed from the inventory.
	static Session DeviceOnTheRoof(string name, string inventoryButton) {
		Session s = PlantTests.PlantOnFirstSpace();
		Device d = DeviceManager.DeepCopyDevice(PlantTests.Catalogue<Script_Device>(name).device);
		if (d.deviceType == DeviceType.lamp) {
			PlantTests.Inventory.lamp.Add(d);
		} else {
			PlantTests.Inventory.fan.Add(d);
		}
		PlantTests.Inventory.timer.Add(DeviceManager.DeepCopyTimer(PlantTests.Catalogue<Script_Timer>("Simple Timer").timer));
		Play.DeviceOnTheRoofSpace(s, inventoryButton, name);
		return s;
	}

	[Fact]
	public void ALampIsSwitchedOnAndOffAndGoesBackToTheInventory() {
		Session s = DeviceOnTheRoof("Mini Grow LED", "lampsButtonTextureOff");
		Device lamp = Room.roofspace[0].device;
		Assert.Equal("Mini Grow LED", lamp.deviceName);
		string on = s.Do("click switchOnOffDeviceButtonOff");
		Assert.True(lamp.switchStat);
		Assert.Equal(60f, Room.currentPower);
		// on the first space's roof, at the room's edge, its 8000 lux reach the space below by half
		Assert.Equal(4000f, LoadManager.GetLightIntensityOnRoomSpace(0));
		// a room at its power limit still lets a device be switched off
		Room.powerSupply = 60;
		string off = s.Do("click switchOnOffDeviceButtonOff");
		Assert.False(lamp.switchStat);
		string back = s.Do("click deviceBackToInvOff");
		Assert.Contains("Device is back to inventory!", back);
		Assert.Null(Room.roofspace[0].device);
		// the starter kit's lamp and the one back
		Assert.Equal(2, PlantTests.Inventory.lamp.Count);
		Assert.DoesNotContain("exception:", on + off + back);
	}

	// A lamp with its timer, replaced by the other lamp of the inventory: the timer goes back to the inventory too.
	[Fact]
	public void ALampWithATimerIsReplacedByAnother() {
		Session s = DeviceOnTheRoof("Mini Grow LED", "lampsButtonTextureOff");
		s.Do("click timersButtonTextureOff");
		s.Do("click Simple Timer");
		s.Do("click Set Simple Timer to Device");
		s.Do("click lampsButtonTextureOff");
		s.Do("click Mini Grow LED");
		string replaced = s.Do("click Place Mini Grow LED");
		Assert.DoesNotContain("exception:", replaced);
		Assert.Null(Room.roofspace[0].device.Timer);
		Assert.Single(PlantTests.Inventory.timer);
	}

	// A timer from the inventory: hours and minutes set, started and stopped, and back to the inventory.
	[Fact]
	public void ATimerIsSetStartedStoppedAndRemoved() {
		Session s = DeviceOnTheRoof("Mini Grow LED", "lampsButtonTextureOff");
		Device lamp = Room.roofspace[0].device;
		s.Do("click timersButtonTextureOff");
		s.Do("click Simple Timer");
		string set = s.Do("click Set Simple Timer to Device");
		Assert.Equal("Simple Timer", lamp.Timer.deviceName);
		Assert.Empty(PlantTests.Inventory.timer);
		s.Do("click timerPlusButton");
		s.Do("click timerPlusButton");
		s.Do("click timersMinusButton");
		string minutes = s.Do("click 11");
		Assert.Contains("Label \"1 h\"", minutes);
		Assert.Contains("Label \"1 min\"", minutes);
		Assert.Equal("01:01:00", lamp.Timer.timeSpanTimerOn);
		s.Do("click switchOnOffDeviceButtonOff");
		Assert.True(lamp.Timer.switchStatOnOff);
		Assert.True(lamp.switchStat);
		s.Do("click switchOnOffDeviceButtonOff");
		Assert.False(lamp.Timer.switchStatOnOff);
		Assert.False(lamp.switchStat);
		string removed = s.Do("click deviceBackToInvOff");
		Assert.Contains("Timer is back to Inventory!", removed);
		Assert.Null(lamp.Timer);
		Assert.Single(PlantTests.Inventory.timer);
		Assert.DoesNotContain("exception:", set + minutes + removed);
	}

	[Fact]
	public void AFansIntensityGoesDownAndUpWithItsWind() {
		Session s = DeviceOnTheRoof("Clip Fan", "fansButtonTextureOff");
		Device fan = Room.roofspace[0].device;
		s.Do("click timersMinusButton");
		string down = s.Do("click timersMinusButton");
		Assert.Equal(98f, fan.currentIntensity);
		Assert.Equal(20f * 98f / 100f, fan.fanSettings.currentWindIntensity, 3);
		string up = s.Do("click timerPlusButton");
		Assert.Equal(99f, fan.currentIntensity);
		Assert.Contains("Label \"99\"", up);
		Assert.DoesNotContain("exception:", down + up);
	}

	// The pot screen asks before the pot (and with it the plant) goes back to the inventory.
	[Fact]
	public void ThePotGoesBackToTheInventoryOnlyAfterTheQuestionAboutItsPlant() {
		Session s = PlantTests.PlantOnFirstSpace();
		s.Do("click toPotSpace");
		string question = s.Do("click backToInvOff");
		Assert.Contains("Are you sure? This is going to kill the Plant in the Pot!", question);
		s.Do("click buttonDaumenRunter");
		Assert.NotNull(Room.roomspace[0].pot);
		s.Do("click backToInvOff");
		string back = s.Do("click buttonDaumenHoch");
		Assert.Contains("Pot is back to inventory.", back);
		Assert.Null(Room.roomspace[0].pot);
		Assert.Null(Room.roomspace[0].plant);
		Assert.Equal(RoomSpaceObject.none, Room.roomspace[0].roomSpaceObject);
		Assert.Contains(PlantTests.Inventory.pots, p => p.potName == "Clay Pot");
		Assert.DoesNotContain("exception:", question + back);
	}

	// The pot screen's new pot for one under a plant: it asks first, then replaces the pot.
	[Fact]
	public void APotUnderAPlantIsReplacedAfterTheQuestion() {
		Session s = PlantTests.PlantOnFirstSpace();
		s.Do("click toPotSpace");
		s.Do("click potsButtonTextureOff");
		s.Do("click Clay Pot");
		string question = s.Do("click Place Clay Pot") + s.Do("show");
		Assert.Contains("Are you sure you want to destroy the plant?", question);
		string replaced = s.Do("click buttonDaumenHoch");
		Assert.Contains("The pot was replaced.", replaced);
		Assert.DoesNotContain("exception:", question + replaced);
	}

	// On the pot screen of a pot without a plant, a drag and a turn take the pot alone.
	[Fact]
	public void APotAloneIsDraggedAndTurnedOnItsScreen() {
		Session s = Play.ToApartment();
		s.Do("tap TheRoom");
		s.Do("tap MarkerPlant");
		s.Do("wait 5");
		s.Do("click toPotSpace");
		s.Do("click potsButtonTextureOff");
		s.Do("click Clay Pot");
		s.Do("click Place Clay Pot");
		Transform pot = GameData.activePlayer.transform.Find("Pot").GetChild(0);
		s.Do("click moveObjectButton_Off");
		string moved = s.Do("touch 640 400 0.1 1 0");
		s.Do("click turnObjectButton_Off");
		string turned = s.Do("touch 640 400 0.02 -22.5 0");
		Assert.DoesNotContain("exception:", moved + turned);
		Assert.Equal(90f, pot.eulerAngles.y, 1);
	}

	// The button (not the label) with that picture.
	static string ClickButton(Session s, string picture) {
		for (int i = 0; i < UnityEngine.StandIn.Gui.Controls.Count; i++) {
			if (UnityEngine.StandIn.Gui.Controls[i].Kind == "Button" && UnityEngine.StandIn.Gui.Controls[i].Text == "<" + picture + ">") {
				return s.Do("click " + i);
			}
		}
		return "no button " + picture;
	}

	// An auto pot on the second space gets its irrigation from the inventory (not while the pot is a plain one): its flow
	// follows the intensity; it runs only with water, which its tank takes from the room's supply (a canister on the third
	// space, refilled).
	[Fact]
	public void AnAutoPotsIrrigationFollowsItsIntensityAndRunsOnTheRoomsWater() {
		Session s = PlantTests.PlantOnFirstSpace();
		PlantTests.Inventory.pots.Add(DeviceManager.DeepCopyPot(PlantTests.Catalogue<Script_Pot>("Auto Pot").pot));
		PlantTests.Inventory.irrigation.Add(DeviceManager.DeepCopyDevice(PlantTests.Catalogue<Script_Device>("Drip System").device));
		PlantTests.Inventory.watersupply.Add(DeviceManager.DeepCopyDevice(PlantTests.Catalogue<Script_Device>("Water Canister").device));
		s.Do("click forwardRoomSpaceNumber");
		s.Do("click forwardRoomSpaceNumber");
		Play.CanisterPlacedAndRefilled(s);
		s.Do("wait 4");
		s.Do("click backwardRoomSpaceNumber");
		s.Do("wait 4");
		s.Do("click toPotSpace");
		s.Do("click potsButtonTextureOff");
		s.Do("click Auto Pot");
		s.Do("click Place Auto Pot");
		s.Do("click irrigationsButtonTextureOff");
		s.Do("click Drip System");
		// a plain pot by then: refused, and the irrigation kept
		int irrigations = PlantTests.Inventory.irrigation.Count;
		Room.roomspace[1].pot.potType = PotType.soilPot;
		string plain = s.Do("click Place Drip System");
		Assert.Contains("This device need a special pot!", plain);
		Assert.Equal(irrigations, PlantTests.Inventory.irrigation.Count);
		Room.roomspace[1].pot.potType = PotType.autoIrrigatedPot;
		s.Do("wait 4");
		s.Do("click irrigationsButtonTextureOff");
		s.Do("click Drip System");
		s.Do("click Place Drip System");
		s.Do("wait 4");
		Device drip = Room.roomspace[1].pot.potDevice;
		Assert.Equal("Drip System", drip.deviceName);
		string down = s.Do("click timersMinusButton");
		Assert.Equal(99f, drip.currentIntensity);
		Assert.Equal(50f * 99f / 100f, drip.irrigationSettings.currentFlowRate, 3);
		string refused = s.Do("click switchOnOffDeviceButtonOff");
		Assert.Contains("Please refill the Device before", refused);
		Assert.False(drip.switchStat);
		float supply = Room.actualWaterSupply.actualWaterStock;
		string refill = ClickButton(s, "waterTextureButtonOff");
		Assert.Equal(drip.waterSupply.maximalWaterStock, drip.waterSupply.actualWaterStock);
		Assert.Equal(supply - drip.waterSupply.maximalWaterStock, Room.actualWaterSupply.actualWaterStock);
		string on = s.Do("click switchOnOffDeviceButtonOff");
		Assert.True(drip.switchStat);
		Assert.DoesNotContain("exception:", down + refused + refill + on);
	}
}
