/*
 * Washing-step panel that shows the character and hair chosen earlier. Each table button (face
 * wash, shower, towel) replaces its item with a pair of position and scale tweens and reveals
 * screen items. The next and previous buttons move on to the makeup panel or back.
 */
using UnityEngine;

public class WashingPanel : BasePanel {

	public GameObject[] characters;
	public GameObject[] characterHair;
	public GameObject[] tableItems;
	/// <summary>
	/// Used in pairs, one pair per button: 0-1 for face wash, 2-3 for shower and 4-5 for towel.
	/// tableItemsChildScaling follows the same layout.
	/// </summary>
	public TweenPosition[] tableItemsChildPosition;
	public TweenScale[] tableItemsChildScaling;
	/// <summary>
	/// Indexes 0 to 2 are shown by the face wash, shower and towel buttons. Index 3 is also shown
	/// by face wash and hidden again in OnFaceWashTubeFinish.
	/// </summary>
	public GameObject[] screenItems;
	public GameObject dropGesture;

	// Use this for initialization
	void Start () {

		AdManager.Instance.hideBanner ();
		// Selection index 1 to 4 maps to array slot 0 to 3, and any other value leaves every
		// character hidden.
		if (Singleton<GameManager>.Instance.characterSelectionIndex == 1) {
			characters [0].SetActive (true);
			characterHair [0].SetActive (true);
		} else if (Singleton<GameManager>.Instance.characterSelectionIndex == 2) {
			characters [1].SetActive (true);
			characterHair [1].SetActive (true);
		} else if (Singleton<GameManager>.Instance.characterSelectionIndex == 3) {
			characters [2].SetActive (true);
			characterHair [2].SetActive (true);
		} else if (Singleton<GameManager>.Instance.characterSelectionIndex == 4) {
			characters [3].SetActive (true);
			characterHair [3].SetActive (true);
		}
		
	}
	
	// Update is called once per frame
	void Update () {

	}

	public void OnFaceWashButtonClicked()
	{
		Singleton<SoundManager>.Instance.PlayButtonClickSound();
		// The second tween's object is activated first, because Unity does not update a component
		// on an inactive object.
		tableItemsChildPosition [1].gameObject.SetActive (true);

		tableItems [0].GetComponent<TweenScale> ().enabled = false;
		// Scale is reset to 1 after the tween is disabled, so the item does not stay stuck at a
		// mid-tween size.
		tableItems [0].transform.localScale = new Vector3 (1f,1f,1f);
		tableItems [0].GetComponent<UITexture>().enabled = false;

		tableItemsChildPosition [0].PlayForward ();
		tableItemsChildPosition [1].PlayForward ();
		tableItemsChildScaling [0].PlayForward ();
		tableItemsChildScaling [1].PlayForward ();

		screenItems [0].SetActive (true);
		screenItems [3].SetActive (true);
		// Disabling the collider stops the item from being clicked again, so this sequence plays
		// only once.
		tableItems [0].GetComponent<BoxCollider> ().enabled = false;
	}

	public void OnShoweButtonClicked()
	{
		Singleton<SoundManager>.Instance.PlayButtonClickSound();
		tableItemsChildPosition [3].gameObject.SetActive (true);

		tableItems [1].GetComponent<TweenScale> ().enabled = false;
		tableItems [1].transform.localScale = new Vector3 (1f,1f,1f);
		tableItems [1].GetComponent<UITexture>().enabled = false;

		tableItemsChildPosition [2].PlayForward ();
		tableItemsChildPosition [3].PlayForward ();
		tableItemsChildScaling [2].PlayForward ();
		tableItemsChildScaling [3].PlayForward ();

		screenItems [1].SetActive (true);
		tableItems [1].GetComponent<BoxCollider> ().enabled = false;
	}

	public void OnTowelButtonClicked()
	{
		Singleton<SoundManager>.Instance.PlayButtonClickSound();
		tableItemsChildPosition [5].gameObject.SetActive (true);

		tableItems [2].GetComponent<TweenScale> ().enabled = false;
		tableItems [2].transform.localScale = new Vector3 (1f,1f,1f);
		tableItems [2].GetComponent<UITexture>().enabled = false;

		tableItemsChildPosition [4].PlayForward ();
		tableItemsChildPosition [5].PlayForward ();
		tableItemsChildScaling [4].PlayForward ();
		tableItemsChildScaling [5].PlayForward ();

		screenItems [2].SetActive (true);
		tableItems [2].GetComponent<BoxCollider> ().enabled = false;
	}

	public void OnFaceWashTubeFinish()
	{
		screenItems [3].SetActive (false);
		dropGesture.SetActive (true);
	}

	public void OnFaceWashDropGestureActive()
	{
		
	}

	public void OnNextButtonClicked()
	{
		AdManager.Instance.ShowInterstitial ();
		Singleton<SoundManager>.Instance.PlayButtonClickSound();
		GameNavigationController.Instance.PushPanel (GameNavigationController.GameState.MakeupPanel);
	}

	public void OnPreviousButtonClicked()
	{
		Singleton<SoundManager>.Instance.PlayPreviousClickSound();
		GameNavigationController.Instance.PopMenu();
	}
}
