/*
 * Routes the game's calls to the native plugin bindings: Facebook posting, app review prompts,
 * Play Games leaderboards, Chartboost and AppLovin/MoPub ads, and Google in-app billing. The
 * constructor publishes itself as the static Instance. Each public method forwards to a static SDK
 * call. Banner display is staged by a static counter that CheckSmalAd advances. Screen width 768
 * picks between the AppLovin and MoPub banners.
 */
using SocialNetwork;
using UnityEngine;
using System;
using Prime31;
public class AdSocial {

	AppLovin appLovin;
	/// <summary>
	/// Set by the constructor, so it holds the most recently constructed AdSocial and stays null
	/// until one is created.
	/// </summary>
	private static AdSocial _instance = null;
	public static AdSocial Instance{
		get{return _instance;}
	}
	public bool SmalShow;
	/// <summary>
	/// Static, so the banner stage is shared by all instances; CheckSmalAd moves it from 0 to 1 and
	/// never further.
	/// </summary>
	static int numberSmalShow=0;
	public AdSocial (){_instance = this;}
	
	public void InitFacebook(){
		FacebookAndroid.init(true);
	}

	public void FacebookPostMessage (string message) {
		// Without a valid session only a login is requested and the message is dropped, so the
		// caller must post again once logged in.
		if( FacebookAndroid.isSessionValid() )
		{
			Facebook.instance.postMessage( message, completionHandler );
		}
		else
		{
			FacebookAndroid.loginWithReadPermissions(new string[] { "user_games_activity" });
		}
	}

	/// <summary>
	/// A non-null error means failure; otherwise the result is logged and a success alert shown.
	/// </summary>
	private void completionHandler( string error, object result )
	{
		if( error != null )
		{
			Debug.LogError( error );
			EtceteraAndroid.showAlert("Error", "Facebook posting is not completed.", "OK");
		}
		else
		{
			Utils.logObject( result );
			Debug.Log(result.ToString());
			EtceteraAndroid.showAlert("Facebook posting", "Facebook posting is completed successfully.", "OK");
		}
	}

	public void AppReview(string app_id,string _review){
		
		EtceteraAndroid.askForReviewNow("App review",_review,AdManager.instance.isAmazon());
		}

	public void InitGameCenter()
	{
		PlayGameServices.enableDebugLog(true);
		PlayGameServices.authenticate();
	}

	public void AddUserData(int  points,string ident)
	{
		PlayGameServices.submitScore(ident, points);
	}

	public void ViedUserData(string ident)
	{
		PlayGameServices.showLeaderboards();
	}
	//ChartBoost
	public void ChartBoostInit(string id, string signature){
		
		Debug.Log("Chartboost init");
		Chartboost.CBBinding.init();
		// Caches the first configured location, the same one ShowInterstitial later shows, so this
		// init must run first.
		Chartboost.CBBinding.cacheInterstitial(Chartboost_API.chartboost_names[0]);
		Chartboost.CBBinding.cacheMoreApps();
	}
	
	public void CacheInterstitial(String location){
		Chartboost.CBBinding.cacheInterstitial(location);
		}
	
	public void ShowMoreApps(){
		Chartboost.CBBinding.showMoreApps();
		}
	
	public void ShowInterstitial(){
		Chartboost.CBBinding.showInterstitial(Chartboost_API.chartboost_names[0]);
	}
	//Purchase
	public void InitPurch(string[] products){
		
		Debug.Log("@@@@@ AdSocial.InitPurch () = "+Inapp_API.inapp_key_android);
		
		GoogleIAB.init(Inapp_API.inapp_key_android);
	}
	public	void	Purch(string id){
		// Consumption happens only when AdManager reports billing enabled; otherwise the purchase
		// request is just logged.
		if(AdManager.instance.googleIAB_enabled){
			AdManager.instance.ConsumeGoogleIABProduct(id);
		}else{
			Debug.Log("@@@@@ AdSocial.Purch enabled false");
		}
	}
	//Init All ad
	public	void	InitAllAd(){
		AppLovin.SetSdkKey("YOUR_APPLOVIN_SDK_KEY");
		}

	//AppLovin
	void ViewBigApplovin(){
		AppLovin.InitializeSdk();
		AppLovin.ShowInterstitial();
	}
	void ViewSmalApplovin(){
		AppLovin.InitializeSdk();
		// Screens at least 768 pixels wide get a 728-wide banner and a different placement offset.
		if(Screen.width >= 768){
		AppLovin.SetAdWidth(728);
		AppLovin.ShowAd(-10000,-40000);
		}else{
			AppLovin.ShowAd(-10000,-50000);
		}
	}



	
	public bool ViewSmalBanner(){
		return CheckSmalAd();
	}
	
	/// <summary>
	/// Uses the same 768-pixel split as the banner setup: narrower screens toggle the AppLovin ad,
	/// wider ones the MoPub banner (hideBanner(false) shows it).
	/// </summary>
	public void showBanner(bool isShow){
		if(isShow){
			if(Screen.width < 768){
				AppLovin.ShowAd();
				}else{
			MoPubAndroid.hideBanner(false);}
		}else{
			if(Screen.width < 768){
				AppLovin.HideAd();
			}else{
			MoPubAndroid.hideBanner(true);}
		}
	}
	
	
	/// <summary>
	/// First call shows the AppLovin banner and sets the counter to 1. Every later call repeats
	/// case 1, which creates a MoPub bottom banner on wide screens when AppLovin has no preloaded
	/// interstitial. The return value is SmalShow, which this method does not change.
	/// </summary>
	bool CheckSmalAd(){
		switch(numberSmalShow){
		case 0:
			ViewSmalApplovin();
			numberSmalShow++;
			break;
		case 1:
			if(!AppLovin.HasPreloadedInterstitial()){
				if(AdManager.instance){
                 if(Screen.width >= 768){
					string id  = AdManager.instance.GetMoPubByPlatform();
					// Any exception from banner creation is caught and only logged.
					try{
						MoPubAndroid.createBanner(id,MoPubAdPlacement.BottomCenter);
					}catch(Exception){Debug.Log("@@@@@@@ mopubandroid createbanner error");
					}
                 }
				}
			}
			break;
		default:
			break;
		}
		return SmalShow;
	}
	
}
