// Stand-in for the IronSource ad SDK, not the SDK: only what CustomUtils calls. It reaches no
// network, shows no ad and checks no app key; ads count as loaded once init has run.
using System;

public enum IronSourceBannerSize {
	SMART_BANNER
}

public enum IronSourceBannerPosition {
	BOTTOM
}

public static class IronSourceEvents {
	public static Action onBannerAdLoadedEvent;
	public static Action onInterstitialAdClosedEvent;
	public static Action<string> onRewardedVideoAdRewardedEvent;
}

public class IronSource {
	public static readonly IronSource Agent = new IronSource();
	private bool initialized;
	private bool interstitialReady;

	public void init(string appKey) {
		initialized = true;
	}

	public void validateIntegration() {
	}

	public void loadInterstitial() {
		interstitialReady = initialized;
	}

	public bool isInterstitialReady() {
		return interstitialReady;
	}

	// Showing uses the interstitial up; closing it raises the closed event
	public void showInterstitial() {
		if(interstitialReady) {
			interstitialReady = false;
			IronSourceEvents.onInterstitialAdClosedEvent?.Invoke();
		}
	}

	public void loadBanner(IronSourceBannerSize size, IronSourceBannerPosition position) {
		if(initialized) {
			IronSourceEvents.onBannerAdLoadedEvent?.Invoke();
		}
	}

	public void destroyBanner() {
	}

	// The SDK loads rewarded videos by itself after init
	public bool isRewardedVideoAvailable() {
		return initialized;
	}

	public void showRewardedVideo() {
		if(initialized) {
			IronSourceEvents.onRewardedVideoAdRewardedEvent?.Invoke("DefaultRewardedVideo");
		}
	}
}
