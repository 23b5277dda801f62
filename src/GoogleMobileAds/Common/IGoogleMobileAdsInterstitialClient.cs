using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
	// Defines the interface for Ad, creates a corresponding native InterstitialAd and
	// define interactions with Interstitial ad.
	internal interface IGoogleMobileAdsInterstitialClient
	{
		// Creates a corresponding native InterstitialAd on a platform-specific google mobile ads
		// factory.
		void CreateInterstitialAd(string adUnitId);

		// Loads the ad.
		void LoadAd(AdRequest request);

		// Returns true if an ad is available to show.
		bool IsLoaded();

		// Show the ad.
		void ShowInterstitial();

		// Destroys the interstitial.
		void DestroyInterstitial();
	}
}
