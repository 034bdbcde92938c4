/*
 * Sets up several ad networks when the object starts, then exposes public methods that show or
 * hide banners, interstitials and video ads. Start starts Heyzap and configures the shared
 * AdsManager with its ids and banner position before initializing it. One second later it shows a
 * banner and an AdMob interstitial. The other methods either call the Heyzap classes directly or
 * go through AdsManager.SharedObject().
 */
using UnityEngine;
using Heyzap;
using UnityEngine.Advertisements;

public class MediationADS : MonoBehaviour
{
    /// <summary>
    /// Only Start uses this cached reference; every other method fetches AdsManager.SharedObject()
    /// again.
    /// </summary>
    AdsManager manager;
    void Start()
    {
        HeyzapAds.start("YOUR_HEYZAP_PUBLISHER_ID",HeyzapAds.FLAG_NO_OPTIONS);
        manager = AdsManager.SharedObject();
        manager.admobBannerID = "YOUR_ADMOB_BANNER_ID";
        manager.showBannerAtTop = false;
        manager.admobIntertitialID = "YOUR_ADMOB_INTERSTITIAL_ID";
        manager.UnityAdsId = "YOUR_UNITY_ADS_GAME_ID";
        // The ids and the bottom banner position are assigned before Initialize, so they are set
        // when the manager starts.
        manager.Initialize();        
        // Invoke finds the method by its name string, so renaming showADSSS silently stops this
        // one-time call after 1.0 seconds.
        Invoke("showADSSS",1.0f);
    }

    void showHZmediationINtl()
    {
        AdsManager.SharedObject().ShowUnityADS();
    }
   private void showADSSS()
    {
        AdsManager.SharedObject().ShowBanner();
        AdsManager.SharedObject().ShowAdmobInterstitial();    
    }

    void showunityReward()
    {
        // When the rewarded video is not ready, only a log line is written and no reward result is delivered.
        if (Advertisement.isReady("rewardedVideo"))
            Advertisement.Show("rewardedVideo", new ShowOptions()
            {

                resultCallback = (ShowResult result) =>
                {

                    // Only the result name is logged, so no reward is granted here.
                    SALogger.Log(result.ToString());
                }
            });

        else
            SALogger.Log("UnityAD Failed to Fetch");
    }

    void Update()
    {
        
    }

    public void MediationAD()
    {
        HeyzapAds.showMediationTestSuite();
    }
    public void InterstitialAD()
    {
        HZInterstitialAd.show("default");
    }
    public void Mediationbanner()
    {
        // This Heyzap banner goes at the top, separate from AdsManager's showBannerAtTop setting.
        HZBannerAd.show(HZBannerAd.POSITION_TOP);
    }
    public void HideMediationbanner()
    {
        HZBannerAd.hide();
    }
    public void AdmobInterstital()
    {
        AdsManager.SharedObject().ShowAdmobInterstitial();
    }
    public void HideAdmobInterstitial()
    {
        AdsManager.SharedObject().HideAdmobInterstitial();
    }
    public void Admobbanner()
    {
        AdsManager.SharedObject().ShowBanner();
    }
    public void HideAdmobbanner()
    {
        AdsManager.SharedObject().HideBanner();
    }
    public void ChartboostInterstital()
    {
        AdsManager.SharedObject().ShowChartboostInterstitial();
    }
    public void LeadboltInterstital()
    {
        AdsManager.SharedObject().ShowLeadboltInterstitial();
    }
    public void HeyzapInterstital()
    {
        AdsManager.SharedObject().ShowHeyzapInterstitial();
    }
    public void unityAd()
    {
        AdsManager.SharedObject().ShowUnityADS();
    }
}
