// Stand-in for Prime31's Google In-App Billing plugin: no store is reached.
using System;
using System.Collections.Generic;
using UnityEngine;

public class GooglePurchase
{
	public enum GooglePurchaseState { Purchased, Canceled, Refunded }
	public string productId;
	public GooglePurchaseState purchaseState;
}

public static class GoogleIAB
{
	public static event Action billingSupportedEvent;
	public static event Action<List<GooglePurchase>> queryInventorySucceededEvent;
	public static event Action<GooglePurchase> purchaseSucceededEvent;
	public static event Action<string> purchaseFailedEvent;
	public static event Action<string> purchaseCancelledEvent;
	public static bool purchaseSucceedsForTest;
	public static List<GooglePurchase> purchases = new List<GooglePurchase>();

	public static void init(string key) { Debug.Log("GoogleIAB: billing ready"); billingSupportedEvent?.Invoke(); }
	public static void queryInventory(string[] skus) => queryInventorySucceededEvent?.Invoke(purchases.FindAll(p => Array.IndexOf(skus, p.productId) >= 0));
	public static void purchaseProduct(string id)
	{
		// Fails at once unless purchaseSucceedsForTest is set, then succeeds with no payment; the
		// plugin opens Google Play's purchase flow instead.
		if (!purchaseSucceedsForTest) { purchaseFailedEvent?.Invoke("unpaid: the billing stand-in takes no payment for " + id); return; }
		var p = new GooglePurchase { productId = id, purchaseState = GooglePurchase.GooglePurchaseState.Purchased };
		purchases.Add(p);
		purchaseSucceededEvent?.Invoke(p);
	}
	public static void consumeProduct(string id) { purchases.Remove(purchases.Find(p => p.productId == id)); Debug.Log("GoogleIAB: consumed " + id); }
}
