using UnityEngine;
using Xunit;

public class AdsTests {
	static AdManager_UnityAds Ads { get { return GameObject.Find("Main Camera").GetComponent<AdManager_UnityAds>(); } }

	// Online (the game server answers), the growth-boost button shows a video (the ads stand-in answers "watched"): the
	// boost's first stage is given and a cooldown of 60 s starts and runs down.
	[Fact]
	public void AWatchedVideoGivesTheGrowthBoostAndStartsTheCooldown() {
		using (new GameServerProcess()) {
			Session s = Play.ToApartment();
			Assert.True(GameData.isNetwork);
			string done = s.Do("click AdsTimeBreak");
			Assert.Equal(1, Ads.AdsBreakNumber);
			Assert.True(Ads.isAdsBreakTime);
			Assert.False(Ads.isShowingAd);
			s.Do("wait 1");
			// After one second of play the 60 s cooldown stands at about 59 s, within 0.1 s either
			// way.
			Assert.InRange(Ads.AdsBreakTimer, 58.9f, 59.1f);
			Assert.DoesNotContain("exception:", done);
		}
	}

	// Offline there is no video and no boost; with the no-ads product the boost comes without a video, offline too.
	[Fact]
	public void OfflineNoBoostButWithNoAdsTheBoostComesWithoutVideo() {
		Session s = Play.ToApartment();
		GameData.isNetwork = false;
		s.Do("click AdsTimeBreak");
		// Offline the click shows no video and gives nothing, so the counter stays 0.
		Assert.Equal(0, Ads.AdsBreakNumber);
		Assert.False(Ads.isAdsBreakTime);
		GameData.current.noAdsScreen = true;
		s.Do("wait 6");
		s.Do("click AdsTimeBreak");
		Assert.Equal(1, Ads.AdsBreakNumber);
		Assert.True(Ads.isAdsBreakTime);
	}

	// The cooldown: during it the boost button shows no video and gives no boost; after it the next video gives the next
	// step (40 minutes for a growing plant) and a cooldown of 120 s.
	[Fact]
	public void DuringTheCooldownNoBoostAfterItTheNextStep() {
		using (new GameServerProcess()) {
			Session s = PlantTests.PlantOnFirstSpace();
			s.Do("back");
			s.Do("click toApartmentScreenButton");
			Plant plant = PlantTests.Room.roomspace[0].plant;
			System.TimeSpan before = System.TimeSpan.Parse(plant.plantRemainingTime);
			s.Do("click AdsTimeBreak");
			System.TimeSpan first = System.TimeSpan.Parse(plant.plantRemainingTime);
			// The first boost takes 20 minutes off the plant's remaining time, with a tolerance of
			// 0.1 minute.
			Assert.InRange((before - first).TotalMinutes, 19.9, 20.1);
			s.Do("wait 1");
			s.Do("click AdsTimeBreak");
			Assert.Equal(1, Ads.AdsBreakNumber);
			// During the cooldown the remaining time keeps its value from after the first boost.
			Assert.InRange((first - System.TimeSpan.Parse(plant.plantRemainingTime)).TotalMinutes, -0.1, 0.1);
			// The lower bound is looser than in the first test because two frames have passed
			// since the boost.
			Assert.InRange(Ads.AdsBreakTimer, 58.5f, 59.1f);
			Ads.AdsBreakTimer = 0.1f;	// the 60 s run out
			s.Do("wait 0.2");
			Assert.False(Ads.isAdsBreakTime);
			s.Do("click AdsTimeBreak");
			Assert.Equal(2, Ads.AdsBreakNumber);
			// Measured from after the first boost, the second takes off a further 40 minutes.
			Assert.InRange((first - System.TimeSpan.Parse(plant.plantRemainingTime)).TotalMinutes, 39.9, 40.1);
			// The second cooldown is 120 s, less the frame that has already passed.
			Assert.InRange(Ads.AdsBreakTimer, 119f, 120f);
		}
	}
}
