/*
 * Panel whose OK button closes it by popping the navigation stack.
 */
using UnityEngine;

public class PrivacyPolicyPanel : BasePanel
{
    // Use this for initialization
    void Start()
    {

    }


    public void OnOkButtonClicked()
    {
        GameNavigationController.Instance.PopMenu();
    }


}
