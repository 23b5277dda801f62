using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    // Defines the interface for Ad, creates a corresponding native AdView and
    // define interactions with AdView.
    internal interface IGoogleMobileAdsBannerClient
    {
        // Create a corresponding native AdView on a platform-specific AdFactory.
        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

        // Loads the ad.
        void LoadAd(AdRequest request);

        // Render the banner onto screen.
        void ShowBannerView();

        // Hide the banner from screen.
        void HideBannerView();

        // Destroy the banner view.
        void DestroyBannerView();
    }
}
