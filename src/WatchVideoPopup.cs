/*
 * Popup that pops itself off the navigation stack, and also requests a rewarded video when the
 * watch button is pressed.
 */
using UnityEngine;

public class WatchVideoPopup : BasePanel {

	// Use this for initialization
	void Start () {
	
	}

	public void OnWatchVideoButtonClicked()
	{
		GameNavigationController.Instance.PopMenu ();
		AdManager.Instance.ShowRewardedVedio ();
	}

	public void OnCancelButtonClicked()
	{
		GameNavigationController.Instance.PopMenu ();
	}
}
