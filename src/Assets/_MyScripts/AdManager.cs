/*
 * Acts as one persistent manager for ads, coin purchases, reviews, leaderboards and sharing,
 * choosing store IDs from the detected platform and the paid flag. Awake publishes the instance,
 * creates the AdSocial controller and runs InitApp, so appIs is set before Start brings up the
 * services. PurchCoins maps tier and store to a product ID, and registration, the Google inventory
 * query and PurchaseSuccessed all rebuild IDs through it, so callbacks match the registered
 * strings.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class AdManager : MonoBehaviour
{
	/// <summary>
	/// Assigned in every Awake, so a later manager replaces an earlier one.
	/// </summary>
	public static AdManager instance;
	private AdSocial adSocialController;
	
	public enum IsPaid
	{
		No	= 0,
		Yes	= 1
	}
	
	/// <summary>
	/// Inspector setting: No picks the free-app product and review IDs and allows banners and
	/// interstitials; Yes picks the paid variants.
	/// </summary>
	public IsPaid isPaid;
	
	public enum AppIs
	{
		iPhone = 0,
		iPad = 1,
		Android = 2,
		Amazon	= 3,
		AmazonHD = 4
	}
	
	private bool isPurchased = false;
	
	/// <summary>
	/// Inspector value, overwritten by InitApp on Android and iPhone players; Amazon and AmazonHD
	/// can only come from the inspector on other platforms.
	/// </summary>
	public AppIs appIs;
	[HideInInspector]
	public bool googleIAB_enabled = false;
	
	/// <summary>
	/// Runs before Start, so the instance, controller and appIs exist when Start initializes the
	/// services; DontDestroyOnLoad keeps the manager alive across scene loads.
	/// </summary>
	[HideInInspector]
	void Awake()
	{
		if (adSocialController == null) 
		{
			adSocialController = new AdSocial();
		}
		instance = this;
		
		adSocialController.InitAllAd();
		
		DontDestroyOnLoad( this );
		
		InitApp();
	}
	
	void Start()
	{
		// Each setup step has its own try so a failure in one still lets the later ones run; only
		// the Chartboost failure is logged.
		try{
			Debug.Log ("@@@@@@ AdManager : InitChartBoost()");
			InitChartBoost();
		}
		catch(System.Exception){
			Debug.Log ("@@@@@@ AdManagerError : InitChartBoost");
		}
		
		try{
			Debug.Log ("@@@@@@ AdManager : InitializeInAppPurchase()");
			InitializeInAppPurchase();
		}
		catch(System.Exception){
		}
		
		try{
			adSocialController.InitGameCenter();
		}
		catch(System.Exception){
		}
		
		
		// Exceptions from the Upsight setup below are not caught and end Start.
		Upsight.init(Playhaven_API.playhaven_appid_android, Playhaven_API.playhaven_signature_android);
		UpsightManager.badgeCountRequestSucceededEvent += (int badgeCount) => {

		};
		Upsight.registerForPushNotifications();
		Upsight.requestAppOpen();
		Upsight.preloadContentRequest("interstitial");
	}
	
	
	void OnApplicationPause( bool pauseStatus )
	{
	}
	
	public  bool GetPurchased()
	{
		return isPurchased;
	}
	
	private void InitializeInAppPurchase()
	{
		// Builds all four tier IDs with purch false, so nothing is bought, and registers them with
		// the controller.
		List<string> itemLists = new List<string> ();
		itemLists.Add( PurchCoins( PurchCoin.One , false));
		itemLists.Add( PurchCoins( PurchCoin.Two , false ));
		itemLists.Add( PurchCoins( PurchCoin.Three , false) );
		itemLists.Add( PurchCoins( PurchCoin.Four, false ));
		
		if(adSocialController!=null){	
			Debug.Log ("@@@@@@ initIAP");
			adSocialController.InitPurch(itemLists.ToArray());
		}
	}
	
	public void SetPurchased( bool _isPurchased )
	{
		isPurchased = _isPurchased;
	}
	
	public string PurchCoins( PurchCoin purchCoin, bool purch ) 
	{
		// Stays string.Empty for any store without a case in the tier's switch, such as AmazonHD,
		// and that value is returned and, with purch true, sent to Purch.
		string id = string.Empty;
		
		// Outer switch picks the tier, inner switch the store; for example tier Two on an iPad
		// build with isPaid Yes returns Inapp_API.inapp_350coins_ipad_paid.
		switch( purchCoin )
		{
		case PurchCoin.One:	//120
			switch( appIs )
			{
			case AppIs.iPhone:
				id = (isPaid == IsPaid.No) ? Inapp_API.inapp_100coins_iphone : Inapp_API.inapp_100coins_iphone_paid;
				break;
			case AppIs.iPad:
				id = (isPaid == IsPaid.No) ? Inapp_API.inapp_100coins_ipad : Inapp_API.inapp_100coins_ipad_paid;
				break;
			case AppIs.Android:
				id = Inapp_API.inapp_100coins_google;
				break;
			case AppIs.Amazon:
				id = (isPaid == IsPaid.No) ? Inapp_API.inapp_100coins_amazon : Inapp_API.inapp_100coins_amazon_paid;
				break;
			}
			break;
		
		case PurchCoin.Two:	//455
			switch( appIs )
			{
			case AppIs.iPhone:
				id = (isPaid == IsPaid.No) ? Inapp_API.inapp_350coins_iphone : Inapp_API.inapp_350coins_iphone_paid;
				break;
			case AppIs.iPad:
				id = (isPaid == IsPaid.No) ? Inapp_API.inapp_350coins_ipad : Inapp_API.inapp_350coins_ipad_paid;
				break;
			case AppIs.Android:
				id = Inapp_API.inapp_350coins_google;
				break;
			case AppIs.Amazon:
				id = (isPaid == IsPaid.No) ? Inapp_API.inapp_350coins_amazon : Inapp_API.inapp_350coins_amazon_paid;
				break;
			}
			break;
		
		case PurchCoin.Three:	//1050		 	
			switch( appIs )
			{
			case AppIs.iPhone:
				id = (isPaid == IsPaid.No) ? Inapp_API.inapp_750coins_iphone : Inapp_API.inapp_750coins_iphone_paid;
				break;
			case AppIs.iPad:
				id = (isPaid == IsPaid.No) ? Inapp_API.inapp_750coins_ipad : Inapp_API.inapp_750coins_ipad_paid;
				break;
			case AppIs.Android:
				id = Inapp_API.inapp_750coins_google;
				break;
			case AppIs.Amazon:
				id = (isPaid == IsPaid.No) ? Inapp_API.inapp_750coins_amazon : Inapp_API.inapp_750coins_amazon_paid;
				break;
			}
			break;
		
		case PurchCoin.Four: //1800
			switch( appIs )
			{
			case AppIs.iPhone:
				id = (isPaid == IsPaid.No) ? Inapp_API.inapp_1200coins_iphone : Inapp_API.inapp_1200coins_iphone_paid;
				break;
			case AppIs.iPad:
				id = (isPaid == IsPaid.No) ? Inapp_API.inapp_1200coins_ipad : Inapp_API.inapp_1200coins_ipad_paid;
				break;
			case AppIs.Android:
				id = Inapp_API.inapp_1200coins_google;
				break;
			case AppIs.Amazon:
				id = (isPaid == IsPaid.No) ? Inapp_API.inapp_1200coins_amazon : Inapp_API.inapp_1200coins_amazon_paid;
				break;
			}
			break;
		}
		
		// With purch true the same ID is also passed to the store purchase flow before being
		// returned.
		if( purch )
		{
			Purch( id );	
		}
		
		return id;
	}
	
	
	private void Purch( string id )
	{
		if(adSocialController!=null){
			adSocialController.Purch(id);
		}
	}
	
	
	/// <summary>
	/// Buys the product unless CSGlobal.google_purchases holds a Purchased entry with this ID, in
	/// which case that owned copy is consumed instead; a null list counts as owning nothing, and
	/// each matching entry triggers its own consume call.
	/// </summary>
	public void  ConsumeGoogleIABProduct ( string _id )
	{
		if( CSGlobal.google_purchases == null )
		{
			GoogleIAB.purchaseProduct( _id );
			Debug.Log ("@@@@ purchaseProduct : " + _id);
		}
		else
		{
			bool fHaveProduct = false;
			for( int i=0; i < CSGlobal.google_purchases.Count ; i++  )
			{
				GooglePurchase purchase = CSGlobal.google_purchases[i];
				
				if(
				   purchase.productId.CompareTo( _id ) == 0 &&
				   purchase.purchaseState == GooglePurchase.GooglePurchaseState.Purchased
				   )
				{
					fHaveProduct = true;
					Debug.Log ("@@@@ cosumeIAP : " + _id);
					GoogleIAB.consumeProduct( _id );
				}			
			}
			
			if( !fHaveProduct )
			{
				GoogleIAB.purchaseProduct( _id );
				Debug.Log ("@@@@ purchaseProduct : " + _id);
			}
		}
	}
	
	
	/// <summary>
	/// Rebuilds the four tier IDs and credits the first match, so an ID equal to the tier Three ID
	/// gives 1050; purch false is required, since true would start a purchase of every tier. An
	/// unmatched ID leaves coinsAmount at 0, which is still passed on.
	/// </summary>
	public void PurchaseSuccessed (string id)
	{
		int coinsAmount = 0;
		
		Debug.Log ("purchase Successed called with id = "+id); //in-app purchase succeeded
		
		string pid = PurchCoins( PurchCoin.One , false);
		string pid2 = PurchCoins( PurchCoin.Two , false );
		string pid3 = PurchCoins( PurchCoin.Three , false );
		string pid4 = PurchCoins( PurchCoin.Four, false ); 
		
		
		if( id.CompareTo( pid ) == 0 )	//120
		{
			coinsAmount = 120;
		}
		else if( id.CompareTo( pid2 ) == 0 )	//455
		{
			coinsAmount = 455;
		}
		else if( id.CompareTo( pid3 ) == 0 )	//1050
		{
			coinsAmount = 1050;
		}
		else if( id.CompareTo( pid4 ) == 0 )	//1800
		{
			coinsAmount = 1800;
		}
		
		if( ScoreManager.instance ) ScoreManager.instance.SetPartyCoinsCount( coinsAmount );
	}
	
	
	/// <summary>
	/// Google billing callback: marks billing enabled and queries inventory for the same four IDs
	/// registered at startup.
	/// </summary>
	public void IAB_billingSupportedEvent()
	{
		Debug.Log ("supported event");
		googleIAB_enabled = true;
		
		// These are the Android only callbacks
		List<string> itemLists = new List<string> ();
		itemLists.Add( PurchCoins( PurchCoin.One , false));
		itemLists.Add( PurchCoins( PurchCoin.Two , false ));
		itemLists.Add( PurchCoins( PurchCoin.Three , false) );
		itemLists.Add( PurchCoins( PurchCoin.Four, false ));
		
		GoogleIAB.queryInventory( itemLists.ToArray() );	
	}
	
	
	public void PurchaseCancelled (string error)
	{
		Debug.Log ("purchase cancelled called with error = "+error); //user pressed back or canceled a dialog
	}
	
	
	public void PurchaseFailed (string error)
	{
		Debug.Log ("purchase failed called with error = "+error); //in-app purchase failed
	}
	
	/// <summary>
	/// On iPhone players a width of 640 or 320 or a height of 568 or 1136 means iPhone, anything
	/// else iPad; for example 640x960 gives iPhone and 768x1024 gives iPad.
	/// </summary>
	private void InitApp()
	{
		switch( Application.platform )
		{
		case RuntimePlatform.Android:
			appIs = AdManager.AppIs.Android;
			break;
		
		case RuntimePlatform.IPhonePlayer:
			if( Screen.width == 640 || Screen.width == 320 || Screen.height == 568 || Screen.height == 1136 ){
				appIs = AppIs.iPhone;
			} else {
				appIs = AppIs.iPad;
			}
			break;
		}
	}

	/// <summary>
	/// Builds the review prompt from the current level and passes it, with the Apple app ID from
	/// GetReviewValByPlatform, to the controller.
	/// </summary>
	public void AppReview()
	{
		if( ScoreManager.instance )
		{
			ScoreData scoreData = ScoreManager.instance.GetScoreData();
			string review = "Congratulations! You made it to Level " + scoreData.Level + "! Please rate or review " + StringData.gameName + " to give us valuable feedback!";
			string AppleAppID = GetReviewValByPlatform();

			if(adSocialController!=null){
				adSocialController.AppReview( AppleAppID, review );
			}

		}
	}
	
	public bool isAmazon ()
	{
		if( appIs == AppIs.Amazon || appIs == AppIs.AmazonHD )
		{
			return true;
		}
		return false;
	}
	
	/// <summary>
	/// Retries every half second through Invoke until ViewSmalBanner reports success; Invoke finds
	/// the method by its string name, so renaming it stops the retries.
	/// </summary>
	private void TimeSetSmalBanner()
	{
		if(adSocialController!=null &&  !adSocialController.ViewSmalBanner())
		{
			Invoke("TimeSetSmalBanner", 0.5f );
		}
	}
	
	public void ViewBanner()
	{
		if( isPaid == IsPaid.No )
		{
			TimeSetSmalBanner();
		}
	}
	
	string GetReviewValByPlatform()
	{
		string returnValue = string.Empty;
		
		switch( appIs )
		{
		case AdManager.AppIs.iPhone:
			returnValue = Inapp_API.appid_iphone;
			if( isPaid == AdManager.IsPaid.Yes ) returnValue = Inapp_API.appid_iphone_paid;
			break;
		case AdManager.AppIs.iPad:
			returnValue = Inapp_API.appid_ipad;
			if( isPaid == AdManager.IsPaid.Yes ) returnValue = Inapp_API.appid_ipad_paid;
			break;
		}
		
		return returnValue;
	}
	
	string GetLeaderboardValByPlatform()
	{
		string returnValue = string.Empty;
		
		switch( appIs )
		{
		case AdManager.AppIs.iPhone:
			returnValue = ( isPaid == AdManager.IsPaid.No ) ?  Leaderboard_API.leaderboard_iphone : Leaderboard_API.leaderboard_iphone_paid;
			break;
		case AdManager.AppIs.iPad:
			returnValue = ( isPaid == AdManager.IsPaid.No ) ?  Leaderboard_API.leaderboard_ipad : Leaderboard_API.leaderboard_ipad_paid;
			break;
		case AdManager.AppIs.Android:
			returnValue = Leaderboard_API.leaderboard_android;
			break;
		case AdManager.AppIs.Amazon:
			returnValue = ( isPaid == AdManager.IsPaid.No ) ?  Leaderboard_API.leaderboard_amazon : Leaderboard_API.leaderboard_amazon_paid;
			break;
		}
		
		return returnValue;
	}
	
	/// <summary>
	/// Every store other than iPhone and iPad, Amazon included, gets the Android MoPub ID.
	/// </summary>
	public string GetMoPubByPlatform()
	{
		if( appIs == AppIs.iPhone) return Mopub_API.mopub_appid_iphone;
		if( appIs == AppIs.iPad) return Mopub_API.mopub_appid_ipad;
		return Mopub_API.mopub_appid_android;
	}
	
	/// <summary>
	/// Score must contain a slash: the part before the first one is used, so "1500/3000" gives
	/// "1500", while a missing slash makes IndexOf return -1 and Substring throw.
	/// </summary>
	public void PostFacebook()
	{
		if( ScoreManager.instance )
		{
			ScoreData scoreData = ScoreManager.instance.GetScoreData();
			
			string score = scoreData.Score.Substring( 0 , scoreData.Score.IndexOf( "/" ) );
			string level = scoreData.Level;
			
			string text = "My current score on " + StringData.gameName + " is " + score + " in level " + level;
			
			if(adSocialController!=null){
				Debug.Log ("~~~~ FacebookPostMessage : {"+ text +"}");
				Application.OpenURL ( Facebook_API.osx_facebook_url );
			}
		}
	}
	
	public void GetData()
	{
		PlayGameServices.showLeaderboards ();
	}
	
	public void ReportData( int score )
	{
		PlayGameServices.submitScore(GetLeaderboardValByPlatform(), score);
	}
	
	public void SetMoreGames()
	{
		if(adSocialController!=null){
			adSocialController.ShowMoreApps();
		}
	}
	
	public void SetFreeGames()
	{
		if(adSocialController!=null){
			Debug.Log("more games");
			Upsight.sendContentRequest("interstitial");
			Upsight.preloadContentRequest("interstitial");
		}
	}

	/// <summary>
	/// Only Android and Amazon builds initialize Chartboost, each with its own ID and signature; it
	/// reads appIs, so it needs InitApp to have run in Awake.
	/// </summary>
	private void InitChartBoost()
	{
		if(adSocialController!=null){
			switch( appIs )
			{
			case AdManager.AppIs.iPhone:
				break;
			case AdManager.AppIs.iPad:
				break;
			case AdManager.AppIs.Android:
				adSocialController.ChartBoostInit( Chartboost_API.chartboost_appid_android , Chartboost_API.chartboost_signature_android ); break;
			case AdManager.AppIs.Amazon: adSocialController.ChartBoostInit( Chartboost_API.chartboost_appid_amazon , Chartboost_API.chartboost_signature_amazon ); break;
			case AdManager.AppIs.AmazonHD: 
				break;
			}
		}
	}
	
	/// <summary>
	/// Static entry point: shows an interstitial only when a manager exists and the build is free.
	/// </summary>
	public static void showAd()
	{
		if(instance!=null){
			if(instance.isPaid == AdManager.IsPaid.No){
				instance.adSocialController.ShowInterstitial();
			}
		}
	}
}
