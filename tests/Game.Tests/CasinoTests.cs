using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.StandIn;
using Xunit;

public class CasinoTests {
	static Player P { get { return GameData.current.activePlayerData; } }
	static GUI_GameScreen Casino { get { return GameObject.Find("Main Camera").GetComponent<GUI_GameScreen>(); } }

	// The numbers of the controls of the last pass with that text.
	static List<int> All(string text) {
		// A control's number is its index in this list, the same number "click N" takes.
		IReadOnlyList<Control> cs = Gui.Controls;
		return Enumerable.Range(0, cs.Count).Where(i => cs[i].Text == text).ToList();
	}

	static Session ToCasino() {
		Session s = Play.ToApartment();
		Play.ThroughDoor(s, "Door_Casino");
		return s;
	}

	// Dice: the player's two dice against the bank's; a loss costs the player's sum, a win pays 2.50-6 MP or 0.25-1 WP.
	[Fact]
	public void TheDiceGamePaysItsRewardOrTakesItsStakeThenBackToTheCity() {
		Session s = ToCasino();
		Assert.Contains("ROLL THE DICE", s.Do("show"));
		float mp = P.money, wp = P.harvestpoints;
		Assert.Contains("You roll the Dice", s.Do("click StartButton"));
		// 14 s cover the whole roll and its result, after which the start screen shows again.
		string end = s.Do("wait 14");
		Assert.Contains("ROLL THE DICE", end);
		float lost = mp - P.money;
		if (lost > 0f) {
			// A loss takes the player's dice sum: a whole number from 2 to 12, and no WP.
			Assert.True(lost == Mathf.Round(lost) && lost >= 2f && lost <= 12f, "lost " + lost);
			Assert.Equal(wp, P.harvestpoints);
		} else if (P.money > mp) {
			Assert.InRange(P.money - mp, 2.5f, 6f);
		} else {
			Assert.InRange(P.harvestpoints - wp, 0.25f, 1f);
		}
		Assert.False(Casino.anyGameIsRunning);
		s.Do("click backButtonIconTextureOff");
		Assert.True(GameObject.Find("Main Camera").GetComponent<GUI_CityScreen>().enabled);
		Assert.False(Casino.enabled);
	}

	// Closed while the dice roll, the game neither takes the stake nor pays.
	[Fact]
	public void TheDiceClosedWhileRollingNeitherCostNorPay() {
		Session s = ToCasino();
		float mp = P.money, wp = P.harvestpoints;
		s.Do("click StartButton");
		s.Do("wait 2");
		Assert.Contains("You closed the game.", s.Do("click backButtonIconTextureOff"));
		// Waiting past the time the roll would have ended shows that no late result is paid.
		Assert.Contains("ROLL THE DICE", s.Do("wait 14"));
		Assert.Equal(mp, P.money);
		Assert.Equal(wp, P.harvestpoints);
	}

	// CLIX on "Extreme": each tapped plant (a clone of a catalogue plant, its collider on its model) counts a point and
	// brings the next; when the 60 s (four times as fast) run out, 7 points pay 7/3 = 2 MP × 4, with the player's luck.
	[Fact]
	public void ClixPaysAThirdOfTheTappedPlantsByDifficulty() {
		Session s = ToCasino();
		// The fourth difficulty button (index 3) is "Extreme".
		s.Do("click " + All("<difficultyButtonOff>")[3]);
		s.Do("click gameButton1");
		Assert.Contains("CLIX", s.Do("show"));
		Assert.Contains("To start touch the first Plant!", s.Do("click StartButton"));
		float mp = P.money, luck = P.glück;
		string screen = null;
		for (int i = 0; i < 7; i++) {
			GameObject plant = Casino.hitObject;
			Assert.Equal("Plant", plant.tag);
			screen = s.Do("tap TouchGameObject");
			// Each tap replaces the target plant with a new object.
			Assert.NotSame(plant, Casino.hitObject);
		}
		Assert.Contains("Points: 7 | Time: ", screen);
		Assert.True(Casino.anyGameIsRunning);
		// 60 s at four times the speed run out after 15 s; the extra 0.5 s leaves a margin.
		s.Do("wait 15.5");
		Assert.False(Casino.anyGameIsRunning);
		// 7 / 3 = 2 in whole numbers, × 4 = 8 MP, raised by luck %. With a luck of 0 that is
		// exactly 8 MP.
		Assert.Equal(mp + 8f * (1f + luck / 100f), P.money, 3);
		Assert.Contains("You win +8.00 MP", GameData.messageText);
	}

	// Memory on "Hard" (the third difficulty): all eight pairs found without a fault give 8 · 3 experience points.
	[Fact]
	public void MemoryFoundInFullPaysExperienceByDifficulty() {
		Session s = ToCasino();
		s.Do("click " + All("<difficultyButtonOff>")[2]);
		s.Do("click gameButton2");
		s.Do("click StartButton");
		Assert.Contains("Label \"Hard\"", s.Do("show"));
		long exp = P.experiencePoints;
		for (int pair = 0; pair < 8; pair++) {
			List<int> cells = new List<int>();
			for (int y = 0; y < 4; y++) {
				for (int x = 0; x < 4; x++) {
					// memoryMatrix holds a pair number from 0 to 7 in each cell of the 4 × 4 grid.
					// A cell's button index is y * 4 + x.
					if (Casino.memoryMatrix[x, y] == pair) {
						cells.Add(y * 4 + x);
					}
				}
			}
			foreach (int cell in cells) {
				// The 16 card buttons come just before the last back button. The number is looked
				// up anew on every click because each pass lists its controls afresh.
				int back = All("<backButtonIconTextureOff>").Last();
				s.Do("click " + (back - 16 + cell));
			}
		}
		// 8 pairs × 3 at "Hard" = 24 experience points.
		Assert.Equal(exp + 24, P.experiencePoints);
		Assert.False(Casino.anyGameIsRunning);
		Assert.Equal("Thank you for Gambling! You win +24.00 EXP and get +0.001 Luck.", GameData.messageText);
		// CLIX after it starts from no points.
		s.Do("click gameButton1");
		Assert.Contains("To start touch the first Plant!", s.Do("click StartButton"));
	}

	// Botany: ten plants named right before the time runs out give 1 WP (at "Easy"); a wrong name counts as a fault.
	[Fact]
	public void TheBotanyQuizPaysForRightNames() {
		Session s = ToCasino();
		s.Do("click gameButton3");
		s.Do("click StartButton");
		float wp = P.harvestpoints;
		s.Do("click 1. ");
		HashSet<string> asked = new HashSet<string>();
		for (int i = 0; i < 30; i++) {
			string shown = Casino.hitObject.GetComponent<Script_Plant>().plant.plantName;
			// The answers list always holds two names, and one of them is the shown plant. Its
			// index + 1 is the number the button's text starts with.
			Assert.Equal(2, Casino.theAnswersList.Count);
			asked.UnionWith(Casino.theAnswersList);
			s.Do("click " + (Casino.theAnswersList.IndexOf(shown) + 1) + ". " + shown);
		}
		string quiz = s.Do("show");
		System.Text.RegularExpressions.Match m = System.Text.RegularExpressions.Regex.Match(quiz, "Points: (\\d+) \\| Fails: (\\d+)");
		int points = int.Parse(m.Groups[1].Value), fails = int.Parse(m.Groups[2].Value);
		// Each round answers right, so at most one fault is allowed.
		Assert.True(points >= 30 && fails <= 1, quiz);
		// every plant of the list comes up, the last one too
		Assert.Contains(Casino.currentGameObjectsList.Last().GetComponent<Script_Plant>().plant.plantName, asked);
		Casino.fallbackTimer = 0.1f;	// the 60 s run out
		s.Do("wait 0.2");
		Assert.False(Casino.anyGameIsRunning);
		// (points - fails) / 10 is whole-number division: 30 points with 1 fault give 29 / 10 = 2
		// WP.
		Assert.Equal(wp + (points - fails) / 10, P.harvestpoints, 3);
	}

	// The ad game online: the video (the ads stand-in answers "watched") pays 5-25 MP; the sixth game brings the bonus
	// video, which pays its own 1-2.50 WP, not the last game again. Offline there is no video and nothing is paid.
	[Fact]
	public void TheAdGamePaysAndTheSixthGameBringsTheBonusVideo() {
		Session s = ToCasino();
		s.Do("click gameButton4");
		Assert.Contains("ADIT", s.Do("show"));
		float mp = P.money;
		using (new GameServerProcess()) {
			for (int i = 0; i < 6; i++) {
				s.Do("click StartButton");
				Assert.False(Casino.anyGameIsRunning);
				Assert.InRange(P.money - mp, 5f, 25f);
				mp = P.money;
			}
			float wp = P.harvestpoints;
			// Two seconds bring the bonus video. The money stays where it was, so the last game's
			// pay is not given again.
			s.Do("wait 2.1");
			Assert.Equal(mp, P.money);
			Assert.InRange(P.harvestpoints - wp, 1f, 2.5f);
			Assert.StartsWith("You get +", GameData.messageText);
			Assert.EndsWith(" for win 6 times in the casino.", GameData.messageText);
			// The bonus sets the daily game counter back to 0.
			Assert.Equal(0, Casino.dailyGameCounter);
		}
		// The server has stopped by here, so the game is offline.
		s.Do("click StartButton");
		s.Do("wait 1");
		Assert.Equal(mp, P.money);
	}
}
