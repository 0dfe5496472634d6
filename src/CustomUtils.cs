/*
 * Wraps platform services behind static calls. Sharing, notifications and the social calls have
 * empty bodies, so they do nothing, while ads go through the IronSource SDK. InitAds must run
 * first: it subscribes the caller's callbacks to IronSource events and requests the first
 * interstitial. Readiness checks just report the SDK's state.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class CustomUtils {
	// Enum for managing ads
	public enum CustomAdFunction {
		HEYZAP_PAUSE_EXPENSIVE_WORK,
		HEYZAP_RESUME_EXPENSIVE_WORK,
		HEYZAP_SHOW_TEST_SUITE
	};

	/*
		Sharing implementation
	*/
	public static void Share() {
		
	}

	/*
		Notification implementation
	*/
	public static void ClearNotifications() {
		
	}

	public static void ScheduleNotification() {
		
	}

	/*
		Social implemenation
	*/
	public static void InitGameCenter() {
		
	}

	public static void SubmitScore(long score) {
		
	}

	public static void SubmitAchievement(string name, int steps) {
		
	}

	public static void ShowLeaderboard() {
		
	}

	public static void ShowAchievements() {
		
	}

	/*
	 * Ad implementation
	 */
	public static void InitAds(Action OnBannerLoaded,
							   Action OnVideoCompleted,
							   Action OnInterstitielClosed) {
		IronSource.Agent.init ("YOUR_IRONSOURCE_APP_KEY");
		IronSource.Agent.validateIntegration();
		IronSourceEvents.onBannerAdLoadedEvent += OnBannerLoaded;
		// When an interstitial closes, the caller's callback runs first and then another
		// interstitial is requested, so one is loading before the next show.
		IronSourceEvents.onInterstitialAdClosedEvent += () => { OnInterstitielClosed(); FetchInterstitiel(); };
		// The placement argument is dropped, so the caller only learns that a reward was granted,
		// not for which placement.
		IronSourceEvents.onRewardedVideoAdRewardedEvent += (placement) => OnVideoCompleted();
		FetchInterstitiel ();
	}

    public static void CallCustomAdFunction(CustomAdFunction func)
    {
        // Every case only breaks, so no value of the enum has any effect.
        switch(func)
        {
            case CustomAdFunction.HEYZAP_PAUSE_EXPENSIVE_WORK:
    			break;
    		case CustomAdFunction.HEYZAP_RESUME_EXPENSIVE_WORK:
                break;
            case CustomAdFunction.HEYZAP_SHOW_TEST_SUITE:
                break;
        }
    }

    public static void FetchInterstitiel() 
    {
		IronSource.Agent.loadInterstitial ();

	}

	public static void ShowInterstitiel()
	{
		IronSource.Agent.showInterstitial ();
	}

    public static void ShowBanner() 
    {
		IronSource.Agent.loadBanner (IronSourceBannerSize.SMART_BANNER, IronSourceBannerPosition.BOTTOM);
	}

	public static void DestroyBanner() 
    {
		IronSource.Agent.destroyBanner ();
	}

    public static void FetchRewardedVideo() 
    {
	}

    public static void ShowRewardedVideo() 
    {
		IronSource.Agent.showRewardedVideo();
	}

    /// <summary>
    /// ShowInterstitiel does not check readiness itself, so callers can test this first.
    /// </summary>
    public static bool IsInterstitielReady() 
    {
		return IronSource.Agent.isInterstitialReady();
	}

    public static bool IsRewardedVideoReady()
    {
		return IronSource.Agent.isRewardedVideoAvailable ();
	}
}
