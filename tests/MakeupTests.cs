/*
 * Drives the makeup screen through host commands, starting each test on Emma's makeup panel: the
 * constructor plays, picks her and leaves the washing screen. The five string arrays are indexed
 * in parallel by category number 0 to 7, so entry k of each names the same category's category
 * button, selection handler, delete handler, look child and GameManager field. Choice reads the
 * game's record of what is worn, Look reads what is drawn on a panel, and the tests compare the
 * two after category, selection, delete, tiara and next commands, then follow the final photo's
 * share and navigation buttons.
 */
using UnityEngine;
using Xunit;
using GameState = GameNavigationController.GameState;

public class MakeupTests : Fixture
{
	/// <summary>
	/// Reordering any one of these arrays breaks every test that loops over k, because the index is
	/// shared across all five.
	/// </summary>
	static readonly string[] buttons = { "OnBlushonButtonClicked", "OnLipStickButtonClicked", "OnLensesButtonClicked", "OnEyeMakeupButtonClicked",
		"OnMascaraButtonClicked", "OnEyePencilStyleButtonClicked", "OnHairStylingButtonClicked", "OnTiaraButtonClicked" };
	static readonly string[] selections = { "OnBlushonSelectionClicked", "OnLipStickSelectionClicked", "OnLensSelectionClicked", "OnEyeMakeupSelectionClicked",
		"OnMascaraSelectionClicked", "OnEyePencilSelectionClicked", "OnHairSelectionClicked", "OnTiaraSelectionClicked" };
	static readonly string[] deletes = { "OnBlushonDeleteButton", "OnLipsDeleteButton", "OnLensDeleteButton", "OnEyeMakeupDeleteButton",
		"OnMascaraDeleteButton", "OnEyePencilDeleteButton", "OnHairlDeleteButton", "OnTiaraDeleteButton" };
	static readonly string[] looks = { "Blushon", "LipStick", "Lenses", "EyeMakeup", "Mascara", "EyePencil", "HairStyle", "Tiara" };
	static readonly string[] choices = { "blushon", "lipStick", "lenses", "eyeMakeup", "mascara", "eyePencil", "hair", "tiara" };

	public MakeupTests() {
		Do("MainMenu OnPlayButtonClicked");
		Do("SelectionScene OnCharacterEmmaClicked");
		Do("WashingPanel OnNextButtonClicked");
	}

	/// <summary>
	/// GetField finds a public field by the name in choices[k]; if no such field exists it gives
	/// null and the GetValue call throws a NullReferenceException.
	/// </summary>
	static string Choice(int k) {
		return (string)typeof(GameManager).GetField(choices[k]).GetValue(Singleton<GameManager>.Instance);
	}

	/// <summary>
	/// The same look child names are used under MakeupPanel and FinalPhotoPanel, so one helper
	/// serves both screens.
	/// </summary>
	static UITexture Look(string panel, int k) {
		return At(panel + "/Look/" + looks[k]).GetComponent<UITexture>();
	}

	/// <summary>
	/// Selects item key in every category by passing the grid item's path, built from
	/// Scene.categories[k], to that category's selection handler; StoreTests shows items 0 to 2 are
	/// unlocked, so these keys apply at once.
	/// </summary>
	void ApplyAll(string key) {
		for (int k = 0; k < 8; k++) Do("MakeupPanel " + selections[k] + " MakeupPanel/Grids/" + Scene.categories[k] + "/" + key);
	}

	[Fact]
	public void EachCategoryButtonShowsItsGridAndLeavesOnlyItsCircle() {
		// The top of the panel stack is the makeup panel, since the constructor ends there.
		MakeupPanel makeup = (MakeupPanel)Navigation.panels[^1];
		for (int k = 0; k < 8; k++) {
			Do("MakeupPanel " + buttons[k]);
			for (int i = 0; i < 8; i++) {
				// Each category owns two entries in each tween array: the odd entry of
				// buttonChilPos and the even entry of buttonChilscl. For k = 3 that is
				// buttonChilPos[7] and buttonChilscl[6], which turn Forward while all the others
				// turn Reverse.
				Assert.Equal(i == k, makeup.sideGrids[i].activeSelf);
				Assert.Equal(i == k ? AnimationOrTween.Direction.Forward : AnimationOrTween.Direction.Reverse, makeup.buttonChilPos[2 * i + 1].direction);
				Assert.Equal(i == k ? AnimationOrTween.Direction.Forward : AnimationOrTween.Direction.Reverse, makeup.buttonChilscl[2 * i].direction);
			}
			// Only the tiara category, index 7, plays the tiara panel forward.
			Assert.Equal(k == 7 ? AnimationOrTween.Direction.Forward : AnimationOrTween.Direction.Reverse, makeup.tiaraPanel.direction);
			// The new circle lights at once, but the previous one stays lit until the half-second
			// wait ends, after which only circle k is left.
			Assert.True(makeup.selectedCircle[k].activeSelf);
			Do("wait 0.5");
			for (int i = 0; i < 8; i++) Assert.Equal(i == k, makeup.selectedCircle[i].activeSelf);
		}
	}

	[Fact]
	public void AnOpenItemOfEachCategoryGoesOnTheFace() {
		ApplyAll("1");
		for (int k = 0; k < 8; k++) {
			Assert.True(Look("MakeupPanel", k).gameObject.activeSelf);
			Assert.Equal("1", Look("MakeupPanel", k).mainTexture.name);
			Assert.Equal("1", Choice(k));
		}
		// Applying items starts the shine particles. Emma is girl 4, and her own hair is hidden
		// while a hairstyle is worn.
		Assert.True(At("ShineParticles").GetComponent<ParticleEmitter>().emit);
		Assert.False(At("MakeupPanel/Hair4").activeSelf);
		Assert.True(At("MakeupPanel/Girl4").activeSelf);
	}

	[Fact]
	public void EachDeleteButtonTakesItsItemOff() {
		ApplyAll("2");
		for (int k = 0; k < 8; k++) {
			Do("MakeupPanel " + deletes[k]);
			Assert.Null(Choice(k));
		}
		// After a delete, four categories fall back to a default texture; blushon, eye makeup,
		// hair and tiara instead hide their look child.
		string[] defaults = { null, "defaultLipstick", "defaultLens", null, "defaultMascara", "defaultEyePencil", null, null };
		for (int k = 0; k < 8; k++) {
			if (defaults[k] == null) Assert.False(Look("MakeupPanel", k).gameObject.activeSelf);
			else Assert.Equal(defaults[k], Look("MakeupPanel", k).mainTexture.name);
		}
		// Deleting the hairstyle brings Emma's own hair back.
		Assert.True(At("MakeupPanel/Hair4").activeSelf);
	}

	[Fact]
	public void TheTiaraSizesWithinItsBoundsTurnsAndIsDeleted() {
		Do("MakeupPanel OnTiaraSelectionClicked MakeupPanel/Grids/Tiara/0");
		Transform tiara = At("MakeupPanel/Look/Tiara").transform;
		Do("MakeupPanel OnSizeUpButton");
		// Each size-up adds 0.1 to the scale: 1 becomes 1.1.
		Assert.Equal(1.1f, tiara.localScale.x, 3);
		Do("MakeupPanel OnSizeUpButton x10");
		// Ten more presses would reach 2.1, but the scale stops near 1.4.
		Assert.InRange(tiara.localScale.x, 1.39f, 1.41f);
		Do("MakeupPanel OnSizeDownButton x15");
		// Fifteen size-downs from 1.4 would pass zero, so the lower bound holds the scale between
		// 0.4 and 0.5.
		Assert.InRange(tiara.localScale.y, 0.39f, 0.51f);
		Do("MakeupPanel OnTurnLeftClicked");
		Assert.Equal(3f, tiara.localEulerAngles.z, 3);
		Do("MakeupPanel OnTurnRightClicked x2");
		// A left turn adds 3 degrees; two right turns take off 6, giving -3, which Transform wraps
		// to (-3 % 360 + 360) % 360 = 357.
		Assert.Equal(357f, tiara.localEulerAngles.z, 3);
		Do("MakeupPanel OnDeleteButtonClicked");
		Assert.False(tiara.gameObject.activeSelf);
		Assert.Null(Choice(7));
	}

	[Fact]
	public void NextShowsTheLookOnTheFinalPhoto() {
		// The tiara is dragged to (10, 20), turned 3 degrees and shrunk once from 1 to 0.9, so the
		// final photo must carry all three over.
		ApplyAll("0");
		Do("drag MakeupPanel/Look/Tiara 10 20");
		Do("MakeupPanel OnTurnLeftClicked");
		Do("MakeupPanel OnSizeDownButton");
		Do("MakeupPanel OnNextButtonClicked");

		Assert.Equal(GameState.FinalPhotoPanel, Navigation.stack[^1]);
		Assert.True(At("FinalPhotoPanel/Girl4").activeSelf);
		Assert.False(At("FinalPhotoPanel/Hair4").activeSelf);
		for (int k = 0; k < 8; k++) {
			Assert.True(Look("FinalPhotoPanel", k).gameObject.activeSelf);
			Assert.Equal("0", Look("FinalPhotoPanel", k).mainTexture.name);
		}
		UITexture tiara = Look("FinalPhotoPanel", 7);
		Assert.Equal(new Vector3(10f, 20f, 0f), tiara.transform.localPosition);
		Assert.Equal(3f, tiara.transform.localEulerAngles.z, 3);
		Assert.Equal(0.9f, tiara.transform.localScale.x, 3);
		Assert.Equal(64, tiara.width);
		// Both the collider and the drag script are off on the final photo, so the tiara can no
		// longer be moved.
		Assert.False(tiara.GetComponent<BoxCollider>().enabled);
		Assert.False(tiara.GetComponent<UIDragObject>().enabled);
		// Shell.Run is used instead of Do, which skips the Do check for "error:" in the output on
		// this refused drag.
		Shell.Run("drag FinalPhotoPanel/Look/Tiara 50 60");
		Assert.Equal(new Vector3(10f, 20f, 0f), tiara.transform.localPosition);
		Assert.Contains("cannot drag FinalPhotoPanel/Look/Tiara", Output.ToString());
	}

	[Fact]
	public void TheFinalPhotoSharesAndGoesToTheSelectionOrHome() {
		Do("MakeupPanel OnNextButtonClicked");
		Do("FinalPhotoPanel OnShareButtonClicked");
		Assert.Contains("[share] Hi, Check out my beautifull game Makeup Beauty Salon", Output.ToString());
		// Split gives one more piece than there are matches, so comparing piece counts shows the
		// next-character button adds exactly one interstitial.
		int interstitials = Output.ToString().Split("[ad] interstitial").Length;
		Do("FinalPhotoPanel OnNextCharacterButtonClicked");
		Assert.Equal(interstitials + 1, Output.ToString().Split("[ad] interstitial").Length);
		Assert.Equal(new[] { GameState.MainMenu, GameState.SelectionScene }, Navigation.stack);

		Do("SelectionScene OnCharacterBlossomClicked");
		Do("WashingPanel OnNextButtonClicked");
		Do("MakeupPanel OnNextButtonClicked");
		// Home pops the whole stack back to the main menu, which is shown again with its play
		// button.
		Do("FinalPhotoPanel OnHomeButtonClicked");
		Assert.Equal(new[] { GameState.MainMenu }, Navigation.stack);
		Assert.True(At("MainMenu/PlayButton").activeSelf);
	}
}
