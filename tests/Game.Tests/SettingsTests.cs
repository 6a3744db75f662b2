using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class SettingsTests {
	// The number of the control shown just before the one with that text (a toggle stands before its label).
	static int Before(string screen, string text) {
		// Regex.Escape lets the text carry quotes; \w+ is the control's kind, and only the first
		// control with that text is used.
		Match m = Regex.Match(screen, @"\[(\d+)\] \w+ " + Regex.Escape(text));
		Assert.True(m.Success, text);
		// Minus one gives the control just before the matched one. For "[7] Label \"Music\"" it
		// returns 6.
		return int.Parse(m.Groups[1].Value) - 1;
	}

	// Messages, scroll speed, music and vibration set in the settings play at once and come back with the savegame.
	[Fact]
	public void SettingsTakeEffectAndALoadBringsThemBack() {
		string data = Play.NewDataFolder();
		Session s = Play.ToApartment("Trader", "Fay", data);
		s.Do("click settingButtonTextureOff");
		string page = s.Do("click buttonSettings");
		// The scroll field is taken as the second control after its label: Before gives label-1,
		// so +3 is label+2. With the label at 7 that is 9.
		page = s.Do("type " + (Before(page, "\"Scroll Speed: \"") + 3) + " 20");
		// Each step reads its number from the newest screen, because the controls are numbered
		// afresh for every output.
		page = s.Do("click " + Before(page, "\"Music\""));
		Assert.True(GameData.current.audioMusic);
		Assert.True(GameData.activePlayer.GetComponent<AudioSource>().isPlaying);
		page = s.Do("click " + Before(page, "\"Vibration\""));
		page = s.Do("click " + Before(page, "\"Messages\""));
		Assert.False(GameData.displayMessages);
		Assert.True(GameData.current.vibrationOnOff);
		Assert.Equal(20f, GameData.current.scrollSpeedSrollviews);
		// Two backs: out of the settings, then out of the menu, so the save runs from the
		// apartment.
		s.Do("click backButtonIconTextureOff");
		s.Do("click backButtonIconTextureOff");
		Assert.Contains("quit requested", Play.SaveAndQuit(s));

		// The load plays the music at its volume.
		s = Play.LoadGame(data, "Fay");
		Assert.True(GameData.activePlayer.GetComponent<AudioSource>().isPlaying);
		// The third argument compares to three decimal places.
		Assert.Equal(0.3f, GameData.activePlayer.GetComponent<AudioSource>().volume, 3);
		Assert.False(GameData.displayMessages);
		Assert.True(GameData.current.audioMusic);
		Assert.True(GameData.current.vibrationOnOff);
		Assert.Equal(20f, GameData.current.scrollSpeedSrollviews);
	}

	// The colour picker of the settings (top right) gives the background the colour under the touch (the blank picker's
	// opaque white); the savegame keeps it and the next load puts it back on the camera's sky.
	[Fact]
	public void ATouchOnTheColourPickerColoursTheBackground() {
		string data = Play.NewDataFolder();
		Session s = Play.ToApartment(dataFolder: data);
		s.Do("click settingButtonTextureOff");
		s.Do("click buttonSettings");
		Assert.Contains("Label <colorPicker>", s.Do("click colorPicker"));
		// Pixel coordinates of a point on the picker. Nothing has been drawn on the blank picker,
		// so the colour read is opaque white.
		s.Do("touch 1100 700");
		Assert.Equal(new byte[] { 255, 255, 255, 255 }, GameData.current.backgroundColor);
		s.Do("back");
		s.Do("back");
		Play.SaveAndQuit(s);
		// The sky is white until set: black before the load shows that the load set it.
		s = new Session(data);
		Material sky = GameObject.Find("Main Camera").GetComponent<Skybox>().material;
		sky.color = Color.black;
		s.Do("click Load Game");
		s.Do("click Alice");
		Assert.Equal(new byte[] { 255, 255, 255, 255 }, GameData.current.backgroundColor);
		Assert.Equal(Color.white, sky.color);
	}

	/// <summary>
	/// Choosing DE switches the page at once (the German heading). The new Session's start menu
	/// shows that the choice was also written and read again.
	/// </summary>
	[Fact]
	public void TheLanguageChosenInTheSettingsIsReadAtTheNextStart() {
		string data = Play.NewDataFolder();
		Session s = Play.ToApartment(dataFolder: data);
		s.Do("click settingButtonTextureOff");
		s.Do("click buttonSettings");
		Assert.Contains("Globale Einstellungen", s.Do("click DE"));
		s.Do("click backButtonIconTextureOff");
		s.Do("click backButtonIconTextureOff");
		Play.SaveAndQuit(s);
		s = new Session(data);
		Assert.Contains("Label \"Willkommen\"", s.StartOutput);
	}

	// About and the exit question close again; the back button returns to the apartment the menu came from.
	[Fact]
	public void AboutAndExitThumbDownCloseAndBackReturnsToTheApartment() {
		// The version given to the session is the one About shows below.
		Session s = new Session(Play.NewDataFolder(), "1.5.111");
		s.Do("click New Game");
		s.Do("type Gus");
		// The first thumbs-up confirms the name and the second starts the daily dice. The 5.5
		// seconds let it land before "Let's grow".
		s.Do("click buttonDaumenHoch");
		s.Do("click buttonDaumenHoch");
		s.Do("wait 5.5");
		s.Do("click letsGrowButtonTexture");
		s.Do("click settingButtonTextureOff");
		string about = s.Do("click buttonAbout");
		Assert.Contains("Weed & Crime 1.5.111", about);
		// Back from About returns to the menu, which holds the exit button.
		Assert.Contains("Button <buttonExit>", s.Do("click backButtonIconTextureOff"));
		Assert.Contains("You want to exit the game?", s.Do("click buttonExit"));
		string closed = s.Do("click buttonDaumenRunter");
		Assert.Contains("Button <buttonExit>", closed);
		// A thumb down only closes the question; the game does not quit.
		Assert.DoesNotContain("quit requested", closed);
		string apartment = s.Do("click backButtonIconTextureOff");
		Assert.Contains("Button <CityButtonTexture>", apartment);
		Assert.True(GameObject.Find("Main Camera").GetComponent<GUI_ApartmentScreen>().enabled);
		Assert.DoesNotContain("exception:", about + closed + apartment);
	}
}
