/*
 * On press, buys the configured purchCoin through AdManager, then marks it as purchased.
 */
using UnityEngine;

public class Pursh : MonoBehaviour
{
	public PurchCoin purchCoin;

	public void SetPress()
	{
		//call InApp
		if( AdManager.instance ){
		AdManager.instance.PurchCoins( purchCoin , true );
		AdManager.instance.SetPurchased( true );
		}
	}
}
