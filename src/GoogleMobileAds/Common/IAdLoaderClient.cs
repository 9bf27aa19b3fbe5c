using System;

using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    // This interface is required to avoid Unity IL2CPP AOT compilation issues when used in
    // conjunction with System.Reflection.Assembly.Load().
    public interface IAdLoaderClient
    {
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        event EventHandler<CustomNativeEventArgs> OnCustomNativeTemplateAdLoaded;

        /// <summary>
        /// Results come back only through the two events, not as a return value.
        /// </summary>
        void LoadAd(AdRequest request);
    }
}
