// Stand-in for the Google Mobile Ads SDK: ads load at once and show as a line on the console.
using System;

namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
        public class Builder { public AdRequest Build() => new AdRequest(); }
    }
    public class AdFailedToLoadEventArgs : EventArgs { }

    public class InterstitialAd
    {
        private string adUnitId;
        private bool loaded;
        public static bool HoldLoads; // set by a test to keep loads pending
        public event EventHandler<EventArgs> OnAdLoaded, OnAdOpening, OnAdClosed, OnAdLeavingApplication;
        public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        public InterstitialAd(string adUnitId) { this.adUnitId = adUnitId; }
        public void LoadAd(AdRequest request)
        {
            if (HoldLoads) return;
            loaded = true;
            OnAdLoaded?.Invoke(this, EventArgs.Empty);
        }
        public bool IsLoaded() => loaded;
        public void Show()
        {
            if (!loaded) return;
            OnAdOpening?.Invoke(this, EventArgs.Empty);
            Console.WriteLine("Interstitial shown: " + adUnitId);
            loaded = false;
            // Closed fires right after opening here, whereas the SDK raises it only once the user
            // dismisses the ad.
            OnAdClosed?.Invoke(this, EventArgs.Empty);
        }
        public void Destroy() { loaded = false; }
    }

    public enum AdSize { Banner }
    public enum AdPosition { Bottom }

    public class BannerView
    {
        private string adUnitId;

        public BannerView(string adUnitId, AdSize size, AdPosition position) { this.adUnitId = adUnitId; }
        public void LoadAd(AdRequest request) => Show();
        public void Show() => Console.WriteLine("Banner shown: " + adUnitId);
        public void Hide() => Console.WriteLine("Banner hidden: " + adUnitId);
        /// <summary>
        /// Does nothing here; the SDK's Destroy removes the banner.
        /// </summary>
        public void Destroy() { }
    }
}
