// Stand-in for the Android ads plugin (AdMob, Chartboost, Leadbolt, Heyzap and Unity Ads) and its
// logger: each call prints what it was asked to show or hide.
using UnityEngine.Advertisements;

public class AdsManager
{
	static AdsManager sharedObject = new AdsManager();
	public string admobBannerID, admobIntertitialID, UnityAdsId;
	public bool showBannerAtTop;
	string bannerID, interstitialID;
	bool bannerAtTop;

	public static AdsManager SharedObject ()
	{
		return sharedObject;
	}

	// Takes the IDs as they are now.
	public void Initialize ()
	{
		bannerID = admobBannerID;
		bannerAtTop = showBannerAtTop;
		interstitialID = admobIntertitialID;
		Advertisement.Initialize(UnityAdsId);
	}

	public void ShowBanner ()
	{
		System.Console.WriteLine("AdMob: banner " + bannerID + " shown at the " + (bannerAtTop ? "top" : "bottom"));
	}

	public void HideBanner ()
	{
		System.Console.WriteLine("AdMob: banner hidden");
	}

	public void ShowAdmobInterstitial ()
	{
		System.Console.WriteLine("AdMob: interstitial " + interstitialID + " shown");
	}

	public void HideAdmobInterstitial ()
	{
		System.Console.WriteLine("AdMob: interstitial hidden");
	}

	public void ShowChartboostInterstitial ()
	{
		System.Console.WriteLine("Chartboost: interstitial shown");
	}

	public void ShowLeadboltInterstitial ()
	{
		System.Console.WriteLine("Leadbolt: interstitial shown");
	}

	public void ShowHeyzapInterstitial ()
	{
		System.Console.WriteLine("Heyzap: interstitial shown");
	}

	public void ShowUnityADS ()
	{
		System.Console.WriteLine("Unity Ads: video shown");
	}

	public void showHZmediationINtl ()
	{
		ShowUnityADS();
	}
}

public static class SALogger
{
	public static void Log (string message)
	{
		System.Console.WriteLine("SALogger: " + message);
	}
}
