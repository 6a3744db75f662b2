using UnityEngine;
using Xunit;

public class AdsTests {
	static AdManager_UnityAds Ads { get { return GameObject.Find("Main Camera").GetComponent<AdManager_UnityAds>(); } }

	// Online (as when the game server answers), the growth-boost button shows a video (the ads stand-in answers
	// "watched"): the boost's first stage is given and a cooldown of 60 s starts and runs down.
	[Fact]
	public void AWatchedVideoGivesTheGrowthBoostAndStartsTheCooldown() {
		Session s = Play.ToApartment();
		GameData.isNetwork = true;
		string done = s.Do("click AdsTimeBreak");
		Assert.Equal(1, Ads.AdsBreakNumber);
		Assert.True(Ads.isAdsBreakTime);
		Assert.False(Ads.isShowingAd);
		s.Do("wait 1");
		Assert.InRange(Ads.AdsBreakTimer, 58.9f, 59.1f);
		Assert.DoesNotContain("exception:", done);
	}

	// Offline there is no video and no boost; with the no-ads product the boost comes without a video, offline too.
	[Fact]
	public void OfflineNoBoostButWithNoAdsTheBoostComesWithoutVideo() {
		Session s = Play.ToApartment();
		GameData.isNetwork = false;
		s.Do("click AdsTimeBreak");
		Assert.Equal(0, Ads.AdsBreakNumber);
		Assert.False(Ads.isAdsBreakTime);
		GameData.current.noAdsScreen = true;
		s.Do("wait 6");
		s.Do("click AdsTimeBreak");
		Assert.Equal(1, Ads.AdsBreakNumber);
		Assert.True(Ads.isAdsBreakTime);
	}
}
