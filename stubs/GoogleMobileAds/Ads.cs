// Stand-in for the Google Mobile Ads SDK's types that the game uses and does not hold. No ad
// network is reached: a request is filled at once, as a test ad unit's is, unless a test sets
// AdRequest.filled to false; Show prints one line and uses the ad up.
using System;

namespace GoogleMobileAds.Api
{
	public class AdRequest
	{
		/// <summary>
		/// Stand-in only: whether requests are filled; a test may set it to false.
		/// </summary>
		public static bool filled = true;

		public class Builder
		{
			public AdRequest Build() {
				return new AdRequest();
			}
		}
	}

	public class AdSize
	{
		public static readonly AdSize SmartBanner = new AdSize();
	}

	public enum AdPosition
	{
		Top,
	}

	public class AdFailedToLoadEventArgs : EventArgs
	{
	}

	public class CustomNativeEventArgs : EventArgs
	{
	}

	public class BannerView
	{
		string adUnitId;

		public BannerView(string adUnitId, AdSize adSize, AdPosition position) {
			this.adUnitId = adUnitId;
		}

		public void LoadAd(AdRequest request) {
		}

		public void Show() {
			Console.WriteLine("[ad] banner shown " + adUnitId);
		}

		public void Hide() {
			Console.WriteLine("[ad] banner hidden " + adUnitId);
		}
	}

	public class InterstitialAd
	{
		string adUnitId;
		bool loaded;

		public InterstitialAd(string adUnitId) {
			this.adUnitId = adUnitId;
		}

		public void LoadAd(AdRequest request) {
			loaded = AdRequest.filled;
		}

		public bool IsLoaded() {
			return loaded;
		}

		public void Show() {
			loaded = false;
			Console.WriteLine("[ad] interstitial " + adUnitId);
		}
	}

	public class RewardBasedVideoAd
	{
		public static readonly RewardBasedVideoAd Instance = new RewardBasedVideoAd();
		string adUnitId;
		bool loaded;

		public void LoadAd(AdRequest request, string adUnitId) {
			this.adUnitId = adUnitId;
			loaded = AdRequest.filled;
		}

		public bool IsLoaded() {
			return loaded;
		}

		public void Show() {
			loaded = false;
			Console.WriteLine("[ad] rewarded video " + adUnitId);
		}
	}
}
