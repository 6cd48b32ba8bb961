// Stand-in for the MoPub plugin: banners are only logged.
using UnityEngine;

namespace SocialNetwork
{
	public enum MoPubAdPlacement { BottomCenter }

	public static class MoPubAndroid
	{
		public static void createBanner(string adUnitId, MoPubAdPlacement placement) => Debug.Log("MoPub: banner " + adUnitId + " at " + placement);
		public static void hideBanner(bool hide) => Debug.Log("MoPub: " + (hide ? "hide" : "show") + " banner");
	}
}
