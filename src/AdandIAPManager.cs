/*
 * Keeps one ad controller alive across scene loads and wraps the Prime31 AdMob Android plugin for
 * a bottom smart banner and interstitial ads. In Start, the first instance becomes the static
 * manager and any later copy destroys itself, so callers reach it through AdandIAPManager.manager.
 * Interstitials are paced by a counter kept in PlayerPrefs. ShowInterstitialAd counts calls,
 * requests an ad one call before it is due, and shows it on the due call if the plugin reports it
 * ready.
 */
using UnityEngine;
using Prime31;

public class AdandIAPManager : MonoBehaviour {
    public static AdandIAPManager manager;
    public bool isTab = false;
    bool bannerAdState;
    bool interstitialLoaded;
    int interstitialFrequency;
    /// <summary>
    /// Every access goes to PlayerPrefs, and each set also saves, so the count carries across
    /// sessions; the ++ in ShowInterstitialAd reads once and writes once.
    /// </summary>
    public int interstitialCounter
    {
        get { return PlayerPrefs.GetInt("interstitialCounter"); }
        set { PlayerPrefs.SetInt("interstitialCounter", value); PlayerPrefs.Save(); }
    }
    void Start()
    {
        if (manager == null)
        {
            manager = this;
            DontDestroyOnLoad(gameObject);
            interstitialFrequency = 3;
            interstitialLoaded = false;
            bannerAdState = false;
            SetupPlayerData();
        }
        else
        {
            Destroy(gameObject);
        }
    }

    void SetupPlayerData()
    {
        
        // Start runs this for the surviving instance, so AdsEnabled is set back to 1 on every
        // launch; ShowInterstitialAd checks that flag.
        PlayerPrefs.SetInt("AdsEnabled", 1);
        PlayerPrefs.SetInt("DisplayAds", 0);
        PlayerPrefs.Save();
    }

    public void CreateBannerAd()
    {


        AdMobAndroidManager.failedToReceiveAdEvent += failedToReceiveAdEvent;
        AdMobAndroidManager.receivedAdEvent += receivedAdEvent;
        AdMobAndroid.createBanner(GameConstants.ADMOB_BANNER_ID, AdMobAndroidAd.smartBanner, AdMobAdPlacement.BottomCenter);        
    }

    void failedToReceiveAdEvent(string error)
    {
        Debug.Log("failedToReceiveAdEvent");
    }

    void receivedAdEvent()
    {
        Debug.Log("receivedAdEvent");
    }

    public void ToggleBannerAd(bool state)
    {
        bannerAdState = state;
        // The plugin takes a hide flag, so the wanted state is inverted and true shows the banner.
        AdMobAndroid.hideBanner(!state);
    }
      
    void onInterstitialLoadedEvent()
    {
        // Both handlers unsubscribe both events, so the next RequestInterstitialAd can subscribe
        // again without stacking handlers.
        AdMobAndroidManager.interstitialReceivedAdEvent -= onInterstitialLoadedEvent;
        AdMobAndroidManager.interstitialFailedToReceiveAdEvent -= onInterstitialFailedEvent;
        NGUIDebug.Log("onInterstitialLoadedEvent");
        interstitialLoaded = true;
    }

    void onInterstitialFailedEvent(string error)
    {
        AdMobAndroidManager.interstitialReceivedAdEvent -= onInterstitialLoadedEvent;
        AdMobAndroidManager.interstitialFailedToReceiveAdEvent -= onInterstitialFailedEvent;
        NGUIDebug.Log("onInterstitialFailedEvent");
        interstitialLoaded = false;
    }

    public void RequestInterstitialAd()
    {
        AdMobAndroidManager.interstitialReceivedAdEvent += onInterstitialLoadedEvent;
        AdMobAndroidManager.interstitialFailedToReceiveAdEvent += onInterstitialFailedEvent;
        AdMobAndroid.requestInterstital(GameConstants.ADMOB_INTERSETITIAL_ID);
    }
    
    public void ShowInterstitialAd()
    {
        if (PlayerPrefs.GetInt("AdsEnabled") == 1)
        {
            interstitialCounter ++;
            Debug.Log("interstitial counter increased to" + interstitialCounter + " " + interstitialLoaded + "" + interstitialFrequency);
            // With frequency 3, the first call makes the counter 1 and does nothing. The second
            // makes it 2 and requests an ad. The third reaches 3, resets to 0 and shows the ad
            // only if the plugin says it is ready.
            if (interstitialCounter == interstitialFrequency - 1)
            {
                NGUIDebug.Log("RequestInterstitialAd"); 
                RequestInterstitialAd();

            }
            else if (interstitialCounter >= interstitialFrequency)
            {
                interstitialCounter = 0;
                NGUIDebug.Log("isInterstitalReady" + AdMobAndroid.isInterstitalReady());
                if (AdMobAndroid.isInterstitalReady())
                {
                    NGUIDebug.Log("showInterstitialAd IPAD");
                    AdMobAndroid.displayInterstital();
                    interstitialLoaded = false;
                }
            }
        }
    }
}
