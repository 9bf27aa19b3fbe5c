using UnityEngine;

/// <summary>
/// The base of every panel: the state it stands for, and whether it is a popup that lies over the
/// panel below.
/// </summary>
public class BasePanel : MonoBehaviour {

	public GameNavigationController.GameState state;
	public bool isPopup;
}
