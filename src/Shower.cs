/*
 * Runs the shower step. The public press and release methods start and stop the water. Update
 * turns the shower toward the side of the screen it is on and chooses the matching emitter.
 * OnTriggerStay fades out foam-tagged objects, which FaceWash fades in, and fades in the water
 * drops that Towel later removes.
 */
using UnityEngine;

public class Shower : MonoBehaviour
{

	private bool showerCheck;
	public GameObject showerContainer;
	public UITexture waterDrops;
	public UIProgressBar progressBar;
	public TweenScale tableItems;
	public UITexture showerButton;
	public TweenScale[] tableItemsChildScale;
	public TweenPosition[] tableItemsChildPosition;
	public GameObject gesture;

	public ParticleEmitter showerParticleRight;
	public ParticleEmitter showerParticleLeft;

	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		// The sign of world x chooses the side. Above 0, the shower faces 0° on y and sprays from
		// the right emitter; at 0 or below, it turns to 180° and sprays from the left. While the
		// shower is not held, the emitters are left as they are.
		if (showerContainer.transform.position.x > 0f) {
			
			transform.eulerAngles = new Vector3 (transform.eulerAngles.x, 0f, transform.eulerAngles.z);
			if (showerCheck) {		
				showerParticleLeft.emit = false;
				showerParticleRight.emit = true;
			}
		} else {
			
			transform.eulerAngles = new Vector3 (transform.eulerAngles.x, 180f, transform.eulerAngles.z);
			if (showerCheck) {
				showerParticleRight.emit = false;
				showerParticleLeft.emit = true;	
			}
		}	
	}

	public void OnShowerPressed ()
	{
	Singleton<SoundManager>.Instance.PlayShowerSound ();
		showerCheck = true;
		gesture.SetActive (false);		

	}

	public void OnShowerReleased ()
	{
		showerParticleRight.emit = false;
		showerParticleLeft.emit = false;
		showerCheck = false;	
		Singleton<SoundManager>.Instance.StopInGameLoop ();
	}


	void OnTriggerStay (Collider other)
	{
		if (other.gameObject.tag == "foam" && showerCheck) {
			// At 0.004 per step, fully opaque foam drops below 0.001 after about 250 steps. By
			// then the progress bar has gained about 250 × 0.0041 ≈ 1.03.
			other.gameObject.GetComponent<UITexture> ().alpha -= (float)0.004;
			waterDrops.alpha += (float)0.004;
			progressBar.value += (float)0.0041;		
			if (other.gameObject.GetComponent<UITexture> ().alpha < (float)0.001) {
				tableItems.PlayForward ();
				tableItems.GetComponent<BoxCollider> ().enabled = true;
				tableItemsChildScale [0].PlayReverse ();
				tableItemsChildScale [1].PlayReverse ();
				tableItemsChildPosition [0].PlayReverse ();
				tableItemsChildPosition [1].PlayReverse ();
				showerParticleRight.emit = false;
				showerParticleLeft.emit = false;
				Singleton<SoundManager>.Instance.StopInGameLoop ();
				EmitShineParticles.Instance.EmitTheParticles ();
				Invoke ("OnShowrFinish", (float)0.5);
				
				// Hiding the foam object and the shower container stops further overlaps, so this
				// finishing block does not run again.
				other.gameObject.SetActive (false);
				showerContainer.SetActive (false);
			}
		}
	}

	void OnShowrFinish()
	{
		showerButton.enabled = true;
		tableItemsChildPosition[1].gameObject.SetActive(false);
	}
}
