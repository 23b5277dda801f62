namespace GoogleMobileAds.Common
{
	// Defines the interface for listeners that receive callbacks from ad requests.
	internal interface IAdListener
	{
		/// <summary>
		/// One callback for each ad lifecycle event. A failed load passes its message.
		/// </summary>
		void FireAdLoaded();
		void FireAdFailedToLoad(string message);
		void FireAdOpened();
		void FireAdClosing();
		void FireAdClosed();
		void FireAdLeftApplication();
	}
}
