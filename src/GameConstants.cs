/// <summary>
/// Holds shared strings; AdandIAPManager passes the two AdMob fields as the ad unit IDs for banner
/// and interstitial requests.
/// </summary>
public static class GameConstants {


	public static string RATE_US = "market://details?id=com.example.bikegame";
	public static string MORE_APP = string.Empty;
	public static string FLURRY_API_KEY = "YOUR_FLURRY_API_KEY";
	public static string ADMOB_BANNER_ID = "YOUR_ADMOB_BANNER_ID";
	public static string ADMOB_INTERSETITIAL_ID = "YOUR_ADMOB_INTERSTITIAL_ID";
	
	
	
	
}
