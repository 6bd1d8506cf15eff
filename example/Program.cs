// The example host: plays the Unity host's part on the stand-in engine (stubs/UnityEngine). It builds each
// scene's objects as the scene would hold them, runs the frames and hands typed clicks to the scene's buttons.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Program {
	// Every scene holds a camera and a LevelFinder; this says what else it holds.
	static readonly Dictionary<string, string> Scenes = new Dictionary<string, string> {
		["MainMenu"] = "controller", ["Preface"] = "", ["Credits"] = "", ["FirstBrief"] = "", ["FirstLevel"] = "level",
		["FirstDebrief"] = "banners", ["SecondBrief"] = "", ["SecondLevel"] = "level", ["SecondDebriefTruth"] = "banners",
		["SecondDebriefLie"] = "banners", ["ThirdBrief"] = "", ["ThirdLevel"] = "level", ["Victory"] = "banners", ["Failure"] = "banners",
	};
	// Each round offers these three answers, turned one button further each round.
	static readonly (string text, int value, bool truth)[] Answers = { ("the truth", 10, true), ("a half-truth", 25, false), ("a lie", 40, false) };
	static readonly string[] Clicks = { "PlayGame", "Preface", "Credits", "MainMenu", "QuitGame", "NextLevel", "Button1Press", "Button2Press", "Button3Press" };

	static T Add<T>(string name) where T : Component, new() => new GameObject(name).AddComponent<T>();

	// Sets a script's field by name, as the scene's inspector does.
	static void Set(object script, string field, object value) => script.GetType().GetField(field).SetValue(script, value);

	static void Build(string scene) {
		Add<Camera>("Main Camera").gameObject.AddComponent<CameraScript>();
		var finder = Add<LevelFinder>("LevelFinder");
		switch (Scenes[scene]) {
		case "controller":
			var controller = Add<LevelController>("LevelController");
			controller.gameObject.AddComponent<AudioSource>();
			controller.LevelButtons = new AudioClip { name = "LevelButtons" };
			break;
		case "banners":
			finder.PlayerScoreRead = Add<Text>("PlayerScoreRead");
			finder.EnemyScoreRead = Add<Text>("EnemyScoreRead");
			break;
		case "level":
			var buttons = Add<ButtonController>("ButtonController");
			buttons.gameObject.AddComponent<AudioSource>();
			buttons.TextHolder = buttons.gameObject.AddComponent<ButtonTextHolder>();
			buttons.RoundTitle = Add<Text>("RoundTitle");
			for (int b = 1; b <= 3; b++) {
				var button = Add<Button>("Button" + b);
				button.gameObject.AddComponent<Text>();
				Set(buttons, "Button" + b, button);
				for (int r = 1; r <= 3; r++) {
					var answer = Answers[(b + r + 1) % 3];
					Set(buttons.TextHolder, $"Button{b}Round{r}Text", answer.text);
					Set(buttons.TextHolder, $"Button{b}Round{r}Value", answer.value);
					Set(buttons.TextHolder, $"Button{b}Round{r}Truth", answer.truth);
				}
			}
			buttons.PlayerScoreNumber = Add<Text>("PlayerScoreNumber");
			buttons.EnemyScoreNumber = Add<Text>("EnemyScoreNumber");
			buttons.PlayerScoreSLD = Add<Slider>("PlayerScoreSLD");
			buttons.EnemyScoreSLD = Add<Slider>("EnemyScoreSLD");
			break;
		}
	}

	// A fresh game in the main menu.
	public static void Start(int width = 1080, int height = 1920) {
		Engine.Reset();
		Engine.BuildScene = Build;
		Screen.width = width;
		Screen.height = height;
		SceneManager.LoadScene("MainMenu");
		Run();
	}

	public static void Run(int frames = 300) {
		for (int i = 0; i < frames && !Engine.Quit; i++)
			Engine.Frame();
	}

	// Calls the method that a button calls, on the scene's ButtonController where it has it, else on its LevelFinder.
	public static void Click(string method) {
		var script = new Component[] { UnityEngine.Object.FindObjectOfType<ButtonController>(), UnityEngine.Object.FindObjectOfType<LevelFinder>() }
			.FirstOrDefault(s => s != null && Clicks.Contains(method) && s.GetType().GetMethod(method) != null);
		if (script == null)
			Console.WriteLine($"No button here calls {method}.");
		else
			script.GetType().GetMethod(method).Invoke(script, null);
	}

	public static string Show() {
		var screen = $"== {Engine.Scene} (camera size {Camera.main.orthographicSize})\n";
		foreach (var text in Resources.FindObjectsOfTypeAll<Text>())
			screen += $"{text.gameObject.name}: {text.text}\n";
		foreach (var slider in Resources.FindObjectsOfTypeAll<Slider>())
			screen += $"{slider.gameObject.name}: {slider.value}\n";
		return screen;
	}

	static void Main(string[] args) {
		Start(args.Length > 1 ? int.Parse(args[0]) : 1080, args.Length > 1 ? int.Parse(args[1]) : 1920);
		Console.Write(Show());
		for (string line; !Engine.Quit && (line = Console.ReadLine()) != null;) {
			Click(line.Trim());
			Run();
			if (!Engine.Quit)
				Console.Write(Show());
		}
	}
}
