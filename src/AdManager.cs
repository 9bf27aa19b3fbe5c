using UnityEngine;
using GoogleMobileAds.Api;

/// <summary>
/// Owns banner, interstitial and rewarded video ads. The ad unit ids come from the inspector.
/// </summary>
public class AdManager : MonoBehaviour
{
	private static AdManager instance;
	public string adAndroidBannerId;
	public string adAndroidInterstitialId;
	private BannerView bannerView;
	private InterstitialAd interstitial;

	public string adAndroidrewardedId;
	private RewardBasedVideoAd rewardBasedVideo;
	/// <summary>
	/// The getter falls back to FindObjectOfType on first access. It returns null if no AdManager
	/// exists in the scene.
	/// </summary>
	public static AdManager Instance {
		get {
			if (instance == null) {
				instance = (AdManager)FindObjectOfType (typeof(AdManager));
			}
			return instance;
		}
		set {
			instance = value;
		}
	}

	// Use this for initialization
	void Start ()
	{
		RequestBanner ();
		RequestInterstitial ();
		RequestRewardBasedVideo ();
		rewardBasedVideo.OnAdRewarded += HandleRewardBasedVideoRewarded;
	}

	/// <summary>
	/// bannerView is only set in Start, so calling this before Start has run throws
	/// NullReferenceException.
	/// </summary>
	public void showBanner ()
	{
		bannerView.Show ();
	}

	public void hideBanner ()
	{
		bannerView.Hide ();
	}

	// Update is called once per frame
	void Update ()
	{
	}

	private void RequestBanner ()
	{
		// Create a smart banner at the top of the screen.
		bannerView = new BannerView (adAndroidBannerId, AdSize.SmartBanner, AdPosition.Top);
		// Create an empty ad request.
		AdRequest request = new AdRequest.Builder ().Build ();
		// Load the banner with the request.
		bannerView.LoadAd (request);
	}

	private void RequestInterstitial ()
	{
		// Initialize an InterstitialAd.
		interstitial = new InterstitialAd (adAndroidInterstitialId);
		// Create an empty ad request.
		AdRequest request = new AdRequest.Builder ().Build ();
		// Load the interstitial with the request.
		interstitial.LoadAd (request);
	}

	/// <summary>
	/// A new interstitial is requested only after one has been shown. When nothing is loaded the
	/// call does nothing and requests nothing.
	/// </summary>
	public void ShowInterstitial ()
	{
		if (interstitial.IsLoaded ()) {
			interstitial.Show ();
			RequestInterstitial ();
		}
    	
	}

	private void RequestRewardBasedVideo ()
	{

		// Get singleton reward based video ad reference.
		this.rewardBasedVideo = RewardBasedVideoAd.Instance;
		
		// Create an empty ad request.
		AdRequest request = new AdRequest.Builder ().Build ();
		// Load the rewarded video ad with the request.
		this.rewardBasedVideo.LoadAd (request, adAndroidrewardedId);
	}
	public void ShowRewardedVedio (){
		if (this.rewardBasedVideo.IsLoaded ()) {
			this.rewardBasedVideo.Show ();
			Debug.Log("rewarded vedio Called");
			// The reward is given by HandleRewardBasedVideoRewarded, once the video is watched.
			RequestRewardBasedVideo();
		} else {
			// When no video is loaded, it starts a load and tells the user to try later, so a
			// later tap can find one ready.
			RequestRewardBasedVideo ();
			GameNavigationController.Instance.PushPanel (GameNavigationController.GameState.TryLaterVidepPopup);
		
		}
	}

	void HandleRewardBasedVideoRewarded (object sender, Reward args)
	{
		Singleton<GameManager>.Instance.WatchVedioSuccessfully();
	}

}
