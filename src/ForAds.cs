/*
 * Shows a Google Mobile Ads smart banner at the bottom of the screen and keeps a play counter in
 * PlayerPrefs under "storedValue". Awake reads the counter, defaulting to 1. Start builds, loads
 * and shows the banner, picking one of two ad unit IDs by whether the counter is even. OnDisable
 * destroys the banner and saves the incremented counter, so each disable flips which unit the next
 * Start picks. Every request is built by createAdRequest, and every event handler only logs.
 */
using UnityEngine;
using GoogleMobileAds;
using System;
using GoogleMobileAds.Api;

public class ForAds : MonoBehaviour
{
	void OnDisable() 
	{
		// bannerView is assigned only in Start through RequestBanner, so this relies on Start
		// having run first.
		bannerView.Destroy();
		print("Destroyed");
		noOfPlays++;
		PlayerPrefs.SetInt("storedValue", noOfPlays);
	}
	BannerView bannerView;
    InterstitialAd interstitial;
	AdSize adSize;
	void Awake() {
		noOfPlays = PlayerPrefs.GetInt("storedValue", 1);
	}
	int noOfPlays;
	void Start() 
	{
		AdSize customAdSize = new AdSize(320, 50);
		RequestBanner();
		bannerView.Show();
	}

    private void RequestBanner()
    {
		string adUnitId;
		// For example, a stored count of 4 picks the first unit. After the next disable stores 5,
		// the second unit is used.
		if(noOfPlays%2==0)
			adUnitId = "INSERT_ANDROID_BANNER_AD_UNIT_ID_HERE";
		else
			adUnitId = "INSERT_ANDROID_SECOND_BANNER_AD_UNIT_ID_HERE";

        // SmartBanner sizes the ad to the screen width and anchors it at the bottom.
        bannerView = new BannerView(adUnitId, AdSize.SmartBanner, AdPosition.Bottom);

        // The handlers are attached before LoadAd is called, so the load result events reach them.
        bannerView.AdLoaded += HandleAdLoaded;
        bannerView.AdFailedToLoad += HandleAdFailedToLoad;
        bannerView.AdOpened += HandleAdOpened;
        bannerView.AdClosing += HandleAdClosing;
        bannerView.AdClosed += HandleAdClosed;
        bannerView.AdLeftApplication += HandleAdLeftApplication;

        bannerView.LoadAd(createAdRequest());
    }

    private void RequestInterstitial()
    {
        string adUnitId = "INSERT_ANDROID_INTERSTITIAL_AD_UNIT_ID_HERE";

        interstitial = new InterstitialAd(adUnitId);

        interstitial.AdLoaded += HandleInterstitialLoaded;
        interstitial.AdFailedToLoad += HandleInterstitialFailedToLoad;
        interstitial.AdOpened += HandleInterstitialOpened;
        interstitial.AdClosing += HandleInterstitialClosing;
        interstitial.AdClosed += HandleInterstitialClosed;
        interstitial.AdLeftApplication += HandleInterstitialLeftApplication;

        interstitial.LoadAd(createAdRequest()); 
    }

    private AdRequest createAdRequest()
    {
        // Each request marks the simulator and one device ID as test devices. It also adds a
        // keyword, gender and birthday targeting, a child-directed flag of false and a background
        // colour extra.
        return new AdRequest.Builder()
                .AddTestDevice("SIMULATOR")
                .AddTestDevice("INSERT_TEST_DEVICE_ID_HERE")
                .AddKeyword("game")
                .SetGender(Gender.Male)
                .SetBirthday(new DateTime(1985, 1, 1))
                .TagForChildDirectedTreatment(false)
                .AddExtra("color_bg", "9B30FF")
                .Build();
    }

    private void ShowInterstitial()
    {
        // Show is attempted only once the interstitial has finished loading; otherwise it just
        // logs.
        if (interstitial.IsLoaded())
        {
            interstitial.Show();
        }
        else
        {
            print("Interstitial is not ready yet.");
        }
    }
    #region Banner callback handlers
    public void HandleAdLoaded(object sender, EventArgs args)
    {
        print("HandleAdLoaded event received.");
    }

    public void HandleAdFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        print(
            "HandleFailedToReceiveAd event received with message: " + args.Message);
    }

    public void HandleAdOpened(object sender, EventArgs args)
    {
        print("HandleAdOpened event received");
    }

    void HandleAdClosing(object sender, EventArgs args)
    {
        print("HandleAdClosing event received");
    }

    public void HandleAdClosed(object sender, EventArgs args)
    {
        print("HandleAdClosed event received");
    }

    public void HandleAdLeftApplication(object sender, EventArgs args)
    {
        print("HandleAdLeftApplication event received");
    }
    #endregion

    #region Interstitial callback handlers
    public void HandleInterstitialLoaded(object sender, EventArgs args)
    {
        print("HandleInterstitialLoaded event received.");
    }

    public void HandleInterstitialFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        print(
            "HandleInterstitialFailedToLoad event received with message: " + args.Message);
    }

    public void HandleInterstitialOpened(object sender, EventArgs args)
    {
        print("HandleInterstitialOpened event received");
    }

    void HandleInterstitialClosing(object sender, EventArgs args)
    {
        print("HandleInterstitialClosing event received");
    }

    public void HandleInterstitialClosed(object sender, EventArgs args)
    {
        print("HandleInterstitialClosed event received");
    }

    public void HandleInterstitialLeftApplication(object sender, EventArgs args)
    {
        print("HandleInterstitialLeftApplication event received");
    }
    #endregion
}

/// <summary>
/// The constructor ignores its type argument, so the attribute carries no data.
/// </summary>
public sealed class MonoPInvokeCallbackAttribute : System.Attribute
{
    public MonoPInvokeCallbackAttribute(Type type) { }
}
