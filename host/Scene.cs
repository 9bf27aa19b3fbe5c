using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using GameState = GameNavigationController.GameState;

/// <summary>
/// Builds what Unity's scene file and prefabs would hold: the managers, and one panel prefab per
/// state handed to GameNavigationController, every field wired. Textures other than the catalogue
/// PNGs, and every sound, are blank placeholders named after their field.
/// </summary>
public static class Scene
{
	public static readonly string[] categories = { "Blushon", "LipStick", "Lenses", "EyeMakeup", "Mascara", "EyePencil", "Hair", "Tiara" };
	static readonly string[] lockFields = { "blushonsLocks", "lipsticksLocks", "lensesLocks", "eyeMakeupLocks", "maskaraLocks", "eyePencilLocks", "hairsLocks", "tiarasLocks" };
	static readonly string[] lookParts = { "Blushon", "LipStick", "Lenses", "EyeMakeup", "Mascara", "EyePencil", "HairStyle", "Tiara" };

	public static void Build() {
		GameObject gameManager = new GameObject("GameManager");
		gameManager.tag = "GameManager";
		GameManager manager = gameManager.AddComponent<GameManager>();
		manager.RateUsLink = "https://play.google.com/store/apps/details?id=com.example.makeupgame";
		manager.moreAppsLink = "https://studio.example/games";

		GameObject soundManager = new GameObject("SoundManager");
		soundManager.AddComponent<AudioSource>();
		SoundManager sounds = soundManager.AddComponent<SoundManager>();
		sounds.isSound = true;
		sounds.isMultipleSounds = true;
		foreach (FieldInfo field in typeof(SoundManager).GetFields())
			if (field.FieldType == typeof(AudioClip)) field.SetValue(sounds, new AudioClip { name = field.Name });
		sounds.inGameLoopAudioSource = Child(soundManager, "InGameLoop").AddComponent<AudioSource>();

		AdManager ads = new GameObject("AdManager").AddComponent<AdManager>();
		ads.adAndroidBannerId = "ca-app-pub-3940256099942544/6300978111";
		ads.adAndroidInterstitialId = "ca-app-pub-3940256099942544/1033173712";
		ads.adAndroidrewardedId = "ca-app-pub-3940256099942544/5224354917";

		new GameObject("InAppPurchases").AddComponent<InAppPurchases>();

		GameObject shine = new GameObject("ShineParticles");
		shine.AddComponent<ParticleEmitter>();
		shine.AddComponent<AudioSource>().clip = new AudioClip { name = "shineSound" };
		shine.AddComponent<EmitShineParticles>();
		shine.AddComponent<Renderer>().sharedMaterial = new Material { name = "shineMaterial", renderQueue = 2000 };
		shine.AddComponent<SetRenderQueue>().renderQueue = 3100;

		new GameObject("Navigation").AddComponent<GameNavigationController>().panelPrefabs = new BasePanel[] {
			MainMenu(),
			Panel<PrivacyPolicyPanel>(GameState.PrivacyPolicy, true),
			Panel<SelectionScreenPanel>(GameState.SelectionScene, false),
			Washing(),
			Makeup(),
			Panel<WatchVideoPopup>(GameState.WatchVideoPopup, true),
			Panel<TryLaterVideoPopup>(GameState.TryLaterVidepPopup, true),
			FinalPhoto(),
			Rate(),
		};
	}

	static BasePanel MainMenu() {
		MainMenuPanel menu = Panel<MainMenuPanel>(GameState.MainMenu, false);
		menu.soundOn = Child(menu.gameObject, "SoundOn");
		menu.soundOff = Child(menu.gameObject, "SoundOff");
		menu.playButton = Widget(menu.gameObject, "PlayButton");
		return menu;
	}

	static BasePanel Rate() {
		RateScript rate = Panel<RateScript>(GameState.RateUs, true);
		rate.emptyStar = Art("emptyStar");
		rate.fullStar = Art("fullStar");
		rate.starsRoot = Child(rate.gameObject, "Stars");
		for (int i = 1; i <= 5; i++) Widget(rate.starsRoot, i.ToString()).mainTexture = rate.emptyStar;
		return rate;
	}

	static BasePanel Washing() {
		WashingPanel washing = Panel<WashingPanel>(GameState.WashingPanel, false);
		GameObject root = washing.gameObject;
		washing.characters = Numbered(root, "Girl");
		washing.characterHair = Numbered(root, "Hair");
		GameObject face = Child(root, "Face");
		UITexture dirt = Widget(face, "Dirt");
		Wet(face, "Foam", "foam");
		UITexture waterDrops = Wet(face, "WaterDrops", "waterDrops");

		string[] tools = { "FaceWash", "Shower", "Towel" };
		GameObject table = Child(root, "Table");
		washing.tableItems = new GameObject[3];
		washing.tableItemsChildPosition = new TweenPosition[6];
		washing.tableItemsChildScaling = new TweenScale[6];
		for (int i = 0; i < 3; i++) {
			GameObject item = washing.tableItems[i] = Child(table, tools[i]);
			item.AddComponent<UITexture>();
			TweenScale grow = item.AddComponent<TweenScale>();
			grow.to = new Vector3(1.1f, 1.1f, 1f);
			grow.enabled = i == 0;
			item.AddComponent<BoxCollider>().enabled = i == 0;
			for (int j = 0; j < 2; j++) {
				GameObject child = Child(item, j == 0 ? "A" : "B", j == 0);
				washing.tableItemsChildPosition[2 * i + j] = Tween<TweenPosition>(child);
				washing.tableItemsChildScaling[2 * i + j] = Tween<TweenScale>(child);
			}
		}

		GameObject faceWashTool = Child(root, "FaceWashTool", false);
		GameObject showerTool = Child(root, "ShowerTool", false);
		GameObject towelTool = Child(root, "TowelTool", false);
		TweenScale tube = Child(root, "FaceWashTube", false).AddComponent<TweenScale>();
		tube.eventReceiver = root;
		tube.callWhenFinished = "OnFaceWashTubeFinish";
		washing.screenItems = new[] { faceWashTool, showerTool, towelTool, tube.gameObject };
		TweenScale nextButton = Tween<TweenScale>(Child(root, "NextButton"));
		nextButton.transform.localScale = nextButton.from = new Vector3(0f, 0f, 0f);

		FaceWash faceWash = Tool<FaceWash>(faceWashTool, faceWashTool, washing, 0);
		faceWash.soapParticle = Child(faceWashTool, "Soap").AddComponent<ParticleEmitter>();
		faceWash.tableItems = washing.tableItems[1].GetComponent<TweenScale>();
		faceWash.faceWashButton = washing.tableItems[0].GetComponent<UITexture>();
		faceWash.dirt = dirt;
		washing.dropGesture = faceWash.gesture;

		GameObject nozzle = Child(showerTool, "Nozzle");
		Shower shower = Tool<Shower>(nozzle, showerTool, washing, 1);
		shower.showerParticleRight = Child(nozzle, "WaterRight").AddComponent<ParticleEmitter>();
		shower.showerParticleLeft = Child(nozzle, "WaterLeft").AddComponent<ParticleEmitter>();
		shower.showerContainer = showerTool;
		shower.waterDrops = waterDrops;
		shower.tableItems = washing.tableItems[2].GetComponent<TweenScale>();
		shower.showerButton = washing.tableItems[1].GetComponent<UITexture>();

		Towel towel = Tool<Towel>(towelTool, towelTool, washing, 2);
		towel.towelButton = washing.tableItems[2].GetComponent<UITexture>();
		towel.nextButton = nextButton;
		return washing;
	}

	// A washing tool with a collider, its Gesture (off for the face wash, until the tube is done)
	// and ProgressBar, and the tweens of table item k.
	static T Tool<T>(GameObject holder, GameObject container, WashingPanel washing, int k) where T : MonoBehaviour {
		T tool = holder.AddComponent<T>();
		holder.AddComponent<BoxCollider>();
		Set(tool, "gesture", Child(container, "Gesture", k != 0));
		Set(tool, "progressBar", Child(container, "ProgressBar").AddComponent<UIProgressBar>());
		Set(tool, "tableItemsChildScale", new[] { washing.tableItemsChildScaling[2 * k], washing.tableItemsChildScaling[2 * k + 1] });
		Set(tool, "tableItemsChildPosition", new[] { washing.tableItemsChildPosition[2 * k], washing.tableItemsChildPosition[2 * k + 1] });
		return tool;
	}

	static UITexture Wet(GameObject face, string name, string tag) {
		UITexture layer = Widget(face, name);
		layer.alpha = 0f;
		layer.gameObject.tag = tag;
		layer.gameObject.AddComponent<BoxCollider>();
		return layer;
	}

	static BasePanel Makeup() {
		MakeupPanel makeup = Panel<MakeupPanel>(GameState.MakeupPanel, false);
		GameObject root = makeup.gameObject;
		makeup.character = Numbered(root, "Girl");
		makeup.hair = Numbered(root, "Hair");
		GameObject buttons = Child(root, "Buttons");
		GameObject grids = Child(root, "Grids");
		Dictionary<string, BaseItem>[] catalogues = {
			DataProvider.getBlushOnList(), DataProvider.getLipsList(), DataProvider.getEyeLensesList(), DataProvider.getEyeMakeupList(),
			DataProvider.getMaskaraLashesList(), DataProvider.getEyePencilList(), DataProvider.getHairsList(), DataProvider.getTiaraList(),
		};
		makeup.buttonChilPos = new TweenPosition[16];
		makeup.buttonChilscl = new TweenScale[16];
		makeup.selectedCircle = new GameObject[8];
		makeup.sideGrids = new GameObject[8];
		for (int k = 0; k < 8; k++) {
			GameObject button = Child(buttons, categories[k]);
			for (int j = 0; j < 2; j++) {
				GameObject part = Child(button, j == 0 ? "Icon" : "Label");
				makeup.buttonChilPos[2 * k + j] = Tween<TweenPosition>(part);
				makeup.buttonChilscl[2 * k + j] = Tween<TweenScale>(part);
			}
			makeup.selectedCircle[k] = Child(button, "Circle", false);
			GameObject grid = makeup.sideGrids[k] = Child(grids, categories[k], false);
			Tween<TweenPosition>(grid);
			List<GameObject> locks = new List<GameObject>();
			foreach (string key in catalogues[k].Keys) {
				UITexture item = Widget(grid, key);
				item.mainTexture = Resources.Load<Texture>(categories[k] + "/" + key);
				locks.Add(Child(item.gameObject, "Lock"));
			}
			Set(makeup, lockFields[k], locks.ToArray());
		}
		Look(makeup, true);
		makeup.lipStick.mainTexture = makeup.defaultLipstick = Art("defaultLipstick");
		makeup.lenses.mainTexture = makeup.defaultLens = Art("defaultLens");
		makeup.mascara.mainTexture = makeup.defaultMascara = Art("defaultMascara");
		makeup.eyePencil.mainTexture = makeup.defaultEyePencil = Art("defaultEyePencil");
		makeup.tiaraOnScreen = makeup.tiara.gameObject;
		makeup.tiaraPanel = Tween<TweenPosition>(Child(root, "TiaraTools"));
		return makeup;
	}

	static BasePanel FinalPhoto() {
		FinalPhotoPanel photo = Panel<FinalPhotoPanel>(GameState.FinalPhotoPanel, false);
		photo.girls = Numbered(photo.gameObject, "Girl");
		photo.hairs = Numbered(photo.gameObject, "Hair");
		Look(photo, false);
		return photo;
	}

	// The eight look widgets under Look, set into the panel's fields of the same names; on the
	// makeup screen lipstick, lenses, mascara and eye pencil start shown.
	static void Look(BasePanel panel, bool makeup) {
		GameObject look = Child(panel.gameObject, "Look");
		foreach (string part in lookParts) {
			bool shown = makeup && (part == "LipStick" || part == "Lenses" || part == "Mascara" || part == "EyePencil");
			Set(panel, char.ToLower(part[0]) + part.Substring(1), Widget(look, part, shown));
		}
		GameObject tiara = look.transform.Find("Tiara").gameObject;
		tiara.AddComponent<BoxCollider>();
		tiara.AddComponent<UIDragObject>();
	}

	// A prefab: an inactive root that the navigation clones and shows.
	static T Panel<T>(GameState state, bool popup) where T : BasePanel {
		GameObject root = new GameObject(state.ToString());
		root.SetActive(false);
		T panel = root.AddComponent<T>();
		panel.state = state;
		panel.isPopup = popup;
		return panel;
	}

	static GameObject Child(GameObject parent, string name, bool active = true) {
		GameObject child = new GameObject(name);
		child.transform.parent = parent.transform;
		child.SetActive(active);
		return child;
	}

	static GameObject[] Numbered(GameObject parent, string name) {
		GameObject[] children = new GameObject[4];
		for (int i = 0; i < 4; i++) children[i] = Child(parent, name + (i + 1), false);
		return children;
	}

	static UITexture Widget(GameObject parent, string name, bool active = true) {
		return Child(parent, name, active).AddComponent<UITexture>();
	}

	static T Tween<T>(GameObject go) where T : UITweener {
		T tween = go.AddComponent<T>();
		tween.enabled = false;
		return tween;
	}

	static Texture Art(string name) {
		return new Texture { name = name, width = 64, height = 64 };
	}

	static void Set(object target, string field, object value) {
		target.GetType().GetField(field).SetValue(target, value);
	}
}
