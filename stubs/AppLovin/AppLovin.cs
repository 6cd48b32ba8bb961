// Stand-in for the AppLovin plugin: ads are only logged.
using UnityEngine;

namespace SocialNetwork
{
	public class AppLovin
	{
		public static void SetSdkKey(string key) => Debug.Log("AppLovin: sdk key set");
		public static void InitializeSdk() => Debug.Log("AppLovin: init");
		public static void ShowInterstitial() => Debug.Log("AppLovin: show interstitial");
		public static void SetAdWidth(int width) => Debug.Log("AppLovin: banner width " + width);
		public static void ShowAd() => Debug.Log("AppLovin: show banner");
		public static void ShowAd(int x, int y) => Debug.Log("AppLovin: show banner at " + x + "," + y);
		public static void HideAd() => Debug.Log("AppLovin: hide banner");
		/// <summary>
		/// Always false here; the plugin reports whether an interstitial has loaded.
		/// </summary>
		public static bool HasPreloadedInterstitial() => false;
	}
}
