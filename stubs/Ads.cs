// Stand-ins for the ad plugins (Unity Ads, AdMob, Chartboost): no ad network is here. Each says on
// standard output what it was asked to show; an ad is ready only where a test or the scene sets it.
using System;

namespace UnityEngine.Advertisements {

	public static class Advertisement {
		public static bool ready;
		public static bool IsReady () { return ready; }
		public static void Show () { Console.WriteLine("Unity Ads: video shown"); }
	}
}

public class AdmobAds : UnityEngine.MonoBehaviour {
	public bool interstitialAvailable;
	public void ShowBanner () { Console.WriteLine("AdMob: banner shown"); }
	public bool IsInterstitialAvailable () { return interstitialAvailable; }
	public void ShowInterstitial () { Console.WriteLine("AdMob: interstitial shown"); }
}

namespace ChartboostSDK {

	public class CBLocation {
		public string name;
		public static CBLocation locationFromName (string name) { return new CBLocation { name = name }; }
	}

	public static class Chartboost {
		public static void showInterstitial (CBLocation location) { Console.WriteLine("Chartboost: interstitial asked for at " + location.name); }
	}
}
