using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.StandIn;
using Xunit;

// Selling the harvest to the city's dealer, and the give-away dice after a sale.
// A harvest takes days of game time; the tests put harvested plants into the inventory the way the plant screen's
// harvest does (a copy of the catalogue plant with its harvest mass and substance share), and stand the avatar before
// the dealer facing him (as if walked there): the game's own front ray (PlayerControllerEnhanced) opens the dealer.
public class SellingTests {
	static Player_Inventory Inv {
		get { return GameData.current.activePlayerData.inventory; }
	}

	static Plant Harvest(string name, float massPercent, float sharePercent) {
		// Only a top-level object counts, so a same-named child object elsewhere is not taken as
		// the catalogue plant.
		Plant p = PlantManager.DeepCopyPlant(Runtime.AllObjects.First(o => o.name == name && o.transform.parent == null).GetComponent<Script_Plant>().plant);
		// Both values are percentages. Price divides them by 100.
		p.plantHarvestMass = massPercent;
		p.plantActiveSubstanceShare = sharePercent;
		p.plantStage = PlantStage.harvest;
		Inv.harvestedPlants.Add(p);
		return p;
	}

	static string ToDealer(Session s) {
		s.Do("click CityButtonTexture");
		s.Do("wait 1");
		PlayerControllerEnhanced pc = Runtime.AllObjects.Select(o => o.GetComponent<PlayerControllerEnhanced>()).First(c => c != null && c.isActiveAndEnabled);
		// The first active object tagged "Dealer".
		GameObject dealer = Runtime.AllObjects.First(o => o.tag == "Dealer" && o.activeInHierarchy);
		Vector3 to = dealer.transform.position - pc.transform.position;
		// With y dropped, the facing direction stays level.
		to.y = 0f;
		Vector3 dir = to.normalized;
		// 0.3 units short of the dealer, on the line from the avatar's own position, at the
		// dealer's height.
		pc.transform.position = new Vector3(dealer.transform.position.x, dealer.transform.position.y, dealer.transform.position.z) - dir * 0.3f;
		pc.transform.rotation = Quaternion.LookRotation(dir);
		s.Do("show");
		return s.Do("show");
	}

	static float Price(Plant p, Dealer d) {
		// Mass share × maximal mass × price per gram × (1 + substance share) × dealer factor /
		// 100. With a maximal mass of 40, 10 a gram, and a factor of 100, the 50 % / 40 % plant
		// gives 0.5 · 40 · 10 · 1.4 · 1 = 280.
		return p.plantHarvestMass / 100f * p.maxHarvestMass * p.sellingCostsPerGramm * (p.plantActiveSubstanceShare / 100f + 1f) * d.factor / 100f;
	}

	// The chosen plant's price (not the last one's) is shown and paid, with the selling talent's bonus on top.
	[Fact]
	public void TheDealerPaysThePriceShownForTheChosenPlant() {
		Session s = Play.ToApartment();
		Plant first = Harvest("White Widow", 50f, 40f);
		Harvest("Northern Lights", 20f, 10f);
		string dealer = ToDealer(s);
		Assert.True(GameObject.Find("Main Camera").GetComponent<GUI_PlantChoice_Selling>().enabled, dealer);
		Dealer d = GameObject.Find("Main Camera").GetComponent<GUI_PlantChoice_Selling>().currentDealer;
		float price = Price(first, d);
		float money = GameData.current.activePlayerData.money;
		float wp = GameData.current.activePlayerData.harvestpoints;
		// Harvest points are a twentieth of the price. The talent bonus is computed on each amount
		// separately.
		float bonus = PlayerManager.GetPlayerVkRabatt(price), wpBonus = PlayerManager.GetPlayerVkRabatt(price / 20f);
		s.Do("click <White Widow>");
		string ask = s.Do("click Sell");
		Assert.Contains("Sell for " + price.ToString("0.00") + "MP", ask);
		string sold = s.Do("click buttonDaumenHoch");
		Assert.DoesNotContain("exception:", sold);
		Assert.Equal(money + price + bonus, GameData.current.activePlayerData.money, 2);
		Assert.Equal(wp + price / 20f + wpBonus, GameData.current.activePlayerData.harvestpoints, 2);
		Assert.Equal(new[] { "Northern Lights" }, Inv.harvestedPlants.Select(p => p.plantName).ToArray());
	}

	// A full harvest rolls the top quality: the dice stays within the four lists and the prize lands in the inventory.
	[Fact]
	public void TheGiveAwayOfAFullHarvestLandsInTheInventory() {
		Session s = Play.ToApartment();
		Harvest("Amnesia Haze", 100f, 100f);
		ToDealer(s);
		GUI_PlantChoice_Selling selling = GameObject.Find("Main Camera").GetComponent<GUI_PlantChoice_Selling>();
		List<GameObject> prizes = selling.GiveAwaysQuality_Low.Concat(selling.GiveAwaysQuality_Mid).Concat(selling.GiveAwaysQuality_Hi).Concat(selling.GiveAwaysQuality_Spz).ToList();
		// Counted before the sale, so the prize must add exactly one item.
		int items = Count();
		s.Do("click <Amnesia Haze>");
		s.Do("click Sell");
		string r = s.Do("click buttonDaumenHoch");
		// The dice plays out over this wait before the prize is checked.
		r += s.Do("wait 5.5");
		Assert.DoesNotContain("exception:", r);
		Assert.Contains(selling.randomGameObject, prizes);
		Assert.Equal(items + 1, Count());
		Assert.Empty(Inv.harvestedPlants);
	}

	// Every prize of each list can come up, the last one too (Random.Range's maximum is exclusive).
	[Fact]
	public void EachListsLastPrizeCanComeUp() {
		Play.ToApartment();
		GUI_PlantChoice_Selling selling = GameObject.Find("Main Camera").GetComponent<GUI_PlantChoice_Selling>();
		HashSet<GameObject> seen = new HashSet<GameObject>();
		for (int i = 0; i < 200; i++) {
			selling.makeRandom_0(0);
			seen.Add(selling.randomGameObject);
			selling.makeRandom_3(3);
			seen.Add(selling.randomGameObject);
		}
		Assert.Contains(selling.GiveAwaysQuality_Low.Last(), seen);
		Assert.Contains(selling.GiveAwaysQuality_Spz.Last(), seen);
	}

	/// <summary>
	/// Sums every item list except the harvested plants, so the sold plant leaving does not offset
	/// the prize.
	/// </summary>
	static int Count() {
		Player_Inventory i = Inv;
		return i.plants.Count + i.pots.Count + i.substrates.Count + i.fertilizers.Count + i.boosters.Count + i.roomBoosters.Count
			+ i.deviceBoosters.Count + i.lamp.Count + i.fan.Count + i.irrigation.Count + i.meter.Count + i.watersupply.Count
			+ i.humidifier.Count + i.modifiers.Count + i.timer.Count;
	}
}
