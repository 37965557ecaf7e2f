// Stand-in for the ad service. Here no ad network exists: a request fails with a message, no
// video ever loads, and a show finishes without a reward. Only test code can make a video ready.
using System;

public static class GoogleAdMob
{
	public static bool videoFailedToLoad;
	public static string lastFailedMessage = "";
	internal static bool testVideoReady;

	public static bool IsVideoLoaded()
	{
		return testVideoReady;
	}

	public static void RequestRewardVideo()
	{
		videoFailedToLoad = !testVideoReady;
		if (testVideoReady) return;
		lastFailedMessage = "No ad network available";
	}

	public static void RequestInterstitial()
	{
	}

	public static void ShowRewardVideo(Action onFinish, Action onReward)
	{
		if (testVideoReady && onReward != null) onReward();
		testVideoReady = false;
		if (onFinish != null) onFinish();
	}
}
