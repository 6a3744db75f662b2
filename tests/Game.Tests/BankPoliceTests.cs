using System.Linq;
using UnityEngine;
using UnityEngine.StandIn;
using Xunit;

public class BankPoliceTests {
	static Player P { get { return GameData.current.activePlayerData; } }

	static Session ToBank(string dataFolder = null) {
		Session s = Play.ToApartment(dataFolder: dataFolder);
		Play.ThroughDoor(s, "Door_Bank");
		return s;
	}

	// The + button answers one press each 0.1 s.
	static void Add(Session s, int times) {
		for (int i = 0; i < times; i++) {
			s.Do("click addImage");
			// Each wait of 0.12 s clears the 0.1 s gap between presses, so every press counts.
			s.Do("wait 0.12");
		}
	}

	// The bank's rate is 100 MP for 1 WP, its commission 2 % of the amount, taken from what is changed.
	[Fact]
	public void TheBankChangesWpToMpAndMpToWpAtItsRateLessItsCommission() {
		Session s = ToBank();
		Assert.Contains("Money Exchange", s.Do("show"));
		Add(s, 2);
		string bank = s.Do("show");
		// Two presses give 2.02 WP, shown as 202.00 MP at 100 MP per WP. The commission is 2 % of
		// 2.02 = 0.0404 WP, shown rounded as -0.04.
		Assert.Contains("Label \"2.02\"", bank);
		Assert.Contains("Label \"202.00\"", bank);
		Assert.Contains("Change</color> / -0.04 WP", bank);
		s.Do("click Change</color>");
		string done = s.Do("click buttonDaumenHoch");
		// A new player starts with 5 WP: 5 - 2.02 = 2.98.
		Assert.Equal(5f - 2.02f, P.harvestpoints, 3);
		// 800 + (2.02 - 0.0404) × 100 = 997.96 MP.
		Assert.Equal(800f + (2.02f - 0.0404f) * 100f, P.money, 2);
		Assert.DoesNotContain("exception:", done);
		// Change and thumb-up again: the amount went back to 0, nothing more is changed.
		s.Do("click Change</color>");
		s.Do("click buttonDaumenHoch");
		Assert.Equal(5f - 2.02f, P.harvestpoints, 3);

		s.Do("click changeMoneyImage");
		Add(s, 2);
		// The other way, 202 MP carry a commission of 4.04 MP.
		Assert.Contains("Change</color> / -4.04 MP", s.Do("show"));
		float mp = P.money, wp = P.harvestpoints;
		s.Do("click Change</color>");
		s.Do("click buttonDaumenHoch");
		Assert.Equal(mp - 202f, P.money, 2);
		// (202 - 4.04) / 100 = 1.9796 WP, which the message rounds to "+ 1.98 WP".
		Assert.Equal(wp + (202f - 4.04f) / 100f, P.harvestpoints, 4);
		Assert.Equal("+ 1.98 WP", GameData.messageText);
		Assert.NotNull(ArchivementManager.GetArchivementInventory("ChangeMoney"));
	}

	// With too little WP the amount stops at what the player has ("Max"): nothing goes below zero.
	[Fact]
	public void TheBankChangesNoMoreThanThePlayerHas() {
		Session s = ToBank();
		P.harvestpoints = 0.5f;
		Add(s, 1);
		// The press would go above the 0.5 WP the player has, so the amount stops there.
		Assert.Equal("Max", GameData.messageText);
		s.Do("click Change</color>");
		s.Do("click buttonDaumenHoch");
		Assert.Equal(0f, P.harvestpoints, 4);
		// The commission on 0.5 WP is 0.01, so (0.5 - 0.01) × 100 = 49 MP are added to the 800.
		Assert.Equal(800f + (0.5f - 0.01f) * 100f, P.money, 2);
	}

	// A money pack (here put into the bank as the server's money present does) is paid out once.
	[Fact]
	public void AMoneyPackIsPaidOutAndLeavesTheList() {
		Session s = ToBank();
		P.moneyBank.Add(new MoneyPack { name = "Bob's Money Present", description = "From Bob", mp = 120f, wp = 3f });
		string list = s.Do("show");
		Assert.Contains("+120.00 MP / +3.00 WP", list);
		s.Do("click Bob's Money Present'");
		s.Do("click buttonDaumenHoch");
		// 800 + 120 = 920 MP and 5 + 3 = 8 WP.
		Assert.Equal(920f, P.money, 2);
		Assert.Equal(8f, P.harvestpoints, 2);
		Assert.Empty(P.moneyBank);
		Assert.Contains("0 Packages available", s.Do("show"));
	}

	// A load with a newer version brings the update present: the bank tells it once, then pays it out as a pack.
	[Fact]
	public void TheUpdatePresentWaitsInTheBankAfterANewVersion() {
		string data = Play.NewDataFolder();
		Session s = Play.ToApartment(dataFolder: data);
		Play.SaveAndQuit(s);
		// The version passed to the load is newer than the one the game was saved with.
		s = Play.LoadGame(data, "Alice", "9.9.9");
		s.Do("wait 0.2");
		s.Do("click buttonDaumenHoch");
		s.Do("wait 0.2");
		s.Do("click buttonDaumenHoch");
		string bank = Play.ThroughDoor(s, "Door_Bank");
		Assert.Contains("You get for this update 3000 MP and 150 WP.", bank);
		s.Do("click Ok, Close");
		s.Do("click Update Present'");
		s.Do("click buttonDaumenHoch");
		// The pack adds 3000 MP to the 800 of a new player.
		Assert.Equal(3800f, P.money, 2);
		Assert.DoesNotContain("exception:", s.Do("show"));
	}

	// Arrests raise the police level by 0.25 each (Script_Policeman); here it is set as two arrests and a bit would leave it.
	[Fact]
	public void PayingThePenaltyClearsThePoliceLevel() {
		Session s = Play.ToApartment();
		P.punishmentLevel = 2.25f;
		P.policeDegree = 40f;
		string police = Play.ThroughDoor(s, "Door_Police");
		Assert.Contains("Punishment level 2.25 active", police);
		s.Do("click pay 100 MP");
		string done = s.Do("click buttonDaumenHoch");
		// The penalty at level 2.25 costs 100 MP: 800 - 100 = 700.
		Assert.Equal(700f, P.money, 2);
		Assert.Equal(0f, P.punishmentLevel);
		Assert.Equal(0f, P.policeDegree);
		Assert.NotNull(ArchivementManager.GetArchivementInventory("PayPenalty"));
		Assert.DoesNotContain("exception:", done);
		s.Do("back");
		Assert.True(GameObject.Find("Main Camera").GetComponent<GUI_CityScreen>().enabled);
	}

	/// <summary>
	/// At level 3 the penalty is 200 MP; 150 MP cannot pay it, so neither the money nor the level
	/// changes.
	/// </summary>
	[Fact]
	public void APenaltyTheMoneyDoesNotCoverStaysUnpaid() {
		Session s = Play.ToApartment();
		P.punishmentLevel = 3f;
		P.money = 150f;
		Play.ThroughDoor(s, "Door_Police");
		s.Do("click pay 200 MP");
		Assert.Contains("you don´t have enough money", GameData.messageText);
		Assert.Equal(150f, P.money);
		Assert.Equal(3f, P.punishmentLevel);
	}
}
