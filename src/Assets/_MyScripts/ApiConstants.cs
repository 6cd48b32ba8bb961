/// <summary>
/// Static string settings for store products, leaderboards, ads and social services, with one class
/// for each service and values split by platform. Most fields have a _paid twin. Every field is
/// public, static and not readonly, so any code can reassign it at run time, and every reader sees
/// the change. Inapp_API gives each coin pack size a product id for each store, alongside app ids
/// and one Android key.
/// </summary>
public static class Inapp_API
{
	public static string inapp_key_android = "YOUR_INAPP_KEY_ANDROID";
	public static string inapp_100coins_iphone = "YOUR_INAPP_100COINS_IPHONE";
	public static string inapp_100coins_iphone_paid = "YOUR_INAPP_100COINS_IPHONE_PAID";
	public static string inapp_100coins_ipad = "YOUR_INAPP_100COINS_IPAD";
	public static string inapp_100coins_ipad_paid = "YOUR_INAPP_100COINS_IPAD_PAID";
	public static string inapp_100coins_google = "YOUR_INAPP_100COINS_GOOGLE";
	public static string inapp_100coins_amazon = "YOUR_INAPP_100COINS_AMAZON";
	public static string inapp_100coins_amazon_paid = "YOUR_INAPP_100COINS_AMAZON_PAID";
	public static string inapp_350coins_iphone = "YOUR_INAPP_350COINS_IPHONE";
	public static string inapp_350coins_iphone_paid = "YOUR_INAPP_350COINS_IPHONE_PAID";
	public static string inapp_350coins_ipad = "YOUR_INAPP_350COINS_IPAD";
	public static string inapp_350coins_ipad_paid = "YOUR_INAPP_350COINS_IPAD_PAID";
	public static string inapp_350coins_google = "YOUR_INAPP_350COINS_GOOGLE";
	public static string inapp_350coins_amazon = "YOUR_INAPP_350COINS_AMAZON";
	public static string inapp_350coins_amazon_paid = "YOUR_INAPP_350COINS_AMAZON_PAID";
	public static string inapp_750coins_iphone = "YOUR_INAPP_750COINS_IPHONE";
	public static string inapp_750coins_iphone_paid = "YOUR_INAPP_750COINS_IPHONE_PAID";
	public static string inapp_750coins_ipad = "YOUR_INAPP_750COINS_IPAD";
	public static string inapp_750coins_ipad_paid = "YOUR_INAPP_750COINS_IPAD_PAID";
	public static string inapp_750coins_google = "YOUR_INAPP_750COINS_GOOGLE";
	public static string inapp_750coins_amazon = "YOUR_INAPP_750COINS_AMAZON";
	public static string inapp_750coins_amazon_paid = "YOUR_INAPP_750COINS_AMAZON_PAID";
	public static string inapp_1200coins_iphone = "YOUR_INAPP_1200COINS_IPHONE";
	public static string inapp_1200coins_iphone_paid = "YOUR_INAPP_1200COINS_IPHONE_PAID";
	public static string inapp_1200coins_ipad = "YOUR_INAPP_1200COINS_IPAD";
	public static string inapp_1200coins_ipad_paid = "YOUR_INAPP_1200COINS_IPAD_PAID";
	public static string inapp_1200coins_google = "YOUR_INAPP_1200COINS_GOOGLE";
	public static string inapp_1200coins_amazon = "YOUR_INAPP_1200COINS_AMAZON";
	public static string inapp_1200coins_amazon_paid = "YOUR_INAPP_1200COINS_AMAZON_PAID";
	public static string appid_iphone = "YOUR_APPID_IPHONE";
	public static string appid_iphone_paid = "YOUR_APPID_IPHONE_PAID";
	public static string appid_ipad = "YOUR_APPID_IPAD";
	public static string appid_ipad_paid = "YOUR_APPID_IPAD_PAID";
}

/// <summary>
/// One leaderboard id per platform, with _paid twins for iPhone, iPad and Amazon.
/// </summary>
public static class Leaderboard_API
{
	public static string leaderboard_iphone = "YOUR_LEADERBOARD_IPHONE";
	public static string leaderboard_iphone_paid = "YOUR_LEADERBOARD_IPHONE_PAID";
	public static string leaderboard_ipad = "YOUR_LEADERBOARD_IPAD";
	public static string leaderboard_ipad_paid = "YOUR_LEADERBOARD_IPAD_PAID";
	public static string leaderboard_android = "YOUR_LEADERBOARD_ANDROID";
	public static string leaderboard_amazon = "YOUR_LEADERBOARD_AMAZON";
	public static string leaderboard_amazon_paid = "YOUR_LEADERBOARD_AMAZON_PAID";
}

/// <summary>
/// App ids exist for iPhone, iPad and Android only, with no Amazon entry.
/// </summary>
public static class Mopub_API
{
	public static string mopub_appid_iphone = "YOUR_MOPUB_APPID_IPHONE";
	public static string mopub_appid_ipad = "YOUR_MOPUB_APPID_IPAD";
	public static string mopub_appid_android = "YOUR_MOPUB_APPID_ANDROID";
}

public static class Chartboost_API
{
	/// <summary>
	/// An array, unlike the other fields, so more than one name can be listed.
	/// </summary>
	public static string[] chartboost_names = { "YOUR_CHARTBOOST_NAME" };
	/// <summary>
	/// Each app id comes paired with a signature, for Android and for Amazon.
	/// </summary>
	public static string chartboost_appid_android = "YOUR_CHARTBOOST_APPID_ANDROID";
	public static string chartboost_signature_android = "YOUR_CHARTBOOST_SIGNATURE_ANDROID";
	public static string chartboost_appid_amazon = "YOUR_CHARTBOOST_APPID_AMAZON";
	public static string chartboost_signature_amazon = "YOUR_CHARTBOOST_SIGNATURE_AMAZON";
}

public static class Playhaven_API
{
	/// <summary>
	/// Like Chartboost_API, an app id paired with a signature, here only for Android.
	/// </summary>
	public static string playhaven_appid_android = "YOUR_PLAYHAVEN_APPID_ANDROID";
	public static string playhaven_signature_android = "YOUR_PLAYHAVEN_SIGNATURE_ANDROID";
}

public static class Facebook_API
{
	public static string osx_facebook_url = "https://www.facebook.com/YOUR_FACEBOOK_PAGE";
}

public static class StringData
{
	/// <summary>
	/// Program sets the Title text with its own identical literal and does not read this field, so
	/// a change here does not reach that title.
	/// </summary>
	public static string gameName = "Coin Pusher";
}
