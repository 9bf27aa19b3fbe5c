/*
 * Central audio player that is kept across scene loads. The AudioSource on this object carries the
 * background clip and every one-shot cue, while inGameLoopAudioSource plays one in-game effect
 * clip at a time. Start applies the isSound mute flag, picks the menu or game background clip
 * according to isMultipleSounds, and starts playback. Each Play method quietly does nothing when
 * its clip is unassigned, and the mute methods keep isSound and the source's mute flag in step.
 */
using UnityEngine;


[RequireComponent(typeof(AudioSource))]
public class SoundManager : Singleton<SoundManager> {
	
        public AudioSource inGameLoopAudioSource;

	public bool isMultipleSounds;

	public bool isSound = true;

	public AudioClip buttonClickSound;
	public AudioClip levelFailedSound;
	public AudioClip levelSuccessSound;
	public AudioClip popUpSound;
	public AudioClip iapSuccessSound;
	public AudioClip dailyBonusSound;
	public AudioClip characterSelection;
	public AudioClip previousClickSound;
	public AudioClip finalSound;
	public AudioClip cameraSound;
	public AudioClip creamApplySound;
	public AudioClip showerSound;
	public AudioClip towelSound;
	public AudioClip soapSound;
	public AudioClip menuBGSound;
	public AudioClip gameBGSound;
	public AudioClip endGameBGSound;

	private void  Awake (){
		
		// DontDestroyOnLoad keeps this object, and whatever it is playing, when scenes change.
		DontDestroyOnLoad (gameObject);
	}

	private void  Start (){
		
		if  (!isSound) {
			GetComponent<AudioSource>().mute = true;
		} else {
			GetComponent<AudioSource>().mute = false;
		}
		
		if (isMultipleSounds) {
			
			PlayMenuBackgroundSound ();
			
		} else {
			
			PlayBackgroundSound ();
			
		}
		
		// Playback is started only here, because the background methods just assign a clip.
		if (!GetComponent<AudioSource>().isPlaying) {
			GetComponent<AudioSource>().Play();
		}
		
		
	}

	public void PlayCreamApplySound(){

		// The current effect is stopped even when the new clip is unassigned, so a missing clip
		// leaves the effect source silent.
		StopInGameLoop ();

		if (creamApplySound) {

			inGameLoopAudioSource.clip = creamApplySound;	
			inGameLoopAudioSource.Play ();
		}
	}

	public void PlaySoapSound(){
		
		StopInGameLoop ();
		
		if (soapSound) {

			inGameLoopAudioSource.clip = soapSound;	
			inGameLoopAudioSource.Play ();
		}
	}

	public void PlayShowerSound(){

		StopInGameLoop ();
		
		if (showerSound) {

			inGameLoopAudioSource.clip = showerSound;	
			inGameLoopAudioSource.Play ();
		}
	}

	public void PlayTowelSound(){

		StopInGameLoop ();
		
		if (towelSound) {

			inGameLoopAudioSource.clip = towelSound;	
			inGameLoopAudioSource.Play ();
		}
	}

        public void StopInGameLoop () {

            inGameLoopAudioSource.Stop();
        }

	/// <summary>
	/// Only swaps the clip on the main source and calls no Play; whether it is heard depends on
	/// Start or on another caller.
	/// </summary>
	public void PlayBackgroundSound(){
		if (gameBGSound) {
			GetComponent<AudioSource>().clip = gameBGSound;
		}
	}

	public void PlayEndGameSound(){
		if (endGameBGSound) {
			GetComponent<AudioSource>().clip = endGameBGSound;
		}
	}

	public void PlayMenuBackgroundSound(){
		if (menuBGSound) {
			GetComponent<AudioSource>().clip = menuBGSound;
		}
	}

	public void PlayButtonClickSound(){
		if (buttonClickSound) {
			// PlayOneShot layers the cue over the background on the same source, so muting that
			// source silences the cues too.
			GetComponent<AudioSource>().PlayOneShot (buttonClickSound);
		}
	}

	public void PlayPreviousClickSound(){
		if (previousClickSound) {
			GetComponent<AudioSource>().PlayOneShot (previousClickSound);
		}
	}

	public void PlayCharacterSelectionSound(){
		if (characterSelection) {
			GetComponent<AudioSource>().PlayOneShot (characterSelection);
		}
	}

	public void PlayFinalTransitionSound(){
		if (finalSound) {
			GetComponent<AudioSource>().PlayOneShot (finalSound);
		}
	}

	public void PlayCameraSound(){
		if (cameraSound) {
			GetComponent<AudioSource>().PlayOneShot (cameraSound);
		}
	}

	public void PlayLevelFailedSound(){
		if (levelFailedSound) {
			GetComponent<AudioSource>().PlayOneShot (levelFailedSound);
		}
	}

	public void PlayLevelCompleteSound(){
		if (levelSuccessSound) {
			GetComponent<AudioSource>().PlayOneShot (levelSuccessSound);
		}
	}

	public void	PlayPopUpSound(){
		if (popUpSound) {
			GetComponent<AudioSource>().PlayOneShot (popUpSound);
		}
	}

	public void PlayIAPSucessSound(){
		if (iapSuccessSound) {
			GetComponent<AudioSource>().PlayOneShot (iapSuccessSound);
		}
	}

	public void PlayDailyBonusSound(){
		if (dailyBonusSound) {
			GetComponent<AudioSource>().PlayOneShot (dailyBonusSound);
		}
	}
	
	public void PlayMuteSound(){
		isSound = false;
		// Mutes only the main source; inGameLoopAudioSource is left as it is.
		GetComponent<AudioSource>().mute = true;
	}

	public void PlayUnMuteSound(){
		isSound = true;
		GetComponent<AudioSource>().mute = false;
	}
}
