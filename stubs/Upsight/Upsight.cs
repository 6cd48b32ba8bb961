// Stand-in for the Upsight plugin: content requests are only logged.
using System;
using UnityEngine;

public static class Upsight
{
	public static void init(string appId, string signature) => Debug.Log("Upsight: init");
	public static void registerForPushNotifications() => Debug.Log("Upsight: register for push");
	public static void requestAppOpen() => Debug.Log("Upsight: app open");
	public static void preloadContentRequest(string placement) => Debug.Log("Upsight: preload " + placement);
	public static void sendContentRequest(string placement) => Debug.Log("Upsight: show " + placement);
}

public static class UpsightManager
{
	public static event Action<int> badgeCountRequestSucceededEvent;
}
