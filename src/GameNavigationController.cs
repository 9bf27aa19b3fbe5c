using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Keeps the stack of panels. A popup lies over the panel below, which stays as it is; a full panel
/// replaces the panels below, which are destroyed and made fresh from their prefabs when the stack
/// returns to them.
/// </summary>
public class GameNavigationController : MonoBehaviour {

	public enum GameState {
		MainMenu,
		PrivacyPolicy,
		SelectionScene,
		WashingPanel,
		MakeupPanel,
		WatchVideoPopup,
		TryLaterVidepPopup,
		FinalPhotoPanel,
		RateUs
	}

	public static GameNavigationController Instance;

	public BasePanel[] panelPrefabs;

	public List<GameState> stack = new List<GameState>();
	// The live panel of each stack entry, null while it is replaced.
	public List<BasePanel> panels = new List<BasePanel>();

	void Awake () {
		Instance = this;
	}

	void Start () {
		PushPanel (GameState.MainMenu);
	}

	public void PushPanel (GameState state) {
		if (!Prefab (state).isPopup) {
			for (int i = 0; i < panels.Count; i++) {
				Hide (i);
			}
		}
		stack.Add (state);
		panels.Add (null);
		Show ();
	}

	public void PopMenu () {
		Pop ();
		Show ();
	}

	public void PopMenuToState (GameState state) {
		while (stack [stack.Count - 1] != state) {
			Pop ();
		}
		Show ();
	}

	void Pop () {
		Hide (stack.Count - 1);
		stack.RemoveAt (stack.Count - 1);
		panels.RemoveAt (panels.Count - 1);
	}

	void Hide (int i) {
		if (panels [i] != null) {
			Destroy (panels [i].gameObject);
			panels [i] = null;
		}
	}

	// Makes the top panel and the popups over it from their prefabs where they are not alive.
	void Show () {
		int first = stack.Count - 1;
		while (first > 0 && Prefab (stack [first]).isPopup) {
			first--;
		}
		for (int i = first; i < stack.Count; i++) {
			if (panels [i] == null) {
				panels [i] = Instantiate (Prefab (stack [i]));
				panels [i].gameObject.SetActive (true);
			}
		}
	}

	BasePanel Prefab (GameState state) {
		foreach (BasePanel panel in panelPrefabs) {
			if (panel.state == state) {
				return panel;
			}
		}
		return null;
	}
}
