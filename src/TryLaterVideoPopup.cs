/*
 * Popup whose only action, the OK button, pops it off the navigation stack.
 */
using UnityEngine;

public class TryLaterVideoPopup : BasePanel
{
	// Use this for initialization
	void Start ()
    {

	}
	
	public void OnOKButtonClicked()
    {
        GameNavigationController.Instance.PopMenu();
    }
}
