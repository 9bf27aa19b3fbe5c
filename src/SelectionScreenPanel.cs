/*
 * Character picker that shows the banner ad. Each of its four buttons stores its character as an
 * index from 1 to 4 on GameManager, plays the selection sound and pushes the washing panel.
 */
using UnityEngine;

public class SelectionScreenPanel : BasePanel
{
    // Use this for initialization
    void Start()
    {
		AdManager.Instance.showBanner();
    }

    public void OnCharacterBlossomClicked()
    {
        // MakeupPanel turns this value into array slot index minus one, so the four buttons must
        // keep the values 1–4 in the same order as its character and hair arrays.
        Singleton<GameManager>.Instance.characterSelectionIndex = 1;
        Singleton<SoundManager>.Instance.PlayCharacterSelectionSound();
        GameNavigationController.Instance.PushPanel(GameNavigationController.GameState.WashingPanel);
    }

    public void OnCharacterBellaClicked()
    {
        Singleton<GameManager>.Instance.characterSelectionIndex = 2;
        Singleton<SoundManager>.Instance.PlayCharacterSelectionSound();
        GameNavigationController.Instance.PushPanel(GameNavigationController.GameState.WashingPanel);
    }

    public void OnCharacterVoiletClicked()
    {
        Singleton<GameManager>.Instance.characterSelectionIndex = 3;
        Singleton<SoundManager>.Instance.PlayCharacterSelectionSound();
        GameNavigationController.Instance.PushPanel(GameNavigationController.GameState.WashingPanel);
    }

    public void OnCharacterEmmaClicked()
    {
        Singleton<GameManager>.Instance.characterSelectionIndex = 4;
        Singleton<SoundManager>.Instance.PlayCharacterSelectionSound();
        GameNavigationController.Instance.PushPanel(GameNavigationController.GameState.WashingPanel);
    }
}
