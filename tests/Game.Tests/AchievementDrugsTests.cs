using System.Linq;
using UnityEngine;
using UnityEngine.StandIn;
using UnityStandardAssets.ImageEffects;
using Xunit;

public class AchievementDrugsTests {
	static Player P { get { return GameData.current.activePlayerData; } }

	// Entering the casino and twice the bank: the list shows both, the bank one step further.
	[Fact]
	public void AchievementsReachedByPlayAreListedWithTheirState() {
		Session s = Play.ToApartment();
		Play.ThroughDoor(s, "Door_Casino");
		s.Do("click backButtonIconTextureOff");
		Play.ThroughDoor(s, "Door_Bank");
		s.Do("back");
		Play.ThroughDoor(s, "Door_Bank");
		s.Do("back");
		string list = s.Do("click Archivements_Off");
		Assert.Contains("Label \"EnterCasino\"", list);
		Assert.Contains("Label \"EnterBank\"", list);
		Assert.Contains("Label \"33.3 %\"", list);
		Assert.DoesNotContain("Label \"PayPenalty\"", list);
		Assert.Equal(1, ArchivementManager.GetArchivementInventory("EnterBank").currentStepValue);
		Assert.Equal(0, ArchivementManager.GetArchivementInventory("EnterCasino").currentStepValue);
		Assert.DoesNotContain("exception:", list);
	}

	// A harvested plant, put into the inventory as PlayerPlantManager.plantToInventory does (a deep copy of the plant).
	static Plant Harvested(string name, float substanceShare) {
		Plant p = PlantManager.DeepCopyPlant(Runtime.AllObjects.First(o => o.name == name && o.tag == "Plant").GetComponent<Script_Plant>().plant);
		p.plantStage = PlantStage.harvested;
		p.plantGrowth = 100f;
		p.plantHarvestMass = 50f;
		p.plantActiveSubstanceShare = substanceShare;
		P.inventory.harvestedPlants.Add(p);
		return p;
	}

	static Camera Cam { get { return GameObject.Find("Main Camera").GetComponent<Camera>(); } }

	// Smoking hemp of 60 % substance blurs the screen for 20 s · 0.6 = 12 s, then the screen is clear again.
	[Fact]
	public void SmokingTheHarvestBlursTheScreenForItsTimeThenItIsClear() {
		Session s = Play.ToApartment();
		Plant p = Harvested("White Widow", 60f);
		// Opened in the apartment, back closes it and leads to the room, as the apartment's back does: not to the city.
		s.Do("click TestDrugs_Off");
		s.Do("back");
		Assert.False(Cam.GetComponent<GUI_CityScreen>().enabled);
		s.Do("click toApartmentScreenButton");
		s.Do("wait 4");
		s.Do("click CityButtonTexture");
		string list = s.Do("click TestDrugs_Off");
		Assert.Contains("White Widow", list);
		Assert.Contains("Label \" 25.00 g\"", list);
		string question = s.Do("click TestingButtonTextureOff");
		Assert.Contains("Smoke 0.2g", question);
		Assert.Contains("Relaxing.", question);
		s.Do("click TestingButtonTextureOn");
		Blur blur = Cam.GetComponent<Blur>();
		Assert.True(blur.enabled);
		// The spread follows the substance share: 60 % gives 0.6.
		Assert.Equal(0.6f, blur.blurSpread);
		Assert.Equal(49.98f, p.plantHarvestMass, 3);
		// Checked on both sides of the 12 s: still blurred at 11.5 s, clear at 12.1 s.
		s.Do("wait 11.5");
		Assert.True(blur.enabled);
		s.Do("wait 0.6");
		Assert.False(blur.enabled);
		Assert.Equal("You feel very relaxed, good quality.", GameData.messageText);
		Assert.NotNull(ArchivementManager.GetArchivementInventory("SmokeDope"));
		Assert.NotNull(ArchivementManager.GetArchivementInventory("TestDrugs"));
	}

	// Mushrooms twirl the screen, poppy pixelates it; a poor harvest (under 10 % substance) still lasts 10 % of the time.
	[Fact]
	public void MushroomsTwirlAndPoppyPixelatesTheScreen() {
		Session s = Play.ToApartment();
		Harvested("Golden Teacher", 5f);
		Harvested("Papaver Somniferum", 30f);
		s.Do("click CityButtonTexture");
		s.Do("click TestDrugs_Off");
		s.Do("click TestingButtonTextureOff");
		s.Do("click TestingButtonTextureOn");
		Twirl twirl = Cam.GetComponent<Twirl>();
		Assert.True(twirl.enabled);
		// At 5 % the mushrooms fall under 10 %, so the twirl lasts 20 s · 0.1 = 2 s: still on at 1
		// s, off at 2.1 s.
		s.Do("wait 1");
		Assert.True(twirl.angle > 50f);
		s.Do("wait 1.1");
		Assert.False(twirl.enabled);
		Assert.Equal("You notice the poor quality.", GameData.messageText);

		s.Do("click 1");
		s.Do("show");
		ScreenPixelization pix = Cam.GetComponent<ScreenPixelization>();
		// One testing button per harvested plant; the second one is the poppy.
		string[] buttons = s.Do("show").Split('\n').Where(l => l.Contains("TestingButtonTexture")).ToArray();
		Assert.Equal(2, buttons.Length);
		// The control's id is the text from the line's second character up to the first ']'.
		s.Do("click " + buttons[1].Substring(1, buttons[1].IndexOf(']') - 1));
		s.Do("click TestingButtonTextureOn");
		Assert.True(pix.enabled);
		Assert.Equal(8, pix.resolution);
		// Poppy at 30 % lasts 20 s · 0.3 = 6 s, so the effect is gone by 6.1 s.
		s.Do("wait 6.1");
		Assert.False(pix.enabled);
		Assert.NotNull(ArchivementManager.GetArchivementInventory("SmokeOpium"));
		Assert.NotNull(ArchivementManager.GetArchivementInventory("SmokeMushrooms"));
	}
}
