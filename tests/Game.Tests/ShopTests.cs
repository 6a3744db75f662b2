using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.StandIn;
using Xunit;

public class ShopTests {
	// A new game, into the city, through the door of the shop of that type (the avatar placed before the door, the game's
	// front ray does the rest).
	static Session ToShop(shopType type) {
		Session s = Play.ToApartment();
		Play.ThroughDoor(s, "Door_Shop", type);
		Assert.True(Camera().GetComponent<GUI_ShopScreen>().enabled);
		return s;
	}

	static GameObject Camera() {
		return GameObject.FindGameObjectWithTag("MainCamera");
	}

	// The items the open shop lists, in the order shown: the image buttons after the sort buttons.
	static List<string> Items() {
		IReadOnlyList<Control> cs = Gui.Controls;
		// Index of the last shuffle button, or -1 when there is none. If it sits at 12, the items
		// are read from 13.
		int i = cs.Select((c, n) => c.Text == "<imageSortShuffle>" ? n : -1).Max();
		Assert.True(i >= 0, "no sort buttons: " + Gui.Format());
		List<string> items = new List<string>();
		// The list ends at the first texture after the sort buttons.
		for (i++; i < cs.Count && cs[i].Kind != "Texture"; i++) {
			// Only image buttons named after an object in the scene are items; category and filter
			// buttons are skipped.
			if (cs[i].Kind == "Button" && cs[i].IsImage && Runtime.AllObjects.Any(o => "<" + o.name + ">" == cs[i].Text)) {
				items.Add(cs[i].Text.Trim('<', '>'));
			}
		}
		return items;
	}

	// The price shown for an item: the first "x.xxMP" (and "y.yyWP") label after its image.
	static void ShownPrice(string item, out float mp, out float wp) {
		IReadOnlyList<Control> cs = Gui.Controls;
		int i = cs.Select((c, n) => c.Text == "<" + item + ">" ? n : -1).Max();
		// First throws when no price label follows the item.
		string label = cs.Skip(i + 1).First(c => c.Kind == "Label" && Regex.IsMatch(c.Text, @"[\d.]+(MP|WP)")).Text;
		Match m = Regex.Match(label, @"([\d.]+)MP");
		Match w = Regex.Match(label, @"([\d.]+)WP");
		// InvariantCulture keeps "." as the decimal point on any machine. A currency that is
		// missing counts as 0.
		mp = m.Success ? float.Parse(m.Groups[1].Value, CultureInfo.InvariantCulture) : 0f;
		wp = w.Success ? float.Parse(w.Groups[1].Value, CultureInfo.InvariantCulture) : 0f;
	}

	static IList Inventory(string list) {
		Player_Inventory inv = GameData.current.activePlayerData.inventory;
		// The InlineData name must be a public field of Player_Inventory that holds an IList.
		return (IList)inv.GetType().GetField(list).GetValue(inv);
	}

	// Every object the shop's catalogue object holds (its components' fields).
	static IEnumerable<object> ShopObjects(string item) {
		// Other objects may share the item's name; the catalogue one carries a Script_ component.
		// Only reference fields other than strings are returned, as candidates the bought item
		// must not be.
		GameObject go = Runtime.AllObjects.First(o => o.name == item && o.GetComponents<Component>().Any(c => c.GetType().Name.StartsWith("Script_")));
		foreach (Component c in go.GetComponents<Component>()) {
			foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance)) {
				object v = f.GetValue(c);
				if (v != null && !f.FieldType.IsValueType && f.FieldType != typeof(string)) {
					yield return v;
				}
			}
		}
	}

	// Job 1, each item shop: the list sorted A-Z as it opens, Z-A, A-Z, shuffled in place; the item's page (Buy / Break);
	// bought for the price shown (the buying talent taken off), the item in the inventory as its own copy.
	[Theory]
	[InlineData(shopType.seedgrowing, "plantsButtonTextureOff", null, "plants")]
	[InlineData(shopType.seedgrowing, "potsButtonTextureOff", null, "pots")]
	[InlineData(shopType.seedgrowing, null, null, "substrates")]
	[InlineData(shopType.seedgrowing, "fertilizerButtonTextureOff", null, "fertilizers")]
	[InlineData(shopType.seedgrowing, "protectionButtonTextureOff", null, "protectors")]
	[InlineData(shopType.chemicals, "boostersButtonTextureOff", null, "boosters")]
	[InlineData(shopType.chemicals, "roomBoostersButtonTextureOff", null, "roomBoosters")]
	[InlineData(shopType.chemicals, "deviceBoostersButtonTextureOff", null, "deviceBoosters")]
	[InlineData(shopType.chemicals, null, null, "modifiers")]
	[InlineData(shopType.hardware, "lampsButtonTextureOff", "growIconOff", "lamp")]
	[InlineData(shopType.hardware, null, null, "fan")]
	[InlineData(shopType.hardware, "humidifiersButtonTextureOff", null, "humidifier")]
	[InlineData(shopType.hardware, "irrigationsButtonTextureOff", null, "irrigation")]
	[InlineData(shopType.hardware, "supplysButtonTextureOff", null, "watersupply")]
	[InlineData(shopType.hardware, "timersButtonTextureOff", null, "timer")]
	[InlineData(shopType.hardware, "metersButtonTextureOff", null, "meter")]
	public void EachItemShopSortsShufflesAndSellsItsOwnCopy(shopType type, string category, string filter, string inventoryList) {
		Session s = ToShop(type);
		if (category != null) {
			s.Do("click " + category);
		}
		if (filter != null) {
			s.Do("click " + filter);
		}
		List<string> items = Items();
		// With fewer than two items the orders could not be told apart.
		Assert.True(items.Count >= 2, Gui.Format());
		List<string> ascending = items.OrderBy(n => n).ToList();
		Assert.Equal(ascending, items);
		s.Do("click imageSortDescending");
		// Enumerable.Reverse is called explicitly, because List.Reverse reverses in place and
		// returns nothing.
		Assert.Equal(Enumerable.Reverse(ascending), Items());
		s.Do("click imageSortAscending");
		Assert.Equal(ascending, Items());
		// A shuffle may give the sorted order again, so it is tried up to 30 times.
		for (int i = 0; i < 30 && Items().SequenceEqual(ascending); i++) {
			s.Do("click imageSortShuffle");
		}
		Assert.NotEqual(ascending, Items());
		// The shuffle only reorders: sorted, it is the same list.
		Assert.Equal(ascending, Items().OrderBy(n => n));

		// The cheapest item (the player's money covers it).
		float mp = float.MaxValue, wp = 0f;
		string item = null;
		foreach (string candidate in Items()) {
			float m, w;
			ShownPrice(candidate, out m, out w);
			if (m < mp) {
				item = candidate;
				mp = m;
				wp = w;
			}
		}
		Player p = GameData.current.activePlayerData;
		float money = p.money, points = p.harvestpoints;
		int before = Inventory(inventoryList).Count;
		string page = s.Do("click <" + item + ">");
		Assert.Contains("Button \"Buy", page);
		Assert.Contains("Button \"Break", page);
		string bought = s.Do("click Buy");
		Assert.DoesNotContain("exception:", bought);
		Assert.Contains("Purchase.", bought);
		// The shown price has two decimals, so it may be up to 0.005 off the charged one.
		Assert.Equal(money - mp, p.money, 0.006f);
		Assert.Equal(points - wp, p.harvestpoints, 0.006f);
		Assert.Equal(before + 1, Inventory(inventoryList).Count);
		// A purchase is appended, so the new item sits at the old count.
		object mine = Inventory(inventoryList)[before];
		// The bought object must be none of the catalogue object's own references.
		Assert.DoesNotContain(ShopObjects(item), o => ReferenceEquals(o, mine));
	}

	// Job 1, the price: list price less the buying talent's share (price/2 * talent/100); a second purchase of the same item
	// is a second object, and the talent grows by 0.01 with each.
	[Fact]
	public void ThePriceIsTheListPriceLessTheBuyingTalentAndEachPurchaseIsANewObject() {
		Session s = ToShop(shopType.seedgrowing);
		s.Do("click potsButtonTextureOff");
		Player p = GameData.current.activePlayerData;
		Pot shopPot = Runtime.AllObjects.First(o => o.name == "Auto Pot").GetComponent<Script_Pot>().pot;
		float talent = p.einkaufstallent, money = p.money;
		s.Do("click <Auto Pot>");
		s.Do("click Buy");
		// With a talent of 10 the price is 30 - 15 * 10 / 100 = 28.5.
		Assert.Equal(money - (30f - 30f / 2f * talent / 100f), p.money, 0.001f);
		Assert.Equal(talent + 0.01f, p.einkaufstallent, 0.0001f);
		s.Do("wait 4");
		s.Do("click <Auto Pot>");
		s.Do("click Buy");
		List<Pot> pots = p.inventory.pots.Where(x => x.potName == "Auto Pot").ToList();
		Assert.Equal(2, pots.Count);
		Assert.NotSame(pots[0], pots[1]);
		// A change to one pot reaches neither the other copy nor the catalogue's pot.
		pots[0].roomSpaceNumberPlacing = 3;
		Assert.Equal(0, pots[1].roomSpaceNumberPlacing);
		Assert.Equal(0, shopPot.roomSpaceNumberPlacing);
	}

	// Job 1, refused: an item dearer than the player's money shows the shop's message, opens no page, charges nothing.
	[Fact]
	public void AnItemTheMoneyDoesNotCoverIsRefusedWithTheShopsMessage() {
		Session s = ToShop(shopType.chemicals);
		s.Do("click roomBoostersButtonTextureOff");
		float money = GameData.current.activePlayerData.money;
		string refused = s.Do("click <Apartment Upgrade>");
		Assert.Contains("Sorry, you don´t have enought money to buy this room booster.", refused);
		Assert.DoesNotContain("Button \"Buy\"", refused);
		Assert.Equal(money, GameData.current.activePlayerData.money);
		// A new game starts without room boosters.
		Assert.Empty(GameData.current.activePlayerData.inventory.roomBoosters);
	}

	// Job 1, the filters: the lamp shop's light-type buttons each show only lamps of that type.
	[Fact]
	public void TheLampFiltersShowOnlyThatLightType() {
		Session s = ToShop(shopType.hardware);
		s.Do("click lampsButtonTextureOff");
		// Items() keeps the shop's A-Z order, so the arrays are listed sorted.
		Assert.Equal(new[] { "Daylight Tube" }, Items());
		string grow = s.Do("click growIconOff");
		Assert.Equal(new[] { "LED Panel 300", "Mini Grow LED" }, Items());
		Assert.Contains("Label \"-20% | ", grow);
		s.Do("click budIconOff");
		Assert.Equal(new[] { "Sodium 400" }, Items());
	}

	// Job 3, the hub: in each of the city's shops every category button opens its shop (and only it); back to the city.
	[Theory]
	[InlineData(shopType.seedgrowing, "GUI_SubstrateChoice_Shop", "fertilizerButtonTextureOff:GUI_Fertilizers_Shop,protectionButtonTextureOff:GUI_Protections_Shop,potsButtonTextureOff:GUI_PotChoice_Shop,plantsButtonTextureOff:GUI_PlantChoice_Shop,substratesButtonTextureOff:GUI_SubstrateChoice_Shop")]
	[InlineData(shopType.chemicals, "GUI_ModifierChoice_Shop", "deviceBoostersButtonTextureOff:GUI_DeviceBoosterChoice_Shop,boostersButtonTextureOff:GUI_BoosterChoice_Shop,roomBoostersButtonTextureOff:GUI_RoomBooster_Shop,modifierButtonTextureOff:GUI_ModifierChoice_Shop")]
	[InlineData(shopType.hardware, "GUI_FanChoice_Shop", "lampsButtonTextureOff:GUI_LampChoice_Shop,irrigationsButtonTextureOff:GUI_IrrigationChoice_Shop,humidifiersButtonTextureOff:GUI_HumidifierChoice_Shop,supplysButtonTextureOff:GUI_WaterSupplyChoice_Shop,metersButtonTextureOff:GUI_MeterChoice_Shop,timersButtonTextureOff:GUI_TimerChoice_Shop,fansButtonTextureOff:GUI_FanChoice_Shop")]
	[InlineData(shopType.realPurchasing, "GUI_AdsChoice_Shop", "packagesButtonTextureOff:GUI_PackageChoice_Shop,AdProductsButtonTextureOff:GUI_AdsChoice_Shop")]
	public void EveryCategoryOfTheCitysShopsOpensAndBackLeadsToTheCity(shopType type, string opensWith, string buttons) {
		// A using block accepts null and then disposes nothing; only the real-money shop gets a
		// server.
		using (type == shopType.realPurchasing ? new GameServerProcess() : null) {
			Session s = ToShop(type);
			Assert.Equal(new[] { opensWith }, OpenShops());
			foreach (string pair in buttons.Split(',')) {
				string[] bs = pair.Split(':');
				string shown = s.Do("click " + bs[0]);
				// Exactly one shop component is on after each click.
				Assert.Equal(new[] { bs[1] }, OpenShops());
				Assert.DoesNotContain("exception:", shown);
			}
			string city = s.Do("click backButtonIconTextureOff");
			Assert.False(Camera().GetComponent<GUI_ShopScreen>().enabled);
			Assert.True(Camera().GetComponent<GUI_CityScreen>().enabled);
			Assert.Empty(OpenShops());
			Assert.Contains("<toFirstScreenButton_Off>", city);
			// The avatar turned from the door: it does not walk straight back in.
			s.Do("wait 1");
			Assert.False(Camera().GetComponent<GUI_ShopScreen>().enabled);
		}
	}

	static string[] OpenShops() {
		// GUI_ShopScreen ends in "Screen", not "_Shop", so only the category shops are counted.
		return Camera().GetComponents<MonoBehaviour>().Where(c => c.enabled && c.GetType().Name.EndsWith("_Shop")).Select(c => c.GetType().Name).ToArray();
	}

	// Job 2: the real-money products with the store's prices; a purchase the store answers unpaid credits nothing and the
	// shop says so; a paid one credits the package's WP and shows the receipt; the no-ads product sets noAdsScreen.
	[Fact]
	public void PackagesAndAdProductsAreBoughtOnlyWhenTheStorePays() {
		using (new GameServerProcess()) {
			Session s = ToShop(shopType.realPurchasing);
			Player p = GameData.current.activePlayerData;
			s.Do("click packagesButtonTextureOff");
			string list = s.Do("show");
			Assert.Contains("Label \"Big Package 300.00 WP\"", list);
			Assert.Contains("Label \"$0.01\"", list);
			string notice = s.Do("click <package_big>");
			Assert.Contains("real inApp purchase", notice);
			string question = s.Do("click Buy");
			Assert.Contains("Are you sure you want to purchase Big Package for $0.01 now?", question);
			float points = p.harvestpoints;
			// Without Store.NextPurchaseSucceeds the store answers unpaid. It is set before each
			// purchase meant to be paid.
			string unpaid = s.Do("click $0.01");
			Assert.Contains("The purchase failed!", unpaid);
			Assert.Equal(points, p.harvestpoints);
			// A failed purchase clears the in-progress flag; otherwise the retry below could not
			// start.
			Assert.False(Camera().GetComponent<ShopFunctions>().m_PurchaseInProgress);

			s.Do("wait 4");
			s.Do("click <package_big>");
			s.Do("click Buy");
			Store.NextPurchaseSucceeds = true;
			string paid = s.Do("click $0.01");
			Assert.Equal(points + 300f, p.harvestpoints);
			Assert.Contains("Thank you for purchasing Big Package.", paid);
			s.Do("click Back To Shop");
			// "Back To Shop" closes the package list.
			Assert.False(Camera().GetComponent<GUI_PackageChoice_Shop>().enabled);

			s.Do("click AdProductsButtonTextureOff");
			s.Do("click <no_ads>");
			s.Do("click Buy");
			s.Do("click $0.01");
			// The unpaid no-ads purchase leaves the ads on.
			Assert.False(GameData.current.noAdsScreen);
			s.Do("wait 4");
			s.Do("click <no_ads>");
			s.Do("click Buy");
			Store.NextPurchaseSucceeds = true;
			string noAds = s.Do("click $0.01");
			Assert.True(GameData.current.noAdsScreen);
			Assert.Contains("Thank you for purchasing", noAds);
		}
	}
}
