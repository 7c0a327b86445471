// Stand-ins for the four ad networks: AdBuddiz, Unity Ads, StartApp and the Java AdMob interstitial plugin
// that AndroidJavaObject reaches. No ads are fetched: each show call prints one line naming its network.
using System;

public static class AdBuddizBinding
{
	public static void SetAndroidPublisherKey(string key) { }
	public static void CacheAds() { }
	public static void ShowAd() { Console.WriteLine("AdBuddiz ad shown"); }
}

namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		public static void Initialize(string gameId) { }
		public static void Show() { Console.WriteLine("Unity Ads ad shown"); }
	}
}

namespace StartApp
{
	public static class StartAppWrapper
	{
		public static void init() { }
		public static void loadAd() { }
		public static void showAd() { Console.WriteLine("StartApp ad shown"); }
	}
}

namespace com.example.googleplayplugin
{
	public class playads
	{
		string loaded;
		public void playintads(string id) { loaded = id; }
		public bool isInterstitialLoaded() { return loaded != null; }
		public void displayInterstitial() { Console.WriteLine("AdMob interstitial " + loaded + " shown"); loaded = null; }
	}
}
