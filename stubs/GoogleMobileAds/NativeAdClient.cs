// Stand-in for the native Google Mobile Ads SDK, which can't be had here: no network and no ads.
// It prints each call with its ad unit, and answers a load as loaded.
using System;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    internal class NativeAdClient : IGoogleMobileAdsBannerClient, IGoogleMobileAdsInterstitialClient
    {
        private IAdListener listener;
        private string adUnitId;
        private bool loaded;

        public NativeAdClient(IAdListener listener)
        {
            this.listener = listener;
        }

        public void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position)
        {
            this.adUnitId = adUnitId;
            Console.WriteLine("ad banner " + adUnitId + " " + position);
        }

        public void CreateInterstitialAd(string adUnitId)
        {
            this.adUnitId = adUnitId;
            Console.WriteLine("ad interstitial " + adUnitId);
        }

        /// <summary>
        /// The request is ignored and the loaded event fires inside this call, never failing; the
        /// real SDK loads over the network and may report a failure later.
        /// </summary>
        public void LoadAd(AdRequest request)
        {
            Console.WriteLine("ad load " + adUnitId);
            loaded = true;
            listener.FireAdLoaded();
        }

        public bool IsLoaded()
        {
            return loaded;
        }

        public void ShowBannerView()
        {
            Console.WriteLine("ad show " + adUnitId);
        }

        public void ShowInterstitial()
        {
            Console.WriteLine("ad show " + adUnitId);
        }

        public void HideBannerView()
        {
            Console.WriteLine("ad hide " + adUnitId);
        }

        public void DestroyBannerView()
        {
            Console.WriteLine("ad destroy " + adUnitId);
        }

        public void DestroyInterstitial()
        {
            Console.WriteLine("ad destroy " + adUnitId);
        }
    }
}
