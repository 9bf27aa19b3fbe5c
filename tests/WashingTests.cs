/*
 * Plays the washing screen for Voilet, who is girl 3, through host commands that press tools and
 * repeat trigger stays on the face layers. Each step is gated on the one before: the face wash
 * enables the shower, the shower enables the towel, and the towel brings in the next button.
 * Progress and Alpha read a tool's bar and a layer's opacity, and the tests trace how many stays
 * each stage needs, plus the loop and one-shot sounds of the sound manager.
 */
using UnityEngine;
using Xunit;
using GameState = GameNavigationController.GameState;

public class WashingTests : Fixture
{
	public WashingTests() {
		Do("MainMenu OnPlayButtonClicked");
		Do("SelectionScene OnCharacterVoiletClicked");
	}

	static float Alpha(string path) {
		return At(path).GetComponent<UITexture>().alpha;
	}

	static float Progress(string tool) {
		return At("WashingPanel/" + tool + "/ProgressBar").GetComponent<UIProgressBar>().value;
	}

	/// <summary>
	/// Test values show 100 stays give half progress, so 200 finish the face wash; 205 leaves a
	/// margin.
	/// </summary>
	void FaceWash() {
		Do("WashingPanel OnFaceWashButtonClicked");
		Do("WashingPanel/FaceWashTool OnPress true");
		Do("WashingPanel/FaceWashTool OnTriggerStay WashingPanel/Face/Foam x205");
	}

	void Shower() {
		Do("WashingPanel OnShoweButtonClicked");
		Do("WashingPanel/ShowerTool/Nozzle OnShowerPressed");
		// 125 stays leave the foam at half opacity, so about 250 rinse it all; 255 leaves a
		// margin.
		Do("WashingPanel/ShowerTool/Nozzle OnTriggerStay WashingPanel/Face/Foam x255");
	}

	[Fact]
	public void TheFaceWashFoamsTheFaceThenEnablesTheShower() {
		Do("WashingPanel OnFaceWashButtonClicked");
		Assert.True(At("WashingPanel/FaceWashTool").activeSelf);
		Assert.True(At("WashingPanel/FaceWashTube").activeSelf);
		Assert.False(At("WashingPanel/FaceWashTool/Gesture").activeSelf);
		Assert.False(At("WashingPanel/Table/FaceWash").GetComponent<UITexture>().enabled);
		// After a second the tube is hidden and the gesture hint appears, while the shower icon is
		// not yet pulsing.
		Do("wait 1");
		Assert.False(At("WashingPanel/FaceWashTube").activeSelf);
		Assert.True(At("WashingPanel/FaceWashTool/Gesture").activeSelf);
		Assert.Equal(1f, At("WashingPanel/Table/Shower").transform.localScale.x);
		Do("WashingPanel/FaceWashTool OnPress true");
		Assert.False(At("WashingPanel/FaceWashTool/Gesture").activeSelf);
		Assert.True(At("WashingPanel/FaceWashTool/Soap").GetComponent<ParticleEmitter>().emit);
		Do("WashingPanel/FaceWashTool OnTriggerStay WashingPanel/Face/Foam x100");
		// After 100 stays progress is 0.5, the dirt has faded to 0.45 and the foam has built up to
		// 0.5.
		Assert.Equal(0.5f, Progress("FaceWashTool"), 3);
		Assert.Equal(0.45f, Alpha("WashingPanel/Face/Dirt"), 3);
		Assert.Equal(0.5f, Alpha("WashingPanel/Face/Foam"), 3);

		Do("WashingPanel/FaceWashTool OnTriggerStay WashingPanel/Face/Foam x105");
		// Finishing hides the tool, stops the soap, starts the shine and enables the shower's
		// collider.
		Assert.False(At("WashingPanel/FaceWashTool").activeSelf);
		Assert.False(At("WashingPanel/FaceWashTool/Soap").GetComponent<ParticleEmitter>().emit);
		Assert.True(At("ShineParticles").GetComponent<ParticleEmitter>().emit);
		Assert.True(At("WashingPanel/Table/Shower").GetComponent<BoxCollider>().enabled);
		Do("wait 1");
		// A second later the shower icon has grown to 1.1 and the face wash icon is shown again.
		Assert.Equal(1.1f, At("WashingPanel/Table/Shower").transform.localScale.x, 3);
		Assert.True(At("WashingPanel/Table/FaceWash").GetComponent<UITexture>().enabled);
		Assert.False(At("WashingPanel/Table/FaceWash/B").activeSelf);
	}

	[Fact]
	public void AReleasedToolMovesNothing() {
		Do("WashingPanel OnFaceWashButtonClicked");
		Do("WashingPanel/FaceWashTool OnPress true");
		Do("WashingPanel/FaceWashTool OnTriggerStay WashingPanel/Face/Foam x10");
		Do("WashingPanel/FaceWashTool OnPress false");
		Do("WashingPanel/FaceWashTool OnTriggerStay WashingPanel/Face/Foam x50");
		// Only the 10 stays made while pressed count, at 0.005 each; the 50 after release change
		// nothing.
		Assert.Equal(0.05f, Progress("FaceWashTool"), 3);
		Assert.Equal(0.05f, Alpha("WashingPanel/Face/Foam"), 3);
		Assert.False(At("WashingPanel/FaceWashTool/Soap").GetComponent<ParticleEmitter>().emit);
	}

	[Fact]
	public void TheShowerRinsesTheFoamFacingTheSideItIsDraggedTo() {
		FaceWash();
		Do("WashingPanel OnShoweButtonClicked");
		Do("WashingPanel/ShowerTool/Nozzle OnShowerPressed");
		Do("drag WashingPanel/ShowerTool 120 0");
		// Dragging right faces the nozzle at 0 degrees and sprays only the right stream; dragging
		// left turns it to 180 and swaps the streams.
		Assert.Equal(0f, At("WashingPanel/ShowerTool/Nozzle").transform.eulerAngles.y);
		Assert.True(At("WashingPanel/ShowerTool/Nozzle/WaterRight").GetComponent<ParticleEmitter>().emit);
		Assert.False(At("WashingPanel/ShowerTool/Nozzle/WaterLeft").GetComponent<ParticleEmitter>().emit);
		Do("drag WashingPanel/ShowerTool -120 0");
		Assert.Equal(180f, At("WashingPanel/ShowerTool/Nozzle").transform.eulerAngles.y);
		Assert.True(At("WashingPanel/ShowerTool/Nozzle/WaterLeft").GetComponent<ParticleEmitter>().emit);
		Assert.False(At("WashingPanel/ShowerTool/Nozzle/WaterRight").GetComponent<ParticleEmitter>().emit);

		Do("WashingPanel/ShowerTool/Nozzle OnTriggerStay WashingPanel/Face/Foam x125");
		Assert.Equal(0.5f, Alpha("WashingPanel/Face/Foam"), 2);
		// The drops fade in as the foam rinses off, both half way after 125 stays.
		Assert.Equal(0.5f, Alpha("WashingPanel/Face/WaterDrops"), 2);
		Do("WashingPanel/ShowerTool/Nozzle OnTriggerStay WashingPanel/Face/Foam x130");
		// The remaining 130 stays finish the rinse: the tool and foam are hidden and the towel
		// becomes usable.
		Assert.False(At("WashingPanel/ShowerTool").activeSelf);
		Assert.False(At("WashingPanel/Face/Foam").activeSelf);
		Assert.True(At("WashingPanel/Table/Towel").GetComponent<BoxCollider>().enabled);
		Do("wait 0.5");
		Assert.True(At("WashingPanel/Table/Shower").GetComponent<UITexture>().enabled);
	}

	[Fact]
	public void TheTowelDriesTheDropsThenTheNextButtonComes() {
		FaceWash();
		Shower();
		// The next button stays at scale 0 until the towel is done.
		Assert.Equal(0f, At("WashingPanel/NextButton").transform.localScale.x);
		Do("WashingPanel OnTowelButtonClicked");
		Do("WashingPanel/TowelTool OnPress true");
		Do("WashingPanel/TowelTool OnTriggerStay WashingPanel/Face/WaterDrops x210");
		// Thresholds rather than exact values let the 210 stays end near zero drops and full
		// progress despite float rounding.
		Assert.True(Alpha("WashingPanel/Face/WaterDrops") < 0.0011f);
		Assert.True(Progress("TowelTool") > 0.99f);
		Assert.False(At("WashingPanel/TowelTool").activeSelf);
		Do("wait 1");
		Assert.Equal(1f, At("WashingPanel/NextButton").transform.localScale.x);
		Assert.True(At("WashingPanel/Table/Towel").GetComponent<UITexture>().enabled);
	}

	[Fact]
	public void NextOpensMakeupAfterAnInterstitialAndPreviousGoesBack() {
		Do("WashingPanel OnNextButtonClicked");
		// One interstitial comes from the play click in the constructor and one from this click.
		Assert.Equal(2, Output.ToString().Split("[ad] interstitial").Length - 1);
		Assert.Equal(GameState.MakeupPanel, Navigation.stack[^1]);
		Assert.True(At("MakeupPanel/Girl3").activeSelf);
		Do("MakeupPanel OnPreviousButtonClicked");
		Assert.Equal(GameState.WashingPanel, Navigation.stack[^1]);
		Do("WashingPanel OnPreviousButtonClicked");
		Assert.Equal(new[] { GameState.MainMenu, GameState.SelectionScene }, Navigation.stack);
	}

	[Fact]
	public void LoopsPlayOneAtATimeAndOneShotsPlayOverTheMusic() {
		AudioSource music = At("SoundManager").GetComponent<AudioSource>();
		AudioSource loop = At("SoundManager/InGameLoop").GetComponent<AudioSource>();
		Do("WashingPanel OnFaceWashButtonClicked");
		Do("WashingPanel/FaceWashTool OnPress true");
		// Pressing the face wash tool starts the soap loop on the in-game loop source.
		Assert.True(loop.isPlaying);
		Assert.Equal("soapSound", loop.clip.name);
		Do("SoundManager PlayShowerSound");
		// Starting the shower loop replaces the clip and prints a stop line for the soap sound, so
		// only one loop plays.
		Assert.Equal("showerSound", loop.clip.name);
		Assert.Contains("[sound] stop soapSound", Output.ToString());
		Do("WashingPanel/FaceWashTool OnPress false");
		Assert.False(loop.isPlaying);

		Do("SoundManager PlayCameraSound");
		// A one-shot plays on the music source without replacing its clip or stopping it.
		Assert.Equal("cameraSound", music.oneShot.name);
		Assert.True(music.isPlaying);
		Assert.Equal("menuBGSound", music.clip.name);
		Do("SoundManager PlayMuteSound");
		// Muting affects the music source only; the loop source stays unmuted.
		Assert.True(music.mute);
		Assert.False(loop.mute);
		Do("SoundManager PlayUnMuteSound");
		Assert.False(music.mute);
	}
}
