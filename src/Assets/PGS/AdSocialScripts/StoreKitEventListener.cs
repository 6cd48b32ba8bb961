/*
 * Forwards Google in-app billing events to the AdManager singleton. Handlers are subscribed in
 * OnEnable and removed in OnDisable. A purchase success passes on only the product id. Inventory
 * results go to CSGlobal.google_purchases, not to AdManager.
 */
using UnityEngine;
using System.Collections.Generic;

public class StoreKitEventListener : MonoBehaviour {

	void OnEnable()
	{
		GoogleIAB.billingSupportedEvent += billingSupportedEvent;
		GoogleIAB.queryInventorySucceededEvent += queryInventorySucceededEvent;
		GoogleIAB.purchaseSucceededEvent += purchaseSucceededEvent;
		GoogleIAB.purchaseFailedEvent += purchaseFailedEvent;
		GoogleIAB.purchaseCancelledEvent += purchaseCancelledEvent;
	}

	/// <summary>
	/// Each enable adds the handlers again, so removing them here stops a re-enabled object from
	/// forwarding every event twice.
	/// </summary>
	void OnDisable()
	{
		GoogleIAB.billingSupportedEvent -= billingSupportedEvent;
		GoogleIAB.queryInventorySucceededEvent -= queryInventorySucceededEvent;
		GoogleIAB.purchaseSucceededEvent -= purchaseSucceededEvent;
		GoogleIAB.purchaseFailedEvent -= purchaseFailedEvent;
		GoogleIAB.purchaseCancelledEvent -= purchaseCancelledEvent;
	}

	private void billingSupportedEvent()
	{
		AdManager.instance.IAB_billingSupportedEvent();
	}

	/// <summary>
	/// This replaces the shared list with the latest inventory query rather than merging into it.
	/// </summary>
	private void queryInventorySucceededEvent(List<GooglePurchase> purchases)
	{
		CSGlobal.google_purchases = purchases;
	}

	private void purchaseSucceededEvent(GooglePurchase purchase)
	{
		AdManager.instance.PurchaseSuccessed(purchase.productId);
	}

	private void purchaseFailedEvent(string error)
	{
		AdManager.instance.PurchaseFailed(error);
	}

	private void purchaseCancelledEvent(string error)
	{
		AdManager.instance.PurchaseCancelled(error);
	}

}
