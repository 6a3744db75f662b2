using UnityEngine;
using Xunit;

public class StartTests {
	[Fact]
	public void NewGameGoesFromTheStartMenuToGuiStart() {
		Session s = new Session(Play.NewDataFolder());
		Assert.Contains("Button \"New Game\"", s.StartOutput);
		s.Do("click New Game");
		s.Do("click Trader");
		s.Do("type Alice");
		string start = s.Do("click buttonDaumenHoch");
		Assert.Contains("Actions in absence", start);
		Assert.Contains("The current weather", start);
		Assert.DoesNotContain("exception:", start);
	}

	// The chosen character under "Player" is the player; the other two are off; the room screen keeps its markers.
	[Fact]
	public void TheChosenCharacterIsThePlayerAndTheRoomKeepsItsMarkers() {
		Session s = Play.ToApartment("Grower");
		Assert.Equal("Grower", GameData.activePlayer.name);
		Assert.Equal("Player", GameData.activePlayer.transform.parent.name);
		// The other two characters are siblings under "Player" and stay inactive.
		Assert.False(GameData.activePlayer.transform.parent.Find("Trader").gameObject.activeSelf);
		Assert.False(GameData.activePlayer.transform.parent.Find("Criminal").gameObject.activeSelf);
		string room = s.Do("tap TheRoom");
		Assert.Contains("Label \"1 / 8\"", room);
		Assert.True(GameObject.Find("markerBot").activeInHierarchy);
		string marker = s.Do("tap MarkerPlant");
		Assert.DoesNotContain("exception:", room + marker);
	}

	// Each class starts with its own data; the daily gift's dice lands in the inventory; the welcome waits for "Let's grow".
	[Fact]
	public void ANewGameGetsItsClassDataTheDailyGiftAndTheWelcome() {
		Session s = new Session(Play.NewDataFolder());
		s.Do("click New Game");
		s.Do("click Criminal");
		s.Do("type Carol");
		s.Do("click buttonDaumenHoch");
		Assert.Equal("Criminal", GameData.activePlayer.name);
		// The criminal's starting money.
		Assert.Equal(300f, GameData.current.activePlayerData.money);
		Player_Inventory inv = GameData.current.activePlayerData.inventory;
		// the starter kit: a pot, soil, three seeds
		Assert.Equal(5, inv.plants.Count + inv.substrates.Count + inv.pots.Count);
		// The second thumbs-up starts the daily dice.
		string dice = s.Do("click buttonDaumenHoch");
		Assert.True(GetSelling().isDicing);
		string welcome = s.Do("wait 5.5");
		// One more item than the starter kit's five: the gift landed.
		Assert.Equal(6, inv.plants.Count + inv.substrates.Count + inv.pots.Count);
		// The daily gift is cleared once given.
		Assert.False(GameData.dailyGiveAway);
		Assert.Contains("letsGrowButtonTexture", welcome);
		string apartment = s.Do("click letsGrowButtonTexture");
		Assert.Contains("Plantation 1", apartment);
		// The first-time flag is cleared only by "Let's grow".
		Assert.False(GameData.current.isFirstTime);
		Assert.DoesNotContain("exception:", dice + welcome + apartment);
	}

	// A savegame of an older version opens the "what's new" page, and the update's present waits in the bank.
	[Fact]
	public void ANewerVersionShowsWhatsNewAndGivesTheUpdatePresent() {
		string data = Play.NewDataFolder();
		Session s = new Session(data, "1.0");
		s.Do("click New Game");
		s.Do("type Hal");
		s.Do("click buttonDaumenHoch");
		s.Do("click buttonDaumenHoch");
		s.Do("wait 5.5");
		s.Do("click letsGrowButtonTexture");
		s.Do("click settingButtonTextureOff");
		// This exit leaves a savegame: the session below loads Hal from it.
		s.Do("click buttonExit");
		s.Do("click buttonDaumenHoch");

		s = new Session(data, "1.1");
		s.Do("click Load Game");
		string news = s.Do("click Hal");
		Assert.Contains("Weed & Crime - Update 1.1", news);
		Assert.Contains("Update Present", GameData.current.activePlayerData.moneyBank.ConvertAll(m => m.name));
		// The load stamps the savegame with the running version.
		Assert.Equal("1.1", GameData.current.activePlayerData.actualVersionNumber);
		Assert.Contains("Actions in absence", s.Do("click buttonDaumenHoch"));
	}

	static GUI_PlantChoice_Selling GetSelling() {
		return GameObject.Find("Main Camera").GetComponent<GUI_PlantChoice_Selling>();
	}
}
