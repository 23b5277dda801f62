namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Size of a banner, in density-independent pixels. SmartBanner spans the screen's width.
    /// </summary>
    public class AdSize
    {
        public static readonly AdSize SmartBanner = new AdSize(true);

        public AdSize(int width, int height)
        {
            Width = width;
            Height = height;
        }

        private AdSize(bool isSmartBanner)
        {
            IsSmartBanner = isSmartBanner;
        }

        public int Width { get; private set; }
        public int Height { get; private set; }
        public bool IsSmartBanner { get; private set; }
    }
}
