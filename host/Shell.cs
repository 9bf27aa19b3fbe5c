using System;
using System.Globalization;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Turns typed commands into what Unity, NGUI and the physics would do, and runs a frame after
/// each: "path Method [arg] [xN]", "drag path x y", "wait seconds", "show".
/// </summary>
public static class Shell
{
	// Only the biller may answer a purchase or a restore.
	static readonly string[] billerAnswers = { "OnPurchaseComplete", "OnTransactionsRestored" };

	public static void Start() {
		Scene.Build();
		Engine.Run(0f);
	}

	public static void Run(string line) {
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		try {
			if (words.Length == 0) return;
			if (words[0] == "show") {
				Show();
			} else if (words[0] == "wait") {
				Engine.Run(Number(words[1]));
			} else if (words[0] == "drag") {
				Transform dragged = Find(words[1]).transform;
				Collider collider = dragged.GetComponent<Collider>();
				UIDragObject drag = dragged.GetComponent<UIDragObject>();
				if ((collider != null && !collider.enabled) || (drag != null && !drag.enabled)) throw new Exception("cannot drag " + words[1]);
				dragged.localPosition = new Vector3(Number(words[2]), Number(words[3]), dragged.localPosition.z);
				Engine.Run(0f);
			} else {
				Send(words);
			}
		} catch (Exception e) {
			Console.WriteLine("error: " + e.Message);
		}
	}

	static void Send(string[] words) {
		GameObject target = Find(words[0]);
		int last = words.Length - 1;
		int times = 1;
		if (last >= 2 && words[last].StartsWith("x") && int.TryParse(words[last].Substring(1), out int n)) {
			times = n;
			last--;
		}
		MethodInfo method = null;
		foreach (Component c in target.GetComponents<Component>()) method = method ?? Engine.Method(c.GetType(), words[1]);
		if (method == null || Array.IndexOf(billerAnswers, words[1]) >= 0) throw new Exception("no method " + words[1] + " on " + words[0]);
		object value = last >= 2 ? Value(words[2], method.GetParameters()[0].ParameterType) : null;
		for (int i = 0; i < times; i++) {
			target.SendMessage(words[1], value);
			Engine.Run(0f);
		}
	}

	static object Value(string word, Type type) {
		if (type == typeof(GameObject)) return Find(word);
		if (typeof(Component).IsAssignableFrom(type)) return Find(word).GetComponent(type);
		if (type.IsEnum) return Enum.Parse(type, word);
		return Convert.ChangeType(word, type, CultureInfo.InvariantCulture);
	}

	static float Number(string word) {
		return float.Parse(word, CultureInfo.InvariantCulture);
	}

	/// <summary>
	/// The object at a path that starts at an active scene root, a manager or a panel.
	/// </summary>
	public static GameObject Find(string path) {
		string[] parts = path.Split('/', 2);
		GameObject root = GameObject.Find(parts[0]);
		Transform found = root == null ? null : parts.Length == 1 ? root.transform : root.transform.Find(parts[1]);
		if (found == null) throw new Exception("no object at " + path);
		return found.gameObject;
	}

	static void Show() {
		GameNavigationController navigation = GameNavigationController.Instance;
		Console.WriteLine("panels: " + string.Join(" > ", navigation.stack));
		foreach (BasePanel panel in navigation.panels)
			if (panel != null) Print(panel.transform, "");
		GameManager look = Singleton<GameManager>.Instance;
		Console.WriteLine("look: blushon=" + Name(look.blushon) + " lipStick=" + Name(look.lipStick) + " lenses=" + Name(look.lenses)
			+ " eyeMakeup=" + Name(look.eyeMakeup) + " mascara=" + Name(look.mascara) + " eyePencil=" + Name(look.eyePencil)
			+ " hair=" + Name(look.hair) + " tiara=" + Name(look.tiara) + " at " + look.tiaraPos + " turned " + look.tiaraRotation + " scaled " + look.tiaraScale);
	}

	static void Print(Transform t, string indent) {
		if (!t.gameObject.activeSelf) return;
		string line = indent + t.gameObject.name;
		UITexture widget = t.GetComponent<UITexture>();
		if (widget != null) line += " texture=" + Name(widget.mainTexture ? widget.mainTexture.name : null) + " alpha=" + widget.alpha.ToString("0.###", CultureInfo.InvariantCulture) + (widget.enabled ? "" : " hidden");
		UIProgressBar bar = t.GetComponent<UIProgressBar>();
		if (bar != null) line += " progress=" + bar.value.ToString("0.###", CultureInfo.InvariantCulture);
		TweenPosition move = t.GetComponent<TweenPosition>();
		if (move != null) line += " at=" + t.localPosition + " " + move.direction;
		TweenScale scale = t.GetComponent<TweenScale>();
		if (scale != null) line += " scale=" + t.localScale + " " + scale.direction;
		ParticleEmitter emitter = t.GetComponent<ParticleEmitter>();
		if (emitter != null) line += emitter.emit ? " emitting" : " still";
		Collider collider = t.GetComponent<Collider>();
		if (collider != null) line += collider.enabled ? " collider=on" : " collider=off";
		Console.WriteLine(line);
		foreach (Transform child in t) Print(child, indent + "  ");
	}

	static string Name(string name) {
		return name ?? "-";
	}
}
