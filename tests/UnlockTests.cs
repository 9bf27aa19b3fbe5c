/*
 * Follows locked makeup items through the watch-video popup, with the ad stubs driven by
 * AdRequest.filled and RewardBasedVideoAd.watchedToEnd. ToMakeup takes Blossom to the makeup
 * panel; RestartUnfilled restarts the game with prefs kept but ad requests unfilled, so nothing is
 * loaded at startup. The tests check cancelling, an unfinished and a finished video, the unlock
 * lasting across a restart, and what happens when no video or interstitial is loaded.
 */
using GoogleMobileAds.Api;
using UnityEngine;
using Xunit;
using GameState = GameNavigationController.GameState;

public class UnlockTests : Fixture
{
	void ToMakeup() {
		Do("MainMenu OnPlayButtonClicked");
		Do("SelectionScene OnCharacterBlossomClicked");
		Do("WashingPanel OnNextButtonClicked");
	}

	// The game started again with the ad network leaving requests unfilled.
	void RestartUnfilled() {
		// This must be set before Restart, since the startup ad requests are what go unfilled.
		AdRequest.filled = false;
		Restart();
	}

	[Fact]
	public void ALockedItemOpensTheWatchVideoPopupAndCancelClosesIt() {
		ToMakeup();
		// Lipstick 6 is past the three open items, so selecting it opens the popup and leaves the
		// default lipstick on the face.
		Do("MakeupPanel OnLipStickSelectionClicked MakeupPanel/Grids/LipStick/6");
		InAppPurchases purchases = Singleton<InAppPurchases>.Instance;
		Assert.Equal(GameState.WatchVideoPopup, Navigation.stack[^1]);
		Assert.Same(Singleton<GameManager>.Instance.lipstickList["6"], purchases.itemToUnlock);
		Assert.Equal("LipStick", purchases.itemToUnlockText);
		Assert.Equal("6", purchases.itemToUnlockTexture.name);
		Assert.Equal("defaultLipstick", At("MakeupPanel/Look/LipStick").GetComponent<UITexture>().mainTexture.name);

		Do("WatchVideoPopup OnCancelButtonClicked");
		Assert.Equal(GameState.MakeupPanel, Navigation.stack[^1]);
		// Cancelling leaves the item locked.
		Assert.True(purchases.itemToUnlock.isLocked);
	}

	[Fact]
	public void AWatchedVideoUnlocksTheItemForGood() {
		ToMakeup();
		// A video that is not watched to the end gives no reward: the lock stays and no shine
		// plays.
		RewardBasedVideoAd.watchedToEnd = false;
		Do("MakeupPanel OnHairSelectionClicked MakeupPanel/Grids/Hair/30");
		Do("WatchVideoPopup OnWatchVideoButtonClicked");
		Assert.True(At("MakeupPanel/Grids/Hair/30/Lock").activeSelf);
		Assert.False(At("ShineParticles").GetComponent<ParticleEmitter>().emit);

		RewardBasedVideoAd.watchedToEnd = true;
		Do("MakeupPanel OnHairSelectionClicked MakeupPanel/Grids/Hair/30");
		Do("WatchVideoPopup OnWatchVideoButtonClicked");
		Assert.Contains("[ad] rewarded video", Output.ToString());
		Assert.Equal(GameState.MakeupPanel, Navigation.stack[^1]);
		Assert.False(At("MakeupPanel/Grids/Hair/30/Lock").activeSelf);
		// Only the chosen item unlocks; its neighbour 31 keeps its lock.
		Assert.True(At("MakeupPanel/Grids/Hair/31/Lock").activeSelf);
		Assert.True(At("ShineParticles").GetComponent<ParticleEmitter>().emit);
		// A new rewarded video is loaded after the one shown.
		Assert.True(RewardBasedVideoAd.Instance.IsLoaded());

		// Restart keeps prefs, so item 30 is still open and selecting it applies the hair at once.
		Restart();
		ToMakeup();
		Assert.False(At("MakeupPanel/Grids/Hair/30/Lock").activeSelf);
		Do("MakeupPanel OnHairSelectionClicked MakeupPanel/Grids/Hair/30");
		Assert.Equal("30", At("MakeupPanel/Look/HairStyle").GetComponent<UITexture>().mainTexture.name);
	}

	[Fact]
	public void WithNoVideoLoadedANewOneIsRequestedAndTryLaterOpens() {
		RestartUnfilled();
		ToMakeup();
		Do("MakeupPanel OnTiaraSelectionClicked MakeupPanel/Grids/Tiara/9");
		// Filling is turned on only after startup, so no video is loaded when the watch button is
		// pressed; the press requests one, which loads, but the try-later popup opens and the item
		// stays locked.
		AdRequest.filled = true;
		Do("WatchVideoPopup OnWatchVideoButtonClicked");
		Assert.Equal(new[] { GameState.MainMenu, GameState.SelectionScene, GameState.WashingPanel, GameState.MakeupPanel, GameState.TryLaterVidepPopup }, Navigation.stack);
		Assert.True(RewardBasedVideoAd.Instance.IsLoaded());
		Assert.True(Singleton<GameManager>.Instance.tiaraList["9"].isLocked);
		Assert.DoesNotContain("[ad] rewarded video", Output.ToString());

		Do("TryLaterVidepPopup OnOKButtonClicked");
		Assert.Equal(GameState.MakeupPanel, Navigation.stack[^1]);
	}

	[Fact]
	public void WithNoInterstitialLoadedNoneIsShownOrRequested() {
		RestartUnfilled();
		// Fill returns after startup, yet neither the play click nor the washing next click shows
		// an interstitial.
		AdRequest.filled = true;
		ToMakeup();
		Assert.DoesNotContain("[ad] interstitial", Output.ToString());
		Assert.Equal(GameState.MakeupPanel, Navigation.stack[^1]);
	}
}
