/*
 * Checks the main menu and the pieces reached from it through host commands and engine time:
 * startup state, the blinking play button, sound toggling, outbound links, the privacy and rate
 * popups, pausing, the shine renderer's material, and how the navigation stack keeps popup panels
 * but rebuilds full ones. Each test starts on a fresh engine, so the stack begins as MainMenu
 * alone.
 */
using UnityEngine;
using Xunit;
using GameState = GameNavigationController.GameState;

public class MenuTests : Fixture
{
	[Fact]
	public void TheGameOpensOnTheMainMenu() {
		Assert.Equal(new[] { GameState.MainMenu }, Navigation.stack);
		Assert.Equal(9, Singleton<GameManager>.Instance.blushonList.Count);
		AudioSource music = At("SoundManager").GetComponent<AudioSource>();
		Assert.True(music.isPlaying);
		Assert.Equal("menuBGSound", music.clip.name);
		Assert.True(GoogleMobileAds.Api.RewardBasedVideoAd.Instance.IsLoaded());
		Assert.Contains("[ad] banner shown", Output.ToString());
		Assert.True(At("MainMenu/SoundOn").activeSelf);
		Assert.False(At("MainMenu/SoundOff").activeSelf);

		// Engine time accumulates across these calls: the play button is on at 0.6 s, off at 0.8 s
		// and on again at 1.3 s.
		UITexture play = At("MainMenu/PlayButton").GetComponent<UITexture>();
		Engine.Run(0.6f);
		Assert.True(play.enabled);
		Engine.Run(0.2f);
		Assert.False(play.enabled);
		Engine.Run(0.5f);
		Assert.True(play.enabled);
	}

	[Fact]
	public void TheSoundButtonMutesAndUnmutesAndSwapsTheIcons() {
		// Tapping the sound button mutes by setting the listener volume to 0 and swaps the icons.
		Do("MainMenu OnSoundButtonClickecd");
		Assert.Equal(0f, AudioListener.volume);
		Assert.True(At("MainMenu/SoundOff").activeSelf);
		Assert.False(At("MainMenu/SoundOn").activeSelf);

		// A menu made afresh with the sound off unmutes on its first tap.
		Do("MainMenu OnPlayButtonClicked");
		// Playing destroys the main menu, so popping back brings up a new one built while the
		// volume is 0.
		Do("Navigation PopMenu");
		Do("MainMenu OnSoundButtonClickecd");
		Assert.Equal(1f, AudioListener.volume);
		Assert.True(At("MainMenu/SoundOn").activeSelf);
		Assert.False(At("MainMenu/SoundOff").activeSelf);
	}

	[Fact]
	public void LinksOpenTheGameManagersPages() {
		GameManager manager = Singleton<GameManager>.Instance;
		Do("MainMenu OnMoreGamesButtonClicked");
		// Application.openedURL holds only the last address opened, so each check must follow its
		// own click.
		Assert.Equal(manager.moreAppsLink, Application.openedURL);
		Do("MainMenu OnFeedBackClicked");
		Assert.Equal(manager.RateUsLink, Application.openedURL);
		Do("Navigation PushPanel FinalPhotoPanel");
		Do("FinalPhotoPanel OnMoreGamesButtonClicked");
		Assert.Equal(manager.moreAppsLink, Application.openedURL);
		Do("FinalPhotoPanel OnFeedbackButtonClicked");
		Assert.Equal(manager.RateUsLink, Application.openedURL);

		AudioSource sound = At("SoundManager").GetComponent<AudioSource>();
		// Clearing oneShot first proves that the cross-promo click itself played the button sound.
		sound.oneShot = null;
		Do("FinalPhotoPanel OnCrossPromoButtonClicked");
		Assert.Equal("buttonClickSound", sound.oneShot.name);
	}

	[Fact]
	public void ThePrivacyPolicyOpensAsAPopupAndOkClosesIt() {
		Do("MainMenu OnPrivacyPolicyButtonClicked");
		Assert.Equal(new[] { GameState.MainMenu, GameState.PrivacyPolicy }, Navigation.stack);
		Assert.True(At("PrivacyPolicy").activeInHierarchy);
		Do("PrivacyPolicy OnOkButtonClicked");
		Assert.Equal(new[] { GameState.MainMenu }, Navigation.stack);
		// At is expected to throw, meaning the popup's object is gone once OK closes it.
		Assert.Throws<System.Exception>(() => At("PrivacyPolicy"));
	}

	[Fact]
	public void PlayShowsAnInterstitialThenTheSelection() {
		Do("MainMenu OnPlayButtonClicked");
		Assert.Contains("[ad] interstitial", Output.ToString());
		Assert.Equal(new[] { GameState.MainMenu, GameState.SelectionScene }, Navigation.stack);
		// A full panel replaces the menu, so looking up MainMenu now throws.
		Assert.Throws<System.Exception>(() => At("MainMenu"));
	}

	[Fact]
	public void EachCharacterOpensTheWashingScreenWithHerAndHerHair() {
		// Button order matches girls 1 to 4, so Blossom shows Girl1 and Hair1, and Emma shows
		// Girl4 and Hair4.
		string[] buttons = { "OnCharacterBlossomClicked", "OnCharacterBellaClicked", "OnCharacterVoiletClicked", "OnCharacterEmmaClicked" };
		Do("MainMenu OnPlayButtonClicked");
		for (int girl = 1; girl <= 4; girl++) {
			Do("SelectionScene " + buttons[girl - 1]);
			Assert.Equal(GameState.WashingPanel, Navigation.stack[^1]);
			for (int i = 1; i <= 4; i++) {
				Assert.Equal(i == girl, At("WashingPanel/Girl" + i).activeSelf);
				Assert.Equal(i == girl, At("WashingPanel/Hair" + i).activeSelf);
			}
			// Going back to the selection each time lets the next loop pass start from there.
			Do("WashingPanel OnPreviousButtonClicked");
		}
	}

	[Fact]
	public void TheRateDialogFillsStarsAndSendsLowRatingsToMail() {
		Do("Navigation PushPanel RateUs");
		Do("RateUs btnStarClicked RateUs/Stars/3");
		for (int i = 1; i <= 5; i++)
			Assert.Equal(i <= 3 ? "fullStar" : "emptyStar", At("RateUs/Stars/" + i).GetComponent<UITexture>().mainTexture.name);
		Do("RateUs btnRate");
		// A three-star rating opens the store page and closes the dialog.
		Assert.Equal("https://play.google.com/store/apps/details?id=com.example.makeupgame", Application.openedURL);
		Assert.Equal(new[] { GameState.MainMenu }, Navigation.stack);

		Do("Navigation PushPanel RateUs");
		Do("RateUs btnStarClicked RateUs/Stars/2");
		Do("RateUs btnRate");
		// A two-star rating opens a mail address instead.
		Assert.StartsWith("mailto:info@studio.example?subject=Deficiencies%20in%20Makeup%20Mania&body=Hello!%20Following", Application.openedURL);
		Assert.DoesNotContain("+", Application.openedURL);

		Do("Navigation PushPanel RateUs");
		Do("RateUs btnNotNow");
		Assert.Equal(new[] { GameState.MainMenu }, Navigation.stack);
	}

	[Fact]
	public void PauseFreezesGameTimeAndUnpauseRestoresIt() {
		UITexture play = At("MainMenu/PlayButton").GetComponent<UITexture>();
		Do("GameManager PauseGame");
		Assert.Equal(0f, Time.timeScale);
		// With timeScale 0 the two seconds do not advance the blink, so the play button is still
		// on.
		Do("wait 2");
		Assert.True(play.enabled);
		Do("GameManager UnPauseGame");
		Assert.Equal(1f, Time.timeScale);
		Do("wait 0.8");
		// After unpausing, 0.8 s turns the button off, as at startup, so the paused seconds were
		// not counted.
		Assert.False(play.enabled);
	}

	[Fact]
	public void TheRenderQueueIsKeptWithoutPilingUpCopies() {
		Renderer renderer = At("ShineParticles").GetComponent<Renderer>();
		Material first = renderer.material;
		Assert.Equal(3100, first.renderQueue);
		// After one frame the first material compares equal to null through Object's overloaded
		// ==, meaning it was destroyed, while the renderer's current material keeps queue 3100.
		Engine.Run(0f);
		Assert.True(first == null);
		Assert.Equal(3100, renderer.material.renderQueue);
	}

	[Fact]
	public void PopupsKeepThePanelBelowAndFullPanelsComeBackFresh() {
		BasePanel menu = Navigation.panels[0];
		Do("Navigation PushPanel RateUs");
		// A popup leaves the panel below it as the same instance.
		Assert.Same(menu, Navigation.panels[0]);
		Do("RateUs btnNotNow");

		Do("MainMenu OnPlayButtonClicked");
		// A full panel destroys the one below, so the old menu now compares equal to null.
		Assert.True(menu == null);
		Do("SelectionScene OnCharacterBellaClicked");
		Do("WashingPanel OnFaceWashButtonClicked");
		Do("WashingPanel OnNextButtonClicked");
		Do("MakeupPanel OnPreviousButtonClicked");
		// Coming back from makeup rebuilds the washing screen: the face wash tool opened earlier
		// is hidden again, while Bella's Girl2 is still chosen.
		Assert.False(At("WashingPanel/FaceWashTool").activeSelf);
		Assert.True(At("WashingPanel/Girl2").activeSelf);

		// The volume is set to 0 first so the rebuilt main menu must read it and show the
		// sound-off icon.
		AudioListener.volume = 0f;
		Do("Navigation PopMenuToState MainMenu");
		Assert.Equal(new[] { GameState.MainMenu }, Navigation.stack);
		Assert.True(At("MainMenu/SoundOff").activeSelf);
	}
}
