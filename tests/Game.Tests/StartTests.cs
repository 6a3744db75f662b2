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
}
