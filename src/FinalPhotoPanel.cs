/*
 * Builds the final look from the choices stored in GameManager. Start shows the banner, plays the
 * transition sound and turns on the chosen girl with her default hair. For each chosen makeup,
 * hair or tiara name, it loads a texture from Resources into the matching UITexture. A chosen hair
 * replaces the default hair objects, and the tiara takes the position, rotation and scale saved in
 * GameManager. The button handlers play the click sound, then navigate back, share a screenshot or
 * open a store link.
 */
using UnityEngine;

public class FinalPhotoPanel : BasePanel {

	public GameObject[] girls;
	public GameObject[] hairs;

	public UITexture blushon;
	public UITexture lipStick;
	public UITexture lenses;
	public UITexture eyeMakeup;
	public UITexture mascara;
	public UITexture eyePencil;
	public UITexture hairStyle;
	public UITexture tiara;
	
	void Start () {

		AdManager.Instance.showBanner();

		Singleton<SoundManager>.Instance.PlayFinalTransitionSound ();

		// Indexes 1 to 4 map to array slots 0 to 3: for example, index 3 turns on girls[2] and
		// hairs[2]. Any other index turns on no girl.
		if (Singleton<GameManager>.Instance.characterSelectionIndex == 1) {

			girls[0].SetActive(true);
			hairs[0].SetActive(true);
		}
		else if (Singleton<GameManager>.Instance.characterSelectionIndex == 2) {
			
			girls[1].SetActive(true);
			hairs[1].SetActive(true);
		}
		else if (Singleton<GameManager>.Instance.characterSelectionIndex == 3) {
			
			girls[2].SetActive(true);
			hairs[2].SetActive(true);
		}
		else if (Singleton<GameManager>.Instance.characterSelectionIndex == 4) {
			
			girls[3].SetActive(true);
			hairs[3].SetActive(true);
		}

		if (Singleton<GameManager>.Instance.blushon != null) {
			blushon.gameObject.SetActive(true);
			// The path is the folder plus the stored name, such as "Blushon/" + name. A name with
			// no matching asset leaves the texture null while the widget is still shown.
			blushon.mainTexture = Resources.Load<Texture> ("Blushon/" + Singleton<GameManager>.Instance.blushon);
		}


		if (Singleton<GameManager>.Instance.lipStick != null) {
			lipStick.gameObject.SetActive(true);
			lipStick.mainTexture = Resources.Load<Texture> ("LipStick/" + Singleton<GameManager>.Instance.lipStick);
		}

		
		if (Singleton<GameManager>.Instance.lenses != null) {
			lenses.gameObject.SetActive(true);
			lenses.mainTexture = Resources.Load<Texture> ("Lenses/" + Singleton<GameManager>.Instance.lenses);
		}


		if (Singleton<GameManager>.Instance.eyeMakeup != null) {
			eyeMakeup.gameObject.SetActive(true);
			eyeMakeup.mainTexture = Resources.Load<Texture> ("EyeMakeup/" + Singleton<GameManager>.Instance.eyeMakeup);
		}

		if (Singleton<GameManager>.Instance.mascara != null) {
			mascara.gameObject.SetActive(true);
			mascara.mainTexture = Resources.Load<Texture> ("Mascara/" + Singleton<GameManager>.Instance.mascara);
		}

		if (Singleton<GameManager>.Instance.eyePencil != null) {
			eyePencil.gameObject.SetActive(true);
			eyePencil.mainTexture = Resources.Load<Texture> ("EyePencil/" + Singleton<GameManager>.Instance.eyePencil);
		}

		if (Singleton<GameManager>.Instance.hair != null) {

			// Needs at least four entries in hairs. It hides every default hair, not only the
			// selected one, so none shows under the loaded style.
			for(int i = 0 ; i < 4 ; i++){

				hairs[i].gameObject.SetActive(false);
			}
			hairStyle.gameObject.SetActive(true);
			hairStyle.mainTexture = Resources.Load<Texture> ("Hair/" + Singleton<GameManager>.Instance.hair);
		}

		if (Singleton<GameManager>.Instance.tiara != null) {
			tiara.gameObject.SetActive(true);
			tiara.mainTexture = Resources.Load<Texture> ("Tiara/" + Singleton<GameManager>.Instance.tiara);
			// Resizing to the texture's native size comes before the saved transform is applied,
			// so the saved scale is set last and is kept.
			tiara.MakePixelPerfect();

			tiara.transform.localPosition = Singleton<GameManager>.Instance.tiaraPos;
			tiara.transform.localEulerAngles = Singleton<GameManager>.Instance.tiaraRotation;
			tiara.transform.localScale = Singleton<GameManager>.Instance.tiaraScale;
			// The collider and drag script are switched off so the tiara can no longer be moved on
			// this screen.
			tiara.gameObject.GetComponent<BoxCollider>().enabled = false;
			tiara.gameObject.GetComponent<UIDragObject>().enabled = false;

		}
		
	}
	
	void Update () {
		
		
		
	}

	public void OnNextCharacterButtonClicked(){
		AdManager.Instance.ShowInterstitial();
		Singleton<SoundManager>.Instance.PlayButtonClickSound ();

		// Pops the navigation stack back to the selection scene rather than pushing a new panel on
		// top.
		GameNavigationController.Instance.PopMenuToState(GameNavigationController.GameState.SelectionScene);

	}

	public void OnHomeButtonClicked(){

		Singleton<SoundManager>.Instance.PlayButtonClickSound ();

		GameNavigationController.Instance.PopMenuToState(GameNavigationController.GameState.MainMenu);
	}

	public void OnShareButtonClicked(){

		Singleton<SoundManager>.Instance.PlayButtonClickSound ();

		NativeShare.Instance.ShareScreenshotWithText ("Hi, Check out my beautifull game Makeup Beauty Salon");
	}

	public void OnMoreGamesButtonClicked(){

		Singleton<SoundManager>.Instance.PlayButtonClickSound ();

		Application.OpenURL (Singleton<GameManager>.Instance.moreAppsLink);
	}
	
	public void OnFeedbackButtonClicked(){

		Singleton<SoundManager>.Instance.PlayButtonClickSound ();

		Application.OpenURL (Singleton<GameManager>.Instance.RateUsLink);
	}

	public void OnCrossPromoButtonClicked(){

		Singleton<SoundManager>.Instance.PlayButtonClickSound ();

	}
}
