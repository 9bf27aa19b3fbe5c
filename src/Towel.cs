/*
 * Dries the character. While the NGUI control is held, each physics step that overlaps a
 * waterDrops-tagged object adds to the progress bar and fades the drops. Once the drops are almost
 * invisible, it reverses the table tweens, shows the next button and deactivates itself.
 */
using UnityEngine;

public class Towel : MonoBehaviour {

	private bool pressedChecker;
	public UIProgressBar progressBar;
	public UITexture towelButton;
	public TweenScale[] tableItemsChildScale;
	public TweenPosition[] tableItemsChildPosition;
	public GameObject gesture;
	public TweenScale nextButton;

	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}

	void OnPress (bool isPressed)
	{
		if (isPressed) {
			   Singleton<SoundManager>.Instance.PlayTowelSound ();
			gesture.SetActive(false);
			pressedChecker = true;					
		} else {		
			Singleton<SoundManager>.Instance.StopInGameLoop ();
			pressedChecker = false;				
		}
	}

	void OnTriggerStay (Collider other)
	{
		if (other.gameObject.tag == "waterDrops" && pressedChecker) {
			// For drops that start fully opaque, 0.005 per step takes alpha under 0.0011 after
			// about 200 steps. By then the bar has gained about 200 × 0.0051 = 1.02.
			progressBar.value += (float)0.0051;
			other.gameObject.GetComponent<UITexture> ().alpha -= (float)0.005;		
			if (other.gameObject.GetComponent<UITexture> ().alpha < (float)0.0011) {
			    tableItemsChildScale [0].PlayReverse ();
				tableItemsChildScale [1].PlayReverse ();
				tableItemsChildPosition [0].PlayReverse ();
				tableItemsChildPosition [1].PlayReverse ();
				Singleton<SoundManager>.Instance.StopInGameLoop ();
				nextButton.PlayForward ();
				EmitShineParticles.Instance.EmitTheParticles ();
				Invoke ("OnTowelFinish", (float)0.5);
				gameObject.SetActive (false);
			}
			
		}
	}
	void OnTowelFinish ()
	{
		towelButton.enabled = true;
		tableItemsChildPosition [1].gameObject.SetActive (false);
	}
}
