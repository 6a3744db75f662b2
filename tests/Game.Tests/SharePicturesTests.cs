using System.IO;
using UnityEngine;
using Xunit;

// The share screen (GUI_SharePictures, ShareController): photos into the gallery, and the upload to the game's makers
// (FTP to the server stand-in) that pays 25 MP.
public class SharePicturesTests {
	static Session ToShareScreen(string data) {
		Session s = Play.ToApartment("Trader", "Alice", data);
		s.Do("tap TheRoom");
		s.Do("wait 4");
		s.Do("click toShareScreenButtonOff");
		return s;
	}

	static string[] Photos(string data) {
		string folder = Path.Combine(data, "Photos");
		// Before the first photo there is no folder, so an empty list is returned rather than an
		// exception.
		return Directory.Exists(folder) ? Directory.GetFiles(folder) : new string[0];
	}

	[Fact]
	public void APhotoGoesIntoTheGalleryAndIsThereInTheNextGame() {
		string data = Play.NewDataFolder();
		Session s = ToShareScreen(data);
		// The short wait lets the photo be written; the counter label may come from either output.
		string shot = s.Do("click makePhotoButtonOff") + s.Do("wait 0.1");
		Assert.Contains("Label \"1 / 10\"", shot);
		string[] photos = Photos(data);
		Assert.Single(photos);
		// <first 5 characters of the device id>_<dd-HH-mm-ss>.jpg
		Assert.StartsWith(SystemInfo.deviceUniqueIdentifier.Substring(0, 5) + "_", Path.GetFileName(photos[0]));
		string gallery = s.Do("click visibilityScreenshotOff");
		Assert.Contains("Label \"1 / 1\"", gallery);
		Assert.Contains("Button <deleteImageOff>", gallery);
		Assert.DoesNotContain("exception:", shot + gallery);

		// Back to the room (no gift: the room screen), and a new start of the game finds the photo in its gallery.
		Assert.Contains("<toShareScreenButtonOff>", s.Do("click backButtonIconTextureOff") + s.Do("show"));
		// The gallery lists are static, so they hold what the start of this new session read from
		// the data folder.
		new Session(data);
		Assert.Equal(photos, ShareController.fileNames.ToArray());
		Assert.Single(ShareController.images);
	}

	// Sharing pays the share's reward and hands the photo to the phone's share sheet (the activity the host prints).
	[Fact]
	public void ASharedPhotoGoesToThePhonesShareSheet() {
		string data = Play.NewDataFolder();
		Session s = ToShareScreen(data);
		s.Do("click makePhotoButtonOff");
		s.Do("wait 0.1");
		string photo = Photos(data)[0];
		float money = GameData.current.activePlayerData.money;
		string shared = s.Do("click shareButtonOff");
		// The trailing newline makes the path match whole, not as the prefix of a longer one.
		Assert.Contains("started activity: android.intent.action.SEND type=image/* android.intent.extra.STREAM=file://" + photo + "\n", shared);
		// Only a rise is asserted; the share's reward is not fixed here.
		Assert.True(GameData.current.activePlayerData.money > money);
		Assert.DoesNotContain("exception:", shared);
	}

	[Fact]
	public void AnUploadedPhotoIsStoredByTheServerAndPays25Once() {
		// With 21 the server also takes uploads (FTP's control port). Without it, as in the
		// failed-upload test, only the game's server answers.
		using (GameServerProcess server = new GameServerProcess(21)) {
			string data = Play.NewDataFolder();
			Session s = ToShareScreen(data);
			// The upload is only tried when the game sees a network, which this server provides.
			Assert.True(GameData.isNetwork);
			s.Do("click makePhotoButtonOff");
			s.Do("wait 0.1");
			Assert.Contains("Send the current photo and get 25MP?", s.Do("click sendScreenshotToRangOff"));
			// Money is read after the question and before the thumbs-up, so only the upload's
			// payment is counted.
			float money = GameData.current.activePlayerData.money;
			string sending = s.Do("click buttonDaumenHoch");
			Assert.Contains("The image is being sent..", sending);
			string sent = s.Do("wait 2.5");
			Assert.Contains("You send us a Picture and get +25MP!", sent);
			Assert.Equal(money + 25f, GameData.current.activePlayerData.money);
			string photo = Photos(data)[0];
			string stored = Path.Combine(server.UploadFolder, Path.GetFileName(photo));
			// The server stores the file under the photo's own name with identical bytes.
			Assert.Equal(File.ReadAllBytes(photo), File.ReadAllBytes(stored));

			// The same photo again: the server has it, nothing is paid.
			s.Do("click sendScreenshotToRangOff");
			s.Do("click buttonDaumenHoch");
			string again = s.Do("wait 1.2");
			Assert.Contains("the picture already exists", again);
			// Still the first payment only: a refused duplicate pays nothing.
			Assert.Equal(money + 25f, GameData.current.activePlayerData.money);
			Assert.DoesNotContain("exception:", sending + sent + again);
		}
	}

	// The game's server answers, but its upload does not: the sending fails, says so and pays nothing.
	[Fact]
	public void AFailedUploadSaysSoAndPaysNothing() {
		using (new GameServerProcess()) {
			Session s = ToShareScreen(Play.NewDataFolder());
			s.Do("click makePhotoButtonOff");
			s.Do("wait 0.1");
			s.Do("click sendScreenshotToRangOff");
			float money = GameData.current.activePlayerData.money;
			string failed = s.Do("click buttonDaumenHoch") + s.Do("wait 2.5");
			Assert.Contains("Sending failed, please try again to get +25MP!", failed);
			Assert.Equal(money, GameData.current.activePlayerData.money);
			Assert.DoesNotContain("exception:", failed);
		}
	}

	/// <summary>
	/// No server process runs here, so the game has no network.
	/// </summary>
	[Fact]
	public void OfflineTheUploadAsksForInternetAndPaysNothing() {
		Session s = ToShareScreen(Play.NewDataFolder());
		s.Do("click makePhotoButtonOff");
		s.Do("wait 0.1");
		s.Do("click sendScreenshotToRangOff");
		float money = GameData.current.activePlayerData.money;
		string answer = s.Do("click buttonDaumenHoch") + s.Do("wait 0.1");
		Assert.Contains("Sorry, you need Internet to upload pictures for MP.", answer);
		// Two more seconds show that no sending was started at all.
		Assert.DoesNotContain("The image is being sent..", s.Do("wait 2"));
		Assert.Equal(money, GameData.current.activePlayerData.money);
	}
}
