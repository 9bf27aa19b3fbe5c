using UnityEngine;

/// <summary>
/// Instance is the one in the scene, made on a new object when there is none. Once
/// applicationIsQuitting is set, Instance is null, so nothing is made while the game shuts down.
/// </summary>
public class Singleton<T> : MonoBehaviour where T : MonoBehaviour {

	private static T instance;

	protected static bool applicationIsQuitting = false;

	public static T Instance {
		get {
			if (applicationIsQuitting) {
				return null;
			}
			if (instance == null) {
				instance = (T)FindObjectOfType(typeof(T));
				if (instance == null) {
					instance = new GameObject(typeof(T).Name).AddComponent<T>();
				}
			}
			return instance;
		}
	}
}
