/*
 * Keeps the unlock-everything flag in PlayerPrefs and starts purchase and restore requests through
 * Biller, passing this game object. When a purchase completes, it broadcasts the reward and
 * UI-refresh messages, allows banners, plays the shine effect and saves the flag. RewardUser1
 * unlocks one assigned item in the same way.
 */
using UnityEngine;

public class InAppPurchases : Singleton<InAppPurchases> {

	public const string SKU_PURCHASE_EVERYTHING = "com.jalberio.nail.salon.manicure.princess.buyall";
	public Texture itemToUnlockTexture;
	public BaseItem itemToUnlock;

	public string itemToUnlockText = string.Empty;

	public bool EverythingUnlocked {
		get {
			// Any stored value other than 0 counts as unlocked, and a missing key reads as locked.
			return PlayerPrefs.GetInt ("EverythingUnlocked", 0) == 0 ? false : true;
		}
		set {
			PlayerPrefs.SetInt("EverythingUnlocked", value ? 1 : 0);
		}
	}

	// Use this for initialization
	void Start () {

	}

	void OnDisable () {
	}
	
	void OnBillerReady() {
	}

	void OnPurchaseCancelled() {
	}

	public void OnPurchaseFailed() {
		Debug.Log ("purchaseFailed");
	}
	
	void OnPurchaseRefunded() {
	}
	
	void OnTransactionsRestored (bool isRestored) {
		
		if (!isRestored) {
			Debug.Log ("Unibill OnTransactionsRestored FAILED");
			
		} else if (isRestored == true) {
			
			PlayerPrefs.SetInt ("restorePurchasesUsed",1);
			Debug.Log ("Unibill OnTransactionsRestored SUCCESS"); 
		}
	}

	public void OnPurchaseComplete ()
	{
		NGUITools.Broadcast ("RewardUser");
		NGUITools.Broadcast ("UpdateUIChanges");
		PlayerPrefs.SetInt ("BannerAllowed", 1);
		EmitShineParticles.Instance.EmitTheParticles ();
		EverythingUnlocked = true;
		// Save writes every flag set above, including BannerAllowed, to disk at once instead of
		// waiting for the application to quit.
		PlayerPrefs.Save ();
	}

	public void purchaseEverything() {
		Biller.Purchase (SKU_PURCHASE_EVERYTHING, gameObject);
	}

	public void restorePurchases() {
		Biller.Restore (gameObject);
	}

	public void RewardUser1() {
		if (itemToUnlock != null) {
			// With no item assigned, the broadcast, the effect and the save still happen.
			itemToUnlock.isLocked = false;
		}
		NGUITools.Broadcast ("RewardUsermakeUPITems");
		EmitShineParticles.Instance.EmitTheParticles ();
		PlayerPrefs.Save ();
	}

	void OnSelectionPanel ()
	{
		GameNavigationController.Instance.PopMenuToState (GameNavigationController.GameState.SelectionScene);
	}
}
