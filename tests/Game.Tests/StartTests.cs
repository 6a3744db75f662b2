using System;
using System.IO;
using Xunit;

public class StartTests {
	static string NewDataFolder() {
		return Path.Combine(Path.GetTempPath(), "game-tests", Guid.NewGuid().ToString("N"));
	}

	[Fact]
	public void NewGameGoesFromTheStartMenuToGuiStart() {
		Session s = new Session(NewDataFolder());
		Assert.Contains("Button \"New Game\"", s.StartOutput);
		s.Do("click New Game");
		s.Do("click Trader");
		s.Do("type Alice");
		string start = s.Do("click buttonDaumenHoch");
		Assert.Contains("Actions in absence", start);
		Assert.Contains("The current weather", start);
		Assert.DoesNotContain("exception:", start);
	}
}
