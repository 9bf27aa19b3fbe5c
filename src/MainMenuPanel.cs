/*
 * Main menu that shows the banner ad, keeps its sound icons in step with the global AudioListener
 * volume and makes the play button blink. Its handlers push the selection or privacy panels,
 * toggle sound or open store links.
 */
using UnityEngine;

public class MainMenuPanel : BasePanel {

	public GameObject soundOn;
	public GameObject soundOff;

	public UITexture playButton;

	/// <summary>
	/// True while sound is on. Start sets it false when the volume is already 0, so the first
	/// toggle turns sound back on.
	/// </summary>
	private	bool isPressed = true;
	void Start () {

		AdManager.Instance.showBanner();


		if(AudioListener.volume == 0)
		{
			soundOff.SetActive(true);
			soundOn.SetActive(false);
			isPressed = false;
		}else{
			soundOff.SetActive(false);
			soundOn.SetActive(true);
		}


		OnPlayButtonEnable ();
	}
	
	void Update () {
		
		
		
	}

	public void OnPlayButtonClicked() {
		AdManager.Instance.ShowInterstitial();
		Singleton<SoundManager>.Instance.PlayButtonClickSound ();

		GameNavigationController.Instance.PushPanel(GameNavigationController.GameState.SelectionScene);
	}

	public void OnPrivacyPolicyButtonClicked(){

		Singleton<SoundManager>.Instance.PlayButtonClickSound ();

		GameNavigationController.Instance.PushPanel(GameNavigationController.GameState.PrivacyPolicy);

	}

	public void OnCrossPromoButtonClicked(){

		Singleton<SoundManager>.Instance.PlayButtonClickSound ();
	}

	public void OnSoundButtonClickecd(){

		// The click sound plays after the volume change, so it is heard only when sound is being
		// turned on.
		if (isPressed) {
			AudioListener.volume = 0;

			Singleton<SoundManager>.Instance.PlayButtonClickSound ();
			soundOff.SetActive (true);
			soundOn.SetActive (false);
			isPressed = false;
		} else {
			AudioListener.volume = 1;

			Singleton<SoundManager>.Instance.PlayButtonClickSound ();
			soundOn.SetActive(true);
			soundOff.SetActive(false);
			isPressed = true;
		}
	
	}

	public void OnMoreGamesButtonClicked(){

		Singleton<SoundManager>.Instance.PlayButtonClickSound ();

		Application.OpenURL (Singleton<GameManager>.Instance.moreAppsLink);
	}

	public void OnFeedBackClicked(){

		Singleton<SoundManager>.Instance.PlayButtonClickSound ();

		Application.OpenURL (Singleton<GameManager>.Instance.RateUsLink);
	}



	private void OnPlayButtonEnable(){

		playButton.enabled = true;

		// OnPlayButtonEnable and OnPlayButtonDisable schedule each other, so the button shows for
		// 0.7 s and hides for 0.5 s, repeating every 1.2 s.
		Invoke ("OnPlayButtonDisable",0.7f);
	}

	private void OnPlayButtonDisable(){

		playButton.enabled	= false;

		Invoke ("OnPlayButtonEnable",0.5f);
	}
}
