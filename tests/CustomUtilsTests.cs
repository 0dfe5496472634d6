/*
 * Checks that each ad event reaches the callback that InitAds was given for it, counting one call
 * each.
 */
using Xunit;

public class CustomUtilsTests {
	[Fact]
	public void AdsRunTheGamesCallbacks() {
		int banners = 0, videos = 0, closed = 0;
		// InitAds takes banner loaded, rewarded video and interstitial closed, in that order.
		CustomUtils.InitAds(() => banners++, () => videos++, () => closed++);
		CustomUtils.ShowBanner();
		Assert.Equal(1, banners);

		Assert.True(CustomUtils.IsInterstitielReady());
		CustomUtils.ShowInterstitiel();
		Assert.Equal(1, closed);
		// A closed interstitial is fetched again
		Assert.True(CustomUtils.IsInterstitielReady());

		Assert.True(CustomUtils.IsRewardedVideoReady());
		CustomUtils.ShowRewardedVideo();
		Assert.Equal(1, videos);
	}
}
