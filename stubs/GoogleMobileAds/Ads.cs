// Stand-in for the Google Mobile Ads SDK's types that the game uses and does not hold. No ad
// network is reached: a request is filled at once, as a test ad unit's is, unless a test sets
// AdRequest.filled to false; Show prints one line and uses the ad up. A rewarded video is watched
// to its end, and so rewards, unless a test sets RewardBasedVideoAd.watchedToEnd to false.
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

	public class Reward : EventArgs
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
		/// <summary>
		/// Stand-in only: whether the player watches a shown video to its end; a test may set it
		/// to false.
		/// </summary>
		public static bool watchedToEnd = true;

		public static RewardBasedVideoAd Instance { get; private set; } = new RewardBasedVideoAd();
		string adUnitId;
		bool loaded;

		public event EventHandler<Reward> OnAdRewarded;

		/// <summary>
		/// Stand-in only: a fresh SDK with no listeners, as when the program starts again.
		/// </summary>
		public static void Restart() {
			Instance = new RewardBasedVideoAd();
		}

		public void LoadAd(AdRequest request, string adUnitId) {
			this.adUnitId = adUnitId;
			loaded = AdRequest.filled;
		}

		public bool IsLoaded() {
			return loaded;
		}

		public void Show() {
			loaded = false;
			Console.WriteLine("[ad] rewarded video " + adUnitId + (watchedToEnd ? "" : ", closed early"));
			if (watchedToEnd && OnAdRewarded != null) OnAdRewarded(this, new Reward());
		}
	}
}
