// The host's part, which Unity would play: registers the build list, builds each scene's objects in
// code (engine scenes are not written; clips are named blank placeholders), loads scene 0, runs frames
// of one fixed length and takes a player's commands from standard input, one a line.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// 0.02 seconds is the length of every frame, so a wait of 7.6 seconds runs 380 frames and one of
/// 0.9 seconds runs 45.
/// </summary>
public static class Program {
	public const float FrameLength = 0.02f;
	/// <summary>
	/// The behaviour returned by the builder of the scene that was loaded last; each click command
	/// calls a method on it, so after a scene change clicks go to the new scene's script.
	/// </summary>
	static MonoBehaviour script;
	/// <summary>
	/// Set only through Application.quitting; once true, the input loop and any frames still left
	/// in a wait both stop.
	/// </summary>
	static bool quit;

	public static void Main() {
		Start();
		// Reads one command a line until input ends or the game quits.
		for (string line; !quit && (line = Console.ReadLine()) != null; )
			Command(line);
	}

	public static void Start() {
		// Subscribed before scene 0 loads, so a quit raised by that scene's scripts is caught too.
		Application.quitting += () => quit = true;
		Register(0, "MainMenu", MainMenuScene);
		// The mission picker gets 4 entries and each level picker gets 5, which gives the 20
		// levels that the gameplay scene builds.
		Register(1, "MissionSelection", () => Picker<MissionSelection>("Mission", 4));
		Register(2, "LevelSelection1", () => Picker<LevelSelection1>("Level", 5));
		Register(3, "LevelSelection2", () => Picker<LevelSelection2>("Level", 5));
		Register(4, "LevelSelection3", () => Picker<LevelSelection3>("Level", 5));
		Register(5, "LevelSelection4", () => Picker<LevelSelection4>("Level", 5));
		Register(6, "Gameplay", GameplayScene);
		// Builds, wakes and starts the main menu; no frame has run until the first command.
		SceneManager.Load(0);
	}

	/// <summary>
	/// Wraps the builder so that its result becomes the clickable script. The builder runs inside
	/// SceneManager.Load while scene building is flagged, so the SetActive calls in Make wake
	/// nothing until the whole scene exists.
	/// </summary>
	static void Register(int index, string name, Func<MonoBehaviour> build) => SceneManager.Register(index, name, () => script = build());

	/// <summary>Runs one command, then one frame, or the frames that a wait asks for.</summary>
	public static void Command(string line) {
		// Empty entries are dropped, so extra spaces don't matter; a blank line has no first word
		// and falls to the default case.
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		// Every accepted command runs one frame afterwards, except a wait, which sets its own
		// count.
		int frames = 1;
		switch (words.FirstOrDefault()) {
			case "click" when words.Length == 2:
				// Finds only a public method that takes no arguments; a method with the name that
				// only has parameters gives null here.
				MethodInfo method = script.GetType().GetMethod(words[1], Type.EmptyTypes);
				if (method == null) {
					Console.WriteLine("no method " + words[1] + " in " + script.GetType().Name);
					// Returning here runs no frame, as for every rejected command.
					return;
				}
				try {
					method.Invoke(script, null);
				} catch (TargetInvocationException e) {
					// The clicked method's own exception is reported by its message, and the frame
					// still runs after it.
					Console.WriteLine("[error] " + e.InnerException.Message);
				}
				break;
			// Enum.TryParse matches the name exactly, so "escape" is rejected. The key counts as
			// pressed only during the next frame, because RunFrame clears it.
			case "key" when words.Length == 2 && Enum.TryParse(words[1], out KeyCode key):
				SceneManager.PressKey(key);
				break;
			// The invariant culture makes "7.6" parse the same on any machine locale.
			case "wait" when words.Length == 2 && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds):
				// Rounded to whole frames: 64.5 / 0.02 gives 3225. A zero or negative time gives
				// no frame, because the loop below needs a positive count.
				frames = (int)Math.Round(seconds / FrameLength);
				break;
			case "touch" when words.Length == 3:
				// Both names are looked up before the check, so each missing one gets its own
				// message.
				GameObject a = Find(words[1]), b = Find(words[2]);
				if (a == null || b == null)
					return;
				// Sends the enter and stay messages in one go, within this command's frame.
				SceneManager.Meet(a, b);
				break;
			case "show" when words.Length == 1:
				Show();
				break;
			case "show" when words.Length == 2:
				GameObject shown = Find(words[1]);
				if (shown == null)
					return;
				// Prints the object's world position and rotation and each component's type, with
				// :on or :off for those that can be disabled.
				Console.WriteLine($"{shown.name} {(shown.activeInHierarchy ? "active" : "inactive")} position {shown.transform.position} rotation {shown.transform.rotation} "
					+ string.Join(" ", shown.GetComponents<Component>().Select(c => c.GetType().Name + (c is Behaviour on ? (on.enabled ? ":on" : ":off") : ""))));
				break;
			default:
				// Also reached when a known command has the wrong number of words or a value that
				// won't parse.
				Console.WriteLine("no command: " + line);
				return;
		}
		// A quit partway through a long wait stops the frames at once.
		for (int i = 0; i < frames && !quit; i++)
			SceneManager.RunFrame(FrameLength);
	}

	static GameObject Find(string name) {
		// Returns the first object made with that name in the loaded scene, or null.
		GameObject found = SceneManager.objects.Find(o => o.name == name);
		if (found == null)
			Console.WriteLine("no object " + name);
		return found;
	}

	static void Show() {
		Console.WriteLine("scene " + SceneManager.sceneName);
		Console.WriteLine("timeScale " + Time.timeScale.ToString(CultureInfo.InvariantCulture));
		// Only objects active in the hierarchy are listed, and only their enabled texts; newlines
		// are escaped so each text stays on one line.
		GameObject[] active = SceneManager.objects.Where(o => o.activeInHierarchy).ToArray();
		Console.WriteLine("active " + string.Join(" ", active.Select(o => o.name)));
		foreach (Text text in active.Select(o => o.GetComponent<Text>()).Where(t => t != null && t.enabled))
			Console.WriteLine($"text {text.gameObject.name} {text.text.Replace("\n", "\\n")}");
		// Sorted by key so that the listing comes out in the same order every time.
		foreach (var pref in PlayerPrefs.saved.OrderBy(p => p.Key))
			Console.WriteLine($"pref {pref.Key} {pref.Value}");
	}

	static GameObject Make(string name, bool active = true, GameObject parent = null, string tag = "Untagged") {
		GameObject made = new GameObject(name) { tag = tag };
		// A null parent leaves the object at the root.
		made.transform.SetParent(parent?.transform);
		// Making an object inactive here hides its whole subtree, because activeInHierarchy checks
		// every parent.
		made.SetActive(active);
		return made;
	}

	static AudioClip Clip(string name) => new AudioClip { name = name };

	static MonoBehaviour MainMenuScene() {
		GameObject menuObject = Make("MainMenu");
		menuObject.AddComponent<AudioSource>();
		MainMenu menu = menuObject.AddComponent<MainMenu>();
		menu.buttonSound = Clip("ButtonClick");
		menu.play = Make("play");
		menu.exit = Make("exit");
		menu.fb = Make("fb");
		menu.moreapps = Make("moreapps");
		// The exit dialog and loading image start hidden; the menu's script shows them.
		menu.dialogexit = Make("dialogexit", false);
		menu.LoadingImg = Make("LoadingImg", false);
		return menu;
	}

	/// <summary>The mission picker and the four level pickers share their fields' names.</summary>
	static MonoBehaviour Picker<T>(string item, int count) where T : MonoBehaviour, new() {
		GameObject pickerObject = Make(typeof(T).Name);
		pickerObject.AddComponent<AudioSource>();
		// dynamic lets one builder fill the same-named fields of five unrelated types; a missing
		// field fails only when this line runs.
		dynamic picker = pickerObject.AddComponent<T>();
		// Names come out as Mission1Button to Mission4Button, or Level1Button to Level5Button.
		// Only the first button starts enabled, and every lock starts active.
		picker.LevelButtons = Enumerable.Range(1, count).Select(i => {
			GameObject button = Make(item + i + "Button");
			button.AddComponent<Button>().enabled = i == 1;
			return button;
		}).ToArray();
		picker.Locks = Enumerable.Range(1, count).Select(i => Make(item + i + "Lock")).ToArray();
		picker.loadingIMG = Make("loadingIMG", false);
		picker.buttonSound = Clip("ButtonClick");
		return picker;
	}

	/// <summary>GameManager's object comes first: its Start resets what CollisionManager's Start reads.</summary>
	static MonoBehaviour GameplayScene() {
		// StartAll goes through objects in the order they were made, so GameManager's Start runs
		// before the Player's CollisionManager.
		GameManager game = Make("GameManager").AddComponent<GameManager>();
		game.Levels = new GameObject[20];
		// Level 1 has no start point: level n uses LevelPositions[n - 2]. Level 16, for example,
		// uses LevelPositions[14], named Start16, at (160, 0, 80) and turned 160 degrees about y.
		game.LevelPositions = new GameObject[19];
		GameObject[] points = new GameObject[20];
		for (int level = 1; level <= 20; level++) {
			// Every level root starts hidden, which also hides its finish and fireworks.
			GameObject root = game.Levels[level - 1] = Make("Level" + level, false);
			GameObject finish = Make("Finish" + level, true, root, "FinishPoint");
			finish.AddComponent<BoxCollider>().isTrigger = true;
			GameObject fireworks = Make("Fireworks" + level, false, finish);
			// A duration of 2 means IsAlive turns false 2 seconds after the fireworks become
			// active.
			fireworks.AddComponent<ParticleSystem>().duration = 2f;
			fireworks.AddComponent<CFX_AutoDestructShuriken>();
			if (level > 1) {
				GameObject start = game.LevelPositions[level - 2] = Make("Start" + level);
				start.transform.position = new Vector3(level * 10, 0, level * 5);
				start.transform.rotation = Quaternion.AngleAxis(level * 10, Vector3.up);
			}
			// Fills the public array fields Level1 to Level20 and Level1Inactive to
			// Level20Inactive by name, each with one object: a hidden "On" object and a shown
			// "Off" object.
			typeof(GameManager).GetField("Level" + level).SetValue(game, new[] { Make("Level" + level + "On", false) });
			typeof(GameManager).GetField("Level" + level + "Inactive").SetValue(game, new[] { Make("Level" + level + "Off") });
			points[level - 1] = Make("Points" + level);
			// All levels share these three marker places; all markers start hidden, under their
			// level's Points object.
			Vector3[] places = { new Vector3(0, 0, 10), new Vector3(10, 0, 0), new Vector3(0, 0, -10) };
			for (int marker = 1; marker <= 3; marker++) {
				GameObject point = Make("L" + level + "Marker" + marker, false, points[level - 1], "destPoints");
				point.AddComponent<BoxCollider>().isTrigger = true;
				point.transform.position = places[marker - 1];
			}
		}
		game.Controls = Make("Controls");
		game.Pausebtn = Make("Pausebtn");
		game.Timebar = Make("Timebar");
		game.Timebar.AddComponent<TimeManagerScript>().TimeText = Make("TimeText", true, game.Timebar).AddComponent<Text>();
		game.CoinBar = Make("CoinBar");
		game.TextCoin = Make("TextCoin", true, game.CoinBar).AddComponent<Text>();
		game.MissionDialouge = Make("MissionDialouge", false);
		game.TextMission = Make("TextMission", true, game.MissionDialouge).AddComponent<Text>();
		game.PauseDialouge = Make("PauseDialouge", false);
		game.SuccessDialouge = Make("SuccessDialouge", false);
		game.FailDialouge = Make("FailDialouge", false);
		game.SuccessClip = Clip("Success");
		game.FailClip = Clip("Fail");
		game.ButtonSound = Clip("ButtonClick");

		// Tagged Player so that scripts can find it by tag.
		GameObject player = game.Player = Make("Player", tag: "Player");
		player.AddComponent<BoxCollider>();
		player.AddComponent<AudioSource>();
		GameObject mount = Make("CameraMount", true, player);
		// Set locally, so the mount sits 2 up and 4 behind the player, tilted 10 degrees about x,
		// wherever the player is.
		mount.transform.localPosition = new Vector3(0, 2, -4);
		mount.transform.localRotation = Quaternion.AngleAxis(10, new Vector3(1, 0, 0));
		Make("Rider", true, player);
		CollisionManager collisions = player.AddComponent<CollisionManager>();
		collisions.CheckPointSound = Clip("Checkpoint");
		collisions.LevelPoints = points;

		GameObject camera = game.MainCamera = Make("MainCamera");
		camera.transform.position = new Vector3(0, 3, -8);
		camera.AddComponent<AudioSource>();
		collisions.bikeCam = camera.AddComponent<BikeCamera>();
		camera.AddComponent<CameraClass>().target = player.transform;
		Make("Arrow").AddComponent<LookAtTarget>();
		Make("FollowCamera").AddComponent<CameraScript>().target = mount.transform;
		GameObject rear = Make("RearCamera");
		rear.transform.position = new Vector3(0, 0, -5);
		rear.AddComponent<RearLookAt>().target = player.transform;
		for (int coin = 1; coin <= 2; coin++) {
			GameObject coinObject = Make("Coin" + coin);
			coinObject.transform.position = new Vector3(coin * 3, 0, 20);
			// The coins are triggers at (3, 0, 20) and (6, 0, 20), so touching one sends trigger
			// messages, not collision messages.
			coinObject.AddComponent<BoxCollider>().isTrigger = true;
			coinObject.AddComponent<CoinScript>();
		}
		// The floor's collider is not a trigger, so a touch with the Player sends collision
		// messages.
		Make("Floor", tag: "Floor").AddComponent<BoxCollider>();
		GameObject box = Make("CollisionBox");
		box.AddComponent<BoxCollider>();
		box.AddComponent<CollisionScript>();
		Make("CheckpointBox", tag: "Checkpoint").AddComponent<BoxCollider>();
		return game;
	}
}
