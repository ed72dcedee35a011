/*
 * Holds shared static settings for the Android side of the game: store product IDs, the
 * leaderboard id, and the text for notifications and the rate dialog. It also has a few helpers
 * that use those settings. Other classes read the fields directly: the billing manager registers
 * and matches the product IDs, the services manager checks the sign-in flag, and the debug menu
 * passes the notification and dialog strings. The helpers submit a score only while Play Games is
 * connected, keep the rated-app flag in PlayerPrefs, and open a profile link through the native
 * app when its package is installed.
 */
using UnityEngine;

using SA.Common.Pattern;

public class AndroidNativeConstants : MonoBehaviour {
	
	/// <summary>
	/// Delay in seconds for the come-back notification; 86400 is 24 × 3600, one day.
	/// </summary>
	public static int comeBackMessageAfterSeconds = 86400;
	public const string PlusUrl = "https://play.google.com/store/apps/details?id=com.examplestudio.streetfootball";


	public static int comeBackMessagesArraySize;
	/// <summary>
	/// When this equals 1, GooglePlayServicesManager connects on Start; as a static int it starts
	/// at 0, so by default no automatic connect happens.
	/// </summary>
	public static int signupGooglePlayServices;

	public static int getEmail;
	public static string comeBackTitle = "Street Football";
	public static string comeBackMessage =  "Lets Play Street Football Again";
	public static string GoogleAnalyticsKey = string.Empty;

	public static int ratepopubRateMeAfter = 3;

	public static string ratepopubTitle		 = "Rate Me";
	public static string ratepopubMessage	 = "Please rate my app. I read all comments.";
	public static string ratepopubUrl		 = "https://play.google.com/store/apps/details?id=com.examplestudio.streetfootball";
	public static string ratepopubMoreGamesUrl 	= "https://play.google.com/store/apps/developer?id=Example+Studio";

	public static string shareFacebook       = string.Empty;
	public static string shareTwitter       = string.Empty;
	public static string shareGooglePlus    = string.Empty;
	public static string shareWebsite      = string.Empty;

	public const string twitterConsumerKey    = "YOUR_TWITTER_CONSUMER_KEY";
	public const string twitterConsumerSecret = "YOUR_TWITTER_CONSUMER_SECRET";

	public const string leaderBoardKey = "leaderboard_score";



	public const string base64EncodedPublicKey = "YOUR_BASE64_ENCODED_PUBLIC_KEY";
	

	/// <summary>
	/// This is a static field rather than a const, so it cannot be a switch case label. In
	/// GameBillingManager.OnProcessingPurchasedProduct its purchases therefore reach the default
	/// branch and are reported at once, without a consume.
	/// </summary>
	public static string INAPPKEY_REMOVEADS   = "com.bulky.sports.disableads";


	public static string INAPPKEY_GERMANY_STADIUM  =  "ZalbeVel.PlayFootballMatch.GermanyStadium";
	public static string INAPPKEY_BRAZIL_STADIUM   =  "ZalbeVel.PlayFootballMatch.BrazilStadium";


	//consumables

	public const string INAPPKEY_PILE_OF_COINS       = "com.bulky.sports.pileofcoins";
	public const string INAPPKEY_BAG_OF_COINS 	   = "com.bulky.sports.bagofcoins";
	public const string INAPPKEY_SACK_OF_COINS   = "com.bulky.sports.sackofcoins";

	public const string INAPPKEY_PITCHER_OF_COINS  = "com.bulky.sports.pitcherofcoins";
	public const string INAPPKEY_TRUNK_OF_COINS  = "com.bulky.sports.trunkofcoins";

	public static string REMOVE_ADS_KEY  = "REMOVE_ADS_KEY";

	public const string facebookIDNumber = "";
	public const string facebookUsername = "";
	
	public static void SaveScoreinLeaderboard(int score){
	    
		// When not connected, the score is dropped rather than queued.
		if(GooglePlayConnection.state == GPConnectionState.STATE_CONNECTED) {
			
			GooglePlayManager.instance.SubmitScore(leaderBoardKey, score);
			
		}
	}

	public static void userHasRatedApp() {
		PlayerPrefs.SetInt("isAppRate", 1);
		PlayerPrefs.Save();
	}

	public static bool hasUserRatedApp() {
		// A missing key reads as 0, so this is true only after userHasRatedApp has stored 1.
		return PlayerPrefs.GetInt("isAppRate", 0) == 1;
	}


	private static bool CheckPackageAppIsPresent (string package)
	{
		
		using AndroidJavaClass unityPlayer = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
		using AndroidJavaObject currentActivity = unityPlayer.GetStatic<AndroidJavaObject> ("currentActivity");
		
		using AndroidJavaObject packageManager = currentActivity.Call<AndroidJavaObject>("getPackageManager");
		using AndroidJavaObject installedPackages = packageManager.Call<AndroidJavaObject>("getInstalledPackages", 0);
		
		// The loop runs over the Java list by index up to its size, and each PackageInfo is
		// disposed at the end of its iteration. The method returns on the first exact name match.
		int packageCount = installedPackages.Call<int>("size");
		
		for(int i = 0; i< packageCount; i++) {
			
			
			using AndroidJavaObject packageInfo = installedPackages.Call<AndroidJavaObject>("get", i);
			string packageName = packageInfo.Get<string>("packageName");
			
			if(packageName.CompareTo(package) == 0) {
				return  true;
			}
		}
		return false;
	}
	
	

	
	public static void OpenFacebookPage() {
		// Uses the app URI only when that package is among the installed packages; otherwise it
		// opens the web address in the browser.
		if(CheckPackageAppIsPresent("com.facebook.katana")) {
			Application.OpenURL("fb://profile/");
		} else {
			Application.OpenURL("http://facebook.com/");
		}
		
	}
}
