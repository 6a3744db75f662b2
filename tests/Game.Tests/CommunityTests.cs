/*
 * Runs the internet café and its guild functions against a local game server process, with a
 * second player acting only through HTTP calls. Each networked test opens a GameServerProcess in a
 * using block, so the proxy routing ends with that test. The test then registers Bob, plays Alice
 * through typed Session commands, and checks both the screen text and the server's plain-text
 * replies. The helpers find controls by the bracketed number in the "show" output, put the avatar
 * back before the café door, and reload a player from one data folder. The last test uses no
 * server and expects the café to still open.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.StandIn;
using Xunit;

// The internet café (GUI_Community) and HSController against the game's server stand-in. Another player ("Bob", on
// another device) acts through the server's HTTP API as his game would.
public class CommunityTests {
	/// <summary>
	/// Bob's device identifier, sent as macadress. With the name "Bob" it gives the same hash on
	/// every request Bob makes.
	/// </summary>
	const string Bob = "dev-bob";

	/// <summary>
	/// The query is appended straight after the auth fields, so it must begin with "&amp;". An
	/// empty query sends only macadress, playername and hash, as readobjects.php and
	/// readmessages.php do.
	/// </summary>
	static string BobSays(GameServerProcess server, string page, string query = "") {
		return server.Get(page + "?" + GameServerProcess.Auth(Bob, "Bob") + query);
	}

	// Bob's game registers him and founds "Green Thumbs".
	static void BobFoundsAGuild(GameServerProcess server) {
		// Registering comes first, so makenewguild.php receives an identity the server already
		// holds.
		server.Register(Bob, "Bob");
		BobSays(server, "makenewguild.php", "&guildname=Green+Thumbs&startdatetime=");
	}

	static string Members(GameServerProcess server) {
		// Reads the member list under an identity that is never registered. The body lists names
		// one per line, oldest first, e.g. "Bob\nAlice" once Alice has joined.
		return server.Get("getguildmembers.php?" + GameServerProcess.Auth("dev-x", "X") + "&guildname=Green+Thumbs");
	}

	// The avatar stands again before the café's door (it turned round when it came out).
	static string ReEnter(Session s) {
		// "back" leaves the café, and the short wait lets the city take over before the avatar is
		// moved.
		s.Do("back");
		s.Do("wait 0.1");
		PlayerControllerEnhanced pc = Runtime.AllObjects.Select(o => o.GetComponent<PlayerControllerEnhanced>()).First(c => c != null && c.isActiveAndEnabled);
		GameObject d = Runtime.AllObjects.First(o => o.name == "Door_InternetCafe" && o.activeInHierarchy);
		// Places the avatar 0.35 units in front of the door along the building's forward axis and
		// turns it like the building, keeping its own height. This way the next frame's frontal
		// ray hits the door.
		Vector3 front = d.transform.position - d.transform.parent.forward * 0.35f;
		pc.transform.position = new Vector3(front.x, pc.transform.position.y, front.z);
		pc.transform.rotation = d.transform.parent.rotation;
		s.Do("show");
		// The text returned is what shows 0.1 s after the door opened the café. Callers search it
		// for the café's messages.
		return s.Do("wait 0.1");
	}

	// Types into the screen's nth text field (0 the first), found by its number in what the screen shows.
	static string TypeInto(Session s, int nth, string text) {
		// Each "show" line starts with "[n]". Substring(1, IndexOf(']') - 1) takes n, so "[7]
		// TextField ..." leads to "type 7 Fine". An nth beyond the fields found throws and fails
		// the test.
		string[] fields = s.Do("show").Split('\n').Where(l => l.Contains("] TextField ")).ToArray();
		return s.Do("type " + fields[nth].Substring(1, fields[nth].IndexOf(']') - 1) + " " + text);
	}

	// Clicks the nth control (0 the first) that shows that text or picture.
	static string ClickNth(Session s, string text, int nth) {
		// Matches lines ending in a quoted text or an angle-bracketed picture. When several
		// controls share one picture, nth tells them apart; in the money transfer, 0 and 1 are the
		// two plus buttons.
		string[] found = s.Do("show").Split('\n').Where(l => l.EndsWith(" \"" + text + "\"") || l.EndsWith(" <" + text + ">")).ToArray();
		return s.Do("click " + found[nth].Substring(1, found[nth].IndexOf(']') - 1));
	}

	/// <summary>
	/// Read anew on each access, so after a reload it returns whatever GameData.current then holds.
	/// </summary>
	static Player Me { get { return GameData.current.activePlayerData; } }

	// Settings → exit → thumb-up saves and quits; then the same data folder loads the player again.
	static Session SaveQuitAndLoad(Session s, string data, string name) {
		// Returns a new Session. Callers must overwrite their own variable, as every test does.
		Play.SaveAndQuit(s);
		s = Play.LoadGame(data, name);
		s.Do("wait 0.1");
		return s;
	}

	[Fact]
	public void ANewPlayerIsRegisteredAndALoadSendsTheScoresAndGetsTheRank() {
		using (GameServerProcess server = new GameServerProcess()) {
			// Bob exists with 100 experience before Alice does, so Alice's first registration puts
			// her second.
			server.Register(Bob, "Bob");
			BobSays(server, "updatescore.php", "&experience=100&richpoints=3&startdatetime=&currentplaytime=2&lastlogin=");
			string data = Play.NewDataFolder();
			Session s = Play.ToApartment("Trader", "Alice", data);
			Assert.True(GameData.isNetwork);
			string device = SystemInfo.deviceUniqueIdentifier;
			// Confirms that Alice was registered under this machine's device identifier.
			Assert.Equal("true", server.Get("isindb.php?macadress=" + device + "&playername=Alice"));
			Assert.Equal(2, GameData.currentRank);
			Assert.Contains("1. Bob: 100 EXP\n2. Alice: 0 EXP", server.Get("gethighscore.php?macadress=x&playername=x&from=0&number=20"));

			// 70 is still below Bob's 100. After the reload the server's line for Alice reads 70
			// EXP, while the rank stays 2.
			Me.experiencePoints = 70;
			s = SaveQuitAndLoad(s, data, "Alice");
			Assert.Equal(2, GameData.currentRank);
			Assert.EndsWith("2. Alice: 70 EXP", server.Get("gethighscore.php?macadress=x&playername=x&from=0&number=20"));
			s.Do("click buttonDaumenHoch");
			s.Do("wait 6");
			s.Do("click letsGrowButtonTexture");
			Play.ThroughDoor(s, "Door_InternetCafe");
			string ranking = s.Do("click showRankingMenueButtonOff");
			Assert.Contains("Your Experience: 2 of 2", ranking);
			Assert.DoesNotContain("exception:", ranking);
		}
	}

	[Fact]
	public void TheCafeShowsTheStatsAndTheFourRankings() {
		using (GameServerProcess server = new GameServerProcess()) {
			server.Register(Bob, "Bob");
			Session s = Play.ToApartment("Trader", "Alice");
			string stats = Play.ThroughDoor(s, "Door_InternetCafe");
			Assert.Contains("Label \"Trader Alice\"", stats);
			Assert.Contains("You are not a member of a guild.", stats);
			Assert.Contains("1. Bob: 0 EXP", s.Do("click showRankingMenueButtonOff"));
			Assert.Contains("Latest Members", s.Do("click rankingButton1"));
			Assert.Contains("1. Alice: ", s.Do("show"));
			Assert.Contains("Most Active Players", s.Do("click rankingButton2"));
			string rich = s.Do("click rankingButton3");
			Assert.Contains("Your Wealth: 8.50 Points", rich);
			Assert.Contains("1. Alice: 8.50", rich);
			Assert.DoesNotContain("exception:", rich);
		}
	}

	[Fact]
	public void FoundingAGuildCostsWhatTheScreenSays() {
		using (GameServerProcess server = new GameServerProcess()) {
			Session s = Play.ToApartment("Trader", "Alice");
			// 500 MP and 50 GP fall short of the 1000 MP and 100 GP the screen asks for. The
			// refusal must leave the money untouched.
			Me.money = 500f;
			Me.harvestpoints = 50f;
			Play.ThroughDoor(s, "Door_InternetCafe");
			Assert.Contains("Making a new guild cost 1000 MP and 100 GP.", s.Do("click playerButton1"));
			s.Do("type Green Thumbs");
			Assert.Contains("not enougth Money to found a Guild", s.Do("click Found new Guild") + s.Do("show"));
			Assert.Equal(500f, Me.money);

			// With 1500 MP and 150 GP, founding leaves 1500 - 1000 = 500 and 150 - 100 = 50.
			Me.money = 1500f;
			Me.harvestpoints = 150f;
			s.Do("click Found new Guild");
			string made = s.Do("click Yes, create!") + s.Do("wait 0.1");
			Assert.Contains("You found a Guild", made);
			Assert.Contains("Your Guild: Green Thumbs", made);
			Assert.Equal(500f, Me.money);
			Assert.Equal(50f, Me.harvestpoints);
			Assert.Equal("Alice", Members(server));
			Assert.Contains("1. Alice", s.Do("click playerButton2"));
			Assert.DoesNotContain("exception:", made);
		}
	}

	[Fact]
	public void AMemberJoinsSendsAndReceivesMoneyAndLeaves() {
		using (GameServerProcess server = new GameServerProcess()) {
			BobFoundsAGuild(server);
			Session s = Play.ToApartment("Trader", "Alice");
			Play.ThroughDoor(s, "Door_InternetCafe");
			// A new Trader has 800 MP and 5 WP: joining costs 100 MP and 10 WP.
			s.Do("click playerButton1");
			Assert.Contains("not enougth Money to join a Guild", s.Do("click Search a Guild") + s.Do("show"));
			// With 15 WP, joining leaves 15 - 10 = 5 WP and 800 - 100 = 700 MP.
			Me.harvestpoints = 15f;
			s.Do("click Search a Guild");
			s.Do("click Green Thumbs");
			string joined = s.Do("click Yes, join!") + s.Do("wait 0.1");
			Assert.Contains("You joined Green Thumbs", joined);
			Assert.Equal(700f, Me.money);
			Assert.Equal(5f, Me.harvestpoints);
			Assert.Equal("Bob\nAlice", Members(server));
			string hall = s.Do("click playerButton2");
			Assert.Contains("1. Bob", hall);
			Assert.Contains("2. Alice", hall);

			// 2 MP and 1 WP to Bob, a step a tenth of a second
			s.Do("click showMessageMenueButtonOff");
			s.Do("click messageButton3");
			// The first plus is clicked twice (2 MP) and the second once (1 WP). That leaves 700 -
			// 2 = 698 and 5 - 1 = 4.
			ClickNth(s, "imagePlus_Off", 0);
			s.Do("wait 0.1");
			ClickNth(s, "imagePlus_Off", 0);
			s.Do("wait 0.1");
			ClickNth(s, "imagePlus_Off", 1);
			s.Do("wait 0.1");
			s.Do("click Send 2MP and 1WP to other guild member");
			string sent = s.Do("click Bob") + s.Do("wait 0.1");
			Assert.Contains("You sent gold to Bob", sent);
			Assert.Equal(698f, Me.money);
			Assert.Equal(4f, Me.harvestpoints);
			// One tab-separated line per waiting object: a name, the object's name and its MP and
			// WP amounts.
			Assert.Equal("Alice\tGold\t2\t1\n", BobSays(server, "readobjects.php"));

			// Bob sends 30 MP and 4 WP: the bag comes with the next visit and is taken whole.
			BobSays(server, "sendobject.php", "&guild=Green+Thumbs&sender=Alice&objectname=Gold&objectvaluemp=30&objectvaluewp=4");
			// The bag only shows on a fresh visit, hence the re-entry. Taking it gives 698 + 30 =
			// 728 and 4 + 4 = 8, and an empty moneyBank shows nothing was left behind.
			ReEnter(s);
			s.Do("click showMessageMenueButtonOff");
			Assert.Contains("This bag of 30MP and 4WP you got from Bob", s.Do("click messageButton2"));
			s.Do("click Get MP/WP");
			Assert.Equal(728f, Me.money);
			Assert.Equal(8f, Me.harvestpoints);
			Assert.Empty(Me.moneyBank);

			s.Do("click showPlayerMenueButtonOff");
			s.Do("click playerButton1");
			Assert.Contains("You will leave the Guild 'Green Thumbs' ?", s.Do("click Leave Guild"));
			string left = s.Do("click Yes, leave!") + s.Do("wait 0.1");
			Assert.Contains("You left Green Thumbs", left);
			Assert.Equal("", Me.guildName);
			Assert.Equal("Bob", Members(server));
			string again = ReEnter(s);
			// Matched with its exact capitals, which differ from the stats line checked in the
			// second test.
			Assert.Contains("You are not a Member of a Guild.", again);
			Assert.DoesNotContain("exception:", joined + hall + sent + left + again);
		}
	}

	[Fact]
	public void MailIsReadAnsweredOnceAndSentToAllMembers() {
		using (GameServerProcess server = new GameServerProcess()) {
			BobFoundsAGuild(server);
			Session s = Play.ToApartment("Trader", "Alice");
			Me.harvestpoints = 15f;
			Play.ThroughDoor(s, "Door_InternetCafe");
			s.Do("click playerButton1");
			s.Do("click Search a Guild");
			s.Do("click Green Thumbs");
			s.Do("click Yes, join!");
			s.Do("wait 0.1");
			// Bob's message reaches Alice's mailbox only when she asks for new messages on the
			// next line.
			BobSays(server, "sendmessage.php", "&guild=Green+Thumbs&sender=Alice&subject=Hi+Alice&messagetext=How+are+you%3F");

			s.Do("click showMessageMenueButtonOff");
			string box = s.Do("click getNewMessageButtonOff") + s.Do("wait 0.1");
			Assert.Contains("From: Bob", box);
			Assert.Contains("Subject: Hi Alice", box);
			Assert.Contains("How are you?", box);

			// Answering costs 1 Gold, which comes out of money, hence the saved value.
			float money = Me.money;
			Assert.Contains("MESSAGE TO Bob", s.Do("click answerButton"));
			// Field 0 takes the subject and field 1 the text. They come back in that order after
			// the sender in Bob's readmessages row.
			TypeInto(s, 0, "Fine");
			TypeInto(s, 1, "Thanks, and you?");
			string send = s.Do("show");
			Assert.Contains("Send Message to Bob for 1 Gold?", send);
			string answered = s.Do("click Send Message to Bob for 1 Gold?") + s.Do("wait 0.1");
			Assert.Contains("You send a Message to Bob", answered);
			Assert.Equal(money - 1f, Me.money);
			Assert.Equal("Alice\tFine\tThanks, and you?\n", BobSays(server, "readmessages.php"));

			s.Do("click messageButton1");
			s.Do("click Choose Recipient");
			s.Do("click Send To All Members");
			TypeInto(s, 0, "Party");
			TypeInto(s, 1, "Tonight at the café");
			string all = s.Do("click Send Message to all Members for 1 Gold?") + s.Do("wait 0.1");
			Assert.Contains("You sent a message to all members", all);
			// An exact match. The earlier answer is no longer listed, only the message to all
			// members.
			Assert.Equal("Alice\tParty\tTonight at the café\n", BobSays(server, "readmessages.php"));
			Assert.DoesNotContain("exception:", box + answered + all);
		}
	}

	[Fact]
	public void TheGuildMasterRemovesAMemberAndDeletesTheGuild() {
		using (GameServerProcess server = new GameServerProcess()) {
			string data = Play.NewDataFolder();
			Session s = Play.ToApartment("Trader", "Alice", data);
			Me.money = 1500f;
			Me.harvestpoints = 150f;
			Play.ThroughDoor(s, "Door_InternetCafe");
			s.Do("click playerButton1");
			s.Do("type Green Thumbs");
			s.Do("click Found new Guild");
			s.Do("click Yes, create!");
			s.Do("wait 0.1");
			// Bob joins through the server after Alice founded the guild. Her running game does
			// not see him until she reloads.
			server.Register(Bob, "Bob");
			BobSays(server, "joinguild.php", "&guildname=Green+Thumbs");
			s.Do("back");
			s.Do("wait 0.1");

			// The next day's game knows the guild's members anew.
			s = SaveQuitAndLoad(s, data, "Alice");
			// The thumb-up and a second's wait come before the avatar is put back before the café
			// door.
			s.Do("click buttonDaumenHoch");
			s.Do("wait 1");
			ReEnter(s);
			s.Do("click playerButton1");
			s.Do("click Delete Member");
			Assert.Contains("Delete Bob from your Guild-List?", s.Do("click Bob"));
			string removed = s.Do("click Yes, delete!") + s.Do("wait 0.1");
			Assert.Contains("You deleted Bob", removed);
			Assert.Equal("Alice", Members(server));
			// Only the start is checked, so whatever follows the second tab may vary.
			Assert.StartsWith("Alice\tDeleted by Guildleader\t", BobSays(server, "readmessages.php"));

			s.Do("click Delete Guild");
			string deleted = s.Do("click Yes, delete!") + s.Do("wait 0.1");
			Assert.Contains("Guild deleted", deleted);
			Assert.Equal("", Me.guildName);
			// guildexist.php answers "false" once the guild is gone.
			Assert.Equal("false", server.Get("guildexist.php?guildname=Green+Thumbs"));
			Assert.DoesNotContain("exception:", removed + deleted);
		}
	}

	[Fact]
	public void OfflineTheCafeOpensAndTheGuildNeedsInternet() {
		// No server runs here, and earlier tests restored the proxy routes on Dispose, so the game
		// starts without a network.
		Session s = Play.ToApartment("Trader", "Alice");
		Assert.False(GameData.isNetwork);
		string cafe = Play.ThroughDoor(s, "Door_InternetCafe");
		Assert.Contains("Trader Alice", cafe);
		s.Do("click showMessageMenueButtonOff");
		string box = s.Do("click getNewMessageButtonOff") + s.Do("wait 0.1");
		Assert.Contains("Your mailbox is empty.", box);
		Assert.DoesNotContain("exception:", cafe + box);
	}
}
