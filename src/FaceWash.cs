/*
 * Lets the player scrub with soap. While the NGUI control is held, each physics step in which this
 * object overlaps a foam-tagged object fills the progress bar, fades the dirt and builds up the
 * foam. Once the foam is nearly opaque, the step plays the table tweens and hides this object.
 */
using UnityEngine;

public class FaceWash : MonoBehaviour {

	private bool pressedChecker;
	public UIProgressBar progressBar;
	public TweenScale tableItems;
	public UITexture faceWashButton;
	public TweenScale[] tableItemsChildScale;
	public TweenPosition[] tableItemsChildPosition;
	public UITexture dirt;
	public GameObject gesture;
	public ParticleEmitter soapParticle;

	// Use this for initialization
	void  Start ()
	{
	
	}
	
	// Update is called once per frame
	void  Update ()
	{
	
	}

	void OnPress (bool isPressed)
	{
		if (isPressed) {
			soapParticle.emit = true;
		Singleton<SoundManager>.Instance.PlaySoapSound ();
			gesture.SetActive (false);
			pressedChecker = true;
					
		} else {
			soapParticle.emit = false;		
			Singleton<SoundManager>.Instance.StopInGameLoop ();
			pressedChecker = false;				
		}
	}

	void OnTriggerStay (Collider other)
	{
		if (other.gameObject.tag == "foam" && pressedChecker) {
			// At 0.005 per step, foam alpha that starts at 0 passes 0.999 after 200 steps, about 4
			// s at Unity's default 0.02 s physics step.
			progressBar.value += 0.005f;
			dirt.alpha -= (float)0.0055;
			other.gameObject.GetComponent<UITexture> ().alpha += (float)0.005;		
			if (other.gameObject.GetComponent<UITexture> ().alpha > (float)0.999) {
				tableItems.PlayForward ();
				tableItems.GetComponent<BoxCollider> ().enabled = true;
			    tableItemsChildScale [0].PlayReverse ();
				tableItemsChildScale [1].PlayReverse ();
				tableItemsChildPosition [0].PlayReverse ();
				tableItemsChildPosition [1].PlayReverse ();
				Singleton<SoundManager>.Instance.StopInGameLoop ();
				EmitShineParticles.Instance.EmitTheParticles ();
				soapParticle.emit = false ;
				Invoke ("OnLotionFinish", (float)0.5);
				// Deactivating this object stops its trigger callbacks, so this finishing block
				// runs once per activation.
				gameObject.SetActive (false);
			}
			
		}
	}

	void OnLotionFinish ()
	{
		faceWashButton.enabled = true;
		tableItemsChildPosition [1].gameObject.SetActive (false);
	}
}
