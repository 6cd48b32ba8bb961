// Stand-in for the Chartboost plugin: ads are only logged.
using UnityEngine;

namespace Chartboost
{
	public static class CBBinding
	{
		public static void init() => Debug.Log("Chartboost: init");
		public static void cacheInterstitial(string location) => Debug.Log("Chartboost: cache interstitial " + location);
		public static void cacheMoreApps() => Debug.Log("Chartboost: cache more apps");
		public static void showMoreApps() => Debug.Log("Chartboost: show more apps");
		public static void showInterstitial(string location) => Debug.Log("Chartboost: show interstitial " + location);
	}
}
