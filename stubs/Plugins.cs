// Stand-ins for the ad plug-ins that the scripts call (Chartboost, AdBuddiz, AdMob): they show no ad
// and print a line for each call.
using System;
using System.Collections.Generic;

public static class Chartboost
{
	static HashSet<string> cached = new HashSet<string>();

	public static void init(string appId, string appSignature, string a, string b, bool c) { Console.WriteLine("Chartboost init " + appId); }

	public static void cacheInterstitial(string location)
	{
		cached.Add(location);
		Console.WriteLine("Chartboost cache interstitial " + location);
	}

	public static bool hasCachedInterstitial(string location) { return cached.Contains(location); }

	// Showing uses the cached interstitial up.
	public static void showInterstitial(string location)
	{
		cached.Remove(location);
		Console.WriteLine("Chartboost show interstitial " + location);
	}
}

public static class AdBuddizBinding
{
	// No ad is ready unless a test's own call says so.
	public static bool readyToShowAd;

	public static bool IsReadyToShowAd() { return readyToShowAd; }

	public static void ShowAd() { Console.WriteLine("AdBuddiz show ad"); }
}

public static class AdMobAndroid
{
	public static void destroyBanner() { Console.WriteLine("AdMob destroy banner"); }
}
