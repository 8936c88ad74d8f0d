// The start: builds the three scenes as the engine's scene files and prefabs would, with only the
// objects, components and links that the scripts look up or are handed (art is left blank), loads
// scene 0 and runs the typed commands read from standard input, one a line.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public static class Program {
	const string Usage = "commands: wait S | tap X Y [X Y ...] | key Escape | show | quit";

	/// <summary>
	/// Scenes are registered in build order, so indexes and scene names line up: Splash is 0, Menu
	/// 1, MainStage 2, and Load(0) starts at Splash.
	/// </summary>
	public static void Main() {
		Engine.scenes.Add(("Splash", Splash));
		Engine.scenes.Add(("Menu", Menu));
		Engine.scenes.Add(("MainStage", MainStage));
		Engine.Load(0);
		string line;
		// Reading stops on Application.Quit, at the end of input, or at a line that is quit once
		// trimmed; quit never reaches the switch.
		while (!Engine.quitting && (line = Console.ReadLine()) != null && line.Trim() != "quit") {
			string[] word = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (word.Length == 0) continue;
			try {
				// Only key takes a word as its argument; every other command parses each word
				// after the first as an invariant-culture float, so tap 1,5 throws FormatException
				// and prints the usage.
				float[] number = word[0] == "key" ? null : word.Skip(1).Select(w => float.Parse(w, CultureInfo.InvariantCulture)).ToArray();
				switch (word[0]) {
					case "wait":
						// Each second is 60 frames, rounded: wait 0.5 runs 30 frames, wait 0.01
						// runs 1, and a negative or tiny time runs none.
						for (int i = (int)Math.Round(number[0] * 60); i > 0 && !Engine.quitting; i--) Engine.Frame();
						break;
					case "tap":
						// Numbers pair up as x, y screen pixels, all fingers going down in the
						// same frame; an odd last number is dropped, so tap 300 500 10 presses
						// only (300,500), and a bare tap still runs Tap's two frames with no
						// finger.
						Engine.Tap(Enumerable.Range(0, number.Length / 2).Select(i => new Vector2(number[2 * i], number[2 * i + 1])).ToArray());
						break;
					// An unknown key name throws ArgumentException and a missing one
					// IndexOutOfRangeException; both end in the usage line.
					case "key": Engine.Key(Enum.Parse<KeyCode>(word[1])); break;
					case "show": Console.Write(Engine.Show()); break;
					default: Console.WriteLine(Usage); break;
				}
			} catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException || e is ArgumentException) {
				Console.WriteLine(Usage);
			}
		}
		// Runs on every way out of the loop, so prefs set during the run reach the file.
		PlayerPrefs.Save();
	}

	/// <summary>
	/// The parent is set before the position, so x and y are local to it; z is always 0.
	/// </summary>
	static GameObject Make(string name, float x, float y, Transform parent = null) {
		var g = new GameObject(name);
		g.transform.parent = parent;
		g.transform.localPosition = new Vector3(x, y, 0);
		return g;
	}

	static GameObject UiLabel(string name, float x, float y, Transform parent, int line) {
		GameObject g = Make(name, x, y, parent);
		g.AddComponent<ZalrivioMotorMultilenguajeText>().lineaDeTextoNumero = line;
		return g;
	}

	static GameObject MeshLabel(string name, float x, float y, Transform parent, int line) {
		GameObject g = Make(name, x, y, parent);
		g.AddComponent<ZalrivioMotorMultilenguajeTextMesh>().lineaDeTextoNumero = line;
		return g;
	}

	static void MainCamera() {
		// The camera stands at the world origin, 10 units back; with orthographic size 5 and
		// aspect 600/1000 = 0.6 it sees x from -3 to 3 and y from -5 to 5.
		Make("Main Camera", 0, 0).AddComponent<Camera>().transform.position = new Vector3(0, 0, -10);
	}

	/// <summary>
	/// Splash has no camera, so taps reach no collider and show prints only the scene name and
	/// time.
	/// </summary>
	static void Splash() {
		Make("SplashScreen", 0, 0).AddComponent<SplashScreenScript>();
		var global = Make("GlobalScript", 0, 0).AddComponent<GlobalScript>();
		// TextUI leaves the scene as a prefab, so it is neither woken nor shown and only serves as
		// a template for Instantiate.
		global.textUI = Engine.Prefab(new GameObject("TextUI", typeof(TextMesh))).GetComponent<TextMesh>();

		GameObject gameOver = Make("GameOver", 0, 0);
		var end = gameOver.AddComponent<GameEndScript>();
		GameObject record = MeshLabel("NewRecord", 6, 1.5f, null, 6);
		// Without a parent, position and localPosition agree, so this only moves z to -6; clones
		// start at that world position.
		record.transform.position = new Vector3(6, 1.5f, -6);
		end.preNewRecord = Engine.Prefab(record);
		// Both buttons hang under gameOver and their listeners point at end; Instantiate remaps
		// them, so a clone's buttons call the clone's GameEndScript.
		GameButton("Retry", -1.2f, gameOver.transform, 4, end.retryButtonClicked);
		GameButton("Exit", 1.2f, gameOver.transform, 5, end.exitButtonClicked);
		// Prefab comes last, after the children exist, since it takes out of the scene only the
		// children attached at that time.
		global.gameOverInterfacePrefab = Engine.Prefab(gameOver).transform;
	}

	/// <summary>
	/// The 2 by 1 collider means a tap hits within 1 unit sideways and 0.5 up or down of the label;
	/// the click fires only when the first finger goes down and lifts over the same object.
	/// </summary>
	static void GameButton(string name, float x, Transform parent, int line, UnityAction click) {
		GameObject button = MeshLabel(name, x, -2.5f, parent, line);
		button.AddComponent<BoxCollider2D>().size = new Vector2(2, 1);
		button.AddComponent<Button>().onClick.AddListener(click);
	}

	static void Menu() {
		MainCamera();
		var languages = Make("Idiomas", 0, 0).AddComponent<ZalrivioMotorMultilenguaje>();
		languages.English = Texts("English");
		languages.Spanish = Texts("Spanish");
		var menu = Make("MenuScript", 0, 0).AddComponent<MenuScript>();
		UiLabel("BestLabel", 0, 3, null, 2);
		menu.TextoScore1 = Make("TextoScore1", 0, 2.2f).AddComponent<Text>();

		var play = Make("PlayButton", 0, -1).AddComponent<MenuButtonScript>();
		UiLabel("PlayLabel", 0, 0, play.transform, 1);
		// At x -6 the loading object and its labels lie outside the camera's x range of -3 to 3,
		// so show leaves them out until they move.
		play.AnimacionLoading = Make("AnimacionLoading", -6, 0);
		play.AnimacionLoading.AddComponent<Animator>();
		MeshLabel("LoadingLabel", 0, 0, play.AnimacionLoading.transform, 3);
		play.textComponent = Make("ProgressText", 0, -0.6f, play.AnimacionLoading.transform).AddComponent<Text>();
		var bar = new GameObject("ProgressBarBack", typeof(RectTransform));
		bar.transform.parent = play.AnimacionLoading.transform;
		bar.transform.localPosition = new Vector3(0, -1, 0);
		((RectTransform)bar.transform).sizeDelta = new Vector2(4, 0.2f);
		play.progressBar = (RectTransform)new GameObject("ProgressBar", typeof(RectTransform)).transform;
		play.progressBar.parent = bar.transform;
	}

	/// <summary>
	/// Reads Idiomas/&lt;language&gt;.txt beside the program's files; a missing file throws
	/// FileNotFoundException while Menu is built.
	/// </summary>
	static TextAsset Texts(string language) {
		return new TextAsset(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Idiomas", language + ".txt")));
	}

	static void MainStage() {
		MainCamera();
		var stage = Make("Script", 0, 0).AddComponent<StageScript>();
		stage.gameObject.AddComponent<TouchScript>();
		stage.tombolContainer = Make("TileContainer", 0, 0).transform;
		stage.scoreUI = Make("TextoMarcador", 0, 4.3f).AddComponent<TextMesh>();
		stage.VarAnimacionFondo = Make("AnimacionFondo", 0, 0);
		stage.VarAnimacionFondo.AddComponent<Animator>();
		// Inactive objects are skipped by show, lookups and collider tests until SetActive(true).
		stage.VarAnimacionFondo.SetActive(false);
		// The hearts land at x 1.4, 1.9 and 2.4, all at y 4.5.
		for (int i = 1; i <= 3; i++) Make("corazon_" + i, 0.9f + 0.5f * i, 4.5f);
		Make("GAv3", 0, 0).AddComponent<GoogleAnalyticsV3>();
		Make("AdmobVNTISInterstitialObject", 0, 0).AddComponent<AdmobVNTIS_Interstitial>();

		GameObject explosion = Engine.Prefab(new GameObject("Explosion"));
		stage.Explosion = explosion.transform;
		stage.buttonWhite = Tile("buttonWhite", t => t.isWhite = true);
		stage.buttonStart = Tile("TileStart", t => t.isBlack = true);
		stage.buttonEnd = Tile("buttonEnd", t => t.isEnd = true);
		// buttonWrong is a bare collider box with no TilePressedScript.
		stage.buttonWrong = Engine.Prefab(Box("buttonWrong")).transform;
		// Dark tiles take turns: explosion, fly-off, plain removal; so buttonBlack_0 (the first
		// rows) explodes and buttonBlack_1 (the rows that follow) flies off.
		int kind = 0;
		foreach (var field in typeof(StageScript).GetFields().Where(f => f.Name.StartsWith("buttonBlack_")))
			field.SetValue(stage, Tile(field.Name, t => {
				t.isBlack = true;
				// kind rises once for each field, so the values run 2, 1, 0, then 2 again: the
				// first field gets 2, the second 1, the third 0.
				t.TipoAnimacionPulsar = 2 - kind++ % 3;
				// All dark tiles share the one explosion prefab.
				t.varExplotar = explosion;
				t.gameObject.AddComponent<Animator>();
			}));
	}

	static GameObject Box(string name) {
		var g = new GameObject(name);
		// At scale 1 a point hits within 0.75 of the centre across and 1.25 up or down.
		g.AddComponent<BoxCollider2D>().size = new Vector2(1.5f, 2.5f);
		return g;
	}

	/// <summary>
	/// set runs on the live component before Prefab removes the object, so every clone, copied
	/// field by field, starts with these settings.
	/// </summary>
	static Transform Tile(string name, Action<TilePressedScript> set) {
		GameObject g = Box(name);
		set(g.AddComponent<TilePressedScript>());
		return Engine.Prefab(g).transform;
	}
}
