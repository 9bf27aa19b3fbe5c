using System;

using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    // This interface is required to avoid Unity IL2CPP AOT compilation issues when used in
    // conjunction with System.Reflection.Assembly.Load().
    public interface INativeExpressAdClient
    {
        event EventHandler<EventArgs> OnAdLoaded;

        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        event EventHandler<EventArgs> OnAdOpening;

        event EventHandler<EventArgs> OnAdClosed;

        event EventHandler<EventArgs> OnAdLeavingApplication;

        /// <summary>
        /// One overload places the view at a preset AdPosition; the other places it at x, y.
        /// </summary>
        void CreateNativeExpressAdView(string adUnitId, AdSize adSize, AdPosition position);

        void CreateNativeExpressAdView(string adUnitId, AdSize adSize, int x, int y);

        void LoadAd(AdRequest request);

        /// <summary>
        /// Show and Hide change the visibility of the created view. DestroyNativeExpressAdView
        /// releases it.
        /// </summary>
        void ShowNativeExpressAdView();

        void HideNativeExpressAdView();

        void DestroyNativeExpressAdView();
    }
}
