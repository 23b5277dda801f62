/*
 * Creates a native client with the banner as its listener, so the client's callbacks raise the
 * AdEvents events. The constructor creates the banner view, and LoadAd, Show and Destroy pass
 * straight through to the client.
 */
using GoogleMobileAds.Common;

namespace GoogleMobileAds.Api
{
    /// <summary>
    /// A banner ad, shown by the native SDK's client.
    /// </summary>
    public class BannerView : AdEvents
    {
        private IGoogleMobileAdsBannerClient client;

        public BannerView(string adUnitId, AdSize adSize, AdPosition position)
        {
            client = new NativeAdClient(this);
            client.CreateBannerView(adUnitId, adSize, position);
        }

        public void LoadAd(AdRequest request)
        {
            client.LoadAd(request);
        }

        public void Show()
        {
            client.ShowBannerView();
        }

        public void Destroy()
        {
            client.DestroyBannerView();
        }
    }
}
